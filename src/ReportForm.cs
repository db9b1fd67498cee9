/*
 * Builds a snapshot report of a host and its virtual machines from two Hashtables, one of host
 * values and one mapping each VM to its own Hashtable of values, and shows it as a scrollable
 * preview that can be saved as PDF, emailed or printed. Every output is drawn with PdfSharp's
 * XGraphics. The preview paint handler lays everything out on one tall canvas, and it is the only
 * code that collects VMs not reported as "Powered On" into poweredOffList, so the PDF and printed
 * output list those VMs only after the preview has painted. ReportForServer draws the same rows
 * into an A4 PdfDocument, adding pages as the running position passes 280 mm, and either asks for
 * a save path or writes into the application folder for the email path. Printing calls the paged
 * Render once per printer page; each call replays the whole layout, draws only the rows that fall
 * on the requested page and leaves the page total for pd_PrintPage to decide HasMorePages.
 */
namespace MSVMHealthMonitor
{
	using System;
	using System.ComponentModel;
	using System.Collections;
	using System.Collections.Generic;
	using System.Drawing;
	using System.Linq;
	using System.Windows.Forms;
	using System.Management;
	using System.Drawing.Printing;

	using PdfSharp.Pdf;
	using PdfSharp.Drawing;
	using PdfSharp.Drawing.Layout;

	/// <summary>
	/// Beyond the two Hashtables, the form holds only layout and page state. Every output is
	/// redrawn from the tables each time, so a change to a table's contents appears in the next
	/// paint, save or print.
	/// </summary>
	public class ReportForm : Form
	{
		/// <summary>
		/// Set by the preview render, then by the print render for the page it prints. It stays 0
		/// until the preview has painted.
		/// </summary>
		int noOfPages;
		/// <summary>
		/// Zero-based index of the page pd_PrintPage is printing. The paged Render is asked for
		/// pageref + 1, and the field goes back to 0 after the last page so the next print job
		/// starts again at page 1.
		/// </summary>
		int pageref = 0;
		/// <summary>
		/// Captured once, when the form is created, so every header, file name and print job of
		/// this form shows the same moment. The 12-hour hh with the tt marker and dashes in place
		/// of colons keep the string usable in the file names built from it, since Windows file
		/// names cannot contain colons; a time of 14:05:09 formats as 02-05-09 PM.
		/// </summary>
		string currentTimeForHeader = string.Format("{0:yyyy-MM-dd hh-mm-ss tt}", System.DateTime.Now);
		/// <summary>
		/// Font family for every XFont built in ReportForServer and in both Render overloads.
		/// </summary>
		string facename = "Times New Roman";
        /// <summary>
        /// Guest and Hyperv CPU values for the VM currently being drawn. set_cpudistribution sets
        /// them just before the Guest and Hyperv rows read them, so they only mean something for
        /// that one VM.
        /// </summary>
        private string guest;
        private string hyperv;

        /// <summary>
        /// vmHostDetails must hold every key the host rows read (hostName, osName, bootUpTime,
        /// cpuCores and the rest, plus the matching Unit keys). A missing key yields null, and the
        /// ToString call on it throws inside the renders. Each value in ht must itself be a
        /// Hashtable, or the casts in the VM loops throw.
        /// </summary>
        public ReportForm(Hashtable vmHostDetails, Hashtable ht)
		{
			this.Focus();
			this.vmHostDetails = vmHostDetails;
			this.vmDetails = ht;
			// Controls are created here, including the panel whose Paint event runs the preview
			// Render. The tables are assigned before this call, so the first paint already has
			// data to draw.
			InitializeComponent();

			// The three labels act as the Save, Send and Print buttons. Their Click handlers are
			// wired in InitializeComponent, and the tooltips only describe them.
			ToolTip toolTip1 = new ToolTip();
			toolTip1.SetToolTip(this.reportSaveLabel, "Save the report as Pdf in desired Location");
			toolTip1.SetToolTip(this.reportSendLabel, "Email the report in Pdf format");
			toolTip1.SetToolTip(this.reportPrintLabel, "Print the report");


		}

		/// <summary>
		/// Replaces the host table only; the VM table stays as given to the constructor. Nothing
		/// here forces a repaint, so the preview shows the new values the next time the panel
		/// paints.
		/// </summary>
		public void setVmHostDetails(Hashtable vmHostDetails)
		{
			this.vmHostDetails = vmHostDetails;
		}

		/// <summary>
		/// Paint handler for reportPanel. It redraws the whole preview on every paint, including
		/// each paint caused by scrolling, and that redraw also refreshes the page count and
		/// poweredOffList.
		/// </summary>
		private void Pdf_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			// AutoScrollPosition is zero or negative once the panel is scrolled, so translating by
			// it shifts the drawing up and left. For example, when scrolled down 300 pixels,
			// content drawn at y = 300 appears at the top of the panel.
			e.Graphics.TranslateTransform(this.reportPanel.AutoScrollPosition.X, this.reportPanel.AutoScrollPosition.Y);

			// Wraps the panel's GDI+ Graphics in a PdfSharp XGraphics, so the same DrawString and
			// DrawRectangle calls serve the preview, the PDF and the printer. The 800 by 1700 size
			// is the page size given to that wrapper.
			var curgfx = PdfSharp.Drawing.XGraphics.FromGraphics(e.Graphics, new PdfSharp.Drawing.XSize(800, 1700));
			// The one-argument overload is the preview layout. Besides drawing, it fills
			// poweredOffList, sets noOfPages and resizes the panel's scroll area.
			Render(curgfx);
		}

