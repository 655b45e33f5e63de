// Stand-in for the DevExpress ASPxNewsControl: the rows of its data source as news items.
using System;
using System.Collections;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web;

namespace DevExpress.Web.ASPxNewsControl
{
    // Binds on every request (so field changes made in Page_Load apply); the link is NavigateUrlFormatString of NavigateUrlField.
    public class ASPxNewsControl : DataBoundControl
    {
        private IEnumerable rows;

        public string HeaderTextField { get; set; }
        public string TextField { get; set; }
        public string DateField { get; set; }
        public string NavigateUrlField { get; set; }
        public string NavigateUrlFormatString { get; set; }
        public string DateFormatString { get; set; }
        public string TailText { get; set; }
        public string ClientInstanceName { get; set; }
        public int MaxItemCount { get; set; }

        protected override HtmlTextWriterTag TagKey { get { return HtmlTextWriterTag.Div; } }

        protected override void OnPreRender(EventArgs e)
        {
            RequiresDataBinding = true;
            base.OnPreRender(e);
        }

        protected override void PerformDataBinding(IEnumerable data) { rows = data; }

        private static string Field(object row, string field, string format = null)
        {
            return string.IsNullOrEmpty(field) ? "" : DataBinder.Eval(row, field, format == null ? "{0}" : "{0:" + format + "}");
        }

        protected override void RenderContents(HtmlTextWriter writer)
        {
            if (rows == null) return;
            int count = 0;
            foreach (object row in rows)
            {
                if (MaxItemCount > 0 && count++ >= MaxItemCount) break;
                string url = Field(row, NavigateUrlField);
                writer.Write("<div><h3>" + HttpUtility.HtmlEncode(Field(row, HeaderTextField)) + "</h3><div>" + HttpUtility.HtmlEncode(Field(row, DateField, DateFormatString))
                    + "</div>" + HttpUtility.HtmlEncode(Field(row, TextField)) + " " + (url == "" ? "" : "<a href=\"" + HttpUtility.HtmlAttributeEncode(ResolveClientUrl(string.Format(NavigateUrlFormatString ?? "{0}", url)))
                    + "\">" + HttpUtility.HtmlEncode(TailText ?? "»") + "</a>") + "</div>");
            }
        }
    }
}
