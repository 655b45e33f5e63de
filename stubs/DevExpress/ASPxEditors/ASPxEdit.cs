// Stand-in for the DevExpress ASPxEdit, ASPxTextBox, ASPxMemo, ASPxLabel, ASPxHyperLink and ASPxImage controls.
using System;
using System.Collections.Specialized;
using System.Web.UI;
using DevExpress.Web.ASPxClasses;

namespace DevExpress.Web.ASPxEditors
{
    public class ASPxEditBase : ASPxWebControl
    {
        public ASPxEditBase() { }
        protected ASPxEditBase(HtmlTextWriterTag tag) : base(tag) { }

        public virtual object Value { get { return ViewState["Value"]; } set { ViewState["Value"] = value; } }
        public bool ReadOnly { get { return (bool?)ViewState["ReadOnly"] ?? false; } set { ViewState["ReadOnly"] = value; } }
    }

    // An editor whose input is named by UniqueID.
    public class ASPxEdit : ASPxEditBase, IPostBackDataHandler
    {
        /// <summary>
        /// This stub has no ValidationSettings or IsValid. DevExpress editors validate their value
        /// through those.
        /// </summary>
        public ASPxEdit() { }
        protected ASPxEdit(HtmlTextWriterTag tag) : base(tag) { }

        public bool AutoPostBack { get { return (bool?)ViewState["AutoPostBack"] ?? false; } set { ViewState["AutoPostBack"] = value; } }

        public event EventHandler ValueChanged;

        protected virtual bool LoadPostedText(string text) { return false; }

        bool IPostBackDataHandler.LoadPostData(string postDataKey, NameValueCollection postCollection)
        {
            string posted = postCollection[postDataKey];
            return posted != null && !ReadOnly && Enabled && LoadPostedText(posted);
        }

