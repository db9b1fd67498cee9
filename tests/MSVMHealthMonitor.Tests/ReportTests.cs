using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.IO.Compression;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using MSVMHealthMonitor;
using PdfSharp.Drawing;
using Xunit;

namespace MSVMHealthMonitor.Tests
{
    public class ReportTests
    {
        /// <summary>Presses Report in the main window and waits for the preview's first paint.</summary>
        public static ReportForm OpenReport(MainForm form)
        {
            Gui.Find<Button>(form, "reportButton").PerformClick();
            ReportForm report = null;
            foreach (Form f in Application.OpenForms)
                if (f is ReportForm)
                    report = (ReportForm)f;
            Assert.True(Gui.Pump(() => Gui.Field<int>(report, "noOfPages") > 0, 20));
            return report;
        }

        /// <summary>The page content of a PDF: each stream taken by its /Length, inflated when Flate-encoded.</summary>
        static string PdfContent(string path)
        {
            Encoding latin1 = Encoding.GetEncoding("ISO-8859-1");
            byte[] bytes = File.ReadAllBytes(path);
            string raw = latin1.GetString(bytes);
            StringBuilder content = new StringBuilder();
            foreach (Match m in Regex.Matches(raw, @"<<([^<>]*)>>\s*stream\r?\n"))
            {
                int length = int.Parse(Regex.Match(m.Groups[1].Value, @"/Length (\d+)").Groups[1].Value);
                byte[] data = new byte[length];
                System.Array.Copy(bytes, m.Index + m.Length, data, 0, length);
                if (!m.Groups[1].Value.Contains("/FlateDecode"))
                    content.Append(latin1.GetString(data));
                else if (!m.Groups[1].Value.Contains("/Width"))
                    using (DeflateStream inflate = new DeflateStream(new MemoryStream(data, 2, length - 2), CompressionMode.Decompress))
                    using (StreamReader reader = new StreamReader(inflate, latin1))
                        content.Append(reader.ReadToEnd());
            }
            return content.ToString();
        }

        [Fact]
        public void TheReportPdfHoldsTheHostAndItsVms()
        {
            Gui.Host("127.0.0.8", MonitorTests.HostXml("Microsoft Windows Server 2012 R2 Standard", MonitorTests.TwoVms, ""));
            using (MainForm form = MonitorTests.Monitor("127.0.0.8"))
            {
                ReportForm report = OpenReport(form);
                string path = report.ReportForServer(true);
                string content = PdfContent(path);
                File.Delete(path);
                Assert.Contains("(127.0.0.8)", content);
                Assert.Contains("(Microsoft Windows Server 2012 R2 Standard)", content);
                Assert.Contains("(Web)", content);
                Assert.Contains("(Powered On)", content);
                Assert.Contains("(9.54)", content);
                Assert.Contains("(The VM \"Backup\" is Powered Off - No Data Available)", content);
                report.Close();
                form.Close();
            }
        }

        [Fact]
        public void ThePrintedPagesFollowThePreview()
        {
            Gui.Host("127.0.0.9", MonitorTests.HostXml("Microsoft Windows Server 2012 R2 Standard", MonitorTests.TwoVms, ""));
            using (MainForm form = MonitorTests.Monitor("127.0.0.9"))
            using (Bitmap page = new Bitmap(827, 1070))
            {
                ReportForm report = OpenReport(form);
                report.Render(XGraphics.FromGraphics(Graphics.FromImage(page), new XSize(800, 1700)));
                Hashtable poweredOff = Assert.Single(Gui.Field<HashSet<Hashtable>>(report, "poweredOffList"));
                Assert.Equal("Backup", poweredOff["osName"]);

                MethodInfo printPage = typeof(ReportForm).GetMethod("pd_PrintPage", BindingFlags.NonPublic | BindingFlags.Instance);
                int printed = 0;
                PrintPageEventArgs args;
                do
                {
                    args = new PrintPageEventArgs(Graphics.FromImage(page), new Rectangle(0, 0, 827, 1070), new Rectangle(0, 0, 827, 1070), new PageSettings());
                    printPage.Invoke(report, new object[] { null, args });
                    printed++;
                } while (args.HasMorePages && printed < 10);
                Assert.Equal(Gui.Field<int>(report, "noOfPages"), printed);
                report.Close();
                form.Close();
            }
        }
    }
}
