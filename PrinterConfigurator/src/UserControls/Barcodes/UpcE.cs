/*
 * Defines the UPC-E barcode type; Validate runs the base check, then digit, length and
 * leading-zero rules in that order, throwing FormatException at the first rule broken.
 */
using PrinterConfigurator.Barcodes.Validators;
using System;

namespace PrinterConfigurator.UserControls.Barcodes
{
    class UpcE : Barcode
    {
        #region Constructors

        public UpcE(IBarcodePanelAction panelActions, int dataMinLength, int dataMaxLength) : base(panelActions, dataMinLength, dataMaxLength)
        {
            Name = "UPC-E";
            Example = "0123456";
            barcodeSystem = (byte)'B';
        } 

        #endregion

        #region Public Methods

        public override bool Validate(string fieldData)
        {
            base.Validate(fieldData);

            if (!BarcodeValidator.IsDataTypeNumeric(fieldData))
            {
                throw new FormatException($"Barcode of type {Name} excepts digits only!");
            }

            // Lengths 9 and 10 are rejected here even when the configured minimum and maximum
            // allow them.
            if (fieldData.Length == 10 || fieldData.Length == 9)
            {
                throw new FormatException($"Barcode of type {Name} data length ({fieldData.Length}) should be equal to: 6 – 8, 11, 12");
            }

            // Six-digit data may start with any digit, but "1234567" (length 7, leading '1')
            // throws.
            if (fieldData.Length > 6 && fieldData[0] != '0')
            {
                throw new FormatException($"Barcode of type {Name} data should start with 0 in case if data lenght equal to: 7, 8, 11, 12");
            }

            return true;
        } 

        #endregion
    }
}
