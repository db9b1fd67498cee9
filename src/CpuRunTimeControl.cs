/*
 * Shows how a CPU usage figure splits between guest and HyperV time. Setting Guest or HyperV
 * recomputes both percentages in resetValues, updates the two legend captions and repaints label1,
 * whose Paint handler draws the split as two adjacent colored bars. Usage only sets the heading
 * text, except that a usage of 0 also zeroes both parts.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace MSVMHealthMonitor
{
    public partial class CpuRunTimeControl : UserControl
    {
        private ulong usage = 0;
        private ulong guest = 0;
        private ulong hyperV = 0;
        private double hp = 0;
        private double ip = 0;
        private double gp = 0;
        private double tp = 0;

        public ulong Usage
        {
            get { return usage; }
            set
            {
                usage = value;
                this.label2.Text = "Usage Distribution of " + usage.ToString() + "%";
                if (usage == 0)
                {
                    HyperV = 0;
                    Guest = 0;
                    this.resetValues();
                }
            }

        }

        public ulong Guest
        {
            get { return guest; }
            set
            {
                guest = value;
                this.resetValues();
            }
        }

        public ulong HyperV
        {
            get { return hyperV; }
            set
            {
                hyperV = value;
                this.resetValues();
            }

        }

        /// <summary>
        /// hp is HyperV's share rounded to two decimals and gp is the rest, so the two add to 100:
        /// guest 3 and hyperV 1 give hp 25 and gp 75. A total of 0 leaves both at 0.
        /// </summary>
        private void resetValues()
        {
            ulong total = guest + hyperV;

            this.gp = 0;
            this.hp = 0;

            if (total > 0)
            {
                this.hp = (this.hyperV * 100.0) / total;
                this.hp = Math.Round(this.hp, 2);
                this.gp = 100 - this.hp;
            }

            this.cpuGuest.BoxName = "Guest " + this.gp + "%";
            this.cpuHyperV.BoxName = "HyperV " + this.hp + "%";

            this.Invalidate();
            this.label1.Invalidate();

        }

        public CpuRunTimeControl()
        {
            InitializeComponent();
        }

        private void label1_Paint(object sender, PaintEventArgs e)
        {
            Graphics g = e.Graphics;

            double width = Convert.ToDouble(this.Width);
            double px = width / 100.0;

            // Each width is the percentage times Width / 100, rounded separately, so the two bars
            // can miss the full width by a pixel; at width 212, 75 and 25 give 159 and 53.
            int gx = Convert.ToInt32(this.gp * px);
            int hx = Convert.ToInt32(this.hp * px);

            if (this.usage > 0 && (this.guest + this.hyperV) > 0)
            {
                using (SolidBrush guestBrush = new SolidBrush(this.cpuGuest.BoxColor))
                    g.FillRectangle(guestBrush, new Rectangle(0, 0, gx, 15));
                using (SolidBrush hyperVBrush = new SolidBrush(this.cpuHyperV.BoxColor))
                    g.FillRectangle(hyperVBrush, new Rectangle(gx, 0, hx, 15));
            }

        }


    }
}
