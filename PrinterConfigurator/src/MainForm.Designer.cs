namespace PrinterConfigurator
{
    partial class MainForm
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
            this.labelConnection = new System.Windows.Forms.Label();
            this.comboBoxConnection = new System.Windows.Forms.ComboBox();
            this.panelConnection = new System.Windows.Forms.Panel();
            this.buttonCheckUpdates = new System.Windows.Forms.Button();
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tabPageSettings = new System.Windows.Forms.TabPage();
            this.codePagePanel = new PrinterConfigurator.UserControls.CodePagePanel();
            this.printDensityPanel = new PrinterConfigurator.UserControls.PrintDensityPanel();
            this.buttonApplySettings = new System.Windows.Forms.Button();
            this.tabPageCharacters = new System.Windows.Forms.TabPage();
            this.charUploadPanel = new PrinterConfigurator.UserControls.CharUploadPanel();
            this.buttonUploadChars = new System.Windows.Forms.Button();
            this.tabPageLogo = new System.Windows.Forms.TabPage();
            this.logoUploadPanel = new PrinterConfigurator.UserControls.LogoUploadPanel();
            this.buttonUploadLogo = new System.Windows.Forms.Button();
            this.tabPageBarcode = new System.Windows.Forms.TabPage();
            this.barcodePanel = new PrinterConfigurator.UserControls.BarcodePanel();
            this.buttonPrintBarcode = new System.Windows.Forms.Button();
            this.tabPageFirmware = new System.Windows.Forms.TabPage();
            this.tabPageProductInfo = new System.Windows.Forms.TabPage();
            this.productInfoPanel = new PrinterConfigurator.UserControls.serviceMode.ProductInfoPanel();
            this.buttonReadProductInfo = new System.Windows.Forms.Button();
            this.buttonWriteProductInfo = new System.Windows.Forms.Button();
            this.textBoxLog = new System.Windows.Forms.TextBox();
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.labelStatus = new System.Windows.Forms.ToolStripStatusLabel();
            this.progressBar = new System.Windows.Forms.ToolStripProgressBar();
            this.tabControl.SuspendLayout();
            this.tabPageSettings.SuspendLayout();
            this.tabPageCharacters.SuspendLayout();
            this.tabPageLogo.SuspendLayout();
            this.tabPageBarcode.SuspendLayout();
            this.tabPageProductInfo.SuspendLayout();
            this.statusStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelConnection
            // 
            this.labelConnection.AutoSize = true;
            this.labelConnection.Location = new System.Drawing.Point(12, 12);
            this.labelConnection.Name = "labelConnection";
            this.labelConnection.Size = new System.Drawing.Size(64, 13);
            this.labelConnection.TabIndex = 0;
            this.labelConnection.Text = "Connection:";
            // 
            // comboBoxConnection
            // 
            this.comboBoxConnection.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxConnection.Location = new System.Drawing.Point(12, 28);
            this.comboBoxConnection.Name = "comboBoxConnection";
            this.comboBoxConnection.Size = new System.Drawing.Size(150, 21);
            this.comboBoxConnection.TabIndex = 1;
            this.comboBoxConnection.SelectedIndexChanged += new System.EventHandler(this.comboBoxConnection_SelectedIndexChanged);
            // 
            // panelConnection
            // 
            this.panelConnection.Location = new System.Drawing.Point(176, 6);
            this.panelConnection.Name = "panelConnection";
            this.panelConnection.Size = new System.Drawing.Size(210, 104);
            this.panelConnection.TabIndex = 2;
            // 
            // buttonCheckUpdates
            // 
            this.buttonCheckUpdates.Location = new System.Drawing.Point(12, 60);
            this.buttonCheckUpdates.Name = "buttonCheckUpdates";
            this.buttonCheckUpdates.Size = new System.Drawing.Size(150, 23);
            this.buttonCheckUpdates.TabIndex = 3;
            this.buttonCheckUpdates.Text = "Check for updates";
            this.buttonCheckUpdates.UseVisualStyleBackColor = true;
            this.buttonCheckUpdates.Click += new System.EventHandler(this.buttonCheckUpdates_Click);
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.tabPageSettings);
            this.tabControl.Controls.Add(this.tabPageCharacters);
            this.tabControl.Controls.Add(this.tabPageLogo);
            this.tabControl.Controls.Add(this.tabPageBarcode);
            this.tabControl.Controls.Add(this.tabPageFirmware);
            this.tabControl.Controls.Add(this.tabPageProductInfo);
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Location = new System.Drawing.Point(12, 116);
            this.tabControl.Name = "tabControl";
            this.tabControl.Size = new System.Drawing.Size(380, 340);
            this.tabControl.TabIndex = 4;
            // 
            // tabPageSettings
            // 
            this.tabPageSettings.Controls.Add(this.codePagePanel);
            this.tabPageSettings.Controls.Add(this.printDensityPanel);
            this.tabPageSettings.Controls.Add(this.buttonApplySettings);
            this.tabPageSettings.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageSettings.Location = new System.Drawing.Point(4, 22);
            this.tabPageSettings.Name = "tabPageSettings";
            this.tabPageSettings.Size = new System.Drawing.Size(372, 314);
            this.tabPageSettings.TabIndex = 0;
            this.tabPageSettings.Text = "Settings";
            this.tabPageSettings.UseVisualStyleBackColor = true;
            // 
            // codePagePanel
            // 
            this.codePagePanel.Location = new System.Drawing.Point(3, 3);
            this.codePagePanel.Name = "codePagePanel";
            this.codePagePanel.Size = new System.Drawing.Size(250, 60);
            this.codePagePanel.TabIndex = 0;
            // 
            // printDensityPanel
            // 
            this.printDensityPanel.Location = new System.Drawing.Point(3, 66);
            this.printDensityPanel.Name = "printDensityPanel";
            this.printDensityPanel.Size = new System.Drawing.Size(300, 60);
            this.printDensityPanel.TabIndex = 1;
            // 
            // buttonApplySettings
            // 
            this.buttonApplySettings.Location = new System.Drawing.Point(6, 270);
            this.buttonApplySettings.Name = "buttonApplySettings";
            this.buttonApplySettings.Size = new System.Drawing.Size(90, 23);
            this.buttonApplySettings.TabIndex = 2;
            this.buttonApplySettings.Text = "Apply";
            this.buttonApplySettings.UseVisualStyleBackColor = true;
            this.buttonApplySettings.Click += new System.EventHandler(this.buttonApplySettings_Click);
            // 
            // tabPageCharacters
            // 
            this.tabPageCharacters.Controls.Add(this.charUploadPanel);
            this.tabPageCharacters.Controls.Add(this.buttonUploadChars);
            this.tabPageCharacters.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageCharacters.Location = new System.Drawing.Point(4, 22);
            this.tabPageCharacters.Name = "tabPageCharacters";
            this.tabPageCharacters.Size = new System.Drawing.Size(372, 314);
            this.tabPageCharacters.TabIndex = 1;
            this.tabPageCharacters.Text = "Characters";
            this.tabPageCharacters.UseVisualStyleBackColor = true;
            // 
            // charUploadPanel
            // 
            this.charUploadPanel.Location = new System.Drawing.Point(3, 3);
            this.charUploadPanel.Name = "charUploadPanel";
            this.charUploadPanel.Size = new System.Drawing.Size(300, 210);
            this.charUploadPanel.TabIndex = 0;
            // 
            // buttonUploadChars
            // 
            this.buttonUploadChars.Location = new System.Drawing.Point(6, 270);
            this.buttonUploadChars.Name = "buttonUploadChars";
            this.buttonUploadChars.Size = new System.Drawing.Size(90, 23);
            this.buttonUploadChars.TabIndex = 1;
            this.buttonUploadChars.Text = "Upload";
            this.buttonUploadChars.UseVisualStyleBackColor = true;
            this.buttonUploadChars.Click += new System.EventHandler(this.buttonUploadChars_Click);
            // 
            // tabPageLogo
            // 
            this.tabPageLogo.Controls.Add(this.logoUploadPanel);
            this.tabPageLogo.Controls.Add(this.buttonUploadLogo);
            this.tabPageLogo.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageLogo.Location = new System.Drawing.Point(4, 22);
            this.tabPageLogo.Name = "tabPageLogo";
            this.tabPageLogo.Size = new System.Drawing.Size(372, 314);
            this.tabPageLogo.TabIndex = 2;
            this.tabPageLogo.Text = "Logo";
            this.tabPageLogo.UseVisualStyleBackColor = true;
            // 
            // logoUploadPanel
            // 
            this.logoUploadPanel.Location = new System.Drawing.Point(3, 3);
            this.logoUploadPanel.Name = "logoUploadPanel";
            this.logoUploadPanel.Size = new System.Drawing.Size(300, 230);
            this.logoUploadPanel.TabIndex = 0;
            // 
            // buttonUploadLogo
            // 
            this.buttonUploadLogo.Location = new System.Drawing.Point(6, 270);
            this.buttonUploadLogo.Name = "buttonUploadLogo";
            this.buttonUploadLogo.Size = new System.Drawing.Size(90, 23);
            this.buttonUploadLogo.TabIndex = 1;
            this.buttonUploadLogo.Text = "Upload";
            this.buttonUploadLogo.UseVisualStyleBackColor = true;
            this.buttonUploadLogo.Click += new System.EventHandler(this.buttonUploadLogo_Click);
            // 
            // tabPageBarcode
            // 
            this.tabPageBarcode.Controls.Add(this.barcodePanel);
            this.tabPageBarcode.Controls.Add(this.buttonPrintBarcode);
            this.tabPageBarcode.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageBarcode.Location = new System.Drawing.Point(4, 22);
            this.tabPageBarcode.Name = "tabPageBarcode";
            this.tabPageBarcode.Size = new System.Drawing.Size(372, 314);
            this.tabPageBarcode.TabIndex = 3;
            this.tabPageBarcode.Text = "Barcode";
            this.tabPageBarcode.UseVisualStyleBackColor = true;
            // 
            // barcodePanel
            // 
            this.barcodePanel.Location = new System.Drawing.Point(3, 3);
            this.barcodePanel.Name = "barcodePanel";
            this.barcodePanel.Size = new System.Drawing.Size(250, 150);
            this.barcodePanel.TabIndex = 0;
            // 
            // buttonPrintBarcode
            // 
            this.buttonPrintBarcode.Location = new System.Drawing.Point(6, 270);
            this.buttonPrintBarcode.Name = "buttonPrintBarcode";
            this.buttonPrintBarcode.Size = new System.Drawing.Size(90, 23);
            this.buttonPrintBarcode.TabIndex = 1;
            this.buttonPrintBarcode.Text = "Print";
            this.buttonPrintBarcode.UseVisualStyleBackColor = true;
            this.buttonPrintBarcode.Click += new System.EventHandler(this.buttonPrintBarcode_Click);
            // 
            // tabPageFirmware
            // 
            this.tabPageFirmware.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageFirmware.Location = new System.Drawing.Point(4, 22);
            this.tabPageFirmware.Name = "tabPageFirmware";
            this.tabPageFirmware.Size = new System.Drawing.Size(372, 314);
            this.tabPageFirmware.TabIndex = 4;
            this.tabPageFirmware.Text = "Firmware";
            this.tabPageFirmware.UseVisualStyleBackColor = true;
            // 
            // tabPageProductInfo
            // 
            this.tabPageProductInfo.Controls.Add(this.productInfoPanel);
            this.tabPageProductInfo.Controls.Add(this.buttonReadProductInfo);
            this.tabPageProductInfo.Controls.Add(this.buttonWriteProductInfo);
            this.tabPageProductInfo.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageProductInfo.Location = new System.Drawing.Point(4, 22);
            this.tabPageProductInfo.Name = "tabPageProductInfo";
            this.tabPageProductInfo.Size = new System.Drawing.Size(372, 314);
            this.tabPageProductInfo.TabIndex = 5;
            this.tabPageProductInfo.Text = "Product info";
            this.tabPageProductInfo.UseVisualStyleBackColor = true;
            // 
            // productInfoPanel
            // 
            this.productInfoPanel.Location = new System.Drawing.Point(3, 3);
            this.productInfoPanel.Name = "productInfoPanel";
            this.productInfoPanel.Size = new System.Drawing.Size(300, 229);
            this.productInfoPanel.TabIndex = 0;
            // 
            // buttonReadProductInfo
            // 
            this.buttonReadProductInfo.Location = new System.Drawing.Point(6, 270);
            this.buttonReadProductInfo.Name = "buttonReadProductInfo";
            this.buttonReadProductInfo.Size = new System.Drawing.Size(90, 23);
            this.buttonReadProductInfo.TabIndex = 1;
            this.buttonReadProductInfo.Text = "Read";
            this.buttonReadProductInfo.UseVisualStyleBackColor = true;
            this.buttonReadProductInfo.Click += new System.EventHandler(this.buttonReadProductInfo_Click);
            // 
            // buttonWriteProductInfo
            // 
            this.buttonWriteProductInfo.Location = new System.Drawing.Point(102, 270);
            this.buttonWriteProductInfo.Name = "buttonWriteProductInfo";
            this.buttonWriteProductInfo.Size = new System.Drawing.Size(90, 23);
            this.buttonWriteProductInfo.TabIndex = 2;
            this.buttonWriteProductInfo.Text = "Write";
            this.buttonWriteProductInfo.UseVisualStyleBackColor = true;
            this.buttonWriteProductInfo.Click += new System.EventHandler(this.buttonWriteProductInfo_Click);
            // 
            // textBoxLog
            // 
            this.textBoxLog.Font = new System.Drawing.Font("Courier New", 8.25F);
            this.textBoxLog.MaxLength = 0;
            this.textBoxLog.Multiline = true;
            this.textBoxLog.ReadOnly = true;
            this.textBoxLog.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.textBoxLog.WordWrap = false;
            this.textBoxLog.Location = new System.Drawing.Point(400, 6);
            this.textBoxLog.Name = "textBoxLog";
            this.textBoxLog.Size = new System.Drawing.Size(360, 450);
            this.textBoxLog.TabIndex = 5;
            // 
            // statusStrip
            // 
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.labelStatus,
            this.progressBar});
            this.statusStrip.Location = new System.Drawing.Point(0, 462);
            this.statusStrip.Name = "statusStrip";
            this.statusStrip.Size = new System.Drawing.Size(772, 22);
            this.statusStrip.TabIndex = 6;
            // 
            // labelStatus
            // 
            this.labelStatus.Name = "labelStatus";
            this.labelStatus.Spring = true;
            this.labelStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // progressBar
            // 
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(200, 16);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(772, 484);
            this.Controls.Add(this.statusStrip);
            this.Controls.Add(this.textBoxLog);
            this.Controls.Add(this.tabControl);
            this.Controls.Add(this.buttonCheckUpdates);
            this.Controls.Add(this.panelConnection);
            this.Controls.Add(this.comboBoxConnection);
            this.Controls.Add(this.labelConnection);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "MainForm";
            this.Text = "PrinterConfigurator";
            this.tabControl.ResumeLayout(false);
            this.tabPageSettings.ResumeLayout(false);
            this.tabPageCharacters.ResumeLayout(false);
            this.tabPageLogo.ResumeLayout(false);
            this.tabPageBarcode.ResumeLayout(false);
            this.tabPageProductInfo.ResumeLayout(false);
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label labelConnection;
        private System.Windows.Forms.ComboBox comboBoxConnection;
        private System.Windows.Forms.Panel panelConnection;
        private System.Windows.Forms.Button buttonCheckUpdates;
        private System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.TabPage tabPageSettings;
        private PrinterConfigurator.UserControls.CodePagePanel codePagePanel;
        private PrinterConfigurator.UserControls.PrintDensityPanel printDensityPanel;
        private System.Windows.Forms.Button buttonApplySettings;
        private System.Windows.Forms.TabPage tabPageCharacters;
        private PrinterConfigurator.UserControls.CharUploadPanel charUploadPanel;
        private System.Windows.Forms.Button buttonUploadChars;
        private System.Windows.Forms.TabPage tabPageLogo;
        private PrinterConfigurator.UserControls.LogoUploadPanel logoUploadPanel;
        private System.Windows.Forms.Button buttonUploadLogo;
        private System.Windows.Forms.TabPage tabPageBarcode;
        private PrinterConfigurator.UserControls.BarcodePanel barcodePanel;
        private System.Windows.Forms.Button buttonPrintBarcode;
        private System.Windows.Forms.TabPage tabPageFirmware;
        private System.Windows.Forms.TabPage tabPageProductInfo;
        private PrinterConfigurator.UserControls.serviceMode.ProductInfoPanel productInfoPanel;
        private System.Windows.Forms.Button buttonReadProductInfo;
        private System.Windows.Forms.Button buttonWriteProductInfo;
        private System.Windows.Forms.TextBox textBoxLog;
        private System.Windows.Forms.StatusStrip statusStrip;
        private System.Windows.Forms.ToolStripStatusLabel labelStatus;
        private System.Windows.Forms.ToolStripProgressBar progressBar;
    }
}
