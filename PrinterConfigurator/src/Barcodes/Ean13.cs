/*
 * Defines the EAN-13 barcode type with system byte 0x43. Validate runs the base checks and then
 * accepts digits only.
 */
using System;
using PrinterConfigurator.Barcodes.Validators;
using PrinterConfigurator.UserControls;
using PrinterConfigurator.UserControls.Barcodes;

namespace PrinterConfigurator.Barcodes
{
    class Ean13 : Barcode
    {
        public Ean13(IBarcodePanelAction panelActions, int dataMinLength, int dataMaxLength) : base(panelActions, dataMinLength, dataMaxLength)
        {
            Name = "EAN13";
            Example = "978020137962"; // 12 chars
            this.barcodeSystem = 0x43;
        }
        public override bool Validate(string fieldData)
        {
            base.Validate(fieldData);

            // The pattern is anchored, so a single non-digit anywhere fails. Length is not checked
            // here; the minimum and maximum lengths are passed to the base constructor.
            if(!BarcodeValidator.IsDataTypeNumeric(fieldData))
                throw (new FormatException($"Barcode of type {Name} excepts digits only!"));

            return true;
        }
    }
}
