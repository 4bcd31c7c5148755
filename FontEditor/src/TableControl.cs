/*
 * Builds a grid of CellControl children with hexadecimal row and column header labels, and turns
 * mouse presses and drags across cells into CellHover calls for subclasses. CellCount must be set
 * before OnLoad, because Init reads it then to create and place the cells; the setter itself
 * doesn't rebuild the grid. A press stores the button and starts a drag, so DragOver fires on each
 * cell the pointer crosses and reports it with that stored button.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace FontEditor
{
    public class TableControl : UserControl
    {
        private Size cellSize = new Size(20, 20);
        private Size cellCount = new Size(0, 0);

        public Size CellCount
        {
            get { return cellCount; }
            set
            {
                // A count above 32 in either dimension is silently ignored, keeping the previous
                // count and cell size.
                if (value.Width > 32 || value.Height > 32)
                {
                    return;
                }
                else
                {
                    // Grids wider or taller than 16 get 12-pixel cells and smaller ones 23, so
                    // 32x8 gives 12 and 16x16 gives 23.
                    int cellSize = value.Width > 16 || value.Height > 16 ? 12 : 23;
                    this.cellSize = new Size(cellSize, cellSize);
                    this.cellCount = value;
                }
            }
        }


        protected override void OnLoad(EventArgs e)
        {
            this.Init();
            base.OnLoad(e);
        }


        private const int rowHeader = 16;
        private const int colHeader = 16;

        protected Control[][] control = null;


        protected void Init()
        {
            this.Controls.Clear();
            this.Refresh();
            // The array is indexed [x][y], while Tag holds the row-major index: in a 16-wide grid,
            // cell (3,2) gets 2*16+3 = 35.
            control = new Control[CellCount.Width][];
            for (int x = 0; x < CellCount.Width; x++)
            {
                control[x] = new Control[CellCount.Height];
                for (int y = 0; y < CellCount.Height; y++)
                {
                    // Each step moves one pixel less than the cell size so neighbouring borders
                    // overlap; with 23-pixel cells, column 2 sits at 16+46-2 = 60.
                    var c = new CellControl()
                    {
                        Size = cellSize,
                        Location = new Point(colHeader + x * cellSize.Width - x, rowHeader + y * cellSize.Height - y),
                        BackColor = System.Drawing.Color.White,
                        AllowDrop = true,
                        Tag = y * this.CellCount.Width + x,
                    };
                    c.MouseDown += charControl_MouseDown;
                    c.MouseUp += charControl_MouseUp;
                    c.DragOver += charControl_DragOver;
                    control[x][y] = c;
                    this.Controls.Add(c);
                }
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            if (cellSize.Height == 0 || cellSize.Width == 0) return;
            var gfx = e.Graphics;
            gfx.DrawLine(Pens.Black, colHeader - 1, 0, colHeader - 1, this.Height);
            gfx.DrawLine(Pens.Black, 0, rowHeader - 1, this.Width, rowHeader - 1);
            var charSize = gfx.MeasureString("0", this.Font);
            for (int y = 0; y < CellCount.Height; y++)
            {
                // Labels are centred in their cell, but pinned to the cell's top or left edge when
                // the glyph is larger than the cell.
                float yPos = (cellSize.Height - charSize.Height) / 2;
                yPos = rowHeader + y * cellSize.Height - y + (yPos >= 0 ? yPos : 0);
                gfx.DrawString(y.ToString("X"), this.Font, Brushes.Black, 0, yPos);
            }
            for (int x = 0; x < CellCount.Width; x++)
            {
                float xPos = (cellSize.Width - charSize.Width) / 2;
                xPos = colHeader + x * cellSize.Width - x + (xPos >= 0 ? xPos : 0);
                gfx.DrawString(x.ToString("X"), this.Font, Brushes.Black, xPos, 0);
            }
            base.OnPaint(e);
        }

        private MouseButtons clickedButton = MouseButtons.None;
        private void charControl_MouseDown(object sender, MouseEventArgs e)
        {
            var control = sender as CellControl;
            if (control != null && e.Button != MouseButtons.None)
            {
                clickedButton = e.Button;
                // DoDragDrop blocks until the drag ends, so while it runs cells are reported
                // through DragOver, and the pressed cell's CellHover call runs only afterwards.
                DoDragDrop(e.Button, DragDropEffects.Move);
                CellHover(clickedButton, control);
            }
        }

        private void charControl_MouseUp(object sender, MouseEventArgs e)
        {
            clickedButton = MouseButtons.None;
        }

        private void charControl_DragOver(object sender, DragEventArgs e)
        {
            var control = sender as CellControl;
            if (control != null)
            {
                CellHover(clickedButton, control);
            }
        }

        /// <summary>
        /// Empty here; subclasses override it to act on each cell pressed or dragged over.
        /// </summary>
        protected virtual void CellHover(MouseButtons buttons, CellControl cellControl)
        {

        }
    }
}
