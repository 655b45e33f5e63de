// Stand-in for the DevExpress ASPxEditBase and ASPxEdit editor bases: an editor is a rendered input whose posted value is kept across postbacks.
using System;
using System.Collections.Specialized;
using System.Web.UI;
using DevExpress.Web.ASPxClasses;

namespace DevExpress.Web.ASPxEditors
{
    /// <summary>Base of all editors.</summary>
    public class ASPxEditBase : ASPxWebControl
    {
        public ASPxEditBase() { }
        protected ASPxEditBase(HtmlTextWriterTag tag) : base(tag) { }

        /// <summary>Value of the editor (its text for text editors).</summary>
        public virtual object Value
        {
            get { return ViewState["Value"]; }
            set { ViewState["Value"] = value; }
        }

        public bool ReadOnly
        {
            get { return (bool?)ViewState["ReadOnly"] ?? false; }
            set { ViewState["ReadOnly"] = value; }
        }
    }

    /// <summary>
    /// Editor with a posted input named by UniqueID: the posted text is read back in LoadPostData,
    /// so the value survives postbacks; when nothing is posted (control hidden) ViewState keeps it.
    /// </summary>
    public class ASPxEdit : ASPxEditBase, IPostBackDataHandler
    {
        public ASPxEdit() { }
        protected ASPxEdit(HtmlTextWriterTag tag) : base(tag) { }

        public bool AutoPostBack
        {
            get { return (bool?)ViewState["AutoPostBack"] ?? false; }
            set { ViewState["AutoPostBack"] = value; }
        }

        public event EventHandler ValueChanged;

        /// <summary>Takes the posted text; returns true when the value changed.</summary>
        protected virtual bool LoadPostedText(string text) { return false; }

        bool IPostBackDataHandler.LoadPostData(string postDataKey, NameValueCollection postCollection)
        {
            string posted = postCollection[postDataKey];
            if (posted == null || ReadOnly || !Enabled) return false;
            return LoadPostedText(posted);
        }

        void IPostBackDataHandler.RaisePostDataChangedEvent()
        {
            OnValueChanged(EventArgs.Empty);
        }

        protected virtual void OnValueChanged(EventArgs e)
        {
            if (ValueChanged != null) ValueChanged(this, e);
        }

        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);
            if (Page != null) Page.RegisterRequiresPostBack(this);
        }

        /// <summary>Attributes common to the rendered input: name, disabled, read only, change script.</summary>
        protected void AddInputAttributes(HtmlTextWriter writer, string changeEvent)
        {
            writer.AddAttribute(HtmlTextWriterAttribute.Name, UniqueID);
            if (ReadOnly) writer.AddAttribute(HtmlTextWriterAttribute.ReadOnly, "readonly");
            if (!IsEnabled) writer.AddAttribute(HtmlTextWriterAttribute.Disabled, "disabled");
            string script = RaiseScript(changeEvent, null) + ";" + RaiseScript("ValueChanged", null) + ";";
            if (AutoPostBack) script += PostBackScript("''");
            writer.AddAttribute("onchange", script);
            writer.AddAttribute("onkeydown", RaiseScript("KeyDown", "{htmlEvent:event}"));
            writer.AddAttribute("onkeypress", RaiseScript("KeyPress", "{htmlEvent:event}"));
            writer.AddAttribute("onfocus", RaiseScript("GotFocus", null));
            writer.AddAttribute("onblur", RaiseScript("LostFocus", null));
        }

        /// <summary>Client members reading and writing the input (element id = ClientID + "_I").</summary>
        protected string InputClientMembers()
        {
            return "dxInputMembers(o);";
        }
    }
}
