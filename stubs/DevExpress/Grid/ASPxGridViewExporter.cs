// Stand-in for the DevExpress ASPxGridViewExporter control: writes the shown columns and all rows
// (after the filter) of the grid named by GridViewID as a PDF, XLS (BIFF2) or RTF attachment.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Web;
using System.Web.UI;

namespace DevExpress.Web.ASPxGridView.Export
{
    public class ASPxGridViewExporter : Control
    {
        public string GridViewID { get; set; }

        /// <summary>Name of the file without extension; the grid's ID when empty.</summary>
        public string FileName { get; set; }

        public void WritePdfToResponse() { Write("pdf", "application/pdf", Pdf); }
        public void WriteXlsToResponse() { Write("xls", "application/vnd.ms-excel", Xls); }
        public void WriteRtfToResponse() { Write("rtf", "application/rtf", Rtf); }

        ASPxGridView FindGrid()
        {
            for (Control c = NamingContainer; c != null; c = c.NamingContainer)
            {
                var grid = c.FindControl(GridViewID) as ASPxGridView;
                if (grid != null) return grid;
                if (c.NamingContainer == c) break;
            }
            var found = Page == null ? null : Page.FindControl(GridViewID) as ASPxGridView;
            if (found == null) throw new InvalidOperationException("Grid '" + GridViewID + "' not found.");
            return found;
        }

        delegate byte[] Writer(List<string> captions, List<object[]> values, List<string[]> texts);

        void Write(string extension, string contentType, Writer writer)
        {
            ASPxGridView grid = FindGrid();
            List<string> captions; List<object[]> values; List<string[]> texts;
            grid.GetExportData(out captions, out values, out texts);
            byte[] file = writer(captions, values, texts);
            HttpResponse response = HttpContext.Current.Response;
            response.Clear();
            response.ContentType = contentType;
            response.AddHeader("Content-Disposition", "attachment; filename=" + (string.IsNullOrEmpty(FileName) ? grid.ID : FileName) + "." + extension);
            response.BinaryWrite(file);
            response.End();
        }

        #region PDF

        /// <summary>
        /// Landscape A4 pages of Helvetica text: a line of captions, then a line per row, each cell
        /// at its column's position. Letters outside the font's encoding: Serbian Cyrillic is written
        /// in Latin letters, others as '?'.
        /// </summary>
        static byte[] Pdf(List<string> captions, List<object[]> values, List<string[]> texts)
        {
            const double pageWidth = 842, pageHeight = 595, margin = 36, fontSize = 8, lineHeight = 11;
            int n = Math.Max(1, captions.Count);
            var lengths = Enumerable.Range(0, captions.Count)
                .Select(i => Math.Min(40, Math.Max(4, Math.Max(captions[i].Length, texts.Select(t => t[i].Length).DefaultIfEmpty(0).Max())))).ToList();
            double total = Math.Max(1, lengths.Sum());
            var x = new List<double>();
            double pos = margin;
            foreach (int l in lengths) { x.Add(pos); pos += (pageWidth - 2 * margin) * l / total; }
            // About 0.5 em per character; longer text is cut to its column.
            var maxChars = lengths.Select(l => (int)Math.Max(3, (pageWidth - 2 * margin) * l / total / (fontSize * 0.52))).ToList();
            int linesPerPage = (int)((pageHeight - 2 * margin) / lineHeight) - 1;

            var pages = new List<string>();
            int row = 0;
            do
            {
                var sb = new StringBuilder();
                double y = pageHeight - margin;
                Func<string[], bool, int> line = (cells, bold) =>
                {
                    for (int i = 0; i < cells.Length; i++)
                    {
                        string t = cells[i].Replace("\r", " ").Replace("\n", " ");
                        if (t.Length > maxChars[i]) t = t.Substring(0, maxChars[i] - 1) + "~";
                        sb.AppendFormat(CultureInfo.InvariantCulture, "BT /{0} {1} Tf {2:0.##} {3:0.##} Td ({4}) Tj ET\n",
                            bold ? "F2" : "F1", fontSize, x[i], y, PdfString(t));
                    }
                    y -= lineHeight;
                    return 0;
                };
                line(captions.ToArray(), true);
                for (int k = 0; k < linesPerPage && row < texts.Count; k++, row++) line(texts[row], false);
                pages.Add(sb.ToString());
            } while (row < texts.Count);

            // Objects: 1 catalog, 2 pages, 3 font, 4 bold font, then a page and its content per page.
            var objects = new List<string>();
            objects.Add("<< /Type /Catalog /Pages 2 0 R >>");
            objects.Add("<< /Type /Pages /Kids [" + string.Join(" ", pages.Select((p, i) => (5 + 2 * i) + " 0 R")) + "] /Count " + pages.Count + " >>");
            const string encoding = "/Encoding << /Type /Encoding /BaseEncoding /WinAnsiEncoding /Differences [128 /Ccaron /ccaron /Cacute /cacute /Dcroat /dcroat] >>";
            objects.Add("<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica " + encoding + " >>");
            objects.Add("<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica-Bold " + encoding + " >>");
            for (int i = 0; i < pages.Count; i++)
            {
                objects.Add("<< /Type /Page /Parent 2 0 R /MediaBox [0 0 " + pageWidth + " " + pageHeight + "] /Resources << /Font << /F1 3 0 R /F2 4 0 R >> >> /Contents " + (6 + 2 * i) + " 0 R >>");
                objects.Add("<< /Length " + Latin1.GetByteCount(pages[i]) + " >>\nstream\n" + pages[i] + "endstream");
            }
            var output = new MemoryStream();
            var offsets = new List<long>();
            Action<string> put = s => { byte[] b = Latin1.GetBytes(s); output.Write(b, 0, b.Length); };
            put("%PDF-1.4\n");
            for (int i = 0; i < objects.Count; i++)
            {
                offsets.Add(output.Length);
                put((i + 1) + " 0 obj\n" + objects[i] + "\nendobj\n");
            }
            long xref = output.Length;
            var table = new StringBuilder("xref\n0 " + (objects.Count + 1) + "\n0000000000 65535 f \n");
            foreach (long o in offsets) table.Append(o.ToString("0000000000") + " 00000 n \n");
            put(table + "trailer\n<< /Size " + (objects.Count + 1) + " /Root 1 0 R >>\nstartxref\n" + xref + "\n%%EOF\n");
            return output.ToArray();
        }

