using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
namespace MSVMHealthMonitor
{
    /// <summary>
    /// Panel whose visible shape is clipped to a path with separately rounded corners, with an
    /// optional gradient fill.
    /// </summary>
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
        /// Used as both width and height of each arc's bounding square, so the curve spans this
        /// many pixels along each edge.
        /// </summary>
        private short topLeftCircleRadius = 10;
        private short topRightCircleRadius = 10;
        private short bottomLeftCircleRadius = 10;
        private short bottomRightCircleRadius = 10;
        private LinearGradientMode gradientMode = LinearGradientMode.Vertical;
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
        /// <summary>
        /// Builds the outline in order: top-left arc, left edge down, bottom-left arc, bottom edge,
        /// bottom-right arc, right edge up, top-right arc, top edge. The ordered segments join into
        /// one closed figure.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            Pen pen ;
            pen = new Pen(Color.Black);
            int GHeight = Height;
            int GWidth = Width;
            int StartX = 0;
            int StartY = 0;
            int AX = 0;
            int AY = Height;
            int SX = 0;
            int SY = Height;
            int BX = Width;
            int BY = Height;
            int CX = Width;
            int CY = Height;
            int DX = Width;
            int DY = 0;
            int EX = Width;
            int EY = 0;
            int FX = 0;
            int FY = 0;
            GraphicsPath g1 = new GraphicsPath();
            // Line endpoints move inward by the radius only on rounded corners, so the straight
            // edges meet the arcs.
            if (topLeftRound)
            {
                StartY = topLeftCircleRadius;
                FX = topLeftCircleRadius;
            }
            if (bottomLeftRound)
            {
                AY = GHeight - bottomLeftCircleRadius;
                SX = bottomLeftCircleRadius;
            }
            if (bottomRightRound)
            {
                BX = Width - bottomRightCircleRadius;
                CY = Height - bottomRightCircleRadius;
            }
            if (topRightRound)
            {
                DY = topRightCircleRadius;
                EX = Width - topRightCircleRadius;
            }
            if (topLeftRound)
            {
                g1.AddArc(new Rectangle(0, 0, topLeftCircleRadius, topLeftCircleRadius), -90, -90);
            }
            g1.AddLine(new Point(StartX, StartY), new Point(AX, AY));
            if (bottomLeftRound)
            {
                g1.AddArc(new Rectangle(0, GHeight - bottomLeftCircleRadius, bottomLeftCircleRadius, bottomLeftCircleRadius), 180, -90);
            }
            g1.AddLine(new Point(SX, SY), new Point(BX, BY));
            if (bottomRightRound)
            {
                g1.AddArc(new Rectangle(GWidth - bottomRightCircleRadius, GHeight - bottomRightCircleRadius, bottomRightCircleRadius, bottomRightCircleRadius), -270, -90);
            }
            g1.AddLine(new Point(CX, CY), new Point(DX, DY));
            if (topRightRound)
            {
                g1.AddArc(GWidth - topRightCircleRadius, 0, topRightCircleRadius, topRightCircleRadius, 0, -90);
            }
            g1.AddLine(new Point(EX, EY), new Point(FX, FY));
            g1.CloseFigure();
            // Replacing Region clips both drawing and mouse hits to the rounded outline; it is
            // rebuilt on every paint, so size changes are picked up.
            Region oldRegion = Region;
            Region = new Region(g1);
            if (oldRegion != null) oldRegion.Dispose();
            g1.Dispose();
            pen.Dispose();
            // Without the gradient the base background from base.OnPaint shows through.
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
