using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using PrinterConfigurator;
using PrinterConfigurator.Models.commInterfaces;
using PrinterConfigurator.UserControls;
using PrinterConfigurator.UserControls.commInterfaces;
using PrinterConfigurator.UserControls.factorymode;
using PrinterConfigurator.UserControls.serviceMode;
using Xunit;

namespace Tests
{
	/// <summary>
	/// Each tab's job through MainForm as Program starts it, over Ethernet to a loopback printer.
	/// </summary>
	public class MainFormTests : IDisposable
	{
		readonly string dir = Path.Combine(Path.GetTempPath(), "mf" + Guid.NewGuid().ToString("N"));
		/// <summary>
		/// Each test instance gets its own printer; port 0 lets the system choose a free port.
		/// </summary>
		readonly LoopbackPrinter printer = new LoopbackPrinter();
		MainForm form;

		public MainFormTests() { Directory.CreateDirectory(dir); }

		public void Dispose()
		{
			// The form is disposed on the Ui thread that created it; it stays null if Start never
			// ran.
			Ui.Run(() => form?.Dispose());
			printer.Dispose();
			Directory.Delete(dir, true);
		}

		void Start()
		{
			form = new MainForm();
			form.Show();
			Reflect.Get<ComboBox>(form, "comboBoxConnection").SelectedIndex = 1;
			var ethernet = Reflect.Get<EthernetComm>(form, "ethernetComm");
			ethernet.IpAddress = "127.0.0.1";
			ethernet.Port = printer.Port;
		}

		T Tab<T>(string page, string control)
		{
			// The tab page is selected before its control is used, as a user would do.
			Reflect.Get<TabControl>(form, "tabControl").SelectedTab = Reflect.Get<TabPage>(form, page);
			return Reflect.Get<T>(form, control);
		}

		void Click(string button) { Reflect.Get<Button>(form, button).PerformClick(); }

		string Log => Reflect.Get<TextBox>(form, "textBoxLog").Text;

		[Fact]
		public void ApplySendsCodePageAndDensity()
		{
			Ui.Run(() =>
			{
				Start();
				Tab<CodePagePanel>("tabPageSettings", "codePagePanel").Controls.OfType<ComboBox>().Single().SelectedIndex = 1;  // PC850
				Reflect.Get<PrintDensityPanel>(form, "printDensityPanel").Controls.OfType<ComboBox>().Single().SelectedIndex = 8;  // 100%
				Click("buttonApplySettings");
				// WaitFor returns every byte received, so this also shows that only these 10 bytes
				// were sent, in this order: 3 for the code page command, then 7 for the density
				// command.
				Assert.Equal("1B 74 02 1D 28 4B 02 00 31 08", PrinterConfiguratorTests.Hex(printer.WaitFor(10)));
				Assert.Contains("1B 74 02", Log);
				// the density command holds a 0x00, which ends what a TextBox shows of one append
				Assert.Contains("1D 28 4B 02 00 31 08", Log);
			});
		}

		[Fact]
		public void ChecksOfTheAddressAndTheRecordLeaveThePanelsAsTheyAre()
		{
			Ui.Run(() =>
			{
				Start();
				var ethernet = Reflect.Get<Panel>(form, "panelConnection").Controls.OfType<EthernetCommPanel>().Single();
				var table = Reflect.Get<TableLayoutPanel>(ethernet, "tableLayoutPanelEthernetSettings");
				var address = Reflect.Get<TextBox>(ethernet, "textBoxIpAddress");
				var info = Tab<ProductInfoPanel>("tabPageProductInfo", "productInfoPanel");
				var group = Reflect.Get<GroupBox>(info, "groupBoxProductInfo");
				// closing the window validates the address box; Write checks the record's boxes
				Reflect.Call(ethernet, "textBoxIpAddress_Validating", address, new CancelEventArgs());
				Click("buttonWriteProductInfo");
				// This takes the counts after a first round; a second round must leave both panels
				// with the same number of child controls.
				var counts = new[] { table.Controls.Count, group.Controls.Count };
				Reflect.Call(ethernet, "textBoxIpAddress_Validating", address, new CancelEventArgs());
				Click("buttonWriteProductInfo");
				Assert.Equal(counts, new[] { table.Controls.Count, group.Controls.Count });
			});
		}