        //set distribution
        private void set_cpudistribution(string cpuUsage, string cpuGuest, string cpuHyperv)
        {
            // The test is an exact string match. "0" forces both split values to "0", but "0.0" or
            // " 0" fall through and the given strings are shown unchanged. Example: usage "0",
            // guest "3", hyperv "1" shows 0 and 0; usage "12", guest "8", hyperv "4" shows 8 and
            // 4. Callers call ToString on all three entries first, so a missing key throws before
            // this method runs.
            if (cpuUsage.Equals("0"))
            {
                guest = "0";
                hyperv = "0";
            }
            else
            {                
                guest = cpuGuest;
                hyperv = cpuHyperv;
            }
        }
		//Creating Pdf
		public string ReportForServer(bool autoSave)
		{
			// Returns the default file name (without .pdf) when autoSave is false, even if the
			// user cancels the dialog. It returns the full saved path when autoSave is true, and
			// "1" when anything throws. The callers treat "1" as failure.
			try
			{
				// The document grows page by page. page and gfx are replaced whenever the running
				// height passes 280, and curgfx always points at the graphics of the newest page,
				// so every draw below lands on the last page added.
				PdfDocument document = new PdfDocument();
				PdfPage page = document.AddPage();
				page.Orientation = PdfSharp.PageOrientation.Portrait;
				// All positions below are also millimetres converted with XUnit.FromMillimeter, so
				// each coordinate reads as a distance from the page's top-left corner.
				page.Width = XUnit.FromMillimeter(210); //A4 Size : 297 x 210
				page.Height = XUnit.FromMillimeter(297);
				XGraphics gfx = XGraphics.FromPdfPage(page);
				XGraphics curgfx = gfx;
				// Every font in this method uses WinAnsi encoding with default embedding. The
				// sizes here are 16, 12 and 10 point, against 20, 18 and 14 in the Render
				// overloads, and rows here step by 5 mm against 8 in those overloads.
				XPdfFontOptions options = new XPdfFontOptions(PdfSharp.Pdf.PdfFontEncoding.WinAnsi, PdfSharp.Pdf.PdfFontEmbedding.Default);
				XFont fontHeader = new XFont(facename, 16, PdfSharp.Drawing.XFontStyle.Bold, options);
				XFont fontSummaryHeader = new XFont(facename, 12, PdfSharp.Drawing.XFontStyle.Bold, options);
				XFont font = new XFont(facename, 10, PdfSharp.Drawing.XFontStyle.Regular, options);
				XBrush greyBrush = new XSolidBrush(XColor.FromArgb(0, 230, 230, 230));
				XFont fontTimeStamp = new XFont(facename, 10, PdfSharp.Drawing.XFontStyle.Regular, options);

				// Header band: a 210 by 20 mm rectangle across the top of the first page, the logo
				// at 10 mm, and the title and timestamp at x = 135 mm on rows 10 and 16.
				curgfx.DrawRectangle(greyBrush, XUnit.FromMillimeter(0), XUnit.FromMillimeter(0), XUnit.FromMillimeter(210), XUnit.FromMillimeter(20));
				curgfx.DrawImage(MSVMHealthMonitor.Properties.Resources.freetoolslogo, XUnit.FromMillimeter(10), XUnit.FromMillimeter(1));
				curgfx.DrawString("Hyperv Performance Monitor", fontHeader, XBrushes.DarkSlateGray, XUnit.FromMillimeter(135), XUnit.FromMillimeter(10));
				curgfx.DrawString(currentTimeForHeader, fontTimeStamp, XBrushes.Gray, XUnit.FromMillimeter(135), XUnit.FromMillimeter(16));
				// The "Snapshot : " label and the "Server Details" heading sit at fixed rows of 28
				// and 38 mm. The host name follows the label at x = 30.
				curgfx.DrawString("Snapshot : ", fontSummaryHeader, XBrushes.DarkSlateGray, XUnit.FromMillimeter(10), XUnit.FromMillimeter(28));
				curgfx.DrawString(vmHostDetails["hostName"].ToString(), fontSummaryHeader, XBrushes.DarkSlateGray, XUnit.FromMillimeter(30), XUnit.FromMillimeter(28));
				curgfx.DrawString("Server Details", fontSummaryHeader, XBrushes.Black, XUnit.FromMillimeter(10), XUnit.FromMillimeter(38));
				// height1 is the running vertical position in millimetres. Host rows start at 45
				// and step 5: OS Name at 45, Up Time at 50, through Reception(Rx) at 125. All of
				// them stay on the first page with no overflow check. Labels go at x = 10, values
				// at 85 and units at 107.
				int height1 = 40;
				height1 = height1 + 5;
				curgfx.DrawString("OS Name", font, XBrushes.Black, XUnit.FromMillimeter(10), XUnit.FromMillimeter(height1));
				curgfx.DrawString(vmHostDetails["osName"].ToString(), font, XBrushes.Black, XUnit.FromMillimeter(85), XUnit.FromMillimeter(height1));
				height1 = height1 + 5;
				curgfx.DrawString("Up Time", font, XBrushes.Black, XUnit.FromMillimeter(10), XUnit.FromMillimeter(height1));
				curgfx.DrawString(vmHostDetails["bootUpTime"].ToString(), font, XBrushes.Black, XUnit.FromMillimeter(85), XUnit.FromMillimeter(height1));
				height1 = height1 + 5;
				curgfx.DrawString("VM Count", font, XBrushes.Black, XUnit.FromMillimeter(10), XUnit.FromMillimeter(height1));
				curgfx.DrawString(vmHostDetails["vmNumber"].ToString(), font, XBrushes.Black, XUnit.FromMillimeter(85), XUnit.FromMillimeter(height1));
				height1 = height1 + 5;
				curgfx.DrawString("CPU Cores", font, XBrushes.Black, XUnit.FromMillimeter(10), XUnit.FromMillimeter(height1));
				curgfx.DrawString(vmHostDetails["cpuCores"].ToString(), font, XBrushes.Black, XUnit.FromMillimeter(85), XUnit.FromMillimeter(height1));
				curgfx.DrawString(" Core(s)", font, XBrushes.Black, XUnit.FromMillimeter(107), XUnit.FromMillimeter(height1));
				height1 = height1 + 5;
				curgfx.DrawString("CPU Utilization", font, XBrushes.Black, XUnit.FromMillimeter(10), XUnit.FromMillimeter(height1));
				curgfx.DrawString(vmHostDetails["cpuUtilization"].ToString(), font, XBrushes.Black, XUnit.FromMillimeter(85), XUnit.FromMillimeter(height1));
				curgfx.DrawString(" %", font, XBrushes.Black, XUnit.FromMillimeter(107), XUnit.FromMillimeter(height1));
				height1 = height1 + 5;
				// The host's Guest and Hyperv rows print cpuGuest and cpuHyperv straight from the
				// table; only the VM rows go through set_cpudistribution.
				curgfx.DrawString("Guest", font, XBrushes.Black, XUnit.FromMillimeter(10), XUnit.FromMillimeter(height1));
				curgfx.DrawString(vmHostDetails["cpuGuest"].ToString(), font, XBrushes.Black, XUnit.FromMillimeter(85), XUnit.FromMillimeter(height1));
				curgfx.DrawString(" %", font, XBrushes.Black, XUnit.FromMillimeter(107), XUnit.FromMillimeter(height1));
				height1 = height1 + 5;
				curgfx.DrawString("Hyperv", font, XBrushes.Black, XUnit.FromMillimeter(10), XUnit.FromMillimeter(height1));
				curgfx.DrawString(vmHostDetails["cpuHyperv"].ToString(), font, XBrushes.Black, XUnit.FromMillimeter(85), XUnit.FromMillimeter(height1));
				curgfx.DrawString(" %", font, XBrushes.Black, XUnit.FromMillimeter(107), XUnit.FromMillimeter(height1));
				height1 = height1 + 5;
				curgfx.DrawString("Total Storage", font, XBrushes.Black, XUnit.FromMillimeter(10), XUnit.FromMillimeter(height1));
				curgfx.DrawString(vmHostDetails["totalStorage"].ToString(), font, XBrushes.Black, XUnit.FromMillimeter(85), XUnit.FromMillimeter(height1));
				// Storage, disk-rate, memory and network-traffic rows take their unit from a
				// sibling key ending in Unit, so each of those value keys needs that companion key
				// or the ToString call throws.
				curgfx.DrawString(vmHostDetails["totalStorageUnit"].ToString(), font, XBrushes.Black, XUnit.FromMillimeter(107), XUnit.FromMillimeter(height1));
				height1 = height1 + 5;
				curgfx.DrawString("Free Storage", font, XBrushes.Black, XUnit.FromMillimeter(10), XUnit.FromMillimeter(height1));
				curgfx.DrawString(vmHostDetails["freeStorage"].ToString(), font, XBrushes.Black, XUnit.FromMillimeter(85), XUnit.FromMillimeter(height1));
				curgfx.DrawString(vmHostDetails["freeStorageUnit"].ToString(), font, XBrushes.Black, XUnit.FromMillimeter(107), XUnit.FromMillimeter(height1));
				height1 = height1 + 5;
				curgfx.DrawString("Reads", font, XBrushes.Black, XUnit.FromMillimeter(10), XUnit.FromMillimeter(height1));
				curgfx.DrawString(vmHostDetails["readsPerSec"].ToString(), font, XBrushes.Black, XUnit.FromMillimeter(85), XUnit.FromMillimeter(height1));
				curgfx.DrawString(vmHostDetails["readsPerSecUnit"].ToString(), font, XBrushes.Black, XUnit.FromMillimeter(107), XUnit.FromMillimeter(height1));
				height1 = height1 + 5;
				curgfx.DrawString("Writes", font, XBrushes.Black, XUnit.FromMillimeter(10), XUnit.FromMillimeter(height1));
				curgfx.DrawString(vmHostDetails["writesPerSec"].ToString(), font, XBrushes.Black, XUnit.FromMillimeter(85), XUnit.FromMillimeter(height1));
				curgfx.DrawString(vmHostDetails["writesPerSecUnit"].ToString(), font, XBrushes.Black, XUnit.FromMillimeter(107), XUnit.FromMillimeter(height1));
				height1 = height1 + 5;
				curgfx.DrawString("Total Memory", font, XBrushes.Black, XUnit.FromMillimeter(10), XUnit.FromMillimeter(height1));
				curgfx.DrawString(vmHostDetails["totalMemory"].ToString(), font, XBrushes.Black, XUnit.FromMillimeter(85), XUnit.FromMillimeter(height1));
				curgfx.DrawString(vmHostDetails["totalMemoryUnit"].ToString(), font, XBrushes.Black, XUnit.FromMillimeter(107), XUnit.FromMillimeter(height1));
				height1 = height1 + 5;
				curgfx.DrawString("Free Memory", font, XBrushes.Black, XUnit.FromMillimeter(10), XUnit.FromMillimeter(height1));
				curgfx.DrawString(vmHostDetails["freeMemory"].ToString(), font, XBrushes.Black, XUnit.FromMillimeter(85), XUnit.FromMillimeter(height1));
				curgfx.DrawString(vmHostDetails["freeMemoryUnit"].ToString(), font, XBrushes.Black, XUnit.FromMillimeter(107), XUnit.FromMillimeter(height1));
				height1 = height1 + 5;
				curgfx.DrawString("Memory Utilization", font, XBrushes.Black, XUnit.FromMillimeter(10), XUnit.FromMillimeter(height1));
				curgfx.DrawString(vmHostDetails["memUtilization"].ToString(), font, XBrushes.Black, XUnit.FromMillimeter(85), XUnit.FromMillimeter(height1));
				curgfx.DrawString(" %", font, XBrushes.Black, XUnit.FromMillimeter(107), XUnit.FromMillimeter(height1));
				height1 = height1 + 5;
				curgfx.DrawString("Network", font, XBrushes.Black, XUnit.FromMillimeter(10), XUnit.FromMillimeter(height1));
				curgfx.DrawString(vmHostDetails["numNetwork"].ToString(), font, XBrushes.Black, XUnit.FromMillimeter(85), XUnit.FromMillimeter(height1));
				curgfx.DrawString(" interface(s)", font, XBrushes.Black, XUnit.FromMillimeter(107), XUnit.FromMillimeter(height1));
				height1 = height1 + 5;
				curgfx.DrawString("Tramission(Tx)", font, XBrushes.Black, XUnit.FromMillimeter(10), XUnit.FromMillimeter(height1));
				curgfx.DrawString(vmHostDetails["txBytes"].ToString(), font, XBrushes.Black, XUnit.FromMillimeter(85), XUnit.FromMillimeter(height1));
				curgfx.DrawString(vmHostDetails["txUnit"].ToString(), font, XBrushes.Black, XUnit.FromMillimeter(107), XUnit.FromMillimeter(height1));
				height1 = height1 + 5;
				curgfx.DrawString("Reception(Rx)", font, XBrushes.Black, XUnit.FromMillimeter(10), XUnit.FromMillimeter(height1));
				curgfx.DrawString(vmHostDetails["rxBytes"].ToString(), font, XBrushes.Black, XUnit.FromMillimeter(85), XUnit.FromMillimeter(height1));
				curgfx.DrawString(vmHostDetails["rxUnit"].ToString(), font, XBrushes.Black, XUnit.FromMillimeter(107), XUnit.FromMillimeter(height1));

				// Each entry of vmDetails is one VM, and its value is the VM's own Hashtable; the
				// key itself is not used. Hashtable enumeration is unsorted, so VM blocks appear
				// in whatever order the table yields them.
				foreach (string key in vmDetails.Keys)
				{
					var value = (Hashtable)vmDetails[key];
					foreach (string valueKey in value.Keys)
					{
						try
						{
							value[valueKey].ToString();
						}
						catch
						{

						}
					}
					// Only VMs whose powerStatus is exactly "Powered On" get a detail block. Other
					// VMs are skipped by this loop and are not added to poweredOffList here; only
					// the preview Render adds them.
					if ("Powered On".Equals(value["powerStatus"].ToString()))
					{
						// A VM block starts 10 mm below the previous row. Before every following
						// row, height1 is advanced and checked: past 280 a new A4 page is added,
						// curgfx switches to it and drawing resumes at 20. Example: at 125 after
						// the host rows, the first VM name lands at 135, and a row reached at 278
						// + 5 = 283 moves to the new page at 20.
						height1 = height1 + 10;
						if (height1 > 280)
						{
							// Each new page repeats the A4 portrait setup and replaces gfx and
							// curgfx. Earlier pages keep what was already drawn on them.
							page = document.AddPage();
							page.Orientation = PdfSharp.PageOrientation.Portrait;
							page.Width = XUnit.FromMillimeter(210); //A4 Size : 297 x 210
							page.Height = XUnit.FromMillimeter(297);
							gfx = XGraphics.FromPdfPage(page);
							height1 = 20;
							curgfx = gfx;
						}
						// VM Name label at x = 10 and the VM's osName entry at x = 32, both in the
						// larger summary font.
						curgfx.DrawString("VM Name : ", fontSummaryHeader, XBrushes.DarkSlateGray, XUnit.FromMillimeter(10), XUnit.FromMillimeter(height1));
						curgfx.DrawString(value["osName"].ToString(), fontSummaryHeader, XBrushes.DarkSlateGray, XUnit.FromMillimeter(32), XUnit.FromMillimeter(height1));

						// The name row uses the larger font, so the first detail row steps 7 mm
						// instead of 5.
						height1 = height1 + 7;
						if (height1 > 280)
						{
							page = document.AddPage();
							page.Orientation = PdfSharp.PageOrientation.Portrait;
							page.Width = XUnit.FromMillimeter(210); //A4 Size : 297 x 210
							page.Height = XUnit.FromMillimeter(297);
							gfx = XGraphics.FromPdfPage(page);
							height1 = 20;
							curgfx = gfx;
						}
						curgfx.DrawString("Up Time", font, XBrushes.Black, XUnit.FromMillimeter(10), XUnit.FromMillimeter(height1));
						curgfx.DrawString(value["bootUpTime"].ToString(), font, XBrushes.Black, XUnit.FromMillimeter(85), XUnit.FromMillimeter(height1));
						height1 = height1 + 5;
						if (height1 > 280)
						{
							page = document.AddPage();
							page.Orientation = PdfSharp.PageOrientation.Portrait;
							page.Width = XUnit.FromMillimeter(210); //A4 Size : 297 x 210
							page.Height = XUnit.FromMillimeter(297);
							gfx = XGraphics.FromPdfPage(page);
							height1 = 20;
							curgfx = gfx;
						}
						// VM Status always prints "Powered On" here, since only VMs with that
						// exact status reach this block.
						curgfx.DrawString("VM Status", font, XBrushes.Black, XUnit.FromMillimeter(10), XUnit.FromMillimeter(height1));
						curgfx.DrawString(value["powerStatus"].ToString(), font, XBrushes.Black, XUnit.FromMillimeter(85), XUnit.FromMillimeter(height1));
						height1 = height1 + 5;
						if (height1 > 280)
						{
							page = document.AddPage();
							page.Orientation = PdfSharp.PageOrientation.Portrait;
							page.Width = XUnit.FromMillimeter(210); //A4 Size : 297 x 210
							page.Height = XUnit.FromMillimeter(297);
							gfx = XGraphics.FromPdfPage(page);
							height1 = 20;
							curgfx = gfx;
						}
						curgfx.DrawString("CPU Cores", font, XBrushes.Black, XUnit.FromMillimeter(10), XUnit.FromMillimeter(height1));
						curgfx.DrawString(value["cpuCores"].ToString(), font, XBrushes.Black, XUnit.FromMillimeter(85), XUnit.FromMillimeter(height1));
						curgfx.DrawString(" Core(s)", font, XBrushes.Black, XUnit.FromMillimeter(107), XUnit.FromMillimeter(height1));
						height1 = height1 + 5;
						if (height1 > 280)
						{
							page = document.AddPage();
							page.Orientation = PdfSharp.PageOrientation.Portrait;
							page.Width = XUnit.FromMillimeter(210); //A4 Size : 297 x 210
							page.Height = XUnit.FromMillimeter(297);
							gfx = XGraphics.FromPdfPage(page);
							height1 = 20;
							curgfx = gfx;
						}
						curgfx.DrawString("CPU Utilization", font, XBrushes.Black, XUnit.FromMillimeter(10), XUnit.FromMillimeter(height1));
						// CPU Utilization prints the raw cpuUsage string. The set_cpudistribution
						// call that follows reads the same string to decide the Guest and Hyperv
						// rows.
						curgfx.DrawString(value["cpuUsage"].ToString(), font, XBrushes.Black, XUnit.FromMillimeter(85), XUnit.FromMillimeter(height1));
						curgfx.DrawString(" %", font, XBrushes.Black, XUnit.FromMillimeter(107), XUnit.FromMillimeter(height1));
						height1 = height1 + 5;
						if (height1 > 280)
						{
							page = document.AddPage();
							page.Orientation = PdfSharp.PageOrientation.Portrait;
							page.Width = XUnit.FromMillimeter(210); //A4 Size : 297 x 210
							page.Height = XUnit.FromMillimeter(297);
							gfx = XGraphics.FromPdfPage(page);
							height1 = 20;
							curgfx = gfx;
						}
                        // Must run before the Guest and Hyperv rows, which read the guest and
                        // hyperv fields it sets. It runs again for each VM and always sets both
                        // fields, so no value carries over from the previous VM.
                        set_cpudistribution(value["cpuUsage"].ToString(), value["cpuGuest"].ToString(), value["cpuHyperv"].ToString());
						curgfx.DrawString("Guest", font, XBrushes.Black, XUnit.FromMillimeter(10), XUnit.FromMillimeter(height1));
						curgfx.DrawString(guest, font, XBrushes.Black, XUnit.FromMillimeter(85), XUnit.FromMillimeter(height1));
						curgfx.DrawString(" %", font, XBrushes.Black, XUnit.FromMillimeter(107), XUnit.FromMillimeter(height1));
						height1 = height1 + 5;
						if (height1 > 280)
						{
							page = document.AddPage();
							page.Orientation = PdfSharp.PageOrientation.Portrait;
							page.Width = XUnit.FromMillimeter(210); //A4 Size : 297 x 210
							page.Height = XUnit.FromMillimeter(297);
							gfx = XGraphics.FromPdfPage(page);
							height1 = 20;
							curgfx = gfx;
						}
						curgfx.DrawString("Hyperv", font, XBrushes.Black, XUnit.FromMillimeter(10), XUnit.FromMillimeter(height1));
						curgfx.DrawString(hyperv, font, XBrushes.Black, XUnit.FromMillimeter(85), XUnit.FromMillimeter(height1));
						curgfx.DrawString(" %", font, XBrushes.Black, XUnit.FromMillimeter(107), XUnit.FromMillimeter(height1));
						height1 = height1 + 5;
						if (height1 > 280)
						{
							page = document.AddPage();
							page.Orientation = PdfSharp.PageOrientation.Portrait;
							page.Width = XUnit.FromMillimeter(210); //A4 Size : 297 x 210
							page.Height = XUnit.FromMillimeter(297);
							gfx = XGraphics.FromPdfPage(page);
							height1 = 20;
							curgfx = gfx;
						}
						// Storage, disk-rate and memory units are drawn exactly as stored, with no
						// added space. The Network, Tx and Rx units below get a leading space.
						curgfx.DrawString("Total Storage", font, XBrushes.Black, XUnit.FromMillimeter(10), XUnit.FromMillimeter(height1));
						curgfx.DrawString(value["totalStorage"].ToString(), font, XBrushes.Black, XUnit.FromMillimeter(85), XUnit.FromMillimeter(height1));
						curgfx.DrawString(value["totalStorageUnit"].ToString(), font, XBrushes.Black, XUnit.FromMillimeter(107), XUnit.FromMillimeter(height1));
						height1 = height1 + 5;
						if (height1 > 280)
						{
							page = document.AddPage();
							page.Orientation = PdfSharp.PageOrientation.Portrait;
							page.Width = XUnit.FromMillimeter(210); //A4 Size : 297 x 210
							page.Height = XUnit.FromMillimeter(297);
							gfx = XGraphics.FromPdfPage(page);
							height1 = 20;
							curgfx = gfx;
						}
						curgfx.DrawString("Free Storage", font, XBrushes.Black, XUnit.FromMillimeter(10), XUnit.FromMillimeter(height1));
						curgfx.DrawString(value["freeStorage"].ToString(), font, XBrushes.Black, XUnit.FromMillimeter(85), XUnit.FromMillimeter(height1));
						curgfx.DrawString(value["freeStorageUnit"].ToString(), font, XBrushes.Black, XUnit.FromMillimeter(107), XUnit.FromMillimeter(height1));
						height1 = height1 + 5;
						if (height1 > 280)
						{
							page = document.AddPage();
							page.Orientation = PdfSharp.PageOrientation.Portrait;
							page.Width = XUnit.FromMillimeter(210); //A4 Size : 297 x 210
							page.Height = XUnit.FromMillimeter(297);
							gfx = XGraphics.FromPdfPage(page);
							height1 = 20;
							curgfx = gfx;
						}
						curgfx.DrawString("Reads", font, XBrushes.Black, XUnit.FromMillimeter(10), XUnit.FromMillimeter(height1));
						curgfx.DrawString(value["readsPerSec"].ToString(), font, XBrushes.Black, XUnit.FromMillimeter(85), XUnit.FromMillimeter(height1));
						curgfx.DrawString(value["readsPerSecUnit"].ToString(), font, XBrushes.Black, XUnit.FromMillimeter(107), XUnit.FromMillimeter(height1));
						height1 = height1 + 5;
						if (height1 > 280)
						{
							page = document.AddPage();
							page.Orientation = PdfSharp.PageOrientation.Portrait;
							page.Width = XUnit.FromMillimeter(210); //A4 Size : 297 x 210
							page.Height = XUnit.FromMillimeter(297);
							gfx = XGraphics.FromPdfPage(page);
							height1 = 20;
							curgfx = gfx;
						}
						curgfx.DrawString("Writes", font, XBrushes.Black, XUnit.FromMillimeter(10), XUnit.FromMillimeter(height1));
						curgfx.DrawString(value["writesPerSec"].ToString(), font, XBrushes.Black, XUnit.FromMillimeter(85), XUnit.FromMillimeter(height1));
						curgfx.DrawString(value["writesPerSecUnit"].ToString(), font, XBrushes.Black, XUnit.FromMillimeter(107), XUnit.FromMillimeter(height1));
						height1 = height1 + 5;
						if (height1 > 280)
						{
							page = document.AddPage();
							page.Orientation = PdfSharp.PageOrientation.Portrait;
							page.Width = XUnit.FromMillimeter(210); //A4 Size : 297 x 210
							page.Height = XUnit.FromMillimeter(297);
							gfx = XGraphics.FromPdfPage(page);
							height1 = 20;
							curgfx = gfx;
						}
						// The row labelled Memory Type prints the memUtilization entry. The next
						// row, Assigned memory, prints totalMemory with its unit.
						curgfx.DrawString("Memory Type", font, XBrushes.Black, XUnit.FromMillimeter(10), XUnit.FromMillimeter(height1));
						curgfx.DrawString(value["memUtilization"].ToString(), font, XBrushes.Black, XUnit.FromMillimeter(85), XUnit.FromMillimeter(height1));
						height1 = height1 + 5;
						if (height1 > 280)
						{
							page = document.AddPage();
							page.Orientation = PdfSharp.PageOrientation.Portrait;
							page.Width = XUnit.FromMillimeter(210); //A4 Size : 297 x 210
							page.Height = XUnit.FromMillimeter(297);
							gfx = XGraphics.FromPdfPage(page);
							height1 = 20;
							curgfx = gfx;
						}
						curgfx.DrawString("Assigned memory", font, XBrushes.Black, XUnit.FromMillimeter(10), XUnit.FromMillimeter(height1));
						curgfx.DrawString(value["totalMemory"].ToString(), font, XBrushes.Black, XUnit.FromMillimeter(85), XUnit.FromMillimeter(height1));
						curgfx.DrawString(value["totalMemoryUnit"].ToString(), font, XBrushes.Black, XUnit.FromMillimeter(107), XUnit.FromMillimeter(height1));

						// The Memory Range row is optional. When freeMemory is null, neither the
						// row nor its page check runs, so the block is one row shorter. The value
						// and freeMemoryUnit are joined with no space, and freeMemoryUnit must be
						// present whenever freeMemory is.
						if (value["freeMemory"] != null)
						{
							height1 = height1 + 5;
							if (height1 > 280)
							{
								page = document.AddPage();
								page.Orientation = PdfSharp.PageOrientation.Portrait;
								page.Width = XUnit.FromMillimeter(210); //A4 Size : 297 x 210
								page.Height = XUnit.FromMillimeter(297);
								gfx = XGraphics.FromPdfPage(page);
								height1 = 20;
								curgfx = gfx;
							}
							curgfx.DrawString("Memory Range", font, XBrushes.Black, XUnit.FromMillimeter(10), XUnit.FromMillimeter(height1));
							curgfx.DrawString(value["freeMemory"].ToString() + value["freeMemoryUnit"].ToString(), font, XBrushes.Black, XUnit.FromMillimeter(85), XUnit.FromMillimeter(height1));
						}

						// Network, Tx and Rx follow. Their units come from numNetworkUnit, txUnit
						// and rxUnit, prefixed with a space.
						height1 = height1 + 5;
						if (height1 > 280)
						{
							page = document.AddPage();
							page.Orientation = PdfSharp.PageOrientation.Portrait;
							page.Width = XUnit.FromMillimeter(210); //A4 Size : 297 x 210
							page.Height = XUnit.FromMillimeter(297);
							gfx = XGraphics.FromPdfPage(page);
							height1 = 20;
							curgfx = gfx;
						}
						curgfx.DrawString("Network", font, XBrushes.Black, XUnit.FromMillimeter(10), XUnit.FromMillimeter(height1));
						curgfx.DrawString(value["numNetwork"].ToString(), font, XBrushes.Black, XUnit.FromMillimeter(85), XUnit.FromMillimeter(height1));
						curgfx.DrawString(" " + value["numNetworkUnit"].ToString(), font, XBrushes.Black, XUnit.FromMillimeter(107), XUnit.FromMillimeter(height1));
						height1 = height1 + 5;
						if (height1 > 280)
						{
							page = document.AddPage();
							page.Orientation = PdfSharp.PageOrientation.Portrait;
							page.Width = XUnit.FromMillimeter(210); //A4 Size : 297 x 210
							page.Height = XUnit.FromMillimeter(297);
							gfx = XGraphics.FromPdfPage(page);
							height1 = 20;
							curgfx = gfx;
						}
						curgfx.DrawString("Tramission(Tx)", font, XBrushes.Black, XUnit.FromMillimeter(10), XUnit.FromMillimeter(height1));
						curgfx.DrawString(value["txBytes"].ToString(), font, XBrushes.Black, XUnit.FromMillimeter(85), XUnit.FromMillimeter(height1));
						curgfx.DrawString(" " + value["txUnit"].ToString(), font, XBrushes.Black, XUnit.FromMillimeter(107), XUnit.FromMillimeter(height1));
						height1 = height1 + 5;
						if (height1 > 280)
						{
							page = document.AddPage();
							page.Orientation = PdfSharp.PageOrientation.Portrait;
							page.Width = XUnit.FromMillimeter(210); //A4 Size : 297 x 210
							page.Height = XUnit.FromMillimeter(297);
							gfx = XGraphics.FromPdfPage(page);
							height1 = 20;
							curgfx = gfx;
						}
						curgfx.DrawString("Reception(Rx)", font, XBrushes.Black, XUnit.FromMillimeter(10), XUnit.FromMillimeter(height1));
						curgfx.DrawString(value["rxBytes"].ToString(), font, XBrushes.Black, XUnit.FromMillimeter(85), XUnit.FromMillimeter(height1));
						curgfx.DrawString(" " + value["rxUnit"].ToString(), font, XBrushes.Black, XUnit.FromMillimeter(107), XUnit.FromMillimeter(height1));
					}
				}
				// Powered-off VMs come from poweredOffList, which only the preview Render fills.
				// If the preview has not painted, this loop draws nothing. Here the overflow check
				// runs before the 10 mm step, so a line can land at up to 290: at 278 no page is
				// added, and the line is drawn at 288.
				for (int i = 0; i < poweredOffList.Count; i++)
				{
					if (height1 > 280)
					{
						page = document.AddPage();
						page.Orientation = PdfSharp.PageOrientation.Portrait;
						page.Width = XUnit.FromMillimeter(210); //A4 Size : 297 x 210
						page.Height = XUnit.FromMillimeter(297);
						gfx = XGraphics.FromPdfPage(page);
						height1 = 20;
						curgfx = gfx;
					}
					height1 = height1 + 10;
					// HashSet gives no ordering guarantee, so the order of these lines is not tied
					// to the order of vmDetails. ElementAt reads the set by position on each pass.
					var item = poweredOffList.ElementAt(i);
					// The text shows the VM's own status string. For a status of Off and a name N,
					// the line reads: The VM "N" is Off - No Data Available.
					curgfx.DrawString("The VM \"" + item["osName"].ToString() + "\" is " + item["powerStatus"].ToString() + " - No Data Available", fontSummaryHeader, XBrushes.DarkSlateGray, XUnit.FromMillimeter(10), XUnit.FromMillimeter(height1));
				}

				// Interactive save: the proposed name is the host name, an underscore and the
				// form's fixed timestamp, and the first filter offers PDF files.
				if (!autoSave)
				{
					SaveFileDialog dlg = new SaveFileDialog();
					string timeStampFileName = vmHostDetails["hostName"].ToString() + "_" + currentTimeForHeader;
					dlg.FileName = timeStampFileName;
					dlg.Title = "Save Report As ";
					dlg.Filter = "Your extension here (*.PDF)|*.pdf|All Files (*.*)|*.*";
					dlg.FilterIndex = 1;
					// dlg.FileName has just been set to a non-empty name, so the dialog result
					// decides. Cancel skips the save; any other result writes the PDF to the path
					// the user chose.
					if (dlg.FileName != string.Empty && dlg.ShowDialog() != System.Windows.Forms.DialogResult.Cancel)
					{
						document.Save(dlg.FileName);
					}

					// The document is closed and disposed whether or not it was saved. The default
					// name is returned either way, so reportSaveLabel_Click does not report a
					// cancelled dialog as a failure.
					document.Close();
					document.Dispose();
					return timeStampFileName;
				}
				else
				{
					// Automatic save writes into the executable's folder as host_timestamp.pdf and
					// returns that full path, which reportSendLabel_Click attaches. Because the
					// timestamp is fixed when the form is created, repeated sends from one form
					// target the same path.
					string filename = Application.StartupPath + "\\" + vmHostDetails["hostName"].ToString() + "_" + currentTimeForHeader + ".pdf";
					document.Save(filename);
					return filename;
				}
			}
			catch (Exception E)
			{
				// Any exception, such as a null from a missing key or a failed save, is written to
				// the console and becomes the "1" result below.
				Console.WriteLine("Exception in creating pdf" + E);
			}
			return "1";
		}

