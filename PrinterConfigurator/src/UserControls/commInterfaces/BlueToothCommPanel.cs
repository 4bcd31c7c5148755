/*
 * Fills a drop-down with Bluetooth printers and passes the selected one to the BlueToothComm model
 * given at construction. EnumerateBluetoothPrinters loads the list, and every selection reaches
 * the model through the selection handler, including the first item picked automatically.
 */
using PrinterConfigurator.Bluetooth;
using PrinterConfigurator.Models.commInterfaces;
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace PrinterConfigurator.UserControls.commInterfaces
{
    public partial class BlueToothCommPanel : UserControl
    {
        private readonly BlueToothComm _blueToothComm;

        public BlueToothCommPanel(BlueToothComm blueToothComm)
        {
            this._blueToothComm = blueToothComm;

            InitializeComponent();
        }

        internal bool EnumerateBluetoothPrinters(out string msg)
        {
            msg = string.Empty;
            try
            {
                comboBoxBluetoothPort.Items.Clear();
                comboBoxBluetoothPort.Items.AddRange(BluetoothPrinter.FindAll().ToArray());
                if (comboBoxBluetoothPort.Items.Count > 0)
                {
                    // Setting the index raises SelectedIndexChanged, which pushes the first
                    // printer into the model. With an empty list nothing is selected and the model
                    // is left unchanged.
                    comboBoxBluetoothPort.SelectedIndex = 0;
                }
                return true;
            }
            catch (Win32Exception ex)
            {
                // Only Win32Exception is caught and reported through msg. Other exceptions
                // propagate to the caller.
                msg = string.Format("Enumerating printers failed ({0} / {1})", ex.Message, ex.NativeErrorCode);
                return false;
            }
        }

        private void comboBoxBluetoothPort_SelectedIndexChanged(object sender, EventArgs e)
        {
            _blueToothComm.BluetoothPrinter = (BluetoothPrinter)comboBoxBluetoothPort.SelectedItem;
        }
    }
}
