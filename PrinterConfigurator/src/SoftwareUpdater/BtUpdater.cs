/*
 * Uploads a new bootloader to the printer. It picks a package from the server list, from the
 * user's choice or from a local .bin file, enters bootloader mode and checks versions. Update then
 * builds _cmdUploadList from part of the file, and UploadBootloader sends it command by command,
 * checking the replies. The range checks write StartPos and EndPos, which the file reading then
 * uses, so CheckBtRanges must run before each build. FwUpdater shares these fields and the two
 * mode flags.
 */
using PrinterConfigurator.FWUploader;
using PrinterConfigurator.Properties;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;

namespace PrinterConfigurator.SoftwareUpdater
{
	internal class BtUpdater : Updater, IUpdaterActions
	{
		/// <summary>
		/// Commands in send order; Update clears it in a finally block so each run starts empty.
		/// </summary>
		protected readonly List<Command> _cmdUploadList;

		protected byte[] dataReaded;

		protected Queue<Command> _cmdQueue;

		protected readonly IUIControls _controls;

		/// <summary>
		/// Set when the user accepts a bootloader version that differs from the printer's, and the
		/// firmware path then uploads the bootloader instead. UploadBootloader clears it at the
		/// reset command.
		/// </summary>
		public bool IsBootloaderUploadFirst { get; set; }

		/// <summary>
		/// Lets EnterBootloaderMode send its command only once; it is cleared at the reset command.
		/// </summary>
		public bool IsBootloaderModeEntered { get; set; }

		public FirmwareInfo SelectedFirmware { get; private set; }
		/// <summary>
		/// Inclusive byte offsets in the file of the part to send, written by the range checks.
		/// </summary>
		protected long StartPos = 0x10000;

		protected long EndPos = 0x10000;

		public BtUpdater(IUIControls controls)
		{
			_controls = controls;
			_cmdUploadList = new List<Command>();
			_cmdQueue = new Queue<Command>();
		}

		/// <summary>
		/// Uses the bootloader version of the package that has the highest firmware version.
		/// </summary>
		public virtual bool CheckForUpdate(Version currentBt, out Version update)
		{
			update = GetLatestFirmware().BootloaderVersion;
			return update > currentBt;
		}

		/// <summary>
		/// Returns an empty string when the list is closed without a choice or when ValidateVersion
		/// refuses; failing to enter bootloader mode throws.
		/// </summary>
		public virtual string Download()
		{
			string filePath = string.Empty;
			SelectedFirmware = null;
			if (!_controls.IsShowList())
			{
				SelectedFirmware = GetLatestFirmware();
			}
			else
			{
				SelectedFirmware = SelectFirmwareFromList();
				if (SelectedFirmware == null)
				{
					return filePath;
				}
			}
			if (!EnterBootloaderMode())
			{
				throw new BootloaderUpdateException(Resources.error_cannotEnterBt);
			}
			if (ValidateVersion(SelectedFirmware.BootloaderVersion))
			{
				filePath = DownloadFile(SelectedFirmware);
			}
			return filePath;
		}

		public virtual System.Windows.Forms.FileDialog LoadFile()
		{
			System.Windows.Forms.FileDialog fileBin = LoadFromFile();
			if (fileBin != null)
			{
				if(!EnterBootloaderMode())
				{
					throw new BootloaderUpdateException(Resources.error_cannotEnterBt);
				}
				if (ValidateVersion(GetFileBtVersion(fileBin.FileName)))
				{
					return fileBin;
				}
			}
			return null;
		}

		public virtual void Update(string filename)
		{
			if (string.IsNullOrEmpty(filename))
			{
				throw new BootloaderUpdateException(Resources.error_noFwFileLoaded);
			}
			if(!EnterBootloaderMode())
			{
				throw new BootloaderUpdateException(Resources.error_cannotEnterBt);
			}
			try
			{
				// The side byte picks which range CheckBtRanges reads;
				// PreprocessBootloaderFilePart returns true or throws.
				byte backSideBootloader = GetBackSideBootloader();
				if (PreprocessBootloaderFilePart(backSideBootloader, filename))
				{
					UploadBootloader();
				}
			}
			finally
			{
				_cmdUploadList.Clear();
			}
		}

