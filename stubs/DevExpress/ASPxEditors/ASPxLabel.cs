// Stand-in for the DevExpress ASPxLabel, ASPxHyperLink and ASPxImage controls: a span, a link and an image.
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace DevExpress.Web.ASPxEditors
{
    /// <summary>Text shown in a span.</summary>
    public class ASPxLabel : ASPxEditBase
    {
        public ASPxLabel() : base(HtmlTextWriterTag.Span) { }

        public string Text
        {
            get { return (string)ViewState["Text"] ?? ""; }
            set { ViewState["Text"] = value; }
        }

        public override object Value
        {
            get { return Text; }
            set { Text = value == null ? "" : value.ToString(); }
        }

        /// <summary>When false the text is written as HTML.</summary>
        public bool EncodeHtml
        {
            get { return (bool?)ViewState["EncodeHtml"] ?? true; }
            set { ViewState["EncodeHtml"] = value; }
        }

        /// <summary>ID of the editor this label names (rendered as a label element's for).</summary>
        public string AssociatedControlID
        {
            get { return (string)ViewState["AssociatedControlID"] ?? ""; }
            set { ViewState["AssociatedControlID"] = value; }
        }

        protected override HtmlTextWriterTag TagKey
        {
            get { return AssociatedControlID != "" ? HtmlTextWriterTag.Label : HtmlTextWriterTag.Span; }
        }

        protected override void AddAttributesToRender(HtmlTextWriter writer)
        {
            base.AddAttributesToRender(writer);
            if (AssociatedControlID != "")
            {
                Control target = NamingContainer.FindControl(AssociatedControlID);
                if (target != null) writer.AddAttribute(HtmlTextWriterAttribute.For, target.ClientID + (target is ASPxEdit ? "_I" : ""));
            }
        }

        protected override void RenderContents(HtmlTextWriter writer)
        {
            if (EncodeHtml) writer.WriteEncodedText(Text); else writer.Write(Text);
        }

        protected override string ClientObjectMembers()
        {
            return "o.GetText=function(){var e=this.GetMainElement();return e?(e.textContent||''):'';};"
                + "o.SetText=function(t){var e=this.GetMainElement();if(e)e.textContent=(t==null?'':t);};"
                + "o.GetValue=o.GetText;o.SetValue=o.SetText;";
        }
    }

    /// <summary>A link: Text (or ImageUrl) pointing to NavigateUrl; the client Click event runs on click.</summary>
    public class ASPxHyperLink : ASPxEditBase
    {
        public ASPxHyperLink() : base(HtmlTextWriterTag.A) { }

        public string Text
        {
            get { return (string)ViewState["Text"] ?? ""; }
            set { ViewState["Text"] = value; }
        }

        public string NavigateUrl
        {
            get { return (string)ViewState["NavigateUrl"] ?? ""; }
            set { ViewState["NavigateUrl"] = value; }
        }

        public string Target
        {
            get { return (string)ViewState["Target"] ?? ""; }
            set { ViewState["Target"] = value; }
        }

        public string ImageUrl
        {
            get { return (string)ViewState["ImageUrl"] ?? ""; }
            set { ViewState["ImageUrl"] = value; }
        }

        public override object Value
        {
            get { return NavigateUrl; }
            set { NavigateUrl = value == null ? "" : value.ToString(); }
        }

        protected override void AddAttributesToRender(HtmlTextWriter writer)
        {
            base.AddAttributesToRender(writer);
            if (NavigateUrl != "")
            {
                writer.AddAttribute(HtmlTextWriterAttribute.Href, ResolveClientUrl(NavigateUrl));
                if (Target != "") writer.AddAttribute(HtmlTextWriterAttribute.Target, Target);
                writer.AddAttribute(HtmlTextWriterAttribute.Onclick, RaiseScript("Click", "{htmlEvent:event}") + ";");
            }
            else
            {
                writer.AddAttribute(HtmlTextWriterAttribute.Href, "#");
                writer.AddAttribute(HtmlTextWriterAttribute.Onclick, RaiseScript("Click", "{htmlEvent:event}") + ";return false;");
            }
        }

        protected override void RenderContents(HtmlTextWriter writer)
        {
            if (ImageUrl != "")
            {
                writer.AddAttribute(HtmlTextWriterAttribute.Src, ResolveClientUrl(ImageUrl));
                writer.AddAttribute(HtmlTextWriterAttribute.Alt, Text);
                writer.AddStyleAttribute(HtmlTextWriterStyle.BorderWidth, "0");
                writer.RenderBeginTag(HtmlTextWriterTag.Img);
                writer.RenderEndTag();
            }
            else writer.WriteEncodedText(Text);
        }

        protected override string ClientObjectMembers()
        {
            return "o.GetText=function(){var e=this.GetMainElement();return e?(e.textContent||''):'';};"
                + "o.SetText=function(t){var e=this.GetMainElement();if(e)e.textContent=(t==null?'':t);};"
                + "o.GetNavigateUrl=function(){var e=this.GetMainElement();return e?e.getAttribute('href'):'';};"
                + "o.SetNavigateUrl=function(u){var e=this.GetMainElement();if(e)e.setAttribute('href',u);};";
        }
    }

    /// <summary>An image.</summary>
    public class ASPxImage : ASPxEditBase
    {
        public ASPxImage() : base(HtmlTextWriterTag.Img) { }

        public string ImageUrl
        {
            get { return (string)ViewState["ImageUrl"] ?? ""; }
            set { ViewState["ImageUrl"] = value; }
        }

        public string AlternateText
        {
            get { return (string)ViewState["AlternateText"] ?? ""; }
            set { ViewState["AlternateText"] = value; }
        }

        public override object Value
        {
            get { return ImageUrl; }
            set { ImageUrl = value == null ? "" : value.ToString(); }
        }

        protected override void AddAttributesToRender(HtmlTextWriter writer)
        {
            base.AddAttributesToRender(writer);
            if (ImageUrl != "") writer.AddAttribute(HtmlTextWriterAttribute.Src, ResolveClientUrl(ImageUrl));
            writer.AddAttribute(HtmlTextWriterAttribute.Alt, AlternateText);
            writer.AddAttribute(HtmlTextWriterAttribute.Onclick, RaiseScript("Click", "{htmlEvent:event}") + ";");
        }

        protected override string ClientObjectMembers()
        {
            return "o.GetImageUrl=function(){var e=this.GetMainElement();return e?e.src:'';};"
                + "o.SetImageUrl=function(u){var e=this.GetMainElement();if(e)e.src=u;};";
        }
    }
}
