namespace PrinterConfigurator.Models.commInterfaces {
  partial class UsbCommPanel {
    /// <summary> 
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary> 
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing) {
      if (disposing && (components != null)) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    private System.Windows.Forms.GroupBox groupBoxUsbSettings;
    private System.Windows.Forms.TableLayoutPanel tableLayoutPanelUsbSettings;
    private System.Windows.Forms.ComboBox comboBoxUsbPort;
    private System.Windows.Forms.Label label3;

    private void InitializeComponent() {
      this.groupBoxUsbSettings = new System.Windows.Forms.GroupBox();
      this.tableLayoutPanelUsbSettings = new System.Windows.Forms.TableLayoutPanel();
      this.comboBoxUsbPort = new System.Windows.Forms.ComboBox();
      this.label3 = new System.Windows.Forms.Label();
      this.groupBoxUsbSettings.SuspendLayout();
      this.tableLayoutPanelUsbSettings.SuspendLayout();
      this.SuspendLayout();
      // 
      // groupBoxUsbSettings
      // 
      this.groupBoxUsbSettings.AutoSize = true;
      this.groupBoxUsbSettings.Controls.Add(this.tableLayoutPanelUsbSettings);
      this.groupBoxUsbSettings.Dock = System.Windows.Forms.DockStyle.Top;
      this.groupBoxUsbSettings.Location = new System.Drawing.Point(0, 0);
      this.groupBoxUsbSettings.Name = "groupBoxUsbSettings";
      this.groupBoxUsbSettings.Size = new System.Drawing.Size(200, 46);
      this.groupBoxUsbSettings.TabIndex = 34;
      this.groupBoxUsbSettings.TabStop = false;
      this.groupBoxUsbSettings.Text = "USB Port Settings";
      // 
      // tableLayoutPanelUsbSettings
      // 
      this.tableLayoutPanelUsbSettings.AutoSize = true;
      this.tableLayoutPanelUsbSettings.ColumnCount = 2;
      this.tableLayoutPanelUsbSettings.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 35F));
      this.tableLayoutPanelUsbSettings.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 65F));
      this.tableLayoutPanelUsbSettings.Controls.Add(this.comboBoxUsbPort, 1, 0);
      this.tableLayoutPanelUsbSettings.Controls.Add(this.label3, 0, 0);
      this.tableLayoutPanelUsbSettings.Dock = System.Windows.Forms.DockStyle.Top;
      this.tableLayoutPanelUsbSettings.Location = new System.Drawing.Point(3, 16);
      this.tableLayoutPanelUsbSettings.Name = "tableLayoutPanelUsbSettings";
      this.tableLayoutPanelUsbSettings.RowCount = 1;
      this.tableLayoutPanelUsbSettings.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.tableLayoutPanelUsbSettings.Size = new System.Drawing.Size(194, 27);
      this.tableLayoutPanelUsbSettings.TabIndex = 0;
      // 
      // comboBoxUsbPort
      // 
      this.comboBoxUsbPort.Dock = System.Windows.Forms.DockStyle.Fill;
      this.comboBoxUsbPort.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.comboBoxUsbPort.FormattingEnabled = true;
      this.comboBoxUsbPort.Location = new System.Drawing.Point(70, 3);
      this.comboBoxUsbPort.Name = "comboBoxUsbPort";
      this.comboBoxUsbPort.Size = new System.Drawing.Size(121, 21);
      this.comboBoxUsbPort.TabIndex = 2;
      this.comboBoxUsbPort.SelectedIndexChanged += new System.EventHandler(this.comboBoxUsbPort_SelectedIndexChanged);
      // 
      // label3
      // 
      this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
      this.label3.AutoSize = true;
      this.label3.Location = new System.Drawing.Point(3, 7);
      this.label3.Name = "label3";
      this.label3.Size = new System.Drawing.Size(61, 13);
      this.label3.TabIndex = 3;
      this.label3.Text = "Printer";
      this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // UsbCommPanel
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.groupBoxUsbSettings);
      this.Name = "UsbCommPanel";
      this.Size = new System.Drawing.Size(200, 100);
      this.groupBoxUsbSettings.ResumeLayout(false);
      this.groupBoxUsbSettings.PerformLayout();
      this.tableLayoutPanelUsbSettings.ResumeLayout(false);
      this.tableLayoutPanelUsbSettings.PerformLayout();
      this.ResumeLayout(false);
      this.PerformLayout();
    }
  }
}