		[Fact]
		public void CharactersUploadSendsTheFontsCommands()
		{
			Ui.Run(() =>
			{
				Start();
				var font = PrinterConfiguratorTests.SavedFont(dir);
				var panel = Tab<CharUploadPanel>("tabPageCharacters", "charUploadPanel");
				// Dialogs gives the queued font path to the open dialog that the link click shows.
				using (new Dialogs(font)) Reflect.Call(panel, "linkLabelOpenFont_LinkClicked", panel, null);
				Click("buttonUploadChars");
				var sent = printer.WaitFor(42);
				// This is ESC & with y = 3 bytes per column, character 0x41 to 0x41 and width 12:
				// 5 header bytes + 1 width byte + 3 × 12 data bytes = 42.
				Assert.Equal("1B 26 03 41 41 0C 80", PrinterConfiguratorTests.Hex(sent.Take(7).ToArray()));
				Assert.Equal(42, sent.Length);
			});
		}

		[Fact]
		public void LogoUploadStoresTheBitImageColumnByColumn()
		{
			Ui.Run(() =>
			{
				Start();
				var path = Path.Combine(dir, "logo.bmp");
				using (var picture = new Bitmap(10, 9))
				{
					using (var g = Graphics.FromImage(picture)) g.Clear(Color.White);
					picture.SetPixel(0, 0, Color.Black);
					picture.SetPixel(9, 8, Color.Black);
					picture.Save(path, System.Drawing.Imaging.ImageFormat.Bmp);
				}
				var panel = Tab<LogoUploadPanel>("tabPageLogo", "logoUploadPanel");
				using (var dialogs = new Dialogs(path))
				{
					Reflect.Call(panel, "linkBrowse_LinkClicked", panel, null);
					// No message box appeared, so the bitmap loaded without an error.
					Assert.Empty(dialogs.Messages);
					Assert.NotNull(panel.LoadedBitmap);
				}
				Click("buttonUploadLogo");
				var sent = printer.WaitFor(7 + 32);
				// FS q for one image, 2 units of 8 dots wide and 2 high: 10 and 9 pixels round up
				// to 16, and the data is 2 × 2 × 8 = 32 bytes, 2 bytes for each column.
				Assert.Equal("1C 71 01 02 00 02 00", PrinterConfiguratorTests.Hex(sent.Take(7).ToArray()));
				var data = new byte[32];
				data[0] = 0x80;           // column 0, top dot
				data[9 * 2 + 1] = 0x80;   // column 9, dot 8: the second byte of the column
				Assert.Equal(data, sent.Skip(7).ToArray());
			});
		}

		[Fact]
		public void BarcodePrintSendsGsKAndARejectionSendsNothing()
		{
			Ui.Run(() =>
			{
				Start();
				var panel = Tab<BarcodePanel>("tabPageBarcode", "barcodePanel");
				panel.Controls.OfType<TextBox>().Single().Text = "123";
				using (var dialogs = new Dialogs())
				{
					Click("buttonPrintBarcode");
					// The rejected text sends nothing, which the exact 15-byte match below
					// confirms, since WaitFor returns every byte received.
					Assert.Contains("must be in range of 11-12", Assert.Single(dialogs.Messages));
				}
				panel.Controls.OfType<TextBox>().Single().Text = "72527273070";
				Click("buttonPrintBarcode");
				// GS k with m = 0x41 and n = 0x0B, the 11 ASCII digits that follow.
				Assert.Equal("1D 6B 41 0B 37 32 35 32 37 32 37 33 30 37 30", PrinterConfiguratorTests.Hex(printer.WaitFor(15)));
			});
		}

