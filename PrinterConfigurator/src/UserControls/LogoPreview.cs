using System.Drawing;
using System.Windows.Forms;

namespace PrinterConfigurator.UserControls
{
    /// <summary>
    /// Shows a logo at full size at a screen point, without a border; a click closes it.
    /// </summary>
    public class LogoPreview : Form
    {
        public LogoPreview(Bitmap bitmap, Point location)
        {
            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.Manual;
            ShowInTaskbar = false;
            Location = location;
            ClientSize = bitmap.Size;
            var picture = new PictureBox { Dock = DockStyle.Fill, Image = bitmap, SizeMode = PictureBoxSizeMode.Normal };
            picture.Click += (s, e) => Close();
            Controls.Add(picture);
        }
    }
}
