/*
 * Loads a bitmap file, passes it through Utils.ConvertToProperFormat, and keeps the result in
 * pictureBox.Tag, which LoadedBitmap exposes. The box shows a scaled copy that keeps the aspect
 * ratio. Clicking the box opens LogoPreview with the full-size bitmap.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace PrinterConfigurator.UserControls
{
	public partial class LogoUploadPanel : UserControl
	{
        /// <summary>
        /// Null until a file has loaded; the Tag holds the full-size converted bitmap, not the
        /// scaled preview kept in Image.
        /// </summary>
        public Bitmap LoadedBitmap => (Bitmap)pictureBox.Tag;

        public LogoUploadPanel()
		{
			InitializeComponent();
		}

        private void linkBrowse_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (openBitmapDialog.ShowDialog(this) == DialogResult.OK)
            {
                try
                {
                    var origBitmap = new Bitmap(openBitmapDialog.FileName);
                    var bitmap = Utils.ConvertToProperFormat(origBitmap, origBitmap.Size);
                    // The original is released once converted; only the converted bitmap is kept.
                    origBitmap.Dispose();
                    pictureBox.Tag = bitmap;
                    // Resize for preview
                    var ratio = (float)bitmap.Width / bitmap.Height;
                    int width, height;
                    // If the box is wider relative to its height than the image, the height fills
                    // the box; otherwise the width does. For example, a 400x100 image (ratio 4) in
                    // a near-square box fills the width and gets a quarter of it as height.
                    if ((float)pictureBox.ClientSize.Width / pictureBox.ClientSize.Height > ratio)
                    {
                        height = pictureBox.ClientSize.Height;
                        width = (int)(height * ratio);
                    }
                    else
                    {
                        width = pictureBox.ClientSize.Width;
                        height = (int)(width / ratio);
                    }
                    pictureBox.Image = new Bitmap(bitmap, width, height);
                    pictureBox.Cursor = Cursors.SizeAll;
                    // Substring(6) drops the "Format" prefix of the PixelFormat name, so
                    // Format1bppIndexed shows as 1bppIndexed.
                    lblSelectedFile.Text = $"Image size: {bitmap.Width}x{bitmap.Height} Color: {bitmap.PixelFormat.ToString().Substring(6)}";                    
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        private void pictureBox_Click(object sender, EventArgs e)
        {
            if (pictureBox.Tag != null)
            {
                var bitmap = (Bitmap)pictureBox.Tag;
                // Offsets by half the size difference to centre the full-size preview over the
                // box, whose screen point already holds this panel's place.
                var form = new LogoPreview(bitmap, new Point(PointToScreen(pictureBox.Location).X - (bitmap.Width - pictureBox.Width) /2,
                    PointToScreen(pictureBox.Location).Y - (bitmap.Height - pictureBox.Height) / 2));
                form.ShowDialog();
                form.Dispose();
            }
        }
    }
}
