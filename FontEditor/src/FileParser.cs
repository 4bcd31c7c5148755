/*
 * Reads a font source file into a FontInfo. The file name gives the encoding, name and glyph size.
 * Each line is stripped of comments and braces, split into hex tokens and converted to row
 * strings, which go into the static hex list grouped by block index and country key while the
 * format is detected from declarations and token widths. ParseBytes must follow ReadFile on the
 * same file: it reads that list and, for Format1, resumes at the static currentLine before cutting
 * strings into glyphs through FontInfo.AddChar.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Collections;

namespace FontEditor
{
    class FileParser
    {
        /// <summary>
        /// One Hashtable per group of conditional blocks, mapping a country name or "Other..." to
        /// its list of row strings; ReadFile rebuilds it for each file.
        /// </summary>
        static List<Hashtable> hex;
        /// <summary>
        /// Index of the line being handled; ParseBytes resumes Format1 reading here, and
        /// ParseException reports it plus one.
        /// </summary>
        static int currentLine;

        public static FontInfo ReadFile(string path)
        {
            FontInfo fontInfo;
            try {
                string filename = Path.GetFileName(path);
                string[] parts = filename.Split(new char[] { 'x', '_', '.' });
                fontInfo = new FontInfo { fileName = path, formatType = FormatTypes.Unknown };
                // Example: "f_1251_Arial_8x16.h" splits into six parts giving encoding 1251, name
                // Arial and size 8 by 16. "cp1251_8x16.c" has four parts, so the encoding comes
                // from the first part without its first two characters.
                if (parts.Length > 5) {
                    fontInfo.encoding = int.Parse(parts[1]);
                    fontInfo.name = parts[2];
                    fontInfo.FontSize = new System.Drawing.Size(int.Parse(parts[3]), int.Parse(parts[4]));
                }
                else if (parts.Length > 3) {
                    fontInfo.encoding = int.Parse(parts[0].Substring(2));
                    fontInfo.name = "";
                    fontInfo.FontSize = new System.Drawing.Size(int.Parse(parts[1]), int.Parse(parts[2]));
                }
                else {
                    throw new Exception();
                }
            }
            catch {
                // A failed number parse or too few name parts both end up as this one message.
                throw new Exception("Unknown file type.");
            }

            fontInfo.lines = File.ReadAllLines(path);

            // Resetting here means a later ParseBytes sees only this file's data.
            hex = new List<Hashtable>();
            LineParser parser = new LineParser { index = 0, country = "Other..." };
            for (int i = 0; i < fontInfo.lines.Length; i++) {
                currentLine = i;
                string line = fontInfo.lines[i];
                // ParseLine yields tokens and may change the group or country. Hex2Bin then files
                // the tokens there, creating the entry even for lines without tokens.
                parser = ParseLine(fontInfo.lines[i], fontInfo, parser);
                parser = Hex2Bin(parser, fontInfo);
                // For Format1, reading stops at the first closing brace. A brace in the literal
                // '}' or followed by a space does not count. ParseBytes continues from this line.
                if (line.Contains("}") && !line.Contains("'}'") && !line.Contains("} ") && fontInfo.formatType == FormatTypes.Format1) {
                    break;
                }
            }
            return fontInfo;
        }

        public static void ParseBytes(FontInfo fontInfo)
        {
            FormatTypes state = fontInfo.formatType;
            // Row strings per glyph, e.g. 2 per row times 16 rows gives 32.
            int length = fontInfo.bytes * fontInfo.FontSize.Height;
            switch (state) {
                case FormatTypes.Format1:
                    for (int lineIndex = currentLine; lineIndex < fontInfo.lines.Length; lineIndex++) {
                        currentLine = lineIndex;
                        string line = fontInfo.lines[lineIndex];
                        switch (state) {
                            case FormatTypes.Format1: 
                                // A BitmapFont line adds its split count, one more than its '{'
                                // count: no brace gives Format1Bitmap, one brace gives
                                // Format1BitmapHeader.
                                if (new Regex(@"\sBitmapFont\s.*_\d{1,2}x\d{1,2}.*").Match(line).Success) {
                                    state += line.Split(new char[] { '{' }).Length;
                                }
                                continue;
                            case FormatTypes.Format1BitmapHeader:
                            case FormatTypes.Format1Bitmap:
                                // Each further '{' advances the state. A line that leaves it at
                                // Format1BitmapHeader is skipped; any other falls through and has
                                // its tokens read as offsets.
                                state += (line.Split(new char[] { '{' }).Length - 1);
                                if (state == FormatTypes.Format1BitmapHeader) {
                                    continue;
                                }
                                break;    
                        }

                        string[] strings = ParseLine(line, fontInfo, new LineParser()).strings;
                        if (strings != null) {
                            foreach (string s in strings) {
                                // Each token is a hex offset into the first group's "Other..."
                                // list. Row r takes fontInfo.bytes entries from offset plus r
                                // times bytes, so 0x20 with 1 byte per row and 16 rows takes
                                // entries 32 to 47. Rows running past the list end are left out.
                                int data = Convert.ToInt32(s, 16);
                                List<string> bytes = new List<string>();
                                for (int i = 0; i < length; i += fontInfo.bytes) {
                                    List<string> h = (List<string>)hex[0]["Other..."];
                                    if (h.Count >= data + i + fontInfo.bytes) {
                                        bytes.Add(string.Join("", h.GetRange(data + i, fontInfo.bytes).ToArray()));
                                    }
                                }
                                fontInfo.AddChar(0, "Other...", bytes);
                            }
                        }

                        // A closing brace outside a char literal ends the bitmap table and the
                        // method.
                        if (line.Contains("}") && !line.Contains("'}'")) {
                            fontInfo.formatType = FormatTypes.Format1;
                            return;
                        }
                    }
                    break;
                default:
                    // Each group and country list is cut into consecutive glyphs of length
                    // entries, each row joining fontInfo.bytes entries; 96 entries with length 32
                    // give three glyphs. The do-while adds one glyph with no rows when a list is
                    // shorter than length.
                    for (int i = 0; i < hex.Count; i++) {
                        foreach (DictionaryEntry item in hex[i]) {
                            int index = 0;
                            List<string> bytes = (List<string>)hex[i][item.Key];
                            do {
                                List<string> li = new List<string>();
                                if (index + length <= bytes.Count) {
                                    for (int j = 0; j < length; j += fontInfo.bytes) {
                                        li.Add(string.Join("", bytes.GetRange(index + j, fontInfo.bytes).ToArray()));
                                    }
                                }
                                fontInfo.AddChar(i, (string)item.Key, li);
                                index += length;
                            } while (index + length <= bytes.Count);
                        }
                    }
                    break;
            }
        }

        private static LineParser ParseLine(string line, FontInfo fontInfo, LineParser parser)
        {
            int start = line.IndexOf("/*");
            int end = line.IndexOf("*/");
            if (start >= 0) {
                line = (end >= 0) ? line.Remove(start, end - start + 2) : line.Remove(start);
            }
            else if (end >= 0) {
                line = line.Substring(end + 2);
            }
            line = line.Contains("//") ? line.Substring(0, line.IndexOf("//")) : line;
            // Only the text between { and } is kept.
            line = line.Contains("{") ? line.Substring(line.IndexOf("{") + 1) : line;
            line = line.Contains("}") ? line.Substring(0, line.IndexOf("}")) : line;
            // Commas become spaces and the 0x prefix goes, leaving bare hex tokens; doubled spaces
            // are reduced once only, and the split drops the empty tokens of longer runs.
            line = line.Replace(",", " ").Replace("0x", "").Replace("  ", " ");
            line = line.Trim();
            parser.strings = null;
            if (fontInfo.formatType == FormatTypes.Unknown) {
                // A byte array declaration with a size such as _8x16_ marks Format1 and is blanked
                // so it yields no tokens. A BitmapFont declaration met while the format is still
                // unknown is rejected.
                Match match = new Regex(@"\sbyte\s.*_\d{1,2}x\d{1,2}_.*").Match(line);
                if (match.Success) {
                    fontInfo.formatType = FormatTypes.Format1;
                    line = "";
                }
                match = new Regex(@"\sBitmapFont\s.*_\d{1,2}x\d{1,2}.*").Match(line);
                if (match.Success) {
                    throw new Exception("Unknown file format");
                }
            }
            if (line.Contains("if COUNTRY == COUNTRY_")) {
                if (fontInfo.formatType == FormatTypes.Format1) {
                    throw new Exception("File contains unsupported data.");
                }
                // The country is the text after the 22-character marker, so "#if COUNTRY ==
                // COUNTRY_RU" gives RU.
                string country = line.Substring(line.IndexOf("if COUNTRY == COUNTRY_") + 22);
                fontInfo.AddCountry(country);
                // If the default list of the current group already holds data, the country block
                // opens a new group so its glyphs stay apart.
                if (parser.country == "Other..." && hex.Count > parser.index && ((List<string>)hex[parser.index][parser.country]).Count > 0) {
                    parser.index++;
                }
                parser.country = country;
            }
            else if (line.Contains("#else")) {
                if (fontInfo.formatType == FormatTypes.Format1) {
                    throw new Exception("File contains unsupported data.");
                }
                parser.country = "Other...";
            }
            else if (line.Contains("#endif")) {
                if (fontInfo.formatType == FormatTypes.Format1) {
                    throw new Exception("File contains unsupported data.");
                }
                parser.country = "Other...";
                // #endif returns to the default key in a fresh group.
                parser.index++;
            }
            else if (line.Length > 0) {
                parser.strings = line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            }
            return parser;
        }

        private static LineParser Hex2Bin(LineParser parser, FontInfo fontInfo)
        {
            // The group and country list are created before any tokens are added, so later lookups
            // by index and key in ParseLine and ParseBytes find them.
            if (hex.Count <= parser.index) {
                hex.Add(new Hashtable());
            }
            if (!hex[parser.index].Contains(parser.country)) {
                hex[parser.index].Add(parser.country, new List<string>());
            }
            if (parser.strings == null) {
                return parser;
            }
            List<string> li = new List<string>();
            for (int j = 0; j < parser.strings.Length; j++) {
                string parsedHex;
                try {
                    // "B8__" tokens keep 8 characters after the first five. Others are hex
                    // converted to a binary string, and a failed conversion raises ParseException
                    // with the 1-based line number.
                    if (parser.strings[j].StartsWith("B8__")) {
                        parsedHex = parser.strings[j].Substring(5).Substring(0, 8);
                    }
                    else {
                        parsedHex = Convert.ToString(Convert.ToInt32(parser.strings[j], 16), 2);
                    }
                }
                catch {
                    throw new ParseException(parser.strings[j], currentLine + 1);
                }
                // Token length decides what is kept; 3-character tokens and unlisted lengths are
                // dropped after conversion.
                switch (parser.strings[j].Length) {
                    case 3:
                        continue;
                    case 2:
                        if (fontInfo.formatType == FormatTypes.Format2) {
                            throw new Exception("File contains unsupported data.");
                        }
                        // A two-digit token is one byte padded to 8 bits, e.g. "0A" gives
                        // "00001010".
                        li.Add(new string('0', 8 - parsedHex.Length) + parsedHex);
                        continue;
                    case 4:
                        // Rows are whole 16-bit words: two bytes up to 16 pixels, four above.
                        fontInfo.bytes = (int)Math.Ceiling(fontInfo.FontSize.Width / 16f) * 2;
                        // Four-digit words fix the format as Format2; once another format is set
                        // they throw.
                        if (fontInfo.formatType == FormatTypes.Unknown) {
                            fontInfo.formatType = FormatTypes.Format2;
                        }
                        if (fontInfo.formatType != FormatTypes.Format2) {
                            throw new Exception("File contains unsupported data.");
                        }
                        // The 16-bit string is reversed before splitting, so "0001" becomes
                        // "10000000" then "00000000".
                        parsedHex = Common.StringReverse(new string('0', 16 - parsedHex.Length) + parsedHex);
                        li.Add(parsedHex.Substring(0, 8));
                        li.Add(parsedHex.Substring(8));
                        continue;
                    case 14:
                        break;
                    default:
                        continue;
                }
                // Any 14-character token switches the format to Format3 and adds its kept
                // characters unchanged.
                fontInfo.formatType = FormatTypes.Format3;
                li.Add(parsedHex);
            }
            ((List<string>)hex[parser.index][parser.country]).AddRange(li);
            return parser;
        }
    }
}
