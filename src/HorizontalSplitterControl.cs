/*
 * Draws the divider as a row of small filled rectangles stepped across the control's width. The
 * setters invalidate and ResizeRedraw repaints on resize, so the pattern is recomputed from the
 * current size and settings.
 */
using System.Drawing;
using System.Windows.Forms;

namespace MSVMHealthMonitor
{
    /// <summary>
    /// A dotted horizontal divider in ForeColor: dots PixelWidth long, InterPixelWidth apart,
    /// BorderWidth thick, starting and ending IndentPixel from the sides.
    /// </summary>
    public class HorizontalSplitterControl : Control
    {
        private int borderWidth = 1;
        private int indentPixel = 0;
        private int interPixelWidth = 2;
        private int pixelWidth = 2;

        public HorizontalSplitterControl()
        {
            this.SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true);
        }

        public int BorderWidth
        {
            get { return borderWidth; }
            set { borderWidth = value; this.Invalidate(); }
        }

        public int IndentPixel
        {
            get { return indentPixel; }
            set { indentPixel = value; this.Invalidate(); }
        }

        public int InterPixelWidth
        {
            get { return interPixelWidth; }
            set { interPixelWidth = value; this.Invalidate(); }
        }

        public int PixelWidth
        {
            get { return pixelWidth; }
            set { pixelWidth = value; this.Invalidate(); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // Centres the line vertically: Height 10 and BorderWidth 2 give y = 4.
            int y = (this.Height - borderWidth) / 2;
            using (SolidBrush brush = new SolidBrush(this.ForeColor))
            {
                // The step is PixelWidth plus InterPixelWidth, and only the start x is tested
                // against Width - IndentPixel; with the defaults, Width 20 and no indent, dots
                // start at x 0, 4, 8, 12 and 16.
                for (int x = indentPixel; x < this.Width - indentPixel; x += pixelWidth + interPixelWidth)
                {
                    e.Graphics.FillRectangle(brush, x, y, pixelWidth, borderWidth);
                }
            }
        }
    }
}
