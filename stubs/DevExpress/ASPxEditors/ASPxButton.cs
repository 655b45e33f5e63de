// Stand-in for the DevExpress ASPxButton control: a button posting back to raise Click.
using System;
using System.Web.UI;
using DevExpress.Web.ASPxClasses;

namespace DevExpress.Web.ASPxEditors
{
    public class ASPxButton : ASPxWebControl, IPostBackEventHandler
    {
        public ASPxButton() : base(HtmlTextWriterTag.Input) { }

        public string Text { get { return (string)ViewState["Text"] ?? ""; } set { ViewState["Text"] = value; } }
        public bool AutoPostBack { get { return (bool?)ViewState["AutoPostBack"] ?? true; } set { ViewState["AutoPostBack"] = value; } }

        public event EventHandler Click;

        /// <summary>
        /// Renders one plain input here; DevExpress's ASPxButton renders its own styled markup.
        /// </summary>
        protected override void AddAttributesToRender(HtmlTextWriter writer)
        {
            base.AddAttributesToRender(writer);
            writer.AddAttribute(HtmlTextWriterAttribute.Type, "button");
            writer.AddAttribute(HtmlTextWriterAttribute.Value, Text);
            writer.AddAttribute(HtmlTextWriterAttribute.Onclick, "var e=" + RaiseScript("Click", "{processOnServer:" + (AutoPostBack ? "true" : "false") + "}")
                + ";if(e.processOnServer){" + PostBackScript("''") + "}return false;");
        }

        void IPostBackEventHandler.RaisePostBackEvent(string eventArgument)
        {
            if (Click != null) Click(this, EventArgs.Empty);
        }
    }
}
