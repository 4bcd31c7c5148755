using System;
using System.Collections.Generic;
using System.Windows.Forms;
using PrinterConfigurator.Barcodes;
using PrinterConfigurator.UserControls.Barcodes;

namespace PrinterConfigurator.UserControls
{
	/// <summary>
	/// Chooses a barcode type and holds its data; each type reads the data from here.
	/// </summary>
	public partial class BarcodePanel : UserControl, IBarcodePanelAction
	{
		public string DataField => textBoxData.Text;

		public Barcode SelectedBarcode => (Barcode)comboBoxType.SelectedItem;

		public BarcodePanel()
		{
			InitializeComponent();
			// Data length ranges of the GS k table; CODE 128 keeps within the 255 bytes that
			// Barcode.Data sends, its two code set bytes included.
			comboBoxType.DisplayMember = "Name";
			comboBoxType.DataSource = new List<Barcode>
			{
				new UpcA(this, 11, 12), new UpcE(this, 6, 12), new Ean13(this, 12, 13), new Ean8(this, 7, 8),
				new Code39(this, 1, 255), new ITF(this, 2, 254), new Codabar(this, 2, 255), new Code93(this, 1, 255),
				new Code128TypeB(this, 1, 253), new Code128TypeC(this, 2, 506),
			};
		}

		private void comboBoxType_SelectedIndexChanged(object sender, EventArgs e)
		{
			labelExample.Text = "Example: " + SelectedBarcode?.Example;
		}
	}
}
