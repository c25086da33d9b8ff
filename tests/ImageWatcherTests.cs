/*
 * Tests the HTML page that ImageWatcher writes into the start folder's tmp directory to show a
 * chosen image. Choosing a file writes one page that reloads the image at the interval taken from
 * tbRefresh. Refresh rewrites the page, and closing the window deletes it. When the page cannot be
 * written, one message is shown and the window does not hang.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace WelveLio.Tests
{
    public class ImageWatcherTests
    {
        /// <summary>Writes a small png in the start folder and picks it, as the file dialog's OK does</summary>
        static string ChooseImage(ImageWatcher watcher, StartFolder folder)
        {
            string image = Path.Combine(folder.Path, "camera.png");
            using (Bitmap bitmap = new Bitmap(40, 20))
                bitmap.Save(image, ImageFormat.Png);
            Ui.Get<OpenFileDialog>(watcher, "openFileDialog1").FileName = image;
            // The handler is private, so it is called through reflection. It gets a null sender
            // and a fresh CancelEventArgs because no dialog is shown.
            typeof(ImageWatcher).GetMethod("openFileDialog1_FileOk", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(watcher, new object[] { null, new CancelEventArgs() });
            return image;
        }

        [Fact]
        public void ChosenImageGetsAReloadingPageThatClosingDeletes()
        {
            using (StartFolder folder = new StartFolder())
            {
                ImageWatcher watcher = new ImageWatcher();
                watcher.Show();
                // The interval is set before the image is chosen, so the first page already
                // carries 500.
                Ui.Get<TextBox>(watcher, "tbRefresh").Text = "500";
                string image = ChooseImage(watcher, folder);

                string page = Assert.Single(Directory.GetFiles(Path.Combine(folder.Path, "tmp"), "*.html"));
                string html = File.ReadAllText(page);
                Assert.Contains("<img src='file:///" + image + "'", html);
                Assert.Contains("var t = 500; image = 'file:///" + image + "';", html);
                Assert.Contains("setTimeout(\"Start()\", t)", html);

                // Refresh reads the interval again; what is not a positive number gives 2000
                Ui.Get<TextBox>(watcher, "tbRefresh").Text = "-5";
                Ui.Click(watcher, "bttnRefresh_Click");
                Assert.Contains("var t = 2000;", File.ReadAllText(page));

                watcher.Close();
                // Closing the window removes the page it wrote.
                Assert.False(File.Exists(page));
            }
        }

        [Fact]
        public void PageThatCannotBeWrittenIsReportedWithoutFreezing()
        {
            using (StartFolder folder = new StartFolder())
            using (ImageWatcher watcher = new ImageWatcher())
            {
                string tmp = Path.Combine(folder.Path, "tmp");
                // Removing tmp makes the page write fail.
                Directory.Delete(tmp);
                // Should the page be retried for ever, the folder comes back after 10 s and no error is shown
                using (new System.Threading.Timer(delegate { Directory.CreateDirectory(tmp); }, null, 10000, -1))
                {
                    watcher.Show();
                    List<string> messages = Ui.CloseMessageBoxes(() => ChooseImage(watcher, folder));
                    // Exactly one message must appear, beginning with this text.
                    Assert.StartsWith("The image could not be shown.", Assert.Single(messages));
                }
            }
        }
    }
}
