/*
 * Shared helpers for the updaters. They choose a local .bin file and read its bootloader or
 * firmware version from the file name or from fixed offsets in the content. They also fetch
 * package lists through UpdateInfo and download a package to a temporary file. Each list helper
 * builds a new UpdateInfo, so every call downloads the list again.
 */
using PrinterConfigurator.FWUploader;
using PrinterConfigurator.Properties;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace PrinterConfigurator.SoftwareUpdater
{
	internal abstract class Updater
	{
		/// <summary>
		/// Captures the firmware digits as group 1 (fw) and the bootloader digits as group 2 (bt).
		/// </summary>
		private readonly string REGEX_FW_FILE = @"TH_FW(?'fw'\d+)_BL(?'bt'\d+)\.bin";

		private static readonly long BT1_OFFSET = 10176;

		private static readonly long FW_OFFSET = 66576;

		protected FileDialog LoadFromFile()
		{
			var fd = new OpenFileDialog()
			{
				RestoreDirectory = true,
				DefaultExt = "bin",
				Filter = "BIN file|*.bin",
				Title = "Select Firmware File"
			};
			if (fd.ShowDialog() != DialogResult.OK)
			{
				return null;
			}
			return fd;
		}

		/// <summary>
		/// The file name wins, and the content at BT1_OFFSET is tried only when the name gives no
		/// version; if neither works it throws.
		/// </summary>
		protected Version GetFileBtVersion(string pathToFile)
		{
			string filename = Path.GetFileName(pathToFile);
			if (ParseFilename(filename, 2, out Version versionFromFile))
			{
				return versionFromFile;
			}
			if (ParseFileContent(pathToFile, BT1_OFFSET, out versionFromFile))
			{
				return versionFromFile;
			}
			throw new BootloaderUpdateException("Failed to get Bootloader's version while parsing file! Please check the file.");
		}

		protected Version GetFileFwVersion(string pathToFile)
		{
			string filename = Path.GetFileName(pathToFile);
			if (ParseFilename(filename, 1, out Version versionFromFile))
			{
				return versionFromFile;
			}
			if (ParseFileContent(pathToFile, FW_OFFSET, out versionFromFile))
			{
				return versionFromFile;
			}
			throw new FirmwareUpdateException("Failed to get Firmwares's version while was parsing file! Please check the file.");
		}

		private bool ParseFilename(string filename, int groupNum, out Version version)
		{
			Regex reg = new Regex(REGEX_FW_FILE);
			Match m = reg.Match(filename);
			string versionStr = string.Empty;
			if (m.Success)
			{
				if (groupNum == 1)
				{
					string vp = m.Groups[groupNum].Value;
					versionStr = Regex.Replace(vp.Substring(0, vp.Length - 2), ".{1}", "$0.") + vp.Substring(vp.Length - 2);
				}
				else
				{
					versionStr = Regex.Replace(m.Groups[groupNum].Value, ".{2}", "$0.").TrimEnd('.');
				}
			}
			return Version.TryParse(versionStr, out version);
		}

		private bool ParseFileContent(string pathToFile, long offset, out Version version)
		{
			return Version.TryParse(ReadBinaryCountByOffset(pathToFile, offset, 16), out version);
		}
		/// <summary>
		/// Saves the response under the application data folder, in a subfolder named after the
		/// version with a random file name, and returns that path.
		/// </summary>
		protected string DownloadFile<T>(T info) where T : AppInfo
		{
			var http = (HttpWebRequest)WebRequest.Create(UpdateInfo<T>.GetFileUrl(info));
			http.Method = "GET";
			var response = (HttpWebResponse)http.GetResponse();
			var stream = response.GetResponseStream();

			string tempPath = string.Format("{0}\\{1}\\{2}", Utils.GetApplicationDataFolder(), info.Version, Path.GetRandomFileName());
			if (!Utils.CopyFileAsTmp(stream, tempPath, null, response.ContentLength))
			{
				throw new UpdateException("Cannot create a temporary file!");
			}
			return tempPath;
		}

		private static List<FirmwareInfo> GetFirmwares()
		{
			var updateInfo = new UpdateInfo<FirmwareInfo>();
			if (updateInfo == null || !updateInfo.AppList.Any())
			{
				throw new FirmwareUpdateException("Firmware upload list is empty.");
			}
			return updateInfo.AppList;
		}

		/// <summary>
		/// The highest Version wins; an empty list has already thrown in GetFirmwares.
		/// </summary>
		protected static FirmwareInfo GetLatestFirmware()
		{
			return GetFirmwares().OrderBy((FirmwareInfo ai) => ai.Version).Last();
		}

		protected FirmwareInfo SelectFirmwareFromList()
		{
			List<FirmwareInfo> firmwares = GetFirmwares();
			using (var vForm = new VersionForm())
			{
				Utils.PrepareVersions(vForm, firmwares);
				if (vForm.ShowDialog() != DialogResult.OK)
				{
					return null;
				}
				// Returns null when the chosen code matches no listed version.
				return firmwares.FirstOrDefault(a => a.Version == new Version(vForm.SelectedCode));
			}
		}

		protected static List<AppInfo> GetApplications()
		{
			var updateInfo = new UpdateInfo<AppInfo>();
			if (updateInfo == null || !updateInfo.AppList.Any())
			{
				throw new UpdateException("Application upload list is empty.");
			}
			return updateInfo.AppList;
		}

		protected static AppInfo GetLatestApplication()
		{
			return GetApplications().OrderBy((AppInfo ai) => ai.Version).Last();
		}

		/// <summary>
		/// Reads up to count bytes from offset, decodes them with the system default code page and
		/// trims trailing NUL characters; a read past the end of the file gives an empty string.
		/// </summary>
		private string ReadBinaryCountByOffset(string fileName, long offset, int count)
		{
			string s = string.Empty;
			using (var br = new BinaryReader(File.Open(fileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite)))
			{
				br.BaseStream.Seek(offset, SeekOrigin.Begin);
				byte[] verBytes = br.ReadBytes(count);
				s = Encoding.Default.GetString(verBytes);
				s = s.TrimEnd(new char[1]);
			}
			return s;
		}
	}
}
