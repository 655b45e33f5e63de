// Stand-in for the DevExpress ASPxButton control: a button raising Click on the server through a postback (AutoPostBack, default true) after its client Click handler.
using System;
using System.Web.UI;
using DevExpress.Web.ASPxClasses;

namespace DevExpress.Web.ASPxEditors
{
    /// <summary>
    /// A button. In the browser the ClientSideEvents Click handler runs first with e.processOnServer = AutoPostBack;
    /// when it is left true the button posts back and Click is raised on the server.
    /// </summary>
    public class ASPxButton : ASPxWebControl, IPostBackEventHandler
    {
        public ASPxButton() : base(HtmlTextWriterTag.Input) { }

        public string Text
        {
            get { return (string)ViewState["Text"] ?? ""; }
            set { ViewState["Text"] = value; }
        }

        public bool AutoPostBack
        {
            get { return (bool?)ViewState["AutoPostBack"] ?? true; }
            set { ViewState["AutoPostBack"] = value; }
        }

        public bool CausesValidation
        {
            get { return (bool?)ViewState["CausesValidation"] ?? true; }
            set { ViewState["CausesValidation"] = value; }
        }

        public string ValidationGroup
        {
            get { return (string)ViewState["ValidationGroup"] ?? ""; }
            set { ViewState["ValidationGroup"] = value; }
        }

        public event EventHandler Click;

        protected override void AddAttributesToRender(HtmlTextWriter writer)
        {
            base.AddAttributesToRender(writer);
            writer.AddAttribute(HtmlTextWriterAttribute.Type, "button");
            writer.AddAttribute(HtmlTextWriterAttribute.Value, Text);
            if (!IsEnabled) writer.AddAttribute(HtmlTextWriterAttribute.Disabled, "disabled");
            writer.AddAttribute(HtmlTextWriterAttribute.Onclick,
                "var e=" + RaiseScript("Click", "{processOnServer:" + (AutoPostBack ? "true" : "false") + ",htmlEvent:event}")
                + ";if(e.processOnServer){" + PostBackScript("''") + "}return false;");
        }

        protected override string ClientObjectMembers()
        {
            return "o.DoClick=function(){var e=this.GetMainElement();if(e)e.click();};"
                + "o.SetText=function(t){var e=this.GetMainElement();if(e)e.value=t;};"
                + "o.GetText=function(){var e=this.GetMainElement();return e?e.value:'';};"
                + "o.SetEnabled=function(b){var e=this.GetMainElement();if(e)e.disabled=!b;};";
        }

        void IPostBackEventHandler.RaisePostBackEvent(string eventArgument)
        {
            if (CausesValidation && Page != null) Page.Validate(ValidationGroup);
            if (Click != null) Click(this, EventArgs.Empty);
        }
    }
}
