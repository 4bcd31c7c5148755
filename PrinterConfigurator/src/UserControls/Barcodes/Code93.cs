namespace PrinterConfigurator.UserControls.Barcodes
{
    /// <summary>
    /// Code 93: Alpha and numeric (excluding function characters) with arbitrary number of digits (input 1)
    /// </summary>
    class Code93 : Barcode
    {
        /// <summary>
        /// Uses the default ASCII parsing, so the payload length equals the input length.
        /// </summary>
        public Code93(IBarcodePanelAction panelActions, int dataMinLength, int dataMaxLength) : base(panelActions,dataMinLength, dataMaxLength)
        {
            Name = "CODE 93";
            Example = "ABC-1234-/+";
            // Selects this type in the system byte, ahead of the length byte.
            barcodeSystem = (byte)'H';
        }
    }
}
