// Stand-in for the DevExpress ASPxPopupControl: a hidden box (optionally over a modal shade) with a header and its content controls, shown and hidden from script.
using System.Web.UI;
using DevExpress.Web.ASPxClasses;

namespace DevExpress.Web.ASPxPopupControl
{
    /// <summary>Content of a popup (markup: &lt;ContentCollection&gt;&lt;dx:PopupControlContentControl runat="server"&gt;...).</summary>
    public class PopupControlContentControl : ContentControl
    {
    }

    /// <summary>
    /// A popup window rendered hidden in the page, centred in the window. Client: Show(), Hide(),
    /// IsVisible(), SetHeaderText(t), GetHeaderText(); events PopUp/Shown on show, Closing/CloseUp on hide.
    /// ShowOnPageLoad shows it when the page loads.
    /// </summary>
    [ParseChildren(true), PersistChildren(false)]
    public class ASPxPopupControl : ASPxWebControl, INamingContainer
    {
        private ContentControlCollection contentCollection;

        [PersistenceMode(PersistenceMode.InnerProperty)]
        public ContentControlCollection ContentCollection
        {
            get { return contentCollection ?? (contentCollection = new ContentControlCollection(this)); }
        }

        public string HeaderText
        {
            get { return (string)ViewState["HeaderText"] ?? ""; }
            set { ViewState["HeaderText"] = value; }
        }

        public bool ShowHeader
        {
            get { return (bool?)ViewState["ShowHeader"] ?? true; }
            set { ViewState["ShowHeader"] = value; }
        }

        public bool ShowCloseButton
        {
            get { return (bool?)ViewState["ShowCloseButton"] ?? true; }
            set { ViewState["ShowCloseButton"] = value; }
        }

        public bool Modal
        {
            get { return (bool?)ViewState["Modal"] ?? false; }
            set { ViewState["Modal"] = value; }
        }

        public bool ShowOnPageLoad
        {
            get { return (bool?)ViewState["ShowOnPageLoad"] ?? false; }
            set { ViewState["ShowOnPageLoad"] = value; }
        }

        /// <summary>Accepted for markup; the popup is always centred in the window.</summary>
        public string PopupHorizontalAlign { get; set; }

        /// <summary>Accepted for markup; the popup is always centred in the window.</summary>
        public string PopupVerticalAlign { get; set; }

        public string CloseAction { get; set; }

        public bool AllowDragging { get; set; }

        protected override void AddAttributesToRender(HtmlTextWriter writer)
        {
            base.AddAttributesToRender(writer);
            writer.AddStyleAttribute(HtmlTextWriterStyle.Display, "none");
            writer.AddStyleAttribute(HtmlTextWriterStyle.Position, "fixed");
            writer.AddStyleAttribute(HtmlTextWriterStyle.Left, "50%");
            writer.AddStyleAttribute(HtmlTextWriterStyle.Top, "50%");
            writer.AddStyleAttribute("transform", "translate(-50%,-50%)");
            writer.AddStyleAttribute(HtmlTextWriterStyle.ZIndex, "10001");
            writer.AddStyleAttribute(HtmlTextWriterStyle.BackgroundColor, "#fff");
            writer.AddStyleAttribute("border", "1px solid #808080");
            writer.AddStyleAttribute("box-shadow", "2px 2px 8px rgba(0,0,0,.4)");
        }

        protected override void Render(HtmlTextWriter writer)
        {
            if (Modal)
                writer.Write("<div id=\"" + ClientID + "_M\" style=\"display:none;position:fixed;left:0;top:0;right:0;bottom:0;z-index:10000;background:rgba(0,0,0,.3)\"></div>");
            base.Render(writer);
        }

        protected override void RenderContents(HtmlTextWriter writer)
        {
            if (ShowHeader)
            {
                writer.AddStyleAttribute("padding", "4px 8px");
                writer.AddStyleAttribute("font-weight", "bold");
                writer.AddStyleAttribute("border-bottom", "1px solid #c0c0c0");
                writer.RenderBeginTag(HtmlTextWriterTag.Div);
                if (ShowCloseButton)
                {
                    writer.AddAttribute(HtmlTextWriterAttribute.Href, "#");
                    writer.AddAttribute(HtmlTextWriterAttribute.Onclick, "window[" + JsString(ClientObjectName) + "].Hide();return false;");
                    writer.AddStyleAttribute("float", "right");
                    writer.AddStyleAttribute("text-decoration", "none");
                    writer.AddStyleAttribute("margin-left", "12px");
                    writer.RenderBeginTag(HtmlTextWriterTag.A);
                    writer.Write("&times;");
                    writer.RenderEndTag();
                }
                writer.AddAttribute(HtmlTextWriterAttribute.Id, ClientID + "_H");
                writer.RenderBeginTag(HtmlTextWriterTag.Span);
                writer.WriteEncodedText(HeaderText);
                writer.RenderEndTag();
                writer.RenderEndTag();
            }
            writer.AddAttribute(HtmlTextWriterAttribute.Id, ClientID + "_C");
            writer.AddStyleAttribute("padding", "8px");
            writer.RenderBeginTag(HtmlTextWriterTag.Div);
            base.RenderContents(writer);
            writer.RenderEndTag();
        }

        protected override string ClientObjectMembers()
        {
            return "o.Show=function(){this.RaiseEvent('PopUp');var m=document.getElementById(this.elementID+'_M');if(m)m.style.display='';this.GetMainElement().style.display='';this.RaiseEvent('Shown');};"
                + "o.Hide=function(){var c=this.RaiseEvent('Closing',{cancel:false});if(c.cancel)return;var m=document.getElementById(this.elementID+'_M');if(m)m.style.display='none';this.GetMainElement().style.display='none';this.RaiseEvent('CloseUp');};"
                + "o.IsVisible=function(){return this.GetMainElement().style.display!='none';};"
                + "o.SetHeaderText=function(t){var h=document.getElementById(this.elementID+'_H');if(h)h.textContent=t;};"
                + "o.GetHeaderText=function(){var h=document.getElementById(this.elementID+'_H');return h?h.textContent:'';};"
                + "o.SetContentHtml=function(h){document.getElementById(this.elementID+'_C').innerHTML=h;};"
                + (ShowOnPageLoad ? "dxAfterLoad(function(){o.Show();});" : "");
        }
    }
}
