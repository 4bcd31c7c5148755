/*
 * Fills a drop-down with printers and passes each selection to the UsbComm object given at
 * construction, so a printer can only be picked after EnumerateUsbPrinters runs.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace PrinterConfigurator.Models.commInterfaces {
  public partial class UsbCommPanel : UserControl {
    readonly UsbComm _usbComm;

    public UsbCommPanel(UsbComm usbComm) {
      _usbComm = usbComm;
      InitializeComponent();
    }

    /// <summary>
    /// A Win32Exception yields false and a message with the Windows text and error code; other
    /// exceptions propagate.
    /// </summary>
    public bool EnumerateUsbPrinters(out string msg) {
      msg = string.Empty;

      try {
        // Populate printer list
        comboBoxUsbPort.Items.Clear();
        comboBoxUsbPort.Items.AddRange(UsbPrinter.EnumUsbPrinters().ToArray());
        if (comboBoxUsbPort.Items.Count == 0) {
          // Serial-attached printers are listed only when no USB printers are found.
          comboBoxUsbPort.Items.AddRange(UsbPrinter.EnumUSBSerialPrinters().ToArray());
        }
        if (comboBoxUsbPort.Items.Count > 0) {
          // Setting the index raises SelectedIndexChanged, which gives _usbComm the first printer
          // without a user click.
          comboBoxUsbPort.SelectedIndex = 0;
        }

        return true;
      }
      catch (Win32Exception ex) {
        msg = string.Format("Enumerating printers failed ({0} / {1})", ex.Message, ex.NativeErrorCode);
        return false;
      }
    }

    private void comboBoxUsbPort_SelectedIndexChanged(object sender, EventArgs e) {
      _usbComm.UsbPrinter = (UsbPrinter)comboBoxUsbPort.SelectedItem;
    }
  }
}
