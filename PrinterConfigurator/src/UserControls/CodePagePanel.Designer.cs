namespace PrinterConfigurator.UserControls
{
	partial class CodePagePanel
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
			this.labelCodePage = new System.Windows.Forms.Label();
			this.comboBoxCodePage = new System.Windows.Forms.ComboBox();
			this.SuspendLayout();
			// 
			// labelCodePage
			// 
			this.labelCodePage.AutoSize = true;
			this.labelCodePage.Location = new System.Drawing.Point(3, 11);
			this.labelCodePage.Name = "labelCodePage";
			this.labelCodePage.Size = new System.Drawing.Size(62, 13);
			this.labelCodePage.TabIndex = 8;
			this.labelCodePage.Text = "Code page:";
			// 
			// comboBoxCodePage
			// 
			this.comboBoxCodePage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxCodePage.FormattingEnabled = true;
			this.comboBoxCodePage.Location = new System.Drawing.Point(3, 28);
			this.comboBoxCodePage.MaxDropDownItems = 20;
			this.comboBoxCodePage.Name = "comboBoxCodePage";
			this.comboBoxCodePage.Size = new System.Drawing.Size(206, 21);
			this.comboBoxCodePage.TabIndex = 7;
			// 
			// CodePagePanel
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.labelCodePage);
			this.Controls.Add(this.comboBoxCodePage);
			this.Name = "CodePagePanel";
			this.Size = new System.Drawing.Size(250, 210);
			this.Load += new System.EventHandler(this.CodePagePanel_Load);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.Windows.Forms.Label labelCodePage;
		private System.Windows.Forms.ComboBox comboBoxCodePage;
	}
}
