namespace WelveLio
{
    partial class WelveLio
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.GroupBox grpLicence;
        private System.Windows.Forms.Label lblVersion;
        private System.Windows.Forms.Label lblRegister;
        private System.Windows.Forms.Label lblComputerKey;
        private System.Windows.Forms.TextBox tbComputerKey;
        private System.Windows.Forms.Label lblRegKey;
        private System.Windows.Forms.TextBox tbRegKey;
        private System.Windows.Forms.Button bttnRegister;
        private System.Windows.Forms.GroupBox grpSerial;
        private System.Windows.Forms.Label lblPort;
        private System.Windows.Forms.ComboBox cbPort;
        private System.Windows.Forms.Label lblBaud;
        private System.Windows.Forms.ComboBox cbBaud;
        private System.Windows.Forms.Label lblParity;
        private System.Windows.Forms.ComboBox cbParity;
        private System.Windows.Forms.Label lblStopBits;
        private System.Windows.Forms.ComboBox cbStopBits;
        private System.Windows.Forms.Label lblDataBits;
        private System.Windows.Forms.ComboBox cbDataBits;
        private System.Windows.Forms.Label lblHandshake;
        private System.Windows.Forms.ComboBox cbHandshake;
        private System.Windows.Forms.Label lblDtr;
        private System.Windows.Forms.ComboBox cbDtr;
        private System.Windows.Forms.Label lblType;
        private System.Windows.Forms.ComboBox cbType;
        private System.Windows.Forms.Button bttnOpen;
        private System.Windows.Forms.Button bttnClose;
        private System.Windows.Forms.RichTextBox rtbDisplay;
        private System.Windows.Forms.TextBox tbSend;
        private System.Windows.Forms.Button bttnSend;
        private System.Windows.Forms.GroupBox grpTools;
        private System.Windows.Forms.ComboBox cbProfile;
        private System.Windows.Forms.Button bttnDataInterface;
        private System.Windows.Forms.Button bttnImageWatcher;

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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.grpLicence = new System.Windows.Forms.GroupBox();
            this.lblVersion = new System.Windows.Forms.Label();
            this.lblRegister = new System.Windows.Forms.Label();
            this.lblComputerKey = new System.Windows.Forms.Label();
            this.tbComputerKey = new System.Windows.Forms.TextBox();
            this.lblRegKey = new System.Windows.Forms.Label();
            this.tbRegKey = new System.Windows.Forms.TextBox();
            this.bttnRegister = new System.Windows.Forms.Button();
            this.grpSerial = new System.Windows.Forms.GroupBox();
            this.lblPort = new System.Windows.Forms.Label();
            this.cbPort = new System.Windows.Forms.ComboBox();
            this.lblBaud = new System.Windows.Forms.Label();
            this.cbBaud = new System.Windows.Forms.ComboBox();
            this.lblParity = new System.Windows.Forms.Label();
            this.cbParity = new System.Windows.Forms.ComboBox();
            this.lblStopBits = new System.Windows.Forms.Label();
            this.cbStopBits = new System.Windows.Forms.ComboBox();
            this.lblDataBits = new System.Windows.Forms.Label();
            this.cbDataBits = new System.Windows.Forms.ComboBox();
            this.lblHandshake = new System.Windows.Forms.Label();
            this.cbHandshake = new System.Windows.Forms.ComboBox();
            this.lblDtr = new System.Windows.Forms.Label();
            this.cbDtr = new System.Windows.Forms.ComboBox();
            this.lblType = new System.Windows.Forms.Label();
            this.cbType = new System.Windows.Forms.ComboBox();
            this.bttnOpen = new System.Windows.Forms.Button();
            this.bttnClose = new System.Windows.Forms.Button();
            this.rtbDisplay = new System.Windows.Forms.RichTextBox();
            this.tbSend = new System.Windows.Forms.TextBox();
            this.bttnSend = new System.Windows.Forms.Button();
            this.grpTools = new System.Windows.Forms.GroupBox();
            this.cbProfile = new System.Windows.Forms.ComboBox();
            this.bttnDataInterface = new System.Windows.Forms.Button();
            this.bttnImageWatcher = new System.Windows.Forms.Button();
            this.grpLicence.SuspendLayout();
            this.grpSerial.SuspendLayout();
            this.grpTools.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpLicence
            // 
            this.grpLicence.Controls.Add(this.lblVersion);
            this.grpLicence.Controls.Add(this.lblRegister);
            this.grpLicence.Controls.Add(this.lblComputerKey);
            this.grpLicence.Controls.Add(this.tbComputerKey);
            this.grpLicence.Controls.Add(this.lblRegKey);
            this.grpLicence.Controls.Add(this.tbRegKey);
            this.grpLicence.Controls.Add(this.bttnRegister);
            this.grpLicence.Location = new System.Drawing.Point(12, 12);
            this.grpLicence.Name = "grpLicence";
            this.grpLicence.Size = new System.Drawing.Size(536, 78);
            this.grpLicence.Text = "Licence";
            this.grpLicence.TabIndex = 0;
            this.grpLicence.TabStop = false;
            // 
            // lblVersion
            // 
            this.lblVersion.AutoSize = true;
            this.lblVersion.Location = new System.Drawing.Point(10, 20);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Text = "Trial";
            this.lblVersion.TabIndex = 1;
            // 
            // lblRegister
            // 
            this.lblRegister.AutoSize = true;
            this.lblRegister.ForeColor = System.Drawing.Color.Red;
            this.lblRegister.Location = new System.Drawing.Point(250, 20);
            this.lblRegister.Name = "lblRegister";
            this.lblRegister.TabIndex = 2;
            // 
            // lblComputerKey
            // 
            this.lblComputerKey.AutoSize = true;
            this.lblComputerKey.Location = new System.Drawing.Point(10, 49);
            this.lblComputerKey.Name = "lblComputerKey";
            this.lblComputerKey.Text = "Computer key:";
            this.lblComputerKey.TabIndex = 3;
            // 
            // tbComputerKey
            // 
            this.tbComputerKey.Location = new System.Drawing.Point(92, 46);
            this.tbComputerKey.Name = "tbComputerKey";
            this.tbComputerKey.ReadOnly = true;
            this.tbComputerKey.Size = new System.Drawing.Size(110, 20);
            this.tbComputerKey.TabIndex = 4;
            // 
            // lblRegKey
            // 
            this.lblRegKey.AutoSize = true;
            this.lblRegKey.Location = new System.Drawing.Point(210, 49);
            this.lblRegKey.Name = "lblRegKey";
            this.lblRegKey.Text = "Registration key:";
            this.lblRegKey.TabIndex = 5;
            // 
            // tbRegKey
            // 
            this.tbRegKey.Location = new System.Drawing.Point(305, 46);
            this.tbRegKey.Name = "tbRegKey";
            this.tbRegKey.Size = new System.Drawing.Size(130, 20);
            this.tbRegKey.TabIndex = 6;
            // 
            // bttnRegister
            // 
            this.bttnRegister.Location = new System.Drawing.Point(443, 44);
            this.bttnRegister.Name = "bttnRegister";
            this.bttnRegister.Size = new System.Drawing.Size(85, 23);
            this.bttnRegister.Text = "Register";
            this.bttnRegister.UseVisualStyleBackColor = true;
            this.bttnRegister.TabIndex = 7;
            this.bttnRegister.Click += new System.EventHandler(this.bttnRegister_Click);
            // 
            // grpSerial
            // 
            this.grpSerial.Controls.Add(this.lblPort);
            this.grpSerial.Controls.Add(this.cbPort);
            this.grpSerial.Controls.Add(this.lblBaud);
            this.grpSerial.Controls.Add(this.cbBaud);
            this.grpSerial.Controls.Add(this.lblParity);
            this.grpSerial.Controls.Add(this.cbParity);
            this.grpSerial.Controls.Add(this.lblStopBits);
            this.grpSerial.Controls.Add(this.cbStopBits);
            this.grpSerial.Controls.Add(this.lblDataBits);
            this.grpSerial.Controls.Add(this.cbDataBits);
            this.grpSerial.Controls.Add(this.lblHandshake);
            this.grpSerial.Controls.Add(this.cbHandshake);
            this.grpSerial.Controls.Add(this.lblDtr);
            this.grpSerial.Controls.Add(this.cbDtr);
            this.grpSerial.Controls.Add(this.lblType);
            this.grpSerial.Controls.Add(this.cbType);
            this.grpSerial.Controls.Add(this.bttnOpen);
            this.grpSerial.Controls.Add(this.bttnClose);
            this.grpSerial.Controls.Add(this.rtbDisplay);
            this.grpSerial.Controls.Add(this.tbSend);
            this.grpSerial.Controls.Add(this.bttnSend);
            this.grpSerial.Location = new System.Drawing.Point(12, 96);
            this.grpSerial.Name = "grpSerial";
            this.grpSerial.Size = new System.Drawing.Size(536, 300);
            this.grpSerial.Text = "Serial Terminal";
            this.grpSerial.TabIndex = 8;
            this.grpSerial.TabStop = false;
            // 
            // lblPort
            // 
            this.lblPort.AutoSize = true;
            this.lblPort.Location = new System.Drawing.Point(10, 20);
            this.lblPort.Name = "lblPort";
            this.lblPort.Text = "Port:";
            this.lblPort.TabIndex = 9;
            // 
            // cbPort
            // 
            this.cbPort.Location = new System.Drawing.Point(10, 36);
            this.cbPort.Name = "cbPort";
            this.cbPort.Size = new System.Drawing.Size(120, 21);
            this.cbPort.TabIndex = 10;
            // 
            // lblBaud
            // 
            this.lblBaud.AutoSize = true;
            this.lblBaud.Location = new System.Drawing.Point(140, 20);
            this.lblBaud.Name = "lblBaud";
            this.lblBaud.Text = "Baud:";
            this.lblBaud.TabIndex = 11;
            // 
            // cbBaud
            // 
            this.cbBaud.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbBaud.Location = new System.Drawing.Point(140, 36);
            this.cbBaud.Name = "cbBaud";
            this.cbBaud.Size = new System.Drawing.Size(120, 21);
            this.cbBaud.Items.AddRange(new object[] {
            "300",
            "1200",
            "2400",
            "4800",
            "9600",
            "14400",
            "19200",
            "38400",
            "57600",
            "115200"});
            this.cbBaud.TabIndex = 12;
            // 
            // lblParity
            // 
            this.lblParity.AutoSize = true;
            this.lblParity.Location = new System.Drawing.Point(270, 20);
            this.lblParity.Name = "lblParity";
            this.lblParity.Text = "Parity:";
            this.lblParity.TabIndex = 13;
            // 
            // cbParity
            // 
            this.cbParity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbParity.Location = new System.Drawing.Point(270, 36);
            this.cbParity.Name = "cbParity";
            this.cbParity.Size = new System.Drawing.Size(120, 21);
            this.cbParity.TabIndex = 14;
            // 
            // lblStopBits
            // 
            this.lblStopBits.AutoSize = true;
            this.lblStopBits.Location = new System.Drawing.Point(400, 20);
            this.lblStopBits.Name = "lblStopBits";
            this.lblStopBits.Text = "Stop bits:";
            this.lblStopBits.TabIndex = 15;
            // 
            // cbStopBits
            // 
            this.cbStopBits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbStopBits.Location = new System.Drawing.Point(400, 36);
            this.cbStopBits.Name = "cbStopBits";
            this.cbStopBits.Size = new System.Drawing.Size(120, 21);
            this.cbStopBits.TabIndex = 16;
            // 
            // lblDataBits
            // 
            this.lblDataBits.AutoSize = true;
            this.lblDataBits.Location = new System.Drawing.Point(10, 64);
            this.lblDataBits.Name = "lblDataBits";
            this.lblDataBits.Text = "Data bits:";
            this.lblDataBits.TabIndex = 17;
            // 
            // cbDataBits
            // 
            this.cbDataBits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDataBits.Location = new System.Drawing.Point(10, 80);
            this.cbDataBits.Name = "cbDataBits";
            this.cbDataBits.Size = new System.Drawing.Size(120, 21);
            this.cbDataBits.Items.AddRange(new object[] {
            "5",
            "6",
            "7",
            "8"});
            this.cbDataBits.TabIndex = 18;
            // 
            // lblHandshake
            // 
            this.lblHandshake.AutoSize = true;
            this.lblHandshake.Location = new System.Drawing.Point(140, 64);
            this.lblHandshake.Name = "lblHandshake";
            this.lblHandshake.Text = "Handshake:";
            this.lblHandshake.TabIndex = 19;
            // 
            // cbHandshake
            // 
            this.cbHandshake.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbHandshake.Location = new System.Drawing.Point(140, 80);
            this.cbHandshake.Name = "cbHandshake";
            this.cbHandshake.Size = new System.Drawing.Size(120, 21);
            this.cbHandshake.TabIndex = 20;
            // 
            // lblDtr
            // 
            this.lblDtr.AutoSize = true;
            this.lblDtr.Location = new System.Drawing.Point(270, 64);
            this.lblDtr.Name = "lblDtr";
            this.lblDtr.Text = "DTR:";
            this.lblDtr.TabIndex = 21;
            // 
            // cbDtr
            // 
            this.cbDtr.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDtr.Location = new System.Drawing.Point(270, 80);
            this.cbDtr.Name = "cbDtr";
            this.cbDtr.Size = new System.Drawing.Size(120, 21);
            this.cbDtr.Items.AddRange(new object[] {
            "True",
            "False"});
            this.cbDtr.TabIndex = 22;
            // 
            // lblType
            // 
            this.lblType.AutoSize = true;
            this.lblType.Location = new System.Drawing.Point(400, 64);
            this.lblType.Name = "lblType";
            this.lblType.Text = "Type:";
            this.lblType.TabIndex = 23;
            // 
            // cbType
            // 
            this.cbType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbType.Location = new System.Drawing.Point(400, 80);
            this.cbType.Name = "cbType";
            this.cbType.Size = new System.Drawing.Size(120, 21);
            this.cbType.TabIndex = 24;
            // 
            // bttnOpen
            // 
            this.bttnOpen.Location = new System.Drawing.Point(10, 110);
            this.bttnOpen.Name = "bttnOpen";
            this.bttnOpen.Size = new System.Drawing.Size(75, 23);
            this.bttnOpen.Text = "Open";
            this.bttnOpen.UseVisualStyleBackColor = true;
            this.bttnOpen.TabIndex = 25;
            this.bttnOpen.Click += new System.EventHandler(this.bttnOpen_Click);
            // 
            // bttnClose
            // 
            this.bttnClose.Location = new System.Drawing.Point(91, 110);
            this.bttnClose.Name = "bttnClose";
            this.bttnClose.Size = new System.Drawing.Size(75, 23);
            this.bttnClose.Text = "Close";
            this.bttnClose.UseVisualStyleBackColor = true;
            this.bttnClose.TabIndex = 26;
            this.bttnClose.Click += new System.EventHandler(this.bttnClose_Click);
            // 
            // rtbDisplay
            // 
            this.rtbDisplay.BackColor = System.Drawing.Color.Black;
            this.rtbDisplay.Location = new System.Drawing.Point(10, 140);
            this.rtbDisplay.Name = "rtbDisplay";
            this.rtbDisplay.ReadOnly = true;
            this.rtbDisplay.Size = new System.Drawing.Size(516, 120);
            this.rtbDisplay.TabIndex = 27;
            // 
            // tbSend
            // 
            this.tbSend.Location = new System.Drawing.Point(10, 268);
            this.tbSend.Name = "tbSend";
            this.tbSend.Size = new System.Drawing.Size(430, 20);
            this.tbSend.TabIndex = 28;
            // 
            // bttnSend
            // 
            this.bttnSend.Enabled = false;
            this.bttnSend.Location = new System.Drawing.Point(451, 266);
            this.bttnSend.Name = "bttnSend";
            this.bttnSend.Size = new System.Drawing.Size(75, 23);
            this.bttnSend.Text = "Send";
            this.bttnSend.UseVisualStyleBackColor = true;
            this.bttnSend.TabIndex = 29;
            this.bttnSend.Click += new System.EventHandler(this.bttnSend_Click);
            // 
            // grpTools
            // 
            this.grpTools.Controls.Add(this.cbProfile);
            this.grpTools.Controls.Add(this.bttnDataInterface);
            this.grpTools.Controls.Add(this.bttnImageWatcher);
            this.grpTools.Location = new System.Drawing.Point(12, 402);
            this.grpTools.Name = "grpTools";
            this.grpTools.Size = new System.Drawing.Size(536, 55);
            this.grpTools.Text = "Watchers";
            this.grpTools.TabIndex = 30;
            this.grpTools.TabStop = false;
            // 
            // cbProfile
            // 
            this.cbProfile.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbProfile.Location = new System.Drawing.Point(10, 21);
            this.cbProfile.Name = "cbProfile";
            this.cbProfile.Size = new System.Drawing.Size(150, 21);
            this.cbProfile.TabIndex = 31;
            // 
            // bttnDataInterface
            // 
            this.bttnDataInterface.Location = new System.Drawing.Point(166, 19);
            this.bttnDataInterface.Name = "bttnDataInterface";
            this.bttnDataInterface.Size = new System.Drawing.Size(100, 23);
            this.bttnDataInterface.Text = "Data Interface";
            this.bttnDataInterface.UseVisualStyleBackColor = true;
            this.bttnDataInterface.TabIndex = 32;
            this.bttnDataInterface.Click += new System.EventHandler(this.bttnDataInterface_Click);
            // 
            // bttnImageWatcher
            // 
            this.bttnImageWatcher.Location = new System.Drawing.Point(272, 19);
            this.bttnImageWatcher.Name = "bttnImageWatcher";
            this.bttnImageWatcher.Size = new System.Drawing.Size(100, 23);
            this.bttnImageWatcher.Text = "Image Watcher";
            this.bttnImageWatcher.UseVisualStyleBackColor = true;
            this.bttnImageWatcher.TabIndex = 33;
            this.bttnImageWatcher.Click += new System.EventHandler(this.bttnImageWatcher_Click);
            // 
            // WelveLio
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(560, 469);
            this.Controls.Add(this.grpLicence);
            this.Controls.Add(this.grpSerial);
            this.Controls.Add(this.grpTools);
            this.Name = "WelveLio";
            this.Text = "WelveLio";
            this.grpLicence.ResumeLayout(false);
            this.grpLicence.PerformLayout();
            this.grpSerial.ResumeLayout(false);
            this.grpSerial.PerformLayout();
            this.grpTools.ResumeLayout(false);
            this.grpTools.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
