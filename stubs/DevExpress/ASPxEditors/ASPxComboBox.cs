// Stand-in for the DevExpress ASPxComboBox control and its items and properties: a select list.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Web.UI;

namespace DevExpress.Web.ASPxEditors
{
    public class ListEditItem
    {
        public ListEditItem() { Text = ""; }
        public ListEditItem(string text, object value) { Text = text ?? ""; Value = value; }

        public string Text { get; set; }
        public object Value { get; set; }
    }

    // FindByValue compares values as text.
    public class ListEditItemCollection : List<ListEditItem>
    {
        public ListEditItem FindByValue(object value) { int i = IndexOfValue(value); return i < 0 ? null : this[i]; }
        public int IndexOfValue(object value) { return FindIndex(i => ValueText(i.Value) == ValueText(value)); }

        internal static string ValueText(object value) { return value is DBNull ? "" : Convert.ToString(value, CultureInfo.InvariantCulture); }
    }

    // Items, or DataSource / DataSourceID with ValueField and TextField (combo box and the grid's combo-box column).
    public class ComboBoxProperties
    {
        private readonly ListEditItemCollection items = new ListEditItemCollection();

        public ComboBoxProperties() { DataSourceID = ""; }

        public object DataSource { get; set; }
        public string DataSourceID { get; set; }
        public string ValueField { get; set; }
        public string TextField { get; set; }
        public string ValueType { get; set; }

        [PersistenceMode(PersistenceMode.InnerProperty)]
        public ListEditItemCollection Items { get { return items; } }

        public bool HasDataSource { get { return DataSource != null || DataSourceID != ""; } }

        public object ConvertValue(object value)
        {
            // ValueType is a string here, resolved by Type.GetType, so only core or
            // assembly-qualified names resolve, and an unknown name leaves values unconverted.
            // DevExpress declares ValueType as a Type.
            Type type = string.IsNullOrEmpty(ValueType) ? null : Type.GetType(ValueType, false, true);
            if (value == null || value is DBNull || type == null || type.IsInstanceOfType(value)) return value;
            if ("".Equals(value)) return null;
            try { return Convert.ChangeType(value, type, CultureInfo.InvariantCulture); }
            catch (Exception) { return value; }
        }

        // The declared Items, else the rows of the data source read through ValueField and TextField.
        public ListEditItemCollection GetItems(Control owner)
        {
            if (!HasDataSource) return items;
            var result = new ListEditItemCollection();
            foreach (object row in Select(owner, DataSourceID, DataSource))
            {
                object value = string.IsNullOrEmpty(ValueField) ? row : DataBinder.GetPropertyValue(row, ValueField);
                object text = string.IsNullOrEmpty(TextField) ? value : DataBinder.GetPropertyValue(row, TextField);
                result.Add(new ListEditItem(ListEditItemCollection.ValueText(text), ConvertValue(value)));
            }
            return result;
        }

        // The rows of the data source control dataSourceID (when set), else of dataSource.
        public static IEnumerable Select(Control owner, string dataSourceID, object dataSource)
        {
            IEnumerable rows = dataSource as IEnumerable;
            if (dataSourceID != "") FindDataSource(owner, dataSourceID).GetView("").Select(DataSourceSelectArguments.Empty, data => rows = data);
            return rows ?? new object[0];
        }

        // Finds a data source control by ID in the naming containers of owner, outwards.
        public static IDataSource FindDataSource(Control owner, string id)
        {
            for (Control c = owner; c != null; c = c.NamingContainer)
            {
                var found = c.FindControl(id) as IDataSource;
                if (found != null || c.NamingContainer == c) return found;
            }
            return null;
        }
    }

    // A select; items persist in ViewState; with a data source it binds itself once (then DataBound).
    public class ASPxComboBox : ASPxEdit
    {
        private readonly ComboBoxProperties properties = new ComboBoxProperties();

        /// <summary>
        /// This is a plain select, without the typed-text filtering and drop-down list that
        /// DevExpress draws.
        /// </summary>
        public ASPxComboBox() : base(HtmlTextWriterTag.Select) { }

        [PersistenceMode(PersistenceMode.InnerProperty)]
        public ListEditItemCollection Items { get { return properties.Items; } }

        public object DataSource { get { return properties.DataSource; } set { properties.DataSource = value; } }
        public string DataSourceID { get { return properties.DataSourceID; } set { properties.DataSourceID = value; } }
        public string ValueField { get { return properties.ValueField; } set { properties.ValueField = value; } }
        public string TextField { get { return properties.TextField; } set { properties.TextField = value; } }
        public string ValueType { get { return properties.ValueType; } set { properties.ValueType = value; } }

        public event EventHandler DataBound;

        public int SelectedIndex
        {
            get { return (int?)ViewState["SelectedIndex"] ?? -1; }
            set { ViewState["SelectedIndex"] = value; }
        }

        public ListEditItem SelectedItem
        {
            get { int i = SelectedIndex; return i >= 0 && i < Items.Count ? Items[i] : null; }
            set { SelectedIndex = Items.IndexOf(value); }
        }

        public override object Value
        {
            get { var item = SelectedItem; return item == null ? null : properties.ConvertValue(item.Value); }
            set { SelectedIndex = value == null ? -1 : Items.IndexOfValue(value); }
        }

        public string Text { get { var item = SelectedItem; return item == null ? "" : item.Text; } }

        public override void DataBind()
        {
            OnDataBinding(EventArgs.Empty);
            object selected = Value;
            var items = properties.GetItems(this);
            if (items != Items) { Items.Clear(); Items.AddRange(items); }
            Value = selected;
            ViewState["Bound"] = true;
            if (DataBound != null) DataBound(this, EventArgs.Empty);
        }

        protected override void OnPreRender(EventArgs e)
        {
            if (ViewState["Bound"] == null && properties.HasDataSource) DataBind();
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
            var pair = (Pair)savedState;
            base.LoadViewState(pair.First);
            var list = (object[])pair.Second;
            Items.Clear();
            for (int i = 0; i + 1 < list.Length; i += 2) Items.Add(new ListEditItem((string)list[i], list[i + 1]));
        }

        protected override bool LoadPostedText(string text)
        {
            int index = text == "" ? -1 : Items.IndexOfValue(text);
            if (index == SelectedIndex) return false;
            SelectedIndex = index;
            return true;
        }

        protected override void AddAttributesToRender(HtmlTextWriter writer)
        {
            base.AddAttributesToRender(writer);
            AddInputAttributes(writer, "SelectedIndexChanged");
        }

        protected override void RenderContents(HtmlTextWriter writer)
        {
            if (SelectedIndex < 0) Tag(writer, HtmlTextWriterTag.Option, null, "value", "", "selected", "selected");
            for (int i = 0; i < Items.Count; i++)
                Tag(writer, HtmlTextWriterTag.Option, Items[i].Text, "value", ListEditItemCollection.ValueText(Items[i].Value), "selected", i == SelectedIndex ? "selected" : null);
        }

        protected override string ClientObjectMembers()
        {
            return "o.GetValue=function(){var s=this.GetMainElement();return s.value!==''?s.value:null;};"
                + "o.SetValue=function(v){this.GetMainElement().value=(v==null?'':v);};"
                + "o.GetText=function(){var s=this.GetMainElement();return s.selectedIndex>=0?s.options[s.selectedIndex].text:'';};";
        }
    }
}
