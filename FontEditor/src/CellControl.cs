/*
 * Gives a clickable cell a hand cursor and a single-line border that switches to a 3D border while
 * the mouse is over it.
 */
using System.Windows.Forms;

namespace FontEditor
{
	public sealed class CellControl : UserControl
	{
		
		public CellControl()
		{
			this.BorderStyle = BorderStyle.FixedSingle;
			this.Cursor = Cursors.Hand;			
		}

		protected override void OnMouseEnter(System.EventArgs e)
		{
			this.BorderStyle = BorderStyle.Fixed3D;
			base.OnMouseEnter(e);
		}
		
		protected override void OnMouseLeave(System.EventArgs e)
		{
			this.BorderStyle = BorderStyle.FixedSingle;
			base.OnMouseLeave(e);
		}
	}
}
