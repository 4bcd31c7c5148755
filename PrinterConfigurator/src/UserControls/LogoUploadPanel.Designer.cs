namespace PrinterConfigurator.UserControls
{
	partial class LogoUploadPanel
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.linkBrowse = new System.Windows.Forms.LinkLabel();
			this.pictureBox = new System.Windows.Forms.PictureBox();
			this.lblSelectedFile = new System.Windows.Forms.Label();
			this.openBitmapDialog = new System.Windows.Forms.OpenFileDialog();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox)).BeginInit();
			this.SuspendLayout();
			// 
			// linkBrowse
			// 
			this.linkBrowse.AutoSize = true;
			this.linkBrowse.Cursor = System.Windows.Forms.Cursors.Hand;
			this.linkBrowse.Location = new System.Drawing.Point(6, 10);
			this.linkBrowse.Name = "linkBrowse";
			this.linkBrowse.Size = new System.Drawing.Size(51, 13);
			this.linkBrowse.TabIndex = 20;
			this.linkBrowse.TabStop = true;
			this.linkBrowse.Text = "Browse...";
			this.linkBrowse.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkBrowse_LinkClicked);
			// 
			// pictureBox
			// 
			this.pictureBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pictureBox.Cursor = System.Windows.Forms.Cursors.Default;
			this.pictureBox.Location = new System.Drawing.Point(18, 32);
			this.pictureBox.Name = "pictureBox";
			this.pictureBox.Size = new System.Drawing.Size(199, 163);
			this.pictureBox.TabIndex = 21;
			this.pictureBox.TabStop = false;
			this.pictureBox.Click += new System.EventHandler(this.pictureBox_Click);
			// 
			// lblSelectedFile
			// 
			this.lblSelectedFile.AutoSize = true;
			this.lblSelectedFile.Location = new System.Drawing.Point(9, 202);
			this.lblSelectedFile.Name = "lblSelectedFile";
			this.lblSelectedFile.Size = new System.Drawing.Size(0, 13);
			this.lblSelectedFile.TabIndex = 22;
			// 
			// openBitmapDialog
			// 
			this.openBitmapDialog.Filter = "Bitmap Files (*.bmp)|*.bmp|All Files (*.*)|*.*";
			this.openBitmapDialog.RestoreDirectory = true;
			this.openBitmapDialog.Title = "Open bitmap";
			// 
			// LogoUploadPanel
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.lblSelectedFile);
			this.Controls.Add(this.linkBrowse);
			this.Controls.Add(this.pictureBox);
			this.Name = "LogoUploadPanel";
			this.Size = new System.Drawing.Size(300, 210);
			((System.ComponentModel.ISupportInitialize)(this.pictureBox)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.Windows.Forms.LinkLabel linkBrowse;
		private System.Windows.Forms.PictureBox pictureBox;
		private System.Windows.Forms.Label lblSelectedFile;
		private System.Windows.Forms.OpenFileDialog openBitmapDialog;
	}
}
