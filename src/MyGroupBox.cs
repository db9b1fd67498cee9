#region

using System.Windows.Forms;
using System.Drawing;

#endregion

namespace MSVMHealthMonitor
{
    // MyGroupBox extends the GroupBox and overrides the OnPaint() method
    // to draw the border in a custom color.

    internal class MyGroupBox : GroupBox
    {
        // We need a field of type Color, to store GroupBox border color.
        private Color borderColor;
        public Color BorderColor
        {
            get { return borderColor; }
            set { borderColor = value; }
        }



        // In constructor we initialize border color to black:
        public MyGroupBox()
        {
            borderColor = Color.Black;
        }

        #region override methods


        protected override void OnPaint(PaintEventArgs e)
        {

            // On next line, we need text size for drawing the background
            // inside the GroupBox text label.
            Size txtSize =
                TextRenderer.MeasureText(this.Text, this.Font);

            // On next lines, we draw the border around our control:
            Rectangle borderRect = this.ClientRectangle;
            // The border starts at half the text height, so the caption sits across the top edge,
            // as on a standard GroupBox.
            borderRect.Y = borderRect.Y + (txtSize.Height/2);
            borderRect.Height = borderRect.Height - (txtSize.Height/2);
            ControlPaint.DrawBorder(e.Graphics, borderRect, borderColor, 
                ButtonBorderStyle.Solid);

            // Then we need to draw small background color rectangle to 
            // cover the border behind the GroupBox text:
            Rectangle textRect = this.ClientRectangle;
            // The 6 pixel offset and 10 pixel padding size the patch that hides the border behind
            // the caption; it also sets where the text is drawn.
            textRect.X = textRect.X + 6;
            textRect.Width = txtSize.Width + 10;
            textRect.Height = txtSize.Height;
            using (SolidBrush backBrush = new SolidBrush(this.BackColor))
                e.Graphics.FillRectangle(backBrush, textRect);



            // On next line we draw our GroupBox text:
            using (SolidBrush textBrush = new SolidBrush(ForeColor))
                e.Graphics.DrawString(Text,Font,
                    textBrush,textRect);
        }


        #endregion
    }
}
