/*
 * Lays out a fixed 300 by 475 panel. An outer one-column table has a 38-pixel row of four
 * equal-width picture boxes above a fill row. That fill row holds a rounded panel carrying the
 * RAM, power, CPU and boot-order panels.
 */
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
namespace MSVMHealthMonitor
{
	public class ConfigPanel : UserControl
	{
       
        private IContainer components;
        RoundedBorderTableLayoutPanel roundedBorderTableLayoutPanel1;
        RoundedBorderTableLayoutPanel roundedBorderTableLayoutPanel2;
        RoundedBorderPanel roundedBorderPanel1;
        PictureBox pictureBox1;
        PictureBox pictureBox2;
        PictureBox pictureBox3;
        PictureBox pictureBox4;
        RAMPanel ramPanel1;
        PowerPanel powerPanel1;
        CPUPanel cpuPanel1;
        BootOrderPanel bootOrderPanel1;
		public ConfigPanel()
		{			
			InitializeComponent();
		}
	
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
		/// All four sub-panels dock Fill in one parent, so they overlap there; ramPanel1, added
		/// first and so at index 0, is frontmost in z-order.
		/// </summary>
		private void InitializeComponent()
		{
			this.roundedBorderTableLayoutPanel1 = new MSVMHealthMonitor.RoundedBorderTableLayoutPanel();
			this.roundedBorderTableLayoutPanel2 = new MSVMHealthMonitor.RoundedBorderTableLayoutPanel();
			this.roundedBorderPanel1 = new MSVMHealthMonitor.RoundedBorderPanel();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.pictureBox2 = new System.Windows.Forms.PictureBox();
			this.pictureBox3 = new System.Windows.Forms.PictureBox();
			this.pictureBox4 = new System.Windows.Forms.PictureBox();
			this.bootOrderPanel1 = new MSVMHealthMonitor.BootOrderPanel();
			this.cpuPanel1 = new MSVMHealthMonitor.CPUPanel();
			this.powerPanel1 = new MSVMHealthMonitor.PowerPanel();
			this.ramPanel1 = new MSVMHealthMonitor.RAMPanel();
			this.roundedBorderTableLayoutPanel1.SuspendLayout();
			this.roundedBorderTableLayoutPanel2.SuspendLayout();
			this.roundedBorderPanel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
			this.SuspendLayout();
			// 
			// roundedBorderTableLayoutPanel1
			// 
			this.roundedBorderTableLayoutPanel1.BottomColor = System.Drawing.SystemColors.Control;
			this.roundedBorderTableLayoutPanel1.BottomLeftCircleRadius = ((short)(10));
			this.roundedBorderTableLayoutPanel1.BottomLeftRound = true;
			this.roundedBorderTableLayoutPanel1.BottomRightCircleRadius = ((short)(10));
			this.roundedBorderTableLayoutPanel1.BottomRightRound = true;
			this.roundedBorderTableLayoutPanel1.ColumnCount = 1;
			this.roundedBorderTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.roundedBorderTableLayoutPanel1.Controls.Add(this.roundedBorderTableLayoutPanel2, 0, 0);
			this.roundedBorderTableLayoutPanel1.Controls.Add(this.roundedBorderPanel1, 0, 1);
			this.roundedBorderTableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.roundedBorderTableLayoutPanel1.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
			this.roundedBorderTableLayoutPanel1.GradientModeEnabled = false;
			this.roundedBorderTableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
			this.roundedBorderTableLayoutPanel1.Name = "roundedBorderTableLayoutPanel1";
			this.roundedBorderTableLayoutPanel1.RowCount = 2;
			this.roundedBorderTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 38F));
			this.roundedBorderTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.roundedBorderTableLayoutPanel1.Size = new System.Drawing.Size(300, 475);
			this.roundedBorderTableLayoutPanel1.TabIndex = 0;
			this.roundedBorderTableLayoutPanel1.TopColor = System.Drawing.SystemColors.Control;
			this.roundedBorderTableLayoutPanel1.TopLeftCircleRadius = ((short)(10));
			this.roundedBorderTableLayoutPanel1.TopLeftRound = true;
			this.roundedBorderTableLayoutPanel1.TopRightCircleRadius = ((short)(10));
			this.roundedBorderTableLayoutPanel1.TopRightRound = true;
			// 
			// roundedBorderTableLayoutPanel2
			// 
			this.roundedBorderTableLayoutPanel2.BottomColor = System.Drawing.SystemColors.Control;
			this.roundedBorderTableLayoutPanel2.BottomLeftCircleRadius = ((short)(10));
			this.roundedBorderTableLayoutPanel2.BottomLeftRound = true;
			this.roundedBorderTableLayoutPanel2.BottomRightCircleRadius = ((short)(10));
			this.roundedBorderTableLayoutPanel2.BottomRightRound = true;
			this.roundedBorderTableLayoutPanel2.ColumnCount = 4;
			this.roundedBorderTableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
			this.roundedBorderTableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
			this.roundedBorderTableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
			this.roundedBorderTableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
			this.roundedBorderTableLayoutPanel2.Controls.Add(this.pictureBox1, 0, 0);
			this.roundedBorderTableLayoutPanel2.Controls.Add(this.pictureBox2, 1, 0);
			this.roundedBorderTableLayoutPanel2.Controls.Add(this.pictureBox3, 2, 0);
			this.roundedBorderTableLayoutPanel2.Controls.Add(this.pictureBox4, 3, 0);
			this.roundedBorderTableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.roundedBorderTableLayoutPanel2.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
			this.roundedBorderTableLayoutPanel2.GradientModeEnabled = false;
			this.roundedBorderTableLayoutPanel2.Location = new System.Drawing.Point(3, 3);
			this.roundedBorderTableLayoutPanel2.Name = "roundedBorderTableLayoutPanel2";
			this.roundedBorderTableLayoutPanel2.RowCount = 1;
			this.roundedBorderTableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.roundedBorderTableLayoutPanel2.Size = new System.Drawing.Size(294, 32);
			this.roundedBorderTableLayoutPanel2.TabIndex = 0;
			this.roundedBorderTableLayoutPanel2.TopColor = System.Drawing.SystemColors.Control;
			this.roundedBorderTableLayoutPanel2.TopLeftCircleRadius = ((short)(10));
			this.roundedBorderTableLayoutPanel2.TopLeftRound = true;
			this.roundedBorderTableLayoutPanel2.TopRightCircleRadius = ((short)(10));
			this.roundedBorderTableLayoutPanel2.TopRightRound = true;
			// 
			// roundedBorderPanel1
			// 
			this.roundedBorderPanel1.BottomColor = System.Drawing.SystemColors.Control;
			this.roundedBorderPanel1.BottomLeftCircleRadius = ((short)(10));
			this.roundedBorderPanel1.BottomLeftRound = true;
			this.roundedBorderPanel1.BottomRightCircleRadius = ((short)(10));
			this.roundedBorderPanel1.BottomRightRound = true;
			this.roundedBorderPanel1.Controls.Add(this.ramPanel1);
			this.roundedBorderPanel1.Controls.Add(this.powerPanel1);
			this.roundedBorderPanel1.Controls.Add(this.cpuPanel1);
			this.roundedBorderPanel1.Controls.Add(this.bootOrderPanel1);
			this.roundedBorderPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.roundedBorderPanel1.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
			this.roundedBorderPanel1.GradientModeEnabled = false;
			this.roundedBorderPanel1.Location = new System.Drawing.Point(3, 41);
			this.roundedBorderPanel1.Name = "roundedBorderPanel1";
			this.roundedBorderPanel1.Size = new System.Drawing.Size(294, 431);
			this.roundedBorderPanel1.TabIndex = 1;
			this.roundedBorderPanel1.TopColor = System.Drawing.SystemColors.Control;
			this.roundedBorderPanel1.TopLeftCircleRadius = ((short)(10));
			this.roundedBorderPanel1.TopLeftRound = true;
			this.roundedBorderPanel1.TopRightCircleRadius = ((short)(10));
			this.roundedBorderPanel1.TopRightRound = true;
			// 
			// pictureBox1
			// 
			this.pictureBox1.Location = new System.Drawing.Point(3, 3);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(67, 26);
			this.pictureBox1.TabIndex = 0;
			this.pictureBox1.TabStop = false;
			// 
			// pictureBox2
			// 
			this.pictureBox2.Location = new System.Drawing.Point(76, 3);
			this.pictureBox2.Name = "pictureBox2";
			this.pictureBox2.Size = new System.Drawing.Size(67, 26);
			this.pictureBox2.TabIndex = 1;
			this.pictureBox2.TabStop = false;
			// 
			// pictureBox3
			// 
			this.pictureBox3.Location = new System.Drawing.Point(149, 3);
			this.pictureBox3.Name = "pictureBox3";
			this.pictureBox3.Size = new System.Drawing.Size(67, 26);
			this.pictureBox3.TabIndex = 2;
			this.pictureBox3.TabStop = false;
			// 
			// pictureBox4
			// 
			this.pictureBox4.Location = new System.Drawing.Point(222, 3);
			this.pictureBox4.Name = "pictureBox4";
			this.pictureBox4.Size = new System.Drawing.Size(69, 26);
			this.pictureBox4.TabIndex = 3;
			this.pictureBox4.TabStop = false;
			// 
			// bootOrderPanel1
			// 
			this.bootOrderPanel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(110)))), ((int)(((byte)(159)))));
			this.bootOrderPanel1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(82)))), ((int)(((byte)(189)))), ((int)(((byte)(235)))));
			this.bootOrderPanel1.Location = new System.Drawing.Point(69, 49);
			this.bootOrderPanel1.Name = "bootOrderPanel1";
			this.bootOrderPanel1.Size = new System.Drawing.Size(300, 475);
			this.bootOrderPanel1.TabIndex = 0;
			this.bootOrderPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			// 
			// cpuPanel1
			// 
			this.cpuPanel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(110)))), ((int)(((byte)(159)))));
			this.cpuPanel1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(82)))), ((int)(((byte)(189)))), ((int)(((byte)(235)))));
			this.cpuPanel1.Location = new System.Drawing.Point(198, 3);
			this.cpuPanel1.Name = "cpuPanel1";
			this.cpuPanel1.Size = new System.Drawing.Size(300, 475);
			this.cpuPanel1.TabIndex = 1;
			this.cpuPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			// 
			// powerPanel1
			// 
			this.powerPanel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(110)))), ((int)(((byte)(159)))));
			this.powerPanel1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(82)))), ((int)(((byte)(189)))), ((int)(((byte)(235)))));
			this.powerPanel1.Location = new System.Drawing.Point(24, 59);
			this.powerPanel1.Margin = new System.Windows.Forms.Padding(0);
			this.powerPanel1.Name = "powerPanel1";
			this.powerPanel1.Size = new System.Drawing.Size(300, 475);
			this.powerPanel1.TabIndex = 2;
			this.powerPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			// 
			// ramPanel1
			// 
			this.ramPanel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(110)))), ((int)(((byte)(159)))));
			this.ramPanel1.Location = new System.Drawing.Point(137, 35);
			this.ramPanel1.Name = "ramPanel1";
			this.ramPanel1.Size = new System.Drawing.Size(300, 475);
			this.ramPanel1.TabIndex = 3;
			this.ramPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			// 
			// ConfigPanel
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.roundedBorderTableLayoutPanel1);
			this.Name = "ConfigPanel";
			this.Size = new System.Drawing.Size(300, 475);
			this.roundedBorderTableLayoutPanel1.ResumeLayout(false);
			this.roundedBorderTableLayoutPanel2.ResumeLayout(false);
			this.roundedBorderPanel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
			this.ResumeLayout(false);
		}
	}
}
