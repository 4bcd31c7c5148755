/*
 * Tests the font editor by writing small font files into a fresh temporary directory, loading them
 * through FileParser or a Form1 window, and asserting on glyph rows, cell colors and saved file
 * text. Glyph rows are strings of '0' and '1', read as Char[row][column]. The window is driven by
 * menu clicks, by calling TableControl's private CellHover handler through reflection, and by
 * public methods such as OpenFile and SaveAs. Every test body runs through Ui.Run on one shared
 * STA thread, and the assembly attribute stops tests from running in parallel.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using FontEditor;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
	/// <summary>
	/// xUnit makes a new instance for each test, so each test gets its own directory, and Dispose
	/// removes it afterwards.
	/// </summary>
	public class FontEditorTests : IDisposable
	{
		/// <summary>
		/// The "N" format gives 32 hex digits with no dashes, so each instance's directory name is
		/// unique.
		/// </summary>
		readonly string dir = Path.Combine(Path.GetTempPath(), "fe" + Guid.NewGuid().ToString("N"));

		public FontEditorTests() { Directory.CreateDirectory(dir); }

		/// <summary>
		/// The delete is recursive, so it also removes the fonts that tests write or save here.
		/// </summary>
		public void Dispose() { Directory.Delete(dir, true); }

		/// <summary>Glyph rows of an 8x16 glyph: row r holds the byte value (seed + r).</summary>
		static string Rows8(int seed, string format)
		{
			// The & 0xFF wraps the value into one byte, and the format picks the width: with seed
			// 0x20, row 1 is "0x21" under "X2" and "0x0021" under "X4".
			return string.Join(", ", Enumerable.Range(0, 16).Select(r => "0x" + ((seed + r) & 0xFF).ToString(format)));
		}

		/// <summary>
		/// The file is overwritten on each call, so Plain8 can be called again and yields the same
		/// content.
		/// </summary>
		string Write(string name, params string[] lines)
		{
			var path = Path.Combine(dir, name);
			File.WriteAllLines(path, lines);
			return path;
		}

		/// <summary>An 8-bit file: 4 glyphs, glyph g has rows g*16 + r.</summary>
		string Plain8() { return Write("CP437_8x16.fnt", Enumerable.Range(0, 4).Select(g => Rows8(g * 16, "X2") + ",").ToArray()); }

		/// <summary>Format2: glyph 0, then a GERMANY / other pair for glyph 1, then glyph 2.</summary>
		string Country() {
			// The file holds three glyphs; the conditional pair counts as glyph 1, whose row 0 is
			// 0x0040 under GERMANY and 0x0020 otherwise.
			return Write("CP850_8x16.fnt", Rows8(1, "X4") + ",", "#if COUNTRY == COUNTRY_GERMANY", Rows8(0x40, "X4") + ",", "#else",
				Rows8(0x20, "X4") + ",", "#endif", Rows8(3, "X4") + ",");
		}

		/// <summary>
		/// ReadFile only reads the file, and ParseBytes fills the glyph rows; both must run, in
		/// this order, before the glyphs can be compared.
		/// </summary>
		static FontInfo Load(string path)
		{
			var font = FileParser.ReadFile(path);
			FileParser.ParseBytes(font);
			return font;
		}

		/// <summary>
		/// The args are the editor's command line, for example "-fs:12x24" for a new font. Callers
		/// dispose the returned form through using.
		/// </summary>
		internal static Form1 Start(params string[] args)
		{
			var form = new Form1(args);
			form.Show();
			return form;
		}

		/// <summary>
		/// Only direct children of parent are searched, and First throws if none has type T.
		/// </summary>
		static T Find<T>(Control parent) where T : Control { return parent.Controls.OfType<T>().First(); }

		/// <summary>The cell a mouse button touches, as TableControl reports it.</summary>
		static void Touch(TableControl table, int position, MouseButtons button)
		{
			// Cells are found by their Tag, their position in the grid; in the pixel editor that
			// is row * width + column.
			var cell = table.Controls.OfType<CellControl>().First(c => (int)c.Tag == position);
			typeof(TableControl).GetMethod("CellHover", BindingFlags.Instance | BindingFlags.NonPublic)
				.Invoke(table, new object[] { button, cell });
		}

		static void Menu(Form form, string name)
		{
			// Only the drop-down items of the top-level menu items are searched, so the top-level
			// combo box is skipped. Items are matched by Name.
			form.MainMenuStrip.Items.OfType<ToolStripMenuItem>().SelectMany(m => m.DropDownItems.OfType<ToolStripMenuItem>())
				.First(i => i.Name == name).PerformClick();
		}

		static Color CellColor(TableControl table, int position)
		{
			// In the pixel editor, a set pixel shows Black and a clear one White.
			return table.Controls.OfType<CellControl>().First(c => (int)c.Tag == position).BackColor;
		}

		[Fact]
		public void OpenShowsGlyphsAndSelectingOneShowsItInTheEditor()
		{
			// Ui.Run rethrows any failed assertion on the test's own thread, so the test fails as
			// usual.
			Ui.Run(() =>
			{
				using (var form = Start())
				{
					form.OpenFile(Plain8());
					// There are four glyphs, one for each line that Plain8 wrote.
					Assert.Equal(4, form.fontInfo.Count);
					var table = Find<FontTableControl>(form);
					Assert.NotNull(table.Controls.OfType<CellControl>().First(c => (int)c.Tag == 3).BackgroundImage);

					// A left touch on table cell 2 selects glyph 2.
					Touch(table, 2, MouseButtons.Left);
					Assert.Equal(2, form.cell);
					// glyph 2, row 1 is 0x21 = 00100001: pixels 2 and 7 of that row are set
					var editor = Find<CharTableControl>(form);
					Assert.Equal(new Size(8, 16), editor.CellCount);
					// Position 8 + 2 is row 1, column 2 in the 8-wide grid.
					Assert.Equal(Color.Black, CellColor(editor, 8 + 2));
					Assert.Equal(Color.White, CellColor(editor, 8 + 3));
				}
				// values in columns aligned with runs of spaces read the same
				var aligned = Write("CP866_8x16.fnt", File.ReadAllLines(Plain8()).Select(l => l.Replace(", ", ",   ")).ToArray());
				// The form is closed by now. Both files are parsed only, and glyph 2 must come out
				// the same from both.
				Assert.Equal(Load(Plain8())[2].Char, Load(aligned)[2].Char);
			});
		}

		[Fact]
		public void OpeningAnotherFontHighlightsTheGlyphThatTheEditorShowsAndEdits()
		{
			Ui.Run(() =>
			{
				using (var form = Start())
				{
					form.OpenFile(Plain8());
					var table = Find<FontTableControl>(form);
					// a press reports its cell after its own drag did
					Touch(table, 3, MouseButtons.Left);
					Touch(table, 3, MouseButtons.Left);
					// LightGreen marks the highlighted table cell.
					Assert.Equal(Color.LightGreen, CellColor(table, 3));

					// the new font has 3 glyphs: cell 3 is past its end
					form.OpenFile(Country());
					// Single requires exactly one highlighted cell, so the highlight cannot also
					// stay on cell 3.
					var highlighted = (int)table.Controls.OfType<CellControl>().Single(c => c.BackColor == Color.LightGreen).Tag;
					Assert.Equal(form.cell, highlighted);
					// Each row list is copied with ToList, so the snapshot keeps the rows as they
					// were before the move.
					var before = Enumerable.Range(0, 3).Select(i => form.fontInfo[i].Char.ToList()).ToList();
					Menu(form, "moveRightToolStripMenuItem");
					// Only the highlighted glyph may change, which shows that menu edits act on
					// the same glyph that is highlighted.
					Assert.Equal(new[] { highlighted }, Enumerable.Range(0, 3).Where(i => !before[i].SequenceEqual(form.fontInfo[i].Char)));
					// the editor shows that glyph of the new font: row 1 is 0x0002, pixel 1, now moved to pixel 2
					Assert.Equal(Color.Black, CellColor(Find<CharTableControl>(form), 8 + 2));
					Assert.Equal(Color.White, CellColor(Find<CharTableControl>(form), 8 + 3));
				}
			});
		}

		[Fact]
		public void ReadErrorsNameTheFileTypeAndTheLine()
		{
			Ui.Run(() =>
			{
				// Assert.Throws needs exactly the type Exception here, not a derived one.
				Assert.Equal("Unknown file type.", Assert.Throws<Exception>(() => FileParser.ReadFile(Write("font.fnt", "0x00"))).Message);
				// The second line holds the value 0xZZ, which is not hex.
				var error = Assert.Throws<ParseException>(() => Load(Write("CP437_8x16.fnt", Rows8(0, "X2") + ",", "0x00, 0xZZ, 0x01")));
				Assert.Equal("ZZ", error.ProblemLine);
				// Number counts the file's lines from 1, so the bad second line gives 2.
				Assert.Equal(2, error.Number);
			});
		}

		[Fact]
		public void PixelEditorSetsWithLeftClearsWithRightAndRedrawsTheTableCell()
		{
			Ui.Run(() =>
			{
				// This starts a new 12x24 font with no file opened.
				using (var form = Start("-fs:12x24"))
				{
					var editor = Find<CharTableControl>(form);
					Assert.Equal(new Size(12, 24), editor.CellCount);
					// Position 12 * 3 + 5 is row 3, column 5 in the 12-wide grid.
					Touch(editor, 12 * 3 + 5, MouseButtons.Left);
					Assert.Equal('1', form.fontInfo[0].Char[3][5]);
					var image = (Bitmap)Find<FontTableControl>(form).Controls.OfType<CellControl>().First(c => (int)c.Tag == 0).BackgroundImage;
					// The colors are compared by ToArgb, because GetPixel returns an unnamed Color
					// that Equals would not match with Color.Black.
					Assert.Equal(Color.Black.ToArgb(), image.GetPixel(5, 3).ToArgb());
					Touch(editor, 12 * 3 + 5, MouseButtons.Right);
					Assert.Equal('0', form.fontInfo[0].Char[3][5]);

					// a font of another size rebuilds the editor's cells
					form.OpenFile(Plain8());
					// The editor from before now holds 8 * 16 = 128 cells, so it was rebuilt and
					// not replaced.
					Assert.Equal(8 * 16, editor.Controls.Count);
				}
			});
		}

		[Fact]
		public void MovesShiftTheGlyphAndGrowItAtTheEdges()
		{
			Ui.Run(() =>
			{
				using (var form = Start())
				{
					form.OpenFile(Plain8());
					// The menu commands change this same glyph object, so later asserts can read
					// it directly.
					var glyph = form.fontInfo[0];
					// row 1 is 0x01: its pixel sits in the last column
					Menu(form, "moveRightToolStripMenuItem");
					// A pixel in the last column is not dropped: the row grows to nine columns,
					// and Padding.X stays 0.
					Assert.Equal("000000001", glyph.Char[1]);
					Assert.Equal(0, glyph.Padding.X);
					Menu(form, "moveLeftToolStripMenuItem");
					Menu(form, "moveLeftToolStripMenuItem");
					Assert.Equal(2, glyph.Padding.X);
					// After one move right and two moves left, row 1 has ten columns, with its
					// pixel in column 8.
					Assert.Equal("0000000010", glyph.Char[1]);
					Menu(form, "moveDownToolStripMenuItem");
					// A move down adds an empty row on top that is as wide as the current rows.
					Assert.Equal(17, glyph.Char.Count);
					Assert.Equal("0000000000", glyph.Char[0]);
					Menu(form, "moveUpToolStripMenuItem");
					Menu(form, "moveUpToolStripMenuItem");
					Assert.Equal(2, glyph.Padding.Y);
					// Two moves up leave 18 rows and a Padding.Y of 2.
					Assert.Equal(18, glyph.Char.Count);

					// the glyph is saved as it shows, one row up and one column left: row 1 (0x01) on top
					form.SaveAs(Path.Combine(dir, "CP437_8x16.fnt"));
					Assert.Equal("00000010", Load(Path.Combine(dir, "CP437_8x16.fnt"))[0].Char[0]);
				}
			});
		}

		[Fact]
		public void CutCopyPasteAndResetWorkOnTheSelectedGlyph()
		{
			Ui.Run(() =>
			{
				using (var form = Start())
				{
					form.OpenFile(Plain8());
					var table = Find<FontTableControl>(form);
					Touch(table, 1, MouseButtons.Left);
					// ToList copies the rows before the cut clears them.
					var original = form.fontInfo[1].Char.ToList();
					Menu(form, "cutToolStripMenuItem");
					// A cut leaves the selected glyph as 8-column rows of zeros.
					Assert.All(form.fontInfo[1].Char, row => Assert.Equal("00000000", row));
					Touch(table, 3, MouseButtons.Left);
					Menu(form, "pasteToolStripMenuItem");
					Assert.Equal(original, form.fontInfo[3].Char);

					Touch(table, 0, MouseButtons.Left);
					Menu(form, "copyToolStripMenuItem");
					Touch(table, 2, MouseButtons.Left);
					Menu(form, "pasteToolStripMenuItem");
					Assert.Equal(form.fontInfo[0].Char, form.fontInfo[2].Char);
					// The pasted glyph is a separate object, so later edits to one do not change
					// the other.
					Assert.NotSame(form.fontInfo[0], form.fontInfo[2]);

					// reset brings back the glyph as loaded, padding and all
					Touch(table, 3, MouseButtons.Left);
					var loaded = form.fontInfo[3].Char.ToList();
					// Editor position 0 sets row 0, column 0 of glyph 3 before the move.
					Touch(Find<CharTableControl>(form), 0, MouseButtons.Left);
					Menu(form, "moveLeftToolStripMenuItem");
					Menu(form, "resetToolStripMenuItem");
					Assert.Equal(loaded, form.fontInfo[3].Char);
					Assert.Equal(Point.Empty, form.fontInfo[3].Padding);
				}
			});
		}

		[Fact]
		public void ImportTakesBlackPixelsOfABitmapAndFillsTheFontSize()
		{
			Ui.Run(() =>
			{
				var path = Path.Combine(dir, "glyph.png");
				// The bitmap is 4x3 and white, with a black pixel at (1, 2) and a gray one at (3,
				// 0).
				using (var bitmap = new Bitmap(4, 3))
				{
					using (var g = Graphics.FromImage(bitmap)) g.Clear(Color.White);
					bitmap.SetPixel(1, 2, Color.Black);
					bitmap.SetPixel(3, 0, Color.Gray);
					bitmap.Save(path, System.Drawing.Imaging.ImageFormat.Png);
				}
				using (var form = Start("-fs:8x16"))
				{
					form.ImportBitmap(path);
					var glyph = form.fontInfo[0].Char;
					// The 3-row bitmap fills all 16 rows of the 8x16 font.
					Assert.Equal(16, glyph.Count);
					// Row 0 stays empty, so the gray pixel is not imported.
					Assert.Equal("00000000", glyph[0]);
					Assert.Equal("01000000", glyph[2]);
					// Position 8 * 2 + 1 is row 2, column 1 in the editor.
					Assert.Equal(Color.Black, CellColor(Find<CharTableControl>(form), 8 * 2 + 1));
				}
			});
		}

		[Fact]
		public void CountryChoiceShowsThatCountrysGlyphs()
		{
			Ui.Run(() =>
			{
				using (var form = Start())
				{
					form.OpenFile(Country());
					// Single requires exactly one combo box at the top menu level.
					var combo = form.MainMenuStrip.Items.OfType<ToolStripComboBox>().Single();
					Assert.Equal(new object[] { "Other...", "GERMANY" }, combo.Items.Cast<object>());
					// The GERMANY and #else versions of glyph 1 count as one glyph.
					Assert.Equal(3, form.fontInfo.Count);
					combo.SelectedItem = "GERMANY";
					Assert.Equal("GERMANY", form.fontInfo.country);
					// Format2 words are stored with the bit order reversed: 0x0040 is pixel 6 of row 0
					Assert.Equal("0000001000000000", form.fontInfo[1].Char[0]);
					combo.SelectedItem = "Other...";
					Assert.Equal("0000010000000000", form.fontInfo[1].Char[0]);
				}
			});
		}

		[Fact]
		public void Format2WithACountryBlockSavesAndReopensTheSame()
		{
			Ui.Run(() =>
			{
				var font = Load(Country());
				// Save writes back to the path the font was loaded from.
				font.Save();
				var lines = File.ReadAllLines(font.fileName);
				Assert.Contains("#if COUNTRY == COUNTRY_GERMANY", lines);
				Assert.Contains("#else", lines);
				Assert.Contains("#endif", lines);
				// each branch's glyph carries its own code, which the character upload reads
				Assert.StartsWith("/*   0x01 ( 1) */", lines[Array.IndexOf(lines, "#if COUNTRY == COUNTRY_GERMANY") + 2]);
				Assert.StartsWith("/*   0x01 ( 1) */", lines[Array.IndexOf(lines, "#else") + 2]);
				var again = Load(font.fileName);
				Assert.Equal(FormatTypes.Format2, again.formatType);
				foreach (var country in new[] { "Other...", "GERMANY" })
				{
					// Both fonts are switched to each country in turn, so both branches are
					// checked after the round trip.
					font.country = again.country = country;
					for (int i = 0; i < 3; i++) Assert.Equal(font[i].Char, again[i].Char);
				}

				// a country's block may hold more glyphs than its #else block
				var longer = Load(Write("CP852_8x16.fnt", "#if COUNTRY == COUNTRY_GERMANY", Rows8(0x40, "X4") + ",", Rows8(0x50, "X4") + ",",
					"#else", Rows8(0x20, "X4") + ",", "#endif"));
				longer.Save();
				again = Load(longer.fileName);
				longer.country = again.country = "GERMANY";
				// Under GERMANY the font has two glyphs, although the #else block holds only one.
				Assert.Equal(2, again.Count);
				for (int i = 0; i < 2; i++) Assert.Equal(longer[i].Char, again[i].Char);
			});
		}

		[Fact]
		public void Format1SavesItsOffsetTableAndReopensTheSame()
		{
			Ui.Run(() =>
			{
				var plain = Load(Plain8());
				// the simple layout: a byte array with an offset table; glyphs 0 and 2 share their rows
				var rows = new[] { Rows8(0, "X2"), Rows8(16, "X2") };
				// The offsets count bytes: one 8x16 glyph 1 byte wide takes 16 bytes, so 0x0010 is
				// the second row block. The third offset, 0x0000, makes glyph 2 reuse glyph 0's
				// rows.
				var path = Write("CP_437_Test_8x16.fnt", "static const byte Test_8x16_Characters [] =", "{",
					"\t" + rows[0] + ",", "\t" + rows[1] + ",", "};", "", "static const BitmapFont TestFont_8x16 =", "{",
					"\t8,\t\t// Bitmap width in pixels", "\t16,\t\t// Bitmap height in pixels", "\t1,\t\t// Bitmap width in bytes", "",
					"\t// Character offset table", "\t{", "\t0x0000, 0x0010, 0x0000, ", "\t},", "", "\t(byte*) Test_8x16_Characters", "};");
				var font = Load(path);
				Assert.Equal(FormatTypes.Format1, font.formatType);
				// There are three glyphs, one for each offset, from only two blocks of row data.
				Assert.Equal(3, font.Count);
				// Glyph 1 here and glyph 1 of Plain8 both start at seed 16, so their rows match.
				Assert.Equal(plain[1].Char, font[1].Char);
				Assert.Equal(font[0].Char, font[2].Char);

				font.Save();
				var saved = File.ReadAllLines(path);
				Assert.Contains("\t0x0000, 0x0010, 0x0000, ", saved);
				Assert.Equal(2, saved.Count(l => l.Contains("*/")));
				var again = Load(path);
				for (int i = 0; i < 3; i++) Assert.Equal(font[i].Char, again[i].Char);
			});
		}

		[Fact]
		public void EightBitLayoutSavesAndReopensTheSame()
		{
			Ui.Run(() =>
			{
				using (var form = Start())
				{
					form.OpenFile(Plain8());
					// Position 7 is row 0, column 7 of glyph 0, whose row 0 was 0x00.
					Touch(Find<CharTableControl>(form), 7, MouseButtons.Left);
					Menu(form, "saveToolStripMenuItem");
					var again = Load(Path.Combine(dir, "CP437_8x16.fnt"));
					Assert.Equal("00000001", again[0].Char[0]);
					for (int i = 1; i < 4; i++) Assert.Equal(form.fontInfo[i].Char, again[i].Char);
					// Each line must be a comment with the character and its code, then a tab and
					// 16 lowercase two-digit hex bytes, each followed by a comma.
					Assert.All(File.ReadAllLines(again.fileName), l => Assert.Matches(@"^/\* . 0x0\d \( ?\d?\) \*/\t(0x[0-9a-f]{2}, ){15}0x[0-9a-f]{2},$", l));
				}
			});
		}

		[Fact]
		public void NewFontFromTheCommandLineSavesAsAReadableFormat2File()
		{
			Ui.Run(() =>
			{
				using (var form = Start("-fs:12x24"))
				{
					// A new font has 256 glyphs, and the save writes one line for each.
					Assert.Equal(256, form.fontInfo.Count);
					Touch(Find<CharTableControl>(form), 11, MouseButtons.Left);
					var path = Path.Combine(dir, "CP437_12x24.fnt");
					form.SaveAs(path);
					var lines = File.ReadAllLines(path);
					Assert.Equal(256, lines.Length);
					// Pixel k is stored as bit k, so pixel 11 of row 0 becomes 1 << 11 = 0x0800;
					// row 1 is 0x0000.
					Assert.StartsWith("/*   0x00 ( ) */\t0x0800, 0x0000,", lines[0]);
					// Glyph 0x41 is labeled with its character A and the decimal code 65.
					Assert.StartsWith("/* A 0x41 ( 65) */\t", lines[0x41]);
					var again = Load(path);
					Assert.Equal(FormatTypes.Format2, again.formatType);
					Assert.Equal(256, again.Count);
					Assert.Equal('1', again[0].Char[0][11]);
				}
				// a glyph wider than one 16-bit word keeps its last columns
				using (var form = Start("-fs:20x24"))
				{
					Touch(Find<CharTableControl>(form), 18, MouseButtons.Left);
					var path = Path.Combine(dir, "CP437_20x24.fnt");
					form.SaveAs(path);
					// Twenty columns take two words for each row; pixel 18 is bit 18 - 16 = 2 of
					// the second word, which gives 0x0004.
					Assert.StartsWith("/*   0x00 ( ) */\t0x0000, 0x0004, 0x0000,", File.ReadAllLines(path)[0]);
					Assert.Equal('1', Load(path)[0].Char[0][18]);
				}
			});
		}
	}
}
