// Stand-in for the DevExpress ASPxFilterControl: a text box for criteria in DataView.RowFilter syntax.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Data;
using System.Web.UI;
using DevExpress.Web.ASPxClasses;

namespace DevExpress.Web.ASPxEditors
{
    public class FilterControlColumn
    {
        public FilterControlColumn() { PropertyName = ""; DisplayName = ""; ColumnType = "String"; }
        public string PropertyName { get; set; }
        public string DisplayName { get; set; }
        public string ColumnType { get; set; }
    }

    // The criteria use the DataView.RowFilter syntax; the fields in Columns are listed under the box.
    public class ASPxFilterControl : ASPxWebControl, IPostBackDataHandler
    {
        private readonly List<FilterControlColumn> columns = new List<FilterControlColumn>();

        [PersistenceMode(PersistenceMode.InnerProperty)]
        public List<FilterControlColumn> Columns { get { return columns; } }

        public string FilterExpression { get { return (string)ViewState["FE"] ?? ""; } set { ViewState["FE"] = value; } }

        // Not empty and accepted as a row filter over a table of the Columns (other fields it names are taken as text).
        public bool IsFilterExpressionValid()
        {
            if (FilterExpression.Trim() == "") return false;
            var table = new DataTable();
            foreach (var c in columns)
                if (!table.Columns.Contains(c.PropertyName)) table.Columns.Add(c.PropertyName, Type.GetType("System." + c.ColumnType, false, true) ?? typeof(string));
            for (int attempt = 0; attempt < 50; attempt++)
            {
                try
                {
                    new DataView(table).RowFilter = FilterExpression;
                    return true;
                }
                catch (EvaluateException ex)
                {
                    // "Cannot find column [X]."
                    int open = ex.Message.IndexOf('['), close = ex.Message.LastIndexOf(']');
                    string missing = open >= 0 && close > open + 1 ? ex.Message.Substring(open + 1, close - open - 1) : null;
                    if (missing == null || table.Columns.Contains(missing)) return false;
                    table.Columns.Add(missing, typeof(string));
                }
                catch (Exception)
                {
                    return false;
                }
            }
            return false;
        }

        bool IPostBackDataHandler.LoadPostData(string postDataKey, NameValueCollection postCollection)
        {
            if (postCollection[postDataKey] != null) FilterExpression = postCollection[postDataKey];
            return false;
        }

        void IPostBackDataHandler.RaisePostDataChangedEvent() { }

        protected override void RenderContents(HtmlTextWriter writer)
        {
            // The criteria are edited as raw text here. DevExpress builds them in a clickable
            // condition tree, in its own criteria language.
            Tag(writer, HtmlTextWriterTag.Textarea, "\n" + FilterExpression, "id", ClientID + "_I", "name", UniqueID, "rows", "3", "style", "width:100%");
            var names = new List<string>();
            foreach (var c in columns) names.Add(c.PropertyName + (c.DisplayName != "" && c.DisplayName != c.PropertyName ? " (" + c.DisplayName + ")" : ""));
            Tag(writer, HtmlTextWriterTag.Div, string.Join(", ", names));
        }

        protected override string ClientObjectMembers() { return "dxInputMembers(o);"; }
    }
}
