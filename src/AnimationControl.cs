/*
 * Draws a small busy indicator whose frame is advanced by a worker thread: while Running is true,
 * run calls animate every Delay milliseconds, animate adds one degree to theta and queues a
 * repaint, and OnPaint draws from theta. Pattern 1 draws LineCount spokes from the centre, shaded
 * from BackColor toward BarColor by identifyLineColors, then covers their inner part with a
 * BackColor ellipse so only an outer ring of LineThickness percent shows. Any other pattern draws
 * one gradient arc of SweepAngle degrees starting at theta. OnResize supplies the centre and radii
 * the radar uses. The constructor starts the thread with Running already true, and Dispose
 * interrupts it.
 */
using System;
using System.Threading;
using System.Drawing.Drawing2D;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

namespace MSVMHealthMonitor
{
    public partial class AnimationControl : UserControl
    {
        private int theta = 0;
        private int x = 0;
        private int y = 0;
        private int r = 0;
        public System.Threading.Timer animationTimer = null;
        public Thread t = null;
        /// <summary>
        /// One color per spoke, read by index in OnPaint; null until the constructor sets
        /// LineCount, which builds it.
        /// </summary>
        private Color[] animColors;
        public bool running = false;
        private int cx = 0;
        private int cy = 0;
        private Color barColor = System.Drawing.Color.FromArgb(0, 0, 0);
        private Color fontColor;
        private int lineCount = 15;
        private double radianConstant = 0.01746031746031746;
        private int delay = 500;
        private Pen p = new Pen(Brushes.Black);
        private int animationPattern = -1; /*1-Radar, -1-Spin*/
        private int sweepAngle = 300;
        /// <summary>
        /// Percent of the half-size kept visible as the radar ring; the setter only accepts 0..99.
        /// </summary>
        private int lineThickness = 30;
        /// <summary>
        /// Degrees between neighbouring spokes: 10 spokes with a gap of 15 span 135 degrees.
        /// </summary>
        private int interLineGap = 15;
        private int lineWidth = 1;

        public AnimationControl()
        {
            InitializeComponent();
            this.DoubleBuffered = true;
            this.t = new Thread(new ThreadStart(this.run));
            // Running is set before the thread starts, so its first pass already animates.
            this.start();
            this.t.Start();
            // Overrides the 15-spoke default and builds animColors from the BackColor current at
            // this point.
            this.LineCount = 10;
            this.fontColor = this.ForeColor;
        }

        public int LineCount
        {
            get
            {
                return lineCount;
            }
            set
            {
                lineCount = value;
                identifyLineColors();
            }
        }

        /// <summary>
        /// Moves each RGB channel linearly from BackColor toward barColor in lineCount equal steps,
        /// truncated to int. Spoke 0 gets BackColor exactly and the last spoke stops one step short
        /// of barColor: white to black over 10 spokes gives 255, 229, and so on down to 25. Only
        /// the LineCount and BarColor setters rebuild the table, so a later BackColor change keeps
        /// the old shades. Zero spokes yields an empty array, and a negative count makes the
        /// allocation throw.
        /// </summary>
        private void identifyLineColors()
        {
            this.animColors = new Color[this.lineCount];
            Color bc = this.BackColor;

            int br = 0;
            int bg = 0;
            int bb = 0;

            int er = 0;
            int eg = 0;
            int eb = 0;

            br = bc.R;
            bg = bc.G;
            bb = bc.B;

            er = barColor.R;
            eg = barColor.G;
            eb = barColor.B;

            double stepr = (er - br) / (double)this.lineCount;
            double stepg = (eg - bg) / (double)this.lineCount;
            double stepb = (eb - bb) / (double)this.lineCount;

            for (int i = 0; i < this.lineCount; i++)
            {
                int nr = (int)(br + stepr * i);
                int ng = (int)(bg + stepg * i);
                int nb = (int)(bb + stepb * i);
                this.animColors[i] = Color.FromArgb(nr, ng, nb);
            }

        }

        public bool Running
        {
            set
            {
                this.running = value;
            }
            get
            {
                return this.running;
            }
        }

        public void start()
        {
            try
            {
                this.Running = true;
            }
            catch (Exception)
            {
            }
        }

        public void stop()
        {
            this.running = false;
        }

        public Color BarColor
        {
            set
            {
                this.barColor = value;
                this.identifyLineColors();
            }
            get
            {
                return this.barColor;

            }
        }

        public int Delay
        {
            set
            {
                this.delay = value;
            }
            get
            {
                return this.delay;
            }
        }