		/// <summary>
		/// Sends the list in order. Only clear and data-block replies are checked, and any bad or
		/// missing reply throws and stops the rest.
		/// </summary>
		private void UploadBootloader()
		{
			int count;
			if ((count = _cmdUploadList.Count) == 0)
			{
				throw new BootloaderUpdateException(Resources.error_noFwFileLoaded);
			}
			_cmdQueue = new Queue<Command>(_cmdUploadList);
			// The clear command is index 0, so the first data block shows as 1 in the progress
			// text.
			int numOfBlocks = _cmdQueue.Where((Command cmd) => cmd.Equals(MainForm.cmdBootloaderDataBlock)).Count();
			_controls.Progress.Set(count + 1);
			for (int i = 0; i < count; i++)
			{
				Command cmd = _cmdQueue.Dequeue();
				// The reset is last; clearing both flags makes the next run re-enter bootloader
				// mode and take the firmware path.
				if (cmd.Equals(MainForm.cmdResetPrinter))
				{
					IsBootloaderModeEntered = false;
					IsBootloaderUploadFirst = false;
					_controls.Progress.End();
				}
				if (cmd.Equals(MainForm.cmdBootloaderDataBlock))
				{
					_controls.Progress.Infinite(false);
					_controls.Progress.Msg = $"Uploading data blocks {i}/{numOfBlocks} ";
				}
				if (cmd.Equals(MainForm.cmdClearBootloaderArea))
				{
					_controls.Progress.Msg = Resources.msg_erasingFlashMemomy;
					_controls.Progress.Infinite(true);
					dataReaded = _controls.WorkWith(cmd.Bytes, cmd.Read, 2000);
				}
				else if (cmd.Equals(MainForm.cmdBootloaderDataBlock) && i == count - 2)
				{
					// The last data block sits at count - 2, just before the reset, and gets 100
					// as the third WorkWith argument; the clear command gets 2000 and the rest get
					// 0.
					dataReaded = _controls.WorkWith(cmd.Bytes, cmd.Read, 100);
				}
				else
				{
					dataReaded = _controls.WorkWith(cmd.Bytes, cmd.Read, 0);
				}
				if (cmd.Equals(MainForm.cmdClearBootloaderArea) || cmd.Equals(MainForm.cmdBootloaderDataBlock))
				{
					if (dataReaded.Length == 0)
					{
						throw new BootloaderUpdateException("No response for command: " + cmd.Name);
					}
					byte responce = dataReaded[0];
					bool valid = false;
					// A valid reply has at least 4 bytes, an expected code in byte 0, a good CRC
					// and "OK" in bytes 1-2; an 8-byte reply must also have "OK" in bytes 5-6.
					if (dataReaded.Length >= 4 && IsExpectedResponse(cmd, responce))
					{
						valid = (cmd.CheckCRC(dataReaded) && Encoding.ASCII.GetString(dataReaded, 1, 2).Equals("OK"));
						if (dataReaded.Length == 8)
						{
							valid &= (cmd.CheckCRC(dataReaded) && Encoding.ASCII.GetString(dataReaded, 5, 2).Equals("OK"));
						}
					}
					else
					{
						throw new BootloaderUpdateException($"Responce not expected for: {cmd.Name}, responce: {responce}");
					}
					if (!valid)
					{
						throw new BootloaderUpdateException($"Negative response for command: {cmd.Name}, rejected: {responce}");
					}
				}
				_controls.Progress.Increment();
			}
		}

		/// <summary>
		/// Writes the parsed hex values into StartPos and EndPos. Start must be at least 8192, and
		/// end must be at most 0xFFFFF and not below start. Example: "10000" and "1FFFF" give 65536
		/// and 131071.
		/// </summary>
		private bool ValidateBtRanges(string start, string end)
		{
			if (!long.TryParse(start, NumberStyles.HexNumber, null, out StartPos))
			{
				throw new BootloaderUpdateException("Start position must be a Hex number!");
			}
			if (StartPos < 8192)
			{
				throw new BootloaderUpdateException("Start position cannot be less than 0x10000!");
			}
			if (!long.TryParse(end, NumberStyles.HexNumber, null, out EndPos))
			{
				throw new BootloaderUpdateException("End position must be a Hex number!");
			}
			if (StartPos > EndPos)
			{
				throw new BootloaderUpdateException("End position must be more than Start position!");
			}
			if (EndPos > 1048575)
			{
				throw new BootloaderUpdateException("End position must be less than 0xFFFFF!");
			}
			return true;
		}

