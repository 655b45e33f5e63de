// Stand-in for the DevExpress XtraReport, ReportViewer and ReportToolbar report engine: a plain stand-in rendering the report as an HTML table.
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Text;
using System.Web;
using System.Web.UI;
using DevExpress.Web.ASPxClasses;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.UI
{
    // DisplayName is the title, DataSource a DataTable whose column names are the headings.
    public class XtraReport
    {
        public string DisplayName { get; set; }
        public object DataSource { get; set; }
    }
}

namespace DevExpress.XtraReports.Web
{
    public class CacheReportDocumentEventArgs : EventArgs
    {
        private readonly string document;
        public CacheReportDocumentEventArgs(string document) { this.document = document; }
        /// <summary>
        /// The bytes are the rendered HTML as UTF-8, not the prepared report document that
        /// DevExpress saves.
        /// </summary>
        public MemoryStream SaveDocumentToMemoryStream() { return new MemoryStream(Encoding.UTF8.GetBytes(document)); }
    }

    public class RestoreReportDocumentFromCacheEventArgs : EventArgs
    {
        internal string Document { get; private set; }

        public void RestoreDocumentFromStream(Stream stream)
        {
            if (stream == null) return;
            stream.Position = 0;
            Document = new StreamReader(stream, Encoding.UTF8).ReadToEnd();
            stream.Position = 0;
        }
    }

    public delegate void CacheReportDocumentEventHandler(object sender, CacheReportDocumentEventArgs e);
    public delegate void RestoreReportDocumentFromCacheEventHandler(object sender, RestoreReportDocumentFromCacheEventArgs e);

    // With a Report it renders it and raises CacheReportDocument; without one it shows the document RestoreReportDocumentFromCache gives.
    public class ReportViewer : ASPxWebControl
    {
        private string document;

        public XtraReport Report { get; set; }

        public event CacheReportDocumentEventHandler CacheReportDocument;
        public event RestoreReportDocumentFromCacheEventHandler RestoreReportDocumentFromCache;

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

        private static string RenderReport(XtraReport report)
        {
            var sb = new StringBuilder("<h2>" + HttpUtility.HtmlEncode(report.DisplayName) + "</h2>");
            var table = report.DataSource as DataTable;
            if (table == null) return sb.ToString();
            sb.Append("<table border=\"1\" cellspacing=\"0\" cellpadding=\"4\"><tr>");
            foreach (DataColumn c in table.Columns) sb.Append("<th>").Append(HttpUtility.HtmlEncode(c.ColumnName)).Append("</th>");
            sb.Append("</tr>");
            foreach (DataRow row in table.Rows)
            {
                sb.Append("<tr>");
                foreach (var v in row.ItemArray)
                    sb.Append("<td>").Append(HttpUtility.HtmlEncode(v is DateTime ? ((DateTime)v).ToString("d") : Convert.ToString(v, CultureInfo.CurrentCulture))).Append("</td>");
                sb.Append("</tr>");
            }
            return sb.Append("</table>").ToString();
        }

        protected override void RenderContents(HtmlTextWriter writer) { writer.Write(document); }
    }

    // The toolbar of a ReportViewer: a list of item texts (18 by default; the last is search); print prints the page.
    public class ReportToolbar : ASPxWebControl
    {
        private List<string> items;

        public ReportViewer ReportViewer { get; set; }
        public bool ShowDefaultButtons { get { return (bool?)ViewState["SDB"] ?? true; } set { ViewState["SDB"] = value; } }

        public List<string> Items
        {
            get
            {
                return items ?? (items = ShowDefaultButtons ? new List<string> { "|<", "<", "Stranica", "1", "od", "1", ">", ">|", "|",
                    "Štampaj", "Štampaj stranicu", "|", "HTML", "Sačuvaj", "Otvori u prozoru", "|", "|", "Traži" } : new List<string>());
            }
        }

        /// <summary>
        /// Only the print items act, as links to the browser's print. Every other item is plain
        /// text, unlike DevExpress, whose toolbar buttons page, export and search.
        /// </summary>
        protected override void RenderContents(HtmlTextWriter writer)
        {
            foreach (string item in Items)
                if (item.StartsWith("Štampaj")) Tag(writer, HtmlTextWriterTag.A, item + " ", "href", "javascript:window.print();");
                else writer.WriteEncodedText(item + " ");
        }
    }
}
