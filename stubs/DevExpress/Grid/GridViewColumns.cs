// Stand-in for the DevExpress ASPxGridView columns: data, combo box and command columns, indexed by field name.
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Web.UI;
using DevExpress.Web.ASPxEditors;

namespace DevExpress.Data
{
    public enum UnboundColumnType { Bound, Integer, Decimal, DateTime, String, Boolean, Object }
}

namespace DevExpress.Web.ASPxGridView
{
    [ParseChildren(true), PersistChildren(false)]
    public abstract class GridViewColumn
    {
        public string Caption { get; set; }
        public int VisibleIndex { get; set; }
        public bool Visible { get; set; } = true;
        public System.Web.UI.WebControls.Unit Width { get; set; }
        internal ASPxGridView Grid { get; set; }
        internal int Position { get; set; }
    }

    public class GridViewDataColumn : GridViewColumn
    {
        public string FieldName { get; set; }
        public bool ReadOnly { get; set; }
        public bool EditFormVisible { get; set; } = true;
        public DevExpress.Data.UnboundColumnType UnboundType { get; set; }
        // E.g. "dd.MM.yyyy" or "{0:dd.MM.yyyy}".
        public string DisplayFormatString { get; set; }

        [PersistenceMode(PersistenceMode.InnerProperty), TemplateContainer(typeof(GridViewDataItemTemplateContainer))]
        public ITemplate DataItemTemplate { get; set; }

        internal virtual string FormatValue(object value)
        {
            if (value == null || value is DBNull) return "";
            if (string.IsNullOrEmpty(DisplayFormatString)) return value is DateTime ? ((DateTime)value).ToShortDateString() : Convert.ToString(value);
            return string.Format(DisplayFormatString.Contains("{0") ? DisplayFormatString : "{0:" + DisplayFormatString + "}", value);
        }
    }

    public class GridViewDataTextColumn : GridViewDataColumn { }
    public class GridViewDataMemoColumn : GridViewDataColumn { }
    public class GridViewDataCheckColumn : GridViewDataColumn { }
    public class GridViewDataDateColumn : GridViewDataColumn { }

    // Shows the text of the list item whose value equals the cell value.
    public class GridViewDataComboBoxColumn : GridViewDataColumn
    {
        internal ListEditItemCollection Items;

        [PersistenceMode(PersistenceMode.InnerProperty)]
        public ComboBoxProperties PropertiesComboBox { get; } = new ComboBoxProperties();

        internal override string FormatValue(object value)
        {
            var item = (Items = Items ?? PropertiesComboBox.GetItems(Grid)).FindByValue(value);
            return item != null ? item.Text : base.FormatValue(value);
        }
    }

    public class GridViewCommandColumn : GridViewColumn
    {
        public bool ShowNewButton { get; set; }
        public bool ShowEditButton { get; set; }
        public bool ShowDeleteButton { get; set; }
        public bool ShowSelectCheckbox { get; set; }
        public string NewButtonText { get; set; } = "New";
        public string EditButtonText { get; set; } = "Edit";
        public string DeleteButtonText { get; set; } = "Delete";
    }

    public class GridViewColumnCollection : Collection<GridViewColumn>
    {
        public GridViewColumn this[string fieldName]
        {
            // Matches only the FieldName of data columns, ignoring case; the DevExpress indexer
            // also finds a column by its name or caption.
            get { return this.OfType<GridViewDataColumn>().FirstOrDefault(d => string.Equals(d.FieldName, fieldName, StringComparison.OrdinalIgnoreCase)); }
        }
    }
}
