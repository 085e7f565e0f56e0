// Stand-in for the GridView.ExportToXxx printing/export system of DevExpress WinForms: writes the visible columns
// (captions as the header row) of the rows a view shows, as csv, tab-separated text, html and rtf by itself,
// xls/xlsx through NPOI (HSSFWorkbook/XSSFWorkbook) and pdf through PDFsharp (with a TrueType font from
// /usr/share/fonts, since PDFsharp finds no fonts by itself off Windows).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using PdfSharp.Drawing;
using PdfSharp.Fonts;
using PdfSharp.Pdf;

namespace DevExpress.XtraGrid.Views.Grid
{
    static class GridExport
    {
        /// <summary>
        /// Cells are read as raw field values through the row indexer, so unlike DevExpress, whose
        /// exports go through its printing system and carry display text and appearances, no
        /// formatting, CustomColumnDisplayText text, colors or fonts reach the file. Any format
        /// other than the six named ones, such as "xlsx", becomes an XSSF workbook.
        /// </summary>
        internal static void Write(ColumnView view, string path, string format)
        {
            List<GridColumn> cols = view.Columns.Where(c => c.Visible).ToList();
            List<object[]> rows = view.VisibleRows.Select(r => cols.Select(c => r[c.FieldName]).ToArray()).ToList();
            string[] captions = cols.Select(c => c.Caption).ToArray();
            switch (format)
            {
                case "csv": File.WriteAllText(path, Lines(captions, rows, ",", Csv)); break;
                case "txt": File.WriteAllText(path, Lines(captions, rows, "\t", s => s)); break;
                case "html": File.WriteAllText(path, Html(captions, rows)); break;
                case "rtf": File.WriteAllText(path, Rtf(captions, rows, cols), Encoding.ASCII); break;
                case "pdf": Pdf(path, captions, rows, cols); break;
                default: Excel(path, format == "xls" ? (IWorkbook)new HSSFWorkbook() : new XSSFWorkbook(), captions, rows); break;
            }
        }

        static string Text(object value) { return value is byte[] ? "" : Convert.ToString(value); }

        static string Csv(string s) { return s.IndexOfAny(new[] { ',', '"', '\r', '\n' }) < 0 ? s : "\"" + s.Replace("\"", "\"\"") + "\""; }

        static string Lines(string[] captions, List<object[]> rows, string separator, Func<string, string> quote)
        {
            var sb = new StringBuilder();
            sb.Append(string.Join(separator, captions.Select(quote))).Append("\r\n");
            foreach (object[] r in rows) sb.Append(string.Join(separator, r.Select(v => quote(Text(v))))).Append("\r\n");
            return sb.ToString();
        }

        static string Html(string[] captions, List<object[]> rows)
        {
            var sb = new StringBuilder("<!DOCTYPE html>\r\n<html><head><meta charset=\"utf-8\"></head><body>\r\n<table border=\"1\" cellspacing=\"0\" cellpadding=\"4\">\r\n<tr>");
            foreach (string c in captions) sb.Append("<th>").Append(WebUtility.HtmlEncode(c)).Append("</th>");
            sb.Append("</tr>\r\n");
            foreach (object[] r in rows)
            {
                sb.Append("<tr>");
                foreach (object v in r) sb.Append("<td>").Append(WebUtility.HtmlEncode(Text(v))).Append("</td>");
                sb.Append("</tr>\r\n");
            }
            return sb.Append("</table>\r\n</body></html>\r\n").ToString();
        }

        static string RtfText(string s)
        {
            var sb = new StringBuilder();
            foreach (char ch in s)
                if (ch == '\\' || ch == '{' || ch == '}') sb.Append('\\').Append(ch);
                else if (ch == '\n') sb.Append("\\line ");
                else if (ch == '\r') { }
                else if (ch > 127) sb.Append("\\u").Append((int)(short)ch).Append('?');
                else sb.Append(ch);
            return sb.ToString();
        }

        static string Rtf(string[] captions, List<object[]> rows, List<GridColumn> cols)
        {
            // A table 9000 twips wide, the columns in proportion to their widths.
            var row = new StringBuilder("\\trowd\\trgaph60");
            int total = Math.Max(1, cols.Sum(c => Math.Max(1, c.Width))), x = 0;
            foreach (GridColumn c in cols)
            {
                x += 9000 * Math.Max(1, c.Width) / total;
                row.Append("\\clbrdrt\\brdrs\\clbrdrl\\brdrs\\clbrdrb\\brdrs\\clbrdrr\\brdrs\\cellx").Append(x);
            }
            var sb = new StringBuilder("{\\rtf1\\ansi\\deff0{\\fonttbl{\\f0 Arial;}}\\fs20\r\n");
            sb.Append(row).Append("\\pard\\intbl\\b ").Append(string.Join("\\cell ", captions.Select(RtfText))).Append("\\cell\\b0\\row\r\n");
            foreach (object[] r in rows)
                sb.Append(row).Append("\\pard\\intbl ").Append(string.Join("\\cell ", r.Select(v => RtfText(Text(v))))).Append("\\cell\\row\r\n");
            return sb.Append("}\r\n").ToString();
        }