		/// <summary>
		/// Cuts the range into 256-byte block commands, then puts a clear command first and a reset
		/// last. The clear command holds the CRC-32 of all blocks, so it is built after the loop.
		/// </summary>
		private bool PreprocessBootloaderFilePart(byte backSideBootLoader, string filename)
		{
			uint crc = uint.MaxValue;
			CheckBtRanges(backSideBootLoader);
			// Cutting the shared clear template back to its 8-byte header drops whatever an
			// earlier run appended.
			Array.Resize(ref MainForm.cmdClearBootloaderArea.Bytes, 8);
			using (FileStream fs = new FileStream(filename, FileMode.Open, FileAccess.Read))
			{
				fs.Seek(StartPos, SeekOrigin.Begin);
				byte[] bytes = BitConverter.GetBytes((uint)(EndPos + 1 - StartPos) / 256u);
				using (BinaryReader reader = new BinaryReader(fs, new ASCIIEncoding()))
				{
					uint blockNumber = 0u;
					while (true)
					{
						// Stops once the position passes EndPos or the file ends. Example: 0x10000
						// to 0x100FF gives one block, after which the position is 0x10100.
						if (fs.Position > EndPos)
						{
							break;
						}
						byte[] readBytes = reader.ReadBytes(256);
						if (readBytes.Length == 0)
						{
							break;
						}
						// A short last read is padded with 0xFF up to 256 bytes.
						if (readBytes.Length != 256)
						{
							byte[] pad = Enumerable.Repeat((byte)255, 256 - readBytes.Length).ToArray();
							readBytes = Command.Append(readBytes, pad);
						}
						// Each result is fed back in, starting from uint.MaxValue, so the final
						// CRC covers all blocks in order.
						crc = Utils.calc_crc32(readBytes, crc);
						Command cmdBlockRequest = MainForm.cmdBootloaderDataBlock.Clone();
						// Only the low byte of the block index goes in byte 1.
						bytes = BitConverter.GetBytes(blockNumber++);
						cmdBlockRequest.Bytes[1] = bytes[0];
						cmdBlockRequest.Bytes[2] = 0;
						cmdBlockRequest.Bytes[3] = 0;
						cmdBlockRequest.AppendWithCRC(readBytes);
						_cmdUploadList.Add(cmdBlockRequest);
					}
					// Byte 1 is the side byte. Bytes 4-7 hold the CRC high byte first, since
					// BitConverter gives the low byte first on a little-endian machine.
					MainForm.cmdClearBootloaderArea.Bytes[1] = backSideBootLoader;
					byte[] bytesFinal = BitConverter.GetBytes(crc);
					MainForm.cmdClearBootloaderArea.Bytes[4] = bytesFinal[3];
					MainForm.cmdClearBootloaderArea.Bytes[5] = bytesFinal[2];
					MainForm.cmdClearBootloaderArea.Bytes[6] = bytesFinal[1];
					MainForm.cmdClearBootloaderArea.Bytes[7] = bytesFinal[0];
					MainForm.cmdClearBootloaderArea.AppendWithCRC(new byte[252]);
					_cmdUploadList.Insert(0, MainForm.cmdClearBootloaderArea.Clone());
					_cmdUploadList.Add(MainForm.cmdResetPrinter.Clone());
				}
				return true;
			}
		}

		/// <summary>
		/// 49 selects GetBt1Ranges and 50 selects GetBt2Ranges; any other value, including the 0
		/// from a bad side reply, throws.
		/// </summary>
		private void CheckBtRanges(byte backSideBootLoader)
		{
			string[] result = null;
			if (backSideBootLoader == 49)
			{
				result = _controls.GetBt1Ranges();
			}
			else if (backSideBootLoader == 50)
			{
				result = _controls.GetBt2Ranges();
			}
			else
			{
				throw new BootloaderUpdateException("Incorrect back side bootloader!");
			}
			ValidateBtRanges(result[0], result[1]);
		}

