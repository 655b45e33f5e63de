// Stand-in for the DevExpress ASPxHtmlEditor: the HTML text is edited in a plain textarea and posted back.
using System;
using System.Collections.Specialized;
using System.Web.UI;
using DevExpress.Web.ASPxClasses;

namespace DevExpress.Web.ASPxHtmlEditor
{
    /// <summary>
    /// Html is edited as source text in a textarea; its text travels url-encoded in a hidden input
    /// named by UniqueID (so the markup does not trip request validation). Client: GetHtml(), SetHtml(h).
    /// </summary>
    public class ASPxHtmlEditor : ASPxWebControl, IPostBackDataHandler
    {
        public string Html
        {
            get { return (string)ViewState["Html"] ?? ""; }
            set { ViewState["Html"] = value; }
        }

        public event EventHandler HtmlChanged;

        bool IPostBackDataHandler.LoadPostData(string postDataKey, NameValueCollection postCollection)
        {
            string posted = postCollection[postDataKey];
            if (posted == null) return false;
            posted = Uri.UnescapeDataString(posted);
            if (posted == Html) return false;
            Html = posted;
            return true;
        }

        void IPostBackDataHandler.RaisePostDataChangedEvent()
        {
            if (HtmlChanged != null) HtmlChanged(this, EventArgs.Empty);
        }

        protected override void RenderContents(HtmlTextWriter writer)
        {
            writer.AddAttribute(HtmlTextWriterAttribute.Type, "hidden");
            writer.AddAttribute(HtmlTextWriterAttribute.Id, ClientID + "_S");
            writer.AddAttribute(HtmlTextWriterAttribute.Name, UniqueID);
            writer.AddAttribute(HtmlTextWriterAttribute.Value, Uri.EscapeDataString(Html));
            writer.RenderBeginTag(HtmlTextWriterTag.Input);
            writer.RenderEndTag();

            writer.AddAttribute(HtmlTextWriterAttribute.Id, ClientID + "_I");
            writer.AddAttribute("oninput", "document.getElementById('" + ClientID + "_S').value=encodeURIComponent(this.value);");
            writer.AddAttribute(HtmlTextWriterAttribute.Rows, "12");
            writer.AddStyleAttribute(HtmlTextWriterStyle.Width, "100%");
            if (!Height.IsEmpty) writer.AddStyleAttribute(HtmlTextWriterStyle.Height, "100%");
            writer.AddStyleAttribute("box-sizing", "border-box");
            writer.AddStyleAttribute("font-family", "monospace");
            writer.RenderBeginTag(HtmlTextWriterTag.Textarea);
            writer.Write("\n");
            writer.WriteEncodedText(Html);
            writer.RenderEndTag();
        }

        protected override string ClientObjectMembers()
        {
            return "dxInputMembers(o);o.GetHtml=o.GetText;"
                + "o.SetHtml=function(h){this.SetText(h);document.getElementById(this.elementID+'_S').value=encodeURIComponent(h==null?'':h);};o.SetValue=o.SetHtml;";
        }
    }
}
