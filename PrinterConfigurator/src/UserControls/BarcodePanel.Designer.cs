namespace PrinterConfigurator.UserControls
{
	partial class BarcodePanel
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
			this.labelType = new System.Windows.Forms.Label();
			this.comboBoxType = new System.Windows.Forms.ComboBox();
			this.labelData = new System.Windows.Forms.Label();
			this.textBoxData = new System.Windows.Forms.TextBox();
			this.labelExample = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// labelType
			// 
			this.labelType.AutoSize = true;
			this.labelType.Location = new System.Drawing.Point(3, 11);
			this.labelType.Name = "labelType";
			this.labelType.Size = new System.Drawing.Size(74, 13);
			this.labelType.TabIndex = 0;
			this.labelType.Text = "Barcode type:";
			// 
			// comboBoxType
			// 
			this.comboBoxType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxType.FormattingEnabled = true;
			this.comboBoxType.Location = new System.Drawing.Point(3, 28);
			this.comboBoxType.MaxDropDownItems = 10;
			this.comboBoxType.Name = "comboBoxType";
			this.comboBoxType.Size = new System.Drawing.Size(206, 21);
			this.comboBoxType.TabIndex = 1;
			this.comboBoxType.SelectedIndexChanged += new System.EventHandler(this.comboBoxType_SelectedIndexChanged);
			// 
			// labelData
			// 
			this.labelData.AutoSize = true;
			this.labelData.Location = new System.Drawing.Point(3, 60);
			this.labelData.Name = "labelData";
			this.labelData.Size = new System.Drawing.Size(33, 13);
			this.labelData.TabIndex = 2;
			this.labelData.Text = "Data:";
			// 
			// textBoxData
			// 
			this.textBoxData.Location = new System.Drawing.Point(3, 77);
			this.textBoxData.Name = "textBoxData";
			this.textBoxData.Size = new System.Drawing.Size(206, 20);
			this.textBoxData.TabIndex = 3;
			// 
			// labelExample
			// 
			this.labelExample.ForeColor = System.Drawing.SystemColors.ControlDark;
			this.labelExample.Location = new System.Drawing.Point(3, 104);
			this.labelExample.Name = "labelExample";
			this.labelExample.Size = new System.Drawing.Size(240, 30);
			this.labelExample.TabIndex = 4;
			this.labelExample.Text = "Example:";
			// 
			// BarcodePanel
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.labelType);
			this.Controls.Add(this.comboBoxType);
			this.Controls.Add(this.labelData);
			this.Controls.Add(this.textBoxData);
			this.Controls.Add(this.labelExample);
			this.Name = "BarcodePanel";
			this.Size = new System.Drawing.Size(250, 210);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.Windows.Forms.Label labelType;
		private System.Windows.Forms.ComboBox comboBoxType;
		private System.Windows.Forms.Label labelData;
		private System.Windows.Forms.TextBox textBoxData;
		private System.Windows.Forms.Label labelExample;
	}
}
