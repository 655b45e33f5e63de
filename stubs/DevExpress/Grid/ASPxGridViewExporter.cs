// Stand-in for the DevExpress ASPxGridViewExporter control: the grid as a PDF, XLS (BIFF2) or RTF attachment.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Web;
using System.Web.UI;

namespace DevExpress.Web.ASPxGridView.Export
{
    /// <summary>
    /// Finds the grid named by GridViewID in the naming container, takes its exported rows (the
    /// first row is treated as the column captions and sets the column count), and passes them to
    /// one of three hand-built writers. The bytes are sent as a named attachment, and the response
    /// is then ended. Unlike the DevExpress exporter, this stub writes plain unformatted text only,
    /// with no styles, column widths or export options.
    /// </summary>
    public class ASPxGridViewExporter : Control
    {
        // Windows-1250 holds the Bosnian letters.
        static readonly Encoding Ansi = Encoding.GetEncoding(1250, new EncoderReplacementFallback("?"), DecoderFallback.ReplacementFallback);
        // The PDF's WinAnsiEncoding; the font's /Differences give codes 1 to 6 to the letters of PdfLetters.
        static readonly Encoding WinAnsi = Encoding.GetEncoding(1252, new EncoderReplacementFallback("?"), DecoderFallback.ReplacementFallback);
        const string PdfLetters = "ČčĆćĐđ";
        // Characters of a 9-pt line that fit across the page even in the widest letters.
        const int PdfLineChars = 90;

        public string GridViewID { get; set; }

        public void WritePdfToResponse() { Write("pdf", "application/pdf", Pdf); }
        public void WriteXlsToResponse() { Write("xls", "application/vnd.ms-excel", Xls); }
        public void WriteRtfToResponse() { Write("rtf", "application/rtf", Rtf); }

        void Write(string extension, string contentType, Func<List<string[]>, byte[]> writer)
        {
            var grid = (ASPxGridView)NamingContainer.FindControl(GridViewID);
            HttpResponse response = HttpContext.Current.Response;
            response.Clear();
            response.ContentType = contentType;
            response.AddHeader("Content-Disposition", "attachment; filename=" + grid.ID + "." + extension);
            response.BinaryWrite(writer(grid.ExportRows()));
            response.End();
        }

        // Landscape A4 pages of Helvetica text, a line per row; the cells that do not fit go on over the next lines.
        static byte[] Pdf(List<string[]> lines)
        {
            var printed = new List<string>();
            foreach (var row in lines)
            {
                string line = null;
                foreach (string cell in row)
                {
                    if (line != null && line.Length + 3 + cell.Length > PdfLineChars) { printed.Add(line); line = null; }
                    line = line == null ? cell : line + "   " + cell;
                    for (; line.Length > PdfLineChars; line = line.Substring(PdfLineChars)) printed.Add(line.Substring(0, PdfLineChars));
                }
                printed.Add(line ?? "");
            }
            var objects = new List<string> { "<< /Type /Catalog /Pages 2 0 R >>", "", "<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica /Encoding << /Type /Encoding "
                + "/BaseEncoding /WinAnsiEncoding /Differences [1 /Ccaron /ccaron /Cacute /cacute /Dcroat /dcroat] >> >>" };
            var kids = new List<string>();
            for (int i = 0; i < printed.Count; i += 40)
            {
                var text = new StringBuilder("BT /F1 9 Tf 30 570 Td 13 TL");
                foreach (var line in printed.Skip(i).Take(40))
                    text.Append(" (" + PdfText(line) + ") '");
                text.Append(" ET");
                kids.Add(objects.Count + 1 + " 0 R");
                objects.Add("<< /Type /Page /Parent 2 0 R /MediaBox [0 0 842 595] /Resources << /Font << /F1 3 0 R >> >> /Contents " + (objects.Count + 2) + " 0 R >>");
                objects.Add("<< /Length " + text.Length + " >>\nstream\n" + text + "\nendstream");
            }
            objects[1] = "<< /Type /Pages /Kids [" + string.Join(" ", kids) + "] /Count " + kids.Count + " >>";
            var pdf = new StringBuilder("%PDF-1.4\n");
            var offsets = new List<int>();
            for (int i = 0; i < objects.Count; i++)
            {
                offsets.Add(pdf.Length);
                pdf.Append(i + 1 + " 0 obj\n" + objects[i] + "\nendobj\n");
            }
            int xref = pdf.Length;
            pdf.Append("xref\n0 " + (objects.Count + 1) + "\n0000000000 65535 f \n");
            foreach (int o in offsets) pdf.Append(o.ToString("D10") + " 00000 n \n");
            pdf.Append("trailer\n<< /Size " + (objects.Count + 1) + " /Root 1 0 R >>\nstartxref\n" + xref + "\n%%EOF\n");
            return WinAnsi.GetBytes(pdf.ToString());
        }

