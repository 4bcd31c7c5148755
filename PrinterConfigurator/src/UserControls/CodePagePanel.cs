/*
 * Lists the entries of MainForm.CodePages by Name once the panel loads and exposes the No of the
 * selected entry as a byte.
 */
using System;
using System.Windows.Forms;

namespace PrinterConfigurator.UserControls
{
	public partial class CodePagePanel : UserControl
	{
        public byte SelectedValue => (byte)comboBoxCodePage.SelectedValue;

        public CodePagePanel()
		{
			InitializeComponent();
		}

        private void CodePagePanel_Load(object sender, EventArgs e)
        {
            comboBoxCodePage.DisplayMember = "Name";
            comboBoxCodePage.ValueMember = "No";
            comboBoxCodePage.DataSource = MainForm.CodePages;
        }
    }
}
