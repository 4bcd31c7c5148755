namespace PrinterConfigurator.UserControls
{
	partial class PrintDensityPanel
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
			this.label35 = new System.Windows.Forms.Label();
			this.comboBoxPrintDensity = new System.Windows.Forms.ComboBox();
			this.SuspendLayout();
			// 
			// label35
			// 
			this.label35.AutoSize = true;
			this.label35.Location = new System.Drawing.Point(3, 3);
			this.label35.Margin = new System.Windows.Forms.Padding(3);
			this.label35.Name = "label35";
			this.label35.Size = new System.Drawing.Size(99, 13);
			this.label35.TabIndex = 41;
			this.label35.Text = "Select print density:";
			// 
			// comboBoxPrintDensity
			// 
			this.comboBoxPrintDensity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxPrintDensity.FormattingEnabled = true;
			this.comboBoxPrintDensity.Location = new System.Drawing.Point(13, 24);
			this.comboBoxPrintDensity.Name = "comboBoxPrintDensity";
			this.comboBoxPrintDensity.Size = new System.Drawing.Size(92, 21);
			this.comboBoxPrintDensity.TabIndex = 42;
			// 
			// PrintDensityPanel
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.label35);
			this.Controls.Add(this.comboBoxPrintDensity);
			this.Name = "PrintDensityPanel";
			this.Size = new System.Drawing.Size(300, 210);
			this.Load += new System.EventHandler(this.PrintDensityPanel_Load);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.Windows.Forms.Label label35;
		private System.Windows.Forms.ComboBox comboBoxPrintDensity;
	}
}
