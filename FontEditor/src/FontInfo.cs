using System;
using System.Windows.Forms;
using System.IO;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace FontEditor
{
	/// <summary>
	/// Реализует инкапсуляция данных о параметрах загруженного шрифта:
	///  - ширина и высота символа в пикселях
	/// - хранит массив символов
	/// 
	/// Приложение использует единый шрифт FontInfo работа с разными странами сводиться 
	/// к выбору нужного параметра country. Дальше происходит загрузка и сохранение шрифта
	/// в зависимости от заданного параметра
	/// </summary>
	public class FontInfo
	{
		#region Fields
		private List<Hashtable> chars; //list of chars; every CharInfo contain 1 or more chars to 1 cell
		
		public List<string> countries = new List<string>();
		private Size fontSize;
		private CharInfo clipboard;

		/// <summary>
		/// Current showing country
		/// </summary>
		public string country = "Other...";
		
		public int bytes; // width in bytes
		public string name; // font name
		public int encoding; // font encoding
		public FormatTypes formatType; // format type
		public string[] lines;
		public string fileName;

		#endregion


		#region Properties
		
		/// <summary>
		/// Returns count of all elements
		/// </summary>
		public int Count
		{
			get
			{
				if (chars != null)
				{
					int result = 0;
					for (int i = 0; i < chars.Count; i++)
					{
						// A glyph slot without an entry for the current country falls back to its
						// "Other..." list, so every slot contributes to the count.
						result += ((List<CharInfo>)(chars[i].Contains(country) ? chars[i][country] : chars[i]["Other..."])).Count;
					}
					return result;
				}
				return 0;
			}
		}


		/// <summary>
		/// Gets and sets font size
		/// </summary>
		public Size FontSize
		{
			get { return fontSize; }
			set
			{
				// Size is limited to 0..32 pixels on each axis; bytes is the row width rounded up
				// to whole bytes, e.g. width 12 gives 2.
				if (value.Width < 0 || value.Width > 32 || value.Height < 0 || value.Height > 32)
					throw new Exception("Invalid font size.");
				bytes = (int)Math.Ceiling(value.Width / 8f);
				fontSize = value;
			}
		}
		
		/// <summary>
		/// Gets Char from list if it exists otherwise throws Exception (use Count properties to get number of all Chars)
		/// </summary>
		/// <param name="charPosition"></param>
		/// <returns>CharInfo with specific char</returns>
		public CharInfo this[int charPosition]
		{
			get
			{
				if (chars != null)
				{
					int count = 0;
					// i = 0 to chars.count; j = 0 to chars["key"].count; cell = count
					for (int i = 0; i < chars.Count; i++)
					{
						// if not find, show cell with "Other..." - other countries
						var key = chars[i].Contains(country) ? country : "Other...";
						// Flat cell positions run across slots in order, each slot contributing
						// the length of its list for the current country.
						var keyVal = ((List<CharInfo>) (chars[i][key]));
						int keyValueCount = keyVal.Count;
						
						// if so much chars we find that one
						if (count + keyValueCount > charPosition)
						{
							return keyVal[charPosition - count];
						}
						count += keyValueCount;
					}
				}
				throw new Exception("Font do not contains some character.");
			}
			// Writes into the same list the getter resolves, so replacing a cell never changes how
			// many cells a slot holds.
			private set
			{
				if (chars != null)
				{
					int count = 0;
					// i = 0 to chars.count; j = 0 to chars["key"].count; cell = count
					for (int i = 0; i < chars.Count; i++)
					{
						// if not find, show cell with "Other..." - other countries
						var key = chars[i].Contains(country) ? country : "Other...";
						var keyVal = chars[i][key] as List<CharInfo>;
						int keyValueCount = keyVal.Count;
						
						// if so much chars we find that one
						if (count + keyValueCount > charPosition)
						{
							keyVal[charPosition - count] = value;
							return;
						}
						count += keyValueCount;
					}
				}
			}
		}

		#endregion

		#region Methods

		/// <summary>
		/// Adds another country to countries list
		/// </summary>
		/// <param name="c"> name of country</param>
		public void AddCountry(string c)
		{
			if (this.countries == null)
				this.countries = new List<string>();
			if (!this.countries.Contains(c))
				this.countries.Add(c);
		}

		/// <summary>
		/// Adds char to chars list
		/// </summary>
		/// <param name="i"> index of char </param>
		/// <param name="c"> name of country</param>
		/// <param name="range"> data of char</param>
		public void AddChar(int i, string c, List<string> range)
		{
			if (this.chars == null)
				this.chars = new List<Hashtable>();

			// Only one slot is appended, so callers must add slot indices in order without gaps.
			if (this.chars.Count <= i)
				this.chars.Add(new Hashtable());

			if (!this.chars[i].Contains(c))
				this.chars[i].Add(c, new List<CharInfo>());
			
			// An empty range still creates the country key, which lets a slot carry a country
			// entry with no glyphs.
			if(range.Count > 0)
			{
				var list = (List<CharInfo>)this.chars[i][c];
				list.Add(new CharInfo{Char = range});
			}
		}

		public void AddEmptyChar()
		{
			// Goes to slot 0, so with slot 0 already present the empty glyph joins that slot's
			// "Other..." list.
			AddChar(0, "Other...", GetEmptyChar());
		}

		private List<string> GetEmptyChar()
		{
			var result = new List<string>(fontSize.Height);
			for(int i = 0; i < fontSize.Height;i++)
			{
				result.Add(new string('0', fontSize.Width));
			}
			return result;
		}

		public void MoveLeft(int cell)
		{
			// Shifting left means reading further right in the stored rows; a zero column is
			// appended when the visible window would run past the row end.
			this[cell].Padding.X += 1;
			if (this[cell].Padding.X + this.FontSize.Width > this[cell].Char[0].Length)
			{
				for (int i = 0; i < this[cell].Char.Count; i++)
				{
					this[cell].Char[i] = this[cell].Char[i].Insert(this[cell].Char[i].Length, "0");
				}
			}
		}

		public void MoveUp(int cell)
		{
			this[cell].Padding.Y += 1;
			if(this[cell].Padding.Y + this.FontSize.Height > this[cell].Char.Count)
			{
				this[cell].Char.Insert(this[cell].Char.Count, new string('0', this[cell].Char[0].Length));
			}
		}

		public void MoveDown(int cell)
		{
			this[cell].Padding.Y -= 1;
			if (this[cell].Padding.Y < 0)
			{
				this[cell].Padding.Y = 0;
				// Padding cannot go below zero, so moving down instead inserts a blank row at the
				// top.
				this[cell].Char.Insert(0, new string('0', this[cell].Char[0].Length));
			}
		}

		public void MoveRight(int cell)
		{
			this[cell].Padding.X -= 1;
			if (this[cell].Padding.X < 0)
			{
				this[cell].Padding.X = 0;
				for (int i = 0; i < this[cell].Char.Count; i++)
				{
					// As with MoveDown, a blank column is prepended once padding is already zero.
					this[cell].Char[i] = this[cell].Char[i].Insert(0, "0");
				}
			}			
		}

		public void Cut(int cell)
		{
			// Cut and Copy store a clone so later edits to the cell do not change the clipboard.
			clipboard = this[cell].Clone();
			this[cell] = new CharInfo {Char = GetEmptyChar()};
		}

		public void Copy(int cell)
		{
			this.clipboard = this[cell].Clone();
		}

		public void Paste(int cell)
		{
			if(clipboard != null)
				this[cell] = clipboard.Clone();
		}

		private void SetPosition()
		{
			String prevCountry = country;
			if (this.countries.Count > 0)
			{
				// Num is set per country because each country view can reach different CharInfo
				// objects; the displayed country is restored afterwards.
				foreach (var c in this.countries)
				{
					country = c;
					for (int i = 0; i < this.Count; i++)
					{
						this[i].Num = i;
					}
				}
			}
			// The "Other..." view reaches the #else glyphs, which no country's view does.
			country = "Other...";
			for (int i = 0; i < this.Count; i++)
			{
				this[i].Num = i;
			}
			country = prevCountry;
		}

		/// <summary>
		/// Saves Format1 or Format2 files
		/// </summary>
		public void Save()
		{
			// should set positions before file creation, so we 'll know where to put #if COUNTRY_lang
			SetPosition();

			var fileOutput = new List<string>();
			var charRows = new List<string>();

			// Indexed by Num; each entry ends up holding the index of that glyph's row data in
			// charRows, used for the offset table. A country's view may number more glyphs than
			// the shown one, so it has room for every glyph of every view.
			var rowIndices = new int[chars.Sum(slot => slot.Values.Cast<List<CharInfo>>().Sum(list => list.Count))];

			var isSimpleFont = this.formatType == FormatTypes.Format1 &&
								Path.GetFileName(this.fileName).ToUpper().StartsWith("CP_");

			if (isSimpleFont)
			{
				// header for simple font topic, gets in result image
                fileOutput.AddRange(new string[]{string.Format("static const byte {0}_{1}x{2}_Characters [] =", name, this.fontSize.Width, this.fontSize.Height),
				                          "{"});				

			}

			for (int i = 0; i < chars.Count; i++)
			{
				// Slots with more than one key are written as a chain of country conditionals with
				// "Other..." as the #else branch.
				if (chars[i].Count > 1)
				{
					bool first = true;
					foreach (DictionaryEntry c in chars[i])
					{
						if (((string)c.Key) != "Other...")
						{
							fileOutput.Add("");
							fileOutput.Add((first ? "#" : "#el") + "if COUNTRY == COUNTRY_" + c.Key);
							fileOutput.Add("");
							first = false;
							CreateLines((List<CharInfo>)c.Value, ref fileOutput, ref rowIndices, ref charRows);
						}
					}
					fileOutput.Add("");
					fileOutput.Add("#else");
					fileOutput.Add("");
				}

				CreateLines((List<CharInfo>)chars[i]["Other..."], ref fileOutput, ref rowIndices, ref charRows);

				if (chars[i].Count > 1)
				{
					fileOutput.Add("");
					fileOutput.Add("#endif");
					fileOutput.Add("");
				}
			}

			if (isSimpleFont)
			{
				fileOutput.AddRange(new []{"};",
				                           "",
				                           string.Format("static const BitmapFont {0}Font_{1}x{2} =", name, fontSize.Width, fontSize.Height),
				                           "{",
				                           string.Format("\t{0},\t\t// Bitmap width in pixels", fontSize.Width),
				                           string.Format("\t{0},\t\t// Bitmap height in pixels", fontSize.Height),
				                           string.Format("\t{0},\t\t// Bitmap width in bytes", bytes),
				                           "",
				                           "\t// Character offset table",
				                           "\t{" });

				string line = "";
				// Offsets are in bytes: row index times bytes per glyph, e.g. 2 bytes by 16 rows
				// gives 32 per glyph.
				var bytesPerGlyph = bytes * FontSize.Height; 
				for (int i = 0; i < rowIndices.Length; i++)
				{
					var hexNumber = Convert.ToString(rowIndices[i] * bytesPerGlyph, 16);
					line += "0x" + new string('0', 4 - hexNumber.Length) + hexNumber + ", ";
					// Eight offsets per output line.
					if(i % 8 == 7)
					{
						fileOutput.Add("\t" + line);
						line = "";
					}
				}

				if (line.Length > 0)
					fileOutput.Add("\t" + line);

				fileOutput.AddRange(new []{"\t},",
				                           "",
				                           string.Format("\t(byte*) {0}_{1}x{2}_Characters",name, fontSize.Width, fontSize.Height),
				                           "};"});

			}

			File.WriteAllLines(fileName, fileOutput.ToArray());
		}

		private void CreateLines(List<CharInfo> c, ref List<string> fileOutput, ref int[] rowIndices, ref List<string> charRows)
		{
			if (c.Count > 0)
			{
				int numberLength;
				int width;
				int wordLength;
				
				
				if(this.formatType == FormatTypes.Format2)
				{
					numberLength = 4;
					// Format2 packs 16-bit words, so a row needs half as many words as bytes,
					// rounded up.
					width = (int) Math.Ceiling((this.bytes / 2f)); // width need to make one flow
					wordLength = 16;
				}
				else
				{
					numberLength = 2;
					width = this.bytes;
					wordLength = 8;
				}

				foreach (var character in c)
				{
					var rows = new string[FontSize.Height * width];
					
					for (int j = 0; j < FontSize.Height*width;)
					{
						var rowStart = j;
						
						var y = j / width + character.Padding.Y;
						string s;
						// Rows beyond the stored data are written as zeros, so a glyph shorter
						// than the cell still fills its height.
						if (character.Char.Count <= y) // если строки не хватает
							s = new string('0', this.bytes*8);
						else
						{
							if (character.Char[y].Length < character.Padding.X + this.bytes*8)
								// если не хватает символов для ширины шрифта (например "0" дает нулевую ширину, а нам нужно 8
								s = character.Char[y].Substring(character.Padding.X) +
								    new string('0', character.Padding.X + this.bytes*8 -
								                    character.Char[y].Length);
							else
								s = character.Char[y].Substring(character.Padding.X, this.bytes*8);
							// берем только подходящую по ширине часть строки
						}
						// A row that ends inside a word, e.g. 8 or 20 pixels in Format2's 16-bit words,
						// is padded with zeros to whole words.
						s = s.PadRight(width * wordLength, '0');

						// The inner loop advances j itself, one word per pass, until the row
						// string is consumed.
						while ((j-rowStart) * wordLength < s.Length)
						{
							var number = s.Substring((j - rowStart) * wordLength, wordLength);
							
							// Если Формат 2, то слово следует реверсивно
							if (this.formatType == FormatTypes.Format2)
							{
								// Format2 stores each word with its bit order reversed.
								number = Common.StringReverse(number);
							}

							var hexNumber = Convert.ToString(Convert.ToInt32(number, 2), 16);
							
							rows[j++] = "0x" + new string('0', numberLength - hexNumber.Length) + hexNumber;							
						}
					}

					var row = string.Join(", ", rows);
					// формат1 - одни и те же строки в сохраняем и выводим их только раз
					if (this.formatType != FormatTypes.Format1 || !charRows.Contains(row))
					{
						charRows.Add(row);
						// Numbers 32 and below are shown as a blank in the comment instead of as a
						// character.
						int num = character.Num > 32 ? character.Num : 0;
						char ch = (char) num;
						var comment = string.Format("/* {1} 0x{0:X2} ({0: #}) */\t", character.Num, ch == 0 ? ' ' : ch);
						fileOutput.Add(comment + row + ",");
					}

					rowIndices[character.Num] = charRows.IndexOf(row);
				}
			}
		}
		#endregion
	}
}
