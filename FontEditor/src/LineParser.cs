using System;

namespace FontEditor
{
	public class ParseException : Exception
	{
		/// <summary>
		/// Holds the offending line text and its number for error reporting.
		/// </summary>
		public string ProblemLine;
		public int Number;

		public ParseException(string line, int num)
		{
			ProblemLine = line;
			Number = num;
		}
	}

	/// <summary>
	/// Реализует основной функционал чтение файла
	/// </summary>
	class LineParser
	{
		/// <summary>
		/// Must match the fallback key FontInfo uses for slots without a country variant.
		/// </summary>
		public const string otherCountry = "Other...";
		public int index; // номер символа
		public string country;
		public string[] strings;		
	}
}
