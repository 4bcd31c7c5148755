namespace PrinterConfigurator.UserControls
{
    /// <summary>
    /// The printer's two built-in fonts that user characters can replace: Font A is 12x24, Font B 8x16.
    /// </summary>
    public enum CharacterType
    {
        FontA,
        FontB
    }

    /// <summary>
    /// One user character parsed from a font file: its code and its column-major dot bytes.
    /// </summary>
    public class CharacterData
    {
        public CharacterType Type;
        public byte CharCode;
        public byte[] CharBytes;
    }
}
