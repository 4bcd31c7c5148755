/*
 * Offers thirteen print densities from 60% to 120% in steps of 5%. It exposes the chosen position:
 * 0 for 60% up to 12 for 120%, or -1 with nothing selected.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace PrinterConfigurator.UserControls
{
	public partial class PrintDensityPanel : UserControl
	{
		public int SelectedIndex => comboBoxPrintDensity.SelectedIndex;

        public PrintDensityPanel()
		{
			InitializeComponent();
		}

        private void PrintDensityPanel_Load(object sender, EventArgs e)
        {
            var values = new List<string>() { "60%", "65%", "70%", "75%", "80%", "85%", "90%", "95%", "100%", "105%", "110%", "115%", "120%" };
            comboBoxPrintDensity.DataSource = values;
        }
	}
}
