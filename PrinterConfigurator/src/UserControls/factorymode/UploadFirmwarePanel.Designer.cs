namespace PrinterConfigurator.UserControls.factorymode
{
    partial class UploadFirmwarePanel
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
            this.endAddrTextBox = new System.Windows.Forms.TextBox();
            this.labelEndPosition = new System.Windows.Forms.Label();
            this.startAddrTextBox = new System.Windows.Forms.TextBox();
            this.labelStartPosition = new System.Windows.Forms.Label();
            this.cbShowList = new System.Windows.Forms.CheckBox();
            this.linkLabelOpenFromWeb = new System.Windows.Forms.LinkLabel();
            this.textBoxFWFileName = new System.Windows.Forms.TextBox();
            this.label34 = new System.Windows.Forms.Label();
            this.labelSelectedFile = new System.Windows.Forms.Label();
            this.linkLabelOpenFWFile = new System.Windows.Forms.LinkLabel();
            this.textBoxEndBootLoader2 = new System.Windows.Forms.TextBox();
            this.label38 = new System.Windows.Forms.Label();
            this.textBoxStartBootLoader2 = new System.Windows.Forms.TextBox();
            this.label39 = new System.Windows.Forms.Label();
            this.textBoxEndBootLoader1 = new System.Windows.Forms.TextBox();
            this.label36 = new System.Windows.Forms.Label();
            this.textBoxStartBootLoader1 = new System.Windows.Forms.TextBox();
            this.label37 = new System.Windows.Forms.Label();
            this.groupBoxFwRanges = new System.Windows.Forms.GroupBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.groupBoxBtRanges = new System.Windows.Forms.GroupBox();
            this.groupBoxFwRanges.SuspendLayout();
            this.panel1.SuspendLayout();
            this.groupBoxBtRanges.SuspendLayout();
            this.SuspendLayout();
            // 
            // endAddrTextBox
            // 
            this.endAddrTextBox.Enabled = false;
            this.endAddrTextBox.Location = new System.Drawing.Point(167, 16);
            this.endAddrTextBox.Margin = new System.Windows.Forms.Padding(2);
            this.endAddrTextBox.MaxLength = 6;
            this.endAddrTextBox.Name = "endAddrTextBox";
            this.endAddrTextBox.Size = new System.Drawing.Size(42, 20);
            this.endAddrTextBox.TabIndex = 19;
            this.endAddrTextBox.Text = "3F7FF";
            // 
            // labelEndPosition
            // 
            this.labelEndPosition.AutoSize = true;
            this.labelEndPosition.Location = new System.Drawing.Point(136, 19);
            this.labelEndPosition.Margin = new System.Windows.Forms.Padding(3);
            this.labelEndPosition.Name = "labelEndPosition";
            this.labelEndPosition.Size = new System.Drawing.Size(26, 13);
            this.labelEndPosition.TabIndex = 18;
            this.labelEndPosition.Text = "End";
            this.labelEndPosition.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // startAddrTextBox
            // 
            this.startAddrTextBox.Enabled = false;
            this.startAddrTextBox.Location = new System.Drawing.Point(66, 16);
            this.startAddrTextBox.Margin = new System.Windows.Forms.Padding(2);
            this.startAddrTextBox.MaxLength = 6;
            this.startAddrTextBox.Name = "startAddrTextBox";
            this.startAddrTextBox.Size = new System.Drawing.Size(39, 20);
            this.startAddrTextBox.TabIndex = 17;
            this.startAddrTextBox.Text = "10000";
            // 
            // labelStartPosition
            // 
            this.labelStartPosition.AutoSize = true;
            this.labelStartPosition.Location = new System.Drawing.Point(6, 19);
            this.labelStartPosition.Margin = new System.Windows.Forms.Padding(3);
            this.labelStartPosition.Name = "labelStartPosition";
            this.labelStartPosition.Size = new System.Drawing.Size(29, 13);
            this.labelStartPosition.TabIndex = 16;
            this.labelStartPosition.Text = "Start";
            this.labelStartPosition.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbShowList
            // 
            this.cbShowList.AutoSize = true;
            this.cbShowList.Location = new System.Drawing.Point(109, 8);
            this.cbShowList.Name = "cbShowList";
            this.cbShowList.Size = new System.Drawing.Size(98, 17);
            this.cbShowList.TabIndex = 27;
            this.cbShowList.Text = "Show available";
            this.cbShowList.UseVisualStyleBackColor = true;
            // 
            // linkLabelOpenFromWeb
            // 
            this.linkLabelOpenFromWeb.AutoSize = true;
            this.linkLabelOpenFromWeb.Cursor = System.Windows.Forms.Cursors.Hand;
            this.linkLabelOpenFromWeb.Location = new System.Drawing.Point(6, 8);
            this.linkLabelOpenFromWeb.Name = "linkLabelOpenFromWeb";
            this.linkLabelOpenFromWeb.Size = new System.Drawing.Size(92, 13);
            this.linkLabelOpenFromWeb.TabIndex = 26;
            this.linkLabelOpenFromWeb.TabStop = true;
            this.linkLabelOpenFromWeb.Text = "Upload from WEB";
            this.linkLabelOpenFromWeb.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelOpenFromWeb_LinkClicked);
            // 
            // textBoxFWFileName
            // 
            this.textBoxFWFileName.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBoxFWFileName.Location = new System.Drawing.Point(94, 99);
            this.textBoxFWFileName.Name = "textBoxFWFileName";
            this.textBoxFWFileName.ReadOnly = true;
            this.textBoxFWFileName.Size = new System.Drawing.Size(175, 13);
            this.textBoxFWFileName.TabIndex = 25;
            this.textBoxFWFileName.Text = "fwFile";
            this.textBoxFWFileName.Visible = false;
            // 
            // label34
            // 
            this.label34.Location = new System.Drawing.Point(3, 28);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(260, 66);
            this.label34.TabIndex = 23;
            this.label34.Text = "Keep pressing power button until 3 beeps sound and POWER lled llights in GREEN and flash in ORANGE. In accordance with this procedure, TH508 printer can enter to firmware upload mode.\r\n";
            this.label34.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelSelectedFile
            // 
            this.labelSelectedFile.Location = new System.Drawing.Point(6, 99);
            this.labelSelectedFile.Name = "labelSelectedFile";
            this.labelSelectedFile.Size = new System.Drawing.Size(73, 14);
            this.labelSelectedFile.TabIndex = 24;
            this.labelSelectedFile.Text = "Selected file:";
            this.labelSelectedFile.Visible = false;
            // 
            // linkLabelOpenFWFile
            // 
            this.linkLabelOpenFWFile.AutoSize = true;
            this.linkLabelOpenFWFile.Cursor = System.Windows.Forms.Cursors.Hand;
            this.linkLabelOpenFWFile.Location = new System.Drawing.Point(208, 8);
            this.linkLabelOpenFWFile.Name = "linkLabelOpenFWFile";
            this.linkLabelOpenFWFile.Size = new System.Drawing.Size(80, 13);
            this.linkLabelOpenFWFile.TabIndex = 22;
            this.linkLabelOpenFWFile.TabStop = true;
            this.linkLabelOpenFWFile.Text = "Upload from file";
            this.linkLabelOpenFWFile.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelOpenFWFile_LinkClicked);
            // 
            // textBoxEndBootLoader2
            // 
            this.textBoxEndBootLoader2.Enabled = false;
            this.textBoxEndBootLoader2.Location = new System.Drawing.Point(167, 40);
            this.textBoxEndBootLoader2.Margin = new System.Windows.Forms.Padding(2);
            this.textBoxEndBootLoader2.MaxLength = 6;
            this.textBoxEndBootLoader2.Name = "textBoxEndBootLoader2";
            this.textBoxEndBootLoader2.Size = new System.Drawing.Size(42, 20);
            this.textBoxEndBootLoader2.TabIndex = 23;
            this.textBoxEndBootLoader2.Text = "FFFF";
            // 
            // label38
            // 
            this.label38.AutoSize = true;
            this.label38.Location = new System.Drawing.Point(110, 43);
            this.label38.Margin = new System.Windows.Forms.Padding(3);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(52, 13);
            this.label38.TabIndex = 22;
            this.label38.Text = "Bt#2 End";
            this.label38.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBoxStartBootLoader2
            // 
            this.textBoxStartBootLoader2.Enabled = false;
            this.textBoxStartBootLoader2.Location = new System.Drawing.Point(66, 40);
            this.textBoxStartBootLoader2.Margin = new System.Windows.Forms.Padding(2);
            this.textBoxStartBootLoader2.MaxLength = 6;
            this.textBoxStartBootLoader2.Name = "textBoxStartBootLoader2";
            this.textBoxStartBootLoader2.Size = new System.Drawing.Size(39, 20);
            this.textBoxStartBootLoader2.TabIndex = 21;
            this.textBoxStartBootLoader2.Text = "9000";
            // 
            // label39
            // 
            this.label39.AutoSize = true;
            this.label39.Location = new System.Drawing.Point(6, 43);
            this.label39.Margin = new System.Windows.Forms.Padding(3);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(55, 13);
            this.label39.TabIndex = 20;
            this.label39.Text = "Bt#2 Start";
            this.label39.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBoxEndBootLoader1
            // 
            this.textBoxEndBootLoader1.Enabled = false;
            this.textBoxEndBootLoader1.Location = new System.Drawing.Point(167, 16);
            this.textBoxEndBootLoader1.Margin = new System.Windows.Forms.Padding(2);
            this.textBoxEndBootLoader1.MaxLength = 6;
            this.textBoxEndBootLoader1.Name = "textBoxEndBootLoader1";
            this.textBoxEndBootLoader1.Size = new System.Drawing.Size(42, 20);
            this.textBoxEndBootLoader1.TabIndex = 19;
            this.textBoxEndBootLoader1.Text = "8FFF";
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.Location = new System.Drawing.Point(110, 19);
            this.label36.Margin = new System.Windows.Forms.Padding(3);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(52, 13);
            this.label36.TabIndex = 18;
            this.label36.Text = "Bt#1 End";
            this.label36.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBoxStartBootLoader1
            // 
            this.textBoxStartBootLoader1.Enabled = false;
            this.textBoxStartBootLoader1.Location = new System.Drawing.Point(66, 16);
            this.textBoxStartBootLoader1.Margin = new System.Windows.Forms.Padding(2);
            this.textBoxStartBootLoader1.MaxLength = 6;
            this.textBoxStartBootLoader1.Name = "textBoxStartBootLoader1";
            this.textBoxStartBootLoader1.Size = new System.Drawing.Size(39, 20);
            this.textBoxStartBootLoader1.TabIndex = 17;
            this.textBoxStartBootLoader1.Text = "2000";
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.Location = new System.Drawing.Point(6, 19);
            this.label37.Margin = new System.Windows.Forms.Padding(3);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(55, 13);
            this.label37.TabIndex = 16;
            this.label37.Text = "Bt#1 Start";
            this.label37.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // groupBoxFwRanges
            // 
            this.groupBoxFwRanges.Controls.Add(this.labelStartPosition);
            this.groupBoxFwRanges.Controls.Add(this.endAddrTextBox);
            this.groupBoxFwRanges.Controls.Add(this.startAddrTextBox);
            this.groupBoxFwRanges.Controls.Add(this.labelEndPosition);
            this.groupBoxFwRanges.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBoxFwRanges.Location = new System.Drawing.Point(0, 0);
            this.groupBoxFwRanges.Name = "groupBoxFwRanges";
            this.groupBoxFwRanges.Size = new System.Drawing.Size(291, 41);
            this.groupBoxFwRanges.TabIndex = 0;
            this.groupBoxFwRanges.TabStop = false;
            this.groupBoxFwRanges.Text = "Firmware ranges";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.groupBoxBtRanges);
            this.panel1.Controls.Add(this.groupBoxFwRanges);
            this.panel1.Location = new System.Drawing.Point(6, 118);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(291, 158);
            this.panel1.TabIndex = 31;
            // 
            // groupBoxBtRanges
            // 
            this.groupBoxBtRanges.AutoSize = true;
            this.groupBoxBtRanges.Controls.Add(this.label38);
            this.groupBoxBtRanges.Controls.Add(this.textBoxEndBootLoader2);
            this.groupBoxBtRanges.Controls.Add(this.label36);
            this.groupBoxBtRanges.Controls.Add(this.label37);
            this.groupBoxBtRanges.Controls.Add(this.textBoxEndBootLoader1);
            this.groupBoxBtRanges.Controls.Add(this.textBoxStartBootLoader1);
            this.groupBoxBtRanges.Controls.Add(this.label39);
            this.groupBoxBtRanges.Controls.Add(this.textBoxStartBootLoader2);
            this.groupBoxBtRanges.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBoxBtRanges.Location = new System.Drawing.Point(0, 41);
            this.groupBoxBtRanges.Name = "groupBoxBtRanges";
            this.groupBoxBtRanges.Size = new System.Drawing.Size(291, 78);
            this.groupBoxBtRanges.TabIndex = 32;
            this.groupBoxBtRanges.TabStop = false;
            this.groupBoxBtRanges.Text = "Bootloader ranges";
            // 
            // UploadFirmwarePanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.cbShowList);
            this.Controls.Add(this.linkLabelOpenFromWeb);
            this.Controls.Add(this.textBoxFWFileName);
            this.Controls.Add(this.label34);
            this.Controls.Add(this.labelSelectedFile);
            this.Controls.Add(this.linkLabelOpenFWFile);
            this.Name = "UploadFirmwarePanel";
            this.Size = new System.Drawing.Size(300, 300);
            this.groupBoxFwRanges.ResumeLayout(false);
            this.groupBoxFwRanges.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.groupBoxBtRanges.ResumeLayout(false);
            this.groupBoxBtRanges.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.TextBox endAddrTextBox;
        private System.Windows.Forms.Label labelEndPosition;
        private System.Windows.Forms.TextBox startAddrTextBox;
        private System.Windows.Forms.Label labelStartPosition;
        public System.Windows.Forms.CheckBox cbShowList;
        private System.Windows.Forms.LinkLabel linkLabelOpenFromWeb;
        private System.Windows.Forms.TextBox textBoxFWFileName;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.Label labelSelectedFile;
        private System.Windows.Forms.LinkLabel linkLabelOpenFWFile;
        private System.Windows.Forms.TextBox textBoxEndBootLoader2;
        private System.Windows.Forms.Label label38;
        private System.Windows.Forms.TextBox textBoxStartBootLoader2;
        private System.Windows.Forms.Label label39;
        private System.Windows.Forms.TextBox textBoxEndBootLoader1;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.TextBox textBoxStartBootLoader1;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.GroupBox groupBoxFwRanges;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.GroupBox groupBoxBtRanges;
    }
}
