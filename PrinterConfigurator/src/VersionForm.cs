using System.Windows.Forms;

namespace PrinterConfigurator
{
    /// <summary>
    /// Lets the user pick a firmware: the latest version on top, the previous ones below.
    /// Utils.PrepareVersions fills both lists with one button a version.
    /// </summary>
    public partial class VersionForm : Form
    {
        /// <summary>
        /// The chosen firmware's version text.
        /// </summary>
        public string SelectedCode { get; set; }

        public VersionForm()
        {
            InitializeComponent();
        }

        public void AddToLatestVerList(Control control)
        {
            panelLatest.Controls.Add(control);
        }

        public void AddToPreviousVerList(Control control)
        {
            panelPrevious.Controls.Add(control);
        }
    }
}
