using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using MSVMHealthMonitor;
using PdfSharp.Drawing;
using Xunit;

namespace MSVMHealthMonitor.Tests
{
    public class MailTests
    {
        static void Fill(Form mail, string server, int port, string to, string subject)
        {
            Gui.Find<TextBox>(mail, "txt_SmtpServer").Text = server;
            Gui.Find<TextBox>(mail, "txt_Port").Text = port.ToString();
            Gui.Find<TextBox>(mail, "txt_To").Text = to;
            Gui.Find<TextBox>(mail, "txt_Subject").Text = subject;
        }

        [Theory]
        [InlineData("", "Please enter the recipient's mail address.")]
        [InlineData("admin@localhost", "The mail could not be sent: ")]
        public void SendReportsAMissingRecipientOrAnUnreachableServer(string to, string message)
        {
            TcpListener closed = new TcpListener(IPAddress.Loopback, 0);
            closed.Start();
            int port = ((IPEndPoint)closed.LocalEndpoint).Port;
            closed.Stop();
            using (pingEmail mail = new pingEmail())
            {
                mail.Show();
                Fill(mail, "127.0.0.1", port, to, "Host report");
                List<string> messages = Gui.Click(mail, "sendButton");
                Assert.Single(messages);
                Assert.StartsWith(message, messages[0]);
                Assert.True(mail.Visible);
                mail.Close();
            }
        }
    }
}
