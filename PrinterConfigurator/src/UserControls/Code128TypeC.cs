using PrinterConfigurator.Barcodes.Validators;
using System;
using System.Linq;

namespace PrinterConfigurator.UserControls
{
    /// <summary>
    /// Code 128 (Type C): Numeric only (excluding function characters) with even number of digits (input 2)
    /// </summary>
    public class Code128TypeC : Barcodes.Barcode
    {
        /// <summary>
        /// {
        /// </summary>
        private const byte _codeSetSelect = 123;

        /// <summary>
        /// C
        /// </summary>
        private const byte _codeSetC = 67;

        public Code128TypeC(IBarcodePanelAction panelActions, int dataMinLength, int dataMaxLength) : base(panelActions, dataMinLength, dataMaxLength)
        {
            Name = "CODE 128 (Type C)";
            Example = "0123456789 (even number)";
            // System byte sent ahead of the length byte in Data.
            barcodeSystem = (byte)'I';
        }

        /// <summary>
        /// Any failure to split or parse returns false instead of throwing, leaving data null.
        /// </summary>
        public override bool ParseFieldData(string fieldData, out byte[] data)
        {
            data = null;

            try
            {
                //split data in groups of 2
                var groups = SplitEveryNth(fieldData, 2);
                //convert all to byte and concat
                data = new byte[] { _codeSetSelect, _codeSetC }.Concat(ConvertStrArrToByteArr(groups)).ToArray();

                return true;
            }
            catch (Exception) { return false; }
        }

        public override bool Validate(string fieldData)
        {
            //base validation
            base.Validate(fieldData);

            if (!BarcodeValidator.IsDataTypeNumeric(fieldData))
                throw new FormatException($"Barcode of type {Name} excepts digits only!");

            // Pairs must be complete, because each byte carries exactly two digits.
            if (fieldData.Length % 2 != 0)
                throw new FormatException($"Barcode of type {Name} input data should be even number!");

            return true;
        }

        /// <summary>
        /// Convert array of string numbers to byte array
        /// </summary>
        /// <param name="strings"></param>
        /// <returns></returns>
        private byte[] ConvertStrArrToByteArr(string[] strings)
        {
            // Pairs hold two digits, so each value stays within 0-99 and fits a byte.
            return strings.Select(s => (byte)int.Parse(s)).ToArray();
        }

        /// <summary>
        /// Spit string in groups
        /// </summary>
        /// <param name="text"></param>
        /// <param name="n">Group string size</param>
        private string[] SplitEveryNth(string text, int n)
        {
            // Group count rounds up, so an odd length leaves a final single-character group;
            // Validate rejects odd lengths before Data gets here.
            return Enumerable.Range(0, (text.Length + n - 1) / n)
                 //select nth substring
                 .Select(i => text.Substring(i * n, Math.Min(text.Length - i * n, n)))
                 //return as array
                 .ToArray();
        }
    }
}
