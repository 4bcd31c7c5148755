namespace PrinterConfigurator.UserControls
{
    /// <summary>
    /// What a barcode reads from its panel: the text typed as the barcode's data.
    /// </summary>
    public interface IBarcodePanelAction
    {
        string DataField { get; }
    }
}
