// Stand-in for the DevExpress ReportViewer report engine viewer: a plain stand-in that renders the report's title and rows as an HTML table and saves or restores that document through the cache events.
using System;
using System.Globalization;
using System.IO;
using System.Text;
using System.Web;
using System.Data;
using DevExpress.Web.ASPxClasses;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Web
{
    public class CacheReportDocumentEventArgs : EventArgs
    {
        private readonly string document;

        public CacheReportDocumentEventArgs(string document) { this.document = document; }

        /// <summary>The rendered document (UTF-8 HTML) in a new stream positioned at its start.</summary>
        public MemoryStream SaveDocumentToMemoryStream()
        {
            return new MemoryStream(Encoding.UTF8.GetBytes(document));
        }
    }

    public class RestoreReportDocumentFromCacheEventArgs : EventArgs
    {
        internal string Document { get; private set; }

        /// <summary>Gives the viewer a document saved by SaveDocumentToMemoryStream.</summary>
        public void RestoreDocumentFromStream(Stream stream)
        {
            if (stream == null) return;
            if (stream.CanSeek) stream.Position = 0;
            var copy = new MemoryStream();
            stream.CopyTo(copy);
            Document = Encoding.UTF8.GetString(copy.ToArray());
            if (stream.CanSeek) stream.Position = 0;
        }
    }

    public delegate void CacheReportDocumentEventHandler(object sender, CacheReportDocumentEventArgs e);
    public delegate void RestoreReportDocumentFromCacheEventHandler(object sender, RestoreReportDocumentFromCacheEventArgs e);

    /// <summary>
    /// Shows Report: its DisplayName as a heading and its DataTable as a table. When a Report is
    /// assigned it is rendered and CacheReportDocument is raised with that document; when none is
    /// assigned RestoreReportDocumentFromCache is raised and the restored document is shown.
    /// </summary>
    public class ReportViewer : ASPxWebControl
    {
        private string document;

        public XtraReport Report { get; set; }

        public event CacheReportDocumentEventHandler CacheReportDocument;
        public event RestoreReportDocumentFromCacheEventHandler RestoreReportDocumentFromCache;

        /// <summary>The HTML of the document shown (after PreRender).</summary>
        public string DocumentHtml { get { return document ?? ""; } }

        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);
            if (Report != null)
            {
                document = RenderReport(Report);
                if (CacheReportDocument != null) CacheReportDocument(this, new CacheReportDocumentEventArgs(document));
            }
            else if (RestoreReportDocumentFromCache != null)
            {
                var args = new RestoreReportDocumentFromCacheEventArgs();
                RestoreReportDocumentFromCache(this, args);
                document = args.Document;
            }
        }

        /// <summary>The report as HTML: heading, then a table with a header row of the column names.</summary>
        public static string RenderReport(XtraReport report)
        {
            var sb = new StringBuilder();
            sb.Append("<h2 class=\"dxrvTitle\">").Append(HttpUtility.HtmlEncode(report.DisplayName)).Append("</h2>");
            DataTable table = report.GetTable();
            if (table == null) return sb.ToString();
            sb.Append("<table class=\"dxrvTable\" border=\"1\" cellspacing=\"0\" cellpadding=\"4\" style=\"border-collapse:collapse\"><thead><tr>");
            foreach (DataColumn c in table.Columns) sb.Append("<th>").Append(HttpUtility.HtmlEncode(c.ColumnName)).Append("</th>");
            sb.Append("</tr></thead><tbody>");
            foreach (DataRow row in table.Rows)
            {
                sb.Append("<tr>");
                foreach (DataColumn c in table.Columns)
                {
                    object v = row[c];
                    bool number = v is int || v is long || v is short || v is decimal || v is double || v is float;
                    string text = v is DateTime ? ((DateTime)v).ToString("d", CultureInfo.CurrentCulture) : Convert.ToString(v, CultureInfo.CurrentCulture);
                    sb.Append(number ? "<td style=\"text-align:right\">" : "<td>").Append(HttpUtility.HtmlEncode(text)).Append("</td>");
                }
                sb.Append("</tr>");
            }
            sb.Append("</tbody></table>");
            return sb.ToString();
        }

        protected override void RenderContents(System.Web.UI.HtmlTextWriter writer)
        {
            writer.Write(DocumentHtml);
        }
    }
}
