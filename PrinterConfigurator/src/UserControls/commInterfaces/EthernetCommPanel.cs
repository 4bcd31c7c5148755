/*
 * Binds an EthernetComm model to an IP address box, a port combo box and a permanent-connection
 * check box. Load copies the model into the controls. The Validating handlers copy values back
 * only when they pass their checks, and they record failures in the error provider, which HasError
 * reads. Any edit to these fields calls CloseSocket on the model.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Windows.Forms;

using PrinterConfigurator.Models.commInterfaces;
using PrinterConfigurator.Properties;

namespace PrinterConfigurator.UserControls.commInterfaces
{
    public partial class EthernetCommPanel : UserControl
    {
        private readonly EthernetComm _ethernetComm;

        public EthernetCommPanel(EthernetComm ethernetComm)
        {
            _ethernetComm = ethernetComm;

            InitializeComponent();
        }
        
        public bool HasError()
        {
            // Only the two checked fields are asked: under Mono each GetError adds an icon control to
            // the field's parent. A non-empty error text on either field counts as an error.
            return new Control[] { textBoxIpAddress, comboBoxTcpPort }
                .Any(ctrl => !errorProvider.GetError(ctrl).Equals(string.Empty));
        }
        
        private void textBoxIpAddress_Validating(object sender, CancelEventArgs e)
        {
            Utils.IpAddress(textBoxIpAddress.Text, true, sender, e, errorProvider);
            
            // HasError checks both fields, so a pending port error also keeps the IP text out of
            // the model. The socket is closed whether or not the address is accepted.
            if (!HasError())
            {
                _ethernetComm.IpAddress = textBoxIpAddress.Text;
            }
            
            _ethernetComm.CloseSocket();
        }

        private void cbPermanentConnection_CheckedChanged(object sender, EventArgs e)
        {
            _ethernetComm.IsPermanentConnection = cbPermanentConnection.Checked;
            _ethernetComm.CloseSocket();
        }

        private void comboBoxTcpPort_Validating(object sender, CancelEventArgs e)
        {
            comboBoxTcpPort.Text = comboBoxTcpPort.Text.Trim();

            // The preset entry maps to 9100, and any other text must parse as a number from 1
            // through 65535. For example, "70000" parses but is out of range, so the error is set,
            // Cancel keeps focus in the box, and Port keeps its old value.
            if (comboBoxTcpPort.Text.Equals("9100 <default>"))
            {
                errorProvider.SetError(comboBoxTcpPort, string.Empty);
                e.Cancel = false;
                _ethernetComm.Port = 9100;
            }
            else if (int.TryParse(comboBoxTcpPort.Text, out int port) && port > 0 && port <= 65535)
            {
                errorProvider.SetError(comboBoxTcpPort, string.Empty);
                e.Cancel = false;
                _ethernetComm.Port = port;
            }
            else
            {
                errorProvider.SetError(comboBoxTcpPort, Resources.error_ethPortRange);
                e.Cancel = true;
            }
        }

        private void EthernetCommPanel_Load(object sender, EventArgs e)
        {
            // Initialize all fields.
            textBoxIpAddress.Text = _ethernetComm.IpAddress;
            
            comboBoxTcpPort.Items.AddRange(new object[]
            {
                "9100 <default>",
            });
            
            // Port 9100 reuses the preset item at index 0. Any other port is appended, and Add
            // returns its index: for example, 515 gives the items "9100 <default>" and "515" and
            // index 1. Setting the selection also fires comboBoxTcpPort_TextChanged.
            var index = _ethernetComm.Port == 9100 ? 0 : comboBoxTcpPort.Items.Add(_ethernetComm.Port.ToString());
            comboBoxTcpPort.SelectedIndex = index;

            cbPermanentConnection.Checked = _ethernetComm.IsPermanentConnection;
        }

        private void comboBoxTcpPort_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only digits and control keys such as Backspace get through. Pasted text skips this
            // check, so Validating still checks the value.
            if (!(char.IsDigit(e.KeyChar) || char.IsControl(e.KeyChar)))
            {
                e.Handled = true;
            }
        }

        private void comboBoxTcpPort_TextChanged(object sender, EventArgs e)
        {
            _ethernetComm.CloseSocket();
        }
    }
}