        void IPostBackDataHandler.RaisePostDataChangedEvent() { if (ValueChanged != null) ValueChanged(this, EventArgs.Empty); }

        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);
            Page.RegisterRequiresPostBack(this);
        }

        protected void AddInputAttributes(HtmlTextWriter writer, string changeEvent)
        {
            writer.AddAttribute(HtmlTextWriterAttribute.Name, UniqueID);
            if (ReadOnly) writer.AddAttribute(HtmlTextWriterAttribute.ReadOnly, "readonly");
            if (!IsEnabled) writer.AddAttribute(HtmlTextWriterAttribute.Disabled, "disabled");
            writer.AddAttribute("onchange", RaiseScript(changeEvent, null) + ";" + (AutoPostBack ? PostBackScript("''") : ""));
        }
    }

    public class ASPxTextEdit : ASPxEdit
    {
        public ASPxTextEdit() : base(HtmlTextWriterTag.Span) { }

        public string Text { get { return (string)ViewState["Text"] ?? ""; } set { ViewState["Text"] = value; } }
        public string NullText { get { return (string)ViewState["NullText"] ?? ""; } set { ViewState["NullText"] = value; } }
        public int MaxLength { get { return (int?)ViewState["MaxLength"] ?? 0; } set { ViewState["MaxLength"] = value; } }

        public override object Value
        {
            get { return Text == "" ? null : Text; }
            set { Text = Convert.ToString(value); }
        }

        protected override string DisplayStyle { get { return "inline-block"; } }

        protected override bool LoadPostedText(string text)
        {
            if (text == Text) return false;
            Text = text;
            return true;
        }

        protected override string ClientObjectMembers() { return "dxInputMembers(o);"; }

        protected void AddTextAttributes(HtmlTextWriter writer)
        {
            writer.AddAttribute(HtmlTextWriterAttribute.Id, ClientID + "_I");
            AddInputAttributes(writer, "ValueChanged");
            if (NullText != "") writer.AddAttribute("placeholder", NullText);
            if (MaxLength > 0) writer.AddAttribute(HtmlTextWriterAttribute.Maxlength, MaxLength.ToString());
            if (!Width.IsEmpty) AddStyles(writer, "width:100%;box-sizing:border-box");
        }
    }

    public class ASPxTextBox : ASPxTextEdit
    {
        public bool Password { get { return (bool?)ViewState["Password"] ?? false; } set { ViewState["Password"] = value; } }

        protected override void RenderContents(HtmlTextWriter writer)
        {
            AddTextAttributes(writer);
            Tag(writer, HtmlTextWriterTag.Input, null, "type", Password ? "password" : "text", "value", Password ? null : Text);
        }
    }

    public class ASPxMemo : ASPxTextEdit
    {
        public int Rows { get { return (int?)ViewState["Rows"] ?? 0; } set { ViewState["Rows"] = value; } }
        public int Columns { get { return (int?)ViewState["Columns"] ?? 0; } set { ViewState["Columns"] = value; } }

        protected override void RenderContents(HtmlTextWriter writer)
        {
            AddTextAttributes(writer);
            // The browser drops a leading new line.
            Tag(writer, HtmlTextWriterTag.Textarea, "\n" + Text, "rows", Rows > 0 ? Rows.ToString() : null, "cols", Columns > 0 ? Columns.ToString() : null);
        }
    }

    public class ASPxLabel : ASPxEditBase
    {
        public ASPxLabel() : base(HtmlTextWriterTag.Span) { }

        public string Text { get { return (string)ViewState["Text"] ?? ""; } set { ViewState["Text"] = value; } }
        public string AssociatedControlID { get { return (string)ViewState["ACID"] ?? ""; } set { ViewState["ACID"] = value; } }

        public override object Value { get { return Text; } set { Text = Convert.ToString(value); } }

        protected override HtmlTextWriterTag TagKey { get { return AssociatedControlID != "" ? HtmlTextWriterTag.Label : HtmlTextWriterTag.Span; } }

        protected override void AddAttributesToRender(HtmlTextWriter writer)
        {
            base.AddAttributesToRender(writer);
            Control target = AssociatedControlID != "" ? NamingContainer.FindControl(AssociatedControlID) : null;
            if (target != null) writer.AddAttribute(HtmlTextWriterAttribute.For, target.ClientID + (target is ASPxEdit ? "_I" : ""));
        }

        protected override void RenderContents(HtmlTextWriter writer) { writer.WriteEncodedText(Text); }

        protected override string ClientObjectMembers()
        {
            return "o.GetText=function(){return this.GetMainElement().textContent;};"
                + "o.SetText=function(t){this.GetMainElement().textContent=(t==null?'':t);};";
        }
    }

    // A link to NavigateUrl; with none it only raises the client Click event.
    public class ASPxHyperLink : ASPxEditBase
    {
        public ASPxHyperLink() : base(HtmlTextWriterTag.A) { }

        public string Text { get { return (string)ViewState["Text"] ?? ""; } set { ViewState["Text"] = value; } }
        public string NavigateUrl { get { return (string)ViewState["NavigateUrl"] ?? ""; } set { ViewState["NavigateUrl"] = value; } }

        protected override void AddAttributesToRender(HtmlTextWriter writer)
        {
            base.AddAttributesToRender(writer);
            writer.AddAttribute(HtmlTextWriterAttribute.Href, NavigateUrl != "" ? ResolveClientUrl(NavigateUrl) : "#");
            writer.AddAttribute(HtmlTextWriterAttribute.Onclick, RaiseScript("Click", "{htmlEvent:event}") + (NavigateUrl != "" ? ";" : ";return false;"));
        }

        protected override void RenderContents(HtmlTextWriter writer) { writer.WriteEncodedText(Text); }
    }

    public class ASPxImage : ASPxEditBase
    {
        public ASPxImage() : base(HtmlTextWriterTag.Img) { }

        public string ImageUrl { get { return (string)ViewState["ImageUrl"] ?? ""; } set { ViewState["ImageUrl"] = value; } }
        public string AlternateText { get { return (string)ViewState["AlternateText"] ?? ""; } set { ViewState["AlternateText"] = value; } }

        protected override void AddAttributesToRender(HtmlTextWriter writer)
        {
            base.AddAttributesToRender(writer);
            if (ImageUrl != "") writer.AddAttribute(HtmlTextWriterAttribute.Src, ResolveClientUrl(ImageUrl));
            writer.AddAttribute(HtmlTextWriterAttribute.Alt, AlternateText);
        }
    }
}
