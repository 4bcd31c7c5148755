/*
 * Tests the printer configurator's barcode panel, font upload, firmware and bootloader updater,
 * Ethernet, USB and serial links, input checks, CRCs, logo conversion and log formatting. Each
 * test gets its own temporary folder. Helpers write font and firmware files into that folder, and
 * FakePrinter, LoopbackPrinter and PtyPrinter record what the code sends and give its answers.
 * Most tests run their body through Ui.Run. Two tests start the whole program in a separate
 * application domain, with its settings kept under the folder, so that one start's settings can be
 * read by the next.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using PrinterConfigurator;
using PrinterConfigurator.Models.commInterfaces;
using PrinterConfigurator.SoftwareUpdater;
using PrinterConfigurator.UserControls;
using Xunit;

namespace Tests
{
	public class PrinterConfiguratorTests : IDisposable
	{
		/// <summary>
		/// xUnit builds a new instance for each test, so each test gets a fresh folder. The GUID in
		/// "N" format is 32 hex digits with no dashes.
		/// </summary>
		readonly string dir = Path.Combine(Path.GetTempPath(), "pc" + Guid.NewGuid().ToString("N"));

		public PrinterConfiguratorTests() { Directory.CreateDirectory(dir); }

		/// <summary>
		/// Deletes recursively, which also removes the user.config that RunProgram lets the program
		/// write there.
		/// </summary>
		public void Dispose() { Directory.Delete(dir, true); }

		/// <summary>
		/// BitConverter gives "1B-74-00", which becomes "1B 74 00", the form the expected strings
		/// use. A null array stays null, so a missing answer can be compared too.
		/// </summary>
		internal static string Hex(byte[] bytes) => bytes == null ? null : BitConverter.ToString(bytes).Replace('-', ' ');

		/// <summary>
		/// Sets a binding context because no form hosts the panel. Single throws unless the panel
		/// holds exactly one ComboBox and one TextBox among its direct controls.
		/// </summary>
		static BarcodePanel Barcode(int type, string data)
		{
			var panel = new BarcodePanel { BindingContext = new BindingContext() };
			panel.Controls.OfType<ComboBox>().Single().SelectedIndex = type;
			panel.Controls.OfType<TextBox>().Single().Text = data;
			return panel;
		}

		/// <summary>
		/// Each expected dump is a system byte, a length byte, then the data. The system byte runs
		/// 0x41 to 0x48 for types 0 to 7, and types 8 and 9 share 0x49 with a "{B" or "{C" prefix.
		/// For type 9, "0123456789" is packed in digit pairs as 01 17 2D 43 59, which is 1, 23, 45,
		/// 67, 89 in hex, so the length is 2 + 5 = 7.
		/// </summary>
		[Theory]
		[InlineData(0, "72527273070", "41 0B 37 32 35 32 37 32 37 33 30 37 30")]
		[InlineData(1, "0123456", "42 07 30 31 32 33 34 35 36")]
		[InlineData(2, "978020137962", "43 0C 39 37 38 30 32 30 31 33 37 39 36 32")]
		[InlineData(3, "9031101", "44 07 39 30 33 31 31 30 31")]
		[InlineData(4, "ABC-1234", "45 08 41 42 43 2D 31 32 33 34")]
		[InlineData(5, "123456", "46 06 31 32 33 34 35 36")]
		[InlineData(6, "A312312B", "47 08 41 33 31 32 33 31 32 42")]
		[InlineData(7, "ABC-1234-/+", "48 0B 41 42 43 2D 31 32 33 34 2D 2F 2B")]
		[InlineData(8, "ABCabc", "49 08 7B 42 41 42 43 61 62 63")]
		[InlineData(9, "0123456789", "49 07 7B 43 01 17 2D 43 59")]
		public void EachBarcodeTypeGivesItsSystemLengthAndData(int type, string data, string expected)
		{
			Ui.Run(() =>
			{
				// Data is built when the property is read, so any rule failure surfaces here.
				Assert.Equal(expected, Hex(Barcode(type, data).SelectedBarcode.Data));
			});
		}

		/// <summary>
		/// Only a fragment of each message is pinned, because it is matched with Contains.
		/// </summary>
		[Theory]
		[InlineData(0, "123", "data length (3) must be in range of 11-12")]
		[InlineData(0, "7252727307A", "digits only")]
		[InlineData(1, "012345A", "digits only")]
		[InlineData(1, "012345678", "should be equal to: 6")]
		[InlineData(1, "1234567", "should start with 0")]
		[InlineData(2, "97802013796X", "digits only")]
		[InlineData(3, "903110X", "digits only")]
		[InlineData(4, "abc", "forbiden characters - abc")]
		[InlineData(5, "1234a6", "digits only")]
		[InlineData(5, "12345", "even number")]
		[InlineData(6, "A12E4B", "forbiden characters - E")]
		[InlineData(6, "A1234b", "same type")]
		[InlineData(6, "A1B2C", "spare character")]
		[InlineData(9, "12ab", "digits only")]
		[InlineData(9, "123", "even number")]
		public void BarcodeRulesRejectBadData(int type, string data, string message)
		{
			Ui.Run(() =>
			{
				// The FormatException comes from the Data getter itself, not from setting the
				// text.
				var error = Assert.Throws<FormatException>(() => Barcode(type, data).SelectedBarcode.Data);
				Assert.Contains(message, error.Message);
			});
		}

		/// <summary>A 12x24 font saved by FontEditor with dots set in glyph 0x41.</summary>
		internal static string SavedFont(string dir)
		{
			var path = Path.Combine(dir, "CP437_12x24.fnt");
			using (var editor = FontEditorTests.Start("-fs:12x24"))
			{
				var glyph = editor.fontInfo[0x41];
				// A dot's index is column + 12 × row. The last dot, column 11 and row 23, is 11 +
				// 276 = 287 of the 288 dots.
				glyph.UpdatePoint(0, true, editor.fontInfo.FontSize);            // column 0, row 0
				glyph.UpdatePoint(11 + 12 * 23, true, editor.fontInfo.FontSize); // column 11, row 23
				editor.SaveAs(path);
			}
			return path;
		}

		/// <summary>
		/// The panel is put in a shown form before the handler runs. The click handler is private,
		/// so it is called by reflection with null event arguments. Callers wrap this in a Dialogs
		/// built with the font's path and read its Messages afterwards.
		/// </summary>
		static CharUploadPanel OpenFont(Form host)
		{
			var panel = new CharUploadPanel();
			host.Controls.Add(panel);
			host.Show();
			Reflect.Call(panel, "linkLabelOpenFont_LinkClicked", panel, null);
			return panel;
		}

		[Fact]
		public void CharUploadTurnsAFontEditorFileIntoUploadCommands()
		{
			Ui.Run(() =>
			{
				var path = SavedFont(dir);
				// a comment alone and blanks at the end hold no glyph
				File.AppendAllLines(path, new[] { "/* end of font */", "   " });
				using (var host = new Form())
				using (var dialogs = new Dialogs(path))
				{
					var panel = OpenFont(host);
					// The saved font yields exactly one command. The trailing comment and blank
					// line appended above add none.
					var command = Assert.Single(panel.CmdUploadList);
					// There are 12 columns of 24 dots, packed 3 bytes per column, which makes 36
					// bytes. Column 0's top dot is the high bit of byte 0. Column 11's bottom dot
					// is the low bit of byte 11 × 3 + 2 = 35.
					var expected = new byte[36];
					expected[0] = 0x80;      // column 0, top dot
					expected[35] = 0x01;     // column 11, bottom dot
					// The header is ESC & from ESC/POS. It gives 3 bytes of height, the first and
					// last code as 0x41, and a width of 0x0C (12).
					Assert.Equal("1B 26 03 41 41 0C " + Hex(expected), Hex(command.Bytes));
					Assert.Empty(dialogs.Messages);
				}
			});
		}

		[Theory]
		[InlineData("0x0001, 0x0002,", "Wrong character format at line 2")]
		[InlineData("0x1000" + ", 0x0000" + ", 0x0000, 0x0000, 0x0000, 0x0000, 0x0000, 0x0000, 0x0000, 0x0000, 0x0000, 0x0000, 0x0000, 0x0000, 0x0000, 0x0000, 0x0000, 0x0000, 0x0000, 0x0000, 0x0000, 0x0000, 0x0000, 0x0000,", "Wrong character format at position 2:0x1000")]
		public void CharUploadNamesTheDataLineOfAFormatError(string badLine, string message)
		{
			Ui.Run(() =>
			{
				// Keeps only the saved font's first line, then adds blank lines, an #if line and
				// one commented glyph line carrying the bad data.
				var lines = File.ReadAllLines(SavedFont(dir)).Take(1).Concat(new[] { "", "  ", "#if COUNTRY", "/* B 0x42 */ " + badLine }).ToArray();
				var path = Path.Combine(dir, "bad.fnt");
				File.WriteAllLines(path, lines);
				using (var host = new Form())
				using (var dialogs = new Dialogs(path))
				{
					OpenFont(host);
					// Exactly one message is shown, and it carries the error text.
					Assert.Contains(message, Assert.Single(dialogs.Messages));
				}
			});
		}

		/// <summary>A firmware file: the bootloader at 0x2000, the firmware at 0x10000, bytes counting up.</summary>
		internal static string FirmwareFile(string dir, string name = "TH_FW10006_BL01010003.bin")
		{
			var path = Path.Combine(dir, name);
			// Writes 0x10400 bytes where each byte is i × 7 truncated, so the byte at 0x10001 is
			// 0x70007 & 0xFF = 0x07. Any slice can then be checked against its file offset.
			File.WriteAllBytes(path, Enumerable.Range(0, 0x10400).Select(i => (byte)(i * 7)).ToArray());
			return path;
		}

		/// <summary>
		/// Reads the whole file on every call and returns the length bytes from start.
		/// </summary>
		static byte[] Part(string file, int start, int length) => File.ReadAllBytes(file).Skip(start).Take(length).ToArray();

		[Fact]
		public void FirmwareUploadSendsCountEraseBlocksAndReset()
		{
			Ui.Run(() =>
			{
				var file = FirmwareFile(dir);
				var printer = new FakePrinter();
				new FwUpdater(printer).Update(file);

				// Each request is identified by its first byte: L, W (count), E, four D blocks,
				// then R.
				Assert.Equal("LWEDDDDR", new string(printer.Requests.Select(r => (char)r[0]).ToArray()));
				var count = printer.Requests[1];
				// The count request is 'W' (0x57) followed by a 3-byte big-endian count. 0x400
				// bytes sent 256 at a time gives 4 blocks.
				Assert.Equal("57 00 00 04", Hex(count.Take(4).ToArray()));
				// The count request has the same 261-byte size as a data block: 1 type byte, 3
				// index bytes, 256 data bytes and 1 CRC byte.
				Assert.Equal(261, count.Length);
				var blocks = printer.Requests.Where(r => r[0] == 'D').ToList();
				// Bytes 1 to 3 of each block hold its big-endian index, which counts up from 0.
				Assert.Equal(new[] { 0, 1, 2, 3 }, blocks.Select(b => b[1] << 16 | b[2] << 8 | b[3]));
				// The last byte of every block is the CRC-8 of the 260 bytes before it.
				Assert.All(blocks, b => Assert.Equal(FakePrinter.Crc8(b.Take(260)), b[260]));
				var image = Part(file, 0x10000, 0x400);
				// The blocks reassembled by the printer equal the file bytes from 0x10000 to
				// 0x103FF.
				Assert.Equal(image, printer.Image);
				// The image CRC is seeded with uint.MaxValue and has no final inversion, the form
				// the Crc32 test below pins down.
				Assert.Equal(Utils.calc_crc32(image, uint.MaxValue), printer.ImageCrc);
				Assert.True(printer.Reset);
				Assert.Equal(printer.Max - 1, printer.Steps);
			});
		}

		[Fact]
		public void BootloaderGoesFirstToTheBackSideBootloaderRange()
		{
			Ui.Run(() =>
			{
				var file = FirmwareFile(dir);
				var printer = new FakePrinter { BackSide = (byte)'2' };
				var updater = new FwUpdater(printer) { IsBootloaderUploadFirst = true };
				updater.Update(file);

				// With the bootloader first, the sequence is L, B, C, two U blocks and R, with no
				// count, erase or data blocks.
				Assert.Equal("LBCUUR", new string(printer.Requests.Select(r => (char)r[0]).ToArray()));
				// The printer's back side byte, '2', is sent in the C request.
				Assert.Equal((byte)'2', printer.Requests[2][1]);
				// The bootloader sent is 0x200 bytes taken from 0x9000 in the file, which makes
				// two 256-byte blocks.
				Assert.Equal(Part(file, 0x9000, 0x200), printer.Image);
				Assert.Equal(Utils.calc_crc32(printer.Image.ToArray(), uint.MaxValue), printer.ImageCrc);
				// The flag is cleared once the bootloader is sent.
				Assert.False(updater.IsBootloaderUploadFirst);
			});
		}

		[Fact]
		public void FirmwareUploadStopsOnARejectedBlockOrABadRange()
		{
			Ui.Run(() =>
			{
				var file = FirmwareFile(dir);
				// Once a data block is rejected, the update throws and never resets the printer.
				var printer = new FakePrinter { CorruptAnswers = true };
				var error = Assert.Throws<FirmwareUpdateException>(() => new FwUpdater(printer).Update(file));
				Assert.Contains("Negative response for command: Data block", error.Message);
				Assert.False(printer.Reset);

				// The update also fails when the printer reports a range starting at 0xFFFF, below
				// 0x10000.
				printer = new FakePrinter { FwRanges = new[] { "FFFF", "103FF" } };
				error = Assert.Throws<FirmwareUpdateException>(() => new FwUpdater(printer).Update(file));
				Assert.Contains("cannot be less than 0x10000", error.Message);
				// A back side of '3' makes the bootloader path throw its own exception type.
				printer = new FakePrinter { BackSide = (byte)'3' };
				var btError = Assert.Throws<BootloaderUpdateException>(() => new FwUpdater(printer) { IsBootloaderUploadFirst = true }.Update(file));
				Assert.Contains("Incorrect back side bootloader", btError.Message);
			});
		}

		[Fact]
		public void EthernetExchangesAndReportsAndKeepsTheSocketOnlyWhenPermanent()
		{
			Ui.Run(() =>
			{
				using (var printer = new LoopbackPrinter())
				{
					var comm = new EthernetComm { IpAddress = "127.0.0.1", Port = printer.Port };
					var log = new List<string>();
					comm.PrintMsg += (hex, text) => log.Add(hex + text);
					// The F request's reply comes back whole as ASCII, and a single log entry
					// holds both the sent and the received hex.
					Assert.Equal("f01.00.00.05", Encoding.ASCII.GetString(comm.WorkWith(new[] { (byte)'F' }, true)));
					Assert.Contains("Sent:" + Environment.NewLine + "46" + Environment.NewLine + "Received:" + Environment.NewLine + "66 30 31", log.Single());
					// ESC t 0, sent with 200 as the last argument, gets no reply, so the call
					// returns null.
					Assert.Null(comm.WorkWith(new byte[] { 0x1B, 0x74, 0 }, true, 200));
					// Without a permanent connection, each exchange opens its own connection, so
					// two exchanges make two connections.
					Assert.Equal(2, printer.Connections);

					comm.IsPermanentConnection = true;
					comm.WorkWith(new[] { (byte)'V' }, true);
					comm.WorkWith(new[] { (byte)'F' }, true);
					// With a permanent connection, two more exchanges add only one connection,
					// reusing the socket. CloseSocket releases it before the printer is disposed.
					Assert.Equal(3, printer.Connections);
					comm.CloseSocket();
				}
			});
		}

		/// <summary>
		/// Runs PrinterConfigurator.exe as its own start does, in an application domain of its own, and
		/// runs the action on its main window, then closes the window. Its user.config goes under this
		/// test's folder, not the user's own.
		/// </summary>
		object RunProgram(CrossAppDomainDelegate onWindow, string updateServer = null)
		{
			var bin = AppDomain.CurrentDomain.BaseDirectory;
			var exe = Path.Combine(bin, "PrinterConfigurator.exe");
			// The caller's XDG_DATA_HOME is kept here and restored in finally, so later tests see
			// it unchanged.
			var home = Environment.GetEnvironmentVariable("XDG_DATA_HOME");
			Environment.SetEnvironmentVariable("XDG_DATA_HOME", dir);
			// The new domain shares the test's base directory, so it loads the same assemblies.
			var domain = AppDomain.CreateDomain("PrinterConfigurator", null, new AppDomainSetup { ApplicationBase = bin });
			try
			{
				// The server URL reaches CheckForUpdates through domain data, because static code
				// in the other domain can't see this instance.
				domain.SetData("UpdateServer", updateServer);
				// Main runs on its own thread, set to STA because Windows Forms expects a
				// single-threaded apartment.
				var program = new System.Threading.Thread(() => domain.ExecuteAssembly(exe));
				program.SetApartmentState(System.Threading.ApartmentState.STA);
				program.Start();
				// Runs onWindow inside the domain on this thread. It waits for the main window and
				// closes it, so Join below returns once Main ends. The callbacks are static, so no
				// test instance has to cross the domain boundary.
				domain.DoCallBack(onWindow);
				program.Join();
				// The result is read before the domain is unloaded, because unloading discards its
				// data.
				return domain.GetData("result");
			}
			finally
			{
				AppDomain.Unload(domain);
				Environment.SetEnvironmentVariable("XDG_DATA_HOME", home);
			}
		}

		/// <summary>In the program's domain: the action on the main window once it shows, then a close.</summary>
		static void OnMainWindow(Action<MainForm> action)
		{
			while (Application.OpenForms.Count == 0) System.Threading.Thread.Sleep(50);
			// The first open form is taken to be the main window.
			var form = (MainForm)Application.OpenForms[0];
			// Invoke runs on the program's UI thread. Closing after the action lets Main return.
			form.Invoke((Action)(() => { action(form); form.Close(); }));
		}

		static void ChangeSettings() => OnMainWindow(form =>
		{
			var serial = Reflect.Get<SerialComm>(form, "serialComm");
			serial.Port = "/dev/ttyS9";
			serial.BaudRate = 115200;
			serial.AdvancedSettings = "baud=115200 parity=E data=7 stop=2";
			var ethernet = Reflect.Get<EthernetComm>(form, "ethernetComm");
			ethernet.IpAddress = "10.1.2.3";
			ethernet.Port = 9101;
			ethernet.IsPermanentConnection = true;
		});

		static void ReadSettings() => OnMainWindow(form =>
		{
			var serial = Reflect.Get<SerialComm>(form, "serialComm");
			var ethernet = Reflect.Get<EthernetComm>(form, "ethernetComm");
			// Joins the values with spaces, so the bool prints as True or False.
			AppDomain.CurrentDomain.SetData("result", string.Join(" ", serial.Port, serial.BaudRate, serial.AdvancedSettings,
				ethernet.IpAddress, ethernet.Port, ethernet.IsPermanentConnection));
		});

		[Fact]
		public void ConnectionSettingsAreKeptBetweenStarts()
		{
			RunProgram(ChangeSettings);
			// This assertion passes only if the first run's changes were saved and the second run
			// read them back.
			Assert.Equal("/dev/ttyS9 115200 baud=115200 parity=E data=7 stop=2 10.1.2.3 9101 True", RunProgram(ReadSettings));
		}

		/// <summary>In the program's domain: both checks of "Check for updates" against the server RunProgram was given.</summary>
		static void CheckForUpdates() => OnMainWindow(form =>
		{
			// Points the settings at the test server before either check runs.
			PrinterConfigurator.Properties.Settings.Default["UpdateServer"] = AppDomain.CurrentDomain.GetData("UpdateServer");
			// The list collects, in order, each check's bool and the version it found.
			var found = new List<object> { Reflect.Get<AppUpdater>(form, "appUpdater").CheckForUpdate(out Version app), app };
			var firmware = Reflect.Get<FwUpdater>(form, "fwUpdater");
			found.Add(firmware.CheckForUpdate(new Version("1.0.0.5"), out Version newer));
			found.Add(newer);
			found.Add(firmware.CheckForUpdate(new Version("1.0.0.7"), out _));
			AppDomain.CurrentDomain.SetData("result", string.Join(" ", found));
		});

		[Fact]
		public void UpdateChecksCompareTheServersListsWithTheProgramAndThePrinter()
		{
			using (var server = new System.Net.HttpListener())
			{
				// Binding to port 0 makes the system pick a free port. The listener is stopped so
				// that HttpListener can take that port.
				var listener = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
				listener.Start();
				var url = "http://127.0.0.1:" + ((System.Net.IPEndPoint)listener.LocalEndpoint).Port + "/";
				listener.Stop();
				server.Prefixes.Add(url);
				server.Start();
				var files = new Dictionary<string, string>
				{
					["/TH508/Software/softwarelist.json"] = "{\"Applications\": [{\"Name\": \"PrinterConfigurator\", \"Version\": \"1.0.0.1\", \"FileName\": \"a.msi\"}]}",
					["/TH508/Firmware/firmwarelist.json"] = "{\"Firmwares\": [{\"Name\": \"Lastest version\", \"Version\": \"1.0.0.7\", \"BootloaderVersion\": \"1.1.0.4\"}," +
						" {\"Name\": \"Previous version\", \"Version\": \"1.0.0.6\", \"BootloaderVersion\": \"1.1.0.3\"}]}",
				};
				// Serves each request from the dictionary by path. An unknown path, or the
				// listener closing at the end of the test, throws and ends the loop. The thread is
				// a background thread, so it never holds the process open.
				new System.Threading.Thread(() =>
				{
					try
					{
						while (true)
						{
							var context = server.GetContext();
							var body = Encoding.UTF8.GetBytes(files[context.Request.Url.AbsolutePath]);
							context.Response.OutputStream.Write(body, 0, body.Length);
							context.Response.Close();
						}
					}
					catch (Exception) { }
				}) { IsBackground = true }.Start();

				// the program is 1.0.0.0; the printer's firmware 1.0.0.5, then the latest itself
				Assert.Equal("True 1.0.0.1 True 1.0.0.7 False", RunProgram(CheckForUpdates, url));
			}
		}

		[Fact]
		public void UsbExchangesThroughAPrinterClassDevice()
		{
			Ui.Run(() =>
			{
				using (var device = new PtyPrinter())
				{
					// the device as the USB listing finds it, lp0 in this test's folder instead of /dev/usb
					PtyPrinter.symlink(device.Path, Path.Combine(dir, "lp0"));
					// Find is private and static, so it is invoked by reflection, with the test
					// folder and the pattern "lp*" standing in for the device directory.
					var printers = (List<UsbPrinter>)typeof(UsbPrinter).GetMethod("Find", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static)
						.Invoke(null, new object[] { dir, "lp*", false });
					var comm = new UsbComm { UsbPrinter = Assert.Single(printers) };
					var log = new List<string>();
					comm.PrintMsg += (hex, text) => log.Add(hex);
					Assert.Equal("f01.00.00.05", Encoding.ASCII.GetString(comm.WorkWith(new[] { (byte)'F' }, true)));
					// With false as the second argument, no answer is returned.
					Assert.Null(comm.WorkWith(new byte[] { 0x1B, 0x74, 2 }, false));
					// The device received both requests in order, 4 bytes in all.
					Assert.Equal("46 1B 74 02", Hex(device.WaitFor(4)));
					Assert.Contains("1B 74 02", log.Last());
				}
			});
		}

		[Fact]
		public void SerialSettingsTextRoundTripsAndSetsThePort()
		{
			Ui.Run(() =>
			{
				var text = "baud=19200 parity=E data=7 stop=2";
				var settings = SerialPortCfg.ToDictionary(text);
				Assert.Equal("E", settings["parity"]);
				// FromDictionary gives back the exact text, so the order of the keys is kept.
				Assert.Equal(text, SerialPortCfg.FromDictionary(settings));
				using (var port = new SerialPort())
				{
					SerialPortCfg.Apply(port, text);
					Assert.Equal(19200, port.BaudRate);
					Assert.Equal(Parity.Even, port.Parity);
					Assert.Equal(7, port.DataBits);
					Assert.Equal(StopBits.Two, port.StopBits);
				}
				// A new SerialComm defaults to 9600 baud, no parity, 8 data bits and 1 stop bit.
				Assert.Equal("baud=9600 parity=N data=8 stop=1", new SerialComm().GetComPortSettings());

				// the baud chosen in the panel is the connection's
				var comm = new SerialComm();
				using (var host = new Form())
				{
					var panel = new PrinterConfigurator.UserControls.commInterfaces.SerialCommPanel(comm);
					host.Controls.Add(panel);
					host.Show();
					// The form is shown so the combo box's selection change reaches the connection
					// through the panel.
					Reflect.Get<ComboBox>(panel, "comboBoxBaudRate").SelectedItem = "115200";
					Assert.Equal(115200, comm.BaudRate);
				}
			});
		}

		[Theory]
		[InlineData("IpAddress", "127.0.0.1", "127.0.0.256")]
		[InlineData("TypeId", "3", "4")]
		[InlineData("IsValidMAC", "00:1a:22:33:44:55", "00:1a:22:33:44:5G")]
		[InlineData("TextBoxIsEmpty", "x", " ")]
		public void InputChecksSetTheErrorAndCancel(string check, string good, string bad)
		{
			Ui.Run(() =>
			{
				using (var box = new TextBox())
				using (var errors = new ErrorProvider())
				{
					// Each check is looked up by name and called with the text, true, the box, the
					// event arguments and the provider.
					var method = typeof(Utils).GetMethod(check);
					var e = new CancelEventArgs();
					method.Invoke(null, new object[] { bad, true, box, e, errors });
					Assert.True(e.Cancel);
					Assert.NotEqual("", errors.GetError(box));
					// Fresh event arguments are needed because the bad call left Cancel set. The
					// same box is reused, so the good call must also clear the error.
					e = new CancelEventArgs();
					method.Invoke(null, new object[] { good, true, box, e, errors });
					Assert.False(e.Cancel);
					Assert.Equal("", errors.GetError(box));
				}
			});
		}

		[Fact]
		public void Crc32ChainsTheStandardCrcWithoutTheFinalInversion()
		{
			Ui.Run(() =>
			{
				var data = Encoding.ASCII.GetBytes("123456789");
				// 0xCBF43926 is the standard CRC-32 check value for "123456789". It only matches
				// after XOR with uint.MaxValue, so calc_crc32 returns the value before the final
				// inversion.
				Assert.Equal(0xCBF43926u, Utils.calc_crc32(data, uint.MaxValue) ^ uint.MaxValue);
				// Seeding the second half with the first half's result equals one pass over all 9
				// bytes, so a CRC can be built up block by block.
				Assert.Equal(Utils.calc_crc32(data, uint.MaxValue), Utils.calc_crc32(data.Skip(4).ToArray(), Utils.calc_crc32(data.Take(4).ToArray(), uint.MaxValue)));
			});
		}

		[Fact]
		public void CommandCrcIsCrc8OfAllItsBytes()
		{
			Ui.Run(() =>
			{
				var check = new Command();
				check.AppendWithCRC(Encoding.ASCII.GetBytes("123456789"));
				// 0xF4 is the check value of CRC-8 with polynomial 0x07 and a zero start.
				Assert.Equal(0xF4, check.Bytes.Last());
				var command = MainForm.cmdDataBlock.Clone();
				command.AppendWithCRC(Encoding.ASCII.GetBytes("123456789"));
				// The 4 bytes of the template plus 9 bytes of data make 13 bytes, and the CRC
				// covers all of them.
				Assert.Equal(FakePrinter.Crc8(command.Bytes.Take(13)), command.Bytes.Last());
				// CheckCRC accepts an answer whose last byte is the CRC-8 of the bytes before it,
				// and rejects the same answer with that byte off by one.
				Assert.True(command.CheckCRC(new byte[] { 0x64, 0x4F, 0x4B, FakePrinter.Crc8(new byte[] { 0x64, 0x4F, 0x4B }) }));
				Assert.False(command.CheckCRC(new byte[] { 0x64, 0x4F, 0x4B, (byte)(FakePrinter.Crc8(new byte[] { 0x64, 0x4F, 0x4B }) + 1) }));
				// Appending to the clone leaves the template at its 4 bytes.
				Assert.Equal(4, MainForm.cmdDataBlock.Bytes.Length);
				Assert.Equal(MainForm.cmdDataBlock, command);
			});
		}

		[Fact]
		public void LogoIsConvertedToOneBitBlackAndWhite()
		{
			Ui.Run(() =>
			{
				using (var picture = new Bitmap(10, 3))
				{
					// A light background with one dark pixel shows where the conversion splits
					// black from white.
					using (var g = Graphics.FromImage(picture)) g.Clear(Color.LightYellow);
					picture.SetPixel(2, 1, Color.DarkBlue);
					var logo = Utils.ConvertToProperFormat(picture, picture.Size);
					Assert.Equal(PixelFormat.Format1bppIndexed, logo.PixelFormat);
					Assert.Equal(new Size(10, 3), logo.Size);
					Assert.Equal(Color.Black.ToArgb(), logo.GetPixel(2, 1).ToArgb());
					Assert.Equal(Color.White.ToArgb(), logo.GetPixel(3, 1).ToArgb());
				}
			});
		}

		[Fact]
		public void LogLinesDumpTheBytesOrNone()
		{
			Ui.Run(() =>
			{
				var line = "";
				// Each call appends to line. 17 bytes fill a full row of 16 and then start a new
				// row with 10.
				Utils.FormatLine(ref line, "Sent:", Enumerable.Range(0, 17).Select(i => (byte)i).ToArray());
				// A null array is written as "none".
				Utils.FormatLine(ref line, "Received:", null);
				var nl = Environment.NewLine;
				Assert.Equal("Sent:" + nl + "00 01 02 03 04 05 06 07 08 09 0A 0B 0C 0D 0E 0F" + nl + "10" + nl + "Received:" + nl + "none" + nl, line);
			});
		}
	}
}
