using System;
using System.Linq;

namespace FontEditor
{
    /// <summary>
    /// Статический класс для хранения констант и общих функций
    /// </summary>
    class Common
    {
        /// <summary>
        /// Reverses character order; used to flip bit order of Format2 words.
        /// </summary>
        public static string StringReverse(string s)
        {
            char[] arr = s.ToCharArray();
            Array.Reverse(arr);
            return new string(arr);
        }
    }
}