		//Rendering For The Preview Panel
		public void Render(XGraphics curgfx)
		{
			// Preview layout: one continuous canvas with no page breaks, the larger fonts and 8 mm
			// row steps. Its side effects matter to the other outputs: it adds VMs that are not
			// running to poweredOffList, sets noOfPages and sizes the panel's scroll area.
			try
			{
				// The fonts match the paged Render (20, 18 and 14 point) rather than the PDF
				// sizes, so the preview looks like the printed page.
				XPdfFontOptions options = new XPdfFontOptions(PdfSharp.Pdf.PdfFontEncoding.WinAnsi, PdfSharp.Pdf.PdfFontEmbedding.Default);
				XFont fontHeader = new XFont(facename, 20, PdfSharp.Drawing.XFontStyle.Bold, options);
				XFont fontSummaryHeader = new XFont(facename, 18, PdfSharp.Drawing.XFontStyle.Bold, options);
				XFont font = new XFont(facename, 14, PdfSharp.Drawing.XFontStyle.Regular, options);
				XFont fontTimeStamp = new XFont(facename, 14, PdfSharp.Drawing.XFontStyle.Regular, options);
				XBrush greyBrush = new XSolidBrush(XColor.FromArgb(0, 230, 230, 230));

				curgfx.DrawRectangle(greyBrush, XUnit.FromMillimeter(0), XUnit.FromMillimeter(0), XUnit.FromMillimeter(210), XUnit.FromMillimeter(20));
				curgfx.DrawImage(MSVMHealthMonitor.Properties.Resources.freetoolslogo, XUnit.FromMillimeter(10), XUnit.FromMillimeter(1));
				// The title and timestamp sit at x = 175 here, against 135 in the PDF and 210 in
				// the print layout.
				curgfx.DrawString("Hyperv Performance Monitor", fontHeader, XBrushes.DarkSlateGray, XUnit.FromMillimeter(175), XUnit.FromMillimeter(10));
				curgfx.DrawString(currentTimeForHeader, fontTimeStamp, XBrushes.Gray, XUnit.FromMillimeter(175), XUnit.FromMillimeter(16));
				curgfx.DrawString("Snapshot : ", fontSummaryHeader, XBrushes.DarkSlateGray, XUnit.FromMillimeter(10), XUnit.FromMillimeter(28));
				curgfx.DrawString(vmHostDetails["hostName"].ToString(), fontSummaryHeader, XBrushes.DarkSlateGray, XUnit.FromMillimeter(40), XUnit.FromMillimeter(28));
				curgfx.DrawString("Server Details", fontSummaryHeader, XBrushes.Black, XUnit.FromMillimeter(10), XUnit.FromMillimeter(38));
				// Host rows start at 40 and step 8, so the 17 rows run from 48 (OS Name) to 176
				// (Reception(Rx)). Values go at x = 105 and units at 127.
				int height1 = 40;
				height1 = height1 + 8;
				curgfx.DrawString("OS Name", font, XBrushes.Black, XUnit.FromMillimeter(10), XUnit.FromMillimeter(height1));
				curgfx.DrawString(vmHostDetails["osName"].ToString(), font, XBrushes.Black, XUnit.FromMillimeter(105), XUnit.FromMillimeter(height1));
				height1 = height1 + 8;
				curgfx.DrawString("Up Time", font, XBrushes.Black, XUnit.FromMillimeter(10), XUnit.FromMillimeter(height1));
				curgfx.DrawString(vmHostDetails["bootUpTime"].ToString(), font, XBrushes.Black, XUnit.FromMillimeter(105), XUnit.FromMillimeter(height1));
				height1 = height1 + 8;
				curgfx.DrawString("VM Count", font, XBrushes.Black, XUnit.FromMillimeter(10), XUnit.FromMillimeter(height1));
				curgfx.DrawString(vmHostDetails["vmNumber"].ToString(), font, XBrushes.Black, XUnit.FromMillimeter(105), XUnit.FromMillimeter(height1));
				height1 = height1 + 8;
				curgfx.DrawString("CPU Cores", font, XBrushes.Black, XUnit.FromMillimeter(10), XUnit.FromMillimeter(height1));
				curgfx.DrawString(vmHostDetails["cpuCores"].ToString(), font, XBrushes.Black, XUnit.FromMillimeter(105), XUnit.FromMillimeter(height1));
				curgfx.DrawString(" Core(s)", font, XBrushes.Black, XUnit.FromMillimeter(127), XUnit.FromMillimeter(height1));
				height1 = height1 + 8;
				curgfx.DrawString("CPU Utilization", font, XBrushes.Black, XUnit.FromMillimeter(10), XUnit.FromMillimeter(height1));
				curgfx.DrawString(vmHostDetails["cpuUtilization"].ToString(), font, XBrushes.Black, XUnit.FromMillimeter(105), XUnit.FromMillimeter(height1));
				curgfx.DrawString(" %", font, XBrushes.Black, XUnit.FromMillimeter(127), XUnit.FromMillimeter(height1));
				height1 = height1 + 8;
				// As in the PDF, the host's Guest and Hyperv values come straight from the table
				// without the zero-usage rule.
				curgfx.DrawString("Guest", font, XBrushes.Black, XUnit.FromMillimeter(10), XUnit.FromMillimeter(height1));
				curgfx.DrawString(vmHostDetails["cpuGuest"].ToString(), font, XBrushes.Black, XUnit.FromMillimeter(105), XUnit.FromMillimeter(height1));
				curgfx.DrawString(" %", font, XBrushes.Black, XUnit.FromMillimeter(127), XUnit.FromMillimeter(height1));
				height1 = height1 + 8;
				curgfx.DrawString("Hyperv", font, XBrushes.Black, XUnit.FromMillimeter(10), XUnit.FromMillimeter(height1));
				curgfx.DrawString(vmHostDetails["cpuHyperv"].ToString(), font, XBrushes.Black, XUnit.FromMillimeter(105), XUnit.FromMillimeter(height1));
				curgfx.DrawString(" %", font, XBrushes.Black, XUnit.FromMillimeter(127), XUnit.FromMillimeter(height1));
				height1 = height1 + 8;
				curgfx.DrawString("Total Storage", font, XBrushes.Black, XUnit.FromMillimeter(10), XUnit.FromMillimeter(height1));
				curgfx.DrawString(vmHostDetails["totalStorage"].ToString(), font, XBrushes.Black, XUnit.FromMillimeter(105), XUnit.FromMillimeter(height1));
				curgfx.DrawString(vmHostDetails["totalStorageUnit"].ToString(), font, XBrushes.Black, XUnit.FromMillimeter(127), XUnit.FromMillimeter(height1));
				height1 = height1 + 8;
				curgfx.DrawString("Free Storage", font, XBrushes.Black, XUnit.FromMillimeter(10), XUnit.FromMillimeter(height1));
				curgfx.DrawString(vmHostDetails["freeStorage"].ToString(), font, XBrushes.Black, XUnit.FromMillimeter(105), XUnit.FromMillimeter(height1));
				curgfx.DrawString(vmHostDetails["freeStorageUnit"].ToString(), font, XBrushes.Black, XUnit.FromMillimeter(127), XUnit.FromMillimeter(height1));
				height1 = height1 + 8;
				curgfx.DrawString("Reads", font, XBrushes.Black, XUnit.FromMillimeter(10), XUnit.FromMillimeter(height1));
				curgfx.DrawString(vmHostDetails["readsPerSec"].ToString(), font, XBrushes.Black, XUnit.FromMillimeter(105), XUnit.FromMillimeter(height1));
				curgfx.DrawString(vmHostDetails["readsPerSecUnit"].ToString(), font, XBrushes.Black, XUnit.FromMillimeter(127), XUnit.FromMillimeter(height1));
				height1 = height1 + 8;
				curgfx.DrawString("Writes", font, XBrushes.Black, XUnit.FromMillimeter(10), XUnit.FromMillimeter(height1));
				curgfx.DrawString(vmHostDetails["writesPerSec"].ToString(), font, XBrushes.Black, XUnit.FromMillimeter(105), XUnit.FromMillimeter(height1));
				curgfx.DrawString(vmHostDetails["writesPerSecUnit"].ToString(), font, XBrushes.Black, XUnit.FromMillimeter(127), XUnit.FromMillimeter(height1));
				height1 = height1 + 8;
				curgfx.DrawString("Total Memory", font, XBrushes.Black, XUnit.FromMillimeter(10), XUnit.FromMillimeter(height1));
				curgfx.DrawString(vmHostDetails["totalMemory"].ToString(), font, XBrushes.Black, XUnit.FromMillimeter(105), XUnit.FromMillimeter(height1));
				curgfx.DrawString(vmHostDetails["totalMemoryUnit"].ToString(), font, XBrushes.Black, XUnit.FromMillimeter(127), XUnit.FromMillimeter(height1));
				height1 = height1 + 8;
				curgfx.DrawString("Free Memory", font, XBrushes.Black, XUnit.FromMillimeter(10), XUnit.FromMillimeter(height1));
				curgfx.DrawString(vmHostDetails["freeMemory"].ToString(), font, XBrushes.Black, XUnit.FromMillimeter(105), XUnit.FromMillimeter(height1));
				curgfx.DrawString(vmHostDetails["freeMemoryUnit"].ToString(), font, XBrushes.Black, XUnit.FromMillimeter(127), XUnit.FromMillimeter(height1));
				height1 = height1 + 8;
				curgfx.DrawString("Memory Utilization", font, XBrushes.Black, XUnit.FromMillimeter(10), XUnit.FromMillimeter(height1));
				curgfx.DrawString(vmHostDetails["memUtilization"].ToString(), font, XBrushes.Black, XUnit.FromMillimeter(105), XUnit.FromMillimeter(height1));
				curgfx.DrawString(" %", font, XBrushes.Black, XUnit.FromMillimeter(127), XUnit.FromMillimeter(height1));
				height1 = height1 + 8;
				curgfx.DrawString("Network", font, XBrushes.Black, XUnit.FromMillimeter(10), XUnit.FromMillimeter(height1));
				curgfx.DrawString(vmHostDetails["numNetwork"].ToString(), font, XBrushes.Black, XUnit.FromMillimeter(105), XUnit.FromMillimeter(height1));
				curgfx.DrawString(" interface(s)", font, XBrushes.Black, XUnit.FromMillimeter(127), XUnit.FromMillimeter(height1));
				height1 = height1 + 8;
				curgfx.DrawString("Tramission(Tx)", font, XBrushes.Black, XUnit.FromMillimeter(10), XUnit.FromMillimeter(height1));
				curgfx.DrawString(vmHostDetails["txBytes"].ToString(), font, XBrushes.Black, XUnit.FromMillimeter(105), XUnit.FromMillimeter(height1));
				curgfx.DrawString(vmHostDetails["txUnit"].ToString(), font, XBrushes.Black, XUnit.FromMillimeter(127), XUnit.FromMillimeter(height1));
				height1 = height1 + 8;
				curgfx.DrawString("Reception(Rx)", font, XBrushes.Black, XUnit.FromMillimeter(10), XUnit.FromMillimeter(height1));
				curgfx.DrawString(vmHostDetails["rxBytes"].ToString(), font, XBrushes.Black, XUnit.FromMillimeter(105), XUnit.FromMillimeter(height1));
				curgfx.DrawString(vmHostDetails["rxUnit"].ToString(), font, XBrushes.Black, XUnit.FromMillimeter(127), XUnit.FromMillimeter(height1));

				// Same VM walk as the other layouts. Here it also sorts each VM: those that are
				// running are drawn, and the rest go into poweredOffList.
				foreach (string key in vmDetails.Keys)
				{
					var value = (Hashtable)vmDetails[key];
					foreach (string valueKey in value.Keys)
					{
						try
						{
							value[valueKey].ToString();
						}
						catch
						{

						}
					}
					if ("Powered On".Equals(value["powerStatus"].ToString()))
					{
						// Each running VM starts 15 below the last row, then steps 8 per row. With
						// freeMemory present, a block spans 15 + 16 × 8 = 143 units; without it,
						// 135.
						height1 = height1 + 15;
						curgfx.DrawString("VM Name : ", fontSummaryHeader, XBrushes.DarkSlateGray, XUnit.FromMillimeter(10), XUnit.FromMillimeter(height1));
						// In the preview the VM name sits at x = 43, against 32 in the PDF and 45
						// in print.
						curgfx.DrawString(value["osName"].ToString(), fontSummaryHeader, XBrushes.DarkSlateGray, XUnit.FromMillimeter(43), XUnit.FromMillimeter(height1));
						height1 = height1 + 8;
						curgfx.DrawString("Up Time", font, XBrushes.Black, XUnit.FromMillimeter(10), XUnit.FromMillimeter(height1));
						curgfx.DrawString(value["bootUpTime"].ToString(), font, XBrushes.Black, XUnit.FromMillimeter(105), XUnit.FromMillimeter(height1));
						height1 = height1 + 8;
						curgfx.DrawString("VM Status", font, XBrushes.Black, XUnit.FromMillimeter(10), XUnit.FromMillimeter(height1));
						curgfx.DrawString(value["powerStatus"].ToString(), font, XBrushes.Black, XUnit.FromMillimeter(105), XUnit.FromMillimeter(height1));
						height1 = height1 + 8;
						curgfx.DrawString("CPU Cores", font, XBrushes.Black, XUnit.FromMillimeter(10), XUnit.FromMillimeter(height1));
						curgfx.DrawString(value["cpuCores"].ToString(), font, XBrushes.Black, XUnit.FromMillimeter(105), XUnit.FromMillimeter(height1));
						curgfx.DrawString(" Core(s)", font, XBrushes.Black, XUnit.FromMillimeter(127), XUnit.FromMillimeter(height1));
						height1 = height1 + 8;
						curgfx.DrawString("CPU Utilization", font, XBrushes.Black, XUnit.FromMillimeter(10), XUnit.FromMillimeter(height1));
						curgfx.DrawString(value["cpuUsage"].ToString(), font, XBrushes.Black, XUnit.FromMillimeter(105), XUnit.FromMillimeter(height1));
						curgfx.DrawString(" %", font, XBrushes.Black, XUnit.FromMillimeter(127), XUnit.FromMillimeter(height1));
						// Called after the CPU Utilization row and before Guest, the same order
						// the other two layouts keep.
						set_cpudistribution(value["cpuUsage"].ToString(), value["cpuGuest"].ToString(), value["cpuHyperv"].ToString());
						height1 = height1 + 8;
						curgfx.DrawString("Guest", font, XBrushes.Black, XUnit.FromMillimeter(10), XUnit.FromMillimeter(height1));
						curgfx.DrawString(guest, font, XBrushes.Black, XUnit.FromMillimeter(105), XUnit.FromMillimeter(height1));
						curgfx.DrawString(" %", font, XBrushes.Black, XUnit.FromMillimeter(127), XUnit.FromMillimeter(height1));
						height1 = height1 + 8;
						curgfx.DrawString("Hyperv", font, XBrushes.Black, XUnit.FromMillimeter(10), XUnit.FromMillimeter(height1));
						curgfx.DrawString(hyperv, font, XBrushes.Black, XUnit.FromMillimeter(105), XUnit.FromMillimeter(height1));
						curgfx.DrawString(" %", font, XBrushes.Black, XUnit.FromMillimeter(127), XUnit.FromMillimeter(height1));
						height1 = height1 + 8;
						curgfx.DrawString("Total Storage", font, XBrushes.Black, XUnit.FromMillimeter(10), XUnit.FromMillimeter(height1));
						curgfx.DrawString(value["totalStorage"].ToString(), font, XBrushes.Black, XUnit.FromMillimeter(105), XUnit.FromMillimeter(height1));
						curgfx.DrawString(value["totalStorageUnit"].ToString(), font, XBrushes.Black, XUnit.FromMillimeter(127), XUnit.FromMillimeter(height1));
						height1 = height1 + 8;
						curgfx.DrawString("Free Storage", font, XBrushes.Black, XUnit.FromMillimeter(10), XUnit.FromMillimeter(height1));
						curgfx.DrawString(value["freeStorage"].ToString(), font, XBrushes.Black, XUnit.FromMillimeter(105), XUnit.FromMillimeter(height1));
						curgfx.DrawString(value["freeStorageUnit"].ToString(), font, XBrushes.Black, XUnit.FromMillimeter(127), XUnit.FromMillimeter(height1));
						height1 = height1 + 8;
						curgfx.DrawString("Reads", font, XBrushes.Black, XUnit.FromMillimeter(10), XUnit.FromMillimeter(height1));
						curgfx.DrawString(value["readsPerSec"].ToString(), font, XBrushes.Black, XUnit.FromMillimeter(105), XUnit.FromMillimeter(height1));
						curgfx.DrawString(value["readsPerSecUnit"].ToString(), font, XBrushes.Black, XUnit.FromMillimeter(127), XUnit.FromMillimeter(height1));
						height1 = height1 + 8;
						curgfx.DrawString("Writes", font, XBrushes.Black, XUnit.FromMillimeter(10), XUnit.FromMillimeter(height1));
						curgfx.DrawString(value["writesPerSec"].ToString(), font, XBrushes.Black, XUnit.FromMillimeter(105), XUnit.FromMillimeter(height1));
						curgfx.DrawString(value["writesPerSecUnit"].ToString(), font, XBrushes.Black, XUnit.FromMillimeter(127), XUnit.FromMillimeter(height1));
						height1 = height1 + 8;
						// Memory type shows memUtilization and Assigned Memory shows totalMemory,
						// matching the PDF's labels and keys.
						curgfx.DrawString("Memory type", font, XBrushes.Black, XUnit.FromMillimeter(10), XUnit.FromMillimeter(height1));
						curgfx.DrawString(value["memUtilization"].ToString(), font, XBrushes.Black, XUnit.FromMillimeter(105), XUnit.FromMillimeter(height1));
						height1 = height1 + 8;
						curgfx.DrawString("Assigned Memory", font, XBrushes.Black, XUnit.FromMillimeter(10), XUnit.FromMillimeter(height1));
						curgfx.DrawString(value["totalMemory"].ToString(), font, XBrushes.Black, XUnit.FromMillimeter(105), XUnit.FromMillimeter(height1));
						curgfx.DrawString(value["totalMemoryUnit"].ToString(), font, XBrushes.Black, XUnit.FromMillimeter(127), XUnit.FromMillimeter(height1));
						// Optional Memory Range row, as in the PDF. A null freeMemory skips both
						// the row and its 8 units of height.
						if (value["freeMemory"] != null)
						{
							height1 = height1 + 8;
							curgfx.DrawString("Memory Range", font, XBrushes.Black, XUnit.FromMillimeter(10), XUnit.FromMillimeter(height1));
							curgfx.DrawString(value["freeMemory"].ToString() + value["freeMemoryUnit"].ToString(), font, XBrushes.Black, XUnit.FromMillimeter(105), XUnit.FromMillimeter(height1));
						}
						height1 = height1 + 8;
						curgfx.DrawString("Network", font, XBrushes.Black, XUnit.FromMillimeter(10), XUnit.FromMillimeter(height1));
						curgfx.DrawString(value["numNetwork"].ToString(), font, XBrushes.Black, XUnit.FromMillimeter(105), XUnit.FromMillimeter(height1));
						curgfx.DrawString(" " + value["numNetworkUnit"].ToString(), font, XBrushes.Black, XUnit.FromMillimeter(127), XUnit.FromMillimeter(height1));
						height1 = height1 + 8;
						curgfx.DrawString("Tramission(Tx)", font, XBrushes.Black, XUnit.FromMillimeter(10), XUnit.FromMillimeter(height1));
						curgfx.DrawString(value["txBytes"].ToString(), font, XBrushes.Black, XUnit.FromMillimeter(105), XUnit.FromMillimeter(height1));
						curgfx.DrawString(" " + value["txUnit"].ToString(), font, XBrushes.Black, XUnit.FromMillimeter(127), XUnit.FromMillimeter(height1));
						height1 = height1 + 8;
						curgfx.DrawString("Reception(Rx)", font, XBrushes.Black, XUnit.FromMillimeter(10), XUnit.FromMillimeter(height1));
						curgfx.DrawString(value["rxBytes"].ToString(), font, XBrushes.Black, XUnit.FromMillimeter(105), XUnit.FromMillimeter(height1));
						curgfx.DrawString(" " + value["rxUnit"].ToString(), font, XBrushes.Black, XUnit.FromMillimeter(127), XUnit.FromMillimeter(height1));
					}
					else
					{
						// Every VM whose status is not exactly "Powered On" is collected here for
						// the trailing lines and for the PDF and print outputs. The set holds
						// Hashtable references, and Hashtable compares by reference, so repaints
						// of the same tables do not add duplicates. Nothing in this class removes
						// entries.
						poweredOffList.Add(value);
					}
				}

				height1 = height1 + 10;
				for (int i = 0; i < poweredOffList.Count; i++)
				{
					height1 = height1 + 10;
					var item = poweredOffList.ElementAt(i);
					curgfx.DrawString("The VM \"" + item["osName"].ToString() + "\" is " + item["powerStatus"].ToString() + " - No Data Available", fontSummaryHeader, XBrushes.DarkSlateGray, XUnit.FromMillimeter(10), XUnit.FromMillimeter(height1));
				}
				// noOfPages is the preview's final height in pages of 370, rounded up: 740 gives 2
				// and 741 gives 3. It is measured with the preview's row spacing. The print render
				// sets its own count before pd_PrintPage reads it for HasMorePages.
				if (noOfPagesBool)
				{
					if (height1 % 370 == 0)
					{
						noOfPages = height1 / 370;
					}
					else
					{
						noOfPages = height1 / 370 + 1;
					}
					noOfPagesBool = true;
				}
				// The scroll height is the final height1 scaled by 3.1, with a floor of 1200
				// pixels. A height of 300 gives 930, so 1200 is used; 500 gives 1550. The width is
				// fixed at 500.
				double scrollHeight = height1 * 3.1;
				reportPanel.AutoScrollMinSize = new Size(500, Math.Max((int)scrollHeight, 1200));
			}
			catch (Exception E)
			{
				// A failure while drawing the preview, such as a null from a missing key, is shown
				// with its full text, and the form closes.
				MessageBox.Show(E.ToString());
				Close();
			}
		}

