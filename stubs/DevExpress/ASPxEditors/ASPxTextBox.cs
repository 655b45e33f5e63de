// Stand-in for the DevExpress ASPxTextBox and ASPxMemo editors: a text input or textarea whose posted text is kept across postbacks.
using System;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace DevExpress.Web.ASPxEditors
{
    /// <summary>Base of the text editors: Text is the value.</summary>
    public class ASPxTextEdit : ASPxEdit
    {
        public ASPxTextEdit() : base(HtmlTextWriterTag.Span) { }

        public virtual string Text
        {
            get { return (string)ViewState["Text"] ?? ""; }
            set { ViewState["Text"] = value; }
        }

        protected override string DisplayStyle { get { return "inline-block"; } }

        public override object Value
        {
            get { return Text == "" ? null : Text; }
            set { Text = value == null ? "" : Convert.ToString(value); }
        }

        /// <summary>Hint shown in the empty editor (placeholder).</summary>
        public string NullText
        {
            get { return (string)ViewState["NullText"] ?? ""; }
            set { ViewState["NullText"] = value; }
        }

        public int MaxLength
        {
            get { return (int?)ViewState["MaxLength"] ?? 0; }
            set { ViewState["MaxLength"] = value; }
        }

        protected override bool LoadPostedText(string text)
        {
            if (text == Text) return false;
            Text = text;
            return true;
        }

        protected override string ClientObjectMembers()
        {
            return InputClientMembers();
        }

        protected void AddTextAttributes(HtmlTextWriter writer)
        {
            writer.AddAttribute(HtmlTextWriterAttribute.Id, ClientID + "_I");
            AddInputAttributes(writer, "TextChanged");
            if (NullText != "") writer.AddAttribute("placeholder", NullText);
            if (MaxLength > 0) writer.AddAttribute(HtmlTextWriterAttribute.Maxlength, MaxLength.ToString());
            if (!Width.IsEmpty) writer.AddStyleAttribute(HtmlTextWriterStyle.Width, "100%");
            if (!Height.IsEmpty) writer.AddStyleAttribute(HtmlTextWriterStyle.Height, "100%");
            writer.AddStyleAttribute("box-sizing", "border-box");
        }
    }

    /// <summary>One-line text editor; Password renders a password input (its text is not sent back to the browser).</summary>
    public class ASPxTextBox : ASPxTextEdit
    {
        public bool Password
        {
            get { return (bool?)ViewState["Password"] ?? false; }
            set { ViewState["Password"] = value; }
        }


        protected override void RenderContents(HtmlTextWriter writer)
        {
            AddTextAttributes(writer);
            writer.AddAttribute(HtmlTextWriterAttribute.Type, Password ? "password" : "text");
            if (!Password) writer.AddAttribute(HtmlTextWriterAttribute.Value, Text);
            writer.RenderBeginTag(HtmlTextWriterTag.Input);
            writer.RenderEndTag();
        }
    }

    /// <summary>Multi-line text editor (textarea).</summary>
    public class ASPxMemo : ASPxTextEdit
    {
        public int Rows
        {
            get { return (int?)ViewState["Rows"] ?? 0; }
            set { ViewState["Rows"] = value; }
        }

        public int Columns
        {
            get { return (int?)ViewState["Columns"] ?? 0; }
            set { ViewState["Columns"] = value; }
        }


        protected override void RenderContents(HtmlTextWriter writer)
        {
            AddTextAttributes(writer);
            if (Rows > 0) writer.AddAttribute(HtmlTextWriterAttribute.Rows, Rows.ToString());
            if (Columns > 0) writer.AddAttribute(HtmlTextWriterAttribute.Cols, Columns.ToString());
            writer.RenderBeginTag(HtmlTextWriterTag.Textarea);
            // A leading new line would be dropped by the browser, so write one first.
            writer.Write("\n");
            writer.WriteEncodedText(Text);
            writer.RenderEndTag();
        }
    }
}
