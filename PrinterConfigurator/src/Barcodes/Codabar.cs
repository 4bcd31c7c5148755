/*
 * Defines the Codabar barcode type. The constructor sets the display name, the example and system
 * byte 0x47. Validate runs the base checks and then three Codabar checks, and the first one that
 * fails throws a FormatException.
 */
using System;
using PrinterConfigurator.Barcodes.Validators;
using PrinterConfigurator.UserControls;
using PrinterConfigurator.UserControls.Barcodes;

namespace PrinterConfigurator.Barcodes
{
    class Codabar : Barcode
    {
        public Codabar(IBarcodePanelAction panelActions, int dataMinLength, int dataMaxLength) : base(panelActions, dataMinLength, dataMaxLength)
        {
            Name = "CODABAR";
            Example = "A312312B";
            this.barcodeSystem = 0x47;
        }

        public override bool Validate(string fieldData)
        {
            base.Validate(fieldData);

            string result;

            // Every allowed character (digits, a–d in either case, and $+-./:) is stripped out,
            // and whatever is left is shown in the error.
            if (BarcodeValidator.IsContainOtherThanChars(fieldData, @"[\da-dA-D\$\+\-\.\/\:]", out result))
            {
                throw (new FormatException($"Barcode of type {Name} data contain forbiden characters - {result}"));
            }

            // The first and last characters must be the same kind. "A312312B" passes because both
            // are capitals A–D, while "A31231b" fails because the case differs.
            if(!CharsInRange(fieldData[0], fieldData[fieldData.Length - 1]))
                throw (new FormatException($"Barcode of type {Name} data's firsts and last values should be of same type!"));

            // More than two letters a–d in any case, anywhere in the data, is rejected. "A1B2C"
            // has three of them.
            if(BarcodeValidator.IsContainMoreThanChars(fieldData, 2, "(?i)[a-d]"))
                throw (new FormatException($"Barcode of type {Name} data contains spare character data!"));

            return true;
        }
        /// <summary>
        /// A first character that is a symbol such as '$' always gives false, so such data is
        /// rejected.
        /// </summary>
        bool CharsInRange(char ch1, char ch2)
        {
            if (ch1 >= 'A' && ch1 <= 'D' )
                return (ch2 >= 'A' && ch2<='D');

            if (ch1 >= 'a' && ch1 <= 'd')
                return (ch2 >= 'a' && ch2 <= 'd');

            if(Char.IsDigit(ch1))
                return Char.IsDigit(ch2);

            return false;
        }
    }
}
