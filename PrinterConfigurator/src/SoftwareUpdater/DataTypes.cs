/*
 * Package descriptions filled from the server's JSON lists; FirmwareInfo adds a bootloader version
 * and start and end position strings to the name, version and file name.
 */
using System;

namespace PrinterConfigurator.SoftwareUpdater
{
	public class FirmwareInfo:AppInfo
	{
		public Version BootloaderVersion;

		public string StartFWPosition;

		public string EndFWPosition;

		public string StartBootloader1Position;

		public string EndBootloader1Position;

		public string StartBootloader2Position;

		public string EndBootloader2Position;

		public FirmwareInfo() : base() { }
	}

	public class AppInfo
	{
		public string Name;

		public Version Version;

		public string FileName;
	}
}
