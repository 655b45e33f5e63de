// Stand-in for the DevExpress ReportToolbar of the report engine: a plain stand-in listing toolbar items (page, print, save, search) as text and links acting on the viewer's document.
using System.Collections.Generic;
using System.Web.UI;
using DevExpress.Web.ASPxClasses;

namespace DevExpress.XtraReports.Web
{
    public enum ReportToolbarItemKind
    {
        Custom, FirstPage, PreviousPage, PageLabel, PageNumber, OfLabel, PageCount, NextPage, LastPage,
        PrintReport, PrintPage, SaveFormat, SaveToDisk, SaveToWindow, Separator, Search
    }

    public class ReportToolbarItem
    {
        public ReportToolbarItem() { Text = ""; }
        public ReportToolbarItem(ReportToolbarItemKind kind, string text) { ItemKind = kind; Text = text ?? ""; }

        public ReportToolbarItemKind ItemKind { get; set; }
        public string Text { get; set; }
        public string Name { get; set; }
    }

    /// <summary>
    /// Toolbar of a ReportViewer. Items (when ShowDefaultButtons, the default) start with 18 items:
    /// first/previous page, page n of n, next/last page, print report/page, save format, save to disk,
    /// open in a window, separators and, last (index 17), search. The report is one page, so the page
    /// items are text; print, save, window and search act on the viewer's document in the browser.
    /// </summary>
    public class ReportToolbar : ASPxWebControl
    {
        private List<ReportToolbarItem> items;

        public ReportViewer ReportViewer { get; set; }

        public string ReportViewerID
        {
            get { return (string)ViewState["ReportViewerID"] ?? ""; }
            set { ViewState["ReportViewerID"] = value; }
        }

        public bool ShowDefaultButtons
        {
            get { return (bool?)ViewState["ShowDefaultButtons"] ?? true; }
            set { ViewState["ShowDefaultButtons"] = value; }
        }

        [PersistenceMode(PersistenceMode.InnerProperty)]
        public List<ReportToolbarItem> Items
        {
            get
            {
                if (items == null)
                {
                    items = new List<ReportToolbarItem>();
                    if (ShowDefaultButtons) items.AddRange(DefaultItems());
                }
                return items;
            }
        }

        private static IEnumerable<ReportToolbarItem> DefaultItems()
        {
            yield return new ReportToolbarItem(ReportToolbarItemKind.FirstPage, "|<");
            yield return new ReportToolbarItem(ReportToolbarItemKind.PreviousPage, "<");
            yield return new ReportToolbarItem(ReportToolbarItemKind.PageLabel, "Stranica");
            yield return new ReportToolbarItem(ReportToolbarItemKind.PageNumber, "1");
            yield return new ReportToolbarItem(ReportToolbarItemKind.OfLabel, "od");
            yield return new ReportToolbarItem(ReportToolbarItemKind.PageCount, "1");
            yield return new ReportToolbarItem(ReportToolbarItemKind.NextPage, ">");
            yield return new ReportToolbarItem(ReportToolbarItemKind.LastPage, ">|");
            yield return new ReportToolbarItem(ReportToolbarItemKind.Separator, "");
            yield return new ReportToolbarItem(ReportToolbarItemKind.PrintReport, "Štampaj");
            yield return new ReportToolbarItem(ReportToolbarItemKind.PrintPage, "Štampaj stranicu");
            yield return new ReportToolbarItem(ReportToolbarItemKind.Separator, "");
            yield return new ReportToolbarItem(ReportToolbarItemKind.SaveFormat, "HTML");
            yield return new ReportToolbarItem(ReportToolbarItemKind.SaveToDisk, "Sačuvaj");
            yield return new ReportToolbarItem(ReportToolbarItemKind.SaveToWindow, "Otvori u prozoru");
            yield return new ReportToolbarItem(ReportToolbarItemKind.Separator, "");
            yield return new ReportToolbarItem(ReportToolbarItemKind.Separator, "");
            yield return new ReportToolbarItem(ReportToolbarItemKind.Search, "Traži");
        }

        private string ViewerClientId()
        {
            if (ReportViewer != null) return ReportViewer.ClientID;
            if (ReportViewerID != "" && NamingContainer != null)
            {
                Control c = NamingContainer.FindControl(ReportViewerID);
                if (c != null) return c.ClientID;
            }
            return "";
        }

        protected override void RenderContents(HtmlTextWriter writer)
        {
            string doc = "document.getElementById(" + JsString(ViewerClientId()) + ")";
            string html = "(" + doc + "?" + doc + ".innerHTML:'')";
            string openWindow = "var w=window.open('','_blank');w.document.write('<html><head><meta charset=\"utf-8\"></head><body>'+" + html + "+'</body></html>');w.document.close();";
            bool separatorPending = false;
            foreach (var item in Items)
            {
                if (item.ItemKind == ReportToolbarItemKind.Separator) { separatorPending = true; continue; }
                writer.Write(separatorPending ? " | " : " ");
                separatorPending = false;
                string script = null;
                switch (item.ItemKind)
                {
                    case ReportToolbarItemKind.PrintReport:
                    case ReportToolbarItemKind.PrintPage:
                        script = openWindow + "w.print();"; break;
                    case ReportToolbarItemKind.SaveToWindow:
                        script = openWindow; break;
                    case ReportToolbarItemKind.SaveToDisk:
                        script = "var a=document.createElement('a');a.href=URL.createObjectURL(new Blob(['<html><head><meta charset=\"utf-8\"></head><body>'+" + html
                            + "+'</body></html>'],{type:'text/html'}));a.download='izvjestaj.html';document.body.appendChild(a);a.click();a.remove();"; break;
                    case ReportToolbarItemKind.Search:
                        script = "var t=prompt(" + JsString(item.Text) + ");if(t&&window.find)window.find(t);"; break;
                }
                if (script != null)
                {
                    writer.AddAttribute(HtmlTextWriterAttribute.Href, "#");
                    writer.AddAttribute(HtmlTextWriterAttribute.Onclick, script + "return false;");
                    writer.RenderBeginTag(HtmlTextWriterTag.A);
                    writer.WriteEncodedText(item.Text);
                    writer.RenderEndTag();
                }
                else
                {
                    writer.RenderBeginTag(HtmlTextWriterTag.Span);
                    writer.WriteEncodedText(item.Text);
                    writer.RenderEndTag();
                }
            }
        }
    }
}