        static void Excel(string path, IWorkbook book, string[] captions, List<object[]> rows)
        {
            ISheet sheet = book.CreateSheet("Sheet");
            ICellStyle bold = book.CreateCellStyle();
            IFont font = book.CreateFont();
            font.IsBold = true;
            bold.SetFont(font);
            IRow header = sheet.CreateRow(0);
            for (int i = 0; i < captions.Length; i++)
            {
                ICell cell = header.CreateCell(i);
                cell.SetCellValue(captions[i]);
                cell.CellStyle = bold;
            }
            for (int r = 0; r < rows.Count; r++)
            {
                IRow line = sheet.CreateRow(r + 1);
                for (int i = 0; i < captions.Length; i++)
                {
                    object v = rows[r][i];
                    ICell cell = line.CreateCell(i);
                    if (v is bool b) cell.SetCellValue(b);
                    else if (v is sbyte || v is byte || v is short || v is ushort || v is int || v is uint || v is long || v is ulong || v is float || v is double || v is decimal)
                        cell.SetCellValue(Convert.ToDouble(v));
                    else cell.SetCellValue(Text(v));
                }
            }
            for (int i = 0; i < captions.Length; i++)
                sheet.SetColumnWidth(i, 256 * Math.Min(100, 2 + rows.Select(r => Text(r[i]).Length).Concat(new[] { captions[i].Length }).Max()));
            using (var file = File.Create(path)) book.Write(file);
        }

        // ---- pdf ----
        class FontFiles : IFontResolver
        {
            static readonly string[] Wanted = { "/usr/share/fonts/truetype/dejavu/DejaVuSans.ttf", "/usr/share/fonts/truetype/dejavu/DejaVuSans-Bold.ttf" };

            public FontResolverInfo ResolveTypeface(string familyName, bool isBold, bool isItalic)
            {
                return new FontResolverInfo(isBold && File.Exists(Wanted[1]) ? "bold" : "regular", isBold && !File.Exists(Wanted[1]), isItalic);
            }

            public byte[] GetFont(string faceName)
            {
                string file = faceName == "bold" ? Wanted[1] : Wanted[0];
                if (!File.Exists(file) && Directory.Exists("/usr/share/fonts"))
                    file = Directory.GetFiles("/usr/share/fonts", "*.ttf", SearchOption.AllDirectories).OrderBy(f => f).FirstOrDefault();
                if (file == null || !File.Exists(file)) throw new FileNotFoundException("No TrueType font under /usr/share/fonts for the PDF export (install fonts-dejavu-core).");
                return File.ReadAllBytes(file);
            }
        }

        static bool fontsSet;

        /// <summary>
        /// The pdf is a plain table in 9-point DejaVu Sans, one line per row, with each cell's text
        /// cut one character at a time until it fits its column and never wrapped. Off Windows,
        /// when that font is not installed, GetFont falls back to the first .ttf under
        /// /usr/share/fonts in name order, or throws FileNotFoundException when there is none.
        /// </summary>
        static void Pdf(string path, string[] captions, List<object[]> rows, List<GridColumn> cols)
        {
            lock (typeof(GridExport))
                if (!fontsSet)
                {
                    fontsSet = true;
                    if (Environment.OSVersion.Platform == PlatformID.Win32NT) GlobalFontSettings.UseWindowsFontsUnderWindows = true;
                    else if (GlobalFontSettings.FontResolver == null) GlobalFontSettings.FontResolver = new FontFiles();
                }
            using (var doc = new PdfDocument())
            {
                var font = new XFont("DejaVu Sans", 9);
                var boldFont = new XFont("DejaVu Sans", 9, XFontStyleEx.Bold);
                const double margin = 40, lineHeight = 16;
                XGraphics g = null;
                double y = 0, width = 0;
                int total = Math.Max(1, cols.Sum(c => Math.Max(1, c.Width)));
                for (int r = -1; r < rows.Count; r++)
                {
                    if (g == null || y + lineHeight > doc.Pages[doc.PageCount - 1].Height.Point - margin)
                    {
                        g?.Dispose();
                        PdfPage page = doc.AddPage();
                        g = XGraphics.FromPdfPage(page);
                        width = page.Width.Point - 2 * margin;
                        y = margin;
                    }
                    double x = margin;
                    for (int i = 0; i < cols.Count; i++)
                    {
                        double w = width * Math.Max(1, cols[i].Width) / total;
                        string s = r < 0 ? captions[i] : Text(rows[r][i]).Replace("\r", " ").Replace("\n", " ");
                        XFont f = r < 0 ? boldFont : font;
                        while (s.Length > 0 && g.MeasureString(s, f).Width > w - 4) s = s.Substring(0, s.Length - 1);
                        g.DrawString(s, f, XBrushes.Black, new XRect(x + 2, y, w - 4, lineHeight), XStringFormats.CenterLeft);
                        x += w;
                    }
                    y += lineHeight;
                    g.DrawLine(r < 0 ? XPens.Black : XPens.LightGray, margin, y, margin + width, y);
                }
                g?.Dispose();
                doc.Save(path);
            }
        }
    }
}
