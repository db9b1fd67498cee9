/*
 * Shows a borderless dialog with a blue header bar, a warning icon, a message label and either OK
 * alone or OK and Cancel. The constructor builds the controls and then loads the images. Callers
 * set the text with setText and choose the button layout with AdjustButtonsPosition, whose
 * positions scale with MainForm's current size. The header panel is the drag handle, and every
 * paint reshapes the window.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Resources;
using MSVMHealthMonitor.Properties;

namespace MSVMHealthMonitor
{
    public class CustomMessageBox:Form
    {
        #region components
        Panel MessageBoxHeaderPanel;
        Label MessageBoxTitleLabel;
        Panel MessageBodyPanel;
        Button MessageOKButton;
        Image Msgcloseimage;
        Image MsgcloseRollover;
        Image MsgCloseClick;
        Image warningImage;
        PictureBox MsgClosePictbox;

        private System.ComponentModel.IContainer components;
        Label MessageLabel;

        Button MessageCancelButton;
        PictureBox WarningPictbox;
        #endregion
        /// <summary>
        /// True from a mouse press on the header panel until its release; mousex and mousey hold
        /// the cursor's screen offset from the form's top-left corner at that press.
        /// </summary>
        public bool drag;
        public int mousex, mousey;
        public CustomMessageBox()
        {
            InitializeComponent();
            imageLoad();

        }

        /// <summary>
        /// Scales from the 507-pixel design width to MainForm.formWidth; e.g. formWidth 1014 and w
        /// 116 give 1014/507*116 = 232.
        /// </summary>
        public int getRelativeWidth(int w)
        {
            double currentWidth= Convert.ToDouble(MainForm.formWidth); // width of the parent
            double originalWidth= 507;
            return Convert.ToInt32(currentWidth / originalWidth * w);

        }

        /// <summary>
        /// Same scaling for heights against 619; with formHeight 619 every value comes back
        /// unchanged.
        /// </summary>
        public int getRelativeHeight(int h)
        {
            double currentHeight= Convert.ToDouble(MainForm.formHeight); // Height of the parent
            double originalHeight = 619;
            return Convert.ToInt32(currentHeight / originalHeight * h);
        }




        private void MessageBoxHeaderPanel_Paint(object sender, PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            Rectangle r = new Rectangle(MessageBoxHeaderPanel.Location.X, MessageBoxHeaderPanel.Location.Y, MessageBoxHeaderPanel.Width, MessageBoxHeaderPanel.Height);
            // Both gradient stops are the same blue, so the fill is solid.
            LinearGradientBrush lb = new LinearGradientBrush(r, Color.FromArgb(60, 112, 172), Color.FromArgb(60, 112, 172), LinearGradientMode.Vertical);
            g.FillRectangle(lb, r);
            lb.Dispose();
        }

        private void MessageBodyPanel_Paint(object sender, PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            Rectangle r = new Rectangle(0, 0, MessageBodyPanel.Width, MessageBodyPanel.Height);
            LinearGradientBrush lb = new LinearGradientBrush(r, Color.FromArgb(245, 245, 245), Color.FromArgb(251, 251, 251), LinearGradientMode.Vertical);
            g.FillRectangle(lb, r);
            lb.Dispose();

             
        }

          private void CustomMessageBox_Paint(object sender, PaintEventArgs e)
        {
            int h = this.Height;
            int w = this.Width;
            Graphics g = e.Graphics;
            // 10x10 arcs round the top-left and top-right corners slightly, while 1x1 arcs keep
            // the bottom corners square.
            GraphicsPath oPath = new GraphicsPath();
            Rectangle rct = new Rectangle(0, 0, 10, 10);
            oPath.AddArc(rct, -90f, -90f);

            Rectangle rct2 = new Rectangle(0, h - 1, 1, 1);
            oPath.AddArc(rct2, 180f, -90f);

            Rectangle rct3 = new Rectangle(w - 1, h - 1, 1, 1);
            oPath.AddArc(rct3, 90f, -90f);

            Rectangle rct4 = new Rectangle(w - 10, 0, 10, 10);
            oPath.AddArc(rct4, 0f, -90f);
            oPath.CloseFigure();
            Region oRegion = new Region(oPath);

            // The old region is disposed only after the new one is assigned. This runs on every
            // paint, so the shape follows the current Width and Height.
            Region oldRegion = this.Region;
            this.Region = oRegion;
            if (oldRegion != null) oldRegion.Dispose();
            oPath.Dispose();
        }

        private void MessageOKButton_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Must follow InitializeComponent, which creates MsgClosePictbox. It must also come before
        /// Load, whose handler shows warningImage.
        /// </summary>
        public void imageLoad()
        {
            Msgcloseimage = Resources.close_default;
            MsgcloseRollover = Resources.close_rollover;
            MsgCloseClick = Resources.close_click;
            warningImage = Resources.Warning_icon;
            MsgClosePictbox.Image = Msgcloseimage;
            Icon = Resources.favicon;
        }
       
        public void setText(String errorText)
        {
            MessageLabel.Text = errorText;
        }

        private void MsgClosePictbox_MouseDown(object sender, MouseEventArgs e)
        {
            MsgClosePictbox.Image = MsgCloseClick;
        }

        private void MsgClosePictbox_MouseLeave(object sender, EventArgs e)
        {
            MsgClosePictbox.Image = Msgcloseimage;
        }

        private void MsgClosePictbox_MouseEnter(object sender, EventArgs e)
        {
            MsgClosePictbox.Image = MsgcloseRollover;
        }

        private void MsgClosePictbox_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// flag 1 shows Cancel, with OK at design x 116 and Cancel at 187; flag 0 hides Cancel and
        /// puts OK at 151. Any other value leaves the buttons in place.
        /// </summary>
        public void AdjustButtonsPosition(int flag)
        {
            if (flag == 1)  //YES/NO
            {
                MessageCancelButton.Visible = true;
                MessageOKButton.Location = new System.Drawing.Point(getRelativeWidth(116), getRelativeHeight(86));
                MessageCancelButton.Location = new System.Drawing.Point(getRelativeWidth(187), getRelativeHeight(86));
            }
            else if (flag == 0) //OK
            {
                MessageCancelButton.Visible = false;
                MessageOKButton.Location = new System.Drawing.Point(getRelativeWidth(151), getRelativeHeight(86));
            }
            
        }

        private void CustomMessageBox_Load(object sender, EventArgs e)
        {
            WarningPictbox.Image = warningImage;
        }


        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.MessageBoxHeaderPanel = new System.Windows.Forms.Panel();
            this.WarningPictbox = new System.Windows.Forms.PictureBox();
            this.MsgClosePictbox = new System.Windows.Forms.PictureBox();
            this.MessageBoxTitleLabel = new System.Windows.Forms.Label();
            this.MessageBodyPanel = new System.Windows.Forms.Panel();
            this.MessageCancelButton = new System.Windows.Forms.Button();
            this.MessageLabel = new System.Windows.Forms.Label();
            this.MessageOKButton = new System.Windows.Forms.Button();
            this.MessageBoxHeaderPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.WarningPictbox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MsgClosePictbox)).BeginInit();
            this.MessageBodyPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // MessageBoxHeaderPanel
            // 
            this.MessageBoxHeaderPanel.BackColor = System.Drawing.Color.FromArgb(60, 112, 172);
            this.MessageBoxHeaderPanel.Controls.Add(this.WarningPictbox);
            this.MessageBoxHeaderPanel.Controls.Add(this.MsgClosePictbox);
            this.MessageBoxHeaderPanel.Controls.Add(this.MessageBoxTitleLabel);
            this.MessageBoxHeaderPanel.Location = new System.Drawing.Point(0, 0);
            this.MessageBoxHeaderPanel.Name = "MessageBoxHeaderPanel";
            this.MessageBoxHeaderPanel.Size = new System.Drawing.Size(372, 25);
            this.MessageBoxHeaderPanel.TabIndex = 0;
            this.MessageBoxHeaderPanel.Paint += new System.Windows.Forms.PaintEventHandler(this.MessageBoxHeaderPanel_Paint);
            this.MessageBoxHeaderPanel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.MessageBoxHeaderPanel_MouseDown);
            this.MessageBoxHeaderPanel.MouseMove += new System.Windows.Forms.MouseEventHandler(this.MessageBoxHeaderPanel_MouseMove);
            this.MessageBoxHeaderPanel.MouseUp += new System.Windows.Forms.MouseEventHandler(this.MessageBoxHeaderPanel_MouseUp);
            // 
            // WarningPictbox
            // 
            this.WarningPictbox.BackColor = System.Drawing.Color.Transparent;
            this.WarningPictbox.Location = new System.Drawing.Point(9, 6);
            this.WarningPictbox.Margin = new System.Windows.Forms.Padding(0);
            this.WarningPictbox.Name = "WarningPictbox";
            this.WarningPictbox.Size = new System.Drawing.Size(14, 14);
            this.WarningPictbox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.WarningPictbox.TabIndex = 2;
            this.WarningPictbox.TabStop = false;
            // 
            // MsgClosePictbox
            // 
            this.MsgClosePictbox.BackColor = System.Drawing.Color.Transparent;
            this.MsgClosePictbox.Location = new System.Drawing.Point(345, 4);
            this.MsgClosePictbox.Margin = new System.Windows.Forms.Padding(0);
            this.MsgClosePictbox.Name = "MsgClosePictbox";
            this.MsgClosePictbox.Size = new System.Drawing.Size(18, 18);
            this.MsgClosePictbox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.MsgClosePictbox.TabIndex = 1;
            this.MsgClosePictbox.TabStop = false;
            this.MsgClosePictbox.Click += new System.EventHandler(this.MsgClosePictbox_Click);
            this.MsgClosePictbox.MouseDown += new System.Windows.Forms.MouseEventHandler(this.MsgClosePictbox_MouseDown);
            this.MsgClosePictbox.MouseEnter += new System.EventHandler(this.MsgClosePictbox_MouseEnter);
            this.MsgClosePictbox.MouseLeave += new System.EventHandler(this.MsgClosePictbox_MouseLeave);
            // 
            // MessageBoxTitleLabel
            // 
            this.MessageBoxTitleLabel.AutoSize = true;
            this.MessageBoxTitleLabel.BackColor = System.Drawing.Color.Transparent;
            this.MessageBoxTitleLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MessageBoxTitleLabel.ForeColor = System.Drawing.Color.White;
            this.MessageBoxTitleLabel.Location = new System.Drawing.Point(28, 6);
            this.MessageBoxTitleLabel.Name = "MessageBoxTitleLabel";
            this.MessageBoxTitleLabel.Size = new System.Drawing.Size(57, 13);
            this.MessageBoxTitleLabel.TabIndex = 0;
            this.MessageBoxTitleLabel.Text = "Message";
            this.MessageBoxTitleLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // MessageBodyPanel
            // 
            this.MessageBodyPanel.BackColor = System.Drawing.SystemColors.Control;
            this.MessageBodyPanel.Controls.Add(this.MessageCancelButton);
            this.MessageBodyPanel.Controls.Add(this.MessageLabel);
            this.MessageBodyPanel.Controls.Add(this.MessageOKButton);
            this.MessageBodyPanel.Location = new System.Drawing.Point(1, 26);
            this.MessageBodyPanel.Name = "MessageBodyPanel";
            this.MessageBodyPanel.Size = new System.Drawing.Size(370, 117);
            this.MessageBodyPanel.TabIndex = 1;
            this.MessageBodyPanel.Paint += new System.Windows.Forms.PaintEventHandler(this.MessageBodyPanel_Paint);
            // 
            // MessageCancelButton
            // 
            this.MessageCancelButton.BackColor = System.Drawing.Color.Transparent;
            this.MessageCancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.MessageCancelButton.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(26, 61, 97);
            this.MessageCancelButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.MessageCancelButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.MessageCancelButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.MessageCancelButton.Location = new System.Drawing.Point(220, 88);
            this.MessageCancelButton.Name = "MessageCancelButton";
            this.MessageCancelButton.Size = new System.Drawing.Size(63, 22);
            this.MessageCancelButton.TabIndex = 2;
            this.MessageCancelButton.Text = "Cancel";
            this.MessageCancelButton.UseVisualStyleBackColor = false;
            // 
            // MessageLabel
            // 
            this.MessageLabel.BackColor = System.Drawing.Color.Transparent;
            this.MessageLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MessageLabel.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
            this.MessageLabel.Location = new System.Drawing.Point(3, 2);
            this.MessageLabel.Name = "MessageLabel";
            this.MessageLabel.Size = new System.Drawing.Size(365, 70);
            this.MessageLabel.TabIndex = 1;
            this.MessageLabel.Text = "Error Message";
            this.MessageLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // MessageOKButton
            // 
            this.MessageOKButton.BackColor = System.Drawing.Color.Transparent;
            this.MessageOKButton.DialogResult = System.Windows.Forms.DialogResult.Yes;
            this.MessageOKButton.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(26, 61, 97);
            this.MessageOKButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.MessageOKButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.MessageOKButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.MessageOKButton.Location = new System.Drawing.Point(151, 88);
            this.MessageOKButton.Name = "MessageOKButton";
            this.MessageOKButton.Size = new System.Drawing.Size(63, 22);
            this.MessageOKButton.TabIndex = 0;
            this.MessageOKButton.Text = "OK";
            this.MessageOKButton.UseVisualStyleBackColor = false;
            this.MessageOKButton.Click += new System.EventHandler(this.MessageOKButton_Click);
            // 
            // CustomMessageBox
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(26, 61, 97);
            this.ClientSize = new System.Drawing.Size(372, 144);
            this.Controls.Add(this.MessageBodyPanel);
            this.Controls.Add(this.MessageBoxHeaderPanel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "CustomMessageBox";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Message Box";
            this.Load += new System.EventHandler(this.CustomMessageBox_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.CustomMessageBox_Paint);
            this.MessageBoxHeaderPanel.ResumeLayout(false);
            this.MessageBoxHeaderPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.WarningPictbox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MsgClosePictbox)).EndInit();
            this.MessageBodyPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private void MessageBoxHeaderPanel_MouseUp(object sender, MouseEventArgs e)
        {
            drag = false;
        }

        private void MessageBoxHeaderPanel_MouseMove(object sender, MouseEventArgs e)
        {
            if (drag)
            {
                Top = Cursor.Position.Y - mousey;
                Left = Cursor.Position.X - mousex;
            }
        }

        /// <summary>
        /// e.g. cursor X 500 with Left 450 gives mousex 50; MouseMove keeps that offset, so a
        /// cursor at X 600 sets Left to 550.
        /// </summary>
        private void MessageBoxHeaderPanel_MouseDown(object sender, MouseEventArgs e)
        {
            drag = true;
            mousex = Cursor.Position.X - Left;
            mousey = Cursor.Position.Y - Top;
        }

        
    }
}