		private void reportSaveLabel_Click(object sender, EventArgs e)
		{
			// Only the "1" failure value triggers the message. A cancelled save dialog returns the
			// default name and stays silent.
			if ("1".Equals(ReportForServer(false)))
			{
				MessageBox.Show("The report could not be saved as pdf");
			}
		}

		private void reportSendLabel_Click(object sender, EventArgs e)
		{
			// The email form is prepared first. Then the PDF is written with autoSave set to true,
			// so no save dialog appears and the file lands in the application folder.
			pingEmail pingEmailObject = new pingEmail();
			pingEmailObject.readValuesFromFile();
			string fileName = ReportForServer(true);
			// A returned path is attached before the email form opens. On "1", the user is told to
			// attach the file by hand, and the email form still opens without an attachment.
			if (!"".Equals(fileName) && !"1".Equals(fileName))
			{
				pingEmailObject.addAttachments(fileName);
				pingEmailObject.ShowDialog();
			}
			else
			{
				MessageBox.Show("Save pdf and attach manually");
				pingEmailObject.ShowDialog();
			}

		}

		private void reportPrintLabel_Click(object sender, EventArgs e)
		{
			try
			{
				// A new PrintDocument is created per click, so pd_PrintPage is subscribed once per
				// job and handlers do not pile up across clicks.
				PrintDocument pd = new PrintDocument();
				// PaperSize dimensions are in hundredths of an inch, so 827 by 1070 is 8.27 by
				// 10.70 inches, in portrait.
				pd.DefaultPageSettings.PaperSize = new System.Drawing.Printing.PaperSize("A4", 827, 1070);
				pd.DefaultPageSettings.Landscape = false;

				PrintDialog printDialog = new PrintDialog();
				printDialog.UseEXDialog = true;
				printDialog.Document = pd;
				// Nothing prints unless the dialog returns OK. The page handler, job name and
				// print-to-file name are set only after that.
				DialogResult result = printDialog.ShowDialog();

				if (result == DialogResult.OK)
				{
					pd.PrintPage += new PrintPageEventHandler(pd_PrintPage);
					// The job name reuses the host name and timestamp, the same base as the PDF
					// file name.
					pd.DocumentName = vmHostDetails["hostName"].ToString() + "_" + currentTimeForHeader;
					pd.DefaultPageSettings.PrinterSettings.PrintFileName = vmHostDetails["hostName"].ToString() + "_" + currentTimeForHeader;
					// Print raises PrintPage once per page, and pd_PrintPage keeps asking for more
					// through HasMorePages.
					pd.Print();
				}
			}
			catch (Exception E)
			{
				// Errors while setting up or running the job are reported by their message only.
				System.Windows.Forms.MessageBox.Show(E.Message);
			}

		}

