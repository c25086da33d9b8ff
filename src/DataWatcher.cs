using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using WelveLio.DataInputs;

namespace WelveLio
{
    public partial class DataWatcher : Form
    {
        // Our variables for the profile we're going to monitor
        public Dictionary<string, Variable> Variables;
        /// <summary>
        /// Ends with a backslash so file names can be added directly.
        /// </summary>
        public string ProfileDirectory;

        // the manager that connects to the profile to watch for updates
        public VariableStreamManager varStream;
        /// <summary>
        /// Closing disconnects the stream only when this is true. It starts out false.
        /// </summary>
        public bool canClose = false;

        /* DataWatcher Specific Variables */

        // Our config files
        public string XmlConfigFile = "config.xml";
        /// <summary>
        /// Before each save the current config is copied here, so one previous version is kept.
        /// </summary>
        public string XmlConfigDefaultFile = "config.default.xml";
        // Our online status variables
        private Thread status;
        private bool hasConnectedAtLeastOnce = false;

        /// <summary>
        /// Constructor for the DataWatcher class
        /// </summary>
        /// <param name="profile">Which profile to watch</param>
        public DataWatcher(string profile)
        {
            InitializeComponent();

            // Setup the form's display properties
            this.Icon = new Icon("ge.ico");

            // Load our variables dictionary
            try
            {
                this.ProfileDirectory = Directory.GetCurrentDirectory() + "\\profiles\\" + profile + "\\";
                this.Variables = new Dictionary<string, Variable>();
                // The stream manager is built first, so the form has one even when loading fails.
                this.varStream = new VariableStreamManager(this.Variables, "runningProfileVarStream", "dataWatcherVarStream");
                // Variables must be loaded before setupVariableForm builds the inputs, and the
                // inputs must exist before the stream connects.
                loadVariableFile(this.ProfileDirectory + XmlConfigFile);

                // display the variables we've got
                this.setupVariableForm();

                // now that the form was created, we can run through the variable updates
                this.varStream.connect();
            }
            catch (Exception ex)
            {
                // A failure is shown, and the form still opens, not connected, with whatever was
                // loaded.
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Monitor the profile to see if we-re operational
        /// </summary>
        public void monitorStatus()
        {
            // Only one status thread is started per form. Later calls do nothing.
            if (this.status == null)
            {
                this.status = new Thread(() =>
                {
                    while (true)
                    {
                        // Checked every 500 ms. The Connect button is shown only while
                        // disconnected. The controls are changed on the form's thread.
                        this.BeginInvoke(new MethodInvoker(delegate
                        {
                            if (this.varStream.isConnected())
                            {
                                this.lblStatus.Text = "Connected";
                                this.lblStatus.ForeColor = System.Drawing.Color.Green;
                                this.bttnConnect.Enabled = false;
                                this.bttnConnect.Visible = false;
                            }
                            else
                            {
                                this.lblStatus.Text = "Not Connected";
                                this.lblStatus.ForeColor = System.Drawing.Color.Red;
                                this.bttnConnect.Enabled = true;
                                this.bttnConnect.Visible = true;
                            }
                        }));
                        Thread.Sleep(500);
                    }
                });
                // A background thread does not keep the process alive after the forms close.
                this.status.IsBackground = true;
                this.status.Start();
            }
        }

        /// <summary>
        /// Setup an input on the form for each visible variable
        /// </summary>
        private void setupVariableForm()
        {
            // Rows start at 1. Hidden variables take no row, so rows stay consecutive in
            // dictionary order.
            int row = 1;
            foreach (string key in this.Variables.Keys)
            {
                if (this.Variables[key].isVisible())
                {
                    // get us the proper handler
                    switch (this.Variables[key].getAttribute("inputtype"))
                    {
                        // Any other inputtype, including an empty one, gets a TextInput.
                        case "checkbox":
                            this.Variables[key].dataInput = new CheckboxInput(this.Variables[key], this);
                            break;
                        default:
                            this.Variables[key].dataInput = new TextInput(this.Variables[key], this);
                            break;
                    }

                    // Setup our layour, and add the controls
                    this.Variables[key].dataInput.setRow(row);
                    this.Variables[key].dataInput.setupInput();

                    // load the values
                    this.Variables[key].dataInput.setLabel(key);
                    if (this.Variables[key].getAttribute("label") != "")
                    {
                        this.Variables[key].dataInput.setDescription(this.Variables[key].getAttribute("label"));
                    }
                    // Inputs start locked. pause is the only place that unlocks them.
                    this.Variables[key].dataInput.disable();

                    // go to the next row
                    row++;
                }
            }
        }

        /// <summary>
        /// Load up our variables file.
        /// </summary>
        /// <param name="path">Full path to the config file</param>
        public void loadVariableFile(string path)
        {
            // load the variables from our xml file.
            try
            {
                XmlReaderSettings settings = new XmlReaderSettings();
                settings.IgnoreWhitespace = true;
                settings.IgnoreComments = true;

                XmlDocument doc;
                using (XmlReader reader = XmlReader.Create(path, settings))
                {
                    doc = new XmlDocument();
                    doc.Load(reader);
                }

                XmlNodeList vars = doc.GetElementsByTagName("var");
                for (int i = 0; i < vars.Count; i++)
                {
                    Variable v = new Variable();
                    v.buildFromXmlNode(vars[i]);
                    // Variables are keyed by the name attribute. A later var with the same name
                    // replaces the earlier one, and existing entries are never cleared.
                    this.Variables[v.getAttribute("name")] = v;
                }
            }
            catch (Exception ex)
            {
                // A partial load keeps the variables added before the error.
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Clean up when the form closes
        /// </summary>
        private void DataWatcher_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (this.canClose)
            {
                this.varStream.disconnect();
            }

            // close our thread
            if (this.status != null && this.status.IsAlive)
            {
                status.Abort();
            }

            // clean up vars
            this.Variables.Clear();
            // Disposing a control also removes it from the form, so its window handle is freed.
            while (this.Controls.Count > 0) this.Controls[0].Dispose();
            GC.Collect();
        }

        /// <summary>
        /// Toggles Pause/Unpause Update of variables
        /// </summary>
        private void bttnPause_Click(object sender, EventArgs e)
        {
            // toggle
            if (this.bttnPause.Text == "Edit")
            {
                // The button caption is the mode flag. "Edit" means updates are being watched and
                // the inputs are locked.
                pause();
            }
            else
            {
                unPause();
            }
        }

        /// <summary>
        /// Stop watching for updates and let the user edit the variables
        /// </summary>
        private void pause()
        {
            // setup our buttons & inputs
            this.varStream.watching = false;
            this.bttnPause.Text = "Cancel";
            this.enableEditing();
            this.bttnUpdate.Enabled = true;
        }

        /// <summary>
        /// Resume watching for updates and lock the inputs
        /// </summary>
        private void unPause()
        {
            // clean up the toggle
            this.varStream.watching = true;
            this.bttnPause.Text = "Edit";
            this.disableEditing();
            this.bttnUpdate.Enabled = false;
        }

        /// <summary>
        /// Manually update the variables
        /// </summary>
        private void bttnUpdate_Click(object sender, EventArgs e)
        {
            // push the edits, then leave edit mode
            this.bttnUpdate.Enabled = false;
            this.varStream.updateVariables();
            // The caption is "Cancel" at this point, so the toggle runs unPause. That turns
            // watching back on and locks the inputs.
            this.bttnPause_Click(sender,e);
        }

        /// <summary>
        /// Save the variables as the profile's config, keeping a copy of the previous one
        /// </summary>
        private void bttnSaveConfig_Click(object sender, EventArgs e)
        {
            // not strictly necessary, but the user should really be paused in case
            // they want to cancel out of things
            this.pause();

            // save the config file
            try
            {
                // File.Copy here does not overwrite, so any old backup is deleted first.
                if (File.Exists(ProfileDirectory + XmlConfigDefaultFile))
                {
                    File.Delete(ProfileDirectory + XmlConfigDefaultFile);
                }
                // If this copy fails, nothing is saved. The error is shown and unPause still runs.
                File.Copy(ProfileDirectory + XmlConfigFile, ProfileDirectory + XmlConfigDefaultFile);

                XmlDocument doc = new XmlDocument();
                XmlElement varRoot = doc.CreateElement("variables");
                XmlElement var;
                XmlAttribute attr;
                foreach (string key in this.Variables.Keys)
                {
                    // Variables not marked InConfigFile are left out of the saved file.
                    if (this.Variables[key].InConfigFile)
                    {
                        var = doc.CreateElement("var");
                        if (this.Variables[key].dataInput != null) // either the variable is not visible, or it's a readonly value
                        {
                            // Copy the input's value into the variable before its attributes are
                            // written.
                            this.Variables[key].dataInput.updateVariable();
                        }
                        foreach (string attribName in this.Variables[key].properties.Keys)
                        {
                            attr = doc.CreateAttribute(attribName);
                            attr.Value = this.Variables[key].getAttribute(attribName);
                            var.SetAttributeNode(attr);
                        }

                        // append
                        varRoot.AppendChild(var);
                    }
                }
                doc.AppendChild(varRoot);
                // Overwrites the config as a variables root with var children, which is the
                // element loadVariableFile reads.
                doc.Save(this.ProfileDirectory + XmlConfigFile);
            }
            catch (Exception ex)
            {
                MessageBox.Show("An error occurred while saving the variable configuration." + ex.Message);
            }

            // now enable the form again
            this.unPause();
        }

        /// <summary>
        /// HELPER: ENABLE EDITING
        /// </summary>
        public void enableEditing()
        {
            foreach (string key in this.Variables.Keys)
            {
                // Only visible variables were given an input in setupVariableForm, and none after
                // one that failed to set up.
                if (this.Variables[key].dataInput != null)
                {
                    this.Variables[key].dataInput.enable();
                }
            }
        }

        /// <summary>
        /// HELPER: DISABLE EDITING
        /// </summary>
        public void disableEditing()
        {
            foreach (string key in this.Variables.Keys)
            {
                if (this.Variables[key].dataInput != null)
                {
                    this.Variables[key].dataInput.disable();
                }
            }
        }

        /// <summary>
        /// When we show up, start watching the connection status
        /// </summary>
        private void DataWatcher_Load(object sender, EventArgs e)
        {
            monitorStatus();
        }

        /// <summary>
        /// Reconnect
        /// </summary>
        private void bttnConnect_Click(object sender, EventArgs e)
        {
            this.connect();
        }

        /// <summary>
        /// Connect
        /// </summary>
        public void connect()
        {
            // Disconnect first so connect starts fresh. The status thread picks up the new state
            // within 500 ms.
            this.varStream.disconnect();
            this.varStream.connect();
            if (!this.varStream.isConnected())
            {
                MessageBox.Show("The Data Interface cannot connect to the profile.  Make sure the profile is running.");
            }
        }
    }
}
