/*
 * Defines the EAN-8 barcode type with system byte 0x44. Validate follows the base checks with a
 * digits-only check.
 */
using System;
using PrinterConfigurator.Barcodes.Validators;
using PrinterConfigurator.UserControls;
using PrinterConfigurator.UserControls.Barcodes;

namespace PrinterConfigurator.Barcodes
{
    class Ean8 : Barcode
    {
        public Ean8(IBarcodePanelAction panelActions, int dataMinLength, int dataMaxLength) : base(panelActions, dataMinLength, dataMaxLength)
        {
            Name = "EAN8";
            Example = "9031101";
            this.barcodeSystem = 0x44;
        }
        public override bool Validate(string fieldData)
        {
            base.Validate(fieldData);

            // One letter or space anywhere in the data fails this check. The seven-digit example
            // passes because the length limits are handled only by the base class.
            if(!BarcodeValidator.IsDataTypeNumeric(fieldData))
                throw (new FormatException($"Barcode of type {Name} excepts digits only!"));

            return true;
        }
    }
}
