using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;

namespace MSVMHealthMonitor
{
    public class RoundedBorderLabel : Label
    {
        public bool topLeftRound = true;
        public bool topRightRound = true;
        public bool bottomLeftRound = true;
        public bool bottomRightRound = true;
        public short topLeftCircleRadius = 10;
        public short topRightCircleRadius = 10;
        public short bottomLeftCircleRadius = 10;
        public short bottomRightCircleRadius = 10;

        public RoundedBorderLabel()
        {
            this.DoubleBuffered = true;
        }

        
        public short TopLeftCircleRadius
        {
            get
            {
                return topLeftCircleRadius;
            }
            set
            {
                topLeftCircleRadius = value;
            }
        }
        public short TopRightCircleRadius
        {
            get
            {
                return topRightCircleRadius;
            }
            set
            {
                topRightCircleRadius = value;
            }
        }
        public short BottomLeftCircleRadius
        {
            get
            {
                return bottomLeftCircleRadius;
            }
            set
            {
                bottomLeftCircleRadius = value;
            }
        }
        public short BottomRightCircleRadius
        {
            get
            {
                return bottomRightCircleRadius;
            }
            set
            {
                bottomRightCircleRadius = value;
            }
        }
        public bool TopLeftRound
        {
            get
            {
                return topLeftRound;
            }
            set
            {
               topLeftRound = value;
            }
        }
        public bool TopRightRound
        {
            get
            {
                return topRightRound;
            }
            set
            {
                topRightRound = value;
            }
        }
        public bool BottomLeftRound
        {
            get
            {
                return bottomLeftRound;
            }
            set
            {
                bottomLeftRound = value;
            }
        }
        public bool BottomRightRound
        {
            get
            {
                return bottomRightRound;
            }
            set
            {
                bottomRightRound = value;
            }
        }
        /// <summary>
        /// Both the control's Region and its fill come from one path, so clicks and painting follow
        /// the same rounded outline.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs e)
        {
            // This calls OnPaint from the background paint, so the label's text is drawn here
            // before the shape is filled.
            base.OnPaint(e);

            // The graphics object to draw with
            System.Drawing.Graphics gr = e.Graphics;

            int height = this.Height;
            int width = this.Width;
            //lines and arcs start from the top left corner and go counter-clockwise around 
            //the shape
            int leftLineStartX = 0, leftLineStartY = 0, leftLineEndX = 0, leftLineEndY = this.Height;
            int bottomLineStartX = 0, bottomLineStartY = this.Height, bottomLineEndX = this.Width, bottomLineEndY = this.Height;
            int rightLineStartX = this.Width, rightLineStartY = this.Height, rightLineEndX = this.Width, rightLineEndY = 0;
            int topLineStartX = this.Width, topLineStartY = 0, topLineEndX = 0, topLineEndY = 0;

            // The path runs counter-clockwise from the top left: arc, left side, arc, bottom, arc,
            // right side, arc, top. Each line's end points are moved in by the radius of any
            // rounded corner next to it.
            GraphicsPath path = new GraphicsPath();

            //if the top left corner is to be rounded
            if (topLeftRound)
            {
                // The radius is used as the side of the arc's bounding square. With a radius of 10
                // and a height of 40, the left side runs from y 10 to y 30.
                leftLineStartY = topLeftCircleRadius;//defines the start point for the left side line
                topLineEndX = topLeftCircleRadius;//defines where the top line ends
            }

            //if the bottom left corner is to be rounded
            if (bottomLeftRound)
            {
                leftLineEndY = height - bottomLeftCircleRadius;//defines where the left side should end; equal to the height - radius of the circle
                bottomLineStartX = bottomLeftCircleRadius;//defines where the bottom line starts

            }

            //if the bottom right corner is to be rounded
            if (bottomRightRound)
            {
                bottomLineEndX = this.Width - bottomRightCircleRadius;//defines where the bottom line should end and where the arc btw bottom and right starts
                rightLineStartY = this.Height - bottomRightCircleRadius;//defines where the right side line begins; because of the radius of circle height - radius is used

            }

            //if the top right corner is to be rounded
            if (topRightRound)
            {
                rightLineEndY = topRightCircleRadius;//defines where the right side line ends and the arc btw right and top begins
                topLineStartX = this.Width - topRightCircleRadius;//defines where the top line begins
            }

            // Sweeps from -90 to -180 degrees, ending at the left edge, where the left line
            // starts.
            if (topLeftRound)
                path.AddArc(new Rectangle(0, 0, topLeftCircleRadius, topLeftCircleRadius), -90, -90);

            //draws line from top left side to bottom left side
            path.AddLine(new Point(leftLineStartX, leftLineStartY), new Point(leftLineEndX, leftLineEndY));
            //if the bottom left corner is to be rounded; arc
            //Angles are in degrees.
            //X-Axis is 0, rotation is counter-clockwise
            if (bottomLeftRound)
                path.AddArc(new Rectangle(0, (height - bottomLeftCircleRadius), bottomLeftCircleRadius, bottomLeftCircleRadius), 180, -90);
            //end the arc
            //draws line from bottom left side to bottom right side
            path.AddLine(new Point(bottomLineStartX, bottomLineStartY), new Point(bottomLineEndX, bottomLineEndY));
            //if the bottom right corner is to be rounded; arc

            if (bottomRightRound) 
                path.AddArc(new Rectangle((width - bottomRightCircleRadius), (height - bottomRightCircleRadius), bottomRightCircleRadius, bottomRightCircleRadius), -270, -90);

            //draws line from bottom right side to top right side
            path.AddLine(new Point(rightLineStartX, rightLineStartY), new Point(rightLineEndX, rightLineEndY));
            //if the top right corner is to be rounded; arc
            if (topRightRound)
                path.AddArc(width - topRightCircleRadius, 0,topRightCircleRadius , topRightCircleRadius, 0, -90);//end the arc
            //draws line from top right side to top left side
            path.AddLine(new Point(topLineStartX, topLineStartY), new Point(topLineEndX, topLineEndY));


            //true the shape by filling it with background color
            path.CloseFigure();
            // Setting Region clips the control's hit area and drawing to the path; a new Region is
            // made on every background paint, and the one it replaces is released.
            Region oldRegion = this.Region;
            this.Region = new Region(path);
            if (oldRegion != null) oldRegion.Dispose();
            // Filling with BackColor over the clipped Region leaves the corners outside the path
            // unpainted.
            using (SolidBrush backBrush = new SolidBrush(this.BackColor))
                gr.FillPath(backBrush, path);
            path.Dispose();
        }
    }
}
