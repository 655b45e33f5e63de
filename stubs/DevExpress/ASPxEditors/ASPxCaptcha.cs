// Stand-in for the DevExpress ASPxCaptcha bot check: a plain stand-in showing a code kept in the session.
using System;
using System.Collections.Specialized;
using System.Web;
using System.Web.UI;
using DevExpress.Web.ASPxClasses;

namespace DevExpress.Web.ASPxEditors
{
    // Settings set in markup: <TextBox NullText="..." />, <RefreshButton Text="..." />.
    public class CaptchaTextBoxProperties
    {
        public string NullText { get; set; }
    }

    public class CaptchaRefreshButtonProperties
    {
        public string Text { get; set; }
    }

    // A new code is made at every render and kept in Session; the refresh link posts back to show another.
    public class ASPxCaptcha : ASPxWebControl, IPostBackDataHandler, IPostBackEventHandler
    {
        private readonly CaptchaTextBoxProperties textBox = new CaptchaTextBoxProperties();
        private readonly CaptchaRefreshButtonProperties refreshButton = new CaptchaRefreshButtonProperties { Text = "↻" };
        private static readonly Random random = new Random();
        private string typed;

        [PersistenceMode(PersistenceMode.InnerProperty)]
        public CaptchaTextBoxProperties TextBox { get { return textBox; } }

        [PersistenceMode(PersistenceMode.InnerProperty)]
        public CaptchaRefreshButtonProperties RefreshButton { get { return refreshButton; } }

        private string SessionKey { get { return "Captcha:" + UniqueID; } }

        public bool IsValid
        {
            get
            {
                string code = HttpContext.Current.Session[SessionKey] as string;
                return code != null && typed != null && string.Equals(typed.Replace(" ", ""), code, StringComparison.OrdinalIgnoreCase);
            }
        }

        bool IPostBackDataHandler.LoadPostData(string postDataKey, NameValueCollection postCollection)
        {
            typed = postCollection[postDataKey];
            return false;
        }

        void IPostBackDataHandler.RaisePostDataChangedEvent() { }

        void IPostBackEventHandler.RaisePostBackEvent(string eventArgument) { }

        protected override void RenderContents(HtmlTextWriter writer)
        {
            const string alphabet = "ABCDEFGHJKLMNPQRSTUVWXYZ23456789";
            var code = new char[5];
            lock (random) for (int i = 0; i < code.Length; i++) code[i] = alphabet[random.Next(alphabet.Length)];
            HttpContext.Current.Session[SessionKey] = new string(code);
            // The code is written out as plain text here, unlike DevExpress ASPxCaptcha, which
            // shows it drawn in a generated image.
            Tag(writer, HtmlTextWriterTag.Span, new string(code), "class", "dxcaCode", "style", "font-family:monospace;letter-spacing:4px;border:1px dashed #808080");
            writer.Write(" ");
            Tag(writer, HtmlTextWriterTag.A, refreshButton.Text, "href", "#", "onclick", PostBackScript("''") + "return false;");
            writer.Write("<br />");
            Tag(writer, HtmlTextWriterTag.Input, null, "id", ClientID + "_I", "name", UniqueID, "type", "text", "autocomplete", "off", "placeholder", textBox.NullText);
        }
    }
}
