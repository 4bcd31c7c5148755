namespace PrinterConfigurator.UserControls.commInterfaces
{
    partial class BlueToothCommPanel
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
            this.groupBoxBluetoothSettings = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanelBluetoothSettings = new System.Windows.Forms.TableLayoutPanel();
            this.comboBoxBluetoothPort = new System.Windows.Forms.ComboBox();
            this.labelBluetoothPort = new System.Windows.Forms.Label();
            this.groupBoxBluetoothSettings.SuspendLayout();
            this.tableLayoutPanelBluetoothSettings.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxBluetoothSettings
            // 
            this.groupBoxBluetoothSettings.AutoSize = true;
            this.groupBoxBluetoothSettings.Controls.Add(this.tableLayoutPanelBluetoothSettings);
            this.groupBoxBluetoothSettings.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBoxBluetoothSettings.Location = new System.Drawing.Point(0, 0);
            this.groupBoxBluetoothSettings.Name = "groupBoxBluetoothSettings";
            this.groupBoxBluetoothSettings.Size = new System.Drawing.Size(200, 46);
            this.groupBoxBluetoothSettings.TabIndex = 35;
            this.groupBoxBluetoothSettings.TabStop = false;
            this.groupBoxBluetoothSettings.Text = "Bluetooth Port Settings";
            // 
            // tableLayoutPanelBluetoothSettings
            // 
            this.tableLayoutPanelBluetoothSettings.AutoSize = true;
            this.tableLayoutPanelBluetoothSettings.ColumnCount = 2;
            this.tableLayoutPanelBluetoothSettings.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 35F));
            this.tableLayoutPanelBluetoothSettings.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 65F));
            this.tableLayoutPanelBluetoothSettings.Controls.Add(this.comboBoxBluetoothPort, 1, 0);
            this.tableLayoutPanelBluetoothSettings.Controls.Add(this.labelBluetoothPort, 0, 0);
            this.tableLayoutPanelBluetoothSettings.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanelBluetoothSettings.Location = new System.Drawing.Point(3, 16);
            this.tableLayoutPanelBluetoothSettings.Name = "tableLayoutPanelBluetoothSettings";
            this.tableLayoutPanelBluetoothSettings.RowCount = 1;
            this.tableLayoutPanelBluetoothSettings.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelBluetoothSettings.Size = new System.Drawing.Size(194, 27);
            this.tableLayoutPanelBluetoothSettings.TabIndex = 6;
            // 
            // comboBoxBluetoothPort
            // 
            this.comboBoxBluetoothPort.Dock = System.Windows.Forms.DockStyle.Fill;
            this.comboBoxBluetoothPort.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxBluetoothPort.FormattingEnabled = true;
            this.comboBoxBluetoothPort.Location = new System.Drawing.Point(70, 3);
            this.comboBoxBluetoothPort.Name = "comboBoxBluetoothPort";
            this.comboBoxBluetoothPort.Size = new System.Drawing.Size(121, 21);
            this.comboBoxBluetoothPort.TabIndex = 2;
            this.comboBoxBluetoothPort.SelectedIndexChanged += new System.EventHandler(this.comboBoxBluetoothPort_SelectedIndexChanged);
            // 
            // labelBluetoothPort
            // 
            this.labelBluetoothPort.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.labelBluetoothPort.AutoSize = true;
            this.labelBluetoothPort.Location = new System.Drawing.Point(3, 7);
            this.labelBluetoothPort.Name = "labelBluetoothPort";
            this.labelBluetoothPort.Size = new System.Drawing.Size(61, 13);
            this.labelBluetoothPort.TabIndex = 3;
            this.labelBluetoothPort.Text = "COM Port:";
            // 
            // BlueToothCommPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBoxBluetoothSettings);
            this.Name = "BlueToothCommPanel";
            this.Size = new System.Drawing.Size(200, 100);
            this.groupBoxBluetoothSettings.ResumeLayout(false);
            this.groupBoxBluetoothSettings.PerformLayout();
            this.tableLayoutPanelBluetoothSettings.ResumeLayout(false);
            this.tableLayoutPanelBluetoothSettings.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.GroupBox groupBoxBluetoothSettings;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelBluetoothSettings;
        private System.Windows.Forms.ComboBox comboBoxBluetoothPort;
        private System.Windows.Forms.Label labelBluetoothPort;
    }
}
