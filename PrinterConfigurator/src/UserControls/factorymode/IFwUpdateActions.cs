namespace PrinterConfigurator.UserControls.factorymode
{
    /// <summary>
    /// The firmware upload that UploadFirmwarePanel's links start: from a file or from the update server.
    /// </summary>
    public interface IFwUpdateActions
    {
        void ExecuteProcessFirmwareFileLoad();

        void ExecuteProcessFirmwareDownload();
    }
}
