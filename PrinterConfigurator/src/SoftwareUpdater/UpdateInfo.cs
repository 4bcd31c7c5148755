/*
 * Downloads and parses the server's JSON list of firmware or application packages and builds
 * download URLs for them. The type argument alone chooses between the firmware and software paths
 * and sets the JSON key.
 */
using Newtonsoft.Json.Linq;
using PrinterConfigurator.FWUploader;
using PrinterConfigurator.Properties;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;

namespace PrinterConfigurator.SoftwareUpdater
{
	public class UpdateInfo<T>
	{
		private static readonly string firmwareURL = $"{Settings.Default.UpdateServer}TH508/Firmware/";

		private static readonly string firmwareListFile = "firmwarelist.json";

		private static readonly string softwareURL = $"{Settings.Default.UpdateServer}TH508/Software/";

		private static readonly string softwareListFile = "softwarelist.json";

		private static readonly string JSON_HEADER_FIRMWARES = "Firmwares";

		private static readonly string JSON_HEADER_APPLICATIONS = "Applications";

		private List<T> _appList;

		/// <summary>
		/// Fetched on first read and kept for the life of this instance; a download or parse
		/// failure throws out of the getter and leaves the list unset.
		/// </summary>
		public List<T> AppList
		{
			get
			{
				if(_appList == null)
				{
					_appList = GetAppList();
				}
				return _appList;
			}
			private set
			{
				_appList = value;
			}
		}

		private List<T> GetAppList()
		{
			// FirmwareInfo reads firmwarelist.json under the "Firmwares" key; any other T reads
			// softwarelist.json under "Applications".
			string url_file = typeof(T) == typeof(FirmwareInfo) ? firmwareURL + WebUtility.UrlEncode(firmwareListFile) : softwareURL + WebUtility.UrlEncode(softwareListFile);
			string typeTOParse = typeof(T) == typeof(FirmwareInfo) ? JSON_HEADER_FIRMWARES : JSON_HEADER_APPLICATIONS;
			using(WebClient client = new WebClient())
			{
				return JObject.Parse(client.DownloadString(url_file))[typeTOParse].Children().Select((JToken o) => o.ToObject<T>()).ToList();
			}
		}

		/// <summary>
		/// Firmware files sit directly under the firmware folder. Application files sit in a folder
		/// named after their version, with a URL-encoded file name.
		/// </summary>
		public static string GetFileUrl(T info)
		{
			if (typeof(T) == typeof(FirmwareInfo))
			{
				FirmwareInfo firmware = info as FirmwareInfo;
				return $"{UpdateInfo<T>.firmwareURL}{firmware.FileName}";
			}
			AppInfo app = info as AppInfo;
			return $"{UpdateInfo<T>.softwareURL}{app.Version}/" + WebUtility.UrlEncode(app.FileName);
		}
	}
}
