// Stand-in for the DevExpress ASPxHtmlEditor: the HTML text is edited in a plain textarea and posted back.
using System;
using System.Collections.Specialized;
using System.Web.UI;
using DevExpress.Web.ASPxClasses;

namespace DevExpress.Web.ASPxHtmlEditor
{
    // The text travels url-encoded in a hidden input named by UniqueID, so the markup does not trip request validation.
    public class ASPxHtmlEditor : ASPxWebControl, IPostBackDataHandler
    {
        public string Html { get { return (string)ViewState["Html"] ?? ""; } set { ViewState["Html"] = value; } }

        bool IPostBackDataHandler.LoadPostData(string postDataKey, NameValueCollection postCollection)
        {
            if (postCollection[postDataKey] != null) Html = Uri.UnescapeDataString(postCollection[postDataKey]);
            return false;
        }

        void IPostBackDataHandler.RaisePostDataChangedEvent() { }

        protected override void RenderContents(HtmlTextWriter writer)
        {
            Tag(writer, HtmlTextWriterTag.Input, null, "type", "hidden", "id", ClientID + "_S", "name", UniqueID, "value", Uri.EscapeDataString(Html));
            Tag(writer, HtmlTextWriterTag.Textarea, "\n" + Html, "rows", "12", "style", "width:100%",
                "oninput", "document.getElementById('" + ClientID + "_S').value=encodeURIComponent(this.value);");
        }
    }
}
