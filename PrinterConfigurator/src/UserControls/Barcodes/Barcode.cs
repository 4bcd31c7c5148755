/*
 * Builds the byte payload for a barcode from the panel's data field. Reading Data validates the
 * field's length, converts the text through the overridable ParseFieldData, and prefixes the bytes
 * with the barcode system byte and the payload length. Subclasses set Name, Example and
 * barcodeSystem in their constructors and may override parsing and validation.
 */
using PrinterConfigurator.Barcodes.Validators;
using System;
using System.Linq;
using System.Text;

namespace PrinterConfigurator.UserControls.Barcodes
{
    public abstract class Barcode
    {
        public string Example { get; internal set; }
        public string Name { get; internal set; }
        protected byte barcodeSystem;
        protected byte[] _data = new byte[] { };
        protected byte dataLength;
        protected readonly int dataMinLength;
        protected readonly int dataMaxLength;
        protected readonly IBarcodePanelAction panelActions;

        public virtual byte[] Data
        {
            get
            {
                // Validation throws FormatException rather than returning false, so parsing runs
                // only on accepted input.
                Validate(panelActions.DataField);
                //create data set
                if (!ParseFieldData(panelActions.DataField, out _data))
                    throw new FormatException("Failed to parse input data!");

                dataLength = (byte)_data.Length;

                // For example, system 'H' with field "AB" yields the bytes 'H', 2, 'A', 'B'.
                return new byte[] { barcodeSystem, dataLength }.Concat(_data).ToArray();
            }
        }

        public Barcode(IBarcodePanelAction panelActions, int dataMinLength, int dataMaxLength)
        {
            this.panelActions = panelActions;
            this.dataMinLength = dataMinLength;
            this.dataMaxLength = dataMaxLength;
        }

        public virtual bool ParseFieldData(string inputString, out byte[] data)
        {
            data = null;
            try
            {
                // ASCII encoding replaces characters above 127 with '?', while a null input throws
                // and makes this return false.
                data = Encoding.ASCII.GetBytes(inputString);
                return true;
            }
            catch (Exception) { return false; }
        }

        public virtual bool Validate(string fieldData)
        {
            if (!BarcodeValidator.IsDataLengthInRange(fieldData, dataMinLength, dataMaxLength))
                throw new FormatException($"Barcode of type {Name} data length ({fieldData.Length}) must be in range of {dataMinLength}-{dataMaxLength} digits!");

            return true;
        }
    }
}
