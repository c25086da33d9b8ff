using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace WelveLio
{
    public partial class ImageWatcher : Form
    {
        /// <summary>
        /// Refresh interval in milliseconds. It is the text box's starting value and is used
        /// whenever the box does not hold a positive integer.
        /// </summary>
        const int defaultRefresh = 2000;
        private string fileName = string.Empty;
        private string currentDirectory;
        /// <summary>
        /// Path of the temp page relative to the working directory. Empty means no page has been
        /// written yet. Once set, later calls to showImage rewrite the same file.
        /// </summary>
        private string htmlFile = string.Empty;
        private int refresh = defaultRefresh;

        /// <summary>
        /// Constructor
        /// </summary>
        public ImageWatcher()
        {
            InitializeComponent();
            this.Icon = new Icon("ge.ico");
            this.SetStyle(ControlStyles.DoubleBuffer, true);
            this.tbRefresh.Text = defaultRefresh.ToString();
            this.openFileDialog1.InitialDirectory = Directory.GetCurrentDirectory() + "\\profiles\\";
            this.openFileDialog1.Filter = "Image Files (jpeg, gif, png)|*.jpg;*.gif;*.png";
            // showImage sets the working directory back to this before writing its relative tmp
            // path, so the page always lands in the same folder.
            currentDirectory = Directory.GetCurrentDirectory();
        }

        /// <summary>
        /// What to do when someone clicks the bttnChooseImage button
        /// </summary>
        /// <param name="sender">The Button Object</param>
        /// <param name="e">EventArgs</param>
        private void bttnChooseImage_Click(object sender, EventArgs e)
        {
            this.openFileDialog1.ShowDialog();
        }

        /// <summary>
        /// Remove any temp html files.
        /// </summary>
        private void deleteTmpHtml()
        {
            // If the file is missing, htmlFile keeps its value.
            if (File.Exists(this.htmlFile))
            {
                File.Delete(this.htmlFile);
                this.htmlFile = string.Empty;
            }
        }

        /// <summary>
        /// After the form's ok button is pressed, show the image
        /// </summary>
        /// <param name="sender">The form's ok button</param>
        /// <param name="e">Event args from the ok button click</param>
        private void openFileDialog1_FileOk(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Small blocks were showing an empty html box, so set form size first.
            this.fileName = this.openFileDialog1.FileName;
            // Read the interval before showImage writes it into the page script.
            this.setRefresh();

            // Try to set the picBox to the image size, but use a max size just in case
            try
            {
                // Disposing the Image releases the file, so the page can keep reloading it.
                using (Image img = Image.FromFile(this.fileName))
                {
                    // Adds 30 pixels of padding. For example, an 800x600 image gives 830x630,
                    // which is exactly the cap. If either side goes over the cap, both sides are
                    // set to it, without keeping the aspect ratio.
                    this.picBox.Width = img.Width+30;
                    this.picBox.Height = img.Height+30;
                    if (this.picBox.Width > 830 || this.picBox.Height > 630)
                    {
                        this.picBox.Width = 830;
                        this.picBox.Height = 630;
                    }
                }
            }
            catch (System.Exception)
            {
                // An image that cannot be read still gets a max-size box, and the page keeps
                // trying to load it.
                this.picBox.Width = 830;
                this.picBox.Height = 630;
            }


            // show the image & hide the button
            this.showImage();
            this.picBox.Visible = true;
            this.bttnChooseImage.Visible = false;
        }

        /// <summary>
        /// Helper function to show the image to the user.
        ///
        /// Writes a temp html page whose img src points at the image and
        /// reloads it on a timer, then loads that page in the WebBrowser.
        /// </summary>
        private void showImage()
        {
            bool success = false;
            int tries = 0;
            // Each failure waits 250 ms and then tries again. The 8th failure (after 1.75 s) shows
            // the error instead.
            while (!success)
            {
                try
                {
                    string fileUri = "file:///" + this.fileName.Replace('\\','/').Replace("'", "%27");

                    // Make sure we're in the correct directory
                    Directory.SetCurrentDirectory(this.currentDirectory);

                    // Write a temp html file to show our image src
                    TextWriter tmp;
                    if (this.htmlFile == string.Empty)
                    {
                        // The name is the local time to the second. The tmp folder must already
                        // exist, because StreamWriter does not create folders.
                        this.htmlFile = Path.Combine("tmp", DateTime.Now.ToString("yyyyMMddhhmmss") + ".html");
                    }
                    tmp = new StreamWriter(this.htmlFile);
                    tmp.WriteLine("<html><head></head><body>");
                    tmp.WriteLine("<img src='" + fileUri + "' alt='' name='refresh' />");
                    tmp.WriteLine("<script type='text/javascript'>");
                    tmp.WriteLine("<!--");
                    // t is in milliseconds. Each reload adds "?" and the current time to the src,
                    // so the URL is new every time and the browser reads the file again instead of
                    // using a cached copy.
                    tmp.WriteLine("var t = " + refresh + "; image = '" + fileUri + "';");
                    tmp.WriteLine("function Start() {");
                    tmp.WriteLine("tmp = new Date();");
                    tmp.WriteLine("tmp = \"?\"+tmp.getTime();");
                    tmp.WriteLine("document.images[\"refresh\"].src = image+tmp;");
                    tmp.WriteLine("setTimeout(\"Start()\", t)");
                    tmp.WriteLine("} Start();");
                    tmp.WriteLine("// --></script>");
                    tmp.WriteLine("</body></html>");
                    tmp.Close();
                    tmp.Dispose();

                    // Load it in the browser
                    this.picBox.Navigate(Directory.GetCurrentDirectory() + "\\" + this.htmlFile);
                    success = true;
                }
                catch (System.Exception ex)
                {
                    if (++tries == 8)
                    {
                        MessageBox.Show("The image could not be shown. " + ex.Message);
                        return;
                    }
                    // just try to it again in a bit
                    Thread.Sleep(250);
                }
            }
        }

        /// <summary>
        /// What to do when the refresh button is clicked
        /// </summary>
        /// <param name="sender">Refresh button</param>
        /// <param name="e">Event Args from the click</param>
        private void bttnRefresh_Click(object sender, EventArgs e)
        {
            // Read the interval again and rewrite the page, so a changed value takes effect.
            this.setRefresh();
            this.showImage();
        }

        /// <summary>
        /// What to do when the user closes the form
        /// </summary>
        /// <param name="sender">The form</param>
        /// <param name="e">Event Args from the closing</param>
        private void ImageWatcher_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Clean up resources/close everything
            this.picBox.Dispose();
            this.deleteTmpHtml();
        }

        /// <summary>
        /// Helper function to set the refresh rate
        /// </summary>
        private void setRefresh()
        {
            // On a parse failure TryParse stores 0. Text that is not a number, zero, or a negative
            // value all fall back to the default.
            int.TryParse(this.tbRefresh.Text, out this.refresh);
            if (refresh <= 0)
            {
                this.refresh = ImageWatcher.defaultRefresh;
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">Whether the components are being disposed of</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
