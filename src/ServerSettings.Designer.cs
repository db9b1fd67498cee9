#define DEBUG

using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Diagnostics;
using System.Management;
using System.Runtime.InteropServices;
using MSVMHealthMonitor.Properties;

namespace MSVMHealthMonitor
{
    public class ServerSettings : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Panel topPanel;
        private System.Windows.Forms.Label userLabel1;
        private System.Windows.Forms.Label hostLabel1;
        private System.Windows.Forms.Label passwdLabel1;
        private System.Windows.Forms.Label passwdLabel2;
        private System.Windows.Forms.Label userLabel2;
        private System.Windows.Forms.Label hostLabel2;
        private System.Windows.Forms.Label cpuLabel2;
        private System.Windows.Forms.Label cpuLabel1;
        private System.Windows.Forms.Label refreshLabel1;
        private System.Windows.Forms.Button connectButton;
        private System.Windows.Forms.Button cancelButton;
        private System.Windows.Forms.Label minuteLabel;
        private System.Windows.Forms.Label copyrightLabel;
        private System.Windows.Forms.PictureBox melogo;
        private System.Windows.Forms.PictureBox closeBox;
        private System.Windows.Forms.PictureBox helpBox;
        private System.Windows.Forms.Label SettingsLabel;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Panel BottomPanel;
        private System.Windows.Forms.PictureBox pictureBox1;
        private TextBoxUserControl passwdTextBox1;
        private TextBoxUserControl userTextBox1;
        private TextBoxUserControl hostTextBox1;
        private System.ComponentModel.IContainer components = null;
        private TextBoxUserControl passwdTextBox2;
        private TextBoxUserControl userTextBox2;
        private TextBoxUserControl hostTextBox2;
        private TextBoxUserControl txt_CpuCrit;
        private TextBoxUserControl txt_CpuWarn;
        private TextBoxUserControl refreshTextBox;
        private MyGroupBox host1;
        private MyGroupBox host2;
        private MyGroupBox cpuThreshold;
        private string ipAddr1 = "";
        private string ipAddr2 = "";
        private System.Windows.Forms.Label lbl_Domain1;
        private System.Windows.Forms.Label lbl_Domain2;
        private TextBoxUserControl tbuc_Domain2;
        private TextBoxUserControl tbuc_Domain1;
        public bool cancel = false;
        public const int WM_NCLBUTTONDOWN = 0xA1;
        public const int HT_CAPTION = 0x2;
        [DllImport("User32.DLL", EntryPoint = "GetSystemMenu")]
        static extern IntPtr GetSystemMenu(IntPtr hWnd, bool bRevert);
        [DllImport("user32.dll", EntryPoint = "DrawMenuBar")]
        static extern bool DrawMenuBar(IntPtr hWnd);
        [DllImport("User32.DLL", EntryPoint = "EnableMenuItem")]
        static extern uint EnableMenuItem(IntPtr hMenu, uint itemId, uint uEnable);

