/*
 * Tests for the ServerSettings dialog. A click on its help box must show the shared HelpForm
 * filled with settings help, and the same instance must still come back after it is closed. A
 * connect to a host without the virtualization namespace must show one error and leave the dialog
 * open and not cancelled.
 */
using System.Reflection;
using System.Windows.Forms;
using MSVMHealthMonitor;
using Xunit;

namespace MSVMHealthMonitor.Tests
{
    public class ServerSettingsTests
    {
        [Fact]
        public void TheHelpBoxOpensTheFilledHelpWindow()
        {
            using (ServerSettings settings = new ServerSettings())
            {
                settings.Show();
                // The private click handler is invoked with a single left click at (5, 5).
                typeof(ServerSettings).GetMethod("helpBox_MouseClick", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(settings, new object[] { null, new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0) });

                HelpForm help = HelpForm.getInstance();
                Assert.True(help.Visible);
                Assert.Contains("Refresh interval", Gui.Find<TextBox>(help, "helpTextBox").Text);
                help.Close();
                // Closing the help window does not stop getInstance from handing back the same
                // object.
                Assert.Same(help, HelpForm.getInstance());
                settings.Close();
            }
        }

        [Fact]
        public void ConnectToAHostWithoutHyperVShowsWhyAndKeepsTheDialogOpen()
        {
            // The host lists only the cimv2 namespace, which is what produces the Hyper-V error
            // below.
            Gui.Host("127.0.0.3", "<host user='admin' password='secret'><namespace name='root\\cimv2' /></host>");
            using (ServerSettings settings = new ServerSettings())
            {
                settings.Show();
                Gui.Type(settings, "hostTextBox1", "127.0.0.3");
                Gui.Type(settings, "userTextBox1", "admin");
                Gui.Type(settings, "passwdTextBox1", "secret");

                // The error text begins with a newline and names the host.
                Assert.Equal(new[] { "\n Error Occurred for 127.0.0.3: HyperV may not be enabled for the Host." }, Gui.Click(settings, "connectButton"));
                Assert.True(settings.Visible);
                Assert.False(settings.isCancelled());
                settings.Close();
            }
        }
    }
}
