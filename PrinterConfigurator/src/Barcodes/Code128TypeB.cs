/*
 * Defines Code 128 in code set B, with system byte 0x49. Instead of adding validation, it
 * overrides ParseFieldData so the encoded data starts with a code-set prefix.
 */
using System;
using System.Linq;
using System.Text;
using PrinterConfigurator.UserControls.Barcodes;

namespace PrinterConfigurator.Barcodes
{
    public class Code128TypeB : Barcode
    {
        private const byte _codeSetSelect = 0x7B;
        private const byte _codeSetB = 0x42;

        public Code128TypeB(PrinterConfigurator.UserControls.IBarcodePanelAction panelActions, int dataMinLength, int dataMaxLength) : base(panelActions, dataMinLength, dataMaxLength)
        {
            Name = "CODE 128 (Type B)";
            Example = "ABCabc";
            
            this.barcodeSystem = 0x49;
        }
        public override bool ParseFieldData(string fieldData, out Byte[] data)
        {
            data = null;

            try
            {
                // "ABC" becomes {0x7B, 0x42, 0x41, 0x42, 0x43}. Encoding.ASCII turns each
                // non-ASCII character into '?'.
                data = (new[] {_codeSetSelect, _codeSetB}.Concat(Encoding.ASCII.GetBytes(fieldData))).ToArray();

                return true;
            }
            catch (Exception)
            {
                // On any exception, such as a null fieldData reaching GetBytes, the method returns
                // false and data stays null.
                return false;
            }
        }
    }
}
