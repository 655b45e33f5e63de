// Stand-in for the DevExpress ASPxCheckBox and ASPxDateEdit editors.
using System;
using System.Globalization;
using System.Web.UI;

namespace DevExpress.Web.ASPxEditors
{
    // The state is posted through a hidden input ("1"/"0"), because an unchecked check box posts nothing.
    public class ASPxCheckBox : ASPxEdit
    {
        public ASPxCheckBox() : base(HtmlTextWriterTag.Span) { }

        public bool Checked { get { return (bool?)ViewState["Checked"] ?? false; } set { ViewState["Checked"] = value; } }
        public string Text { get { return (string)ViewState["Text"] ?? ""; } set { ViewState["Text"] = value; } }

        public override object Value
        {
            get { return Checked; }
            set { Checked = value != null && !(value is DBNull) && Convert.ToBoolean(value); }
        }

        protected override bool LoadPostedText(string text)
        {
            if ((text == "1") == Checked) return false;
            Checked = text == "1";
            return true;
        }

        protected override void RenderContents(HtmlTextWriter writer)
        {
            Tag(writer, HtmlTextWriterTag.Input, null, "type", "checkbox", "id", ClientID + "_I", "checked", Checked ? "checked" : null,
                "disabled", !IsEnabled || ReadOnly ? "disabled" : null,
                "onclick", "document.getElementById('" + ClientID + "_S').value=this.checked?'1':'0';" + RaiseScript("CheckedChanged", null) + ";"
                + (AutoPostBack ? PostBackScript("''") : ""));
            if (Text != "") Tag(writer, HtmlTextWriterTag.Label, Text, "for", ClientID + "_I");
            Tag(writer, HtmlTextWriterTag.Input, null, "type", "hidden", "id", ClientID + "_S", "name", UniqueID, "value", Checked ? "1" : "0");
        }

        protected override string ClientObjectMembers()
        {
            return "o.GetValue=function(){return document.getElementById(this.elementID+'_I').checked;};"
                + "o.SetValue=function(b){document.getElementById(this.elementID+'_I').checked=!!b;document.getElementById(this.elementID+'_S').value=b?'1':'0';};";
        }
    }

    // An HTML date input (posted as yyyy-MM-dd); Date is DateTime.MinValue when empty.
    public class ASPxDateEdit : ASPxEdit
    {
        public ASPxDateEdit() : base(HtmlTextWriterTag.Span) { }

        public DateTime Date { get { return (DateTime?)ViewState["Date"] ?? DateTime.MinValue; } set { ViewState["Date"] = value; } }

        public override object Value
        {
            get { return Date == DateTime.MinValue ? (object)null : Date; }
            set { Date = value == null || value is DBNull ? DateTime.MinValue : Convert.ToDateTime(value); }
        }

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

        protected override void RenderContents(HtmlTextWriter writer)
        {
            AddInputAttributes(writer, "ValueChanged");
            // This is the browser's own date input. DevExpress draws a text box with its own
            // drop-down calendar.
            Tag(writer, HtmlTextWriterTag.Input, null, "type", "date", "id", ClientID + "_I",
                "value", Date != DateTime.MinValue ? Date.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture) : null);
        }

        protected override string ClientObjectMembers() { return "dxInputMembers(o);"; }
    }
}
