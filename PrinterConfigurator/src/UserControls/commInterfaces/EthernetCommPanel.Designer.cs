using System.Windows.Forms;
using PrinterConfigurator.Properties;

namespace PrinterConfigurator.UserControls.commInterfaces
{
    partial class EthernetCommPanel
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
            this.components = new System.ComponentModel.Container();
            this.groupBoxEthSettings = new System.Windows.Forms.GroupBox();
            this.cbPermanentConnection = new System.Windows.Forms.CheckBox();
            this.tableLayoutPanelEthernetSettings = new System.Windows.Forms.TableLayoutPanel();
            this.labelEthSettingsIpAddress = new System.Windows.Forms.Label();
            this.labelEthSettingsTcpPort = new System.Windows.Forms.Label();
            this.textBoxIpAddress = new System.Windows.Forms.TextBox();
            this.comboBoxTcpPort = new System.Windows.Forms.ComboBox();
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.groupBoxEthSettings.SuspendLayout();
            this.tableLayoutPanelEthernetSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBoxEthSettings
            // 
            this.groupBoxEthSettings.AutoSize = true;
            this.groupBoxEthSettings.Controls.Add(this.cbPermanentConnection);
            this.groupBoxEthSettings.Controls.Add(this.tableLayoutPanelEthernetSettings);
            this.groupBoxEthSettings.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBoxEthSettings.Location = new System.Drawing.Point(0, 0);
            this.groupBoxEthSettings.Name = "groupBoxEthSettings";
            this.groupBoxEthSettings.Size = new System.Drawing.Size(200, 95);
            this.groupBoxEthSettings.TabIndex = 16;
            this.groupBoxEthSettings.TabStop = false;
            this.groupBoxEthSettings.Text = "Ethernet Settings";
            // 
            // cbPermanentConnection
            // 
            this.cbPermanentConnection.AutoSize = true;
            this.cbPermanentConnection.Dock = System.Windows.Forms.DockStyle.Top;
            this.cbPermanentConnection.Location = new System.Drawing.Point(3, 69);
            this.cbPermanentConnection.Name = "cbPermanentConnection";
            this.cbPermanentConnection.Padding = new System.Windows.Forms.Padding(3);
            this.cbPermanentConnection.Size = new System.Drawing.Size(194, 23);
            this.cbPermanentConnection.TabIndex = 3;
            this.cbPermanentConnection.Text = "Permanent connection";
            this.cbPermanentConnection.UseVisualStyleBackColor = true;
            this.cbPermanentConnection.CheckedChanged += new System.EventHandler(this.cbPermanentConnection_CheckedChanged);
            // 
            // tableLayoutPanelEthernetSettings
            // 
            this.tableLayoutPanelEthernetSettings.AutoSize = true;
            this.tableLayoutPanelEthernetSettings.ColumnCount = 2;
            this.tableLayoutPanelEthernetSettings.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelEthernetSettings.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelEthernetSettings.Controls.Add(this.labelEthSettingsIpAddress, 0, 0);
            this.tableLayoutPanelEthernetSettings.Controls.Add(this.labelEthSettingsTcpPort, 0, 1);
            this.tableLayoutPanelEthernetSettings.Controls.Add(this.textBoxIpAddress, 1, 0);
            this.tableLayoutPanelEthernetSettings.Controls.Add(this.comboBoxTcpPort, 1, 1);
            this.tableLayoutPanelEthernetSettings.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanelEthernetSettings.Location = new System.Drawing.Point(3, 16);
            this.tableLayoutPanelEthernetSettings.Name = "tableLayoutPanelEthernetSettings";
            this.tableLayoutPanelEthernetSettings.RowCount = 2;
            this.tableLayoutPanelEthernetSettings.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelEthernetSettings.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelEthernetSettings.Size = new System.Drawing.Size(194, 53);
            this.tableLayoutPanelEthernetSettings.TabIndex = 0;
            // 
            // labelEthSettingsIpAddress
            // 
            this.labelEthSettingsIpAddress.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.labelEthSettingsIpAddress.AutoSize = true;
            this.labelEthSettingsIpAddress.Location = new System.Drawing.Point(3, 6);
            this.labelEthSettingsIpAddress.Name = "labelEthSettingsIpAddress";
            this.labelEthSettingsIpAddress.Size = new System.Drawing.Size(57, 13);
            this.labelEthSettingsIpAddress.TabIndex = 1;
            this.labelEthSettingsIpAddress.Text = "IP address";
            this.labelEthSettingsIpAddress.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelEthSettingsTcpPort
            // 
            this.labelEthSettingsTcpPort.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.labelEthSettingsTcpPort.AutoSize = true;
            this.labelEthSettingsTcpPort.Location = new System.Drawing.Point(3, 33);
            this.labelEthSettingsTcpPort.Name = "labelEthSettingsTcpPort";
            this.labelEthSettingsTcpPort.Size = new System.Drawing.Size(57, 13);
            this.labelEthSettingsTcpPort.TabIndex = 2;
            this.labelEthSettingsTcpPort.Text = "Port";
            this.labelEthSettingsTcpPort.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBoxIpAddress
            // 
            this.textBoxIpAddress.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxIpAddress.Location = new System.Drawing.Point(66, 3);
            this.textBoxIpAddress.Margin = new System.Windows.Forms.Padding(3, 3, 16, 3);
            this.textBoxIpAddress.MaxLength = 15;
            this.textBoxIpAddress.Name = "textBoxIpAddress";
            this.textBoxIpAddress.Size = new System.Drawing.Size(112, 20);
            this.textBoxIpAddress.TabIndex = 0;
            this.textBoxIpAddress.Validating += new System.ComponentModel.CancelEventHandler(this.textBoxIpAddress_Validating);
            // 
            // comboBoxTcpPort
            // 
            this.comboBoxTcpPort.Dock = System.Windows.Forms.DockStyle.Fill;
            this.comboBoxTcpPort.FormattingEnabled = true;
            this.comboBoxTcpPort.Location = new System.Drawing.Point(66, 29);
            this.comboBoxTcpPort.Margin = new System.Windows.Forms.Padding(3, 3, 16, 3);
            this.comboBoxTcpPort.MaxLength = 5;
            this.comboBoxTcpPort.Name = "comboBoxTcpPort";
            this.comboBoxTcpPort.Size = new System.Drawing.Size(112, 21);
            this.comboBoxTcpPort.TabIndex = 3;
            this.comboBoxTcpPort.TextChanged += new System.EventHandler(this.comboBoxTcpPort_TextChanged);
            this.comboBoxTcpPort.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.comboBoxTcpPort_KeyPress);
            this.comboBoxTcpPort.Validating += new System.ComponentModel.CancelEventHandler(this.comboBoxTcpPort_Validating);
            // 
            // errorProvider
            // 
            this.errorProvider.ContainerControl = this;
            // 
            // EthernetCommPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBoxEthSettings);
            this.Name = "EthernetCommPanel";
            this.Size = new System.Drawing.Size(200, 100);
            this.Load += new System.EventHandler(this.EthernetCommPanel_Load);
            this.groupBoxEthSettings.ResumeLayout(false);
            this.groupBoxEthSettings.PerformLayout();
            this.tableLayoutPanelEthernetSettings.ResumeLayout(false);
            this.tableLayoutPanelEthernetSettings.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private GroupBox groupBoxEthSettings;
        private TableLayoutPanel tableLayoutPanelEthernetSettings;
        private Label labelEthSettingsIpAddress;
        private Label labelEthSettingsTcpPort;
        private TextBox textBoxIpAddress;
        private CheckBox cbPermanentConnection;
        private ComboBox comboBoxTcpPort;
        private ErrorProvider errorProvider;
    }
}
