/*
 * Checks that the report is mailed as a PDF, using a one-shot SMTP server on loopback. The first
 * test connects the monitor to a test host, opens the report and invokes its private send handler.
 * The lambda given to Gui.Answering fills in and sends the mail dialog it is handed; the test then
 * checks the message box text, the attachment label, the headers the server received and the saved
 * settings. The theory drives pingEmail directly against a port where nothing listens, and checks
 * the error text and that the dialog stays open.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using MSVMHealthMonitor;
using Xunit;

namespace MSVMHealthMonitor.Tests
{
    public class MailTests
    {
        /// <summary>An SMTP server of the test's own on loopback that keeps the message it takes.</summary>
        class SmtpListener
        {
            /// <summary>
            /// Port 0 lets the OS pick a free port, which Port reads from LocalEndpoint once Start
            /// has bound it.
            /// </summary>
            readonly TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            public string Message;
            public int Port { get { return ((IPEndPoint)listener.LocalEndpoint).Port; } }

            public SmtpListener()
            {
                listener.Start();
                // As a background thread it cannot keep the test process alive if no client ever
                // connects.
                new Thread(Serve) { IsBackground = true }.Start();
            }

            void Serve()
            {
                // Accepts exactly one connection and stops listening afterwards, so each
                // SmtpListener takes one message.
                using (TcpClient client = listener.AcceptTcpClient())
                using (StreamReader reader = new StreamReader(client.GetStream()))
                using (StreamWriter writer = new StreamWriter(client.GetStream()) { AutoFlush = true, NewLine = "\r\n" })
                {
                    writer.WriteLine("220 localhost SMTP");
                    string line;
                    while ((line = reader.ReadLine()) != null)
                    {
                        string verb = line.Split(' ')[0].ToUpperInvariant();
                        if (verb == "DATA")
                        {
                            writer.WriteLine("354 go ahead");
                            StringBuilder message = new StringBuilder();
                            // A lone "." ends the data. It is not kept, and dot-stuffed lines are
                            // kept as sent.
                            while ((line = reader.ReadLine()) != null && line != ".")
                                message.AppendLine(line);
                            Message = message.ToString();
                            writer.WriteLine("250 OK");
                        }
                        else if (verb == "QUIT")
                        {
                            writer.WriteLine("221 bye");
                            break;
                        }
                        else
                            writer.WriteLine(verb == "EHLO" ? "250 localhost" : "250 OK");
                    }
                }
                listener.Stop();
            }
        }

        /// <summary>
        /// The subject is fixed; the first test looks for it among the message headers.
        /// </summary>
        static void Fill(Form mail, int port, string to)
        {
            Gui.Find<TextBox>(mail, "txt_SmtpServer").Text = "127.0.0.1";
            Gui.Find<TextBox>(mail, "txt_Port").Text = port.ToString();
            Gui.Find<TextBox>(mail, "txt_To").Text = to;
            Gui.Find<TextBox>(mail, "txt_Subject").Text = "Host report";
        }

        [Fact]
        public void SendMailsTheReportPdfToTheTypedRecipient()
        {
            SmtpListener smtp = new SmtpListener();
            Gui.Host("127.0.0.10", MonitorTests.HostXml("Microsoft Windows Server 2012 R2 Standard", MonitorTests.TwoVms, ""));
            using (MainForm form = MonitorTests.Monitor("127.0.0.10"))
            {
                ReportForm report = ReportTests.OpenReport(form);
                // The handler is private, so it is found by reflection and invoked with a null
                // sender.
                MethodInfo send = typeof(ReportForm).GetMethod("reportSendLabel_Click", BindingFlags.NonPublic | BindingFlags.Instance);
                string attached = null;
                List<string> messages = Gui.Answering(() => send.Invoke(report, new object[] { null, EventArgs.Empty }), mail =>
                {
                    attached = Gui.Find<Label>(mail, "attachmentLabel").Text;
                    Fill(mail, smtp.Port, "admin@localhost");
                    Gui.Find<Button>(mail, "sendButton").PerformClick();
                });

                Assert.Equal(new[] { "The report was sent to admin@localhost." }, messages);
                // The attachment name starts with the host address and an underscore, and it ends
                // in .pdf.
                Assert.Matches(@"^Attached: .*127\.0\.0\.10_.*\.pdf$", attached);
                Assert.Contains("To: admin@localhost", smtp.Message);
                Assert.Contains("Subject: Host report", smtp.Message);
                Assert.Matches(@"(?i)content-type: application/pdf; name=""127\.0\.0\.10_.*\.pdf""", smtp.Message);
                // The recipient typed for the send is expected to be saved as a To= line in the
                // settings file.
                Assert.Contains("To=admin@localhost", File.ReadAllText(pingEmail.SettingsFile));
                report.Close();
                form.Close();
            }
        }

        [Theory]
        [InlineData("", "Please enter the recipient's mail address.")]
        [InlineData("admin@localhost", "The mail could not be sent: ")]
        public void SendReportsAMissingRecipientOrAnUnreachableServer(string to, string message)
        {
            // The listener binds a free port and is stopped at once, so a connection to that port
            // is refused.
            TcpListener closed = new TcpListener(IPAddress.Loopback, 0);
            closed.Start();
            int port = ((IPEndPoint)closed.LocalEndpoint).Port;
            closed.Stop();
            using (pingEmail mail = new pingEmail())
            {
                mail.readValuesFromFile();
                mail.Show();
                Fill(mail, port, to);
                List<string> messages = Gui.Click(mail, "sendButton");
                // Exactly one message box is shown. The dialog stays visible, so the address or
                // server can be corrected.
                Assert.StartsWith(message, Assert.Single(messages));
                Assert.True(mail.Visible);
                mail.Close();
            }
        }
    }
}
