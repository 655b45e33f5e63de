// Stand-in for the DevExpress ASPxObjectContainer control: a plain link to the file at ObjectUrl.
using System.Web.UI;
using DevExpress.Web.ASPxClasses;

namespace DevExpress.Web.ASPxObjectContainer
{
    public class ASPxObjectContainer : ASPxWebControl
    {
        public string ObjectUrl { get { return (string)ViewState["ObjectUrl"] ?? ""; } set { ViewState["ObjectUrl"] = value; } }
        public string AlternateText { get { return (string)ViewState["AlternateText"] ?? ""; } set { ViewState["AlternateText"] = value; } }

        protected override void RenderContents(HtmlTextWriter writer)
        {
            // Nothing is embedded here, unlike DevExpress, which places the object itself in the
            // page.
            if (ObjectUrl != "") Tag(writer, HtmlTextWriterTag.A, AlternateText != "" ? AlternateText : ObjectUrl, "href", ResolveClientUrl(ObjectUrl));
        }
    }
}
