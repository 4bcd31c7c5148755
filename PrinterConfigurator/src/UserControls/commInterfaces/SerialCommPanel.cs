/*
 * Binds a SerialComm model to baud and COM port lists and to an advanced-settings dialog. The baud
 * rate is held both in BaudRate and as a "baud" key in the AdvancedSettings string, and the
 * handlers keep the two in step. Each change calls CloseSerial.
 */
using System;
using System.Windows.Forms;

using PrinterConfigurator.Models.commInterfaces;

namespace PrinterConfigurator.UserControls.commInterfaces
{
    public partial class SerialCommPanel : UserControl
    {
        private SerialComm _serialComm;

        public SerialCommPanel(SerialComm serialComm)
        {
            _serialComm = serialComm;
            
            InitializeComponent();
        }
        
        private void comboBoxBaudRate_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(_serialComm.AdvancedSettings))
            {
                var dict = SerialPortCfg.ToDictionary(_serialComm.AdvancedSettings);
                
                // Only an existing "baud" key is overwritten; none is added when it is absent.
                if (dict.ContainsKey("baud"))
                {
                    dict["baud"] = comboBoxBaudRate.Text;
                }

                _serialComm.AdvancedSettings = SerialPortCfg.FromDictionary(dict);
            }

            // The list is a drop-down of fixed numeric strings that cannot be typed over, so
            // parsing a selected item succeeds.
            _serialComm.BaudRate = int.Parse(comboBoxBaudRate.Text);
            _serialComm.CloseSerial();
        }
        
        private void linkAdvancedComSettings_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            var advanced = new SerialPortAdvancedCfg(_serialComm.GetComPortSettings());
            if (advanced.ShowDialog() == DialogResult.OK)
            {
                _serialComm.AdvancedSettings = advanced.CurrentSettings.Trim();

                var settings = SerialPortCfg.ToDictionary(_serialComm.AdvancedSettings);

                if (settings.ContainsKey("baud"))
                {
                    // With a drop-down list, setting Text selects the matching item. That runs
                    // comboBoxBaudRate_SelectedIndexChanged, which updates BaudRate.
                    comboBoxBaudRate.Text = settings["baud"];
                }
                
                _serialComm.CloseSerial();
            }
            advanced.Dispose();
        }

        private void comboBoxCom_SelectedIndexChanged(object sender, EventArgs e)
        {
            _serialComm.CloseSerial();
            _serialComm.Port = comboBoxCom.Text;
        }

        private void SerialCommPanel_Load(object sender, EventArgs e)
        {
            // Initialize all fields.
            comboBoxCom.Items.AddRange(_serialComm.Ports);
            // A saved port that is missing from Ports is appended so it can still be selected. For
            // example, Ports COM1 and COM2 with Port COM5 give index 2.
            comboBoxCom.SelectedIndex = comboBoxCom.Items.Contains(_serialComm.Port) ? comboBoxCom.Items.IndexOf(_serialComm.Port) : comboBoxCom.Items.Add(_serialComm.Port);
            // A rate that is not in the list gives -1, which leaves nothing selected.
            comboBoxBaudRate.SelectedIndex = comboBoxBaudRate.Items.IndexOf(_serialComm.BaudRate.ToString());
        }
    }
}
