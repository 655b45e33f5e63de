// Stand-in for the DevExpress ASPxGridView columns: data columns (text, check, date, memo, combo box),
// the command column (New / Edit / Delete links and the selection check box) and their collection,
// indexed by position or by field name.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Globalization;
using System.Web.UI;
using DevExpress.Web.ASPxEditors;

namespace DevExpress.Data
{
    /// <summary>Type of a column whose values come from CustomUnboundColumnData.</summary>
    public enum UnboundColumnType { Bound, Integer, Decimal, DateTime, String, Boolean, Object }
}

namespace DevExpress.Web.ASPxGridView
{
    [ParseChildren(true), PersistChildren(false)]
    public abstract class GridViewColumn
    {
        public string Caption { get; set; }
        public string Name { get; set; }
        public int VisibleIndex { get; set; }
        public bool Visible { get; set; } = true;
        public System.Web.UI.WebControls.Unit Width { get; set; }

        internal ASPxGridView Grid { get; set; }
        internal int Position { get; set; }

        internal bool Shown { get { return Visible && VisibleIndex >= 0; } }
    }

    /// <summary>A column bound to a field of the data rows (or unbound, with UnboundType set).</summary>
    public class GridViewDataColumn : GridViewColumn
    {
        public string FieldName { get; set; }
        public bool ReadOnly { get; set; }
        public DevExpress.Data.UnboundColumnType UnboundType { get; set; }

        /// <summary>Format of the shown value, e.g. "{0:dd.MM.yyyy}".</summary>
        public string DisplayFormatString { get; set; }

        /// <summary>Template of the cell content; the container's DataItem is the row.</summary>
        [PersistenceMode(PersistenceMode.InnerProperty), TemplateContainer(typeof(GridViewDataItemTemplateContainer)), Browsable(false)]
        public ITemplate DataItemTemplate { get; set; }

        /// <summary>Edit form of this column: shown unless false.</summary>
        public bool EditFormVisible { get; set; } = true;

        internal virtual string FormatValue(object value)
        {
            if (value == null || value is DBNull) return "";
            if (!string.IsNullOrEmpty(DisplayFormatString))
                return DisplayFormatString.Contains("{0") ? string.Format(DisplayFormatString, value) : string.Format("{0:" + DisplayFormatString + "}", value);
            return Convert.ToString(value);
        }
    }

    public class GridViewDataTextColumn : GridViewDataColumn { }

    public class GridViewDataMemoColumn : GridViewDataColumn { }

    public class GridViewDataCheckColumn : GridViewDataColumn { }

    public class GridViewDataDateColumn : GridViewDataColumn
    {
        internal override string FormatValue(object value)
        {
            if (value is DateTime && string.IsNullOrEmpty(DisplayFormatString)) return ((DateTime)value).ToShortDateString();
            return base.FormatValue(value);
        }
    }

    public class GridViewDataComboBoxColumn : GridViewDataColumn
    {
        readonly ComboBoxProperties properties = new ComboBoxProperties();
        Dictionary<string, string> texts;

        [PersistenceMode(PersistenceMode.InnerProperty), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public ComboBoxProperties PropertiesComboBox { get { return properties; } }

        /// <summary>Text of the list item whose value equals the cell value, else the value itself.</summary>
        internal override string FormatValue(object value)
        {
            if (value == null || value is DBNull) return "";
            if (texts == null)
            {
                texts = new Dictionary<string, string>();
                foreach (ListEditItem item in properties.GetItems(Grid))
                    texts[Convert.ToString(item.Value, CultureInfo.InvariantCulture)] = item.Text;
            }
            string text;
            return texts.TryGetValue(Convert.ToString(value, CultureInfo.InvariantCulture), out text) ? text : Convert.ToString(value);
        }

        /// <summary>Forgets the looked-up texts (the list may have changed).</summary>
        internal void ResetTexts() { texts = null; }
    }

    /// <summary>The column of row commands and the selection check box.</summary>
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
        public GridViewColumn this[string name]
        {
            get
            {
                foreach (GridViewColumn c in this)
                {
                    var d = c as GridViewDataColumn;
                    if (d != null && string.Equals(d.FieldName, name, StringComparison.OrdinalIgnoreCase)) return c;
                }
                foreach (GridViewColumn c in this)
                    if (c.Name == name || c.Caption == name) return c;
                return null;
            }
        }
    }
}