		/// <summary>
		/// Prints one page per call. The page number passed is pageref + 1, and the comparison uses
		/// the noOfPages value left by that same call. Example for a three-page layout: successive
		/// calls render pages 1, 2 and 3; after page 3, 3 &gt; 3 is false, printing stops and
		/// pageref goes back to 0.
		/// </summary>
		private void pd_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs ev)
		{
			// The 827 by 1070 size matches the PaperSize set in reportPrintLabel_Click.
			PdfSharp.Drawing.XGraphics curgfx = PdfSharp.Drawing.XGraphics.FromGraphics(ev.Graphics, new PdfSharp.Drawing.XSize(827, 1070));
			Render(curgfx, pageref + 1);

			if (noOfPages > (pageref + 1))
			{
				ev.HasMorePages = true;
				pageref = pageref + 1;
			}
			else
			{
				ev.HasMorePages = false;
				// This reset lets a second print from the same form start at page 1 instead of
				// continuing the old count.
				pageref = 0;
			}
		}
		//Rendering For A4 Report
		public void Render(XGraphics curgfx, int PageNO)
		{
			// Paged layout for printing. Every call replays the whole report from the top,
			// tracking height1 and pageNumber, and draws a row only when its pageNumber equals
			// PageNO. Rows on other pages are measured but not drawn, so each page is found
			// without keeping where the previous page ended, but every page walks all VMs.
			try
			{
				XPdfFontOptions options = new XPdfFontOptions(PdfSharp.Pdf.PdfFontEncoding.WinAnsi, PdfSharp.Pdf.PdfFontEmbedding.Default);
				XFont fontHeader = new XFont(facename, 20, PdfSharp.Drawing.XFontStyle.Bold, options);
				XFont fontSummaryHeader = new XFont(facename, 18, PdfSharp.Drawing.XFontStyle.Bold, options);
				XFont font = new XFont(facename, 14, PdfSharp.Drawing.XFontStyle.Regular, options);
				XFont fontTimeStamp = new XFont(facename, 14, PdfSharp.Drawing.XFontStyle.Regular, options);
				XBrush greyBrush = new XSolidBrush(XColor.FromArgb(0, 230, 230, 230));
				XSolidBrush blackBrush = new XSolidBrush(XColor.FromArgb(1, 0, 0, 0));
				// pageNumber starts at 1 and grows only when a row reaches the 375 limit, so its
				// final value is the total page count.
				int height1 = 40;
				int pageNumber = 1;

				// Only page 1 draws the header and host rows, and the host section has no overflow
				// checks.
				if (PageNO == 1)
				{
					curgfx.DrawRectangle(greyBrush, XUnit.FromMillimeter(0), XUnit.FromMillimeter(0), XUnit.FromMillimeter(210), XUnit.FromMillimeter(20));
					curgfx.DrawImage(MSVMHealthMonitor.Properties.Resources.freetoolslogo, XUnit.FromMillimeter(10), XUnit.FromMillimeter(1));
					curgfx.DrawString("HyperV Performance Monitor", fontHeader, XBrushes.DarkSlateGray, XUnit.FromMillimeter(210), XUnit.FromMillimeter(10));
					curgfx.DrawString(currentTimeForHeader, fontTimeStamp, XBrushes.Gray, XUnit.FromMillimeter(210), XUnit.FromMillimeter(16));
					curgfx.DrawString("Snapshot : ", fontSummaryHeader, XBrushes.DarkSlateGray, XUnit.FromMillimeter(10), XUnit.FromMillimeter(28));
					curgfx.DrawString(vmHostDetails["hostName"].ToString(), fontSummaryHeader, XBrushes.DarkSlateGray, XUnit.FromMillimeter(40), XUnit.FromMillimeter(28));
					curgfx.DrawString("Server Details", fontSummaryHeader, XBrushes.Black, XUnit.FromMillimeter(10), XUnit.FromMillimeter(38));
					// Host rows start at 50 and step 8, so Reception(Rx) ends at 50 + 16 × 8 =
					// 178.
					height1 = height1 + 10;
					curgfx.DrawString("OS Name", font, XBrushes.Black, XUnit.FromMillimeter(10), XUnit.FromMillimeter(height1));
					curgfx.DrawString(vmHostDetails["osName"].ToString(), font, XBrushes.Black, XUnit.FromMillimeter(85), XUnit.FromMillimeter(height1));
					height1 = height1 + 8;
					curgfx.DrawString("Up Time", font, XBrushes.Black, XUnit.FromMillimeter(10), XUnit.FromMillimeter(height1));
					curgfx.DrawString(vmHostDetails["bootUpTime"].ToString(), font, XBrushes.Black, XUnit.FromMillimeter(85), XUnit.FromMillimeter(height1));
					height1 = height1 + 8;
					curgfx.DrawString("VM Count", font, XBrushes.Black, XUnit.FromMillimeter(10), XUnit.FromMillimeter(height1));
					curgfx.DrawString(vmHostDetails["vmNumber"].ToString(), font, XBrushes.Black, XUnit.FromMillimeter(85), XUnit.FromMillimeter(height1));
					height1 = height1 + 8;
					curgfx.DrawString("CPU Cores", font, XBrushes.Black, XUnit.FromMillimeter(10), XUnit.FromMillimeter(height1));
					curgfx.DrawString(vmHostDetails["cpuCores"].ToString(), font, XBrushes.Black, XUnit.FromMillimeter(85), XUnit.FromMillimeter(height1));
					curgfx.DrawString(" Core(s)", font, XBrushes.Black, XUnit.FromMillimeter(107), XUnit.FromMillimeter(height1));
					height1 = height1 + 8;
					curgfx.DrawString("CPU Utilization", font, XBrushes.Black, XUnit.FromMillimeter(10), XUnit.FromMillimeter(height1));
					curgfx.DrawString(vmHostDetails["cpuUtilization"].ToString(), font, XBrushes.Black, XUnit.FromMillimeter(85), XUnit.FromMillimeter(height1));
					curgfx.DrawString(" %", font, XBrushes.Black, XUnit.FromMillimeter(107), XUnit.FromMillimeter(height1));
					height1 = height1 + 8;
					curgfx.DrawString("Guest", font, XBrushes.Black, XUnit.FromMillimeter(10), XUnit.FromMillimeter(height1));
					curgfx.DrawString(vmHostDetails["cpuGuest"].ToString(), font, XBrushes.Black, XUnit.FromMillimeter(85), XUnit.FromMillimeter(height1));
					curgfx.DrawString(" %", font, XBrushes.Black, XUnit.FromMillimeter(107), XUnit.FromMillimeter(height1));
					height1 = height1 + 8;
					curgfx.DrawString("Hyperv", font, XBrushes.Black, XUnit.FromMillimeter(10), XUnit.FromMillimeter(height1));
					curgfx.DrawString(vmHostDetails["cpuHyperv"].ToString(), font, XBrushes.Black, XUnit.FromMillimeter(85), XUnit.FromMillimeter(height1));
					curgfx.DrawString(" %", font, XBrushes.Black, XUnit.FromMillimeter(107), XUnit.FromMillimeter(height1));
					height1 = height1 + 8;
					curgfx.DrawString("Total Storage", font, XBrushes.Black, XUnit.FromMillimeter(10), XUnit.FromMillimeter(height1));
					curgfx.DrawString(vmHostDetails["totalStorage"].ToString(), font, XBrushes.Black, XUnit.FromMillimeter(85), XUnit.FromMillimeter(height1));
					curgfx.DrawString(vmHostDetails["totalStorageUnit"].ToString(), font, XBrushes.Black, XUnit.FromMillimeter(107), XUnit.FromMillimeter(height1));
					height1 = height1 + 8;
					curgfx.DrawString("Free Storage", font, XBrushes.Black, XUnit.FromMillimeter(10), XUnit.FromMillimeter(height1));
					curgfx.DrawString(vmHostDetails["freeStorage"].ToString(), font, XBrushes.Black, XUnit.FromMillimeter(85), XUnit.FromMillimeter(height1));
					curgfx.DrawString(vmHostDetails["freeStorageUnit"].ToString(), font, XBrushes.Black, XUnit.FromMillimeter(107), XUnit.FromMillimeter(height1));
					height1 = height1 + 8;
					curgfx.DrawString("Reads", font, XBrushes.Black, XUnit.FromMillimeter(10), XUnit.FromMillimeter(height1));
					curgfx.DrawString(vmHostDetails["readsPerSec"].ToString(), font, XBrushes.Black, XUnit.FromMillimeter(85), XUnit.FromMillimeter(height1));
					curgfx.DrawString(vmHostDetails["readsPerSecUnit"].ToString(), font, XBrushes.Black, XUnit.FromMillimeter(107), XUnit.FromMillimeter(height1));
					height1 = height1 + 8;
					curgfx.DrawString("Writes", font, XBrushes.Black, XUnit.FromMillimeter(10), XUnit.FromMillimeter(height1));
					curgfx.DrawString(vmHostDetails["writesPerSec"].ToString(), font, XBrushes.Black, XUnit.FromMillimeter(85), XUnit.FromMillimeter(height1));
					curgfx.DrawString(vmHostDetails["writesPerSecUnit"].ToString(), font, XBrushes.Black, XUnit.FromMillimeter(107), XUnit.FromMillimeter(height1));
					height1 = height1 + 8;
					curgfx.DrawString("Total Memory", font, XBrushes.Black, XUnit.FromMillimeter(10), XUnit.FromMillimeter(height1));
					curgfx.DrawString(vmHostDetails["totalMemory"].ToString(), font, XBrushes.Black, XUnit.FromMillimeter(85), XUnit.FromMillimeter(height1));
					curgfx.DrawString(vmHostDetails["totalMemoryUnit"].ToString(), font, XBrushes.Black, XUnit.FromMillimeter(107), XUnit.FromMillimeter(height1));
					height1 = height1 + 8;
					curgfx.DrawString("Free Memory", font, XBrushes.Black, XUnit.FromMillimeter(10), XUnit.FromMillimeter(height1));
					curgfx.DrawString(vmHostDetails["freeMemory"].ToString(), font, XBrushes.Black, XUnit.FromMillimeter(85), XUnit.FromMillimeter(height1));
					curgfx.DrawString(vmHostDetails["freeMemoryUnit"].ToString(), font, XBrushes.Black, XUnit.FromMillimeter(107), XUnit.FromMillimeter(height1));
					height1 = height1 + 8;
					curgfx.DrawString("Memory Utilization", font, XBrushes.Black, XUnit.FromMillimeter(10), XUnit.FromMillimeter(height1));
					curgfx.DrawString(vmHostDetails["memUtilization"].ToString(), font, XBrushes.Black, XUnit.FromMillimeter(85), XUnit.FromMillimeter(height1));
					curgfx.DrawString(" %", font, XBrushes.Black, XUnit.FromMillimeter(107), XUnit.FromMillimeter(height1));
					height1 = height1 + 8;
					curgfx.DrawString("Network", font, XBrushes.Black, XUnit.FromMillimeter(10), XUnit.FromMillimeter(height1));
					curgfx.DrawString(vmHostDetails["numNetwork"].ToString(), font, XBrushes.Black, XUnit.FromMillimeter(85), XUnit.FromMillimeter(height1));
					curgfx.DrawString(" interface(s)", font, XBrushes.Black, XUnit.FromMillimeter(107), XUnit.FromMillimeter(height1));
					height1 = height1 + 8;
					curgfx.DrawString("Tramission(Tx)", font, XBrushes.Black, XUnit.FromMillimeter(10), XUnit.FromMillimeter(height1));
					curgfx.DrawString(vmHostDetails["txBytes"].ToString(), font, XBrushes.Black, XUnit.FromMillimeter(85), XUnit.FromMillimeter(height1));
					curgfx.DrawString(vmHostDetails["txUnit"].ToString(), font, XBrushes.Black, XUnit.FromMillimeter(107), XUnit.FromMillimeter(height1));
					height1 = height1 + 8;
					curgfx.DrawString("Reception(Rx)", font, XBrushes.Black, XUnit.FromMillimeter(10), XUnit.FromMillimeter(height1));
					curgfx.DrawString(vmHostDetails["rxBytes"].ToString(), font, XBrushes.Black, XUnit.FromMillimeter(85), XUnit.FromMillimeter(height1));
					curgfx.DrawString(vmHostDetails["rxUnit"].ToString(), font, XBrushes.Black, XUnit.FromMillimeter(107), XUnit.FromMillimeter(height1));
				}
				else
				{
					// Later pages skip the host section but start the VM walk from 178, the height
					// at which page 1's host rows end. This way every later row breaks onto the
					// same page and position that page 1's pass computes.
					height1 = 178;
				}


				foreach (string key in vmDetails.Keys)
				{
					var value = (Hashtable)vmDetails[key];
					foreach (string valueKey in value.Keys)
					{
						try
						{
							value[valueKey].ToString();
						}
						catch
						{

						}
					}
					if ("Powered On".Equals(value["powerStatus"].ToString()))
					{
						// Before each row, height1 is advanced and checked against 375; reaching
						// it starts a new page at 20 and increments pageNumber. Example: at 370,
						// adding 8 gives 378, so the row moves to page 2 at 20 and is drawn only
						// when PageNO is 2. The test here is >= 375, against > 280 in the PDF.
						height1 = height1 + 15;
						if (height1 >= 375)
						{
							height1 = 20;
							pageNumber++;
						}
						if (pageNumber == PageNO)
						{
							curgfx.DrawString("VM Name : ", fontSummaryHeader, XBrushes.DarkSlateGray, XUnit.FromMillimeter(10), XUnit.FromMillimeter(height1));
							curgfx.DrawString(value["osName"].ToString(), fontSummaryHeader, XBrushes.DarkSlateGray, XUnit.FromMillimeter(45), XUnit.FromMillimeter(height1));
						}


						height1 = height1 + 10;
						if (height1 >= 375)
						{
							height1 = 20;
							pageNumber++;
						}
						if (pageNumber == PageNO)
						{
							curgfx.DrawString("Up Time", font, XBrushes.Black, XUnit.FromMillimeter(10), XUnit.FromMillimeter(height1));
							curgfx.DrawString(value["bootUpTime"].ToString(), font, XBrushes.Black, XUnit.FromMillimeter(85), XUnit.FromMillimeter(height1));
						}

						height1 = height1 + 8;
						if (height1 >= 375)
						{
							height1 = 20;
							pageNumber++;
						}
						if (pageNumber == PageNO)
						{
							curgfx.DrawString("VM Status", font, XBrushes.Black, XUnit.FromMillimeter(10), XUnit.FromMillimeter(height1));
							curgfx.DrawString(value["powerStatus"].ToString(), font, XBrushes.Black, XUnit.FromMillimeter(85), XUnit.FromMillimeter(height1));
						}

						height1 = height1 + 8;
						if (height1 >= 375)
						{
							height1 = 20;
							pageNumber++;
						}
						if (pageNumber == PageNO)
						{
							curgfx.DrawString("CPU Cores", font, XBrushes.Black, XUnit.FromMillimeter(10), XUnit.FromMillimeter(height1));
							curgfx.DrawString(value["cpuCores"].ToString(), font, XBrushes.Black, XUnit.FromMillimeter(85), XUnit.FromMillimeter(height1));
							curgfx.DrawString(" Core(s)", font, XBrushes.Black, XUnit.FromMillimeter(107), XUnit.FromMillimeter(height1));
						}

						height1 = height1 + 8;
						if (height1 >= 375)
						{
							height1 = 20;
							pageNumber++;
						}
						if (pageNumber == PageNO)
						{
							curgfx.DrawString("CPU Utilization", font, XBrushes.Black, XUnit.FromMillimeter(10), XUnit.FromMillimeter(height1));
							curgfx.DrawString(value["cpuUsage"].ToString(), font, XBrushes.Black, XUnit.FromMillimeter(85), XUnit.FromMillimeter(height1));
							curgfx.DrawString(" %", font, XBrushes.Black, XUnit.FromMillimeter(107), XUnit.FromMillimeter(height1));
						}

						height1 = height1 + 8;
						if (height1 >= 375)
						{
							height1 = 20;
							pageNumber++;
						}
                        // Runs on every pass, whether or not the row is on the requested page, so
                        // guest and hyperv always belong to the VM being measured when the Guest
                        // row is drawn.
                        set_cpudistribution(value["cpuUsage"].ToString(), value["cpuGuest"].ToString(), value["cpuHyperv"].ToString());
                        if (pageNumber == PageNO)
						{
							curgfx.DrawString("Guest"  , font, XBrushes.Black, XUnit.FromMillimeter(10), XUnit.FromMillimeter(height1));
							curgfx.DrawString(guest, font, XBrushes.Black, XUnit.FromMillimeter(85), XUnit.FromMillimeter(height1));
							curgfx.DrawString(" %", font, XBrushes.Black, XUnit.FromMillimeter(107), XUnit.FromMillimeter(height1));
						}

						height1 = height1 + 8;
						if (height1 >= 375)
						{
							height1 = 20;
							pageNumber++;
						}
						if (pageNumber == PageNO)
						{
							curgfx.DrawString("Hyperv", font, XBrushes.Black, XUnit.FromMillimeter(10), XUnit.FromMillimeter(height1));
							curgfx.DrawString(hyperv, font, XBrushes.Black, XUnit.FromMillimeter(85), XUnit.FromMillimeter(height1));
							curgfx.DrawString(" %", font, XBrushes.Black, XUnit.FromMillimeter(107), XUnit.FromMillimeter(height1));
						}

						height1 = height1 + 8;
						if (height1 >= 375)
						{
							height1 = 20;
							pageNumber++;
						}
						if (pageNumber == PageNO)
						{
							curgfx.DrawString("Total Storage", font, XBrushes.Black, XUnit.FromMillimeter(10), XUnit.FromMillimeter(height1));
							curgfx.DrawString(value["totalStorage"].ToString(), font, XBrushes.Black, XUnit.FromMillimeter(85), XUnit.FromMillimeter(height1));
							curgfx.DrawString(value["totalStorageUnit"].ToString(), font, XBrushes.Black, XUnit.FromMillimeter(107), XUnit.FromMillimeter(height1));
						}

						height1 = height1 + 8;
						if (height1 >= 375)
						{
							height1 = 20;
							pageNumber++;
						}
						if (pageNumber == PageNO)
						{
							curgfx.DrawString("Free Storage", font, XBrushes.Black, XUnit.FromMillimeter(10), XUnit.FromMillimeter(height1));
							curgfx.DrawString(value["freeStorage"].ToString(), font, XBrushes.Black, XUnit.FromMillimeter(85), XUnit.FromMillimeter(height1));
							curgfx.DrawString(value["freeStorageUnit"].ToString(), font, XBrushes.Black, XUnit.FromMillimeter(107), XUnit.FromMillimeter(height1));
						}

						height1 = height1 + 8;
						if (height1 >= 375)
						{
							height1 = 20;
							pageNumber++;
						}
						if (pageNumber == PageNO)
						{
							curgfx.DrawString("Reads", font, XBrushes.Black, XUnit.FromMillimeter(10), XUnit.FromMillimeter(height1));
							curgfx.DrawString(value["readsPerSec"].ToString(), font, XBrushes.Black, XUnit.FromMillimeter(85), XUnit.FromMillimeter(height1));
							curgfx.DrawString(value["readsPerSecUnit"].ToString(), font, XBrushes.Black, XUnit.FromMillimeter(107), XUnit.FromMillimeter(height1));
						}

						height1 = height1 + 8;
						if (height1 >= 375)
						{
							height1 = 20;
							pageNumber++;
						}
						if (pageNumber == PageNO)
						{
							curgfx.DrawString("Writes", font, XBrushes.Black, XUnit.FromMillimeter(10), XUnit.FromMillimeter(height1));
							curgfx.DrawString(value["writesPerSec"].ToString(), font, XBrushes.Black, XUnit.FromMillimeter(85), XUnit.FromMillimeter(height1));
							curgfx.DrawString(value["writesPerSecUnit"].ToString(), font, XBrushes.Black, XUnit.FromMillimeter(107), XUnit.FromMillimeter(height1));
						}

						height1 = height1 + 8;
						if (height1 >= 375)
						{
							height1 = 20;
							pageNumber++;
						}
						if (pageNumber == PageNO)
						{
							curgfx.DrawString("Memory type", font, XBrushes.Black, XUnit.FromMillimeter(10), XUnit.FromMillimeter(height1));
							curgfx.DrawString(value["memUtilization"].ToString(), font, XBrushes.Black, XUnit.FromMillimeter(85), XUnit.FromMillimeter(height1));
						}

						height1 = height1 + 8;
						if (height1 >= 375)
						{
							height1 = 20;
							pageNumber++;
						}
						if (pageNumber == PageNO)
						{
							curgfx.DrawString("Assigned Memory", font, XBrushes.Black, XUnit.FromMillimeter(10), XUnit.FromMillimeter(height1));
							curgfx.DrawString(value["totalMemory"].ToString(), font, XBrushes.Black, XUnit.FromMillimeter(85), XUnit.FromMillimeter(height1));
							curgfx.DrawString(value["totalMemoryUnit"].ToString(), font, XBrushes.Black, XUnit.FromMillimeter(107), XUnit.FromMillimeter(height1));
						}

						// Same optional Memory Range row as the other layouts. When freeMemory is
						// null, the row is skipped and no height is added, so the pages after it
						// shift up by one row.
						if(value["freeMemory"] != null)
						{
							height1 = height1 + 8;
							if (height1 >= 375)
							{
								height1 = 20;
								pageNumber++;
							}
							if (pageNumber == PageNO)
							{
								curgfx.DrawString("Memory Range", font, XBrushes.Black, XUnit.FromMillimeter(10), XUnit.FromMillimeter(height1));
								curgfx.DrawString(value["freeMemory"].ToString() + value["freeMemoryUnit"].ToString(), font, XBrushes.Black, XUnit.FromMillimeter(85), XUnit.FromMillimeter(height1));
							}
						}
						
						height1 = height1 + 8;
						if (height1 >= 375)
						{
							height1 = 20;
							pageNumber++;
						}
						if (pageNumber == PageNO)
						{
							curgfx.DrawString("Network", font, XBrushes.Black, XUnit.FromMillimeter(10), XUnit.FromMillimeter(height1));
							curgfx.DrawString(value["numNetwork"].ToString(), font, XBrushes.Black, XUnit.FromMillimeter(85), XUnit.FromMillimeter(height1));
							curgfx.DrawString(" " + value["numNetworkUnit"].ToString(), font, XBrushes.Black, XUnit.FromMillimeter(107), XUnit.FromMillimeter(height1));
						}

						height1 = height1 + 8;
						if (height1 >= 375)
						{
							height1 = 20;
							pageNumber++;
						}
						if (pageNumber == PageNO)
						{
							curgfx.DrawString("Tramission(Tx)", font, XBrushes.Black, XUnit.FromMillimeter(10), XUnit.FromMillimeter(height1));
							curgfx.DrawString(value["txBytes"].ToString(), font, XBrushes.Black, XUnit.FromMillimeter(85), XUnit.FromMillimeter(height1));
							curgfx.DrawString(" " + value["txUnit"].ToString(), font, XBrushes.Black, XUnit.FromMillimeter(107), XUnit.FromMillimeter(height1));
						}

						height1 = height1 + 8;
						if (height1 >= 375)
						{
							height1 = 20;
							pageNumber++;
						}
						if (pageNumber == PageNO)
						{
							curgfx.DrawString("Reception(Rx)", font, XBrushes.Black, XUnit.FromMillimeter(10), XUnit.FromMillimeter(height1));
							curgfx.DrawString(value["rxBytes"].ToString(), font, XBrushes.Black, XUnit.FromMillimeter(85), XUnit.FromMillimeter(height1));
							curgfx.DrawString(" " + value["rxUnit"].ToString(), font, XBrushes.Black, XUnit.FromMillimeter(107), XUnit.FromMillimeter(height1));
						}
					}
				}

				// An 8-unit gap comes before the powered-off lines. As in the PDF loop, the check
				// runs before the 10-unit step, so a line can sit as low as 384: at 374 no page
				// starts, and the line lands at 384.
				height1 = height1 + 8;
				for (int i = 0; i < poweredOffList.Count; i++)
				{
					if (height1 >= 375)
					{
						height1 = 20;
						pageNumber++;
					}
					height1 = height1 + 10;
					if (pageNumber == PageNO)
					{
						// Reads the set the preview filled. If the preview never painted, no lines
						// are drawn and they add no pages to the count.
						var item = poweredOffList.ElementAt(i);
						curgfx.DrawString("The VM \"" + item["osName"].ToString() + "\" is " + item["powerStatus"].ToString() + " - No Data Available", fontSummaryHeader, XBrushes.DarkSlateGray, XUnit.FromMillimeter(10), XUnit.FromMillimeter(height1));
					}

				}
				// The print layout's own page count, which pd_PrintPage reads for HasMorePages.
				noOfPages = pageNumber;
			}
			catch (Exception E)
			{
				// Any drawing error, such as a null from a missing key, closes the form without a
				// message, unlike the preview's failure path.
				Close();
			}
		}

		#region WindowsFormDesigner
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Designer components are disposed only on an explicit Dispose, not from the
			// finalizer. The Form base then releases the window and its child controls.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion

		#region Variables
		/// <summary>
		/// These labels act as buttons: each has a Click handler and a tooltip.
		/// </summary>
		private Label reportSendLabel;
		private Label reportSaveLabel;
		/// <summary>
		/// Scrollable panel whose Paint event draws the preview. The preview Render sets its
		/// AutoScrollMinSize.
		/// </summary>
		private Panel reportPanel;
		private Label reportPrintLabel;
		/// <summary>
		/// InitializeComponent never assigns this field, so the null check in Dispose is what keeps
		/// Dispose working.
		/// </summary>
		private IContainer components;

		#region HastTables
		//Hashtables
		private Hashtable vmHostDetails = new Hashtable();
		/// <summary>
		/// These empty initial tables are replaced by the constructor's arguments. The tables
		/// passed in are held by reference, so later changes to their contents appear in later
		/// renders.
		/// </summary>
		private Hashtable vmDetails = new Hashtable();
		#endregion
		#endregion

		#region Page State

		/// <summary>
		/// Starts true and is only ever set to true, so the page-count block in the preview Render
		/// runs on every paint.
		/// </summary>
		private bool noOfPagesBool = true;
		/// <summary>
		/// VMs not exactly "Powered On". The preview Render fills this set, and the PDF and print
		/// layouts read it by position.
		/// </summary>
		private HashSet<Hashtable> poweredOffList = new HashSet<Hashtable>();

		#endregion

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReportForm));
			reportPrintLabel = new System.Windows.Forms.Label();
			reportSendLabel = new System.Windows.Forms.Label();
			reportSaveLabel = new System.Windows.Forms.Label();
			reportPanel = new System.Windows.Forms.Panel();
			this.SuspendLayout();
			// 
			// reportPrintLabel
			// 
			reportPrintLabel.ForeColor = System.Drawing.Color.White;
			reportPrintLabel.Image = global::MSVMHealthMonitor.Properties.Resources.print_default;
			reportPrintLabel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			reportPrintLabel.Location = new System.Drawing.Point(197, 10);
			reportPrintLabel.Name = "reportPrintLabel";
			reportPrintLabel.Size = new System.Drawing.Size(80, 20);
			reportPrintLabel.TabIndex = 7;
			reportPrintLabel.Text = "        Print";
			reportPrintLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			reportPrintLabel.Click += new System.EventHandler(this.reportPrintLabel_Click);
			// 
			// reportSendLabel
			// 
			reportSendLabel.ForeColor = System.Drawing.Color.White;
			reportSendLabel.Image = global::MSVMHealthMonitor.Properties.Resources.mail_icon;
			reportSendLabel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			reportSendLabel.Location = new System.Drawing.Point(110, 10);
			reportSendLabel.Name = "reportSendLabel";
			reportSendLabel.Size = new System.Drawing.Size(80, 20);
			reportSendLabel.TabIndex = 6;
			reportSendLabel.Text = "         Send";
			reportSendLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			reportSendLabel.Click += new System.EventHandler(this.reportSendLabel_Click);
			// 
			// reportSaveLabel
			// 
			reportSaveLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			reportSaveLabel.ForeColor = System.Drawing.Color.White;
			reportSaveLabel.Image = global::MSVMHealthMonitor.Properties.Resources.save_default;
			reportSaveLabel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			reportSaveLabel.Location = new System.Drawing.Point(25, 10);
			reportSaveLabel.Name = "reportSaveLabel";
			reportSaveLabel.Size = new System.Drawing.Size(80, 20);
			reportSaveLabel.TabIndex = 5;
			reportSaveLabel.Text = "         Save";
			reportSaveLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			reportSaveLabel.Click += new System.EventHandler(this.reportSaveLabel_Click);
			// 
			// reportPanel
			// 
            reportPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            reportPanel.AutoScroll = true;
            reportPanel.BackColor = System.Drawing.Color.White;
            reportPanel.Location = new System.Drawing.Point(0, 40);
            reportPanel.Name = "reportPanel";
            reportPanel.Size = new System.Drawing.Size(785, 730);
            reportPanel.TabIndex = 4;
            reportPanel.Paint += new System.Windows.Forms.PaintEventHandler(Pdf_Paint);
			// 
			// ReportForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.ClientSize = new System.Drawing.Size(784, 662);
			this.Controls.Add(reportPrintLabel);
			this.Controls.Add(reportSendLabel);
			this.Controls.Add(reportSaveLabel);
			this.Controls.Add(reportPanel);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximumSize = new System.Drawing.Size(800, 2000);
			this.MinimumSize = new System.Drawing.Size(800, 38);
			this.Name = "ReportForm";
			this.Text = "Free Hyperv Performance Monitor - Report";
			this.ResumeLayout(false);

		}
		#endregion
	}
}