        // A PDF string of WinAnsi characters and the codes of PdfLetters; other characters become '?'.
        static string PdfText(string s)
        {
            // In this stub, any character outside Windows-1252, apart from the six PdfLetters,
            // prints as '?'. The DevExpress PDF export can instead embed fonts for such
            // characters.
            return string.Concat(s.Select(c => PdfLetters.IndexOf(c) >= 0 ? "\\00" + (PdfLetters.IndexOf(c) + 1)
                : c == '\\' || c == '(' || c == ')' ? "\\" + c : c < 32 || WinAnsi.GetBytes(new[] { c })[0] == '?' ? "?" : c.ToString()));
        }

        // A BIFF2 worksheet of text cells (LABEL records).
        static byte[] Xls(List<string[]> lines)
        {
            var output = new MemoryStream();
            var w = new BinaryWriter(output);
            Action<int, byte[]> record = (type, data) => { w.Write((ushort)type); w.Write((ushort)data.Length); w.Write(data); };
            Func<int[], byte[]> words = a => a.SelectMany(x => BitConverter.GetBytes((ushort)x)).ToArray();
            int rows = Math.Min(16384, lines.Count);
            record(0x0009, words(new[] { 2, 0x10 }));                               // BOF: worksheet
            record(0x0042, words(new[] { 1250 }));                                  // CODEPAGE
            record(0x0000, words(new[] { 0, rows, 0, lines[0].Length }));            // DIMENSIONS
            for (int r = 0; r < rows; r++)
                for (int c = 0; c < lines[r].Length; c++)
                {
                    byte[] chars = Ansi.GetBytes(lines[r][c]).Take(255).ToArray();
                    record(0x0004, words(new[] { r, c }).Concat(new byte[] { 0, 0, 0, (byte)chars.Length }).Concat(chars).ToArray());
                }
            record(0x000A, new byte[0]);                                             // EOF
            return output.ToArray();
        }

        // One table: the captions in bold, then the rows.
        static byte[] Rtf(List<string[]> lines)
        {
            var sb = new StringBuilder(@"{\rtf1\ansi\deff0{\fonttbl{\f0 Arial;}}\landscape\fs16" + "\n");
            string rowDef = @"\trowd";
            for (int c = 0; c < lines[0].Length; c++) rowDef += @"\cellx" + 15000 * (c + 1) / lines[0].Length;
            for (int r = 0; r < lines.Count; r++)
            {
                sb.Append(rowDef);
                foreach (string t in lines[r])
                    sb.Append(@"\pard\intbl" + (r == 0 ? @"\b " : " ") + string.Concat(t.Select(ch => ch == '\\' || ch == '{' || ch == '}' ? "\\" + ch
                        : ch < 128 ? ch.ToString() : @"\u" + (short)ch + "?")) + (r == 0 ? @"\b0" : "") + @"\cell");
                sb.Append("\\row\n");
            }
            return Encoding.ASCII.GetBytes(sb.Append(@"\pard}").ToString());
        }
    }
}
