/*
 * Shows CPU usage as a small bar gauge with a percentage label beside a CpuRunTimeControl. Setting
 * Usage updates the label, forwards the value to the runtime control and invalidates everything.
 * That invalidation makes panel1_Paint redraw. panel1_Paint picks a colour from the warning and
 * critical levels returned by GeneralUtil. It stacks two-column one-pixel rows for the value, then
 * builds a rounded-corner outline from the corner flags and radii and sets it as the control's
 * Region. Guest and HyperV only pass through to the runtime control.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
namespace MSVMHealthMonitor
{
	public class CpuUsageControl : UserControl
	{
       
		private System.ComponentModel.IContainer components;
		
        /// <summary>
        /// Starts at 25 so the gauge agrees with the designed "25 %" label text until Usage is
        /// first set.
        /// </summary>
        int usage = 25;
		Label label1;
		Panel panel1;
		Panel panel2;
        /// <summary>
        /// In panel1_Paint each flag decides whether its corner gets an arc and whether the two
        /// edges meeting there stop short of the corner.
        /// </summary>
        bool topLeftRound = true;
        bool topRightRound = true;
        bool bottomLeftRound = true;
        bool bottomRightRound = true;
        /// <summary>
        /// Each value serves both as the width and height of that corner's arc rectangle and as the
        /// distance the adjoining edges are shortened.
        /// </summary>
        short topLeftCircleRadius = 10;
        short topRightCircleRadius = 10;
        short bottomLeftCircleRadius = 10;
        short bottomRightCircleRadius = 10;
        LinearGradientMode gradientMode = LinearGradientMode.Vertical;
        Color topColor;
        Color bottomColor;
        Color normalColor = Color.Green;
        Color warningColor = Color.Orange;
        Color criticalColor = Color.Red;
        Int16 warningThreshold = 60;
        Int16 criticalThreshold = 80;
        private bool gradientModeEnabled = false;
        CpuRunTimeControl cpuRunTimeControl1;
		
		public CpuUsageControl()
		{			
			InitializeComponent();
			
            // Copied after InitializeComponent so both gradient ends take the BackColor assigned
            // there rather than the default one.
            this.topColor = this.BackColor;
            this.bottomColor = this.BackColor;

        }
        #region Properties
        /// <summary>
        /// None of these setters invalidates anything, so a changed colour, radius or flag appears
        /// only at the next repaint.
        /// </summary>
        public Color NormalColor
        {
            get { return normalColor; }
            set { normalColor = value; }
        }
        public Color WarningColor
        {
            get { return warningColor; }
            set { warningColor = value; }
        }
        public Color CriticalColor
        {
            get { return criticalColor; }
            set { criticalColor = value; }
        }
        public Int16 WarningThreshold
        {
            get { return warningThreshold; }
            set { warningThreshold = value; }
        }
        public Int16 CriticalThreshold
        {
            get { return criticalThreshold; }
            set { criticalThreshold = value; }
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
        public Int16 TopLeftCircleRadius
        {
            get { return topLeftCircleRadius; }
            set { topLeftCircleRadius = value; }
        }
        public Int16 TopRightCircleRadius
        {
            get { return topRightCircleRadius ; }
            set { topRightCircleRadius = value; }
        }
        public Int16 BottomLeftCircleRadius
        {
            get { return bottomLeftCircleRadius; }
            set { bottomLeftCircleRadius = value; }
        }
        public Int16 BottomRightCircleRadius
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
        /// Height of the segment surface; at the designed 30 px, rows run from y=28 upward in 2 px
        /// steps.
        /// </summary>
        public int getHeight()
        {
            return this.panel1.Height;
        }
        public int Usage
        {
            get
            {
                return this.usage;
            }
            set
            {
                usage = value;
                // A negative value makes Convert.ToUInt64 throw OverflowException, which the empty
                // catch absorbs. The label keeps the new text, but the runtime control is not
                // updated and nothing is invalidated.
                try
                {
                    this.label1.Text = Convert.ToString(usage) + " %";
                    this.cpuRunTimeControl1.Usage = Convert.ToUInt64(usage);
                    this.Invalidate(true);
                    this.panel1.Invalidate(true);
                    this.panel2.Invalidate(true);
                }
                catch
                {
 
                }
            }
        }
        /// <summary>
        /// No local copy is kept, so reads always reflect the runtime control's current value;
        /// HyperV works the same way.
        /// </summary>
        public ulong Guest
        {
            get
            {
                return this.cpuRunTimeControl1.Guest;
            }
            set
            {
                cpuRunTimeControl1.Guest = value;
            }
        }
        public ulong HyperV
        {
            get
            {
                return this.cpuRunTimeControl1.HyperV;
            }
            set
            {
                cpuRunTimeControl1.HyperV = value;
            }
        }

        #endregion
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		/// <summary>
		/// panel2 is the black 3D frame holding the drawing surface panel1 and the label. The
		/// runtime control is anchored on all four sides, so it stretches when this control is
		/// resized.
		/// </summary>
		private void InitializeComponent(){
			this.panel2 = new System.Windows.Forms.Panel();
			this.panel1 = new System.Windows.Forms.Panel();
			this.label1 = new System.Windows.Forms.Label();
			this.cpuRunTimeControl1 = new MSVMHealthMonitor.CpuRunTimeControl();
			this.panel2.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel2
			// 
			this.panel2.BackColor = System.Drawing.Color.Black;
			this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panel2.Controls.Add(this.panel1);
			this.panel2.Controls.Add(this.label1);
			this.panel2.Location = new System.Drawing.Point(8, 8);
			this.panel2.Margin = new System.Windows.Forms.Padding(0);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(35, 49);
			this.panel2.TabIndex = 2;
			// 
			// panel1
			// 
			this.panel1.Location = new System.Drawing.Point(1, 3);
			this.panel1.Margin = new System.Windows.Forms.Padding(0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(27, 30);
			this.panel1.TabIndex = 1;
			this.panel1.Paint += new System.Windows.Forms.PaintEventHandler(this.panel1_Paint);
			
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Font = new System.Drawing.Font("Arial", 6.25F);
			this.label1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(81)))), ((int)(((byte)(160)))), ((int)(((byte)(30)))));
			this.label1.Location = new System.Drawing.Point(2, 33);
			this.label1.Margin = new System.Windows.Forms.Padding(0);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(26, 12);
			this.label1.TabIndex = 0;
			this.label1.Text = "25 %";
			// 
			// cpuRunTimeControl1
			// 
			this.cpuRunTimeControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.cpuRunTimeControl1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
			this.cpuRunTimeControl1.Guest = ((ulong)(0u));
			this.cpuRunTimeControl1.HyperV = ((ulong)(0u));
			this.cpuRunTimeControl1.Location = new System.Drawing.Point(53, 7);
			this.cpuRunTimeControl1.Name = "cpuRunTimeControl1";
			this.cpuRunTimeControl1.Size = new System.Drawing.Size(237, 47);
			this.cpuRunTimeControl1.TabIndex = 3;
			this.cpuRunTimeControl1.Usage = ((ulong)(0u));
			// 
			// CpuUsageControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
			this.Controls.Add(this.cpuRunTimeControl1);
			this.Controls.Add(this.panel2);
			this.ForeColor = System.Drawing.SystemColors.ControlText;
			this.Name = "CpuUsageControl";
			this.Size = new System.Drawing.Size(296, 63);
			this.panel2.ResumeLayout(false);
			this.panel2.PerformLayout();
			this.ResumeLayout(false);
		}
        /// <summary>
        /// Runs for panel1, so g draws in panel1's coordinates, while the gradient and outline use
        /// this control's Width and Height and the Region is set on this control.
        /// </summary>
        private void panel1_Paint(object sender, PaintEventArgs e)
        {
            Graphics g = e.Graphics;

            Color myColor = normalColor;
            
            // Critical is tested first so a value over both levels gets the critical colour; with
            // levels 60 and 80, usage 70 gives warningColor and 85 gives criticalColor.
            if (this.usage >= GeneralUtil.getCpuCritical()) myColor = this.criticalColor;
            else if (this.usage >= GeneralUtil.getCpuWarning()) myColor = this.warningColor;
            else myColor = this.normalColor;

            // The gradient is the background, so it is filled before the segments.
            if (gradientModeEnabled)
            {
                // The brush and rectangle span the whole control's size, clipped to panel1's area
                // by its Graphics.
                Rectangle r2 = new Rectangle(0, 0, Width, Height);
                LinearGradientBrush gb = new LinearGradientBrush(new Rectangle(0, 0, Width, Height), this.topColor, this.bottomColor, gradientMode);
                g.FillRectangle(gb, r2);
                gb.Dispose();
            }

            int panelHeight = this.panel1.Height;
            int loopStart = panelHeight - 2;
            // Each row stands for 6.67 %, so 100 % fills 15 rows. For 25, number is about 3.75 and
            // the loop runs for i = 0 to 3, drawing 4 rows at y = 28, 26, 24 and 22.
            double number = (double)this.usage / 6.67;
            // Lifts any positive value below one step to a single row so small loads still show.
            // Zero draws nothing, and a negative value also draws nothing because number is below
            // 0.
            if ((this.usage > 0) && (this.usage < 6.67)) number = 1;
            SolidBrush segmentBrush = new SolidBrush(myColor);
            for (int i = 0; i < number; i++)
            {
                // With panel1 27 px wide, half is 13, so each bar is 11 px: the left spans x 2–12
                // and the right starts at x 15.
                g.FillRectangle(segmentBrush, 2, loopStart, panel1.Width / 2 - 2, 1);
                g.FillRectangle(segmentBrush, 2 + panel1.Width / 2, loopStart, panel1.Width / 2 - 2, 1);
                loopStart = loopStart - 2;
            }
            segmentBrush.Dispose();
            int height = this.Height;
            int width = this.Width;
            // Defaults trace the full rectangle edges. For example, at 296 by 63 with all corners
            // round at 10, the edges become left (0,10)-(0,53), bottom (10,63)-(286,63), right
            // (296,53)-(296,10) and top (286,0)-(10,0).
            int leftLineStartX = 0;
            int leftLineStartY = 0;
            int leftLineEndX = 0;
            int leftLineEndY = this.Height;
            int bottomLineStartX = 0;
            int bottomLineStartY = this.Height;
            int bottomLineEndX = this.Width;
            int bottomLineEndY = this.Height;
            int rightLineStartX = this.Width;
            int rightLineStartY = this.Height;
            int rightLineEndX = this.Width;
            int rightLineEndY = 0;
            int topLineStartX = this.Width;
            int topLineStartY = 0;
            int topLineEndX = 0;
            int topLineEndY = 0;
            GraphicsPath GraphicPath = new GraphicsPath();
            
            if (this.topLeftRound)
            {
                leftLineStartY = this.topLeftCircleRadius;
                topLineEndX = this.topLeftCircleRadius;
            }
            if (this.bottomLeftRound)
            {
                leftLineEndY = height - this.bottomLeftCircleRadius;
                bottomLineStartX = this.bottomLeftCircleRadius;
            }
            if (this.bottomRightRound)
            {
                bottomLineEndX = this.Width - this.bottomRightCircleRadius;
                rightLineStartY = this.Height - this.bottomRightCircleRadius;
            }
            if (this.topRightRound)
            {
                rightLineEndY = this.topRightCircleRadius;
                topLineStartX = this.Width - this.topRightCircleRadius;
            }
            // Arcs and lines are added counter-clockwise from the top-left corner, so the path
            // joins each arc to the next edge within a single figure.
            if (this.topLeftRound)
            {
                GraphicPath.AddArc(new Rectangle(0, 0, this.topLeftCircleRadius, this.topLeftCircleRadius), -90, -90);
            }
            GraphicPath.AddLine(new Point(leftLineStartX, leftLineStartY), new Point(leftLineEndX, leftLineEndY));                                                          
            if (this.bottomLeftRound)
            {
                GraphicPath.AddArc(new Rectangle(0,this.Height - this.bottomLeftCircleRadius , this.bottomLeftCircleRadius, this.bottomLeftCircleRadius), 180, -90);
            }
            GraphicPath.AddLine(new Point(bottomLineStartX, bottomLineStartY), new Point(bottomLineEndX, bottomLineEndY));
            if (this.bottomRightRound)
            {
                GraphicPath.AddArc(new Rectangle(this.Width - this.bottomRightCircleRadius, this.Height - this.bottomRightCircleRadius, this.bottomRightCircleRadius, this.bottomRightCircleRadius), -270, -90);
            }
            GraphicPath.AddLine(new Point(rightLineStartX, rightLineStartY), new Point(rightLineEndX, rightLineEndY));
            if (this.topRightRound)
            {
                GraphicPath.AddArc(this.Width - this.topRightCircleRadius, 0, this.topRightCircleRadius, this.topRightCircleRadius, 0, -90);
            }
            GraphicPath.AddLine(new Point(topLineStartX, topLineStartY), new Point(topLineEndX, topLineEndY));
            GraphicPath.CloseFigure();

            // The replaced Region is disposed only after the new one is assigned, so the control
            // always holds a live region.
            Region oldRegion = this.Region;
            this.Region = new Region(GraphicPath);
            if (oldRegion != null) oldRegion.Dispose();
            GraphicPath.Dispose();
        }
	}
}
