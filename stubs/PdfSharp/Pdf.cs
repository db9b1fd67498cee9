// Stand-in for the GDI+ build of PDFsharp that ReportForm was written for (no registry serves it):
// the PDF members ReportForm calls, handed on to the served package PDFsharp 6.2.4.
extern alias PdfSharpCore;

using System;
using Real = PdfSharpCore::PdfSharp;

namespace PdfSharp
{
    public enum PageOrientation
    {
        Portrait,
        Landscape
    }
}

namespace PdfSharp.Pdf
{
    using PdfSharp.Drawing;

    public enum PdfFontEncoding
    {
        WinAnsi,
        Unicode
    }

    public enum PdfFontEmbedding
    {
        Default,
        Always
    }

    public class PdfDocument : IDisposable
    {
        internal readonly Real.Pdf.PdfDocument Document = new Real.Pdf.PdfDocument();

        static PdfDocument()
        {
            // The core build finds no fonts on Linux by itself.
            if (Real.Fonts.GlobalFontSettings.FontResolver == null)
                Real.Fonts.GlobalFontSettings.FontResolver = new PdfSharpCore::PdfSharp.Snippets.Font.FailsafeFontResolver();
        }

        public PdfPage AddPage()
        {
            return new PdfPage(Document.AddPage());
        }

        public void Save(string path)
        {
            Document.Save(path);
        }

        public void Close()
        {
            Document.Close();
        }

        public void Dispose()
        {
            Document.Dispose();
        }
    }

    public class PdfPage
    {
        internal readonly Real.Pdf.PdfPage Page;

        internal PdfPage(Real.Pdf.PdfPage page)
        {
            Page = page;
        }

        public PageOrientation Orientation
        {
            get { return (PageOrientation)Page.Orientation; }
            set { Page.Orientation = (Real.PageOrientation)value; }
        }

        public XUnit Width
        {
            get { return XUnit.FromPoint(Page.Width.Point); }
            set { Page.Width = Real.Drawing.XUnit.FromPoint(value.Point); }
        }

        public XUnit Height
        {
            get { return XUnit.FromPoint(Page.Height.Point); }
            set { Page.Height = Real.Drawing.XUnit.FromPoint(value.Point); }
        }
    }
}

namespace PdfSharp.Drawing.Layout
{
    // ReportForm imports this namespace and calls nothing in it.
    internal static class Imported
    {
    }
}
