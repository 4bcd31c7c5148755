namespace PrinterConfigurator.UserControls
{
	partial class CharUploadPanel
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
			this.components = new System.ComponentModel.Container();
			this.tbSelectedFontFile = new System.Windows.Forms.TextBox();
			this.labelAllowedFontSize = new System.Windows.Forms.Label();
			this.labelSelectedFontFile = new System.Windows.Forms.Label();
			this.label11 = new System.Windows.Forms.Label();
			this.linkLabelLaunchFontEditor = new System.Windows.Forms.LinkLabel();
			this.linkLabelOpenFontFile = new System.Windows.Forms.LinkLabel();
			this.label12 = new System.Windows.Forms.Label();
			this.openFontDialog = new System.Windows.Forms.OpenFileDialog();
			this.toolTip = new System.Windows.Forms.ToolTip(this.components);
			this.cbFonts = new System.Windows.Forms.ComboBox();
			this.SuspendLayout();
			// 
			// tbSelectedFontFile
			// 
			this.tbSelectedFontFile.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.tbSelectedFontFile.Location = new System.Drawing.Point(85, 167);
			this.tbSelectedFontFile.Name = "tbSelectedFontFile";
			this.tbSelectedFontFile.ReadOnly = true;
			this.tbSelectedFontFile.Size = new System.Drawing.Size(159, 13);
			this.tbSelectedFontFile.TabIndex = 17;
			this.tbSelectedFontFile.Text = "fontFile";
			this.tbSelectedFontFile.Visible = false;
			// 
			// labelAllowedFontSize
			// 
			this.labelAllowedFontSize.Location = new System.Drawing.Point(97, 96);
			this.labelAllowedFontSize.Name = "labelAllowedFontSize";
			this.labelAllowedFontSize.Size = new System.Drawing.Size(148, 13);
			this.labelAllowedFontSize.TabIndex = 15;
			this.labelAllowedFontSize.Text = "Allowed font size: 12x24";
			this.labelAllowedFontSize.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// labelSelectedFontFile
			// 
			this.labelSelectedFontFile.AutoSize = true;
			this.labelSelectedFontFile.Location = new System.Drawing.Point(12, 166);
			this.labelSelectedFontFile.Name = "labelSelectedFontFile";
			this.labelSelectedFontFile.Size = new System.Drawing.Size(68, 13);
			this.labelSelectedFontFile.TabIndex = 16;
			this.labelSelectedFontFile.Text = "Selected file:";
			// 
			// label11
			// 
			this.label11.ForeColor = System.Drawing.SystemColors.ControlDark;
			this.label11.Location = new System.Drawing.Point(12, 113);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(239, 44);
			this.label11.TabIndex = 13;
			this.label11.Text = "Open previously created font (*.fnt) file to upload to the printer. Only non-empty characters will be uploaded.";
			// 
			// linkLabelLaunchFontEditor
			// 
			this.linkLabelLaunchFontEditor.AutoSize = true;
			this.linkLabelLaunchFontEditor.Cursor = System.Windows.Forms.Cursors.Hand;
			this.linkLabelLaunchFontEditor.Location = new System.Drawing.Point(12, 49);
			this.linkLabelLaunchFontEditor.Name = "linkLabelLaunchFontEditor";
			this.linkLabelLaunchFontEditor.Size = new System.Drawing.Size(94, 13);
			this.linkLabelLaunchFontEditor.TabIndex = 11;
			this.linkLabelLaunchFontEditor.TabStop = true;
			this.linkLabelLaunchFontEditor.Text = "Launch FontEditor";
			this.linkLabelLaunchFontEditor.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelLaunchFontEditor_LinkClicked);
			// 
			// linkLabelOpenFontFile
			// 
			this.linkLabelOpenFontFile.AutoSize = true;
			this.linkLabelOpenFontFile.Cursor = System.Windows.Forms.Cursors.Hand;
			this.linkLabelOpenFontFile.Location = new System.Drawing.Point(12, 96);
			this.linkLabelOpenFontFile.Name = "linkLabelOpenFontFile";
			this.linkLabelOpenFontFile.Size = new System.Drawing.Size(79, 13);
			this.linkLabelOpenFontFile.TabIndex = 12;
			this.linkLabelOpenFontFile.TabStop = true;
			this.linkLabelOpenFontFile.Text = "Open font file...";
			this.linkLabelOpenFontFile.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelOpenFont_LinkClicked);
			// 
			// label12
			// 
			this.label12.ForeColor = System.Drawing.SystemColors.ControlDark;
			this.label12.Location = new System.Drawing.Point(12, 65);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(241, 31);
			this.label12.TabIndex = 14;
			this.label12.Text = "Launch FontEditor to create new or edit existing font file.";
			// 
			// openFontDialog
			// 
			this.openFontDialog.Filter = "Font Files (*.fnt)|*.fnt|All Files (*.*)|*.*";
			this.openFontDialog.RestoreDirectory = true;
			this.openFontDialog.Title = "Open font file";
			// 
			// cbFonts
			// 
			this.cbFonts.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbFonts.FormattingEnabled = true;
			this.cbFonts.Location = new System.Drawing.Point(15, 4);
			this.cbFonts.Name = "cbFonts";
			this.cbFonts.Size = new System.Drawing.Size(121, 21);
			this.cbFonts.TabIndex = 18;
			this.cbFonts.SelectedIndexChanged += new System.EventHandler(this.cbFonts_SelectedIndexChanged);
			// 
			// CharUploadPanel
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.cbFonts);
			this.Controls.Add(this.tbSelectedFontFile);
			this.Controls.Add(this.labelAllowedFontSize);
			this.Controls.Add(this.labelSelectedFontFile);
			this.Controls.Add(this.label11);
			this.Controls.Add(this.linkLabelLaunchFontEditor);
			this.Controls.Add(this.linkLabelOpenFontFile);
			this.Controls.Add(this.label12);
			this.Name = "CharUploadPanel";
			this.Size = new System.Drawing.Size(300, 210);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.Windows.Forms.TextBox tbSelectedFontFile;
		private System.Windows.Forms.Label labelAllowedFontSize;
		private System.Windows.Forms.Label labelSelectedFontFile;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.LinkLabel linkLabelLaunchFontEditor;
		private System.Windows.Forms.LinkLabel linkLabelOpenFontFile;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.OpenFileDialog openFontDialog;
		private System.Windows.Forms.ToolTip toolTip;
		private System.Windows.Forms.ComboBox cbFonts;
	}
}
