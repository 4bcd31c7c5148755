namespace PrinterConfigurator.UserControls.serviceMode
{
    partial class ProductInfoPanel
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.groupBoxProductInfo = new System.Windows.Forms.GroupBox();
            this.textBoxWiFiMacAddr = new System.Windows.Forms.TextBox();
            this.label33 = new System.Windows.Forms.Label();
            this.textBoxTypeId = new System.Windows.Forms.TextBox();
            this.label32 = new System.Windows.Forms.Label();
            this.textBoxFirmwareVersion = new System.Windows.Forms.TextBox();
            this.label31 = new System.Windows.Forms.Label();
            this.textBoxBootloaderVersion = new System.Windows.Forms.TextBox();
            this.label30 = new System.Windows.Forms.Label();
            this.textBoxBluetoothAddress = new System.Windows.Forms.TextBox();
            this.label29 = new System.Windows.Forms.Label();
            this.textBoxEthernetMAC = new System.Windows.Forms.TextBox();
            this.label28 = new System.Windows.Forms.Label();
            this.textBoxSerialNumber = new System.Windows.Forms.TextBox();
            this.label27 = new System.Windows.Forms.Label();
            this.textBoxManufacturer = new System.Windows.Forms.TextBox();
            this.label26 = new System.Windows.Forms.Label();
            this.textBoxModelName = new System.Windows.Forms.TextBox();
            this.label25 = new System.Windows.Forms.Label();
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.groupBoxProductInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBoxProductInfo
            // 
            this.groupBoxProductInfo.Controls.Add(this.textBoxWiFiMacAddr);
            this.groupBoxProductInfo.Controls.Add(this.label33);
            this.groupBoxProductInfo.Controls.Add(this.textBoxTypeId);
            this.groupBoxProductInfo.Controls.Add(this.label32);
            this.groupBoxProductInfo.Controls.Add(this.textBoxFirmwareVersion);
            this.groupBoxProductInfo.Controls.Add(this.label31);
            this.groupBoxProductInfo.Controls.Add(this.textBoxBootloaderVersion);
            this.groupBoxProductInfo.Controls.Add(this.label30);
            this.groupBoxProductInfo.Controls.Add(this.textBoxBluetoothAddress);
            this.groupBoxProductInfo.Controls.Add(this.label29);
            this.groupBoxProductInfo.Controls.Add(this.textBoxEthernetMAC);
            this.groupBoxProductInfo.Controls.Add(this.label28);
            this.groupBoxProductInfo.Controls.Add(this.textBoxSerialNumber);
            this.groupBoxProductInfo.Controls.Add(this.label27);
            this.groupBoxProductInfo.Controls.Add(this.textBoxManufacturer);
            this.groupBoxProductInfo.Controls.Add(this.label26);
            this.groupBoxProductInfo.Controls.Add(this.textBoxModelName);
            this.groupBoxProductInfo.Controls.Add(this.label25);
            this.groupBoxProductInfo.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBoxProductInfo.Location = new System.Drawing.Point(4, 4);
            this.groupBoxProductInfo.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.groupBoxProductInfo.Name = "groupBoxProductInfo";
            this.groupBoxProductInfo.Padding = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.groupBoxProductInfo.Size = new System.Drawing.Size(292, 221);
            this.groupBoxProductInfo.TabIndex = 36;
            this.groupBoxProductInfo.TabStop = false;
            this.groupBoxProductInfo.Text = "Product information";
            // 
            // textBoxWiFiMacAddr
            // 
            this.textBoxWiFiMacAddr.Location = new System.Drawing.Point(122, 127);
            this.textBoxWiFiMacAddr.Name = "textBoxWiFiMacAddr";
            this.textBoxWiFiMacAddr.ReadOnly = true;
            this.textBoxWiFiMacAddr.Size = new System.Drawing.Size(158, 20);
            this.textBoxWiFiMacAddr.TabIndex = 12;
            // 
            // label33
            // 
            this.label33.Location = new System.Drawing.Point(3, 128);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(114, 14);
            this.label33.TabIndex = 13;
            this.label33.Text = "WiFi MAC address";
            this.label33.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBoxTypeId
            // 
            this.textBoxTypeId.Location = new System.Drawing.Point(122, 62);
            this.textBoxTypeId.MaxLength = 1;
            this.textBoxTypeId.Name = "textBoxTypeId";
            this.textBoxTypeId.ReadOnly = true;
            this.textBoxTypeId.Size = new System.Drawing.Size(158, 20);
            this.textBoxTypeId.TabIndex = 6;
            this.textBoxTypeId.TextChanged += new System.EventHandler(this.textBoxTypeId_TextChanged);
            this.textBoxTypeId.Validating += new System.ComponentModel.CancelEventHandler(this.textBoxTypeId_Validating);
            // 
            // label32
            // 
            this.label32.Location = new System.Drawing.Point(1, 63);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(114, 14);
            this.label32.TabIndex = 7;
            this.label32.Text = "Type ID";
            this.label32.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBoxFirmwareVersion
            // 
            this.textBoxFirmwareVersion.Location = new System.Drawing.Point(122, 192);
            this.textBoxFirmwareVersion.Name = "textBoxFirmwareVersion";
            this.textBoxFirmwareVersion.ReadOnly = true;
            this.textBoxFirmwareVersion.Size = new System.Drawing.Size(158, 20);
            this.textBoxFirmwareVersion.TabIndex = 18;
            // 
            // label31
            // 
            this.label31.Location = new System.Drawing.Point(2, 193);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(114, 14);
            this.label31.TabIndex = 19;
            this.label31.Text = "Firmware version";
            this.label31.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBoxBootloaderVersion
            // 
            this.textBoxBootloaderVersion.Location = new System.Drawing.Point(122, 170);
            this.textBoxBootloaderVersion.Name = "textBoxBootloaderVersion";
            this.textBoxBootloaderVersion.ReadOnly = true;
            this.textBoxBootloaderVersion.Size = new System.Drawing.Size(158, 20);
            this.textBoxBootloaderVersion.TabIndex = 16;
            // 
            // label30
            // 
            this.label30.Location = new System.Drawing.Point(3, 171);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(114, 14);
            this.label30.TabIndex = 17;
            this.label30.Text = "Bootloader version";
            this.label30.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBoxBluetoothAddress
            // 
            this.textBoxBluetoothAddress.Location = new System.Drawing.Point(122, 148);
            this.textBoxBluetoothAddress.Name = "textBoxBluetoothAddress";
            this.textBoxBluetoothAddress.ReadOnly = true;
            this.textBoxBluetoothAddress.Size = new System.Drawing.Size(158, 20);
            this.textBoxBluetoothAddress.TabIndex = 14;
            // 
            // label29
            // 
            this.label29.Location = new System.Drawing.Point(3, 150);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(114, 14);
            this.label29.TabIndex = 15;
            this.label29.Text = "Bluetooth address";
            this.label29.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBoxEthernetMAC
            // 
            this.textBoxEthernetMAC.Location = new System.Drawing.Point(122, 105);
            this.textBoxEthernetMAC.MaxLength = 17;
            this.textBoxEthernetMAC.Name = "textBoxEthernetMAC";
            this.textBoxEthernetMAC.ReadOnly = true;
            this.textBoxEthernetMAC.Size = new System.Drawing.Size(158, 20);
            this.textBoxEthernetMAC.TabIndex = 10;
            this.textBoxEthernetMAC.TextChanged += new System.EventHandler(this.textBoxEthernetMAC_TextChanged);
            this.textBoxEthernetMAC.Validating += new System.ComponentModel.CancelEventHandler(this.textBoxEthernetMAC_Validating);
            // 
            // label28
            // 
            this.label28.Location = new System.Drawing.Point(3, 107);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(114, 14);
            this.label28.TabIndex = 11;
            this.label28.Text = "Ethernet MAC address";
            this.label28.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBoxSerialNumber
            // 
            this.textBoxSerialNumber.Location = new System.Drawing.Point(122, 83);
            this.textBoxSerialNumber.MaxLength = 12;
            this.textBoxSerialNumber.Name = "textBoxSerialNumber";
            this.textBoxSerialNumber.ReadOnly = true;
            this.textBoxSerialNumber.Size = new System.Drawing.Size(158, 20);
            this.textBoxSerialNumber.TabIndex = 8;
            this.textBoxSerialNumber.TextChanged += new System.EventHandler(this.textBoxSerialNumber_TextChanged);
            this.textBoxSerialNumber.Validating += new System.ComponentModel.CancelEventHandler(this.textBoxSerialNumber_Validating);
            // 
            // label27
            // 
            this.label27.Location = new System.Drawing.Point(3, 84);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(114, 14);
            this.label27.TabIndex = 9;
            this.label27.Text = "Serial number";
            this.label27.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBoxManufacturer
            // 
            this.textBoxManufacturer.Location = new System.Drawing.Point(122, 40);
            this.textBoxManufacturer.MaxLength = 16;
            this.textBoxManufacturer.Name = "textBoxManufacturer";
            this.textBoxManufacturer.ReadOnly = true;
            this.textBoxManufacturer.Size = new System.Drawing.Size(158, 20);
            this.textBoxManufacturer.TabIndex = 4;
            this.textBoxManufacturer.TextChanged += new System.EventHandler(this.textBoxManufacturer_TextChanged);
            this.textBoxManufacturer.Validating += new System.ComponentModel.CancelEventHandler(this.textBoxManufacturer_Validating);
            // 
            // label26
            // 
            this.label26.Location = new System.Drawing.Point(4, 41);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(110, 14);
            this.label26.TabIndex = 5;
            this.label26.Text = "Manufacturer";
            this.label26.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBoxModelName
            // 
            this.textBoxModelName.Location = new System.Drawing.Point(122, 18);
            this.textBoxModelName.MaxLength = 16;
            this.textBoxModelName.Name = "textBoxModelName";
            this.textBoxModelName.ReadOnly = true;
            this.textBoxModelName.Size = new System.Drawing.Size(158, 20);
            this.textBoxModelName.TabIndex = 2;
            this.textBoxModelName.TextChanged += new System.EventHandler(this.textBoxModelName_TextChanged);
            this.textBoxModelName.Validating += new System.ComponentModel.CancelEventHandler(this.textBoxModelName_Validating);
            // 
            // label25
            // 
            this.label25.Location = new System.Drawing.Point(3, 20);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(114, 14);
            this.label25.TabIndex = 3;
            this.label25.Text = "Model name";
            this.label25.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // errorProvider
            // 
            this.errorProvider.ContainerControl = this;
            // 
            // ProductInfoPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.Controls.Add(this.groupBoxProductInfo);
            this.Name = "ProductInfoPanel";
            this.Padding = new System.Windows.Forms.Padding(4);
            this.Size = new System.Drawing.Size(300, 229);
            this.groupBoxProductInfo.ResumeLayout(false);
            this.groupBoxProductInfo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBoxProductInfo;
        private System.Windows.Forms.TextBox textBoxWiFiMacAddr;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.TextBox textBoxTypeId;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.TextBox textBoxFirmwareVersion;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.TextBox textBoxBootloaderVersion;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.TextBox textBoxBluetoothAddress;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.TextBox textBoxEthernetMAC;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.TextBox textBoxSerialNumber;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.TextBox textBoxManufacturer;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.TextBox textBoxModelName;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.ErrorProvider errorProvider;
    }
}