        static readonly Encoding Latin1 = Encoding.GetEncoding("iso-8859-1");
        static readonly Encoding WinAnsi = Encoding.GetEncoding(1252, EncoderFallback.ReplacementFallback, DecoderFallback.ReplacementFallback);

        /// <summary>Text as a PDF string in WinAnsi, with the Bosnian letters the encoding lacks at 128-133.</summary>
        static string PdfString(string text)
        {
            var sb = new StringBuilder();
            foreach (char ch in Latinize(text))
            {
                int code;
                int extra = "ČčĆćĐđ".IndexOf(ch);
                if (extra >= 0) code = 128 + extra;
                else
                {
                    byte[] b = WinAnsi.GetBytes(ch.ToString());
                    code = b.Length == 1 ? (int)b[0] : '?';
                    if (code < 32) code = ' ';
                }
                if (code == '(' || code == ')' || code == '\\') sb.Append('\\').Append((char)code);
                else if (code < 128) sb.Append((char)code);
                else sb.Append("\\" + Convert.ToString(code, 8));
            }
            return sb.ToString();
        }

        /// <summary>Serbian Cyrillic in Latin letters (the two alphabets map one to one).</summary>
        static string Latinize(string text)
        {
            const string cyr = "АБВГДЂЕЖЗИЈКЛЉМНЊОПРСТЋУФХЦЧЏШабвгдђежзијклљмнњопрстћуфхцчџш";
            string[] lat = { "A", "B", "V", "G", "D", "Đ", "E", "Ž", "Z", "I", "J", "K", "L", "Lj", "M", "N", "Nj", "O", "P", "R", "S", "T", "Ć", "U", "F", "H", "C", "Č", "Dž", "Š",
                             "a", "b", "v", "g", "d", "đ", "e", "ž", "z", "i", "j", "k", "l", "lj", "m", "n", "nj", "o", "p", "r", "s", "t", "ć", "u", "f", "h", "c", "č", "dž", "š" };
            var sb = new StringBuilder();
            foreach (char ch in text)
            {
                int i = cyr.IndexOf(ch);
                sb.Append(i >= 0 ? lat[i] : ch.ToString());
            }
            return sb.ToString();
        }

