// Stand-in for the DevExpress ASPxCallbackPanel, ASPxRoundPanel, ASPxPopupControl and ASPxLoadingPanel controls.
using System.Web.UI;
using DevExpress.Web.ASPxClasses;

namespace DevExpress.Web.ASPxPanel
{
    public class PanelContent : ContentControl
    {
    }

    public class ASPxPanelBase : ASPxWebControl, INamingContainer
    {
        private ContentControlCollection panelCollection;

        [PersistenceMode(PersistenceMode.InnerProperty)]
        public ContentControlCollection PanelCollection { get { return panelCollection ?? (panelCollection = new ContentControlCollection(Controls.Add)); } }
    }
}

namespace DevExpress.Web.ASPxCallbackPanel
{
    // cbp.PerformCallback(arg) posts back and raises Callback; EndCallback runs when the page loads again.
    public class ASPxCallbackPanel : DevExpress.Web.ASPxPanel.ASPxPanelBase, IPostBackEventHandler
    {
        public event CallbackEventHandlerBase Callback;

        /// <summary>
        /// PerformCallback does a full page postback, so the whole page reloads, unlike DevExpress,
        /// which updates only the panel through an asynchronous callback.
        /// </summary>
        protected override string ClientObjectMembers()
        {
            return "o.PerformCallback=function(a){" + PostBackScript("a==null?'':String(a)") + "};";
        }

        void IPostBackEventHandler.RaisePostBackEvent(string eventArgument)
        {
            CallbackRaised = true;
            if (Callback != null) Callback(this, new CallbackEventArgsBase(eventArgument ?? ""));
        }
    }
}

namespace DevExpress.Web.ASPxRoundPanel
{
    public class ASPxRoundPanel : DevExpress.Web.ASPxPanel.ASPxPanelBase
    {
        public string HeaderText { get { return (string)ViewState["HeaderText"] ?? ""; } set { ViewState["HeaderText"] = value; } }

        protected override void RenderContents(HtmlTextWriter writer)
        {
            AddStyles(writer, "border:1px solid #a0a0a0;border-radius:6px;padding:8px");
            writer.RenderBeginTag(HtmlTextWriterTag.Fieldset);
            if (HeaderText != "") Tag(writer, HtmlTextWriterTag.Legend, HeaderText);
            base.RenderContents(writer);
            writer.RenderEndTag();
        }
    }
}

namespace DevExpress.Web.ASPxPopupControl
{
    public class PopupControlContentControl : ContentControl
    {
    }

    // A hidden box centred in the window (over a shade when Modal); client Show(), Hide().
    public class ASPxPopupBase : ASPxWebControl, INamingContainer
    {
        public bool Modal { get { return (bool?)ViewState["Modal"] ?? false; } set { ViewState["Modal"] = value; } }

        protected override void AddAttributesToRender(HtmlTextWriter writer)
        {
            base.AddAttributesToRender(writer);
            AddStyles(writer, "display:none;position:fixed;left:50%;top:50%;transform:translate(-50%,-50%);z-index:10001;background-color:#fff;border:1px solid #808080;padding:8px");
        }

        protected override void Render(HtmlTextWriter writer)
        {
            if (Modal) writer.Write("<div id=\"" + ClientID + "_M\" style=\"display:none;position:fixed;left:0;top:0;right:0;bottom:0;z-index:10000;background:rgba(0,0,0,.3)\"></div>");
            base.Render(writer);
        }

        protected override string ClientObjectMembers()
        {
            return "o.Show=function(){this.Shade('');};o.Hide=function(){this.Shade('none');};"
                + "o.Shade=function(d){var m=document.getElementById(this.elementID+'_M');if(m)m.style.display=d;this.GetMainElement().style.display=d;};";
        }
    }

    public class ASPxPopupControl : ASPxPopupBase
    {
        private ContentControlCollection contentCollection;

        [PersistenceMode(PersistenceMode.InnerProperty)]
        public ContentControlCollection ContentCollection { get { return contentCollection ?? (contentCollection = new ContentControlCollection(Controls.Add)); } }

        public string HeaderText { get { return (string)ViewState["HeaderText"] ?? ""; } set { ViewState["HeaderText"] = value; } }
        public bool ShowHeader { get { return (bool?)ViewState["ShowHeader"] ?? true; } set { ViewState["ShowHeader"] = value; } }
        public bool ShowCloseButton { get { return (bool?)ViewState["ShowCloseButton"] ?? true; } set { ViewState["ShowCloseButton"] = value; } }
        public bool ShowOnPageLoad { get { return (bool?)ViewState["ShowOnPageLoad"] ?? false; } set { ViewState["ShowOnPageLoad"] = value; } }
        // Accepted for markup: the popup is always centred and closed by its button.
        public string PopupHorizontalAlign { get; set; }
        public string PopupVerticalAlign { get; set; }
        public string CloseAction { get; set; }

        protected override void RenderContents(HtmlTextWriter writer)
        {
            if (ShowHeader)
            {
                AddStyles(writer, "font-weight:bold;border-bottom:1px solid #c0c0c0;margin-bottom:6px");
                writer.RenderBeginTag(HtmlTextWriterTag.Div);
                if (ShowCloseButton)
                    Tag(writer, HtmlTextWriterTag.A, "×", "href", "#", "style", "float:right", "onclick", "window[" + JsString(ClientObjectName) + "].Hide();return false;");
                writer.WriteEncodedText(HeaderText);
                writer.RenderEndTag();
            }
            base.RenderContents(writer);
        }

        protected override string ClientObjectMembers()
        {
            return base.ClientObjectMembers() + (ShowOnPageLoad ? "dxAfterLoad(function(){o.Show();});" : "");
        }
    }
}

namespace DevExpress.Web.ASPxLoadingPanel
{
    public class ASPxLoadingPanel : DevExpress.Web.ASPxPopupControl.ASPxPopupBase
    {
        public string Text { get { return (string)ViewState["Text"] ?? "Loading…"; } set { ViewState["Text"] = value; } }

        /// <summary>
        /// Only the text is written, with no loading image, unlike DevExpress, which shows an image
        /// beside the text by default.
        /// </summary>
        protected override void RenderContents(HtmlTextWriter writer) { writer.WriteEncodedText(Text); }
    }
}
