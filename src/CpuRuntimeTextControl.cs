/*
 * Paints a colour square then a caption, sizing the square from the control's height. The setters
 * invalidate and ResizeRedraw repaints on resize, so both the square and the caption follow any
 * change.
 */
using System.Drawing;
using System.Windows.Forms;

namespace MSVMHealthMonitor
{
    /// <summary>
    /// A legend entry: a small box filled with BoxColor followed by the text BoxName.
    /// </summary>
    public class CpuRuntimeTextControl : UserControl
    {
        private string boxName = "";
        private Color boxColor = Color.Black;

        public CpuRuntimeTextControl()
        {
            this.SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true);
        }

        public string BoxName
        {
            get { return boxName; }
            set { boxName = value; this.Invalidate(); }
        }

        public Color BoxColor
        {
            get { return boxColor; }
            set { boxColor = value; this.Invalidate(); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // Side is Height minus 2 to leave a one-pixel margin: at Height 16 the square is 14
            // pixels from (1,1) and the text starts at x 17.
            int side = this.Height - 2;
            using (SolidBrush brush = new SolidBrush(boxColor))
            {
                e.Graphics.FillRectangle(brush, 1, 1, side, side);
            }
            TextRenderer.DrawText(e.Graphics, boxName, this.Font, new Point(side + 3, 0), this.ForeColor);
        }
    }
}
