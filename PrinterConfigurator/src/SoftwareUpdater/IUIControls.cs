namespace PrinterConfigurator.SoftwareUpdater
{
    /// <summary>
    /// What the updaters need from the window: the address ranges, the list choice, the printer
    /// connection and a progress display.
    /// </summary>
    internal interface IUIControls
    {
        bool IsShowList();

        string[] GetFwRanges();

        string[] GetBt1Ranges();

        string[] GetBt2Ranges();

        byte[] WorkWith(byte[] bytes, bool read, int timeout);

        IUIProgress Progress { get; }
    }

    /// <summary>
    /// A progress display: Set gives the number of steps, Infinite shows an operation of unknown length.
    /// </summary>
    internal interface IUIProgress
    {
        string Msg { get; set; }

        void Set(int max);

        void Increment();

        void Infinite(bool infinite);

        void End();
    }
}
