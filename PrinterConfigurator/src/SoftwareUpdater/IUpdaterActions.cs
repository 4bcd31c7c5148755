using System;
using System.Windows.Forms;

namespace PrinterConfigurator.SoftwareUpdater
{
    /// <summary>
    /// The steps of a printer software update: get the file, from the server or the disk, then upload it.
    /// </summary>
    internal interface IUpdaterActions
    {
        string Download();

        FileDialog LoadFile();

        void Update(string filename);

        bool CheckForUpdate(Version current, out Version update);
    }
}
