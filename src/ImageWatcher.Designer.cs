namespace WelveLio
{
    partial class ImageWatcher
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.TextBox tbRefresh;
        private System.Windows.Forms.Label lblRefresh;
        private System.Windows.Forms.Button bttnChooseImage;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.WebBrowser picBox;
        private System.Windows.Forms.Button bttnRefresh;

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.tbRefresh = new System.Windows.Forms.TextBox();
            this.lblRefresh = new System.Windows.Forms.Label();
            this.bttnChooseImage = new System.Windows.Forms.Button();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.picBox = new System.Windows.Forms.WebBrowser();
            this.bttnRefresh = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // tbRefresh
            // 
            this.tbRefresh.Location = new System.Drawing.Point(74, 6);
            this.tbRefresh.Name = "tbRefresh";
            this.tbRefresh.Size = new System.Drawing.Size(39, 20);
            this.tbRefresh.TabIndex = 1;
            // 
            // lblRefresh
            // 
            this.lblRefresh.AutoSize = true;
            this.lblRefresh.Location = new System.Drawing.Point(-1, 9);
            this.lblRefresh.Name = "lblRefresh";
            this.lblRefresh.Size = new System.Drawing.Size(69, 13);
            this.lblRefresh.TabIndex = 3;
            this.lblRefresh.Text = "Refresh (ms):";
            // 
            // bttnChooseImage
            // 
            this.bttnChooseImage.Location = new System.Drawing.Point(221, 3);
            this.bttnChooseImage.Name = "bttnChooseImage";
            this.bttnChooseImage.Size = new System.Drawing.Size(109, 23);
            this.bttnChooseImage.TabIndex = 4;
            this.bttnChooseImage.Text = "Choose Image";
            this.bttnChooseImage.UseVisualStyleBackColor = true;
            this.bttnChooseImage.Click += new System.EventHandler(this.bttnChooseImage_Click);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.RestoreDirectory = true;
            this.openFileDialog1.FileOk += new System.ComponentModel.CancelEventHandler(this.openFileDialog1_FileOk);
            // 
            // picBox
            // 
            this.picBox.IsWebBrowserContextMenuEnabled = false;
            this.picBox.Location = new System.Drawing.Point(8, 33);
            this.picBox.MinimumSize = new System.Drawing.Size(20, 20);
            this.picBox.Name = "picBox";
            this.picBox.ScriptErrorsSuppressed = true;
            this.picBox.Size = new System.Drawing.Size(250, 40);
            this.picBox.TabIndex = 5;
            this.picBox.Visible = false;
            // 
            // bttnRefresh
            // 
            this.bttnRefresh.Location = new System.Drawing.Point(140, 3);
            this.bttnRefresh.Name = "bttnRefresh";
            this.bttnRefresh.Size = new System.Drawing.Size(75, 23);
            this.bttnRefresh.TabIndex = 6;
            this.bttnRefresh.Text = "Refresh";
            this.bttnRefresh.UseVisualStyleBackColor = true;
            this.bttnRefresh.Click += new System.EventHandler(this.bttnRefresh_Click);
            // 
            // ImageWatcher
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ClientSize = new System.Drawing.Size(337, 130);
            this.Controls.Add(this.bttnRefresh);
            this.Controls.Add(this.picBox);
            this.Controls.Add(this.bttnChooseImage);
            this.Controls.Add(this.lblRefresh);
            this.Controls.Add(this.tbRefresh);
            this.Name = "ImageWatcher";
            this.Text = "ComScript Image Watcher";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ImageWatcher_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
