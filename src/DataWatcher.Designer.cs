namespace WelveLio
{
    partial class DataWatcher
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.Button bttnPause;
        private System.Windows.Forms.Button bttnUpdate;
        private System.Windows.Forms.Button bttnSaveConfig;
        private System.Windows.Forms.Label lblStatus;
        private System.Windows.Forms.Button bttnConnect;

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
            this.bttnPause = new System.Windows.Forms.Button();
            this.bttnUpdate = new System.Windows.Forms.Button();
            this.bttnSaveConfig = new System.Windows.Forms.Button();
            this.lblStatus = new System.Windows.Forms.Label();
            this.bttnConnect = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // bttnPause
            // 
            this.bttnPause.Location = new System.Drawing.Point(452, 26);
            this.bttnPause.Name = "bttnPause";
            this.bttnPause.Size = new System.Drawing.Size(75, 23);
            this.bttnPause.TabIndex = 0;
            this.bttnPause.Text = "Edit";
            this.bttnPause.UseVisualStyleBackColor = true;
            this.bttnPause.Click += new System.EventHandler(this.bttnPause_Click);
            // 
            // bttnUpdate
            // 
            this.bttnUpdate.Enabled = false;
            this.bttnUpdate.Location = new System.Drawing.Point(452, 56);
            this.bttnUpdate.Name = "bttnUpdate";
            this.bttnUpdate.Size = new System.Drawing.Size(75, 23);
            this.bttnUpdate.TabIndex = 1;
            this.bttnUpdate.Text = "Update";
            this.bttnUpdate.UseVisualStyleBackColor = true;
            this.bttnUpdate.Click += new System.EventHandler(this.bttnUpdate_Click);
            // 
            // bttnSaveConfig
            // 
            this.bttnSaveConfig.Location = new System.Drawing.Point(452, 86);
            this.bttnSaveConfig.Name = "bttnSaveConfig";
            this.bttnSaveConfig.Size = new System.Drawing.Size(75, 23);
            this.bttnSaveConfig.TabIndex = 2;
            this.bttnSaveConfig.Text = "Save";
            this.bttnSaveConfig.UseVisualStyleBackColor = true;
            this.bttnSaveConfig.Click += new System.EventHandler(this.bttnSaveConfig_Click);
            // 
            // lblStatus
            // 
            this.lblStatus.AutoSize = true;
            this.lblStatus.Location = new System.Drawing.Point(449, 9);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(79, 13);
            this.lblStatus.TabIndex = 3;
            this.lblStatus.Text = "Not Connected";
            // 
            // bttnConnect
            // 
            this.bttnConnect.Location = new System.Drawing.Point(371, 4);
            this.bttnConnect.Name = "bttnConnect";
            this.bttnConnect.Size = new System.Drawing.Size(75, 23);
            this.bttnConnect.TabIndex = 4;
            this.bttnConnect.Text = "Connect";
            this.bttnConnect.UseVisualStyleBackColor = true;
            this.bttnConnect.Click += new System.EventHandler(this.bttnConnect_Click);
            // 
            // DataWatcher
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(549, 352);
            this.Controls.Add(this.bttnConnect);
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.bttnSaveConfig);
            this.Controls.Add(this.bttnUpdate);
            this.Controls.Add(this.bttnPause);
            this.Name = "DataWatcher";
            this.Text = "Data Interface";
            this.Load += new System.EventHandler(this.DataWatcher_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.DataWatcher_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
