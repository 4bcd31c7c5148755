/*
 * Uploads printer firmware by reusing the bootloader updater's download, file choice and mode
 * handling, and adds a firmware version check. When the base check sets IsBootloaderUploadFirst,
 * Download, LoadFile and Update skip the firmware steps, and Update uploads the bootloader from
 * the same file instead. Otherwise Update validates the firmware range into StartPos and EndPos
 * and builds a block-count command, an erase command, the data blocks and a reset. It then sends
 * them and checks each reply.
 */
using PrinterConfigurator.FWUploader;
using PrinterConfigurator.Properties;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace PrinterConfigurator.SoftwareUpdater
{
	internal sealed class FwUpdater : BtUpdater
	{
		public bool IsUpdateAvailable
		{
			get; set;
		}

		public FwUpdater(IUIControls controls) : base(controls)
		{
		}

		/// <summary>
		/// Compares the highest listed firmware version with currentFw.
		/// </summary>
		public override bool CheckForUpdate(Version currentFw, out Version update)
		{
			update = GetLatestFirmware().Version;
			return update > currentFw;
		}

		/// <summary>
		/// The base call has already run the bootloader check; null means a cancel, a refusal or an
		/// empty path.
		/// </summary>
		public override string Download()
		{
			string filePath = base.Download();
			if(string.IsNullOrEmpty(filePath))
			{
				return null;
			}
			if(IsBootloaderUploadFirst)
			{
				return filePath;
			}
			if (ValidateVersion(SelectedFirmware.Version))
			{
				return filePath;
			}
			return null;
		}

		public override System.Windows.Forms.FileDialog LoadFile()
		{
			var fileBin = base.LoadFile();
			if (fileBin != null)
			{
				if (IsBootloaderUploadFirst)
				{
					return fileBin;
				}
				if (ValidateVersion(GetFileFwVersion(fileBin.FileName)))
				{
					return fileBin;
				}
			}
			return null;
		}

		public override void Update(string filename)
		{
			if (string.IsNullOrEmpty(filename))
			{
				throw new FirmwareUpdateException(Resources.error_noFwFileLoaded);
			}
			if (!EnterBootloaderMode())
			{
				throw new FirmwareUpdateException(Resources.error_cannotEnterBt);
			}
			// When the bootloader must go first, this call uploads only the bootloader from the
			// same file. The firmware needs another Update once UploadBootloader has cleared the
			// flag.
			if (IsBootloaderUploadFirst)
			{
				base.Update(filename);
				return;
			}
			try
			{
				// Element 0 is the start and element 1 the end, both as hex text.
				var ranges = _controls.GetFwRanges();
				if (ValidateFwRange(ranges[0], ranges[1]))
				{
					PreprocessFirmwareFilePart(filename);
					UploadFirmware();
				}
			}
			finally
			{
				_cmdUploadList.Clear();
			}
		}

		private bool ValidateVersion(Version fwToUpload)
		{
			Version currentFw = GetFwVersion();
			if (currentFw == new Version("0.0.0.0"))
			{
				return Utils.ShowQuestion("Failed to detect current Firmware version.\n\nContinue?");
			}
			if (fwToUpload <= new Version("1.0.0.1"))
			{
				Utils.ShowError("File's Firmware version cannot be lower than 1.0.0.1!\n\nPlease, check the file!");
				return false;
			}
			if (fwToUpload <= currentFw && !Utils.ShowQuestion("The current Firmware is up-to-date:\n\n" + $"{"Current version:", -17} {currentFw, -12}\n" + $"{"Update version:", -17} {fwToUpload, -12}\n\n" + "Continue?"))
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Same steps as the bootloader range check, but bounded to 65536 through 0x1FFFFF
		/// (2097151). Example: "10000" and "1FFFFF" give 65536 and 2097151.
		/// </summary>
		private bool ValidateFwRange(string start, string end)
		{
			if (!long.TryParse(start, NumberStyles.HexNumber, null, out StartPos))
			{
				throw new FirmwareUpdateException("Start position must be a Hex number!");
			}
			if (StartPos < 65536)
			{
				throw new FirmwareUpdateException("Start position cannot be less than 0x10000!");
			}
			if (!long.TryParse(end, NumberStyles.HexNumber, null, out EndPos))
			{
				throw new FirmwareUpdateException("End position must be a Hex number!");
			}
			if (StartPos > EndPos)
			{
				throw new FirmwareUpdateException("End position must be more than Start position!");
			}
			if (EndPos > 2097151)
			{
				throw new FirmwareUpdateException("End position must be less than 0x1FFFFF!");
			}
			return true;
		}

		/// <summary>
		/// Builds the block-count request, the erase, the data blocks and the reset, in that order.
		/// The count request carries the block count and the CRC-32 of all blocks, so its CRC bytes
		/// are set after the loop.
		/// </summary>
		private void PreprocessFirmwareFilePart(string filename)
		{
			uint crc = uint.MaxValue;
			// Cutting the shared template back to its 8-byte header drops anything appended on an
			// earlier run.
			Array.Resize(ref MainForm.cmdBlockCountRequest.Bytes, 8);
			using (FileStream fs = new FileStream(filename, FileMode.Open, FileAccess.Read))
			{
				fs.Seek(StartPos, SeekOrigin.Begin);
				// The loop below sends a last, padded block for a range that ends inside one.
				byte[] bytes = BitConverter.GetBytes((uint)(EndPos + 256 - StartPos) / 256u);
				// Bytes 1-3 hold the count high byte first, taken from BitConverter's
				// low-byte-first order on a little-endian machine.
				MainForm.cmdBlockCountRequest.Bytes[1] = bytes[2];
				MainForm.cmdBlockCountRequest.Bytes[2] = bytes[1];
				MainForm.cmdBlockCountRequest.Bytes[3] = bytes[0];
				using (BinaryReader reader = new BinaryReader(fs, new System.Text.ASCIIEncoding()))
				{
					uint blockNumber = 0;
					while (true)
					{
						if (fs.Position > EndPos)
						{
							break;
						}
						byte[] readBytes = reader.ReadBytes(256);
						if (readBytes.Length == 0)
						{
							break;
						}
						if (readBytes.Length != 256)
						{
							byte[] pad = Enumerable.Repeat((byte)255, 256 - readBytes.Length).ToArray();
							readBytes = Command.Append(readBytes, pad);
						}
						crc = Utils.calc_crc32(readBytes, crc);
						Command cmdBlockRequest = MainForm.cmdDataBlock.Clone();
						bytes = BitConverter.GetBytes(blockNumber++);
						// The block index fills bytes 1-3, high byte first.
						cmdBlockRequest.Bytes[1] = bytes[2];
						cmdBlockRequest.Bytes[2] = bytes[1];
						cmdBlockRequest.Bytes[3] = bytes[0];
						cmdBlockRequest.AppendWithCRC(readBytes);
						_cmdUploadList.Add(cmdBlockRequest);
					}
					byte[] bytesFinal = BitConverter.GetBytes(crc);
					MainForm.cmdBlockCountRequest.Bytes[4] = bytesFinal[3];
					MainForm.cmdBlockCountRequest.Bytes[5] = bytesFinal[2];
					MainForm.cmdBlockCountRequest.Bytes[6] = bytesFinal[1];
					MainForm.cmdBlockCountRequest.Bytes[7] = bytesFinal[0];
					MainForm.cmdBlockCountRequest.AppendWithCRC(new byte[252]);
					// Inserting the erase and then the count at index 0 leaves the count request
					// first and the erase second.
					_cmdUploadList.Insert(0, MainForm.cmdEraseBlocks.Clone());
					_cmdUploadList.Insert(0, MainForm.cmdBlockCountRequest.Clone());
					_cmdUploadList.Add(MainForm.cmdResetPrinter.Clone());
				}
			}
		}

		/// <summary>
		/// Sends the list in order and checks replies to the count, erase and data-block commands.
		/// An unexpected code, a bad CRC or a missing "OK" throws a negative-response error.
		/// </summary>
		private void UploadFirmware()
		{
			int count;
			if ((count = _cmdUploadList.Count) == 0)
			{
				throw new FirmwareUpdateException(Resources.error_noFwFileLoaded);
			}
			_cmdQueue = new Queue<Command>(_cmdUploadList);
			int numOfBlocks = _cmdQueue.Where((Command cmd) => cmd.Equals(MainForm.cmdDataBlock)).Count();
			_controls.Progress.Set(count + 1);
			for (int i = 0; i < count; i++)
			{
				Command cmd = _cmdQueue.Dequeue();
				if (cmd.Equals(MainForm.cmdResetPrinter))
				{
					// Clearing this flag makes the next run send the enter command again;
					// IsBootloaderUploadFirst is left as it is.
					IsBootloaderModeEntered = false;
					_controls.Progress.End();
				}
				if (cmd.Equals(MainForm.cmdDataBlock))
				{
					_controls.Progress.Msg = $"Uploading data blocks {i - 1}/{numOfBlocks} ";
				}
				if (cmd.Equals(MainForm.cmdEraseBlocks))
				{
					_controls.Progress.Msg = Resources.msg_erasingFlashMemomy;
					_controls.Progress.Infinite(true);
					// The erase gets 10000 as the third WorkWith argument and shows an endless
					// progress bar meanwhile; the last data block, at count - 2 just before the
					// reset, gets 100.
					dataReaded = _controls.WorkWith(cmd.Bytes, cmd.Read, 10000);
					_controls.Progress.Infinite(false);
				}
				else if (cmd.Equals(MainForm.cmdDataBlock) && i == count - 2)
				{
					dataReaded = _controls.WorkWith(cmd.Bytes, cmd.Read, 100);
				}
				else
				{
					dataReaded = _controls.WorkWith(cmd.Bytes, cmd.Read, 0);
				}
				if (cmd.Equals(MainForm.cmdBlockCountRequest) || cmd.Equals(MainForm.cmdDataBlock) || cmd.Equals(MainForm.cmdEraseBlocks))
				{
					if (dataReaded.Length == 0)
					{
						throw new FirmwareUpdateException("No response for command: " + cmd.Name);
					}
					bool valid = false;
					byte responce = dataReaded[0];
					if (dataReaded.Length >= 4 && IsExpectedResponse(cmd, responce))
					{
						valid = (cmd.CheckCRC(dataReaded) && System.Text.Encoding.ASCII.GetString(dataReaded, 1, 2).Equals("OK"));
						if (dataReaded.Length == 8)
						{
							valid &= (cmd.CheckCRC(dataReaded) && System.Text.Encoding.ASCII.GetString(dataReaded, 5, 2).Equals("OK"));
						}
					}
					if (!valid)
					{
						throw new FirmwareUpdateException($"Negative response for command: {cmd.Name}, rejected: {responce}");
					}
				}
				_controls.Progress.Increment();
			}
		}
	}
}
