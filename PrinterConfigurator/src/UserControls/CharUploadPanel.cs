/*
 * Lets the user choose Font A (12x24) or Font B (8x16), start FontEditor for that size, and turn a
 * chosen .fnt text file into upload commands. The open-file handler calls GetCharacters, which
 * reads the file line by line and passes each data line to ParseCharacterData. ParseCharacterData
 * checks the hex rows against the font's size and repacks the bits column by column. Each
 * non-empty character becomes a Clone of the font's command template with data appended, collected
 * in CmdUploadList. The font in cbFonts must be chosen before opening the file, since it fixes how
 * rows are parsed.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace PrinterConfigurator.UserControls
{
	public partial class CharUploadPanel : UserControl
	{
        private CharacterData[] characterData;
        private readonly Command cmdUploadCharacterA = new Command() { Name = "Upload characters Font A", Complete = false, Read = false, Bytes = new byte[] { 0x1B, 0x26, 0x03 } };
        private readonly Command cmdUploadCharacterB = new Command() { Name = "Upload characters Font B", Complete = false, Read = false, Bytes = new byte[] { 0x1B, 0x26, 0x02 } };
        /// <summary>
        /// Rebuilt on each successful file load, one command per non-empty character in file order;
        /// it keeps the font selected at load time even if cbFonts changes later.
        /// </summary>
        public List<Command> CmdUploadList { get; } = new List<Command>();

        public CharUploadPanel()
        {
            InitializeComponent();
            toolTip.AutoPopDelay = 5000;
            toolTip.InitialDelay = 500;
            toolTip.ReshowDelay = 500;
            // The combo holds the enum values themselves, so SelectedValue returns a boxed
            // CharacterType that the handlers compare or cast directly.
            var types = new List<CharacterType> { CharacterType.FontA, CharacterType.FontB };
            cbFonts.DataSource = types;
        }

        private void linkLabelLaunchFontEditor_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            var dir = Path.GetDirectoryName(Application.ExecutablePath);
            var fileName = Path.Combine(dir, "FontEditor.exe");
            if (!File.Exists(fileName))
            {
                MessageBox.Show(string.Format("{0} was not found in\r\n{1}", "FontEditor.exe", dir), Text, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                // Passes the selected font's cell size as the -fs argument, the same 12x24 or 8x16
                // that ParseCharacterData expects.
                var type = cbFonts.SelectedValue.Equals(CharacterType.FontA) ? "-fs:12x24" : "-fs:8x16";
                var si = new ProcessStartInfo(fileName) { Arguments = type };
                Process.Start(si);
            }
        }

        private void linkLabelOpenFont_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (openFontDialog.ShowDialog(this) == DialogResult.OK)
            {
                try
                {
                    var fontFile = openFontDialog.FileName;
                    var type = (CharacterType)cbFonts.SelectedValue;
                    characterData = GetCharacters(fontFile, type);
                    // Cleared only after GetCharacters has returned, so a file that fails to parse
                    // leaves the earlier commands in place.
                    CmdUploadList.Clear();
                    foreach (var c in characterData)
                    {
                        // Each command is the template bytes followed by the code twice, the width
                        // in columns and the bitmap bytes (36 for Font A, 16 for Font B).
                        var cmd = type.Equals(CharacterType.FontA) ? cmdUploadCharacterA.Clone() : cmdUploadCharacterB.Clone();
                        cmd.Append(c.CharCode); // Character code
                        cmd.Append(c.CharCode);
                        byte size = type.Equals(CharacterType.FontA) ? (byte)12 : (byte)8;
                        cmd.Append(size); // Character size
                        cmd.Append(c.CharBytes); // Character data
                        CmdUploadList.Add(cmd);
                    }
                    tbSelectedFontFile.Show();
                    tbSelectedFontFile.Text = Path.GetFileName(fontFile);
                    toolTip.SetToolTip(tbSelectedFontFile, fontFile);
                }
                catch (Exception ex)
                {
                    characterData = null;
                    MessageBox.Show(ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

		private static CharacterData[] GetCharacters(string fontFile, CharacterType type)
        {
            var charList = new List<CharacterData>();
			using (StreamReader sr = new StreamReader(fontFile))
			{
                var lineNo = 0;
                while (sr.ReadLine() is string line)
				{
					// Blank lines and lines starting with '#' are skipped before counting, so
					// lineNo counts data lines only, and error messages report that count.
					if (line != "" && line.Substring(0, 1) != "#")
                    {
                        lineNo++;
                        var comReg   = new System.Text.RegularExpressions.Regex("/\\*.*\\*/");
                        var mat = comReg.Match(line);
                        var comment = mat.Success ? mat.Value : "";
                        byte charCode = 0;
                        mat = System.Text.RegularExpressions.Regex.Match(comment, "0x(?<CHAR_CODE>[0-9a-fA-F][0-9a-fA-F])");
                        if (mat.Success && mat.Groups["CHAR_CODE"].Success)
                        {
                            charCode = Convert.ToByte(mat.Groups["CHAR_CODE"].Value, 16);
                        }
                        line = comReg.Replace(line, "");
                        line = line.Replace("\t", "").Replace(" ", "");
                        // A line of blanks or of a comment alone holds no data: it is no data line.
                        if (line.Length == 0)
                        {
                            lineNo--;
                            continue;
                        }
                        // One trailing comma is dropped so Split yields exactly height fields.
                        if (line[line.Length - 1] == ',') line = line.Remove(line.Length - 1, 1); // Remove last ','
                        
                        // cd stays null for codes 0x7E and up and for all-blank characters, and
                        // such lines add nothing.
                        CharacterData cd = null;
                        if (charCode < 0x7E) // Skip more than LCD character
                        {
                            cd = ParseCharacterData(line, lineNo, type);
                        }
                        if (cd != null)
                        {
                            cd.CharCode = charCode;
                            charList.Add(cd);
                        }
					}
				}
            }
            return charList.ToArray();
        }
        /// <summary>
        /// Expects exactly height comma-separated hex numbers, one per pixel row, each within width
        /// bits (at most 0xFFF or 0xFF); otherwise it throws with the data line number. Returns
        /// null when every row is zero.
        /// </summary>
        private static CharacterData ParseCharacterData(string line, int lineNo, CharacterType type)
        {
            var byteArray = line.Split(',');
            int width, height, max;
            if (type == CharacterType.FontA)
            {
                width = 12;
                height = 24;
                max = 0xFFF;
            }
            else
            {
                width = 8;
                height = 16;
                max = 0xFF;
            }
            if (byteArray.Length != height) throw new Exception(string.Format("Wrong character format at line {0}", lineNo));
            var empty = true;
            var matrix = new bool[width, height];
            for (int row = 0; row < height; row++)
            {
                var num = Convert.ToInt32(byteArray[row], 16);
                if (num > max) throw new Exception(string.Format("Wrong character format at position {0}:{1}", lineNo, byteArray[row]));
                if (num > 0) empty = false;
                // Bit j of the row value becomes column j, so bit 0 maps to column 0.
                for (int j = 0; j < width; j++)
                {
                    matrix[j, row] = GetBit(num, j);
                }
            }
            if (empty) return null;

            // Convert into byte array
            var charArr = new byte[width * (height / 8)];
            // Output is column-major: each column takes height/8 bytes, with the top pixel of each
            // 8-row group in the high bit. For Font A, x=1, y=10 gives p = 1*3 + 10/8 = 4 and
            // offset = 7 - 10%8 = 5, so that pixel is bit 5 of byte 4.
            for (var x = 0; x < width; x++)
            {
                for (var y = 0; y < height; y++)
                {
                    var p = x * (height / 8) + (y / 8);
                    var offset = ((7 - y % 8));
                    var bit = matrix[x, y];
                    charArr[p] = (byte)SetBit(charArr[p], offset, bit);
                }
            }
            return new CharacterData() { Type = type, CharBytes = charArr };
        }

        private static bool GetBit(int num, int N)
        {
            var bitMask = 1 << N;
            return (num & bitMask) != 0;
        }
        /// <summary>
        /// Callers cast the result back to byte, which holds because N is 0 to 7 there.
        /// </summary>
        private static int SetBit(int num, int N, bool Value)
        {
            var bitMask = 1 << N;
            return Value ? (num | bitMask) : (num & ~bitMask);
        }

        private void cbFonts_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Keeps the label in step with the sizes ParseCharacterData checks for the chosen
            // font.
            if (cbFonts.SelectedValue.Equals(CharacterType.FontA))
            {
                labelAllowedFontSize.Text = "Allowed font size: 12x24";
            }
            else
            {
                labelAllowedFontSize.Text = "Allowed font size: 8x16";
            }
        }
    }
}
