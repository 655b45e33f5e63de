// Stand-in for the DevExpress ASPxComboBox editor and its ListEditItem / ComboBoxProperties: a select list filled from Items or a data source, the posted choice kept across postbacks.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace DevExpress.Web.ASPxEditors
{
    /// <summary>One item of a list editor.</summary>
    public class ListEditItem
    {
        public ListEditItem() { Text = ""; }
        public ListEditItem(string text, object value) { Text = text ?? ""; Value = value; }

        public string Text { get; set; }
        public object Value { get; set; }
        public int Index { get; internal set; }

        public override string ToString() { return Text; }
    }

    /// <summary>Items of a list editor; FindByValue compares values as text.</summary>
    public class ListEditItemCollection : List<ListEditItem>
    {
        public ListEditItem Add(string text, object value)
        {
            var item = new ListEditItem(text, value);
            Add(item);
            return item;
        }

        public ListEditItem FindByValue(object value)
        {
            string v = ValueText(value);
            return Find(i => ValueText(i.Value) == v);
        }

        public ListEditItem FindByText(string text)
        {
            return Find(i => i.Text == text);
        }

        public int IndexOfValue(object value)
        {
            string v = ValueText(value);
            return FindIndex(i => ValueText(i.Value) == v);
        }

        internal static string ValueText(object value)
        {
            return value == null || value is DBNull ? "" : Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture);
        }
    }

    /// <summary>Settings shared by editors and grid columns (e.g. DisplayFormatString).</summary>
    public class EditPropertiesBase
    {
        public string DisplayFormatString { get; set; }
    }

    /// <summary>
    /// Settings of a combo box: Items, or DataSource / DataSourceID with ValueField and TextField
    /// (used by ASPxComboBox and by the grid's combo-box column).
    /// </summary>
    public class ComboBoxProperties : EditPropertiesBase
    {
        private readonly ListEditItemCollection items = new ListEditItemCollection();

        public ComboBoxProperties() { DataSourceID = ""; ValueField = ""; TextField = ""; }

        public object DataSource { get; set; }
        public string DataSourceID { get; set; }
        public string ValueField { get; set; }
        public string TextField { get; set; }
        /// <summary>Type name of the values, e.g. "System.Int32" (markup gives it as text).</summary>
        public string ValueType { get; set; }

        /// <summary>The type ValueType names (null when not set or unknown).</summary>
        public Type ResolvedValueType
        {
            get
            {
                if (string.IsNullOrEmpty(ValueType)) return null;
                return Type.GetType(ValueType, false, true) ?? Type.GetType("System." + ValueType, false, true);
            }
        }

        [PersistenceMode(PersistenceMode.InnerProperty)]
        public ListEditItemCollection Items { get { return items; } }

        /// <summary>True when the items come from a data source.</summary>
        public bool HasDataSource { get { return DataSource != null || !string.IsNullOrEmpty(DataSourceID); } }

        /// <summary>Turns a value into ValueType (when set).</summary>
        public object ConvertValue(object value)
        {
            Type type = ResolvedValueType;
            if (value == null || value is DBNull || type == null || type.IsInstanceOfType(value)) return value;
            if (value is string && (string)value == "") return null;
            try { return Convert.ChangeType(value, Nullable.GetUnderlyingType(type) ?? type, System.Globalization.CultureInfo.InvariantCulture); }
            catch (Exception) { return value; }
        }

        /// <summary>
        /// The items: the declared Items, else the rows of DataSource or of the data source control
        /// DataSourceID (looked up from <paramref name="owner"/> outwards), read through ValueField and TextField.
        /// </summary>
        public ListEditItemCollection GetItems(Control owner)
        {
            if (!HasDataSource) return items;
            var result = new ListEditItemCollection();
            foreach (object row in SelectRows(owner))
            {
                object value = string.IsNullOrEmpty(ValueField) ? row : DataBinder.GetPropertyValue(row, ValueField);
                object text = string.IsNullOrEmpty(TextField)
                    ? (string.IsNullOrEmpty(ValueField) ? row : value)
                    : DataBinder.GetPropertyValue(row, TextField);
                result.Add(new ListEditItem(ListEditItemCollection.ValueText(text), ConvertValue(value)) { Index = result.Count });
            }
            return result;
        }

        private IEnumerable SelectRows(Control owner)
        {
            if (DataSource != null)
            {
                var list = DataSource as IListSource;
                if (list != null) return list.GetList();
                return DataSource as IEnumerable ?? new object[0];
            }
            IDataSource ds = FindDataSource(owner, DataSourceID);
            if (ds == null) throw new InvalidOperationException("Data source '" + DataSourceID + "' not found.");
            IEnumerable rows = null;
            ds.GetView("").Select(DataSourceSelectArguments.Empty, data => rows = data);
            return rows ?? new object[0];
        }

        /// <summary>Finds a data source control by ID in the naming containers of <paramref name="owner"/>, then in the page.</summary>
        public static IDataSource FindDataSource(Control owner, string id)
        {
            for (Control c = owner; c != null; c = c.NamingContainer)
            {
                var found = c.FindControl(id) as IDataSource;
                if (found != null) return found;
                if (c.NamingContainer == c) break;
            }
            return owner != null && owner.Page != null ? owner.Page.FindControl(id) as IDataSource : null;
        }
    }

    /// <summary>
    /// A drop-down list (select). Items persist in ViewState; with DataSourceID it binds itself once
    /// before rendering (DataBound is raised after the items are filled). The posted value selects the item.
    /// </summary>
    public class ASPxComboBox : ASPxEdit
    {
        private ComboBoxProperties properties = new ComboBoxProperties();
        private bool bound;

        public ASPxComboBox() : base(HtmlTextWriterTag.Select) { }

        public ComboBoxProperties Properties { get { return properties; } }

        [PersistenceMode(PersistenceMode.InnerProperty)]
        public ListEditItemCollection Items { get { return properties.Items; } }

        public object DataSource { get { return properties.DataSource; } set { properties.DataSource = value; } }
        public string DataSourceID { get { return properties.DataSourceID; } set { properties.DataSourceID = value; } }
        public string ValueField { get { return properties.ValueField; } set { properties.ValueField = value; } }
        public string TextField { get { return properties.TextField; } set { properties.TextField = value; } }
        public string ValueType { get { return properties.ValueType; } set { properties.ValueType = value; } }

        public event EventHandler DataBound;
        public event EventHandler SelectedIndexChanged;

        public int SelectedIndex
        {
            get { return (int?)ViewState["SelectedIndex"] ?? -1; }
            set { ViewState["SelectedIndex"] = value < -1 || value >= Items.Count ? -1 : value; }
        }

        public ListEditItem SelectedItem
        {
            get { int i = SelectedIndex; return i >= 0 && i < Items.Count ? Items[i] : null; }
            set { SelectedIndex = value == null ? -1 : Items.IndexOf(value); }
        }

        public override object Value
        {
            get { var item = SelectedItem; return item == null ? null : properties.ConvertValue(item.Value); }
            set { SelectedIndex = value == null ? -1 : Items.IndexOfValue(value); }
        }

        public string Text
        {
            get { var item = SelectedItem; return item == null ? "" : item.Text; }
        }

        public override void DataBind()
        {
            OnDataBinding(EventArgs.Empty);
            object selected = Value;
            var items = properties.GetItems(this);
            if (!ReferenceEquals(items, Items))
            {
                Items.Clear();
                Items.AddRange(items);
            }
            SelectedIndex = selected == null ? -1 : Items.IndexOfValue(selected);
            bound = true;
            ViewState["Bound"] = true;
            if (DataBound != null) DataBound(this, EventArgs.Empty);
        }

        protected override void OnPreRender(EventArgs e)
        {
            if (!bound && ViewState["Bound"] == null && properties.HasDataSource) DataBind();
            base.OnPreRender(e);
        }

        protected override object SaveViewState()
        {
            var list = new List<object>();
            foreach (var item in Items) { list.Add(item.Text); list.Add(item.Value); }
            return new Pair(base.SaveViewState(), list.ToArray());
        }

        protected override void LoadViewState(object savedState)
        {
            var pair = savedState as Pair;
            if (pair == null) { base.LoadViewState(savedState); return; }
            base.LoadViewState(pair.First);
            var list = pair.Second as object[];
            if (list == null) return;
            Items.Clear();
            for (int i = 0; i + 1 < list.Length; i += 2) Items.Add(new ListEditItem((string)list[i], list[i + 1]) { Index = Items.Count });
        }

        protected override bool LoadPostedText(string text)
        {
            int index = text == "" ? -1 : Items.FindIndex(i => ListEditItemCollection.ValueText(i.Value) == text);
            if (index == SelectedIndex) return false;
            SelectedIndex = index;
            return true;
        }

        protected override void OnValueChanged(EventArgs e)
        {
            base.OnValueChanged(e);
            if (SelectedIndexChanged != null) SelectedIndexChanged(this, e);
        }

        protected override void AddAttributesToRender(HtmlTextWriter writer)
        {
            base.AddAttributesToRender(writer);
            AddInputAttributes(writer, "SelectedIndexChanged");
        }

        protected override void RenderContents(HtmlTextWriter writer)
        {
            if (SelectedIndex < 0)
            {
                writer.AddAttribute(HtmlTextWriterAttribute.Value, "");
                writer.AddAttribute(HtmlTextWriterAttribute.Selected, "selected");
                writer.RenderBeginTag(HtmlTextWriterTag.Option);
                writer.RenderEndTag();
            }
            for (int i = 0; i < Items.Count; i++)
            {
                writer.AddAttribute(HtmlTextWriterAttribute.Value, ListEditItemCollection.ValueText(Items[i].Value));
                if (i == SelectedIndex) writer.AddAttribute(HtmlTextWriterAttribute.Selected, "selected");
                writer.RenderBeginTag(HtmlTextWriterTag.Option);
                writer.WriteEncodedText(Items[i].Text);
                writer.RenderEndTag();
            }
        }

        protected override string ClientObjectMembers()
        {
            return "o.GetSelectElement=function(){return this.GetMainElement();};"
                + "o.GetValue=function(){var s=this.GetMainElement();return s&&s.value!==''?s.value:null;};"
                + "o.SetValue=function(v){var s=this.GetMainElement();if(s)s.value=(v==null?'':v);};"
                + "o.GetText=function(){var s=this.GetMainElement();return s&&s.selectedIndex>=0?s.options[s.selectedIndex].text:'';};"
                + "o.GetSelectedIndex=function(){var s=this.GetMainElement();if(!s)return -1;var i=s.selectedIndex;return s.options.length&&s.options[0].value===''&&s.options[0].text===''?i-1:i;};"
                + "o.GetSelectedItem=function(){var s=this.GetMainElement();if(!s||s.selectedIndex<0||s.value==='')return null;var op=s.options[s.selectedIndex];return {text:op.text,value:op.value,index:this.GetSelectedIndex()};};"
                + "o.SetEnabled=function(b){var s=this.GetMainElement();if(s)s.disabled=!b;};";
        }
    }
}
