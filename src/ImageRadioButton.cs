/*
 * A radio button that paints one of three optional images on top of the standard control. The
 * image depends on whether the pointer is over the button and whether it is checked. OnMouseEnter
 * and OnMouseLeave keep a hover flag that OnPaint reads together with the base Checked state.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace MSVMHealthMonitor
{
    class ImageRadioButton : RadioButton
    {
        private Image normalIcon;
        private Image highlightedIcon;
        private Image selectedIcon;
        /// <summary>
        /// Set true by OnMouseEnter and false by OnMouseLeave; only OnPaint reads it.
        /// </summary>
        private bool mouseOver;
        
        public ImageRadioButton()
        {
            this.CheckedChanged += new EventHandler(RadioButton_CheckedChangedHandler);
        }

        /// <summary>
        /// Each image may be left null, and OnPaint then draws nothing extra for that state.
        /// </summary>
        public Image NormalIcon
        {
            get { return this.normalIcon; }
            set { this.normalIcon = value; }
        }
        public Image HighlightedIcon
        {
            get { return this.highlightedIcon; }
            set { this.highlightedIcon = value; }
        }
        public Image SelectedIcon
        {
            get { return this.selectedIcon; }
            set{ this.selectedIcon = value; }
        }
        
        private void RadioButton_CheckedChangedHandler(object sender, EventArgs e)
        {
        }
        protected override void OnMouseEnter(EventArgs eventargs)
        {
            base.OnMouseEnter(eventargs);
            this.mouseOver = true;
        }
        protected override void OnMouseLeave(EventArgs eventargs)
        {
            base.OnMouseLeave(eventargs);
            this.mouseOver = false;
        }
        protected override void OnPaint(PaintEventArgs pevent)
        {
            // The base control paints first, so the image lands over the standard radio button.
            base.OnPaint(pevent);
            Graphics g = pevent.Graphics;
            
            // Hovered and checked shows the selected image, hovered and unchecked the highlighted
            // one, unhovered and checked the selected one, otherwise the normal one.
            if (this.mouseOver)
            {
                if (Checked )
                {
                    // The picture sits right of its own width. For example, a width of 16 puts it
                    // at x = 24, y = 4.
                    if (this.selectedIcon != null)
                    {
                        Point imageLocation = new Point(8 + this.selectedIcon.Width, 4);
                        g.DrawImage(this.selectedIcon, imageLocation);
                    }
                }
                else 
                {
                    if (this.highlightedIcon != null)
                    {
                        Point imageLocation = new Point(8 + this.highlightedIcon.Width, 4);
                        g.DrawImage(this.highlightedIcon, imageLocation);
                    }
                }
            }
            else if (Checked) 
            {
                if (this.selectedIcon != null)
                {
                    // Uses the same position as the hovered case, so the checked image stays put
                    // when the pointer leaves.
                    Point imageLocation = new Point(8 + this.selectedIcon.Width, 4);
                    g.DrawImage(this.selectedIcon, imageLocation);
                }
            }
            else if (this.normalIcon != null)
            {   
                // Unlike the other images, the normal one sits at the top-left corner.
                Point imageLocation = new Point(0, 0);
                g.DrawImage(this.normalIcon, imageLocation);
            }
        }
       
    }
   
}
