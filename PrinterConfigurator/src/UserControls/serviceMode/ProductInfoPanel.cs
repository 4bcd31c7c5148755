/*
 * Shows the product-information fields of the shared MainForm.productInfo record and, in service
 * mode, lets five of them be edited. UpdateUI reads each zero-terminated byte buffer into its text
 * box. Setting Text raises TextChanged when the text differs, so the five editable boxes' handlers
 * immediately write the shown text back into the same buffers as zero-padded ASCII. Validating
 * handlers check a box only while it is editable, and HasError later reads the error texts they
 * left on errorProvider. EnableEditableInfo flips ReadOnly on the editable boxes.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Text;
using System.Runtime.InteropServices;

namespace PrinterConfigurator.UserControls.serviceMode
{
    public partial class ProductInfoPanel : UserControl
    {
        public ProductInfoPanel()
        {
            // Creates the boxes and wires their TextChanged and Validating handlers, so this must
            // run before UpdateUI or any edit can reach productInfo.
            InitializeComponent();
        }

        /// <summary>
        /// True when any box that a Validating handler checks has an error text; only those are
        /// asked, as under Mono each GetError adds an icon control to the box's parent.
        /// </summary>
        public bool HasError() =>
            new Control[] { textBoxModelName, textBoxManufacturer, textBoxTypeId, textBoxSerialNumber, textBoxEthernetMAC }
                .Any((ctrl) => errorProvider.GetError(ctrl) != String.Empty);

        private unsafe void textBoxModelName_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Read-only boxes are skipped, so a locked, device-supplied value is never flagged and
            // cannot block focus changes.
            if (textBoxModelName.ReadOnly)
                return;
            Utils.TextBoxIsEmpty(textBoxModelName.Text, true, sender, e, errorProvider);
        }

        private unsafe void textBoxManufacturer_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (textBoxManufacturer.ReadOnly)
                return;
            Utils.TextBoxIsEmpty(textBoxManufacturer.Text, true, sender, e, errorProvider);
        }

        private unsafe void textBoxTypeId_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (textBoxTypeId.ReadOnly)
                return;
            // Type ID goes to Utils.TypeId instead of the empty-text check used by the other text
            // fields.
            Utils.TypeId(textBoxTypeId.Text, true, sender, e, errorProvider);
        }

        private unsafe void textBoxSerialNumber_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (textBoxSerialNumber.ReadOnly)
                return;
            Utils.TextBoxIsEmpty(textBoxSerialNumber.Text, true, sender, e, errorProvider);
        }

        private unsafe void textBoxEthernetMAC_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (textBoxEthernetMAC.ReadOnly)
                return;
            // The MAC box alone goes to Utils.IsValidMAC; its MaxLength of 17 fits six hex pairs
            // with five separators.
            Utils.IsValidMAC(textBoxEthernetMAC.Text, true, sender, e, errorProvider);
        }

        private unsafe void textBoxTypeId_TextChanged(object sender, EventArgs e)
        {
            fixed (byte* pTypeId = MainForm.productInfo.Type_ID)
            {
                var ascii = Encoding.ASCII.GetBytes(this.textBoxTypeId.Text.PadRight(12, '\0'));

                // Type ID is stored as a number, not a character: "2" becomes byte 2, an empty box
                // 0. MaxLength 1 leaves bytes 1–11 as the zero padding.
                pTypeId[0] = (byte)(ascii[0] == 0 ? 0 : ascii[0] - (byte)'0');
                for (int i = 1; i < 12; i++)
                    pTypeId[i] = ascii[i];
            }
        }

        private unsafe void textBoxModelName_TextChanged(object sender, EventArgs e)
        {
            fixed (byte* pModelName = MainForm.productInfo.ModelName)
            {
                // ASCII.GetBytes yields one byte per char, so after padding to 16 the array has at
                // least 16 entries; text longer than 16 is cut to its first 16 bytes.
                var ascii = Encoding.ASCII.GetBytes(this.textBoxModelName.Text.PadRight(16, '\0'));
                // Bytes 16 to 31 are forced to zero, so even a full 16-character name keeps a
                // terminator for PtrToStringAnsi in UpdateUI.
                for (int i = 0; i < 32; i++)
                {
                    pModelName[i] = (i < 16) ? ascii[i] : (byte)0;
                }
            }
        }

        private unsafe void textBoxManufacturer_TextChanged(object sender, EventArgs e)
        {
            fixed (byte* pManufacturer = MainForm.productInfo.Manufacturer)
            {
                var ascii = Encoding.ASCII.GetBytes(this.textBoxManufacturer.Text.PadRight(16, '\0'));
                for (int i = 0; i < 32; i++)
                {
                    pManufacturer[i] = (i < 16) ? ascii[i] : (byte)0;
                }
            }
        }
        private unsafe void textBoxSerialNumber_TextChanged(object sender, EventArgs e)
        {
            fixed (byte* pSerialNumber = MainForm.productInfo.SerialNumber)
            {
                var ascii = Encoding.ASCII.GetBytes(this.textBoxSerialNumber.Text.PadRight(12, '\0'));
                // Twelve text bytes then zeros up to byte 19; for "AB12" bytes 0–3 hold the text
                // and bytes 4–19 are zero.
                for (int i = 0; i < 20; i++)
                {
                    pSerialNumber[i] = (i < 12) ? ascii[i] : (byte)0;
                }
            }
        }

        private unsafe void textBoxEthernetMAC_TextChanged(object sender, EventArgs e)
        {
            fixed (byte* pEthMacAddress = MainForm.productInfo.Ethernet_MAC)
            {
                var ascii = Encoding.ASCII.GetBytes(this.textBoxEthernetMAC.Text.PadRight(17, '\0'));
                // Writes 18 bytes: 17 for "aa:bb:cc:dd:ee:ff" and a final zero at index 17 as its
                // terminator.
                for (int i = 0; i < 18; i++)
                {
                    pEthMacAddress[i] = (i < 17) ? ascii[i] : (byte)0;
                }
            }
        }

        internal unsafe void UpdateUI()
        {
            // PtrToStringAnsi reads up to the first zero byte, so each buffer must hold a zero
            // within its span, as the TextChanged handlers ensure for the fields they write.
            fixed (byte* pModelName = MainForm.productInfo.ModelName)
                this.textBoxModelName.Text =
                    Marshal.PtrToStringAnsi(new IntPtr(pModelName));
            fixed (byte* pManufacturer = MainForm.productInfo.Manufacturer)
                this.textBoxManufacturer.Text =
                    Marshal.PtrToStringAnsi(new IntPtr(pManufacturer));
            fixed (byte* pSerialNumber = MainForm.productInfo.SerialNumber)
                this.textBoxSerialNumber.Text =
                    Marshal.PtrToStringAnsi(new IntPtr(pSerialNumber));
            fixed (byte* pEthMacAddress = MainForm.productInfo.Ethernet_MAC)
                this.textBoxEthernetMAC.Text =
                    Marshal.PtrToStringAnsi(new IntPtr(pEthMacAddress));
            fixed (byte* pWiFiMac = MainForm.productInfo.WiFi_MAC)
                this.textBoxWiFiMacAddr.Text =
                    Marshal.PtrToStringAnsi(new IntPtr(pWiFiMac));
            fixed (byte* pBluetoothAddress = MainForm.productInfo.BlueTooth_Address)
                this.textBoxBluetoothAddress.Text =
                    Marshal.PtrToStringAnsi(new IntPtr(pBluetoothAddress));
            fixed (byte* pBootloaderVersion = MainForm.productInfo.Bootloader_version)
                this.textBoxBootloaderVersion.Text =
                    Marshal.PtrToStringAnsi(new IntPtr(pBootloaderVersion));
            fixed (byte* pFirmwareVersion = MainForm.productInfo.Firmware_version)
                this.textBoxFirmwareVersion.Text =
                    Marshal.PtrToStringAnsi(new IntPtr(pFirmwareVersion));
            fixed (byte* pTypeID = MainForm.productInfo.Type_ID)
            {
                var str = Marshal.PtrToStringAnsi(new IntPtr(pTypeID));

                var bytes = Encoding.ASCII.GetBytes(str);
                // Only 2 and 3 are shown as digits: byte 3 plus '0' gives '3'. Any other value,
                // including empty, shows "0", which TextChanged then writes back as byte 0.
                if (bytes.Length > 0 && (bytes[0] == 2 || bytes[0] == 3))
                    this.textBoxTypeId.Text = (Convert.ToChar(bytes[0] += (byte)'0')).ToString();
                else
                    this.textBoxTypeId.Text = "0";
            }
        }

        /// <summary>
        /// True unlocks the five editable boxes and false locks them.
        /// </summary>
        public void EnableEditableInfo(bool enable)
        {
            // The WiFi, Bluetooth and two version boxes keep the ReadOnly set in
            // InitializeComponent whatever enable is.
            textBoxTypeId.ReadOnly = textBoxManufacturer.ReadOnly =
                textBoxSerialNumber.ReadOnly = textBoxEthernetMAC.ReadOnly = textBoxModelName.ReadOnly = !enable;
        }
    }
}