        /// <summary>
        /// Loops until an exception other than TimeoutException ends the thread, as the interrupt
        /// from Dispose does. While Running is false it still wakes every delay milliseconds. Each
        /// tick moves theta by one degree, so at a delay of 500 ms a full turn takes 180 s.
        /// </summary>
        public void run()
        {
            try
            {
                while (true)
                {
                    try
                    {
                        if (this.Running)
                        {
                            this.animate();
                        }

                        // Delay is reread on each pass; a negative value other than
                        // Timeout.Infinite makes Sleep throw, and the outer catch then ends the
                        // thread.
                        Thread.Sleep(this.delay);
                    }
                    catch (TimeoutException)
                    {

                    }
                }
            }
            catch (Exception)
            {
            }
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            // The horizontal radius is half the width, while the radar's vertical reach is cy,
            // half the height; 63 x 58 gives r 31, cx 31 and cy 29.
            this.r = this.Width / 2;
            this.cx = this.Width / 2;
            this.cy = this.Height / 2;
        }

        private void animate()
        {
            // The wrap after Invalidate leaves theta in 0..359 when the method returns.
            this.theta = this.theta + 1;

            this.Invalidate();

            if (this.theta == 360)
            {
                this.theta = 0;
            }
        }

        public Color FontColor
        {
            set
            {
                this.fontColor = value;
            }
            get
            {
                return this.fontColor;
            }
        }

        public int AnimationPattern
        {
            set
            {
                this.animationPattern = value;
            }
            get
            {
                return this.animationPattern;
            }
        }

        public int SweepAngle
        {
            set
            {
                this.sweepAngle = value;
            }
            get
            {
                return this.sweepAngle;
            }
        }

        public int LineThickness
        {
            set
            {
                if (value < 0 || value >= 100)
                    return;
                this.lineThickness = value;
            }
            get
            {
                return this.lineThickness;
            }
        }

        public int InterLineGap
        {
            set
            {
                this.interLineGap = value;
            }
            get
            {
                return this.interLineGap;
            }
        }

        public int LineWidth
        {
            set
            {
                this.lineWidth = value;
            }
            get
            {
                return this.lineWidth;
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            if (this.animationPattern == 1)
            {
                for (int i = 0; i < this.lineCount; i++)
                {
                    // Spoke i sits i * interLineGap degrees ahead of theta and ends on an ellipse
                    // with radii r and cy, so it fits a non-square control.
                    double t = (this.theta + i * this.interLineGap) * this.radianConstant;
                    this.x = (int)(cx + r * Math.Cos(t));
                    this.y = (int)(cy + cy * Math.Sin(t));

                    if (this.theta == 360)
                    {
                        this.theta = 0;
                    }

                    // A pen per spoke carries that spoke's shade and is disposed after its line.
                    this.p = new Pen(this.animColors[i], this.lineWidth);
                    g.DrawLine(this.p, new Point(this.cx, this.cy), new Point(this.x, this.y));
                    this.p.Dispose();
                }

                //center frame of radar
                int fX = this.cx - ((100 - this.LineThickness) * (this.Width / 2) / 100);
                int fY = this.cy - ((100 - this.LineThickness) * (this.Height / 2) / 100);
                // The mask is centred and (100 - LineThickness) percent of the size, so only the
                // outer ends of the spokes stay visible; 63 x 58 at 30 gives fX 10, fY 9 and a 44
                // x 40 rectangle.
                Rectangle fR = new Rectangle(new Point(fX, fY), new Size(this.Width * (100 - this.LineThickness) / 100, this.Height * (100 - this.LineThickness) / 100));

                using (SolidBrush centerBrush = new SolidBrush(this.BackColor))
                    g.FillEllipse(centerBrush, fR);
            }
            else
            {
                Rectangle r = this.ClientRectangle;
                // The 10 px inset keeps the 5 px pen inside the client area; 63 x 58 gives bounds
                // 10, 10, 43 x 38.
                Rectangle arc = new Rectangle(new Point(r.X + 10, this.ClientRectangle.Y + 10), new Size(this.ClientRectangle.Width - 20, this.ClientRectangle.Height - 20));
                using (LinearGradientBrush arcBrush = new System.Drawing.Drawing2D.LinearGradientBrush(arc, this.barColor, this.BackColor, System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal))
                using (Pen arcPen = new Pen(arcBrush, 5))
                    g.DrawArc(arcPen, arc, this.theta, this.sweepAngle);
            }
        }

		
		
		
        #region Windows Form Designer generated code

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private IContainer components;
        
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
			if( disposing && (components != null) )
			{
				components.Dispose();
			}
			// Wakes the animation thread from its sleep, which ends its loop.
			this.t.Interrupt();
			base.Dispose( disposing );
        }
		
        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.SuspendLayout();
            // 
            // AnimationControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "AnimationControl";
            this.Size = new System.Drawing.Size(63, 58);
            this.ResumeLayout(false);

        }
        #endregion			
        #endregion
    }
}
