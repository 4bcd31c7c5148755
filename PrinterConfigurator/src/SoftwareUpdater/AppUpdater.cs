using System.Diagnostics;
using System.Reflection;

namespace PrinterConfigurator.SoftwareUpdater
{
    /// <summary>
    /// Class for manage software update.
    /// </summary>
    class AppUpdater : Updater
    {
        private AppInfo AppUpdate { get; set; }

        /// <summary>
        /// Function will return true if software is update is available.
        /// </summary>
        /// <param name="update">Version of software that is available</param>
        /// <returns>True if software update is available</returns>
        public bool CheckForUpdate(out System.Version update)
        {
            this.AppUpdate = null;

            update = null;

            // Get latest available application from server
            var latestSoft = GetLatestApplication();

            // Check if application needs update
            if (Assembly.GetEntryAssembly().GetName().Version < latestSoft.Version)
            {
                this.AppUpdate = latestSoft;
                update = latestSoft.Version;
            }

            return (update != null);
        }

        /// <summary>
        /// Function will update software. It will download installer, install new application version and kill current process.
        /// </summary>
        public void Update()
        {
            string installerFile = DownloadFile(this.AppUpdate);

            // Create and run software installer
            Process proc = new Process();
            proc.StartInfo.FileName = "msiexec";
            proc.StartInfo.Arguments = "/i \"" + installerFile + "\"";
            proc.Start();

            // Close software
            System.Diagnostics.Process.GetCurrentProcess().Kill();
        }
    }
}
