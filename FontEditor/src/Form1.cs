/*
 * Main window that creates, opens, edits and saves one font, kept in fontInfo with the selected
 * glyph index in cell. ShowFont installs a new or opened font and resets the selection to glyph 0.
 * Menu edits go through EditSelected, which redraws the glyph in the table and the editor. Pixel
 * edits come back from the editor through CharChanged.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace FontEditor
{
	/// <summary>
	/// Main window: the font table, the pixel editor of the selected glyph and the menu commands.
	/// </summary>
	public partial class Form1 : Form
	{
		internal FontInfo fontInfo;
		internal int cell;

		public Form1()
			: this(Environment.GetCommandLineArgs())
		{
		}

		private readonly string[] args;

		/// <param name="args">"-fs:WxH" starts a new empty font of that size</param>
		internal Form1(string[] args)
		{
			InitializeComponent();
			this.args = args;
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			foreach (var arg in args)
			{
				// An argument like "-fs:8x16" starts an empty 8 by 16 font; a size that int.Parse
				// rejects throws out of OnLoad.
				if (arg.StartsWith("-fs:"))
				{
					var size = arg.Substring(4).Split('x');
					NewFont(new Size(int.Parse(size[0]), int.Parse(size[1])));
				}
			}
		}

		/// <summary>
		/// 256 empty glyphs in the Format2 layout that PrinterConfigurator reads back.
		/// </summary>
		internal void NewFont(Size size)
		{
			var font = new FontInfo { formatType = FormatTypes.Format2, FontSize = size, name = "" };
			// Rows are whole 16-bit words, as FileParser reads them back.
			font.bytes = (int)Math.Ceiling(size.Width / 16f) * 2;
			for (int i = 0; i < 256; i++)
			{
				font.AddEmptyChar();
			}
			ShowFont(font);
		}

		internal void OpenFile(string path)
		{
			try
			{
				// ReadFile runs before ParseBytes fills the glyphs. ShowFont runs only when both
				// succeed, so on any error the current font stays shown.
				var font = FileParser.ReadFile(path);
				FileParser.ParseBytes(font);
				ShowFont(font);
			}
			catch (ParseException ex)
			{
				MessageBox.Show(string.Format("Wrong value \"{0}\" at line {1}.", ex.ProblemLine, ex.Number), Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		private void ShowFont(FontInfo font)
		{
			// fontInfo is set before the combo box changes, since setting SelectedItem can raise
			// cbCountry_SelectedIndexChanged, which reads it.
			fontInfo = font;
			cell = 0;
			cbCountry.Items.Clear();
			cbCountry.Items.Add(LineParser.otherCountry);
			cbCountry.Items.AddRange(font.countries.ToArray());
			cbCountry.SelectedItem = font.country;
			Text = "FontEditor - " + (font.fileName ?? "new font");
			RefreshAll();
			// The table keeps its highlight from the last font; it moves to the glyph that edits change.
			fontTable.SelectCell(cell);
		}

		private void RefreshAll()
		{
			fontTable.ShowFont(fontInfo);
			ShowSelected();
		}

		private void ShowSelected()
		{
			// Skips the editor when no font is loaded or the font has no glyph at cell, for
			// example a font with no glyphs and cell 0.
			if (fontInfo != null && cell < fontInfo.Count)
			{
				charTable.ShowChar(fontInfo, cell);
			}
		}

		private void fontTable_OnCellClick(int cellPosition)
		{
			cell = cellPosition;
			ShowSelected();
		}

		private void charTable_CharChanged(int c)
		{
			// Only the changed glyph is redrawn in the table; the editor has already coloured the
			// edited cell.
			fontTable.ShowChar(fontInfo, c);
		}

		/// <summary>
		/// Runs an edit of the selected glyph, then redraws it.
		/// </summary>
		private void EditSelected(Action<int> edit)
		{
			if (fontInfo != null && cell < fontInfo.Count)
			{
				edit(cell);
				fontTable.ShowChar(fontInfo, cell);
				ShowSelected();
			}
		}

		private void openToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if (openFileDialog.ShowDialog(this) == DialogResult.OK)
			{
				OpenFile(openFileDialog.FileName);
			}
		}

		private void saveToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if (fontInfo == null) return;
			// A font made by NewFont has no fileName yet, so Save falls back to Save As.
			if (fontInfo.fileName == null)
			{
				saveAsToolStripMenuItem_Click(sender, e);
				return;
			}
			fontInfo.Save();
		}

		private void saveAsToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if (fontInfo == null) return;
			// Suggests the current file name. For a new font it builds one from encoding and size:
			// encoding 437 at 8x16 gives "CP437_8x16.fnt".
			saveFileDialog.FileName = fontInfo.fileName != null ? Path.GetFileName(fontInfo.fileName)
				: string.Format("CP{0}_{1}x{2}.fnt", fontInfo.encoding, fontInfo.FontSize.Width, fontInfo.FontSize.Height);
			if (saveFileDialog.ShowDialog(this) == DialogResult.OK)
			{
				SaveAs(saveFileDialog.FileName);
			}
		}

		internal void SaveAs(string path)
		{
			// fileName is set before Save, so Save writes to the chosen path and later plain Saves
			// reuse it.
			fontInfo.fileName = path;
			fontInfo.Save();
			Text = "FontEditor - " + path;
		}

		private void importToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if (fontInfo != null && importFileDialog.ShowDialog(this) == DialogResult.OK)
			{
				ImportBitmap(importFileDialog.FileName);
			}
		}

		internal void ImportBitmap(string path)
		{
			// The edit runs inside the using block, so the bitmap is still open while UpdateChar
			// reads it; ChangeTo then gets the font's size.
			using (var bitmap = new Bitmap(path))
			{
				EditSelected(c =>
				{
					fontInfo[c].UpdateChar(bitmap);
					fontInfo[c].ChangeTo(fontInfo.FontSize);
				});
			}
		}

		private void cutToolStripMenuItem_Click(object sender, EventArgs e)
		{
			EditSelected(c => fontInfo.Cut(c));
		}

		private void copyToolStripMenuItem_Click(object sender, EventArgs e)
		{
			EditSelected(c => fontInfo.Copy(c));
		}

		private void pasteToolStripMenuItem_Click(object sender, EventArgs e)
		{
			EditSelected(c => fontInfo.Paste(c));
		}

		private void resetToolStripMenuItem_Click(object sender, EventArgs e)
		{
			EditSelected(c => fontInfo[c].ResetTo(fontInfo.FontSize));
		}

		private void moveLeftToolStripMenuItem_Click(object sender, EventArgs e)
		{
			EditSelected(c => fontInfo.MoveLeft(c));
		}

		private void moveRightToolStripMenuItem_Click(object sender, EventArgs e)
		{
			EditSelected(c => fontInfo.MoveRight(c));
		}

		private void moveUpToolStripMenuItem_Click(object sender, EventArgs e)
		{
			EditSelected(c => fontInfo.MoveUp(c));
		}

		private void moveDownToolStripMenuItem_Click(object sender, EventArgs e)
		{
			EditSelected(c => fontInfo.MoveDown(c));
		}

		private void cbCountry_SelectedIndexChanged(object sender, EventArgs e)
		{
			// SelectedItem can be null while ShowFont clears and refills the list. A country
			// change redraws the whole table and editor, not one glyph.
			if (fontInfo != null && cbCountry.SelectedItem != null)
			{
				fontInfo.country = (string)cbCountry.SelectedItem;
				RefreshAll();
			}
		}
	}
}
