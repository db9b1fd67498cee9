// Stand-in for the GDI+ build of PDFsharp's drawing members that ReportForm calls: an XGraphics
// draws either on a System.Drawing.Graphics (the preview and the printout) or on a PDF page of
// the served package PDFsharp 6.2.4. Positions and sizes are in points on a PDF page and in the
// preview (1 1/3 pixels at the screen's 96 dpi), and in hundredths of an inch on a printer's page;
// text stands on its baseline, as in PDFsharp.
extern alias PdfSharpCore;

using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using PdfSharp.Pdf;
using Real = PdfSharpCore::PdfSharp;

namespace PdfSharp.Drawing
{
    public struct XUnit
    {
        public double Point { get; private set; }

        public static XUnit FromPoint(double point)
        {
            return new XUnit { Point = point };
        }

        public static XUnit FromMillimeter(double millimeter)
        {
            return FromPoint(millimeter * 72 / 25.4);
        }

        public static implicit operator double(XUnit unit)
        {
            return unit.Point;
        }
    }

    public struct XSize
    {
        public XSize(double width, double height) : this()
        {
            Width = width;
            Height = height;
        }

        public double Width { get; private set; }
        public double Height { get; private set; }
    }

    public struct XColor
    {
        internal Color Color;

        public static XColor FromArgb(int alpha, int red, int green, int blue)
        {
            return new XColor { Color = Color.FromArgb(alpha, red, green, blue) };
        }
    }

    public abstract class XBrush
    {
        internal abstract Color Color { get; }
    }

    public class XSolidBrush : XBrush
    {
        private readonly XColor color;

        public XSolidBrush(XColor color)
        {
            this.color = color;
        }

        internal override Color Color
        {
            get { return color.Color; }
        }
    }

    public static class XBrushes
    {
        public static readonly XBrush Black = new XSolidBrush(new XColor { Color = Color.Black });
        public static readonly XBrush DarkSlateGray = new XSolidBrush(new XColor { Color = Color.DarkSlateGray });
        public static readonly XBrush Gray = new XSolidBrush(new XColor { Color = Color.Gray });
    }

    public enum XFontStyle
    {
        Regular = 0,
        Bold = 1
    }

    public class XPdfFontOptions
    {
        internal readonly Real.Drawing.XPdfFontOptions Options;

        public XPdfFontOptions(PdfFontEncoding encoding, PdfFontEmbedding embedding)
        {
            Options = new Real.Drawing.XPdfFontOptions(encoding == PdfFontEncoding.WinAnsi ?
                Real.Pdf.PdfFontEncoding.WinAnsi : Real.Pdf.PdfFontEncoding.Unicode);
        }
    }

    public class XFont
    {
        internal readonly string Family;
        internal readonly double Size;
        internal readonly XFontStyle Style;
        internal readonly XPdfFontOptions Options;

        public XFont(string familyName, double emSize, XFontStyle style, XPdfFontOptions pdfOptions)
        {
            Family = familyName;
            Size = emSize;
            Style = style;
            Options = pdfOptions;
        }
    }

    public class XGraphics
    {
        private readonly Graphics graphics;
        private readonly Real.Drawing.XGraphics pdf;

        private XGraphics(Graphics graphics, Real.Drawing.XGraphics pdf)
        {
            this.graphics = graphics;
            this.pdf = pdf;
        }

        public static XGraphics FromGraphics(Graphics graphics, XSize size)
        {
            graphics.PageUnit = GraphicsUnit.Point;
            // A printer's Graphics has the printer's resolution, finer than the screen's 96 dpi.
            // Mono draws its page in points whatever PageUnit says but honours a transform, so
            // 0.72 of a point makes one unit a hundredth of an inch, as the PaperSize counts. The
            // scale is set, not added: Mono hands the same Graphics to every page of a print job.
            if (graphics.DpiX > 96)
                graphics.Transform = new Matrix(0.72f, 0, 0, 0.72f, 0, 0);
            return new XGraphics(graphics, null);
        }

        public static XGraphics FromPdfPage(PdfPage page)
        {
            return new XGraphics(null, Real.Drawing.XGraphics.FromPdfPage(page.Page));
        }

        private static Real.Drawing.XBrush PdfBrush(XBrush brush)
        {
            Color c = brush.Color;
            return new Real.Drawing.XSolidBrush(Real.Drawing.XColor.FromArgb(c.A, c.R, c.G, c.B));
        }

        public void DrawString(string text, XFont font, XBrush brush, double x, double y)
        {
            if (pdf != null)
            {
                pdf.DrawString(text, new Real.Drawing.XFont(font.Family, font.Size, (Real.Drawing.XFontStyleEx)font.Style, font.Options.Options), PdfBrush(brush), x, y);
                return;
            }
            using (Font f = new Font(font.Family, (float)font.Size, (FontStyle)font.Style, GraphicsUnit.Point))
            using (SolidBrush b = new SolidBrush(brush.Color))
            {
                double ascent = font.Size * f.FontFamily.GetCellAscent(f.Style) / f.FontFamily.GetEmHeight(f.Style);
                graphics.DrawString(text, f, b, (float)x, (float)(y - ascent), StringFormat.GenericTypographic);
            }
        }

        public void DrawRectangle(XBrush brush, double x, double y, double width, double height)
        {
            if (pdf != null)
            {
                pdf.DrawRectangle(PdfBrush(brush), x, y, width, height);
                return;
            }
            using (SolidBrush b = new SolidBrush(brush.Color))
            {
                graphics.FillRectangle(b, (float)x, (float)y, (float)width, (float)height);
            }
        }

        public void DrawImage(Image image, double x, double y)
        {
            if (pdf != null)
            {
                MemoryStream png = new MemoryStream();
                image.Save(png, ImageFormat.Png);
                png.Position = 0;
                pdf.DrawImage(Real.Drawing.XImage.FromStream(png), x, y);
                return;
            }
            graphics.DrawImage(image, (float)x, (float)y);
        }
    }
}
