/*
 * Provides static regular-expression helpers that the barcode classes' Validate methods call to
 * check content, length and letter counts.
 */
using System;
using System.Text.RegularExpressions;

namespace PrinterConfigurator.Barcodes.Validators
{
    class BarcodeValidator
    {
        public static bool IsDataTypeNumeric(string inputData)
        {
            // In .NET, \d also matches non-ASCII Unicode digits.
            return Regex.IsMatch(inputData, $"^\\d+$");
        }
        public static bool IsDataLengthInRange(string inputData, int minLength, int maxLength)
        {
            // With a minimum of 1 and a maximum of 12 the pattern becomes "^.{1,12}$". Because '.'
            // does not match '\n', data containing a newline fails.
            string rex = $"^.{{{minLength},{maxLength}}}$";

            return Regex.IsMatch(inputData, rex);
        }
        public static bool IsContainOtherThanChars(string inputdata, string regex, out string result)
        {
            result = Regex.Replace(inputdata, regex, string.Empty);

            // Returns true when anything is left after removing every match, and result holds
            // those leftovers.
            return result.Length != 0;
        }
        public static bool IsContainMoreThanChars(string inputData, int count, string regex)
        {
            // Counts non-overlapping matches; the check is true only when the count exceeds the
            // limit.
            return (Regex.Matches(inputData, regex).Count > count);
        }
    }
}
