// Stand-in for the DevExpress ASPxCheckBox and ASPxDateEdit editors: a check box and a date input whose posted values are kept across postbacks.
using System;
using System.Globalization;
using System.Web.UI;

namespace DevExpress.Web.ASPxEditors
{
    /// <summary>
    /// A check box; its state is posted through a hidden input named by UniqueID ("1"/"0"),
    /// because an unchecked check box posts nothing.
    /// </summary>
    public class ASPxCheckBox : ASPxEdit
    {
        public ASPxCheckBox() : base(HtmlTextWriterTag.Span) { }

        public bool Checked
        {
            get { return (bool?)ViewState["Checked"] ?? false; }
            set { ViewState["Checked"] = value; }
        }

        public string Text
        {
            get { return (string)ViewState["Text"] ?? ""; }
            set { ViewState["Text"] = value; }
        }

        public override object Value
        {
            get { return Checked; }
            set { Checked = value != null && !(value is DBNull) && Convert.ToBoolean(value); }
        }

        public event EventHandler CheckedChanged;

        protected override bool LoadPostedText(string text)
        {
            bool posted = text == "1";
            if (posted == Checked) return false;
            Checked = posted;
            return true;
        }

        protected override void OnValueChanged(EventArgs e)
        {
            base.OnValueChanged(e);
            if (CheckedChanged != null) CheckedChanged(this, e);
        }

        protected override void RenderContents(HtmlTextWriter writer)
        {
            writer.AddAttribute(HtmlTextWriterAttribute.Type, "checkbox");
            writer.AddAttribute(HtmlTextWriterAttribute.Id, ClientID + "_I");
            if (Checked) writer.AddAttribute(HtmlTextWriterAttribute.Checked, "checked");
            if (!IsEnabled || ReadOnly) writer.AddAttribute(HtmlTextWriterAttribute.Disabled, "disabled");
            writer.AddAttribute(HtmlTextWriterAttribute.Onclick,
                "document.getElementById('" + ClientID + "_S').value=this.checked?'1':'0';"
                + RaiseScript("CheckedChanged", null) + ";" + RaiseScript("ValueChanged", null) + ";"
                + (AutoPostBack ? PostBackScript("''") : ""));
            writer.RenderBeginTag(HtmlTextWriterTag.Input);
            writer.RenderEndTag();
            if (Text != "")
            {
                writer.AddAttribute(HtmlTextWriterAttribute.For, ClientID + "_I");
                writer.RenderBeginTag(HtmlTextWriterTag.Label);
                writer.WriteEncodedText(Text);
                writer.RenderEndTag();
            }
            writer.AddAttribute(HtmlTextWriterAttribute.Type, "hidden");
            writer.AddAttribute(HtmlTextWriterAttribute.Id, ClientID + "_S");
            writer.AddAttribute(HtmlTextWriterAttribute.Name, UniqueID);
            writer.AddAttribute(HtmlTextWriterAttribute.Value, Checked ? "1" : "0");
            writer.RenderBeginTag(HtmlTextWriterTag.Input);
            writer.RenderEndTag();
        }

        protected override string ClientObjectMembers()
        {
            return "o.GetChecked=function(){return document.getElementById(this.elementID+'_I').checked;};"
                + "o.SetChecked=function(b){document.getElementById(this.elementID+'_I').checked=!!b;document.getElementById(this.elementID+'_S').value=b?'1':'0';};"
                + "o.GetValue=o.GetChecked;o.SetValue=o.SetChecked;"
                + "o.SetEnabled=function(b){document.getElementById(this.elementID+'_I').disabled=!b;};";
        }
    }

    /// <summary>
    /// A date editor (an HTML date input, posted as yyyy-MM-dd). Date is DateTime.MinValue when empty.
    /// </summary>
    public class ASPxDateEdit : ASPxEdit
    {
        public ASPxDateEdit() : base(HtmlTextWriterTag.Span) { }

        protected override string DisplayStyle { get { return "inline-block"; } }

        public DateTime Date
        {
            get { return (DateTime?)ViewState["Date"] ?? DateTime.MinValue; }
            set { ViewState["Date"] = value; }
        }

        public override object Value
        {
            get { return Date == DateTime.MinValue ? (object)null : Date; }
            set { Date = value == null || value is DBNull ? DateTime.MinValue : Convert.ToDateTime(value); }
        }

        public event EventHandler DateChanged;

        protected override bool LoadPostedText(string text)
        {
            DateTime posted = DateTime.MinValue;
            text = text.Trim();
            if (text != "" && !DateTime.TryParseExact(text, "yyyy-MM-dd", CultureInfo.InvariantCulture, DateTimeStyles.None, out posted)
                && !DateTime.TryParse(text, out posted))
                return false;
            if (posted == Date.Date && (Date.TimeOfDay == TimeSpan.Zero || posted == DateTime.MinValue)) return false;
            Date = posted;
            return true;
        }

        protected override void OnValueChanged(EventArgs e)
        {
            base.OnValueChanged(e);
            if (DateChanged != null) DateChanged(this, e);
        }

        protected override void RenderContents(HtmlTextWriter writer)
        {
            writer.AddAttribute(HtmlTextWriterAttribute.Type, "date");
            writer.AddAttribute(HtmlTextWriterAttribute.Id, ClientID + "_I");
            AddInputAttributes(writer, "DateChanged");
            if (Date != DateTime.MinValue)
                writer.AddAttribute(HtmlTextWriterAttribute.Value, Date.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture));
            if (!Width.IsEmpty) writer.AddStyleAttribute(HtmlTextWriterStyle.Width, "100%");
            writer.AddStyleAttribute("box-sizing", "border-box");
            writer.RenderBeginTag(HtmlTextWriterTag.Input);
            writer.RenderEndTag();
        }

        protected override string ClientObjectMembers()
        {
            return InputClientMembers()
                + "o.GetDate=function(){var t=this.GetText();if(!t)return null;var p=t.split('-');return new Date(+p[0],+p[1]-1,+p[2]);};"
                + "o.SetDate=function(d){if(!d){this.SetText('');return;}var z=function(n){return (n<10?'0':'')+n;};this.SetText(d.getFullYear()+'-'+z(d.getMonth()+1)+'-'+z(d.getDate()));};"
                + "o.GetValue=o.GetDate;o.SetValue=o.SetDate;";
        }
    }
}
