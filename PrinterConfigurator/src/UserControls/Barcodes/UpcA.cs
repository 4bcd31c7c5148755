/*
 * Defines the UPC-A barcode type: the constructor sets its name, sample data and system byte, and
 * Validate adds a digits-only check after the base check, signalling failure by throwing rather
 * than returning false.
 */
using PrinterConfigurator.Barcodes.Validators;
using System;

namespace PrinterConfigurator.UserControls.Barcodes
{
    class UpcA : Barcode
    {
        #region Constructors

        public UpcA(IBarcodePanelAction panelActions, int dataMinLength, int dataMaxLength) : base(panelActions, dataMinLength, dataMaxLength)
        {
            Name = "UPC-A";
            Example = "72527273070";
            barcodeSystem = (byte)'A';
        } 

        #endregion

        #region Public Methods

        public override bool Validate(string fieldData)
        {
            // The result is discarded, so only an exception from the base check stops validation.
            base.Validate(fieldData);

            if (!BarcodeValidator.IsDataTypeNumeric(fieldData))
            {
                throw new FormatException($"Barcode of type {Name} excepts digits only!");
            }

            return true;
        } 

        #endregion
    }
}
