/*
 * Main window: the constructor checks the trial state and fills the serial settings and the
 * profile list, and the buttons then drive the licence, the serial port and the watcher windows.
 * showVersion locks the serial and watcher groups whenever the trial has expired without a full
 * version, so registration stays the only usable part.
 */
using System;
using System.IO;
using System.IO.Ports;
using System.Windows.Forms;
using WelveLio.Versioning;

namespace WelveLio
{
    public partial class WelveLio : Form
    {
        private VersionManager vm;
        // Fills the port settings; Open replaces it with the port the user chose
        private CommunicationManager comManager = new CommunicationManager();

        /// <summary>
        /// Constructor for the main window
        /// </summary>
        /// <param name="vm">The trial and registration state</param>
        public WelveLio(VersionManager vm)
        {
            InitializeComponent();
            this.vm = vm;

            // check the trial before anything can be used
            vm.checkTrial();
            // Its result is discarded; it runs before showVersion, which reads FullVersion.
            vm.isFullVersion();
            this.showVersion();
            this.tbComputerKey.Text = vm.getKey();

            // fill the serial port settings
            comManager.SetPortNameValues(this.cbPort);
            comManager.SetParityValues(this.cbParity);
            comManager.SetStopBitValues(this.cbStopBits);
            this.cbHandshake.Items.AddRange(Enum.GetNames(typeof(Handshake)));
            this.cbType.Items.AddRange(Enum.GetNames(typeof(CommunicationManager.TransmissionType)));
            // On these drop-down lists SelectedItem only takes a value already in Items, so each
            // default must match an added entry, such as "9600" from the designer list.
            this.cbBaud.SelectedItem = "9600";
            this.cbParity.SelectedItem = Parity.None.ToString();
            this.cbStopBits.SelectedItem = StopBits.One.ToString();
            this.cbDataBits.SelectedItem = "8";
            this.cbHandshake.SelectedItem = Handshake.None.ToString();
            this.cbDtr.SelectedItem = "False";
            this.cbType.SelectedItem = CommunicationManager.TransmissionType.Text.ToString();

            // the profiles the Data Interface can watch
            foreach (string dir in Directory.GetDirectories("profiles"))
            {
                // Only the folder's own name is kept, so "profiles\demo" becomes "demo".
                this.cbProfile.Items.Add(Path.GetFileName(dir));
            }
            // With no profile folders, nothing is selected and cbProfile.Text stays empty.
            if (this.cbProfile.Items.Count > 0)
            {
                this.cbProfile.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Show the licence state. An ended trial leaves only registration usable.
        /// </summary>
        private void showVersion()
        {
            // An expired trial with a full version isn't locked; only expired and unregistered
            // gives true.
            bool locked = vm.Expired && !vm.FullVersion;
            if (vm.FullVersion)
            {
                this.lblVersion.Text = "Full Version";
            }
            else if (locked)
            {
                this.lblVersion.Text = vm.Error;
            }
            else
            {
                this.lblVersion.Text = "Trial: " + vm.DaysRemaining + " days left";
            }
            // Disabling a group box also disables every control inside it.
            this.grpSerial.Enabled = !locked;
            this.grpTools.Enabled = !locked;
        }

        private void bttnRegister_Click(object sender, EventArgs e)
        {
            // The entered key is checked against this computer's key. On success, isFullVersion
            // runs again and showVersion refreshes the label and the locks.
            if (vm.register(vm.getKey(), this.tbRegKey.Text))
            {
                vm.isFullVersion();
                this.lblRegister.Text = "";
                this.showVersion();
            }
            else
            {
                this.lblRegister.Text = "The registration key is not valid.";
            }
        }

        private void bttnOpen_Click(object sender, EventArgs e)
        {
            // The old manager's port is closed first, since the field is replaced next and the old
            // manager can't be reached from this form afterwards.
            comManager.ClosePort();
            comManager = new CommunicationManager(this.cbPort.Text, this.cbBaud.Text, this.cbParity.Text,
                this.cbStopBits.Text, this.cbDataBits.Text, this.cbHandshake.Text, this.cbDtr.Text, this.rtbDisplay);
            comManager.Type = this.cbType.Text;
            // Send reopens a closed port, so it stays usable once a port has opened
            this.bttnSend.Enabled = comManager.OpenPort();
        }

        private void bttnClose_Click(object sender, EventArgs e)
        {
            comManager.ClosePort();
        }

        private void bttnSend_Click(object sender, EventArgs e)
        {
            comManager.WriteData(this.tbSend.Text);
        }

        private void bttnDataInterface_Click(object sender, EventArgs e)
        {
            // The selected profile's folder name is passed, and it is empty when no profiles
            // exist.
            new DataWatcher(this.cbProfile.Text).Show();
        }

        private void bttnImageWatcher_Click(object sender, EventArgs e)
        {
            // Each click opens another independent window.
            new ImageWatcher().Show();
        }
    }
}
