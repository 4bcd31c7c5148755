/*
 * A fixed-size modal dialog that shows the given serial settings text in one editable box. OK and
 * Cancel only set the DialogResult. CurrentSettings reads the box directly, so it holds the edited
 * text whichever button closed the dialog.
 */
using System.Windows.Forms;

namespace PrinterConfigurator.Models.commInterfaces
{
    /// <summary>
    /// The serial port's "Advanced..." dialog: the settings text, e.g. "baud=9600 parity=N data=8 stop=1",
    /// to edit.
    /// </summary>
    public class SerialPortAdvancedCfg : Form
    {
        private readonly TextBox textBoxSettings;

        public string CurrentSettings => textBoxSettings.Text;

        public SerialPortAdvancedCfg(string settings)
        {
            Text = "Advanced serial port settings";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new System.Drawing.Size(360, 90);
            // The hint lists the keys and values that SerialPortCfg.Apply understands.
            var label = new Label { Text = "baud=  parity=N|E|O|M|S  data=5..8  stop=1|1.5|2", Left = 12, Top = 10, Width = 336 };
            textBoxSettings = new TextBox { Text = settings, Left = 12, Top = 30, Width = 336 };
            var ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Left = 192, Top = 60 };
            var cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Left = 273, Top = 60 };
            Controls.AddRange(new Control[] { label, textBoxSettings, ok, cancel });
            // Enter presses OK and Esc presses Cancel, closing the dialog with that result.
            AcceptButton = ok;
            CancelButton = cancel;
        }
    }
}
