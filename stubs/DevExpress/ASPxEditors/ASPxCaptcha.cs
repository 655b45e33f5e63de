// Stand-in for the DevExpress ASPxCaptcha bot check: a plain stand-in that shows a random code as text with a text box; IsValid compares what was typed with the code kept in the session.
using System;
using System.Collections.Specialized;
using System.Security.Cryptography;
using System.Text;
using System.Web;
using System.Web.UI;
using DevExpress.Web.ASPxClasses;

namespace DevExpress.Web.ASPxEditors
{
    /// <summary>Settings of the captcha's text box.</summary>
    public class CaptchaTextBoxProperties
    {
        public CaptchaTextBoxProperties() { NullText = ""; }
        public string NullText { get; set; }
        public string Position { get; set; }
    }

    /// <summary>Settings of the "show another code" link.</summary>
    public class CaptchaRefreshButtonProperties
    {
        public CaptchaRefreshButtonProperties() { Text = "↻"; Visible = true; }
        public string Text { get; set; }
        public bool Visible { get; set; }
    }

    /// <summary>
    /// A new code is made at every render and kept in Session; the code typed in the text box
    /// (posted under UniqueID) is compared, ignoring case and spaces, with the code kept from the
    /// previous render. The refresh link shows another code on the client by posting back nothing else.
    /// </summary>
    public class ASPxCaptcha : ASPxWebControl, IPostBackDataHandler, IPostBackEventHandler
    {
        private const string Alphabet = "ABCDEFGHJKLMNPQRSTUVWXYZ23456789";
        private CaptchaTextBoxProperties textBox;
        private CaptchaRefreshButtonProperties refreshButton;
        private string typed;

        [PersistenceMode(PersistenceMode.InnerProperty)]
        public CaptchaTextBoxProperties TextBox { get { return textBox ?? (textBox = new CaptchaTextBoxProperties()); } }

        [PersistenceMode(PersistenceMode.InnerProperty)]
        public CaptchaRefreshButtonProperties RefreshButton { get { return refreshButton ?? (refreshButton = new CaptchaRefreshButtonProperties()); } }

        public int CodeLength
        {
            get { return (int?)ViewState["CodeLength"] ?? 5; }
            set { ViewState["CodeLength"] = value; }
        }

        private string SessionKey { get { return "Captcha:" + UniqueID; } }

        /// <summary>True when the code typed matches the code shown on the previous render.</summary>
        public bool IsValid
        {
            get
            {
                var session = HttpContext.Current != null ? HttpContext.Current.Session : null;
                string code = session != null ? session[SessionKey] as string : null;
                if (string.IsNullOrEmpty(code) || typed == null) return false;
                return string.Equals(typed.Replace(" ", ""), code, StringComparison.OrdinalIgnoreCase);
            }
        }

        bool IPostBackDataHandler.LoadPostData(string postDataKey, NameValueCollection postCollection)
        {
            typed = postCollection[postDataKey];
            return false;
        }

        void IPostBackDataHandler.RaisePostDataChangedEvent() { }

        // The refresh link's postback only renders the page again.
        void IPostBackEventHandler.RaisePostBackEvent(string eventArgument) { }

        private string NewCode()
        {
            var bytes = new byte[CodeLength];
            using (var rng = RandomNumberGenerator.Create()) rng.GetBytes(bytes);
            var sb = new StringBuilder();
            foreach (byte b in bytes) sb.Append(Alphabet[b % Alphabet.Length]);
            return sb.ToString();
        }

        protected override void RenderContents(HtmlTextWriter writer)
        {
            string code = NewCode();
            if (HttpContext.Current != null && HttpContext.Current.Session != null) HttpContext.Current.Session[SessionKey] = code;

            writer.AddAttribute(HtmlTextWriterAttribute.Id, ClientID + "_C");
            writer.AddAttribute(HtmlTextWriterAttribute.Class, "dxcaCode");
            writer.AddStyleAttribute("font-family", "monospace");
            writer.AddStyleAttribute("font-size", "1.4em");
            writer.AddStyleAttribute("letter-spacing", "4px");
            writer.AddStyleAttribute("padding", "2px 6px");
            writer.AddStyleAttribute("border", "1px dashed #808080");
            writer.AddStyleAttribute("user-select", "none");
            writer.RenderBeginTag(HtmlTextWriterTag.Span);
            writer.WriteEncodedText(code);
            writer.RenderEndTag();

            if (RefreshButton.Visible)
            {
                writer.Write(" ");
                writer.AddAttribute(HtmlTextWriterAttribute.Href, "#");
                writer.AddAttribute(HtmlTextWriterAttribute.Onclick, "window[" + JsString(ClientObjectName) + "].Refresh();return false;");
                writer.RenderBeginTag(HtmlTextWriterTag.A);
                writer.WriteEncodedText(RefreshButton.Text);
                writer.RenderEndTag();
            }

            writer.AddStyleAttribute(HtmlTextWriterStyle.Display, "block");
            writer.AddStyleAttribute("margin-top", "4px");
            writer.RenderBeginTag(HtmlTextWriterTag.Span);
            writer.AddAttribute(HtmlTextWriterAttribute.Id, ClientID + "_I");
            writer.AddAttribute(HtmlTextWriterAttribute.Name, UniqueID);
            writer.AddAttribute(HtmlTextWriterAttribute.Type, "text");
            writer.AddAttribute("autocomplete", "off");
            if (TextBox.NullText != "") writer.AddAttribute("placeholder", TextBox.NullText);
            writer.RenderBeginTag(HtmlTextWriterTag.Input);
            writer.RenderEndTag();
            writer.RenderEndTag();
        }

        protected override string ClientObjectMembers()
        {
            // Refresh posts the page back without raising anything; the new render shows a new code.
            return "dxInputMembers(o);o.Refresh=function(){" + PostBackScript("''") + "};";
        }
    }
}