		[Fact]
		public void FirmwareFromAFileIsUploadedAndTheBootloaderFirstWhenItDiffers()
		{
			Ui.Run(() =>
			{
				Start();
				var file = PrinterConfiguratorTests.FirmwareFile(dir);
				var panel = Reflect.Get<UploadFirmwarePanel>(form, "uploadFirmwarePanel");
				// These ends match the FakePrinter's FwRanges and Bt1Ranges, so the 0x400-byte
				// firmware range is what gets sent.
				panel.FwEnd = "103FF";
				panel.Bt1End = "21FF";
				using (var dialogs = new Dialogs(file))
				{
					form.ExecuteProcessFirmwareFileLoad();
					Assert.Contains("Uploading of firmware is complete.", Assert.Single(dialogs.Messages));
				}
				Assert.Equal(File.ReadAllBytes(file).Skip(0x10000).Take(0x400), printer.Printer.Image);
				Assert.Equal(file, panel.FwFilename);

				// The printer's bootloader now differs, so a second upload must send the
				// bootloader first.
				printer.Printer.Bootloader = "1.1.0.4";
				using (var dialogs = new Dialogs(file))
				{
					form.ExecuteProcessFirmwareFileLoad();
					Assert.Contains("Should upload the Bootloader first", dialogs.Messages[0]);
					Assert.Contains("Uploading of bootloader is complete.", dialogs.Messages[1]);
				}
				Assert.Equal(File.ReadAllBytes(file).Skip(0x2000).Take(0x200), printer.Printer.Image);
				// The first run is L V F W E, then 0x400 / 256 = 4 D blocks and R. The second run
				// is L V B C, then 0x200 / 256 = 2 U blocks and R.
				Assert.Equal("LVFWEDDDDRLVBCUUR", new string(printer.Printer.Requests.Select(r => (char)r[0]).ToArray()));
			});
		}

		[Fact]
		public void ProductInfoReadThenWriteRoundTripsTheRecord()
		{
			Ui.Run(() =>
			{
				Start();
				var record = new byte[182];
				Encoding.ASCII.GetBytes("Model X").CopyTo(record, 0);
				Encoding.ASCII.GetBytes("00:11:22:33:44:55").CopyTo(record, 84);
				Encoding.ASCII.GetBytes("1.0.0.5").CopyTo(record, 152);
				// The byte at offset 170 is the type id, shown as "3".
				record[170] = 3;
				printer.Printer.Record = record;
				Tab<ProductInfoPanel>("tabPageProductInfo", "productInfoPanel");
				Click("buttonReadProductInfo");
				var panel = Reflect.Get<ProductInfoPanel>(form, "productInfoPanel");
				Assert.Equal("Model X", Reflect.Get<TextBox>(panel, "textBoxModelName").Text);
				Assert.Equal("3", Reflect.Get<TextBox>(panel, "textBoxTypeId").Text);
				Assert.False(Reflect.Get<TextBox>(panel, "textBoxSerialNumber").ReadOnly);
				panel.EnableEditableInfo(false);
				Assert.True(Reflect.Get<TextBox>(panel, "textBoxSerialNumber").ReadOnly);
				panel.EnableEditableInfo(true);

				Reflect.Get<TextBox>(panel, "textBoxSerialNumber").Text = "SN42";
				Click("buttonWriteProductInfo");
				// The 'S' command is the second byte received, followed by its 182-byte record.
				var sent = printer.WaitFor(1 + 1 + 182);
				Assert.Equal((byte)'S', sent[1]);
				var expected = (byte[])record.Clone();
				Encoding.ASCII.GetBytes("SN42").CopyTo(expected, 64);
				// FakePrinter keeps what follows 'S' as its record: the read record, with only the
				// serial number written at offset 64.
				Assert.Equal(expected, printer.Printer.Record);
			});
		}
	}
}