		/// <summary>
		/// Returns reply byte 1. A short reply, a wrong code or a bad CRC gives 0, and an empty
		/// reply throws.
		/// </summary>
		private byte GetBackSideBootloader()
		{
			Command cmdGetActiveBootloaderNum = MainForm.cmdGetActiveBootloaderNum.Clone();
			dataReaded = _controls.WorkWith(cmdGetActiveBootloaderNum.Bytes, cmdGetActiveBootloaderNum.Read, 0);
			if (dataReaded.Length == 0)
			{
				throw new BootloaderUpdateException("No response for command: " + cmdGetActiveBootloaderNum.Name);
			}
			byte responce = dataReaded[0];
			if (dataReaded.Length >= 3 && IsExpectedResponse(cmdGetActiveBootloaderNum, responce) && cmdGetActiveBootloaderNum.CheckCRC(dataReaded))
			{
				return dataReaded[1];
			}
			return 0;
		}

		private bool ValidateVersion(Version btToUpload)
		{
			Version currentBt = GetBtVersion();
			if (currentBt == new Version("0.0.0.0"))
			{
				return Utils.ShowQuestion("Failed to detect current Bootloader version.\n\nContinue?");
			}
			if (currentBt < btToUpload && currentBt < new Version("1.1.0.3"))
			{
				Utils.ShowError("Update is not supported for the Booloader, which version is below 1.1.0.3!\n\nContact support for more info");
				return false;
			}
			if (btToUpload <= new Version("1.0.0.1"))
			{
				Utils.ShowError("Failed to detect uploadable file's Bootloader version.\n\nCheck the file");
				return false;
			}
			if (btToUpload != currentBt)
			{
				if(!Utils.ShowQuestion("The Bootloader's version is different! Should upload the Bootloader first!\n\n" + $"{"Current version:", 17} {currentBt, -13}\n" + $"{"Update version: ", 17} {btToUpload, -13}\n\n" + "Continue?"))
				{
					return false;
				}
				IsBootloaderUploadFirst = true;
			}
			return true;
		}

		/// <summary>
		/// Success means the reply's ASCII text starts with "LOADR BOOT!"; a failure leaves the
		/// flag clear, so the next call retries.
		/// </summary>
		protected bool EnterBootloaderMode()
		{
			if (!IsBootloaderModeEntered)
			{
				dataReaded = _controls.WorkWith(MainForm.cmdEnterBootloaderMode.Bytes, MainForm.cmdEnterBootloaderMode.Read, 0);
				if (dataReaded != null && dataReaded.Length != 0 && Encoding.ASCII.GetString(dataReaded).StartsWith("LOADR BOOT!"))
				{
					IsBootloaderModeEntered = true;
				}
			}
			return IsBootloaderModeEntered;
		}

		private Version GetVersion(Command cmd)
		{
			byte[] readBytes = _controls.WorkWith(cmd.Bytes, cmd.Read, 0);
			if (readBytes.Length == 0)
			{
				throw new BootloaderUpdateException("No response for command: " + cmd.Name);
			}
			if (readBytes.Length < 12 || !Version.TryParse(Encoding.ASCII.GetString(readBytes, 1, 11), out Version result))
			{
				return new Version("0.0.0.0");
			}
			return result;
		}

		protected Version GetBtVersion()
		{
			return GetVersion(MainForm.cmdGetBootloaderVersion.Clone());
		}

		protected Version GetFwVersion()
		{ 
			return GetVersion(MainForm.cmdGetFirmWareVersion.Clone());
		}

		/// <summary>
		/// Lists the reply codes accepted in byte 0 for each command template. Both block kinds
		/// accept 116, and commands not listed give false.
		/// </summary>
		protected bool IsExpectedResponse(Command cmd, byte responceCommand)
		{
			if (cmd.Equals(MainForm.cmdDataBlock) && (responceCommand == 100 || responceCommand == 116))
			{
				return true;
			}
			if (cmd.Equals(MainForm.cmdEraseBlocks) && responceCommand == 101)
			{
				return true;
			}
			if (cmd.Equals(MainForm.cmdBlockCountRequest) && responceCommand == 119)
			{
				return true;
			}
			if (cmd.Equals(MainForm.cmdBootloaderDataBlock) && (responceCommand == 117 || responceCommand == 116))
			{
				return true;
			}
			if (cmd.Equals(MainForm.cmdClearBootloaderArea) && responceCommand == 99)
			{
				return true;
			}
			if (cmd.Equals(MainForm.cmdGetActiveBootloaderNum) && responceCommand == 98)
			{
				return true;
			}
			return false;
		}
	}
}
