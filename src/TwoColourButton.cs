/*
 * Declares a Button subclass whose paint override only calls the standard Button painting.
 */
using System.Windows.Forms;
using System.Drawing.Imaging;

namespace MSVMHealthMonitor
{
    class TwoColourButton : System.Windows.Forms.Button
    {
        protected override void OnPaint(PaintEventArgs pevent)
        {
            base.OnPaint(pevent);
        }
    }
}
