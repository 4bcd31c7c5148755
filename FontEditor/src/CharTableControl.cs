/*
 * Shows one glyph of a FontInfo as a grid of black and white cells and writes mouse edits back
 * into it. Before the grid exists, ShowChar only records the font and glyph, and OnLoad repeats
 * the call once loaded.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace FontEditor
{
	/// <summary>
	/// Pixel editor: one cell per pixel of the selected glyph, set pixels black.
	/// </summary>
	public class CharTableControl : TableControl
	{
		private FontInfo fontInfo;
		private int cell;

		/// <summary>
		/// Raised with the glyph's position after a pixel was set or cleared.
		/// </summary>
		public event Action<int> CharChanged;

		public void ShowChar(FontInfo font, int c)
		{
			fontInfo = font;
			cell = c;
			// The grid has one cell per pixel, so a new font size changes the cell count; Init
			// rebuilds the cells only if they already exist.
			if (CellCount != font.FontSize)
			{
				CellCount = font.FontSize;
				if (control != null)
				{
					Init();
				}
			}
			if (control == null)
			{
				return;
			}

			var charInfo = font[c];
			for (int x = 0; x < CellCount.Width; x++)
			{
				for (int y = 0; y < CellCount.Height; y++)
				{
					// Padding offsets the grid into the stored rows: with Padding (1, 2), cell (0,
					// 0) reads Char[2][1]. Cells past a short row or past the last row show white.
					int row = y + charInfo.Padding.Y, column = x + charInfo.Padding.X;
					bool set = row < charInfo.Char.Count && column < charInfo.Char[row].Length && charInfo.Char[row][column] == '1';
					control[x][y].BackColor = set ? Color.Black : Color.White;
				}
			}
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			if (fontInfo != null)
			{
				ShowChar(fontInfo, cell);
			}
		}

		protected override void CellHover(MouseButtons buttons, CellControl cellControl)
		{
			if (fontInfo == null || (buttons != MouseButtons.Left && buttons != MouseButtons.Right))
			{
				return;
			}
			// The left button sets the pixel and the right button clears it; any other button
			// combination returned above.
			bool state = buttons == MouseButtons.Left;
			fontInfo[cell].UpdatePoint((int)cellControl.Tag, state, fontInfo.FontSize);
			cellControl.BackColor = state ? Color.Black : Color.White;
			if (CharChanged != null)
			{
				CharChanged(cell);
			}
		}
	}
}
