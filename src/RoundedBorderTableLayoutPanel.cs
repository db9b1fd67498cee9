/*
 * Draws a table layout panel whose shape has individually rounded or square corners and can be
 * filled with a two-colour linear gradient. Each paint traces the outline counter-clockwise from
 * the top-left corner, alternating corner arcs and edges, and makes that outline the control's
 * Region. It then optionally paints the gradient, which the Region clips to the outline. The
 * properties only store values and request no repaint, so a change shows on the next paint.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace MSVMHealthMonitor
{
    class RoundedBorderTableLayoutPanel : TableLayoutPanel
    {
        /// <summary>
        /// A false flag leaves both adjoining edges running to the exact corner point, giving a
        /// square corner.
        /// </summary>
        bool topLeftRound = true;
        bool topRightRound = true;
        bool bottomLeftRound = true;
        bool bottomRightRound = true;
        /// <summary>
        /// Each value is the side of the square the arc is drawn in, so the curve's radius is half
        /// of it: the default 10 draws a 5-pixel curve while the edges stop 10 pixels from the
        /// corner.
        /// </summary>
        short topLeftCircleRadius = 10;
        short topRightCircleRadius = 10;
        short bottomLeftCircleRadius = 10;
        short bottomRightCircleRadius = 10;
        bool gradientModeEnabled = false;
        LinearGradientMode gradientMode = LinearGradientMode.Vertical;
        Color topColor;
        Color bottomColor;


        public RoundedBorderTableLayoutPanel()
        {

            // All drawing happens during WM_PAINT into a back buffer, which reduces flicker when
            // the region and gradient are redrawn.
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            // Captured once here, so enabling the gradient without setting colours gives a solid
            // fill, and later BackColor changes are not copied.
            topColor = this.BackColor;
            bottomColor = this.BackColor;
        }

        public bool GradientModeEnabled
        {
            get { return gradientModeEnabled; }
            set { gradientModeEnabled = value; }
        }

        public LinearGradientMode GradientMode
        {
            get { return gradientMode; }
            set { gradientMode = value; }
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

        public short TopLeftCircleRadius
        {
            get { return topLeftCircleRadius; }
            set { topLeftCircleRadius = value; }
        }

        public short TopRightCircleRadius
        {
            get { return topRightCircleRadius; }
            set { topRightCircleRadius = value; }
        }

        public short BottomLeftCircleRadius
        {
            get { return bottomLeftCircleRadius; }
            set { bottomLeftCircleRadius = value; }
        }

        public short BottomRightCircleRadius
        {
            get { return bottomRightCircleRadius; }
            set { bottomRightCircleRadius = value; }
        }

        public bool TopLeftRound
        {
            get { return topLeftRound; }
            set { topLeftRound = value; }
        }

        public bool TopRightRound
        {
            get { return topRightRound; }
            set { topRightRound = value; }
        }

        public bool BottomLeftRound
        {
            get { return bottomLeftRound; }
            set { bottomLeftRound = value; }
        }

        public bool BottomRightRound
        {
            get { return bottomRightRound; }
            set { bottomRightRound = value; }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics graphics = e.Graphics;

            int boxHeight = Height;
            int boxWidth = Width;


            // Edge end points start at the exact corners; the checks below pull an end inward by
            // the corner's value when that corner is rounded.
            int leftLineX = 0;
            int leftLinetopY = 0;
            int leftLinebottomX = 0;
            int leftLinebottomY = this.Height;

            int bottomLineLeftX = 0;
            int bottomLineLeftY = Height;
            int bottomLineRightX = Width;
            int bottomLineRightY = this.Height;

            int rightLineBottomX = Width;
            int rightLineBottomY = Height;
            int rightLineTopX = Width;
            int rightLineTopY = 0;

            int topLineLeftX = 0;
            int topLineLeftY = 0;
            int topLineRightX = this.Width;
            int topLineRightY = 0;

            if (topLeftRound)
            {
                leftLinetopY = topLeftCircleRadius;
                topLineLeftX = topLeftCircleRadius;
            }

            if (bottomLeftRound)
            {
                leftLinebottomY = boxHeight - bottomLeftCircleRadius;
                bottomLineLeftX = bottomLeftCircleRadius;
            }

            if (bottomRightRound)
            {
                bottomLineRightX = this.Width - bottomRightCircleRadius;
                rightLineBottomY = this.Height - bottomRightCircleRadius;
            }

            if (topRightRound)
            {
                rightLineTopY = topRightCircleRadius;
                topLineRightX = this.Width - topRightCircleRadius;
            }
            

           



            // Segments must be added in outline order, since the path joins each one's start to
            // the previous end with a straight line.
            GraphicsPath path = new GraphicsPath();

            if (topLeftRound)
            {
                // Starts at -90, the top middle of the square, and sweeps -90 to its left middle;
                // the path then bridges down to the left edge at y = value.
                path.AddArc(new Rectangle(0, 0, topLeftCircleRadius, topLeftCircleRadius), -90, -90);
            }

            path.AddLine(new Point(leftLineX,leftLinetopY), new Point(leftLinebottomX,leftLinebottomY));
            if (bottomLeftRound)
            {
                path.AddArc(new Rectangle(0, boxHeight - bottomLeftCircleRadius, bottomLeftCircleRadius, bottomLeftCircleRadius), 180, -90);
            }


            path.AddLine(new Point(bottomLineLeftX, bottomLineLeftY), new Point(bottomLineRightX,bottomLineRightY));
            if (bottomRightRound)
            {
                // -270 points the same way as 90, so this runs from the square's bottom middle to
                // its right middle.
                path.AddArc(new Rectangle(boxWidth - bottomRightCircleRadius, boxHeight - bottomRightCircleRadius, bottomRightCircleRadius, bottomRightCircleRadius), -270, -90);
            }

            
            path.AddLine(new Point(rightLineBottomX,rightLineBottomY), new Point(rightLineTopX,rightLineTopY));
            if (topRightRound)
            {
                path.AddArc(boxWidth - topRightCircleRadius, 0, topRightCircleRadius, topRightCircleRadius, 0, -90);
            }

            

            path.AddLine(new Point(topLineRightX,topLineRightY), new Point(topLineLeftX,topLineLeftY));
            // Joins the top edge's end back to the path's first point, whether that is the
            // top-left arc or the left edge.
            path.CloseFigure();
            // The old Region is disposed only after the new one is assigned, freeing its GDI
            // handle; it may be null.
            Region oldRegion = this.Region;
            this.Region = new Region(path);
            if (oldRegion != null) oldRegion.Dispose();
            path.Dispose();
            if (gradientModeEnabled)
            {
                Rectangle rect = new Rectangle(0, 0, Width, Height);
                // TopColor starts and BottomColor ends the chosen direction across the full
                // Width×Height, running top to bottom for the default Vertical.
                LinearGradientBrush brush = new LinearGradientBrush(new Rectangle(0, 0, Width, Height), topColor, bottomColor, gradientMode);
                graphics.FillRectangle(brush, rect);
                brush.Dispose();
            }
        }
    }


}
