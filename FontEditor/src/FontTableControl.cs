/*
 * Shows each glyph of a font as a bitmap in a table of cells, and keeps one cell highlighted as
 * the current selection. Glyph c sits at column c % 16, row c / 16 of the inherited control array.
 * OnLoad, a left-button hover or SelectCell paints a cell light green and raises OnCellClick with
 * the cell's Tag. Hover and SelectCell also turn the previously selected cell back to white.
 * ShowFont first frees the old bitmaps, then draws every glyph through ShowChar.
 */
#region Using directives

using System.Windows.Forms;

#endregion

namespace FontEditor
{
	public class FontTableControl : TableControl
	{
		private System.ComponentModel.IContainer components;

		#region Temporary Code

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();

			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		}

		#endregion

		public delegate void OnCellClickHandler(int cellPosition);

		/// <summary>
		/// Null while no handler is attached, so each raise checks it first.
		/// </summary>
		private OnCellClickHandler cellClick;

		public event OnCellClickHandler OnCellClick
		{
			// Synchronized locks on the instance, so adding or removing handlers from different
			// threads cannot lose one.
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add { cellClick += value; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove { cellClick -= value; }
		}

		/// <summary>
		/// The highlighted cell; null until OnLoad finds a CellControl at glyph 0.
		/// </summary>
		CellControl currentControl;

		public FontTableControl()
			:
			base()
		{
			this.InitializeComponent();
		}

		protected override void OnLoad(System.EventArgs e)
		{
			base.OnLoad(e);

			// Glyph 0 starts selected and is reported at once; its Tag must hold a boxed int or
			// the cast throws.
			currentControl = control[0][0] as CellControl;

			if (currentControl != null)
			{
				currentControl.BackColor = System.Drawing.Color.LightGreen;

				if (cellClick != null)
				{
					cellClick((int)currentControl.Tag);
				}
			}
		}

		protected override void CellHover(System.Windows.Forms.MouseButtons buttons, CellControl cellControl)
		{
			if (buttons == System.Windows.Forms.MouseButtons.Left &&
				cellControl != null)
			{
				cellControl.BackColor = System.Drawing.Color.LightGreen;

				if (cellClick != null)
				{
					cellClick((int)cellControl.Tag);
				}

				// The cell touched again, as a press after its own drag is, keeps its highlight.
				if (currentControl != null && currentControl != cellControl)
				{
					currentControl.BackColor = System.Drawing.Color.White;
					currentControl.Refresh();
				}

				currentControl = cellControl;
			}
		}

		/// <summary>
		/// Highlights glyph c's cell and reports it, as a left press on that cell does.
		/// </summary>
		public void SelectCell(int c)
		{
			if (control != null)
			{
				// For example, c = 35 maps to column 3, row 2.
				CellHover(System.Windows.Forms.MouseButtons.Left, control[c % 16][c / 16] as CellControl);
			}
		}

		public void ShowFont(FontInfo fontInfo)
		{
			Clear();

			for (int c = 0; c < fontInfo.Count; c++)
			{
				ShowChar(fontInfo, c);
			}
		}

		/// <summary>
		/// Disposes each cell's bitmap so a redraw does not keep the previous font's images alive.
		/// </summary>
		private void Clear()
		{
			if (control != null)
			{
				foreach (Control[] column in control)
				{
					foreach (Control c in column)
					{
						if (c != null && c.BackgroundImage != null)
						{
							c.BackgroundImage.Dispose();
							c.BackgroundImage = null;
						}
					}
				}
			}
		}

		internal void ShowChar(FontInfo fontInfo, int c)
		{
			if ((control.Length > c % 16) && (control[c % 16].Length > c / 16))
			{
				CellControl item = control[c % 16][c / 16] as CellControl;

				if (item != null)
				{
					int x, y;
					System.Drawing.Bitmap bitmap;

					bitmap = new System.Drawing.Bitmap(fontInfo.FontSize.Width, fontInfo.FontSize.Height);

					// Reading starts at the glyph's Padding offset and writes at pixel minus that
					// offset, so with Padding (1,2), Char[2][1] lands at pixel (0,0).
					for (y = fontInfo[c].Padding.Y; y < fontInfo.FontSize.Height + fontInfo[c].Padding.Y; y++)
					{
						for (x = fontInfo[c].Padding.X; x < fontInfo.FontSize.Width + fontInfo[c].Padding.X; x++)
						{
							// A glyph with no rows stays blank, and only '1' marks a black pixel.
							if ((fontInfo[c].Char.Count > 0) && (fontInfo[c].Char[y][x] == '1'))
							{
								bitmap.SetPixel(x - fontInfo[c].Padding.X, y - fontInfo[c].Padding.Y, System.Drawing.Color.Black);
							}
						}
					}

					// The old image is disposed only after the new one is assigned, so the cell
					// never holds a disposed image.
					var shown = item.BackgroundImage;
					item.BackgroundImage = bitmap;
					if (shown != null)
					{
						shown.Dispose();
					}
					// Zoom scales the glyph to the cell while keeping its aspect ratio.
					item.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
				}
			}
		}
	}
}
