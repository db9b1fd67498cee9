using System;
using System.Windows.Forms;

namespace MSVMHealthMonitor
{
    partial class HostGUIComponent : UserControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private Label osLabel;
        private Label bootLabel;
        private Label numVMLabel;

        private RoundedBorderTableLayoutPanel roundedBorderTableLayoutPanel1;
        private RoundedBorderTableLayoutPanel tableLayoutPanel1;
        private RoundedBorderTableLayoutPanel cpuBorderTableLayoutPanel2;
        private PictureBox pictureBox1;
        private CpuUsageControl cpuUsageControl1;
        private RoundedBorderTableLayoutPanel diskTableLayoutPanel2;
        private PictureBox pictureBox2;
        private RoundedBorderTableLayoutPanel roundedBorderTableLayoutPanel2;
        private PictureBox pictureBox3;
        private RoundedBorderTableLayoutPanel roundedBorderTableLayoutPanel4;
        private HorizontalSplitterControl horizontalSplitterControl1;
        private RoundedBorderPanel roundedBorderPanel1;
        private RoundedBorderLabel freeMemory;
        private RoundedBorderLabel roundedBorderLabel3;
        private RoundedBorderPanel roundedBorderPanel3;
        private RoundedBorderLabel memUtilization;
        private RoundedBorderLabel roundedBorderLabel6;
        private RoundedBorderTableLayoutPanel roundedBorderTableLayoutPanel5;
        private PictureBox pictureBox4;
        private RoundedBorderTableLayoutPanel roundedBorderTableLayoutPanel6;
        private RoundedBorderPanel roundedBorderPanel4;
        private RoundedBorderLabel txBytes;
        private RoundedBorderLabel roundedBorderLabel8;
        private HorizontalSplitterControl horizontalSplitterControl4;
        private RoundedBorderPanel roundedBorderPanel8;
        private Label cpuLabel;
        private Label cpuUtilization;
        private RoundedBorderPanel roundedBorderPanel9;
        private Label numDisk;
        private Label label6;
        private RoundedBorderPanel roundedBorderPanel10;
        private Label totalMemory;
        private Label label7;
        private RoundedBorderPanel roundedBorderPanel11;
        private Label numNetwork;
        private Label label8;
        private RoundedBorderPanel roundedBorderPanel6;
        private RoundedBorderLabel rxBytes;
        private RoundedBorderLabel roundedBorderLabel12;
        private Label osName;
        private Label bootUpTime;
        private Label vmNumber;
        private RoundedBorderTableLayoutPanel roundedBorderTableLayoutPanel3;
        private RoundedBorderPanel roundedBorderPanel2;
        private RoundedBorderLabel readsPerSec;
        private RoundedBorderLabel roundedBorderLabel2;
        private HorizontalSplitterControl horizontalSplitterControl2;
        private RoundedBorderPanel roundedBorderPanel5;
        private RoundedBorderLabel writesPerSec;
        private RoundedBorderLabel roundedBorderLabel5;
        private ToolTip toolTip1;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.roundedBorderTableLayoutPanel1 = new MSVMHealthMonitor.RoundedBorderTableLayoutPanel();
            this.roundedBorderTableLayoutPanel5 = new MSVMHealthMonitor.RoundedBorderTableLayoutPanel();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.roundedBorderTableLayoutPanel6 = new MSVMHealthMonitor.RoundedBorderTableLayoutPanel();
            this.roundedBorderPanel4 = new MSVMHealthMonitor.RoundedBorderPanel();
            this.txBytes = new MSVMHealthMonitor.RoundedBorderLabel();
            this.roundedBorderLabel8 = new MSVMHealthMonitor.RoundedBorderLabel();
            this.horizontalSplitterControl4 = new MSVMHealthMonitor.HorizontalSplitterControl();
            this.roundedBorderPanel6 = new MSVMHealthMonitor.RoundedBorderPanel();
            this.rxBytes = new MSVMHealthMonitor.RoundedBorderLabel();
            this.roundedBorderLabel12 = new MSVMHealthMonitor.RoundedBorderLabel();
            this.roundedBorderPanel11 = new MSVMHealthMonitor.RoundedBorderPanel();
            this.numNetwork = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.tableLayoutPanel1 = new MSVMHealthMonitor.RoundedBorderTableLayoutPanel();
            this.osLabel = new System.Windows.Forms.Label();
            this.bootLabel = new System.Windows.Forms.Label();
            this.numVMLabel = new System.Windows.Forms.Label();
            this.osName = new System.Windows.Forms.Label();
            this.bootUpTime = new System.Windows.Forms.Label();
            this.vmNumber = new System.Windows.Forms.Label();
            this.cpuBorderTableLayoutPanel2 = new MSVMHealthMonitor.RoundedBorderTableLayoutPanel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.cpuUsageControl1 = new MSVMHealthMonitor.CpuUsageControl();
            this.roundedBorderPanel8 = new MSVMHealthMonitor.RoundedBorderPanel();
            this.cpuUtilization = new System.Windows.Forms.Label();
            this.cpuLabel = new System.Windows.Forms.Label();
            this.diskTableLayoutPanel2 = new MSVMHealthMonitor.RoundedBorderTableLayoutPanel();
            this.roundedBorderPanel9 = new MSVMHealthMonitor.RoundedBorderPanel();
            this.numDisk = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.roundedBorderTableLayoutPanel3 = new MSVMHealthMonitor.RoundedBorderTableLayoutPanel();
            this.roundedBorderPanel2 = new MSVMHealthMonitor.RoundedBorderPanel();
            this.readsPerSec = new MSVMHealthMonitor.RoundedBorderLabel();
            this.roundedBorderLabel2 = new MSVMHealthMonitor.RoundedBorderLabel();
            this.horizontalSplitterControl2 = new MSVMHealthMonitor.HorizontalSplitterControl();
            this.roundedBorderPanel5 = new MSVMHealthMonitor.RoundedBorderPanel();
            this.writesPerSec = new MSVMHealthMonitor.RoundedBorderLabel();
            this.roundedBorderLabel5 = new MSVMHealthMonitor.RoundedBorderLabel();
            this.roundedBorderTableLayoutPanel2 = new MSVMHealthMonitor.RoundedBorderTableLayoutPanel();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.roundedBorderTableLayoutPanel4 = new MSVMHealthMonitor.RoundedBorderTableLayoutPanel();
            this.roundedBorderPanel1 = new MSVMHealthMonitor.RoundedBorderPanel();
            this.freeMemory = new MSVMHealthMonitor.RoundedBorderLabel();
            this.roundedBorderLabel3 = new MSVMHealthMonitor.RoundedBorderLabel();
            this.horizontalSplitterControl1 = new MSVMHealthMonitor.HorizontalSplitterControl();
            this.roundedBorderPanel3 = new MSVMHealthMonitor.RoundedBorderPanel();
            this.memUtilization = new MSVMHealthMonitor.RoundedBorderLabel();
            this.roundedBorderLabel6 = new MSVMHealthMonitor.RoundedBorderLabel();
            this.roundedBorderPanel10 = new MSVMHealthMonitor.RoundedBorderPanel();
            this.totalMemory = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.roundedBorderTableLayoutPanel1.SuspendLayout();
            this.roundedBorderTableLayoutPanel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
            this.roundedBorderTableLayoutPanel6.SuspendLayout();
            this.roundedBorderPanel4.SuspendLayout();
            this.roundedBorderPanel6.SuspendLayout();
            this.roundedBorderPanel11.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.cpuBorderTableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.roundedBorderPanel8.SuspendLayout();
            this.diskTableLayoutPanel2.SuspendLayout();
            this.roundedBorderPanel9.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.roundedBorderTableLayoutPanel3.SuspendLayout();
            this.roundedBorderPanel2.SuspendLayout();
            this.roundedBorderPanel5.SuspendLayout();
            this.roundedBorderTableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            this.roundedBorderTableLayoutPanel4.SuspendLayout();
            this.roundedBorderPanel1.SuspendLayout();
            this.roundedBorderPanel3.SuspendLayout();
            this.roundedBorderPanel10.SuspendLayout();
            this.SuspendLayout();
            // 
            // roundedBorderTableLayoutPanel1
            // 
            this.roundedBorderTableLayoutPanel1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.roundedBorderTableLayoutPanel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(200)))));
            this.roundedBorderTableLayoutPanel1.BottomColor = System.Drawing.SystemColors.Control;
            this.roundedBorderTableLayoutPanel1.BottomLeftCircleRadius = 10;
            this.roundedBorderTableLayoutPanel1.BottomLeftRound = false;
            this.roundedBorderTableLayoutPanel1.BottomRightCircleRadius = 10;
            this.roundedBorderTableLayoutPanel1.BottomRightRound = false;
            this.roundedBorderTableLayoutPanel1.ColumnCount = 1;
            this.roundedBorderTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.roundedBorderTableLayoutPanel1.Controls.Add(this.roundedBorderTableLayoutPanel5, 0, 4);
            this.roundedBorderTableLayoutPanel1.Controls.Add(this.tableLayoutPanel1, 0, 0);
            this.roundedBorderTableLayoutPanel1.Controls.Add(this.cpuBorderTableLayoutPanel2, 0, 1);
            this.roundedBorderTableLayoutPanel1.Controls.Add(this.diskTableLayoutPanel2, 0, 2);
            this.roundedBorderTableLayoutPanel1.Controls.Add(this.roundedBorderTableLayoutPanel2, 0, 3);
            this.roundedBorderTableLayoutPanel1.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.roundedBorderTableLayoutPanel1.GradientModeEnabled = false;
            this.roundedBorderTableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.roundedBorderTableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.roundedBorderTableLayoutPanel1.Name = "roundedBorderTableLayoutPanel1";
            this.roundedBorderTableLayoutPanel1.RowCount = 5;
            this.roundedBorderTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 75F));
            this.roundedBorderTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.roundedBorderTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.roundedBorderTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.roundedBorderTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.roundedBorderTableLayoutPanel1.Size = new System.Drawing.Size(300, 480);
            this.roundedBorderTableLayoutPanel1.TabIndex = 0;
            this.roundedBorderTableLayoutPanel1.TopColor = System.Drawing.SystemColors.Control;
            this.roundedBorderTableLayoutPanel1.TopLeftCircleRadius = 10;
            this.roundedBorderTableLayoutPanel1.TopLeftRound = false;
            this.roundedBorderTableLayoutPanel1.TopRightCircleRadius = 10;
            this.roundedBorderTableLayoutPanel1.TopRightRound = false;
            // 
            // roundedBorderTableLayoutPanel5
            // 
            this.roundedBorderTableLayoutPanel5.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.roundedBorderTableLayoutPanel5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(243)))), ((int)(((byte)(240)))));
            this.roundedBorderTableLayoutPanel5.BottomColor = System.Drawing.SystemColors.Control;
            this.roundedBorderTableLayoutPanel5.BottomLeftCircleRadius = 10;
            this.roundedBorderTableLayoutPanel5.BottomLeftRound = false;
            this.roundedBorderTableLayoutPanel5.BottomRightCircleRadius = 10;
            this.roundedBorderTableLayoutPanel5.BottomRightRound = false;
            this.roundedBorderTableLayoutPanel5.ColumnCount = 2;
            this.roundedBorderTableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.roundedBorderTableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 272F));
            this.roundedBorderTableLayoutPanel5.Controls.Add(this.pictureBox4, 0, 0);
            this.roundedBorderTableLayoutPanel5.Controls.Add(this.roundedBorderTableLayoutPanel6, 1, 1);
            this.roundedBorderTableLayoutPanel5.Controls.Add(this.roundedBorderPanel11, 1, 0);
            this.roundedBorderTableLayoutPanel5.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.roundedBorderTableLayoutPanel5.GradientModeEnabled = false;
            this.roundedBorderTableLayoutPanel5.Location = new System.Drawing.Point(2, 376);
            this.roundedBorderTableLayoutPanel5.Margin = new System.Windows.Forms.Padding(0);
            this.roundedBorderTableLayoutPanel5.Name = "roundedBorderTableLayoutPanel5";
            this.roundedBorderTableLayoutPanel5.RowCount = 2;
            this.roundedBorderTableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.roundedBorderTableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 71F));
            this.roundedBorderTableLayoutPanel5.Size = new System.Drawing.Size(296, 102);
            this.roundedBorderTableLayoutPanel5.TabIndex = 5;
            this.roundedBorderTableLayoutPanel5.TopColor = System.Drawing.SystemColors.Control;
            this.roundedBorderTableLayoutPanel5.TopLeftCircleRadius = 10;
            this.roundedBorderTableLayoutPanel5.TopLeftRound = false;
            this.roundedBorderTableLayoutPanel5.TopRightCircleRadius = 10;
            this.roundedBorderTableLayoutPanel5.TopRightRound = false;
            // 
            // pictureBox4
            // 
            this.pictureBox4.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.pictureBox4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(243)))), ((int)(((byte)(240)))));
            this.pictureBox4.Image = ((System.Drawing.Image)(Properties.Resources.cable24px));
            this.pictureBox4.Location = new System.Drawing.Point(0, 0);
            this.pictureBox4.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.Size = new System.Drawing.Size(24, 24);
            this.pictureBox4.TabIndex = 1;
            this.pictureBox4.TabStop = false;
            // 
            // roundedBorderTableLayoutPanel6
            // 
            this.roundedBorderTableLayoutPanel6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.roundedBorderTableLayoutPanel6.BackColor = System.Drawing.Color.White;
            this.roundedBorderTableLayoutPanel6.BottomColor = System.Drawing.SystemColors.Control;
            this.roundedBorderTableLayoutPanel6.BottomLeftCircleRadius = 10;
            this.roundedBorderTableLayoutPanel6.BottomLeftRound = false;
            this.roundedBorderTableLayoutPanel6.BottomRightCircleRadius = 10;
            this.roundedBorderTableLayoutPanel6.BottomRightRound = false;
            this.roundedBorderTableLayoutPanel6.ColumnCount = 3;
            this.roundedBorderTableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 45F));
            this.roundedBorderTableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.roundedBorderTableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 45F));
            this.roundedBorderTableLayoutPanel6.Controls.Add(this.roundedBorderPanel4, 0, 0);
            this.roundedBorderTableLayoutPanel6.Controls.Add(this.horizontalSplitterControl4, 1, 0);
            this.roundedBorderTableLayoutPanel6.Controls.Add(this.roundedBorderPanel6, 2, 0);
            this.roundedBorderTableLayoutPanel6.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.roundedBorderTableLayoutPanel6.GradientModeEnabled = false;
            this.roundedBorderTableLayoutPanel6.Location = new System.Drawing.Point(27, 33);
            this.roundedBorderTableLayoutPanel6.Name = "roundedBorderTableLayoutPanel6";
            this.roundedBorderTableLayoutPanel6.RowCount = 1;
            this.roundedBorderTableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.roundedBorderTableLayoutPanel6.Size = new System.Drawing.Size(266, 66);
            this.roundedBorderTableLayoutPanel6.TabIndex = 3;
            this.roundedBorderTableLayoutPanel6.TopColor = System.Drawing.SystemColors.Control;
            this.roundedBorderTableLayoutPanel6.TopLeftCircleRadius = 10;
            this.roundedBorderTableLayoutPanel6.TopLeftRound = false;
            this.roundedBorderTableLayoutPanel6.TopRightCircleRadius = 10;
            this.roundedBorderTableLayoutPanel6.TopRightRound = false;
            // 
            // roundedBorderPanel4
            // 
            this.roundedBorderPanel4.BackColor = System.Drawing.Color.White;
            this.roundedBorderPanel4.BottomColor = System.Drawing.Color.Empty;
            this.roundedBorderPanel4.BottomLeftCircleRadius = 10;
            this.roundedBorderPanel4.BottomLeftRound = false;
            this.roundedBorderPanel4.BottomRightCircleRadius = 10;
            this.roundedBorderPanel4.BottomRightRound = false;
            this.roundedBorderPanel4.Controls.Add(this.txBytes);
            this.roundedBorderPanel4.Controls.Add(this.roundedBorderLabel8);
            this.roundedBorderPanel4.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.roundedBorderPanel4.GradientModeEnabled = false;
            this.roundedBorderPanel4.Location = new System.Drawing.Point(0, 0);
            this.roundedBorderPanel4.Margin = new System.Windows.Forms.Padding(0);
            this.roundedBorderPanel4.Name = "roundedBorderPanel4";
            this.roundedBorderPanel4.Size = new System.Drawing.Size(119, 66);
            this.roundedBorderPanel4.TabIndex = 0;
            this.roundedBorderPanel4.TopColor = System.Drawing.Color.Empty;
            this.roundedBorderPanel4.TopLeftCircleRadius = 10;
            this.roundedBorderPanel4.TopLeftRound = false;
            this.roundedBorderPanel4.TopRightCircleRadius = 10;
            this.roundedBorderPanel4.TopRightRound = false;
            // 
            // txBytes
            // 
            this.txBytes.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.txBytes.BottomLeftCircleRadius = 10;
            this.txBytes.BottomLeftRound = false;
            this.txBytes.BottomRightCircleRadius = 10;
            this.txBytes.BottomRightRound = false;
            this.txBytes.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txBytes.ForeColor = System.Drawing.Color.Black;
            this.txBytes.Location = new System.Drawing.Point(1, 34);
            this.txBytes.Name = "txBytes";
            this.txBytes.Size = new System.Drawing.Size(117, 13);
            this.txBytes.TabIndex = 1;
            this.txBytes.Text = "0 Kb/s";
            this.txBytes.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.txBytes.TopLeftCircleRadius = 10;
            this.txBytes.TopLeftRound = false;
            this.txBytes.TopRightCircleRadius = 10;
            this.txBytes.TopRightRound = false;
            // 
            // roundedBorderLabel8
            // 
            this.roundedBorderLabel8.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.roundedBorderLabel8.BackColor = System.Drawing.Color.White;
            this.roundedBorderLabel8.BottomLeftCircleRadius = 10;
            this.roundedBorderLabel8.BottomLeftRound = false;
            this.roundedBorderLabel8.BottomRightCircleRadius = 10;
            this.roundedBorderLabel8.BottomRightRound = false;
            this.roundedBorderLabel8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.roundedBorderLabel8.ForeColor = System.Drawing.Color.Black;
            this.roundedBorderLabel8.Location = new System.Drawing.Point(1, 14);
            this.roundedBorderLabel8.Name = "roundedBorderLabel8";
            this.roundedBorderLabel8.Size = new System.Drawing.Size(117, 13);
            this.roundedBorderLabel8.TabIndex = 0;
            this.roundedBorderLabel8.Text = "Tx";
            this.roundedBorderLabel8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.roundedBorderLabel8.TopLeftCircleRadius = 10;
            this.roundedBorderLabel8.TopLeftRound = false;
            this.roundedBorderLabel8.TopRightCircleRadius = 10;
            this.roundedBorderLabel8.TopRightRound = false;
            // 
            // horizontalSplitterControl4
            // 
            this.horizontalSplitterControl4.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.horizontalSplitterControl4.BackColor = System.Drawing.Color.White;
            this.horizontalSplitterControl4.BorderWidth = 2;
            this.horizontalSplitterControl4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(200)))));
            this.horizontalSplitterControl4.IndentPixel = 5;
            this.horizontalSplitterControl4.InterPixelWidth = 5;
            this.horizontalSplitterControl4.Location = new System.Drawing.Point(127, 1);
            this.horizontalSplitterControl4.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.horizontalSplitterControl4.Name = "horizontalSplitterControl4";
            this.horizontalSplitterControl4.PixelWidth = 2;
            this.horizontalSplitterControl4.Size = new System.Drawing.Size(10, 64);
            this.horizontalSplitterControl4.TabIndex = 8;
            // 
            // roundedBorderPanel6
            // 
            this.roundedBorderPanel6.BackColor = System.Drawing.Color.White;
            this.roundedBorderPanel6.BottomColor = System.Drawing.SystemColors.Control;
            this.roundedBorderPanel6.BottomLeftCircleRadius = 10;
            this.roundedBorderPanel6.BottomLeftRound = false;
            this.roundedBorderPanel6.BottomRightCircleRadius = 10;
            this.roundedBorderPanel6.BottomRightRound = false;
            this.roundedBorderPanel6.Controls.Add(this.rxBytes);
            this.roundedBorderPanel6.Controls.Add(this.roundedBorderLabel12);
            this.roundedBorderPanel6.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.roundedBorderPanel6.GradientModeEnabled = false;
            this.roundedBorderPanel6.Location = new System.Drawing.Point(145, 0);
            this.roundedBorderPanel6.Margin = new System.Windows.Forms.Padding(0);
            this.roundedBorderPanel6.Name = "roundedBorderPanel6";
            this.roundedBorderPanel6.Size = new System.Drawing.Size(121, 66);
            this.roundedBorderPanel6.TabIndex = 10;
            this.roundedBorderPanel6.TopColor = System.Drawing.SystemColors.Control;
            this.roundedBorderPanel6.TopLeftCircleRadius = 10;
            this.roundedBorderPanel6.TopLeftRound = false;
            this.roundedBorderPanel6.TopRightCircleRadius = 10;
            this.roundedBorderPanel6.TopRightRound = false;
            // 
            // rxBytes
            // 
            this.rxBytes.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.rxBytes.BottomLeftCircleRadius = 10;
            this.rxBytes.BottomLeftRound = false;
            this.rxBytes.BottomRightCircleRadius = 10;
            this.rxBytes.BottomRightRound = false;
            this.rxBytes.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rxBytes.ForeColor = System.Drawing.Color.Black;
            this.rxBytes.Location = new System.Drawing.Point(2, 34);
            this.rxBytes.Name = "rxBytes";
            this.rxBytes.Size = new System.Drawing.Size(117, 13);
            this.rxBytes.TabIndex = 3;
            this.rxBytes.Text = "0 Kb/s";
            this.rxBytes.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rxBytes.TopLeftCircleRadius = 10;
            this.rxBytes.TopLeftRound = false;
            this.rxBytes.TopRightCircleRadius = 10;
            this.rxBytes.TopRightRound = false;
            // 
            // roundedBorderLabel12
            // 
            this.roundedBorderLabel12.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.roundedBorderLabel12.BackColor = System.Drawing.Color.White;
            this.roundedBorderLabel12.BottomLeftCircleRadius = 10;
            this.roundedBorderLabel12.BottomLeftRound = false;
            this.roundedBorderLabel12.BottomRightCircleRadius = 10;
            this.roundedBorderLabel12.BottomRightRound = false;
            this.roundedBorderLabel12.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.roundedBorderLabel12.ForeColor = System.Drawing.Color.Black;
            this.roundedBorderLabel12.Location = new System.Drawing.Point(2, 14);
            this.roundedBorderLabel12.Name = "roundedBorderLabel12";
            this.roundedBorderLabel12.Size = new System.Drawing.Size(117, 13);
            this.roundedBorderLabel12.TabIndex = 2;
            this.roundedBorderLabel12.Text = "Rx";
            this.roundedBorderLabel12.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.roundedBorderLabel12.TopLeftCircleRadius = 10;
            this.roundedBorderLabel12.TopLeftRound = false;
            this.roundedBorderLabel12.TopRightCircleRadius = 10;
            this.roundedBorderLabel12.TopRightRound = false;
            // 
            // roundedBorderPanel11
            // 
            this.roundedBorderPanel11.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(243)))), ((int)(((byte)(240)))));
            this.roundedBorderPanel11.BottomColor = System.Drawing.SystemColors.Control;
            this.roundedBorderPanel11.BottomLeftCircleRadius = 10;
            this.roundedBorderPanel11.BottomLeftRound = false;
            this.roundedBorderPanel11.BottomRightCircleRadius = 10;
            this.roundedBorderPanel11.BottomRightRound = false;
            this.roundedBorderPanel11.Controls.Add(this.numNetwork);
            this.roundedBorderPanel11.Controls.Add(this.label8);
            this.roundedBorderPanel11.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.roundedBorderPanel11.GradientModeEnabled = false;
            this.roundedBorderPanel11.Location = new System.Drawing.Point(24, 0);
            this.roundedBorderPanel11.Margin = new System.Windows.Forms.Padding(0);
            this.roundedBorderPanel11.Name = "roundedBorderPanel11";
            this.roundedBorderPanel11.Size = new System.Drawing.Size(266, 24);
            this.roundedBorderPanel11.TabIndex = 4;
            this.roundedBorderPanel11.TopColor = System.Drawing.SystemColors.Control;
            this.roundedBorderPanel11.TopLeftCircleRadius = 10;
            this.roundedBorderPanel11.TopLeftRound = false;
            this.roundedBorderPanel11.TopRightCircleRadius = 10;
            this.roundedBorderPanel11.TopRightRound = false;
            // 
            // numNetwork
            // 
            this.numNetwork.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.numNetwork.AutoSize = true;
            this.numNetwork.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(243)))), ((int)(((byte)(240)))));
            this.numNetwork.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.numNetwork.ForeColor = System.Drawing.Color.Black;
            this.numNetwork.Location = new System.Drawing.Point(60, 3);
            this.numNetwork.Name = "numNetwork";
            this.numNetwork.Size = new System.Drawing.Size(69, 13);
            this.numNetwork.TabIndex = 1;
            this.numNetwork.Text = "0 Interface(s)";
            this.numNetwork.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label8
            // 
            this.label8.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label8.AutoSize = true;
            this.label8.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(243)))), ((int)(((byte)(240)))));
            this.label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.ForeColor = System.Drawing.Color.Black;
            this.label8.Location = new System.Drawing.Point(0, 3);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(53, 13);
            this.label8.TabIndex = 0;
            this.label8.Text = "Network :";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.tableLayoutPanel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(243)))), ((int)(((byte)(240)))));
            this.tableLayoutPanel1.BottomColor = System.Drawing.SystemColors.Control;
            this.tableLayoutPanel1.BottomLeftCircleRadius = 10;
            this.tableLayoutPanel1.BottomLeftRound = false;
            this.tableLayoutPanel1.BottomRightCircleRadius = 10;
            this.tableLayoutPanel1.BottomRightRound = false;
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 23.44828F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 76.55173F));
            this.tableLayoutPanel1.Controls.Add(this.osLabel, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.bootLabel, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.numVMLabel, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.osName, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.bootUpTime, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.vmNumber, 1, 2);
            this.tableLayoutPanel1.ForeColor = System.Drawing.Color.Black;
            this.tableLayoutPanel1.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.tableLayoutPanel1.GradientModeEnabled = false;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(2, 2);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(296, 71);
            this.tableLayoutPanel1.TabIndex = 0;
            this.tableLayoutPanel1.TopColor = System.Drawing.SystemColors.Control;
            this.tableLayoutPanel1.TopLeftCircleRadius = 10;
            this.tableLayoutPanel1.TopLeftRound = false;
            this.tableLayoutPanel1.TopRightCircleRadius = 10;
            this.tableLayoutPanel1.TopRightRound = false;
            // 
            // osLabel
            // 
            this.osLabel.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.osLabel.AutoSize = true;
            this.osLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(243)))), ((int)(((byte)(240)))));
            this.osLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.osLabel.ForeColor = System.Drawing.Color.Black;
            this.osLabel.Location = new System.Drawing.Point(7, 5);
            this.osLabel.Name = "osLabel";
            this.osLabel.Size = new System.Drawing.Size(59, 13);
            this.osLabel.TabIndex = 1;
            this.osLabel.Text = "OS Name :";
            this.osLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // bootLabel
            // 
            this.bootLabel.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.bootLabel.AutoSize = true;
            this.bootLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(243)))), ((int)(((byte)(240)))));
            this.bootLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bootLabel.ForeColor = System.Drawing.Color.Black;
            this.bootLabel.Location = new System.Drawing.Point(7, 28);
            this.bootLabel.Name = "bootLabel";
            this.bootLabel.Size = new System.Drawing.Size(59, 13);
            this.bootLabel.TabIndex = 2;
            this.bootLabel.Text = "Up Time   :";
            // 
            // numVMLabel
            // 
            this.numVMLabel.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.numVMLabel.AutoSize = true;
            this.numVMLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(243)))), ((int)(((byte)(240)))));
            this.numVMLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.numVMLabel.ForeColor = System.Drawing.Color.Black;
            this.numVMLabel.Location = new System.Drawing.Point(6, 52);
            this.numVMLabel.Name = "numVMLabel";
            this.numVMLabel.Size = new System.Drawing.Size(60, 13);
            this.numVMLabel.TabIndex = 3;
            this.numVMLabel.Text = "VM Count :";
            // 
            // osName
            // 
            this.osName.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.osName.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(243)))), ((int)(((byte)(240)))));
            this.osName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.osName.ForeColor = System.Drawing.Color.Black;
            this.osName.Location = new System.Drawing.Point(72, 5);
            this.osName.Name = "osName";
            this.osName.Size = new System.Drawing.Size(216, 13);
            this.osName.TabIndex = 7;
            this.osName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // bootUpTime
            // 
            this.bootUpTime.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.bootUpTime.AutoSize = true;
            this.bootUpTime.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(243)))), ((int)(((byte)(240)))));
            this.bootUpTime.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bootUpTime.ForeColor = System.Drawing.Color.Black;
            this.bootUpTime.Location = new System.Drawing.Point(72, 28);
            this.bootUpTime.Name = "bootUpTime";
            this.bootUpTime.Size = new System.Drawing.Size(0, 13);
            this.bootUpTime.TabIndex = 8;
            this.bootUpTime.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // vmNumber
            // 
            this.vmNumber.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.vmNumber.AutoSize = true;
            this.vmNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.vmNumber.ForeColor = System.Drawing.Color.Black;
            this.vmNumber.Location = new System.Drawing.Point(72, 52);
            this.vmNumber.Name = "vmNumber";
            this.vmNumber.Size = new System.Drawing.Size(0, 13);
            this.vmNumber.TabIndex = 9;
            this.vmNumber.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cpuBorderTableLayoutPanel2
            // 
            this.cpuBorderTableLayoutPanel2.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.cpuBorderTableLayoutPanel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(243)))), ((int)(((byte)(240)))));
            this.cpuBorderTableLayoutPanel2.BottomColor = System.Drawing.SystemColors.Control;
            this.cpuBorderTableLayoutPanel2.BottomLeftCircleRadius = 10;
            this.cpuBorderTableLayoutPanel2.BottomLeftRound = false;
            this.cpuBorderTableLayoutPanel2.BottomRightCircleRadius = 10;
            this.cpuBorderTableLayoutPanel2.BottomRightRound = false;
            this.cpuBorderTableLayoutPanel2.ColumnCount = 2;
            this.cpuBorderTableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.cpuBorderTableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 272F));
            this.cpuBorderTableLayoutPanel2.Controls.Add(this.pictureBox1, 0, 0);
            this.cpuBorderTableLayoutPanel2.Controls.Add(this.cpuUsageControl1, 1, 1);
            this.cpuBorderTableLayoutPanel2.Controls.Add(this.roundedBorderPanel8, 1, 0);
            this.cpuBorderTableLayoutPanel2.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.cpuBorderTableLayoutPanel2.GradientModeEnabled = false;
            this.cpuBorderTableLayoutPanel2.Location = new System.Drawing.Point(2, 75);
            this.cpuBorderTableLayoutPanel2.Margin = new System.Windows.Forms.Padding(0);
            this.cpuBorderTableLayoutPanel2.Name = "cpuBorderTableLayoutPanel2";
            this.cpuBorderTableLayoutPanel2.RowCount = 2;
            this.cpuBorderTableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.cpuBorderTableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 71F));
            this.cpuBorderTableLayoutPanel2.Size = new System.Drawing.Size(296, 100);
            this.cpuBorderTableLayoutPanel2.TabIndex = 2;
            this.cpuBorderTableLayoutPanel2.TopColor = System.Drawing.SystemColors.Control;
            this.cpuBorderTableLayoutPanel2.TopLeftCircleRadius = 10;
            this.cpuBorderTableLayoutPanel2.TopLeftRound = false;
            this.cpuBorderTableLayoutPanel2.TopRightCircleRadius = 10;
            this.cpuBorderTableLayoutPanel2.TopRightRound = false;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.pictureBox1.Image = ((System.Drawing.Image)(Properties.Resources.cpu24px));
            this.pictureBox1.Location = new System.Drawing.Point(0, 0);
            this.pictureBox1.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(24, 24);
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // cpuUsageControl1
            // 
            this.cpuUsageControl1.BackColor = System.Drawing.Color.White;
            this.cpuUsageControl1.BottomColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.cpuUsageControl1.BottomLeftCircleRadius = 10;
            this.cpuUsageControl1.BottomLeftRound = false;
            this.cpuUsageControl1.BottomRightCircleRadius = 10;
            this.cpuUsageControl1.BottomRightRound = false;
            this.cpuUsageControl1.CriticalColor = System.Drawing.Color.Red;
            this.cpuUsageControl1.CriticalThreshold = 80;
            this.cpuUsageControl1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cpuUsageControl1.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.cpuUsageControl1.GradientModeEnabled = false;
            this.cpuUsageControl1.Guest = ((ulong)(0ul));
            this.cpuUsageControl1.HyperV = ((ulong)(0ul));
            this.cpuUsageControl1.Location = new System.Drawing.Point(27, 27);
            this.cpuUsageControl1.Name = "cpuUsageControl1";
            this.cpuUsageControl1.NormalColor = System.Drawing.Color.Green;
            this.cpuUsageControl1.Size = new System.Drawing.Size(266, 65);
            this.cpuUsageControl1.TabIndex = 1;
            this.cpuUsageControl1.TopColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.cpuUsageControl1.TopLeftCircleRadius = 10;
            this.cpuUsageControl1.TopLeftRound = false;
            this.cpuUsageControl1.TopRightCircleRadius = 10;
            this.cpuUsageControl1.TopRightRound = false;
            this.cpuUsageControl1.Usage = 0;
            this.cpuUsageControl1.WarningColor = System.Drawing.Color.Orange;
            this.cpuUsageControl1.WarningThreshold = 60;
            // 
            // roundedBorderPanel8
            // 
            this.roundedBorderPanel8.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(243)))), ((int)(((byte)(240)))));
            this.roundedBorderPanel8.BottomColor = System.Drawing.SystemColors.Control;
            this.roundedBorderPanel8.BottomLeftCircleRadius = 10;
            this.roundedBorderPanel8.BottomLeftRound = false;
            this.roundedBorderPanel8.BottomRightCircleRadius = 10;
            this.roundedBorderPanel8.BottomRightRound = false;
            this.roundedBorderPanel8.Controls.Add(this.cpuUtilization);
            this.roundedBorderPanel8.Controls.Add(this.cpuLabel);
            this.roundedBorderPanel8.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.roundedBorderPanel8.GradientModeEnabled = false;
            this.roundedBorderPanel8.Location = new System.Drawing.Point(24, 0);
            this.roundedBorderPanel8.Margin = new System.Windows.Forms.Padding(0);
            this.roundedBorderPanel8.Name = "roundedBorderPanel8";
            this.roundedBorderPanel8.Size = new System.Drawing.Size(266, 24);
            this.roundedBorderPanel8.TabIndex = 2;
            this.roundedBorderPanel8.TopColor = System.Drawing.SystemColors.Control;
            this.roundedBorderPanel8.TopLeftCircleRadius = 10;
            this.roundedBorderPanel8.TopLeftRound = false;
            this.roundedBorderPanel8.TopRightCircleRadius = 10;
            this.roundedBorderPanel8.TopRightRound = false;
            // 
            // cpuUtilization
            // 
            this.cpuUtilization.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.cpuUtilization.AutoSize = true;
            this.cpuUtilization.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(243)))), ((int)(((byte)(240)))));
            this.cpuUtilization.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cpuUtilization.ForeColor = System.Drawing.Color.Black;
            this.cpuUtilization.Location = new System.Drawing.Point(95, 3);
            this.cpuUtilization.Name = "cpuUtilization";
            this.cpuUtilization.Size = new System.Drawing.Size(69, 13);
            this.cpuUtilization.TabIndex = 1;
            this.cpuUtilization.Text = "0% Utilization";
            this.cpuUtilization.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cpuLabel
            // 
            this.cpuLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.cpuLabel.AutoSize = true;
            this.cpuLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(243)))), ((int)(((byte)(240)))));
            this.cpuLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cpuLabel.ForeColor = System.Drawing.Color.Black;
            this.cpuLabel.Location = new System.Drawing.Point(0, 3);
            this.cpuLabel.Name = "cpuLabel";
            this.cpuLabel.Size = new System.Drawing.Size(38, 13);
            this.cpuLabel.TabIndex = 0;
            this.cpuLabel.Text = "CPU  :";
            this.cpuLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // diskTableLayoutPanel2
            // 
            this.diskTableLayoutPanel2.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.diskTableLayoutPanel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(243)))), ((int)(((byte)(240)))));
            this.diskTableLayoutPanel2.BottomColor = System.Drawing.SystemColors.Control;
            this.diskTableLayoutPanel2.BottomLeftCircleRadius = 10;
            this.diskTableLayoutPanel2.BottomLeftRound = false;
            this.diskTableLayoutPanel2.BottomRightCircleRadius = 10;
            this.diskTableLayoutPanel2.BottomRightRound = false;
            this.diskTableLayoutPanel2.ColumnCount = 2;
            this.diskTableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.diskTableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 272F));
            this.diskTableLayoutPanel2.Controls.Add(this.roundedBorderPanel9, 1, 0);
            this.diskTableLayoutPanel2.Controls.Add(this.pictureBox2, 0, 0);
            this.diskTableLayoutPanel2.Controls.Add(this.roundedBorderTableLayoutPanel3, 1, 1);
            this.diskTableLayoutPanel2.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.diskTableLayoutPanel2.GradientModeEnabled = false;
            this.diskTableLayoutPanel2.Location = new System.Drawing.Point(2, 177);
            this.diskTableLayoutPanel2.Margin = new System.Windows.Forms.Padding(0);
            this.diskTableLayoutPanel2.Name = "diskTableLayoutPanel2";
            this.diskTableLayoutPanel2.RowCount = 2;
            this.diskTableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.diskTableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 71F));
            this.diskTableLayoutPanel2.Size = new System.Drawing.Size(296, 96);
            this.diskTableLayoutPanel2.TabIndex = 3;
            this.diskTableLayoutPanel2.TopColor = System.Drawing.SystemColors.Control;
            this.diskTableLayoutPanel2.TopLeftCircleRadius = 10;
            this.diskTableLayoutPanel2.TopLeftRound = false;
            this.diskTableLayoutPanel2.TopRightCircleRadius = 10;
            this.diskTableLayoutPanel2.TopRightRound = false;
            // 
            // roundedBorderPanel9
            // 
            this.roundedBorderPanel9.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(243)))), ((int)(((byte)(240)))));
            this.roundedBorderPanel9.BottomColor = System.Drawing.SystemColors.Control;
            this.roundedBorderPanel9.BottomLeftCircleRadius = 10;
            this.roundedBorderPanel9.BottomLeftRound = false;
            this.roundedBorderPanel9.BottomRightCircleRadius = 10;
            this.roundedBorderPanel9.BottomRightRound = false;
            this.roundedBorderPanel9.Controls.Add(this.numDisk);
            this.roundedBorderPanel9.Controls.Add(this.label6);
            this.roundedBorderPanel9.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.roundedBorderPanel9.GradientModeEnabled = false;
            this.roundedBorderPanel9.Location = new System.Drawing.Point(24, 0);
            this.roundedBorderPanel9.Margin = new System.Windows.Forms.Padding(0);
            this.roundedBorderPanel9.Name = "roundedBorderPanel9";
            this.roundedBorderPanel9.Size = new System.Drawing.Size(266, 24);
            this.roundedBorderPanel9.TabIndex = 3;
            this.roundedBorderPanel9.TopColor = System.Drawing.SystemColors.Control;
            this.roundedBorderPanel9.TopLeftCircleRadius = 10;
            this.roundedBorderPanel9.TopLeftRound = false;
            this.roundedBorderPanel9.TopRightCircleRadius = 10;
            this.roundedBorderPanel9.TopRightRound = false;
            // 
            // numDisk
            // 
            this.numDisk.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.numDisk.AutoSize = true;
            this.numDisk.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(243)))), ((int)(((byte)(240)))));
            this.numDisk.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.numDisk.ForeColor = System.Drawing.Color.Black;
            this.numDisk.Location = new System.Drawing.Point(60, 3);
            this.numDisk.Name = "numDisk";
            this.numDisk.Size = new System.Drawing.Size(96, 13);
            this.numDisk.TabIndex = 1;
            this.numDisk.Text = "0 MB Free of 0 MB";
            this.numDisk.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label6
            // 
            this.label6.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label6.AutoSize = true;
            this.label6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(243)))), ((int)(((byte)(240)))));
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.ForeColor = System.Drawing.Color.Black;
            this.label6.Location = new System.Drawing.Point(0, 3);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(50, 13);
            this.label6.TabIndex = 0;
            this.label6.Text = "Storage :";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pictureBox2
            // 
            this.pictureBox2.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.pictureBox2.Image = ((System.Drawing.Image)(Properties.Resources.hd24px));
            this.pictureBox2.Location = new System.Drawing.Point(0, 0);
            this.pictureBox2.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(24, 24);
            this.pictureBox2.TabIndex = 1;
            this.pictureBox2.TabStop = false;
            // 
            // roundedBorderTableLayoutPanel3
            // 
            this.roundedBorderTableLayoutPanel3.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.roundedBorderTableLayoutPanel3.BackColor = System.Drawing.Color.White;
            this.roundedBorderTableLayoutPanel3.BottomColor = System.Drawing.SystemColors.Control;
            this.roundedBorderTableLayoutPanel3.BottomLeftCircleRadius = 10;
            this.roundedBorderTableLayoutPanel3.BottomLeftRound = false;
            this.roundedBorderTableLayoutPanel3.BottomRightCircleRadius = 10;
            this.roundedBorderTableLayoutPanel3.BottomRightRound = false;
            this.roundedBorderTableLayoutPanel3.ColumnCount = 3;
            this.roundedBorderTableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 45F));
            this.roundedBorderTableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.roundedBorderTableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 45F));
            this.roundedBorderTableLayoutPanel3.Controls.Add(this.roundedBorderPanel2, 0, 0);
            this.roundedBorderTableLayoutPanel3.Controls.Add(this.horizontalSplitterControl2, 1, 0);
            this.roundedBorderTableLayoutPanel3.Controls.Add(this.roundedBorderPanel5, 2, 0);
            this.roundedBorderTableLayoutPanel3.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.roundedBorderTableLayoutPanel3.GradientModeEnabled = false;
            this.roundedBorderTableLayoutPanel3.Location = new System.Drawing.Point(27, 27);
            this.roundedBorderTableLayoutPanel3.Name = "roundedBorderTableLayoutPanel3";
            this.roundedBorderTableLayoutPanel3.RowCount = 1;
            this.roundedBorderTableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.roundedBorderTableLayoutPanel3.Size = new System.Drawing.Size(266, 65);
            this.roundedBorderTableLayoutPanel3.TabIndex = 4;
            this.roundedBorderTableLayoutPanel3.TopColor = System.Drawing.SystemColors.Control;
            this.roundedBorderTableLayoutPanel3.TopLeftCircleRadius = 10;
            this.roundedBorderTableLayoutPanel3.TopLeftRound = false;
            this.roundedBorderTableLayoutPanel3.TopRightCircleRadius = 10;
            this.roundedBorderTableLayoutPanel3.TopRightRound = false;
            // 
            // roundedBorderPanel2
            // 
            this.roundedBorderPanel2.BackColor = System.Drawing.Color.White;
            this.roundedBorderPanel2.BottomColor = System.Drawing.Color.Empty;
            this.roundedBorderPanel2.BottomLeftCircleRadius = 10;
            this.roundedBorderPanel2.BottomLeftRound = false;
            this.roundedBorderPanel2.BottomRightCircleRadius = 10;
            this.roundedBorderPanel2.BottomRightRound = false;
            this.roundedBorderPanel2.Controls.Add(this.readsPerSec);
            this.roundedBorderPanel2.Controls.Add(this.roundedBorderLabel2);
            this.roundedBorderPanel2.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.roundedBorderPanel2.GradientModeEnabled = false;
            this.roundedBorderPanel2.Location = new System.Drawing.Point(0, 0);
            this.roundedBorderPanel2.Margin = new System.Windows.Forms.Padding(0);
            this.roundedBorderPanel2.Name = "roundedBorderPanel2";
            this.roundedBorderPanel2.Size = new System.Drawing.Size(119, 65);
            this.roundedBorderPanel2.TabIndex = 0;
            this.roundedBorderPanel2.TopColor = System.Drawing.Color.Empty;
            this.roundedBorderPanel2.TopLeftCircleRadius = 10;
            this.roundedBorderPanel2.TopLeftRound = false;
            this.roundedBorderPanel2.TopRightCircleRadius = 10;
            this.roundedBorderPanel2.TopRightRound = false;
            // 
            // readsPerSec
            // 
            this.readsPerSec.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.readsPerSec.BackColor = System.Drawing.Color.White;
            this.readsPerSec.BottomLeftCircleRadius = 10;
            this.readsPerSec.BottomLeftRound = false;
            this.readsPerSec.BottomRightCircleRadius = 10;
            this.readsPerSec.BottomRightRound = false;
            this.readsPerSec.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.readsPerSec.ForeColor = System.Drawing.Color.Black;
            this.readsPerSec.Location = new System.Drawing.Point(1, 34);
            this.readsPerSec.Name = "readsPerSec";
            this.readsPerSec.Size = new System.Drawing.Size(117, 13);
            this.readsPerSec.TabIndex = 1;
            this.readsPerSec.Text = "0  KB/s";
            this.readsPerSec.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.readsPerSec.TopLeftCircleRadius = 10;
            this.readsPerSec.TopLeftRound = false;
            this.readsPerSec.TopRightCircleRadius = 10;
            this.readsPerSec.TopRightRound = false;
            // 
            // roundedBorderLabel2
            // 
            this.roundedBorderLabel2.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.roundedBorderLabel2.BackColor = System.Drawing.Color.White;
            this.roundedBorderLabel2.BottomLeftCircleRadius = 10;
            this.roundedBorderLabel2.BottomLeftRound = false;
            this.roundedBorderLabel2.BottomRightCircleRadius = 10;
            this.roundedBorderLabel2.BottomRightRound = false;
            this.roundedBorderLabel2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.roundedBorderLabel2.ForeColor = System.Drawing.Color.Black;
            this.roundedBorderLabel2.Location = new System.Drawing.Point(1, 14);
            this.roundedBorderLabel2.Name = "roundedBorderLabel2";
            this.roundedBorderLabel2.Size = new System.Drawing.Size(117, 13);
            this.roundedBorderLabel2.TabIndex = 0;
            this.roundedBorderLabel2.Text = "Read";
            this.roundedBorderLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.roundedBorderLabel2.TopLeftCircleRadius = 10;
            this.roundedBorderLabel2.TopLeftRound = false;
            this.roundedBorderLabel2.TopRightCircleRadius = 10;
            this.roundedBorderLabel2.TopRightRound = false;
            // 
            // horizontalSplitterControl2
            // 
            this.horizontalSplitterControl2.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.horizontalSplitterControl2.BackColor = System.Drawing.Color.White;
            this.horizontalSplitterControl2.BorderWidth = 2;
            this.horizontalSplitterControl2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(200)))));
            this.horizontalSplitterControl2.IndentPixel = 5;
            this.horizontalSplitterControl2.InterPixelWidth = 5;
            this.horizontalSplitterControl2.Location = new System.Drawing.Point(128, 1);
            this.horizontalSplitterControl2.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.horizontalSplitterControl2.Name = "horizontalSplitterControl2";
            this.horizontalSplitterControl2.PixelWidth = 2;
            this.horizontalSplitterControl2.Size = new System.Drawing.Size(7, 62);
            this.horizontalSplitterControl2.TabIndex = 8;
            // 
            // roundedBorderPanel5
            // 
            this.roundedBorderPanel5.BackColor = System.Drawing.Color.White;
            this.roundedBorderPanel5.BottomColor = System.Drawing.SystemColors.Control;
            this.roundedBorderPanel5.BottomLeftCircleRadius = 10;
            this.roundedBorderPanel5.BottomLeftRound = false;
            this.roundedBorderPanel5.BottomRightCircleRadius = 10;
            this.roundedBorderPanel5.BottomRightRound = false;
            this.roundedBorderPanel5.Controls.Add(this.writesPerSec);
            this.roundedBorderPanel5.Controls.Add(this.roundedBorderLabel5);
            this.roundedBorderPanel5.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.roundedBorderPanel5.GradientModeEnabled = false;
            this.roundedBorderPanel5.Location = new System.Drawing.Point(145, 0);
            this.roundedBorderPanel5.Margin = new System.Windows.Forms.Padding(0);
            this.roundedBorderPanel5.Name = "roundedBorderPanel5";
            this.roundedBorderPanel5.Size = new System.Drawing.Size(121, 65);
            this.roundedBorderPanel5.TabIndex = 10;
            this.roundedBorderPanel5.TopColor = System.Drawing.SystemColors.Control;
            this.roundedBorderPanel5.TopLeftCircleRadius = 10;
            this.roundedBorderPanel5.TopLeftRound = false;
            this.roundedBorderPanel5.TopRightCircleRadius = 10;
            this.roundedBorderPanel5.TopRightRound = false;
            // 
            // writesPerSec
            // 
            this.writesPerSec.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.writesPerSec.BottomLeftCircleRadius = 10;
            this.writesPerSec.BottomLeftRound = false;
            this.writesPerSec.BottomRightCircleRadius = 10;
            this.writesPerSec.BottomRightRound = false;
            this.writesPerSec.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.writesPerSec.ForeColor = System.Drawing.Color.Black;
            this.writesPerSec.Location = new System.Drawing.Point(2, 34);
            this.writesPerSec.Name = "writesPerSec";
            this.writesPerSec.Size = new System.Drawing.Size(117, 13);
            this.writesPerSec.TabIndex = 3;
            this.writesPerSec.Text = "0 KB/s";
            this.writesPerSec.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.writesPerSec.TopLeftCircleRadius = 10;
            this.writesPerSec.TopLeftRound = false;
            this.writesPerSec.TopRightCircleRadius = 10;
            this.writesPerSec.TopRightRound = false;
            // 
            // roundedBorderLabel5
            // 
            this.roundedBorderLabel5.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.roundedBorderLabel5.BackColor = System.Drawing.Color.White;
            this.roundedBorderLabel5.BottomLeftCircleRadius = 10;
            this.roundedBorderLabel5.BottomLeftRound = false;
            this.roundedBorderLabel5.BottomRightCircleRadius = 10;
            this.roundedBorderLabel5.BottomRightRound = false;
            this.roundedBorderLabel5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.roundedBorderLabel5.ForeColor = System.Drawing.Color.Black;
            this.roundedBorderLabel5.Location = new System.Drawing.Point(2, 14);
            this.roundedBorderLabel5.Name = "roundedBorderLabel5";
            this.roundedBorderLabel5.Size = new System.Drawing.Size(117, 13);
            this.roundedBorderLabel5.TabIndex = 2;
            this.roundedBorderLabel5.Text = "Write";
            this.roundedBorderLabel5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.roundedBorderLabel5.TopLeftCircleRadius = 10;
            this.roundedBorderLabel5.TopLeftRound = false;
            this.roundedBorderLabel5.TopRightCircleRadius = 10;
            this.roundedBorderLabel5.TopRightRound = false;
            // 
            // roundedBorderTableLayoutPanel2
            // 
            this.roundedBorderTableLayoutPanel2.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.roundedBorderTableLayoutPanel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(243)))), ((int)(((byte)(240)))));
            this.roundedBorderTableLayoutPanel2.BottomColor = System.Drawing.SystemColors.Control;
            this.roundedBorderTableLayoutPanel2.BottomLeftCircleRadius = 10;
            this.roundedBorderTableLayoutPanel2.BottomLeftRound = false;
            this.roundedBorderTableLayoutPanel2.BottomRightCircleRadius = 10;
            this.roundedBorderTableLayoutPanel2.BottomRightRound = false;
            this.roundedBorderTableLayoutPanel2.ColumnCount = 2;
            this.roundedBorderTableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.roundedBorderTableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 272F));
            this.roundedBorderTableLayoutPanel2.Controls.Add(this.pictureBox3, 0, 0);
            this.roundedBorderTableLayoutPanel2.Controls.Add(this.roundedBorderTableLayoutPanel4, 1, 1);
            this.roundedBorderTableLayoutPanel2.Controls.Add(this.roundedBorderPanel10, 1, 0);
            this.roundedBorderTableLayoutPanel2.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.roundedBorderTableLayoutPanel2.GradientModeEnabled = false;
            this.roundedBorderTableLayoutPanel2.Location = new System.Drawing.Point(2, 275);
            this.roundedBorderTableLayoutPanel2.Margin = new System.Windows.Forms.Padding(0);
            this.roundedBorderTableLayoutPanel2.Name = "roundedBorderTableLayoutPanel2";
            this.roundedBorderTableLayoutPanel2.RowCount = 2;
            this.roundedBorderTableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.roundedBorderTableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 71F));
            this.roundedBorderTableLayoutPanel2.Size = new System.Drawing.Size(296, 99);
            this.roundedBorderTableLayoutPanel2.TabIndex = 4;
            this.roundedBorderTableLayoutPanel2.TopColor = System.Drawing.SystemColors.Control;
            this.roundedBorderTableLayoutPanel2.TopLeftCircleRadius = 10;
            this.roundedBorderTableLayoutPanel2.TopLeftRound = false;
            this.roundedBorderTableLayoutPanel2.TopRightCircleRadius = 10;
            this.roundedBorderTableLayoutPanel2.TopRightRound = false;
            // 
            // pictureBox3
            // 
            this.pictureBox3.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.pictureBox3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.pictureBox3.Image = ((System.Drawing.Image)(Properties.Resources.ram24px));
            this.pictureBox3.Location = new System.Drawing.Point(0, 0);
            this.pictureBox3.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(24, 24);
            this.pictureBox3.TabIndex = 1;
            this.pictureBox3.TabStop = false;
            // 
            // roundedBorderTableLayoutPanel4
            // 
            this.roundedBorderTableLayoutPanel4.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.roundedBorderTableLayoutPanel4.BackColor = System.Drawing.Color.White;
            this.roundedBorderTableLayoutPanel4.BottomColor = System.Drawing.SystemColors.Control;
            this.roundedBorderTableLayoutPanel4.BottomLeftCircleRadius = 10;
            this.roundedBorderTableLayoutPanel4.BottomLeftRound = false;
            this.roundedBorderTableLayoutPanel4.BottomRightCircleRadius = 10;
            this.roundedBorderTableLayoutPanel4.BottomRightRound = false;
            this.roundedBorderTableLayoutPanel4.ColumnCount = 3;
            this.roundedBorderTableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 45F));
            this.roundedBorderTableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.roundedBorderTableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 45F));
            this.roundedBorderTableLayoutPanel4.Controls.Add(this.roundedBorderPanel1, 0, 0);
            this.roundedBorderTableLayoutPanel4.Controls.Add(this.horizontalSplitterControl1, 1, 0);
            this.roundedBorderTableLayoutPanel4.Controls.Add(this.roundedBorderPanel3, 2, 0);
            this.roundedBorderTableLayoutPanel4.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.roundedBorderTableLayoutPanel4.GradientModeEnabled = false;
            this.roundedBorderTableLayoutPanel4.Location = new System.Drawing.Point(27, 29);
            this.roundedBorderTableLayoutPanel4.Name = "roundedBorderTableLayoutPanel4";
            this.roundedBorderTableLayoutPanel4.RowCount = 1;
            this.roundedBorderTableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.roundedBorderTableLayoutPanel4.Size = new System.Drawing.Size(266, 65);
            this.roundedBorderTableLayoutPanel4.TabIndex = 3;
            this.roundedBorderTableLayoutPanel4.TopColor = System.Drawing.SystemColors.Control;
            this.roundedBorderTableLayoutPanel4.TopLeftCircleRadius = 10;
            this.roundedBorderTableLayoutPanel4.TopLeftRound = false;
            this.roundedBorderTableLayoutPanel4.TopRightCircleRadius = 10;
            this.roundedBorderTableLayoutPanel4.TopRightRound = false;
            // 
            // roundedBorderPanel1
            // 
            this.roundedBorderPanel1.BackColor = System.Drawing.Color.White;
            this.roundedBorderPanel1.BottomColor = System.Drawing.Color.Empty;
            this.roundedBorderPanel1.BottomLeftCircleRadius = 10;
            this.roundedBorderPanel1.BottomLeftRound = false;
            this.roundedBorderPanel1.BottomRightCircleRadius = 10;
            this.roundedBorderPanel1.BottomRightRound = false;
            this.roundedBorderPanel1.Controls.Add(this.freeMemory);
            this.roundedBorderPanel1.Controls.Add(this.roundedBorderLabel3);
            this.roundedBorderPanel1.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.roundedBorderPanel1.GradientModeEnabled = false;
            this.roundedBorderPanel1.Location = new System.Drawing.Point(0, 0);
            this.roundedBorderPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.roundedBorderPanel1.Name = "roundedBorderPanel1";
            this.roundedBorderPanel1.Size = new System.Drawing.Size(119, 65);
            this.roundedBorderPanel1.TabIndex = 0;
            this.roundedBorderPanel1.TopColor = System.Drawing.Color.Empty;
            this.roundedBorderPanel1.TopLeftCircleRadius = 10;
            this.roundedBorderPanel1.TopLeftRound = false;
            this.roundedBorderPanel1.TopRightCircleRadius = 10;
            this.roundedBorderPanel1.TopRightRound = false;
            // 
            // freeMemory
            // 
            this.freeMemory.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.freeMemory.BottomLeftCircleRadius = 10;
            this.freeMemory.BottomLeftRound = false;
            this.freeMemory.BottomRightCircleRadius = 10;
            this.freeMemory.BottomRightRound = false;
            this.freeMemory.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.freeMemory.ForeColor = System.Drawing.Color.Black;
            this.freeMemory.Location = new System.Drawing.Point(1, 34);
            this.freeMemory.Name = "freeMemory";
            this.freeMemory.Size = new System.Drawing.Size(117, 13);
            this.freeMemory.TabIndex = 1;
            this.freeMemory.Text = "0  MB";
            this.freeMemory.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.freeMemory.TopLeftCircleRadius = 10;
            this.freeMemory.TopLeftRound = false;
            this.freeMemory.TopRightCircleRadius = 10;
            this.freeMemory.TopRightRound = false;
            this.freeMemory.Click += new System.EventHandler(this.freeMemory_Click);
            // 
            // roundedBorderLabel3
            // 
            this.roundedBorderLabel3.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.roundedBorderLabel3.BackColor = System.Drawing.Color.White;
            this.roundedBorderLabel3.BottomLeftCircleRadius = 10;
            this.roundedBorderLabel3.BottomLeftRound = false;
            this.roundedBorderLabel3.BottomRightCircleRadius = 10;
            this.roundedBorderLabel3.BottomRightRound = false;
            this.roundedBorderLabel3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.roundedBorderLabel3.ForeColor = System.Drawing.Color.Black;
            this.roundedBorderLabel3.Location = new System.Drawing.Point(1, 14);
            this.roundedBorderLabel3.Name = "roundedBorderLabel3";
            this.roundedBorderLabel3.Size = new System.Drawing.Size(117, 13);
            this.roundedBorderLabel3.TabIndex = 0;
            this.roundedBorderLabel3.Text = "Free";
            this.roundedBorderLabel3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.roundedBorderLabel3.TopLeftCircleRadius = 10;
            this.roundedBorderLabel3.TopLeftRound = false;
            this.roundedBorderLabel3.TopRightCircleRadius = 10;
            this.roundedBorderLabel3.TopRightRound = false;
            // 
            // horizontalSplitterControl1
            // 
            this.horizontalSplitterControl1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.horizontalSplitterControl1.BackColor = System.Drawing.Color.White;
            this.horizontalSplitterControl1.BorderWidth = 2;
            this.horizontalSplitterControl1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(200)))));
            this.horizontalSplitterControl1.IndentPixel = 5;
            this.horizontalSplitterControl1.InterPixelWidth = 5;
            this.horizontalSplitterControl1.Location = new System.Drawing.Point(128, 1);
            this.horizontalSplitterControl1.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.horizontalSplitterControl1.Name = "horizontalSplitterControl1";
            this.horizontalSplitterControl1.PixelWidth = 2;
            this.horizontalSplitterControl1.Size = new System.Drawing.Size(7, 62);
            this.horizontalSplitterControl1.TabIndex = 8;
            // 
            // roundedBorderPanel3
            // 
            this.roundedBorderPanel3.BackColor = System.Drawing.Color.White;
            this.roundedBorderPanel3.BottomColor = System.Drawing.SystemColors.Control;
            this.roundedBorderPanel3.BottomLeftCircleRadius = 10;
            this.roundedBorderPanel3.BottomLeftRound = false;
            this.roundedBorderPanel3.BottomRightCircleRadius = 10;
            this.roundedBorderPanel3.BottomRightRound = false;
            this.roundedBorderPanel3.Controls.Add(this.memUtilization);
            this.roundedBorderPanel3.Controls.Add(this.roundedBorderLabel6);
            this.roundedBorderPanel3.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.roundedBorderPanel3.GradientModeEnabled = false;
            this.roundedBorderPanel3.Location = new System.Drawing.Point(145, 0);
            this.roundedBorderPanel3.Margin = new System.Windows.Forms.Padding(0);
            this.roundedBorderPanel3.Name = "roundedBorderPanel3";
            this.roundedBorderPanel3.Size = new System.Drawing.Size(121, 65);
            this.roundedBorderPanel3.TabIndex = 10;
            this.roundedBorderPanel3.TopColor = System.Drawing.SystemColors.Control;
            this.roundedBorderPanel3.TopLeftCircleRadius = 10;
            this.roundedBorderPanel3.TopLeftRound = false;
            this.roundedBorderPanel3.TopRightCircleRadius = 10;
            this.roundedBorderPanel3.TopRightRound = false;
            // 
            // memUtilization
            // 
            this.memUtilization.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.memUtilization.BottomLeftCircleRadius = 10;
            this.memUtilization.BottomLeftRound = false;
            this.memUtilization.BottomRightCircleRadius = 10;
            this.memUtilization.BottomRightRound = false;
            this.memUtilization.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.memUtilization.ForeColor = System.Drawing.Color.Black;
            this.memUtilization.Location = new System.Drawing.Point(2, 34);
            this.memUtilization.Name = "memUtilization";
            this.memUtilization.Size = new System.Drawing.Size(117, 13);
            this.memUtilization.TabIndex = 3;
            this.memUtilization.Text = "0 %";
            this.memUtilization.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.memUtilization.TopLeftCircleRadius = 10;
            this.memUtilization.TopLeftRound = false;
            this.memUtilization.TopRightCircleRadius = 10;
            this.memUtilization.TopRightRound = false;
            // 
            // roundedBorderLabel6
            // 
            this.roundedBorderLabel6.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.roundedBorderLabel6.BackColor = System.Drawing.Color.White;
            this.roundedBorderLabel6.BottomLeftCircleRadius = 10;
            this.roundedBorderLabel6.BottomLeftRound = false;
            this.roundedBorderLabel6.BottomRightCircleRadius = 10;
            this.roundedBorderLabel6.BottomRightRound = false;
            this.roundedBorderLabel6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.roundedBorderLabel6.ForeColor = System.Drawing.Color.Black;
            this.roundedBorderLabel6.Location = new System.Drawing.Point(2, 14);
            this.roundedBorderLabel6.Name = "roundedBorderLabel6";
            this.roundedBorderLabel6.Size = new System.Drawing.Size(117, 13);
            this.roundedBorderLabel6.TabIndex = 2;
            this.roundedBorderLabel6.Text = "Utilization";
            this.roundedBorderLabel6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.roundedBorderLabel6.TopLeftCircleRadius = 10;
            this.roundedBorderLabel6.TopLeftRound = false;
            this.roundedBorderLabel6.TopRightCircleRadius = 10;
            this.roundedBorderLabel6.TopRightRound = false;
            // 
            // roundedBorderPanel10
            // 
            this.roundedBorderPanel10.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(243)))), ((int)(((byte)(240)))));
            this.roundedBorderPanel10.BottomColor = System.Drawing.SystemColors.Control;
            this.roundedBorderPanel10.BottomLeftCircleRadius = 10;
            this.roundedBorderPanel10.BottomLeftRound = false;
            this.roundedBorderPanel10.BottomRightCircleRadius = 10;
            this.roundedBorderPanel10.BottomRightRound = false;
            this.roundedBorderPanel10.Controls.Add(this.totalMemory);
            this.roundedBorderPanel10.Controls.Add(this.label7);
            this.roundedBorderPanel10.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.roundedBorderPanel10.GradientModeEnabled = false;
            this.roundedBorderPanel10.Location = new System.Drawing.Point(24, 0);
            this.roundedBorderPanel10.Margin = new System.Windows.Forms.Padding(0);
            this.roundedBorderPanel10.Name = "roundedBorderPanel10";
            this.roundedBorderPanel10.Size = new System.Drawing.Size(266, 24);
            this.roundedBorderPanel10.TabIndex = 4;
            this.roundedBorderPanel10.TopColor = System.Drawing.SystemColors.Control;
            this.roundedBorderPanel10.TopLeftCircleRadius = 10;
            this.roundedBorderPanel10.TopLeftRound = false;
            this.roundedBorderPanel10.TopRightCircleRadius = 10;
            this.roundedBorderPanel10.TopRightRound = false;
            // 
            // totalMemory
            // 
            this.totalMemory.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.totalMemory.AutoSize = true;
            this.totalMemory.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(243)))), ((int)(((byte)(240)))));
            this.totalMemory.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.totalMemory.ForeColor = System.Drawing.Color.Black;
            this.totalMemory.Location = new System.Drawing.Point(60, 3);
            this.totalMemory.Name = "totalMemory";
            this.totalMemory.Size = new System.Drawing.Size(70, 13);
            this.totalMemory.TabIndex = 1;
            this.totalMemory.Text = "0 MB in Total";
            this.totalMemory.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label7
            // 
            this.label7.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label7.AutoSize = true;
            this.label7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(243)))), ((int)(((byte)(240)))));
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.ForeColor = System.Drawing.Color.Black;
            this.label7.Location = new System.Drawing.Point(0, 3);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(50, 13);
            this.label7.TabIndex = 0;
            this.label7.Text = "Memory :";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // HostGUIComponent
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(240)))));
            this.Controls.Add(this.roundedBorderTableLayoutPanel1);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "HostGUIComponent";
            this.Size = new System.Drawing.Size(300, 480);
            this.roundedBorderTableLayoutPanel1.ResumeLayout(false);
            this.roundedBorderTableLayoutPanel5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
            this.roundedBorderTableLayoutPanel6.ResumeLayout(false);
            this.roundedBorderPanel4.ResumeLayout(false);
            this.roundedBorderPanel6.ResumeLayout(false);
            this.roundedBorderPanel11.ResumeLayout(false);
            this.roundedBorderPanel11.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.cpuBorderTableLayoutPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.roundedBorderPanel8.ResumeLayout(false);
            this.roundedBorderPanel8.PerformLayout();
            this.diskTableLayoutPanel2.ResumeLayout(false);
            this.roundedBorderPanel9.ResumeLayout(false);
            this.roundedBorderPanel9.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.roundedBorderTableLayoutPanel3.ResumeLayout(false);
            this.roundedBorderPanel2.ResumeLayout(false);
            this.roundedBorderPanel5.ResumeLayout(false);
            this.roundedBorderTableLayoutPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            this.roundedBorderTableLayoutPanel4.ResumeLayout(false);
            this.roundedBorderPanel1.ResumeLayout(false);
            this.roundedBorderPanel3.ResumeLayout(false);
            this.roundedBorderPanel10.ResumeLayout(false);
            this.roundedBorderPanel10.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
