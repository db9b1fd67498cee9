/*
 * Wraps a borderless TextBox inside a user control that paints the frame itself. The inner box
 * sits at (2,2), is resized to stay inside the frame, receives focus passed to the wrapper, and
 * has its key presses filtered by TextType.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace MSVMHealthMonitor
{
    /// <summary>
    /// A text box drawn with a one-pixel border in BorderColor. TextType "Numerical" and
    /// "Percentage" take digits only; "Normal" takes any text.
    /// </summary>
    public class TextBoxUserControl : UserControl
    {
        private TextBox textBox;
        private Color borderColor = Color.FromArgb(240, 240, 240);
        /// <summary>
        /// Any value other than exactly "Normal" switches on digit filtering, not just Numerical
        /// and Percentage.
        /// </summary>
        private string textType = "Normal";

        public TextBoxUserControl()
        {
            this.textBox = new TextBox();
            this.textBox.BorderStyle = BorderStyle.None;
            this.textBox.Location = new Point(2, 2);
            this.textBox.Anchor = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top;
            this.textBox.KeyPress += new KeyPressEventHandler(this.textBox_KeyPress);
            this.Controls.Add(this.textBox);
            this.Padding = new Padding(1);
        }

        public string TextBoxText
        {
            get { return textBox.Text; }
            set { textBox.Text = value; }
        }

        public string TextType
        {
            get { return textType; }
            set { textType = value; }
        }

        public char PasswordChar
        {
            get { return textBox.PasswordChar; }
            set { textBox.PasswordChar = value; }
        }

        public int MaxLength
        {
            get { return textBox.MaxLength; }
            set { textBox.MaxLength = value; }
        }

        public Color BorderColor
        {
            get { return borderColor; }
            set { borderColor = value; this.Invalidate(); }
        }

        public void textSelect()
        {
            textBox.SelectAll();
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            textBox.Focus();
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            if (textBox != null)
            {
                // Width minus 4 leaves two pixels each side, matching the X offset of 2: a
                // 100-pixel control gets a 96-pixel box.
                textBox.Width = this.Width - 4;
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            using (Pen pen = new Pen(borderColor))
            {
                // DrawRectangle's outline spans one pixel more than the given size, so Width - 1
                // and Height - 1 keep the frame inside the control.
                e.Graphics.DrawRectangle(pen, 0, 0, this.Width - 1, this.Height - 1);
            }
        }

        private void textBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Control characters such as Backspace pass so editing keys still work; anything else
            // that is not a digit is swallowed.
            if (!textType.Equals("Normal") && !Char.IsDigit(e.KeyChar) && !Char.IsControl(e.KeyChar))
            {
                e.Handled = true;
            }
        }
    }
}
