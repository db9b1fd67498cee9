/*
 * A Label that paints its background as a linear gradient from TopColor to BottomColor, in the
 * direction set by GradientMode. The gradient is drawn in OnPaintBackground, so the text is
 * painted over it.
 */
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
namespace MSVMHealthMonitor
{
    class GradientLabel : Label
    {
        private Color topColor;
        private Color bottomColor;
        private LinearGradientMode mode;

        /// <summary>
        /// Both colors start as the current BackColor, so the gradient is flat until they are set.
        /// Later BackColor changes are not copied into them.
        /// </summary>
        public GradientLabel()
        {
            this.topColor = this.BackColor;
            this.bottomColor = this.BackColor;
            this.mode = LinearGradientMode.Vertical;
        }
        public LinearGradientMode GradientMode
        {
            get { return this.mode; }      
            set { this.mode = value; }
        }
        public Color TopColor
        {
            get { return this.topColor; }
            set { this.topColor = value; }
        }
        public Color BottomColor
        {
            get { return this.bottomColor; }
            set { this.bottomColor = value; }
        }
        protected override void OnPaintBackground(PaintEventArgs e)
        {
            base.OnPaintBackground(e);
            Graphics g = e.Graphics;
            Rectangle rect = new Rectangle(0, 0, this.Width, this.Height);
            // A zero width or height makes this brush constructor throw, so the label needs a
            // visible size when it is painted.
            LinearGradientBrush lgb = new LinearGradientBrush(new Rectangle(0, 0, this.Width, this.Height), this.topColor, this.bottomColor, this.mode);
            g.FillRectangle(lgb, rect);
            lgb.Dispose();
        }
    }
}
