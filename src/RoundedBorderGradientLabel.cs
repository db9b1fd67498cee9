/*
 * Paints a label's background as a linear gradient from TopColor to BottomColor across the whole
 * control, filled over whatever the rounded-border base class paints first. Both colors start as
 * BackColor, so the fill is flat until they are set.
 */
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;

namespace MSVMHealthMonitor
{
    public class RoundedBorderGradientLabel : RoundedBorderLabel
    {
        public RoundedBorderGradientLabel()
            : base()
        {
            // BackColor is read once here, so later BackColor changes do not update either
            // gradient end.
            topColor = this.BackColor;
            bottomColor = this.BackColor;
            mode = LinearGradientMode.Vertical;
        }

        public LinearGradientMode GradientMode
        {
            get { return mode; }
            // The setters only store the value and do not repaint, so a change shows on the next
            // paint.
            set { mode = value; }
        }

        public Color TopColor
        {
            get { return topColor; }
            set { topColor = value; }
        }

        public Color BottomColor
        {
            get { return bottomColor; }
            set { bottomColor = value; }
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            //delegate painting to parent 
            base.OnPaintBackground(e); 

            Graphics g = e.Graphics;

            // Create a rectangle corresponding to the control size
            Rectangle rect = new Rectangle(0, 0, this.Width, this.Height);
            
            // Create gradient brush
            LinearGradientBrush brush = 
                new LinearGradientBrush(
                    new Rectangle(0,0,this.Width,this.Height), topColor, bottomColor, mode);

            // The fill spans the full control rectangle, over the base background.
            g.FillRectangle(brush, rect);
            // A new brush is made on every paint, so it is released here each time.
            brush.Dispose();
        }

        private Color topColor;
        private Color bottomColor;
        private LinearGradientMode mode;
    }

}
