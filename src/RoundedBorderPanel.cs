/*
 * A Panel whose outline is rebuilt on each paint as a path with an optional arc at each corner.
 * That path is then used as the control's Region, so the panel is clipped to the shape. Corner
 * flags and radii are plain fields read only in OnPaint, and their setters do not invalidate, so
 * changes show on the next repaint. When gradient mode is on, the same paint also fills the panel
 * from TopColor to BottomColor.
 */
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
namespace MSVMHealthMonitor
{
    class RoundedBorderPanel : Panel
    {
        private Color topColor;
        private Color bottomColor;
        private bool gradientModeEnabled;
        private bool topLeftRound = true;
        private bool topRightRound = true;
        private bool bottomLeftRound = true;
        private bool bottomRightRound = true;
        /// <summary>
        /// Each radius serves two roles: it is the inset of the two adjoining straight edges, and
        /// it is the width and height of the arc's bounding box. So the drawn curve itself spans
        /// only half that distance.
        /// </summary>
        private short topLeftCircleRadius = 10;
        private short topRightCircleRadius = 10;
        private short bottomLeftCircleRadius = 10;
        private short bottomRightCircleRadius = 10;
        private LinearGradientMode gradientMode = LinearGradientMode.Vertical;
        /// <summary>
        /// Colors start as BackColor, so enabling the gradient without setting them gives a flat
        /// fill.
        /// </summary>
        public RoundedBorderPanel()
        {
            this.topColor = this.BackColor;
            this.bottomColor = this.BackColor;
        }

        public bool GradientModeEnabled
        {
            get { return this.gradientModeEnabled; }
            set
            {
                this.gradientModeEnabled = value;
            }
        }

        public LinearGradientMode GradientMode
        {
            get { return this.gradientMode; }
            set { this.gradientMode = value; }
        }
        public Color TopColor
        {
            get { return topColor; }
            set { this.topColor = value; }
        }
        public Color BottomColor
        {
            get { return bottomColor; }
            set { this.bottomColor = value;}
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
            Graphics g = e.Graphics;
            int height = Height;
            int width = Width;
            // Each edge starts as a full side of the control, and the checks below pull its ends
            // inward by the corner radius where a corner is rounded. E.g. a 200 by 100 panel with
            // all radii 10 gets a left edge from (0,10) to (0,90) and a top edge from (190,0) to
            // (10,0).
            int leftLineStartX = 0;
            int leftLineStartY = 0;
            int leftLineEndX = 0;
            int leftLineEndY = Height;
            int bottomLineStartX = 0;
            int bottomLineStartY = Height;
            int bottomLineEndX = Width;
            int bottomLineEndY = Height;
            int rightLineStartX = Width;
            int rightLineStartY = Height;
            int rightLineEndX = Width;
            int rightLineEndY = 0;
            int topLineStartX = Width;
            int topLineStartY = 0;
            int topLineEndX = 0;
            int topLineEndY = 0;
            GraphicsPath path = new GraphicsPath();
            if (topLeftRound)
            {
                leftLineStartY = topLeftCircleRadius;
                topLineEndX = topLeftCircleRadius;
            }
            if (bottomLeftRound)
            {
                leftLineEndY = height - bottomLeftCircleRadius;
                bottomLineStartX = bottomLeftCircleRadius;
            }
            if (bottomRightRound)
            {
                bottomLineEndX = Width - bottomRightCircleRadius;
                rightLineStartY = Height - bottomRightCircleRadius;
            }
            if (topRightRound)
            {
                rightLineEndY = topRightCircleRadius;
                topLineStartX = Width - topRightCircleRadius;
            }
            // Segments are added counter-clockwise as seen on screen: top-left arc, left edge
            // down, bottom-left arc, bottom edge right, bottom-right arc, right edge up, top-right
            // arc, top edge left. Within one figure, GraphicsPath joins each segment's start to
            // the previous end with a straight line, which bridges the gap between an arc's end
            // and the inset edge.
            if (topLeftRound)
            {
                path.AddArc(new Rectangle(0, 0, topLeftCircleRadius, topLeftCircleRadius), -90, -90);
            }
            path.AddLine(new Point(leftLineStartX, leftLineStartY), new Point(leftLineEndX, leftLineEndY));
            if (bottomLeftRound)
            {
                path.AddArc(new Rectangle(0, height - bottomLeftCircleRadius, bottomLeftCircleRadius, bottomLeftCircleRadius), 180, -90);
            }
            path.AddLine(new Point(bottomLineStartX, bottomLineStartY), new Point(bottomLineEndX, bottomLineEndY));
            if (bottomRightRound)
            {
                path.AddArc(new Rectangle(width - bottomRightCircleRadius, height - bottomRightCircleRadius, bottomRightCircleRadius, bottomRightCircleRadius), -270, -90);
            }
            path.AddLine(new Point(rightLineStartX, rightLineStartY), new Point(rightLineEndX, rightLineEndY));
            if (topRightRound)
            {
                path.AddArc(width - topRightCircleRadius, 0, topRightCircleRadius, topRightCircleRadius, 0, -90);
            }
            path.AddLine(new Point(topLineStartX, topLineStartY), new Point(topLineEndX, topLineEndY));
            // Closing the figure joins the top edge's end back to the first point, whether that
            // point is on the top-left arc or on the left edge.
            path.CloseFigure();
            // The previous Region is kept aside and disposed only after the new one is assigned,
            // so the control never holds a disposed region. The path is not needed once the Region
            // is built.
            Region oldRegion = Region;
            Region = new Region(path);
            if (oldRegion != null) oldRegion.Dispose();
            path.Dispose();
            // The fill covers the whole client rectangle and is drawn after the Region is set.
            // With gradient mode off, only the normal background shows.
            if (gradientModeEnabled)
            {
                Rectangle rect = new Rectangle(0, 0, this.Width, this.Height);
                LinearGradientBrush lgb = new LinearGradientBrush(new Rectangle(0, 0, this.Width, this.Height), this.topColor, this.bottomColor, this.gradientMode);
                g.FillRectangle(lgb, rect);
                lgb.Dispose();
            }
        }
    }
}
