// Stand-in for the DevExpress ASPxNewsControl: lists the rows of its data source as news items (header, date, text and a link to the full item).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace DevExpress.Web.ASPxNewsControl
{
    /// <summary>
    /// Binds DataSource / DataSourceID on every request (so field changes made in Page_Load apply)
    /// and renders each row: header (HeaderTextField), date (DateField), text (TextField) and a link
    /// (NavigateUrlField through NavigateUrlFormatString, e.g. "News.aspx?news_id={0}").
    /// </summary>
    public class ASPxNewsControl : DataBoundControl
    {
        private readonly List<string[]> items = new List<string[]>();

        public ASPxNewsControl() { }

        private string Get(string key, string fallback) { return (string)ViewState[key] ?? fallback; }

        public string HeaderTextField { get { return Get("HeaderTextField", "HeaderText"); } set { ViewState["HeaderTextField"] = value; } }
        public string TextField { get { return Get("TextField", "Text"); } set { ViewState["TextField"] = value; } }
        public string DateField { get { return Get("DateField", "Date"); } set { ViewState["DateField"] = value; } }
        public string NavigateUrlField { get { return Get("NavigateUrlField", "NavigateUrl"); } set { ViewState["NavigateUrlField"] = value; } }
        public string NavigateUrlFormatString { get { return Get("NavigateUrlFormatString", "{0}"); } set { ViewState["NavigateUrlFormatString"] = value; } }
        public string DateFormatString { get { return Get("DateFormatString", "d"); } set { ViewState["DateFormatString"] = value; } }
        public string TailText { get { return Get("TailText", "»"); } set { ViewState["TailText"] = value; } }
        public string ClientInstanceName { get { return Get("ClientInstanceName", ""); } set { ViewState["ClientInstanceName"] = value; } }

        /// <summary>Number of items shown (0: all).</summary>
        public int MaxItemCount
        {
            get { return (int?)ViewState["MaxItemCount"] ?? 0; }
            set { ViewState["MaxItemCount"] = value; }
        }

        protected override HtmlTextWriterTag TagKey { get { return HtmlTextWriterTag.Div; } }

        protected override void OnPreRender(EventArgs e)
        {
            RequiresDataBinding = true;
            base.OnPreRender(e);
        }

        private static object Field(object row, string field)
        {
            if (string.IsNullOrEmpty(field)) return null;
            try { return DataBinder.GetPropertyValue(row, field); }
            catch (HttpException) { return null; }
        }

        protected override void PerformDataBinding(IEnumerable data)
        {
            items.Clear();
            if (data == null) return;
            foreach (object row in data)
            {
                if (MaxItemCount > 0 && items.Count >= MaxItemCount) break;
                object date = Field(row, DateField);
                object url = Field(row, NavigateUrlField);
                items.Add(new[]
                {
                    Convert.ToString(Field(row, HeaderTextField)),
                    date is DateTime ? ((DateTime)date).ToString(DateFormatString) : Convert.ToString(date),
                    Convert.ToString(Field(row, TextField)),
                    url == null || url is DBNull ? "" : string.Format(NavigateUrlFormatString, url)
                });
            }
        }

        protected override void RenderContents(HtmlTextWriter writer)
        {
            foreach (string[] item in items)
            {
                writer.AddAttribute(HtmlTextWriterAttribute.Class, "dxncItem");
                writer.AddStyleAttribute("margin-bottom", "12px");
                writer.RenderBeginTag(HtmlTextWriterTag.Div);

                writer.AddAttribute(HtmlTextWriterAttribute.Class, "dxncItemHeader");
                writer.RenderBeginTag(HtmlTextWriterTag.H3);
                writer.WriteEncodedText(item[0]);
                writer.RenderEndTag();

                if (item[1] != "")
                {
                    writer.AddAttribute(HtmlTextWriterAttribute.Class, "dxncItemDate");
                    writer.RenderBeginTag(HtmlTextWriterTag.Div);
                    writer.WriteEncodedText(item[1]);
                    writer.RenderEndTag();
                }

                writer.AddAttribute(HtmlTextWriterAttribute.Class, "dxncItemContent");
                writer.RenderBeginTag(HtmlTextWriterTag.Div);
                writer.WriteEncodedText(item[2]);
                if (item[3] != "")
                {
                    writer.Write(" ");
                    writer.AddAttribute(HtmlTextWriterAttribute.Href, ResolveClientUrl(item[3]));
                    writer.AddAttribute(HtmlTextWriterAttribute.Class, "dxncItemTail");
                    writer.RenderBeginTag(HtmlTextWriterTag.A);
                    writer.WriteEncodedText(TailText);
                    writer.RenderEndTag();
                }
                writer.RenderEndTag();

                writer.RenderEndTag();
            }
        }
    }
}