        [DllImport("User32.DLL", EntryPoint = "TrackPopupMenu")]
        public static extern int TrackPopupMenu(
         IntPtr hMenu,         // handle to shortcut menu
         uint uFlags,         // screen-position and mouse-button flags
         int x,                // horizontal position, in screen coordinates
         int y,                // vertical position, in screen coordinates
         int nReserved,  // reserved, must be zero
         IntPtr hWnd,           // handle to owner window
         IntPtr prcRect         // ignored
        );
        [DllImport("User32.DLL", EntryPoint = "GetMenuItemID")]
        static extern uint GetMenuItemID(IntPtr hMenu, Int32 pos);
        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        static extern IntPtr SendMessage(IntPtr hWnd, uint Msg, int wParam, int lParam);
        [DllImport("user32.dll", SetLastError = true)]
        static extern int PostMessage(IntPtr hWnd, int Msg, IntPtr wParam, IntPtr lParam);
        [DllImport("user32.dll")]
        public static extern bool ReleaseCapture();

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ServerSettings));
            this.topPanel = new System.Windows.Forms.Panel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.SettingsLabel = new System.Windows.Forms.Label();
            this.helpBox = new System.Windows.Forms.PictureBox();
            this.closeBox = new System.Windows.Forms.PictureBox();
            this.refreshLabel1 = new System.Windows.Forms.Label();
            this.connectButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.minuteLabel = new System.Windows.Forms.Label();
            this.copyrightLabel = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.melogo = new System.Windows.Forms.PictureBox();
            this.BottomPanel = new System.Windows.Forms.Panel();
            this.refreshTextBox = new TextBoxUserControl();
            this.cpuThreshold = new MyGroupBox();
            this.txt_CpuCrit = new TextBoxUserControl();
            this.txt_CpuWarn = new TextBoxUserControl();
            this.cpuLabel2 = new System.Windows.Forms.Label();
            this.cpuLabel1 = new System.Windows.Forms.Label();
            this.host2 = new MyGroupBox();
            this.tbuc_Domain2 = new TextBoxUserControl();
            this.lbl_Domain2 = new System.Windows.Forms.Label();
            this.passwdTextBox2 = new TextBoxUserControl();
            this.userTextBox2 = new TextBoxUserControl();
            this.hostTextBox2 = new TextBoxUserControl();
            this.passwdLabel2 = new System.Windows.Forms.Label();
            this.userLabel2 = new System.Windows.Forms.Label();
            this.hostLabel2 = new System.Windows.Forms.Label();
            this.host1 = new MyGroupBox();
            this.tbuc_Domain1 = new TextBoxUserControl();
            this.lbl_Domain1 = new System.Windows.Forms.Label();
            this.passwdTextBox1 = new TextBoxUserControl();
            this.userTextBox1 = new TextBoxUserControl();
            this.hostTextBox1 = new TextBoxUserControl();
            this.passwdLabel1 = new System.Windows.Forms.Label();
            this.userLabel1 = new System.Windows.Forms.Label();
            this.hostLabel1 = new System.Windows.Forms.Label();
            this.topPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.helpBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.closeBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.melogo)).BeginInit();
            this.BottomPanel.SuspendLayout();
            this.cpuThreshold.SuspendLayout();
            this.host2.SuspendLayout();
            this.host1.SuspendLayout();
            this.SuspendLayout();
            // 
            // topPanel
            // 
            this.topPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(110)))), ((int)(((byte)(159)))));
            this.topPanel.Controls.Add(this.pictureBox1);
            this.topPanel.Controls.Add(this.SettingsLabel);
            this.topPanel.Controls.Add(this.helpBox);
            this.topPanel.Controls.Add(this.closeBox);
            this.topPanel.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.topPanel.Location = new System.Drawing.Point(0, 0);
            this.topPanel.Margin = new System.Windows.Forms.Padding(0);
            this.topPanel.Name = "topPanel";
            this.topPanel.Size = new System.Drawing.Size(550, 32);
            this.topPanel.TabIndex = 0;
            this.topPanel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Settings_MouseDown);
            this.topPanel.MouseClick += new System.Windows.Forms.MouseEventHandler(this.Settings_MouseClick);
            this.topPanel.Paint += new System.Windows.Forms.PaintEventHandler(this.topPanel_Paint);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox1.Image = MSVMHealthMonitor.Properties.Resources.meicon_16;
            this.pictureBox1.Location = new System.Drawing.Point(4, 8);
            this.pictureBox1.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(16, 16);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox1.TabIndex = 3;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.MouseDown += new System.Windows.Forms.MouseEventHandler(Settings_MouseDown);
            this.pictureBox1.MouseClick += new System.Windows.Forms.MouseEventHandler(Settings_MouseClick);
            // 
            // SettingsLabel
            // 
            this.SettingsLabel.AutoSize = true;
            this.SettingsLabel.BackColor = System.Drawing.Color.Transparent;
            this.SettingsLabel.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SettingsLabel.ForeColor = System.Drawing.Color.LightGray;
            this.SettingsLabel.Location = new System.Drawing.Point(24, 7);
            this.SettingsLabel.Name = "SettingsLabel";
            this.SettingsLabel.Size = new System.Drawing.Size(301, 18);
            this.SettingsLabel.TabIndex = 0;
            this.SettingsLabel.Text = "Settings - HyperV Performance Monitor";
            this.SettingsLabel.MouseDown += new System.Windows.Forms.MouseEventHandler(Settings_MouseDown);
            this.SettingsLabel.MouseClick += new System.Windows.Forms.MouseEventHandler(Settings_MouseClick);
            // 
            // helpBox
            // 
            this.helpBox.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.helpBox.BackColor = System.Drawing.Color.Transparent;
            this.helpBox.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.helpBox.Image = MSVMHealthMonitor.Properties.Resources.help;
            this.helpBox.Location = new System.Drawing.Point(510, 8);
            this.helpBox.Margin = new System.Windows.Forms.Padding(0);
            this.helpBox.Name = "helpBox";
            this.helpBox.Size = new System.Drawing.Size(15, 15);
            this.helpBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.helpBox.TabIndex = 1;
            this.helpBox.TabStop = false;
            this.toolTip1.SetToolTip(this.helpBox, "click here to view online help");
            this.helpBox.MouseLeave += new System.EventHandler(this.helpBox_MouseLeave);
            this.helpBox.MouseDown += new System.Windows.Forms.MouseEventHandler(this.helpBox_MouseDown);
            this.helpBox.MouseClick += new System.Windows.Forms.MouseEventHandler(this.helpBox_MouseClick);
            this.helpBox.MouseHover += new System.EventHandler(this.helpBox_MouseHover);
            this.helpBox.MouseUp += new System.Windows.Forms.MouseEventHandler(this.helpBox_MouseUp);
            this.helpBox.MouseEnter += new System.EventHandler(this.helpBox_MouseEnter);
            // 
            // closeBox
            // 
            this.closeBox.BackColor = System.Drawing.Color.Transparent;
            this.closeBox.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.closeBox.Image = MSVMHealthMonitor.Properties.Resources.Close;
            this.closeBox.Location = new System.Drawing.Point(530, 9);
            this.closeBox.Margin = new System.Windows.Forms.Padding(0);
            this.closeBox.Name = "closeBox";
            this.closeBox.Size = new System.Drawing.Size(15, 15);
            this.closeBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.closeBox.TabIndex = 0;
            this.closeBox.TabStop = false;
            this.toolTip1.SetToolTip(this.closeBox, "click here to close Settings screen");
            this.closeBox.MouseLeave += new System.EventHandler(this.closeBox_MouseLeave);
            this.closeBox.Click += new System.EventHandler(this.closeBox_Click);
            this.closeBox.MouseDown += new System.Windows.Forms.MouseEventHandler(this.closeBox_MouseDown);
            this.closeBox.MouseClick += new System.Windows.Forms.MouseEventHandler(this.closeBox_MouseClick);
            this.closeBox.MouseHover += new System.EventHandler(this.closeBox_MouseHover);
            this.closeBox.MouseUp += new System.Windows.Forms.MouseEventHandler(this.closeBox_MouseUp);
            this.closeBox.MouseEnter += new System.EventHandler(this.closeBox_MouseEnter);
            // 
            // refreshLabel1
            // 
            this.refreshLabel1.AutoSize = true;
            this.refreshLabel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(110)))), ((int)(((byte)(159)))));
            this.refreshLabel1.ForeColor = System.Drawing.Color.LightGray;
            this.refreshLabel1.Location = new System.Drawing.Point(8, 265);
            this.refreshLabel1.Name = "refreshLabel1";
            this.refreshLabel1.Size = new System.Drawing.Size(81, 13);
            this.refreshLabel1.TabIndex = 0;
            this.refreshLabel1.Text = "Refresh interval";
            // 
            // connectButton
            // 
            this.connectButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(110)))), ((int)(((byte)(159)))));
            this.connectButton.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(82, 189, 235);
            this.connectButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(88)))), ((int)(((byte)(122)))));
            this.connectButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(10)))), ((int)(((byte)(110)))), ((int)(((byte)(159)))));
            this.connectButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.connectButton.ForeColor = System.Drawing.Color.LightGray;
            this.connectButton.Location = new System.Drawing.Point(375, 261);
            this.connectButton.Name = "connectButton";
            this.connectButton.Size = new System.Drawing.Size(75, 25);
            this.connectButton.TabIndex = 5;
            this.connectButton.Text = "Connect";
            this.toolTip1.SetToolTip(this.connectButton, "Click to apply the settings and connect to the Host(s)");
            this.connectButton.UseVisualStyleBackColor = false;
            this.connectButton.Click += new System.EventHandler(this.connectButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(110)))), ((int)(((byte)(159)))));
            this.cancelButton.Cursor = System.Windows.Forms.Cursors.Default;
            this.cancelButton.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(82, 189, 235);
            this.cancelButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(88)))), ((int)(((byte)(122)))));
            this.cancelButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(10)))), ((int)(((byte)(110)))), ((int)(((byte)(159)))));
            this.cancelButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cancelButton.ForeColor = System.Drawing.Color.LightGray;
            this.cancelButton.Location = new System.Drawing.Point(460, 261);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 25);
            this.cancelButton.TabIndex = 6;
            this.cancelButton.Text = "Cancel";
            this.toolTip1.SetToolTip(this.cancelButton, "Click to cancel the recent changes and close the settings screen");
            this.cancelButton.UseVisualStyleBackColor = false;
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // minuteLabel
            // 
            this.minuteLabel.AutoSize = true;
            this.minuteLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(110)))), ((int)(((byte)(159)))));
            this.minuteLabel.ForeColor = System.Drawing.Color.LightGray;
            this.minuteLabel.Location = new System.Drawing.Point(265, 267);
            this.minuteLabel.Name = "minuteLabel";
            this.minuteLabel.Size = new System.Drawing.Size(28, 13);
            this.minuteLabel.TabIndex = 0;
            this.minuteLabel.Text = "mins";
            this.minuteLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // copyrightLabel
            // 
            this.copyrightLabel.AutoSize = true;
            this.copyrightLabel.BackColor = System.Drawing.Color.Transparent;
            this.copyrightLabel.ForeColor = System.Drawing.Color.LightGray;
            this.copyrightLabel.Location = new System.Drawing.Point(8, 12);
            this.copyrightLabel.Name = "copyrightLabel";
            this.copyrightLabel.Size = new System.Drawing.Size(211, 13);
            this.copyrightLabel.TabIndex = 0;
            this.copyrightLabel.Text = "© EVDEZA Corp. All Rights Reserved.";
            // 
            // melogo
            // 
            this.melogo.BackColor = System.Drawing.Color.Transparent;
            this.melogo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.melogo.Image = MSVMHealthMonitor.Properties.Resources.welrerel;
            this.melogo.Location = new System.Drawing.Point(430, 4);
            this.melogo.Margin = new System.Windows.Forms.Padding(0);
            this.melogo.Name = "melogo";
            this.melogo.Size = new System.Drawing.Size(104, 32);
            this.melogo.TabIndex = 11;
            this.melogo.TabStop = false;
            this.toolTip1.SetToolTip(this.melogo, "Click to visit WelreRel Website");
            this.melogo.Click += new System.EventHandler(this.melogo_Click);
            // 
            // BottomPanel
            // 
            this.BottomPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(110)))), ((int)(((byte)(159)))));
            this.BottomPanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.BottomPanel.Controls.Add(this.melogo);
            this.BottomPanel.Controls.Add(this.copyrightLabel);
            this.BottomPanel.Location = new System.Drawing.Point(0, 298);
            this.BottomPanel.Margin = new System.Windows.Forms.Padding(0);
            this.BottomPanel.Name = "BottomPanel";
            this.BottomPanel.Size = new System.Drawing.Size(550, 36);
            this.BottomPanel.TabIndex = 5;
            this.BottomPanel.Paint += new System.Windows.Forms.PaintEventHandler(this.BottomPanel_Paint);
            // 
            // refreshTextBox
            // 
            this.refreshTextBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(110)))), ((int)(((byte)(159)))));
            this.refreshTextBox.BorderColor = System.Drawing.Color.FromArgb(80, 120, 180);
            this.refreshTextBox.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.refreshTextBox.ForeColor = System.Drawing.Color.FromArgb(82, 189, 235);
            this.refreshTextBox.Location = new System.Drawing.Point(93, 264);
            this.refreshTextBox.Margin = new System.Windows.Forms.Padding(0);
            this.refreshTextBox.Name = "refreshTextBox";
            this.refreshTextBox.PasswordChar = '\0';
            this.refreshTextBox.Size = new System.Drawing.Size(170, 18);
            this.refreshTextBox.TabIndex = 4;
            this.refreshTextBox.TextBoxText = "5";
            this.refreshTextBox.TextType = "Numerical";
            this.toolTip1.SetToolTip(this.refreshTextBox, "Please enter the Refresh interval value in minutes");
            // 
            // cpuThreshold
            // 
            this.cpuThreshold.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(110)))), ((int)(((byte)(159)))));
            this.cpuThreshold.BorderColor = System.Drawing.Color.FromArgb(80, 120, 180);
            this.cpuThreshold.Controls.Add(this.txt_CpuCrit);
            this.cpuThreshold.Controls.Add(this.txt_CpuWarn);
            this.cpuThreshold.Controls.Add(this.cpuLabel2);
            this.cpuThreshold.Controls.Add(this.cpuLabel1);
            this.cpuThreshold.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cpuThreshold.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cpuThreshold.ForeColor = System.Drawing.Color.LightGray;
            this.cpuThreshold.Location = new System.Drawing.Point(3, 193);
            this.cpuThreshold.Name = "cpuThreshold";
            this.cpuThreshold.Size = new System.Drawing.Size(544, 57);
            this.cpuThreshold.TabIndex = 3;
            this.cpuThreshold.TabStop = false;
            this.cpuThreshold.Text = "CPU Threshold (%)";
            // 
            // txt_CpuCrit
            // 
            this.txt_CpuCrit.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(110)))), ((int)(((byte)(159)))));
            this.txt_CpuCrit.BorderColor = System.Drawing.Color.FromArgb(80, 120, 180);
            this.txt_CpuCrit.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txt_CpuCrit.ForeColor = System.Drawing.Color.FromArgb(82, 189, 235);
            this.txt_CpuCrit.Location = new System.Drawing.Point(365, 28);
            this.txt_CpuCrit.Margin = new System.Windows.Forms.Padding(0);
            this.txt_CpuCrit.Name = "txt_CpuCrit";
            this.txt_CpuCrit.PasswordChar = '\0';
            this.txt_CpuCrit.Size = new System.Drawing.Size(170, 18);
            this.txt_CpuCrit.TabIndex = 2;
            this.txt_CpuCrit.TextBoxText = "80";
            this.txt_CpuCrit.TextType = "Percentage";
            this.toolTip1.SetToolTip(this.txt_CpuCrit, "Please enter the Critical threshold Percentage of CPU");
            // 
            // txt_CpuWarn
            // 
            this.txt_CpuWarn.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(110)))), ((int)(((byte)(159)))));
            this.txt_CpuWarn.BorderColor = System.Drawing.Color.FromArgb(80, 120, 180);
            this.txt_CpuWarn.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txt_CpuWarn.ForeColor = System.Drawing.Color.FromArgb(82, 189, 235);
            this.txt_CpuWarn.Location = new System.Drawing.Point(90, 28);
            this.txt_CpuWarn.Margin = new System.Windows.Forms.Padding(0);
            this.txt_CpuWarn.Name = "txt_CpuWarn";
            this.txt_CpuWarn.PasswordChar = '\0';
            this.txt_CpuWarn.Size = new System.Drawing.Size(170, 18);
            this.txt_CpuWarn.TabIndex = 1;
            this.txt_CpuWarn.TextBoxText = "60";
            this.txt_CpuWarn.TextType = "Percentage";
            this.toolTip1.SetToolTip(this.txt_CpuWarn, "Please enter the warning threshold Percentage of CPU");
            // 
            // cpuLabel2
            // 
            this.cpuLabel2.AutoSize = true;
            this.cpuLabel2.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.cpuLabel2.ForeColor = System.Drawing.Color.LightGray;
            this.cpuLabel2.Location = new System.Drawing.Point(280, 30);
            this.cpuLabel2.Name = "cpuLabel2";
            this.cpuLabel2.Size = new System.Drawing.Size(61, 13);
            this.cpuLabel2.TabIndex = 0;
            this.cpuLabel2.Text = "Critical (%)";
            // 
            // cpuLabel1
            // 
            this.cpuLabel1.AutoSize = true;
            this.cpuLabel1.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.cpuLabel1.ForeColor = System.Drawing.Color.LightGray;
            this.cpuLabel1.Location = new System.Drawing.Point(5, 30);
            this.cpuLabel1.Name = "cpuLabel1";
            this.cpuLabel1.Size = new System.Drawing.Size(69, 13);
            this.cpuLabel1.TabIndex = 0;
            this.cpuLabel1.Text = "Warning (%)";
            // 
            // host2
            // 
            this.host2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(110)))), ((int)(((byte)(159)))));
            this.host2.BorderColor = System.Drawing.Color.FromArgb(80, 120, 180);
            this.host2.Controls.Add(this.tbuc_Domain2);
            this.host2.Controls.Add(this.lbl_Domain2);
            this.host2.Controls.Add(this.passwdTextBox2);
            this.host2.Controls.Add(this.userTextBox2);
            this.host2.Controls.Add(this.hostTextBox2);
            this.host2.Controls.Add(this.passwdLabel2);
            this.host2.Controls.Add(this.userLabel2);
            this.host2.Controls.Add(this.hostLabel2);
            this.host2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.host2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.host2.ForeColor = System.Drawing.Color.LightGray;
            this.host2.Location = new System.Drawing.Point(278, 36);
            this.host2.Name = "host2";
            this.host2.Size = new System.Drawing.Size(269, 150);
            this.host2.TabIndex = 2;
            this.host2.TabStop = false;
            this.host2.Text = "Host-2 Details";
            // 
            // tbuc_Domain2
            // 
            this.tbuc_Domain2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(110)))), ((int)(((byte)(159)))));
            this.tbuc_Domain2.BorderColor = System.Drawing.Color.FromArgb(80, 120, 180);
            this.tbuc_Domain2.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.tbuc_Domain2.ForeColor = System.Drawing.Color.FromArgb(82, 189, 235);
            this.tbuc_Domain2.Location = new System.Drawing.Point(90, 59);
            this.tbuc_Domain2.Margin = new System.Windows.Forms.Padding(0);
            this.tbuc_Domain2.Name = "tbuc_Domain2";
            this.tbuc_Domain2.PasswordChar = '\0';
            this.tbuc_Domain2.Size = new System.Drawing.Size(170, 18);
            this.tbuc_Domain2.TabIndex = 2;
            this.tbuc_Domain2.TextBoxText = "";
            this.tbuc_Domain2.TextType = "Normal";
            this.toolTip1.SetToolTip(this.tbuc_Domain2, "Please enter the Hostname / IP Address of the Host-2");
            // 
            // lbl_Domain2
            // 
            this.lbl_Domain2.AutoSize = true;
            this.lbl_Domain2.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lbl_Domain2.Location = new System.Drawing.Point(6, 63);
            this.lbl_Domain2.Name = "lbl_Domain2";
            this.lbl_Domain2.Size = new System.Drawing.Size(42, 13);
            this.lbl_Domain2.TabIndex = 5;
            this.lbl_Domain2.Text = "Domain";
            // 
            // passwdTextBox2
            // 
            this.passwdTextBox2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(110)))), ((int)(((byte)(159)))));
            this.passwdTextBox2.BorderColor = System.Drawing.Color.FromArgb(80, 120, 180);
            this.passwdTextBox2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.passwdTextBox2.ForeColor = System.Drawing.Color.FromArgb(82, 189, 235);
            this.passwdTextBox2.Location = new System.Drawing.Point(90, 122);
            this.passwdTextBox2.Margin = new System.Windows.Forms.Padding(0);
            this.passwdTextBox2.Name = "passwdTextBox2";
            this.passwdTextBox2.PasswordChar = '*';
            this.passwdTextBox2.Size = new System.Drawing.Size(170, 18);
            this.passwdTextBox2.TabIndex = 4;
            this.passwdTextBox2.TextBoxText = "";
            this.passwdTextBox2.TextType = "Normal";
            this.toolTip1.SetToolTip(this.passwdTextBox2, "Please enter the Password of the Host-2");
            // 
            // userTextBox2
            // 
            this.userTextBox2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(110)))), ((int)(((byte)(159)))));
            this.userTextBox2.BorderColor = System.Drawing.Color.FromArgb(80, 120, 180);
            this.userTextBox2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.userTextBox2.ForeColor = System.Drawing.Color.FromArgb(82, 189, 235);
            this.userTextBox2.Location = new System.Drawing.Point(90, 92);
            this.userTextBox2.Margin = new System.Windows.Forms.Padding(0);
            this.userTextBox2.Name = "userTextBox2";
            this.userTextBox2.PasswordChar = '\0';
            this.userTextBox2.Size = new System.Drawing.Size(170, 18);
            this.userTextBox2.TabIndex = 3;
            this.userTextBox2.TextBoxText = "";
            this.userTextBox2.TextType = "Normal";
            this.toolTip1.SetToolTip(this.userTextBox2, "Please enter the Username of the Host-2");
            // 
            // hostTextBox2
            // 
            this.hostTextBox2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(110)))), ((int)(((byte)(159)))));
            this.hostTextBox2.BorderColor = System.Drawing.Color.FromArgb(80, 120, 180);
            this.hostTextBox2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.hostTextBox2.ForeColor = System.Drawing.Color.FromArgb(82, 189, 235);
            this.hostTextBox2.Location = new System.Drawing.Point(90, 27);
            this.hostTextBox2.Margin = new System.Windows.Forms.Padding(0);
            this.hostTextBox2.Name = "hostTextBox2";
            this.hostTextBox2.PasswordChar = '\0';
            this.hostTextBox2.Size = new System.Drawing.Size(170, 18);
            this.hostTextBox2.TabIndex = 1;
            this.hostTextBox2.TextBoxText = "";
            this.hostTextBox2.TextType = "Normal";
            this.toolTip1.SetToolTip(this.hostTextBox2, "Please enter the Hostname / IP Address of the Host-2");
            // 
            // passwdLabel2
            // 
            this.passwdLabel2.AutoSize = true;
            this.passwdLabel2.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.passwdLabel2.ForeColor = System.Drawing.Color.LightGray;
            this.passwdLabel2.Location = new System.Drawing.Point(5, 125);
            this.passwdLabel2.Name = "passwdLabel2";
            this.passwdLabel2.Size = new System.Drawing.Size(53, 13);
            this.passwdLabel2.TabIndex = 0;
            this.passwdLabel2.Text = "Password";
            // 
            // userLabel2
            // 
            this.userLabel2.AutoSize = true;
            this.userLabel2.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.userLabel2.ForeColor = System.Drawing.Color.LightGray;
            this.userLabel2.Location = new System.Drawing.Point(5, 95);
            this.userLabel2.Name = "userLabel2";
            this.userLabel2.Size = new System.Drawing.Size(56, 13);
            this.userLabel2.TabIndex = 0;
            this.userLabel2.Text = "UserName";
            // 
            // hostLabel2
            // 
            this.hostLabel2.AutoSize = true;
            this.hostLabel2.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.hostLabel2.ForeColor = System.Drawing.Color.LightGray;
            this.hostLabel2.Location = new System.Drawing.Point(5, 30);
            this.hostLabel2.Name = "hostLabel2";
            this.hostLabel2.Size = new System.Drawing.Size(49, 13);
            this.hostLabel2.TabIndex = 0;
            this.hostLabel2.Text = "Host / IP";
            // 
            // host1
            // 
            this.host1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(110)))), ((int)(((byte)(159)))));
            this.host1.BorderColor = System.Drawing.Color.FromArgb(80, 120, 180);
            this.host1.Controls.Add(this.tbuc_Domain1);
            this.host1.Controls.Add(this.lbl_Domain1);
            this.host1.Controls.Add(this.passwdTextBox1);
            this.host1.Controls.Add(this.userTextBox1);
            this.host1.Controls.Add(this.hostTextBox1);
            this.host1.Controls.Add(this.passwdLabel1);
            this.host1.Controls.Add(this.userLabel1);
            this.host1.Controls.Add(this.hostLabel1);
            this.host1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.host1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.host1.ForeColor = System.Drawing.Color.LightGray;
            this.host1.Location = new System.Drawing.Point(3, 36);
            this.host1.Name = "host1";
            this.host1.Size = new System.Drawing.Size(269, 150);
            this.host1.TabIndex = 1;
            this.host1.TabStop = false;
            this.host1.Text = "Host-1 Details";
            // 
            // tbuc_Domain1
            // 
            this.tbuc_Domain1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(110)))), ((int)(((byte)(159)))));
            this.tbuc_Domain1.BorderColor = System.Drawing.Color.FromArgb(80, 120, 180);
            this.tbuc_Domain1.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.tbuc_Domain1.ForeColor = System.Drawing.Color.FromArgb(82, 189, 235);
            this.tbuc_Domain1.Location = new System.Drawing.Point(90, 59);
            this.tbuc_Domain1.Margin = new System.Windows.Forms.Padding(0);
            this.tbuc_Domain1.Name = "tbuc_Domain1";
            this.tbuc_Domain1.PasswordChar = '\0';
            this.tbuc_Domain1.Size = new System.Drawing.Size(170, 18);
            this.tbuc_Domain1.TabIndex = 2;
            this.tbuc_Domain1.TextBoxText = "";
            this.tbuc_Domain1.TextType = "Normal";
            this.toolTip1.SetToolTip(this.tbuc_Domain1, "Please enter the Hostname / IP Address of the Host-1");
            // 
            // lbl_Domain1
            // 
            this.lbl_Domain1.AutoSize = true;
            this.lbl_Domain1.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lbl_Domain1.Location = new System.Drawing.Point(6, 60);
            this.lbl_Domain1.Name = "lbl_Domain1";
            this.lbl_Domain1.Size = new System.Drawing.Size(42, 13);
            this.lbl_Domain1.TabIndex = 4;
            this.lbl_Domain1.Text = "Domain";
            // 
            // passwdTextBox1
            // 
            this.passwdTextBox1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(110)))), ((int)(((byte)(159)))));
            this.passwdTextBox1.BorderColor = System.Drawing.Color.FromArgb(80, 120, 180);
            this.passwdTextBox1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.passwdTextBox1.ForeColor = System.Drawing.Color.FromArgb(82, 189, 235);
            this.passwdTextBox1.Location = new System.Drawing.Point(90, 117);
            this.passwdTextBox1.Margin = new System.Windows.Forms.Padding(0);
            this.passwdTextBox1.Name = "passwdTextBox1";
            this.passwdTextBox1.PasswordChar = '*';
            this.passwdTextBox1.Size = new System.Drawing.Size(170, 18);
            this.passwdTextBox1.TabIndex = 4;
            this.passwdTextBox1.TextBoxText = "";
            this.passwdTextBox1.TextType = "Normal";
            this.toolTip1.SetToolTip(this.passwdTextBox1, "Please enter the Password of the Host 1");
            // 
            // userTextBox1
            // 
            this.userTextBox1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(110)))), ((int)(((byte)(159)))));
            this.userTextBox1.BorderColor = System.Drawing.Color.FromArgb(80, 120, 180);
            this.userTextBox1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.userTextBox1.ForeColor = System.Drawing.Color.FromArgb(82, 189, 235);
            this.userTextBox1.Location = new System.Drawing.Point(90, 87);
            this.userTextBox1.Margin = new System.Windows.Forms.Padding(0);
            this.userTextBox1.Name = "userTextBox1";
            this.userTextBox1.PasswordChar = '\0';
            this.userTextBox1.Size = new System.Drawing.Size(170, 18);
            this.userTextBox1.TabIndex = 3;
            this.userTextBox1.TextBoxText = "";
            this.userTextBox1.TextType = "Normal";
            this.toolTip1.SetToolTip(this.userTextBox1, "Please enter the Username of the Host 1");
            // 
            // hostTextBox1
            // 
            this.hostTextBox1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(110)))), ((int)(((byte)(159)))));
            this.hostTextBox1.BorderColor = System.Drawing.Color.FromArgb(80, 120, 180);
            this.hostTextBox1.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.hostTextBox1.ForeColor = System.Drawing.Color.FromArgb(82, 189, 235);
            this.hostTextBox1.Location = new System.Drawing.Point(90, 27);
            this.hostTextBox1.Margin = new System.Windows.Forms.Padding(0);
            this.hostTextBox1.Name = "hostTextBox1";
            this.hostTextBox1.PasswordChar = '\0';
            this.hostTextBox1.Size = new System.Drawing.Size(170, 18);
            this.hostTextBox1.TabIndex = 1;
            this.hostTextBox1.TextBoxText = "";
            this.hostTextBox1.TextType = "Normal";
            this.toolTip1.SetToolTip(this.hostTextBox1, "Please enter the Hostname / IP Address of the Host-1");
            // 
            // passwdLabel1
            // 
            this.passwdLabel1.AutoSize = true;
            this.passwdLabel1.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.passwdLabel1.ForeColor = System.Drawing.Color.LightGray;
            this.passwdLabel1.Location = new System.Drawing.Point(5, 120);
            this.passwdLabel1.Name = "passwdLabel1";
            this.passwdLabel1.Size = new System.Drawing.Size(53, 13);
            this.passwdLabel1.TabIndex = 0;
            this.passwdLabel1.Text = "Password";
            // 
            // userLabel1
            // 
            this.userLabel1.AutoSize = true;
            this.userLabel1.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.userLabel1.ForeColor = System.Drawing.Color.LightGray;
            this.userLabel1.Location = new System.Drawing.Point(5, 90);
            this.userLabel1.Name = "userLabel1";
            this.userLabel1.Size = new System.Drawing.Size(56, 13);
            this.userLabel1.TabIndex = 0;
            this.userLabel1.Text = "UserName";
            // 
            // hostLabel1
            // 
            this.hostLabel1.AutoSize = true;
            this.hostLabel1.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.hostLabel1.ForeColor = System.Drawing.Color.LightGray;
            this.hostLabel1.Location = new System.Drawing.Point(5, 30);
            this.hostLabel1.Name = "hostLabel1";
            this.hostLabel1.Size = new System.Drawing.Size(49, 13);
            this.hostLabel1.TabIndex = 0;
            this.hostLabel1.Text = "Host / IP";
            // 
            // ServerSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(110)))), ((int)(((byte)(159)))));
            this.ClientSize = new System.Drawing.Size(550, 336);
            this.Controls.Add(this.refreshTextBox);
            this.Controls.Add(this.BottomPanel);
            this.Controls.Add(this.minuteLabel);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.connectButton);
            this.Controls.Add(this.refreshLabel1);
            this.Controls.Add(this.cpuThreshold);
            this.Controls.Add(this.host2);
            this.Controls.Add(this.host1);
            this.Controls.Add(this.topPanel);
            this.Cursor = System.Windows.Forms.Cursors.Default;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "ServerSettings";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "ServerSettings";
            this.topPanel.ResumeLayout(false);
            this.topPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.helpBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.closeBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.melogo)).EndInit();
            this.BottomPanel.ResumeLayout(false);
            this.BottomPanel.PerformLayout();
            this.cpuThreshold.ResumeLayout(false);
            this.cpuThreshold.PerformLayout();
            this.host2.ResumeLayout(false);
            this.host2.PerformLayout();
            this.host1.ResumeLayout(false);
            this.host1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams createParams = base.CreateParams;
                createParams.Style |= 0x00080000;
                return createParams;
            }
        }
        protected override void WndProc(ref System.Windows.Forms.Message m)
        {
            if (m.Msg == 0x112)
            {
                if ((int)m.WParam == 0xF030)
                {
                    this.WindowState = System.Windows.Forms.FormWindowState.Normal;
                    return;
                }
            }
            base.WndProc(ref m);
        }
        public bool isCancelled()
        {
            return cancel;
        }
        public void renewCancel()
        {
            cancel = false;
        }
        private void closePicBox_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            cancel = true;
            Close();
        }
        public static ServerSettings getInstance()
        {
            if (ss == null)
            {
                ss = new ServerSettings();
                ss.StartPosition = FormStartPosition.CenterScreen;
            }
            return ss;
        }
        public static ServerSettings ss = null;
        public ServerSettings()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        private string getIPAddress(string hostName)
        {
            if (!GeneralUtil.isIPAddress(hostName))
            {
                return GeneralUtil.getIpAddress(hostName);
            }
            else return hostName;
        }

        public void clearHost1Settings()
        {
            hostTextBox1.TextBoxText = "";
            userTextBox1.TextBoxText = "";
            passwdTextBox1.TextBoxText = "";
            ipAddr1 = "";
        }

        public void clearHost2Settings()
        {
            hostTextBox2.TextBoxText = "";
            userTextBox2.TextBoxText = "";
            passwdTextBox2.TextBoxText = "";
            ipAddr2 = "";
        }

        private void connectButton_Click(object sender, System.EventArgs e)
        {
            txt_CpuWarn.CausesValidation = true;
            txt_CpuCrit.CausesValidation = true;
            refreshTextBox.CausesValidation = true;

            DialogResult dialogBox;
            if (!txt_CpuWarn.ValidateChildren() || !txt_CpuCrit.ValidateChildren() || !refreshTextBox.ValidateChildren())
            {
                return;
            }
            hostTextBox1.TextBoxText = hostTextBox1.TextBoxText.Trim();
            hostTextBox2.TextBoxText = hostTextBox2.TextBoxText.Trim();
            if (hostTextBox1.TextBoxText.Trim().Length == 0 && hostTextBox2.TextBoxText.Trim().Length == 0)
            {
                dialogBox = MessageBox.Show("Host details are not provided. Close the window anyway ? ", "Confirm", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (dialogBox == DialogResult.Yes)
                {
                    clearHost1Settings();
                    clearHost2Settings();
                    Close();
                }
                this.Invalidate(true);
                return;
            }

            if (hostTextBox1.TextBoxText.Length > 0)
            {//host1 is given
                try
                {
                    ipAddr1 = getIPAddress(hostTextBox1.TextBoxText);
                    GeneralUtil.isHostReachable(ipAddr1);

                    if (!GeneralUtil.isHostReachable(ipAddr1))
                    {
                        MessageBox.Show("Host is not reachable : " + hostTextBox1.TextBoxText, "Error Occurred", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        this.Invalidate(true);
                        hostTextBox1.Focus();
                        hostTextBox1.textSelect();
                        return;
                    }
                }
                catch (Exception ex)
                {
                    Debug.WriteLine(" Exception occurred when connect button is clicked: " + ex.Message);
                    MessageBox.Show("No such host is known : " + hostTextBox1.TextBoxText, "Exception Occurred", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    this.Invalidate(true);
                    hostTextBox1.Focus();
                    hostTextBox1.textSelect();
                    return;
                }
                if (tbuc_Domain1.TextBoxText.Trim().Length > 0)
                {
                    char isfirstNumberChar = tbuc_Domain1.TextBoxText[0];
                    if (Char.IsDigit(isfirstNumberChar))
                    {
                        MessageBox.Show("Domain Name cannot start with a number.  Please enter a correct value");
                        tbuc_Domain1.Focus();
                        return;
                    }
                }

                if (!checkWMIConnection(hostTextBox1.TextBoxText, tbuc_Domain1.TextBoxText, userTextBox1.TextBoxText.Trim(), passwdTextBox1.TextBoxText))
                {
                    hostTextBox1.Focus();
                    hostTextBox1.textSelect();
                    return;
                }
            }
            else
            {//host1 is empty
                if (hostTextBox1.TextBoxText.Length == 0)
                {
                    Debug.WriteLine("host1 is empty");
                    clearHost1Settings();
                }
            }

            if (hostTextBox2.TextBoxText.Length > 0)
            {//host2 is given

                try
                {
                    ipAddr2 = getIPAddress(hostTextBox2.TextBoxText);
                    GeneralUtil.isHostReachable(ipAddr2);

                    if (!GeneralUtil.isHostReachable(ipAddr2))
                    {
                        MessageBox.Show("Host is not reachable : " + hostTextBox2.TextBoxText, "Error Occurred", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        this.Invalidate(true);
                        hostTextBox2.Focus();
                        hostTextBox2.textSelect();
                        return;
                    }
                }
                catch (Exception ex)
                {
                    Debug.WriteLine(" Exception occurred when connect button is clicked: " + ex.Message);
                    MessageBox.Show("No such host is known : " + hostTextBox2.TextBoxText, "Exception Occurred", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    this.Invalidate(true);
                    hostTextBox2.Focus();
                    hostTextBox2.textSelect();
                    return;
                }

                if (!checkWMIConnection(hostTextBox2.TextBoxText, tbuc_Domain2.TextBoxText, userTextBox2.TextBoxText.Trim(), passwdTextBox2.TextBoxText))
                {
                    hostTextBox2.Focus();
                    hostTextBox2.textSelect();
                    return;
                }
            }
            else
            {//host2 is empty
                if (hostTextBox2.TextBoxText.Length == 0)
                {
                    Debug.WriteLine("host2 is empty");
                    clearHost2Settings();
                }
            }

            if (hostTextBox1.TextBoxText.Trim().Equals(hostTextBox2.TextBoxText.Trim()))
            {
                MessageBox.Show("Both the host names are the same.", "Error Occurred", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                this.Invalidate(true);
            }
            else if (ipAddr1.Equals(ipAddr2))
            {
                MessageBox.Show("The IPAddress of both the entries are the same ");
                this.Invalidate(true);
            }
            else if (txt_CpuWarn.TextBoxText.Trim().Length == 0 || txt_CpuCrit.TextBoxText.Trim().Length == 0)
            {
                MessageBox.Show("Please provide all CPU thresholds.", "Error Occurred", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                this.Invalidate(true);
            }
            else if (Convert.ToInt32(txt_CpuWarn.TextBoxText.Trim()) >= Convert.ToInt32(txt_CpuCrit.TextBoxText.Trim()))
            {
                MessageBox.Show("CPU Warning threshold cannot be greater than CPU Critical Threshold.", "Error Occurred", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                this.Invalidate(true);
            }
            else
                Close();
        }

        public bool checkWMIConnection(string host, string domainName, string userName, string password)
        {
            ManagementScope ms = null;
            try
            {
                ConnectionOptions co = new ConnectionOptions();
                if (userName == "")
                {
                    userName = null;
                }
                if (password == "")
                {
                    password = null;
                }
                co.Username = userName;
                co.Password = password;
                if (domainName.Trim().Length != 0)
                {
                    co.Authority = "NTLMDomain:" + domainName;
                }
                ms = new ManagementScope(@"\\" + host + @"\root\virtualization", co);
                try
                {
                    ms.Connect();
                }
                catch (ManagementException)
                {
                    // Hosts after 2012 R2 have only the v2 namespace.
                    ms = new ManagementScope(@"\\" + host + @"\root\virtualization\v2", co);
                    ms.Connect();
                }
            }
            catch (Exception ex)
            {
                Debug.WriteLine(":" + ex.Message + ":");
                String msg = ex.Message;
                if (ex.Message.Contains("Invalid namespace"))
                {
                    msg = "HyperV may not be enabled for the Host.";
                }
                MessageBox.Show("\n Error Occurred for " + host + ": " + msg, "Error Occurred", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                this.Invalidate(true);
                return false;
            }
            return true;
        }

        private void cancelButton_Click(object sender, System.EventArgs e)
        {
            cancel = true;
            txt_CpuWarn.CausesValidation = false;
            txt_CpuCrit.CausesValidation = false;
            refreshTextBox.CausesValidation = false;
            Close();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics formGraphics = e.Graphics;
            int radius = 10;

            //create rounded corners
            GraphicsPath mPath = new GraphicsPath();
            mPath.AddArc(new Rectangle(0, 0, radius, radius), -90, -90);
            mPath.AddLine(new Point(0, radius), new Point(0, this.Height - radius));
            mPath.AddArc(new Rectangle(0, this.Height - radius, radius, radius), 180, -90);
            mPath.AddLine(new Point(radius, this.Height), new Point(this.Width - radius, this.Height));
            mPath.AddArc(new Rectangle(this.Width - radius, this.Height - radius, radius, radius), -270, -90);
            mPath.AddLine(new Point(this.Width, this.Height - radius), new Point(this.Width, radius));
            mPath.AddArc(this.Width - radius, 0, radius, radius, 0, -90);
            mPath.AddLine(new Point(radius, 0), new Point(this.Width - radius, 0));
            mPath.CloseFigure();
            Region oldRegion = this.Region;
            this.Region = new System.Drawing.Region(mPath);
            if (oldRegion != null) oldRegion.Dispose();

            SolidBrush brush = new SolidBrush(Color.FromArgb(0, 80, 100));
            formGraphics.FillRectangle(brush, new Rectangle(0, topPanel.Size.Height, 3, BottomPanel.Location.Y - topPanel.Height));
            formGraphics.FillRectangle(brush, new Rectangle(this.Width - 3, topPanel.Size.Height, 3, BottomPanel.Location.Y - topPanel.Height));
            brush.Dispose();
            mPath.Dispose();
        }

        public int getRefreshInterval()
        {
            int refreshInterval = 5;
            if (refreshTextBox.TextBoxText.Trim().Equals(""))
            {
                return refreshInterval;
            }
            else return Convert.ToInt32(refreshTextBox.TextBoxText.Trim());
        }

        public int getCpuWarning()
        {
            return Convert.ToInt32(txt_CpuWarn.TextBoxText.Trim());
        }
        public int getCpuCritical()
        {
            return Convert.ToInt32(txt_CpuCrit.TextBoxText.Trim());
        }

        private void melogo_Click(object sender, System.EventArgs e)
        {
            Help.ShowHelp(null, "http://www.welrerel.example/products/ixnonia?plink=hvpm");
        }

        private void closeBox_Click(object sender, System.EventArgs e)
        {
            cancel = true;
            Close();
        }
        private void closeBox_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            cancel = true;
            Close();
        }

        private void closeBox_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            closeBox.Image = MSVMHealthMonitor.Properties.Resources.ClosePressed;
        }

        private void closeBox_MouseEnter(object sender, System.EventArgs e)
        {
            closeBox.Image = MSVMHealthMonitor.Properties.Resources.CloseHot;
        }

        private void closeBox_MouseLeave(object sender, System.EventArgs e)
        {
            closeBox.Image = MSVMHealthMonitor.Properties.Resources.Close;

        }

        private void closeBox_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            closeBox.Image = MSVMHealthMonitor.Properties.Resources.Close;
        }

        private void helpBox_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            helpBox.Image = MSVMHealthMonitor.Properties.Resources.help_pressed;
        }

        private void helpBox_MouseEnter(object sender, System.EventArgs e)
        {
            helpBox.Image = MSVMHealthMonitor.Properties.Resources.help_hot;
        }

        private void helpBox_MouseLeave(object sender, System.EventArgs e)
        {
            helpBox.Image = MSVMHealthMonitor.Properties.Resources.help;
        }

        private void helpBox_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            helpBox.Image = MSVMHealthMonitor.Properties.Resources.help_hot;
        }

        private void helpBox_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            HelpForm hf = HelpForm.getInstance();
            hf.DesktopLocation = new Point(DesktopLocation.X + this.Width + 5, DesktopLocation.Y);
            hf.loadHelp();
            hf.Visible = true;
            hf.Activate();
        }

        private void topPanel_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            Graphics topPanelGraphics = e.Graphics;
            LinearGradientBrush brush = new LinearGradientBrush(new Rectangle(new Point(0, 0), topPanel.Size), Color.FromArgb(0, 110, 159), Color.FromArgb(0, 80, 100), 90, false);
            topPanelGraphics.FillRectangle(brush, new Rectangle(new Point(0, 0), topPanel.Size));
            brush.Dispose();

        }

        private void BottomPanel_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            Graphics bottomPanelGraphics = e.Graphics;
            LinearGradientBrush brush = new LinearGradientBrush(new Rectangle(new Point(0, 0), BottomPanel.Size), Color.FromArgb(0, 80, 100), Color.FromArgb(0, 110, 159), 90, false);
            bottomPanelGraphics.FillRectangle(brush, new Rectangle(new Point(0, 0), BottomPanel.Size));
            brush.Dispose();
        }

        private void Settings_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                IntPtr hSysMenu = GetSystemMenu(this.Handle, false);
                uint itemId_close = GetMenuItemID(hSysMenu, 4);
                uint itemId_Normal = GetMenuItemID(hSysMenu, 1);
                uint itemId_min = GetMenuItemID(hSysMenu, 3);
                EnableMenuItem(hSysMenu, itemId_Normal, 0x00000000 | 0x00000001);
                EnableMenuItem(hSysMenu, itemId_min, 0x00000000);
                uint TPM_RETURNCMD = 0x0100;
                int ret = TrackPopupMenu(hSysMenu, TPM_RETURNCMD, this.Left + e.X, this.Top + e.Y, 0, this.Handle, IntPtr.Zero);
                ret = ret & 0xFFFF;
                int WM_SYSCOMMAND = 0x0112;
                PostMessage(this.Handle, WM_SYSCOMMAND, (IntPtr)ret, IntPtr.Zero);
                switch (ret)
                {
                    case 0xF060: this.Close();
                        break;
                    case 0xF030: this.WindowState = System.Windows.Forms.FormWindowState.Normal;
                        break;
                    case 0xF020: this.WindowState = System.Windows.Forms.FormWindowState.Minimized;
                        break;
                    case 0xF120: this.WindowState = System.Windows.Forms.FormWindowState.Normal;
                        break;

                }
            }
        }

        private void Settings_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left || e.Y>30) //drag only for top panel
            return;

    ReleaseCapture();
            SendMessage(this.Handle, WM_NCLBUTTONDOWN, HT_CAPTION, 0);
            this.Invalidate(true);
        }

        public void populateDetails(Hashtable vmhArr)
        {
            if (vmhArr == null || vmhArr.Count == 0)
            {
                return;
            }
            int i = 1;
            foreach (DictionaryEntry de in vmhArr)
            {
                string key = de.Key.ToString();
                VMHostDetails vmhInstance = (VMHostDetails)de.Value;
                if (i == 1)
                {
                    hostTextBox1.TextBoxText = vmhInstance.HostName;
                    tbuc_Domain1.TextBoxText = vmhInstance.DomainName;
                    userTextBox1.TextBoxText = vmhInstance.UserName;
                    passwdTextBox1.TextBoxText = vmhInstance.Password;
                }
                else
                {
                    hostTextBox2.TextBoxText = vmhInstance.HostName;
                    tbuc_Domain2.TextBoxText = vmhInstance.DomainName;
                    userTextBox2.TextBoxText = vmhInstance.UserName;
                    passwdTextBox2.TextBoxText = vmhInstance.Password;
                }
                i++;
            }

            txt_CpuWarn.TextBoxText = GeneralUtil.getCpuWarning().ToString();
            txt_CpuCrit.TextBoxText = GeneralUtil.getCpuCritical().ToString();
            refreshTextBox.TextBoxText = GeneralUtil.getRefreshInterval().ToString();
        }

        public Hashtable getVMHostList()
        {
            Hashtable vmhList = new Hashtable();
            VMHostDetails vmhDet;
            if (hostTextBox1.TextBoxText.Trim().Length != 0)
            {
                vmhDet = new VMHostDetails();
                vmhDet.HostName = hostTextBox1.TextBoxText.Trim();
                vmhDet.IPAddress = GeneralUtil.getIpAddress(hostTextBox1.TextBoxText.Trim());
                vmhDet.UserName = userTextBox1.TextBoxText.Trim();
                vmhDet.Password = passwdTextBox1.TextBoxText;
                if (tbuc_Domain1.TextBoxText.Length > 0)
                {
                    vmhDet.DomainName = tbuc_Domain1.TextBoxText;
                }
                vmhList.Add(vmhDet.HostName, vmhDet);
            }
            if (hostTextBox2.TextBoxText.Trim().Length != 0)
            {
                vmhDet = new VMHostDetails();
                vmhDet.HostName = hostTextBox2.TextBoxText.Trim();
                vmhDet.IPAddress = GeneralUtil.getIpAddress(hostTextBox2.TextBoxText.Trim());
                vmhDet.UserName = userTextBox2.TextBoxText.Trim();
                vmhDet.Password = passwdTextBox2.TextBoxText;
                if (tbuc_Domain2.TextBoxText.Length > 0)
                {
                    vmhDet.DomainName = tbuc_Domain2.TextBoxText;
                }
                vmhList.Add(vmhDet.HostName, vmhDet);
            }
            return vmhList;
        }

        private void helpBox_MouseHover(object sender, System.EventArgs e)
        {
            helpBox.Image = MSVMHealthMonitor.Properties.Resources.help_hot;
        }

        private void closeBox_MouseHover(object sender, System.EventArgs e)
        {
            closeBox.Image = MSVMHealthMonitor.Properties.Resources.CloseHot;
        }
    }
}
