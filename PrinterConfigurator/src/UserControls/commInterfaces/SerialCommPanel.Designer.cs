using System;

namespace PrinterConfigurator.UserControls.commInterfaces
{
    partial class SerialCommPanel
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBoxComSettings = new System.Windows.Forms.GroupBox();
            this.linkAdvancedComSettings = new System.Windows.Forms.LinkLabel();
            this.tableLayoutPanelComSettings = new System.Windows.Forms.TableLayoutPanel();
            this.labelComPanelPort = new System.Windows.Forms.Label();
            this.comboBoxCom = new System.Windows.Forms.ComboBox();
            this.comboBoxBaudRate = new System.Windows.Forms.ComboBox();
            this.labelComPanelBaudRate = new System.Windows.Forms.Label();
            this.groupBoxComSettings.SuspendLayout();
            this.tableLayoutPanelComSettings.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxComSettings
            // 
            this.groupBoxComSettings.AutoSize = true;
            this.groupBoxComSettings.Controls.Add(this.linkAdvancedComSettings);
            this.groupBoxComSettings.Controls.Add(this.tableLayoutPanelComSettings);
            this.groupBoxComSettings.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBoxComSettings.Location = new System.Drawing.Point(0, 0);
            this.groupBoxComSettings.Name = "groupBoxComSettings";
            this.groupBoxComSettings.Size = new System.Drawing.Size(200, 94);
            this.groupBoxComSettings.TabIndex = 28;
            this.groupBoxComSettings.TabStop = false;
            this.groupBoxComSettings.Text = "Serial Port Settings";
            // 
            // linkAdvancedComSettings
            // 
            this.linkAdvancedComSettings.Cursor = System.Windows.Forms.Cursors.Hand;
            this.linkAdvancedComSettings.Dock = System.Windows.Forms.DockStyle.Top;
            this.linkAdvancedComSettings.Location = new System.Drawing.Point(3, 70);
            this.linkAdvancedComSettings.Name = "linkAdvancedComSettings";
            this.linkAdvancedComSettings.Padding = new System.Windows.Forms.Padding(4);
            this.linkAdvancedComSettings.Size = new System.Drawing.Size(194, 21);
            this.linkAdvancedComSettings.TabIndex = 5;
            this.linkAdvancedComSettings.TabStop = true;
            this.linkAdvancedComSettings.Text = "Advanced...";
            this.linkAdvancedComSettings.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.linkAdvancedComSettings.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkAdvancedComSettings_LinkClicked);
            // 
            // tableLayoutPanelComSettings
            // 
            this.tableLayoutPanelComSettings.AutoSize = true;
            this.tableLayoutPanelComSettings.ColumnCount = 2;
            this.tableLayoutPanelComSettings.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 35F));
            this.tableLayoutPanelComSettings.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 65F));
            this.tableLayoutPanelComSettings.Controls.Add(this.labelComPanelPort, 0, 1);
            this.tableLayoutPanelComSettings.Controls.Add(this.comboBoxCom, 1, 1);
            this.tableLayoutPanelComSettings.Controls.Add(this.comboBoxBaudRate, 1, 0);
            this.tableLayoutPanelComSettings.Controls.Add(this.labelComPanelBaudRate, 0, 0);
            this.tableLayoutPanelComSettings.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanelComSettings.Location = new System.Drawing.Point(3, 16);
            this.tableLayoutPanelComSettings.Name = "tableLayoutPanelComSettings";
            this.tableLayoutPanelComSettings.RowCount = 1;
            this.tableLayoutPanelComSettings.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelComSettings.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelComSettings.Size = new System.Drawing.Size(194, 54);
            this.tableLayoutPanelComSettings.TabIndex = 6;
            // 
            // labelComPanelPort
            // 
            this.labelComPanelPort.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.labelComPanelPort.Location = new System.Drawing.Point(3, 34);
            this.labelComPanelPort.Name = "labelComPanelPort";
            this.labelComPanelPort.Size = new System.Drawing.Size(61, 13);
            this.labelComPanelPort.TabIndex = 1;
            this.labelComPanelPort.Text = "Port";
            this.labelComPanelPort.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBoxCom
            // 
            this.comboBoxCom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.comboBoxCom.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxCom.FormattingEnabled = true;
            this.comboBoxCom.Location = new System.Drawing.Point(70, 30);
            this.comboBoxCom.Name = "comboBoxCom";
            this.comboBoxCom.Size = new System.Drawing.Size(121, 21);
            this.comboBoxCom.TabIndex = 0;
            this.comboBoxCom.SelectedIndexChanged += new System.EventHandler(this.comboBoxCom_SelectedIndexChanged);
            // 
            // comboBoxBaudRate
            // 
            this.comboBoxBaudRate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.comboBoxBaudRate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxBaudRate.FormattingEnabled = true;
            this.comboBoxBaudRate.Items.AddRange(new object[] {
            "9600",
            "14400",
            "19200",
            "38400",
            "57600",
            "115200"});
            this.comboBoxBaudRate.Location = new System.Drawing.Point(70, 3);
            this.comboBoxBaudRate.Name = "comboBoxBaudRate";
            this.comboBoxBaudRate.Size = new System.Drawing.Size(121, 21);
            this.comboBoxBaudRate.TabIndex = 1;
            this.comboBoxBaudRate.SelectedIndexChanged += new System.EventHandler(this.comboBoxBaudRate_SelectedIndexChanged);
            // 
            // labelComPanelBaudRate
            // 
            this.labelComPanelBaudRate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.labelComPanelBaudRate.AutoSize = true;
            this.labelComPanelBaudRate.Location = new System.Drawing.Point(3, 7);
            this.labelComPanelBaudRate.Name = "labelComPanelBaudRate";
            this.labelComPanelBaudRate.Size = new System.Drawing.Size(61, 13);
            this.labelComPanelBaudRate.TabIndex = 2;
            this.labelComPanelBaudRate.Text = "Baud";
            this.labelComPanelBaudRate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // SerialCommPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBoxComSettings);
            this.Name = "SerialCommPanel";
            this.Size = new System.Drawing.Size(200, 100);
            this.Load += new System.EventHandler(this.SerialCommPanel_Load);
            this.groupBoxComSettings.ResumeLayout(false);
            this.groupBoxComSettings.PerformLayout();
            this.tableLayoutPanelComSettings.ResumeLayout(false);
            this.tableLayoutPanelComSettings.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBoxComSettings;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelComSettings;
        private System.Windows.Forms.Label labelComPanelPort;
        private System.Windows.Forms.ComboBox comboBoxCom;
        private System.Windows.Forms.LinkLabel linkAdvancedComSettings;
        private System.Windows.Forms.ComboBox comboBoxBaudRate;
        private System.Windows.Forms.Label labelComPanelBaudRate;
    }
}
