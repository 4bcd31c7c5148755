using System;
using PrinterConfigurator.Barcodes.Validators;
using PrinterConfigurator.UserControls;
using PrinterConfigurator.UserControls.Barcodes;

namespace PrinterConfigurator.Barcodes
{
    class Code39 : Barcode
    {
        public Code39(IBarcodePanelAction panelActions, int dataMinLength, int dataMaxLength) : base(panelActions, dataMinLength, dataMaxLength)
        {
            Name = "CODE 39";
            Example = "ABC-1234";
            this.barcodeSystem = 0x45;
        }

        /// <summary>
        /// The base check runs first; any failure surfaces as an exception rather than a false
        /// return.
        /// </summary>
        public override bool Validate(string fieldData)
        {
            base.Validate(fieldData);

            string result;

            // Every character matching the class is stripped, and whatever remains is reported
            // back to the user: Code 39 holds digits, capitals, space and $%*+-./ alone.
            if (BarcodeValidator.IsContainOtherThanChars(fieldData, @"[\dA-Z $%*+\-.\/]", out result))
            {
                throw (new FormatException($"Barcode of type {Name} data contain forbiden characters - {result}"));
            }

            return true;
        }
    }
}
