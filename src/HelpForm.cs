/*
 * getInstance shares one window and builds a new one when none exists or the last was disposed.
 * loadHelp rereads the file on each call. Only a user close is cancelled, so other close reasons
 * dispose the window and the next getInstance builds a fresh one.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace MSVMHealthMonitor
{
    /// <summary>
    /// The help window of the settings dialog: one window, filled from HelpText.txt beside the
    /// program. Closing it only hides it.
    /// </summary>
    public class HelpForm : Form
    {
        private static HelpForm hf = null;
        private TextBox helpTextBox;

        public static HelpForm getInstance()
        {
            if (hf == null || hf.IsDisposed)
            {
                hf = new HelpForm();
            }
            return hf;
        }

        private HelpForm()
        {
            InitializeComponent();
        }

        public void loadHelp()
        {
            // Folding CRLF to LF and then LF to the platform newline lets a file with either
            // ending break lines in the multiline box; a missing file makes ReadAllText throw.
            helpTextBox.Text = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "HelpText.txt")).Replace("\r\n", "\n").Replace("\n", Environment.NewLine);
            helpTextBox.Select(0, 0);
        }

        private void HelpForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                Hide();
            }
        }

        private void InitializeComponent()
        {
            this.helpTextBox = new TextBox();
            this.SuspendLayout();
            // 
            // helpTextBox
            // 
            this.helpTextBox.BackColor = Color.White;
            this.helpTextBox.BorderStyle = BorderStyle.None;
            this.helpTextBox.Dock = DockStyle.Fill;
            this.helpTextBox.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.helpTextBox.Multiline = true;
            this.helpTextBox.Name = "helpTextBox";
            this.helpTextBox.ReadOnly = true;
            this.helpTextBox.ScrollBars = ScrollBars.Vertical;
            // 
            // HelpForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(320, 400);
            this.Controls.Add(this.helpTextBox);
            this.FormBorderStyle = FormBorderStyle.SizableToolWindow;
            this.Icon = Properties.Resources.favicon;
            this.Name = "HelpForm";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.Manual;
            this.Text = "Help";
            this.FormClosing += new FormClosingEventHandler(this.HelpForm_FormClosing);
            this.ResumeLayout(false);
        }
    }
}