        #endregion

        #region XLS

        /// <summary>
        /// An Excel 2.1 (BIFF2) worksheet stream: BOF, CODEPAGE 1250, DIMENSIONS, a LABEL per text
        /// cell and a NUMBER per numeric cell, EOF. Text is cut at 255 characters and rows at 16384.
        /// </summary>
        static byte[] Xls(List<string> captions, List<object[]> values, List<string[]> texts)
        {
            var output = new MemoryStream();
            var w = new BinaryWriter(output);
            Encoding cp1250 = Encoding.GetEncoding(1250, EncoderFallback.ReplacementFallback, DecoderFallback.ReplacementFallback);
            Action<int, byte[]> record = (type, data) => { w.Write((ushort)type); w.Write((ushort)data.Length); w.Write(data); };
            Func<ushort[], byte[]> words = a => a.SelectMany(BitConverter.GetBytes).ToArray();
            int rowCount = Math.Min(16383, texts.Count) + 1;

            record(0x0009, words(new ushort[] { 0x0002, 0x0010 }));            // BOF: worksheet
            record(0x0042, words(new ushort[] { 1250 }));                      // CODEPAGE
            record(0x0000, words(new ushort[] { 0, (ushort)rowCount, 0, (ushort)captions.Count })); // DIMENSIONS
            Action<int, int, string> label = (r, c, text) =>
            {
                byte[] chars = cp1250.GetBytes(Latinize(text ?? ""));
                if (chars.Length > 255) chars = chars.Take(255).ToArray();
                record(0x0004, words(new[] { (ushort)r, (ushort)c }).Concat(new byte[] { 0, 0, 0, (byte)chars.Length }).Concat(chars).ToArray());
            };
            for (int c = 0; c < captions.Count; c++) label(0, c, captions[c]);
            for (int r = 1; r < rowCount; r++)
                for (int c = 0; c < captions.Count; c++)
                {
                    object v = values[r - 1][c];
                    if (v is int || v is long || v is short || v is decimal || v is double || v is float || v is byte)
                        record(0x0003, words(new[] { (ushort)r, (ushort)c }).Concat(new byte[] { 0, 0, 0 }).Concat(BitConverter.GetBytes(Convert.ToDouble(v))).ToArray());
                    else if (texts[r - 1][c] != "") label(r, c, texts[r - 1][c]);
                }
            record(0x000A, new byte[0]);                                        // EOF
            w.Flush();
            return output.ToArray();
        }

        #endregion

        #region RTF

        /// <summary>An RTF document holding one table: the captions in bold, then the rows.</summary>
        static byte[] Rtf(List<string> captions, List<object[]> values, List<string[]> texts)
        {
            var sb = new StringBuilder(@"{\rtf1\ansi\ansicpg1252\deff0{\fonttbl{\f0\fswiss Arial;}}\paperw16838\paperh11906\landscape\margl720\margr720\fs16" + "\n");
            int width = 16838 - 1440;
            string rowDef = @"\trowd\trgaph60";
            for (int c = 0; c < captions.Count; c++)
                rowDef += @"\clbrdrt\brdrs\clbrdrl\brdrs\clbrdrb\brdrs\clbrdrr\brdrs\cellx" + (width * (c + 1) / Math.Max(1, captions.Count));
            Action<IEnumerable<string>, bool> row = (cells, bold) =>
            {
                sb.Append(rowDef);
                foreach (string t in cells) sb.Append(@"\pard\intbl" + (bold ? @"\b " : " ") + RtfString(t) + (bold ? @"\b0" : "") + @"\cell");
                sb.Append("\\row\n");
            };
            row(captions, true);
            foreach (string[] r in texts) row(r, false);
            sb.Append(@"\pard}");
            return Encoding.ASCII.GetBytes(sb.ToString());
        }

        static string RtfString(string text)
        {
            var sb = new StringBuilder();
            foreach (char ch in text ?? "")
            {
                if (ch == '\\' || ch == '{' || ch == '}') sb.Append('\\').Append(ch);
                else if (ch == '\n') sb.Append(@"\line ");
                else if (ch == '\r') continue;
                else if (ch < 128) sb.Append(ch);
                else sb.Append(@"\u" + (short)ch + "?");
            }
            return sb.ToString();
        }

        #endregion
    }
}
