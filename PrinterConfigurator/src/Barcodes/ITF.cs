/*
 * Defines the ITF barcode type with system byte 0x46. Validate runs the base checks, then requires
 * digits only, and then requires an even digit count.
 */
using System;
using PrinterConfigurator.Barcodes.Validators;
using PrinterConfigurator.UserControls;
using PrinterConfigurator.UserControls.Barcodes;

namespace PrinterConfigurator.Barcodes
{
    class ITF : Barcode
    {
        public ITF(IBarcodePanelAction panelActions, int dataMinLength, int dataMaxLength) : base(panelActions, dataMinLength, dataMaxLength)
        {
            Name = "ITF";
            Example = "123456 (even number)";
            this.barcodeSystem = 0x46;
        }

        public override bool Validate(string fieldData)
        {
            base.Validate(fieldData);

            // The digit check runs first, so "12a4" reports the digits-only error rather than the
            // length error.
            if(!BarcodeValidator.IsDataTypeNumeric(fieldData))
                throw (new FormatException($"Barcode of type {Name} excepts digits only!"));

            // An odd count is rejected: "12345" has length 5 and fails, while "123456" passes.
            if (fieldData.Length % 2 != 0)
                throw (new FormatException($"Barcode of type {Name} input data should be even number!"));

            return true;
        }
    }
}
