/*
 * Plain data holders for firmware images and applications; FirmwareInfo keeps versions, file name
 * and start/end positions of the firmware and two bootloader regions as strings, Info groups both
 * kinds in lists, and SoftwareType tells the two kinds apart.
 */
namespace PrinterConfigurator.FWUploader
{
    public class FirmwareInfo
    {
        public string Name;
        public string Version;
        public string BootloaderVersion;
        public string FileName;
        public string StartFWPosition;
        public string EndFWPosition;
        public string StartBootloader1Position;
        public string EndBootloader1Position;
        public string StartBootloader2Position;
        public string EndBootloader2Position;
    }
    public class AppInfo
    {
        public string Name;
        public string Version;
        public string FileName;
    }
    public class Info
    {
        /// <summary>
        /// Both lists start empty rather than null, so entries can be added at once.
        /// </summary>
        public System.Collections.Generic.List<FirmwareInfo> Firmwares = new System.Collections.Generic.List<FirmwareInfo>();
        public System.Collections.Generic.List<AppInfo> Applications = new System.Collections.Generic.List<AppInfo>();
    }
    public enum SoftwareType
    {
        Application,
        Firmware
    }
}
