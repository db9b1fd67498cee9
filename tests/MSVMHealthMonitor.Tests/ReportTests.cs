/*
 * Tests for the report window, run against simulated monitored hosts: the PDF it writes, its print
 * pages, and saving through the file dialog. OpenReport clicks Report in the main window, then
 * waits until the ReportForm's private noOfPages field is positive, so each test starts from a
 * laid-out report. PdfContent reads the written PDF's streams back as text, so asserts can search
 * for drawn strings. The printing test calls the private page handler on bitmaps and checks where
 * ink lands. SaveAs answers the save dialog by setting its private controls through reflection.
 */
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
            // The report opens as a separate form, so it is looked up in Application.OpenForms
            // afterwards; if none is found, report stays null and the wait below fails.
            Gui.Find<Button>(form, "reportButton").PerformClick();
            ReportForm report = null;
            foreach (Form f in Application.OpenForms)
                if (f is ReportForm)
                    report = (ReportForm)f;
            // A page count above zero shows the preview has laid the report out, which
            // ReportForServer and Render rely on.
            Assert.True(Gui.Pump(() => Gui.Field<int>(report, "noOfPages") > 0, 20));
            return report;
        }

        /// <summary>The page content of a PDF: each stream taken by its /Length, inflated when Flate-encoded.</summary>
        static string PdfContent(string path)
        {
            // Latin-1 maps each byte to exactly one char, so an index into raw is also an offset
            // into bytes, and m.Index + m.Length below points at the first stream byte.
            Encoding latin1 = Encoding.GetEncoding("ISO-8859-1");
            byte[] bytes = File.ReadAllBytes(path);
            string raw = latin1.GetString(bytes);
            StringBuilder content = new StringBuilder();
            // Only dictionaries with no nested << or >> are matched, and the match ends after the
            // line break that follows the stream keyword.
            foreach (Match m in Regex.Matches(raw, @"<<([^<>]*)>>\s*stream\r?\n"))
            {
                // If a matched dictionary has no /Length, the group is empty and int.Parse throws,
                // failing the test.
                int length = int.Parse(Regex.Match(m.Groups[1].Value, @"/Length (\d+)").Groups[1].Value);
                byte[] data = new byte[length];
                System.Array.Copy(bytes, m.Index + m.Length, data, 0, length);
                // Unencoded streams are appended as they are, and Flate streams carrying /Width
                // are skipped. The rest are inflated after their first two bytes, the zlib header,
                // which DeflateStream does not read.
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
                // The PDF is read and then deleted before any assert, so a failing assert leaves
                // no file behind.
                string path = report.ReportForServer(true);
                string content = PdfContent(path);
                File.Delete(path);
                // PDF text operators write their strings in parentheses, so each assert looks for
                // one whole drawn string.
                Assert.Contains("(127.0.0.8)", content);
                Assert.Contains("(Microsoft Windows Server 2012 R2 Standard)", content);
                Assert.Contains("(Web)", content);
                Assert.Contains("(Powered On)", content);
                Assert.Contains("(9.54)", content);
                // The powered-off VM gets this sentence in place of its figures.
                Assert.Contains("(The VM \"Backup\" is Powered Off - No Data Available)", content);
                report.Close();
                form.Close();
            }
        }

        /// <summary>Whether the page has anything drawn where the report's rows start, 10 mm from the left.</summary>
        static bool Inked(Bitmap page)
        {
            // A new Bitmap starts fully transparent, so any pixel with nonzero alpha was drawn.
            // Columns left of 30 are skipped, and the scan stops at the first drawn pixel.
            for (int y = 0; y < page.Height; y++)
                for (int x = 30; x < page.Width; x++)
                    if (page.GetPixel(x, y).A != 0)
                        return true;
            return false;
        }

        [Fact]
        public void PrintingPrintsEveryPageOfTheReport()
        {
            // Six running VMs and six stopped ones: the print layout takes more pages than the
            // preview, and the stopped VMs' lines run past the page where the VM blocks end.
            string vms = "";
            // Indices 0–5 build the running VMs and 6–11 the stopped ones; the two-digit suffix
            // gives each VM a distinct ID.
            for (int i = 0; i < 12; i++)
                vms += MonitorTests.Vm((i < 6 ? "Run" : "Off") + i, "33333333-AAAA-4BBB-8CCC-0000000000" + i.ToString("D2"), i < 6 ? "2" : "3", i < 6 ? "60000" : "0");
            Gui.Host("127.0.0.9", MonitorTests.HostXml("Microsoft Windows Server 2012 R2 Standard", vms, ""));
            using (MainForm form = MonitorTests.Monitor("127.0.0.9"))
            {
                ReportForm report = OpenReport(form);
                // The six stopped VMs must all be gathered into poweredOffList.
                Assert.Equal(6, Gui.Field<HashSet<Hashtable>>(report, "poweredOffList").Count);

                // The handler is private, so it is called through reflection with a null sender.
                MethodInfo printPage = typeof(ReportForm).GetMethod("pd_PrintPage", BindingFlags.NonPublic | BindingFlags.Instance);
                // The loop ends when the handler clears HasMorePages. The cap of 10 pages keeps a
                // handler that never clears it from hanging the test.
                int printed = 0;
                PrintPageEventArgs args;
                do
                {
                    // At a printer's 300 dpi the page counts as a printer's. Mono still draws a bitmap
                    // at 96 pixels an inch, so the paper's 10.70 inches end at 1,027 pixels, and a row
                    // that falls off the paper shows below them.
                    using (Bitmap page = new Bitmap(300, 1500))
                    {
                        page.SetResolution(300, 300);
                        // Both bounds are in hundredths of an inch, which gives 8.27 by 10.70
                        // inches of paper.
                        args = new PrintPageEventArgs(Graphics.FromImage(page), new Rectangle(0, 0, 827, 1070), new Rectangle(0, 0, 827, 1070), new PageSettings());
                        printPage.Invoke(report, new object[] { null, args });
                        Assert.True(Inked(page), "printed page " + (printed + 1) + " is blank");
                        // The strip from row 1,027 to the bitmap's end, 473 rows, lies below the
                        // paper, so any ink there is a row that ran off the page.
                        Assert.False(Inked(page.Clone(new Rectangle(0, 1027, 300, 473), page.PixelFormat)), "printed page " + (printed + 1) + " runs off the paper");
                    }
                    printed++;
                } while (args.HasMorePages && printed < 10);

                // Render then draws the page after the last printed one. Blank output shows
                // printing did not stop while content remained; on this 100-pixel-wide bitmap,
                // Inked checks columns 30 to 99.
                using (Bitmap next = new Bitmap(100, 1500))
                {
                    report.Render(XGraphics.FromGraphics(Graphics.FromImage(next), new XSize(827, 1070)), printed + 1);
                    Assert.False(Inked(next), "page " + (printed + 1) + " was left unprinted");
                }
                report.Close();
                form.Close();
            }
        }

        /// <summary>
        /// Reads the dialog form's private owner field to reach the FileDialog. It then types path
        /// into its file-name box and clicks save, or clicks cancel when path is null.
        /// </summary>
        static void SaveAs(Form dialogForm, string path)
        {
            object dialog = dialogForm.GetType().GetField("owner", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dialogForm);
            ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dialog)).Text = path;
            ((Button)typeof(FileDialog).GetField(path == null ? "cancelButton" : "openSaveButton", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dialog)).PerformClick();
        }

        [Fact]
        public void SaveWritesThePdfWhereChosenAndSaysWhenItCannot()
        {
            Gui.Host("127.0.0.11", MonitorTests.HostXml("Microsoft Windows Server 2012 R2 Standard", MonitorTests.TwoVms, ""));
            using (MainForm form = MonitorTests.Monitor("127.0.0.11"))
            {
                ReportForm report = OpenReport(form);
                // The save label's click handler is private and is invoked directly.
                MethodInfo save = typeof(ReportForm).GetMethod("reportSaveLabel_Click", BindingFlags.NonPublic | BindingFlags.Instance);
                string path = Path.Combine(Gui.Hosts, "saved.pdf");

                // A save that succeeds and a cancel must both produce no messages, and the saved
                // file must hold the host.
                Assert.Empty(Gui.Answering(() => save.Invoke(report, new object[] { null, System.EventArgs.Empty }), f => SaveAs(f, path)));
                Assert.Contains("(127.0.0.11)", PdfContent(path));
                Assert.Empty(Gui.Answering(() => save.Invoke(report, new object[] { null, System.EventArgs.Empty }), f => SaveAs(f, null)));
                // The missing folder is never created, so the write fails and exactly this one
                // message must appear.
                Assert.Equal(new[] { "The report could not be saved as pdf" },
                    Gui.Answering(() => save.Invoke(report, new object[] { null, System.EventArgs.Empty }), f => SaveAs(f, Path.Combine(Gui.Hosts, "missing", "saved.pdf"))));
                report.Close();
                form.Close();
            }
        }
    }
}
