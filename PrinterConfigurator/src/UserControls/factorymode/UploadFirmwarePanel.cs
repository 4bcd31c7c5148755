/*
 * Firmware upload panel that exposes the firmware range and two bootloader address ranges as raw
 * text. It forwards its two upload links to an IFwUpdateActions supplied by the owner. The owner
 * reads ranges through the string properties or the Get*Ranges arrays, and controls which range
 * groups and the file name line are shown or editable. No value is parsed or checked here, and the
 * range boxes start disabled with preset text from the designer.
 */
using System.Windows.Forms;

namespace PrinterConfigurator.UserControls.factorymode
{
    public partial class UploadFirmwarePanel : UserControl
    {
        /// <summary>
        /// Set only by the one-argument constructor; both link handlers call it, so they need an
        /// instance built that way.
        /// </summary>
        private readonly IFwUpdateActions fwUpdateActions;

        public string FwFilename
        {
            get { return textBoxFWFileName.Text; }
            set { textBoxFWFileName.Text = value; }
        }

        public string FwStart
        {
            get { return startAddrTextBox.Text; }
            set { startAddrTextBox.Text = value; }
        }

        public string FwEnd
        {
            get { return endAddrTextBox.Text; }
            set { endAddrTextBox.Text = value; }
        }

        public string Bt1Start
        {
            get { return textBoxStartBootLoader1.Text; }
            set { textBoxStartBootLoader1.Text = value; }
        }

        public string Bt1End
        {
            get { return textBoxEndBootLoader1.Text; }
            set { textBoxEndBootLoader1.Text = value; }
        }

        public string Bt2Start
        {
            get { return textBoxStartBootLoader2.Text; }
            set { textBoxStartBootLoader2.Text = value; }
        }

        public string Bt2End
        {
            get { return textBoxEndBootLoader2.Text; }
            set { textBoxEndBootLoader2.Text = value; }
        }

        public UploadFirmwarePanel(IFwUpdateActions fwUpdateActions) : this()
        {
            this.fwUpdateActions = fwUpdateActions;
        }

        public UploadFirmwarePanel()
        {
            InitializeComponent();
        }

        public string[] GetFwRanges()
        {
            // Returns {start, end} as typed, e.g. {"10000", "3F7FF"} with the designer defaults;
            // GetBt1Ranges and GetBt2Ranges use the same order.
            return new string[] { FwStart, FwEnd };
        }

        public string[] GetBt1Ranges()
        {
            return new string[] { Bt1Start, Bt1End };
        }

        public string[] GetBt2Ranges()
        {
            return new string[] { Bt2Start, Bt2End };
        }

        public bool IsShowList()
        {
            return cbShowList.Checked;
        }

        public void FilenameVisible(bool isVisible)
        {
            textBoxFWFileName.Visible = isVisible;
            labelSelectedFile.Visible = isVisible;
        }

        public void ShowFwRanges(bool show)
        {
            // Hiding a group does not clear its boxes, so the properties still return their text.
            groupBoxFwRanges.Visible = show;
        }

        public void ShowBtRanges(bool show)
        {
            groupBoxBtRanges.Visible = show;
        }

        public void EnableFwRanges(bool isEnabled)
        {
            // The chained assignment keeps the start and end boxes enabled or disabled together.
            startAddrTextBox.Enabled = endAddrTextBox.Enabled = isEnabled;
        }

        public void EnableBtRanges(bool isEnabled)
        {
            textBoxStartBootLoader1.Enabled = textBoxEndBootLoader1.Enabled = isEnabled;
            textBoxStartBootLoader2.Enabled = textBoxEndBootLoader2.Enabled = isEnabled;
        }

        private void linkLabelOpenFWFile_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            fwUpdateActions.ExecuteProcessFirmwareFileLoad();
        }

        private void linkLabelOpenFromWeb_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            fwUpdateActions.ExecuteProcessFirmwareDownload();
        }
    }
}
