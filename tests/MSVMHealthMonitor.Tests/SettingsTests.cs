/*
 * Tests for the ServerSettingsNew panel inside MainForm. The static constructor registers three
 * simulated hosts once for the whole class. A valid localhost connect must store the CPU warning
 * and refresh values, send the panel behind the other controls, and let the worker and animation
 * threads finish on close. The theory fills every field, clicks connect, and expects exactly one
 * refusal message, with the panel still at child index 0.
 */
using System.Collections.Generic;
using MSVMHealthMonitor;
using Xunit;

namespace MSVMHealthMonitor.Tests
{
    public class SettingsTests
    {
        /// <summary>
        /// A host listing both namespaces counts as Hyper-V; a host listing only cimv2 does not.
        /// </summary>
        const string HyperV = "<namespace name='root\\cimv2' /><namespace name='root\\virtualization' />";

        /// <summary>
        /// A static constructor runs once, before the class's first test, so every case sees all
        /// three hosts.
        /// </summary>
        static SettingsTests()
        {
            // This host's user, password and domain are what the theory's access-denied and domain
            // rows test against.
            Gui.Host("127.0.0.2", "<host user='admin' password='secret' domain='corp'>" + HyperV + "</host>");
            Gui.Host("127.0.0.3", "<host user='admin' password='secret'><namespace name='root\\cimv2' /></host>");
            Gui.Host("127.0.0.1", "<host user='admin' password='secret'>" + HyperV + "</host>");
        }

        [Fact]
        public void ConnectToLocalhostKeepsTheSettingsAndSendsThePanelBack()
        {
            using (MainForm form = new MainForm())
            {
                form.Show();
                ServerSettingsNew panel = Gui.Field<ServerSettingsNew>(form, "serverSettings");
                // Index 0 is the front of the z-order, so the panel starts in front of the form's
                // other controls.
                Assert.Equal(0, form.Controls.GetChildIndex(panel));
                Gui.Type(panel, "hostTextBox1", "localhost");
                Gui.Type(panel, "txt_CpuWarn", "50");
                Gui.Type(panel, "refreshTextBox", "10");

                Assert.Empty(Gui.Click(panel, "connectButton"));

                // After a good connect the panel takes the last index and sits behind every other
                // control.
                Assert.Equal(form.Controls.Count - 1, form.Controls.GetChildIndex(panel));
                // The typed values 50 and 10 are read back through GeneralUtil.
                Assert.Equal(50, GeneralUtil.getCpuWarning());
                Assert.Equal(10, GeneralUtil.getRefreshInterval());
                Assert.True(Gui.Find<System.Windows.Forms.Button>(form, "refreshButton").Enabled);
                // The worker hands its events to this thread: let its first pass end first.
                Assert.True(Gui.Pump(() => MonitorTests.Worker(form).isThreadWaiting(), 30));
                AnimationControl animation = Gui.Field<AnimationControl>(form, "animationControl");
                form.Close();
                // Closing the form must end the animation thread; Join returns false if it still
                // runs after 5,000 ms.
                Assert.True(animation.t.Join(5000));
            }
        }

        [Theory]
        [InlineData("", "80", "5", "localhost", "", "", "", "", "Please provide all CPU thresholds.")]
        [InlineData("80", "80", "5", "localhost", "", "", "", "", "CPU Warning threshold should be lesser than CPU Critical Threshold.")]
        [InlineData("60", "80", "61", "localhost", "", "", "", "", "The Refresh Interval must be in the range 5 to 60 minutes.")]
        [InlineData("60", "80", "", "localhost", "", "", "", "", "The Refresh Interval must be in the range 5 to 60 minutes.")]
        [InlineData("60", "80", "5", "", "", "", "", "", "Enter the Host details.")]
        [InlineData("60", "80", "5", "127.0.0.2", "", "", "", "", "Host-1 UserName or Password not provided.")]
        [InlineData("60", "80", "5", "nohost.invalid", "", "admin", "secret", "", "Host nohost.invalid does not exist.")]
        [InlineData("60", "80", "5", "127.0.0.2", "1corp", "admin", "secret", "", "Domain Name cannot start with a number.  Please enter a correct value")]
        [InlineData("60", "80", "5", "127.0.0.2", "corp", "admin", "wrong", "", "Access is denied for 127.0.0.2.\nCheck your domain and user name, then type your password again.")]
        [InlineData("60", "80", "5", "127.0.0.3", "", "admin", "secret", "", "HyperV may not be enabled for 127.0.0.3")]
        [InlineData("60", "80", "5", "localhost", "", "", "", "localhost", "Both the host names are the same.")]
        [InlineData("60", "80", "5", "localhost", "", "", "", "127.0.0.1", "The IPAddress of both the entries are the same.")]
        public void ConnectRefusesWithItsMessageAndKeepsThePanelInFront(string warn, string crit, string refresh,
            string host1, string domain1, string user1, string password1, string host2, string message)
        {
            using (MainForm form = new MainForm())
            {
                form.Show();
                ServerSettingsNew panel = Gui.Field<ServerSettingsNew>(form, "serverSettings");
                Gui.Type(panel, "txt_CpuWarn", warn);
                Gui.Type(panel, "txt_CpuCrit", crit);
                Gui.Type(panel, "refreshTextBox", refresh);
                Gui.Type(panel, "hostTextBox1", host1);
                Gui.Type(panel, "tbuc_Domain1", domain1);
                Gui.Type(panel, "userTextBox1", user1);
                Gui.Type(panel, "passwdTextBox1", password1);
                Gui.Type(panel, "hostTextBox2", host2);
                // Host 2's credentials stay fixed, so only its name varies between rows.
                Gui.Type(panel, "userTextBox2", "admin");
                Gui.Type(panel, "passwdTextBox2", "secret");

                List<string> messages = Gui.Click(panel, "connectButton");

                Assert.Equal(new[] { message }, messages);
                // A refused connect leaves the panel in front.
                Assert.Equal(0, form.Controls.GetChildIndex(panel));
                form.Close();
            }
        }
    }
}
