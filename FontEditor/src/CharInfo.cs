/*
 * Holds one glyph as rows of '0'/'1' strings, plus a Padding offset that marks where the
 * font-sized visible window starts within those rows. Setting Char also keeps a backup copy, so
 * ResetTo can restore it, clear Padding and then grow the rows with ChangeTo. UpdatePoint edits
 * one pixel through the padding offset, and UpdateChar rebuilds the rows from a bitmap.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

namespace FontEditor
{
	/// <summary>
	/// CharInfo contains bitmap presentation of the character, size & padding
	/// </summary>
	public class CharInfo
	{
		List<string> _char = null;
		List<string> _backUpChar = null;

		public int Num;

		public List<string> Char
		{
			get { return _char; }
			internal set
			{
				this._char = value;
				_backUpChar = new List<string>(value);
			}
		}

		/// <param name="position">position = x + width*y</param>
		public void UpdatePoint(int position, bool state, Size fontSize)
		{
			// Example: width 8, position 19 and padding (1,2) give row 2+2=4 and column 3+1=4.
			int row = position / fontSize.Width + Padding.Y;
			int ind = position % fontSize.Width + Padding.X;

			Char[row] = Char[row].Remove(ind, 1).Insert(ind, state ? "1" : "0");
		}

		public void ResetTo(Size size)
		{
			Padding = new Point(0, 0);
			// Copies the backup so that later edits leave the backup itself unchanged.
			_char = new List<string>(_backUpChar);						
			ChangeTo(size);
		}

		public void ChangeTo(Size size)
		{
			if (this._char[0].Length < size.Width)
			{
				var padding = new string('0', size.Width - this._char[0].Length);
				for (int i = 0; i < this._char.Count; i++)
				{
					this._char[i] += padding;
				}
			}

			if (this._char.Count < size.Height)
			{
				int count = this._char.Count;
				int length = this._char[0].Length;
				for (int i = 0; i < size.Height - count; i++)
				{
					this._char.Add(new string('0', length));
				}
			}
		}

		public Point Padding = new Point(0, 0);
		
		public CharInfo Clone()
		{
			var res = new CharInfo{Padding = new Point(Padding.X, Padding.Y),
									Char = new List<string>(this.Char)};

			return res;
		}

		/// <summary>
		/// ѕреобразовывает битмап в CharInfo что бы можно было соханить его в файл
		/// </summary>
		/// <param name="bitmap"></param>
		public void UpdateChar(Bitmap bitmap)
		{
			this.Padding = new Point(0, 0);
			var rows = new List<string>();
			for (int i = 0; i < bitmap.Height; i++)
			{
				var line = "";
				for (int j = 0; j < bitmap.Width; j++)
				{
					Color colour = bitmap.GetPixel(j, i);
					// Only pixels exactly equal to opaque black become 1; any other colour becomes
					// 0.
					string data = colour == Color.FromArgb(0, 0, 0) ? "1" : "0";
					line += data;
				}
				rows.Add(line);
			}
			this.Char = rows;
		}
	}
}
