// Stand-in for the DevExpress ASPxFilterControl: a text box where the user types the filter criteria (e.g. AUTORI like '%Andrić%'); FilterExpression returns the text and IsFilterExpressionValid checks it.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Data;
using System.Web.UI;
using DevExpress.Web.ASPxClasses;

namespace DevExpress.Web.ASPxEditors
{
    /// <summary>A field the filter may name (markup: &lt;dx:FilterControlColumn PropertyName="AUTORI" DisplayName="Autor" /&gt;).</summary>
    public class FilterControlColumn
    {
        public FilterControlColumn() { PropertyName = ""; DisplayName = ""; ColumnType = "String"; }
        public string PropertyName { get; set; }
        public string DisplayName { get; set; }
        /// <summary>System type name of the field: String (default), Int32, DateTime, Boolean, Decimal...</summary>
        public string ColumnType { get; set; }
    }

    public class FilterControlColumnCollection : List<FilterControlColumn>
    {
    }

    /// <summary>
    /// The criteria text is typed in a text box named by UniqueID and kept across postbacks. It uses
    /// the DataView.RowFilter syntax: [FIELD] like '%text%', =, &lt;&gt;, AND, OR, NOT, IN (...).
    /// The fields in Columns are listed under the box.
    /// </summary>
    public class ASPxFilterControl : ASPxWebControl, IPostBackDataHandler
    {
        private readonly FilterControlColumnCollection columns = new FilterControlColumnCollection();

        [PersistenceMode(PersistenceMode.InnerProperty)]
        public FilterControlColumnCollection Columns { get { return columns; } }

        public string FilterExpression
        {
            get { return (string)ViewState["FilterExpression"] ?? ""; }
            set { ViewState["FilterExpression"] = value; }
        }

        /// <summary>
        /// True when the expression is not empty and a DataView accepts it as a row filter over a table
        /// with the Columns (fields it names that are not among Columns are taken as text fields).
        /// </summary>
        public bool IsFilterExpressionValid()
        {
            string expression = FilterExpression.Trim();
            if (expression == "") return false;
            var table = new DataTable();
            foreach (var c in columns)
            {
                if (c.PropertyName == "" || table.Columns.Contains(c.PropertyName)) continue;
                Type type = Type.GetType("System." + c.ColumnType, false, true) ?? typeof(string);
                table.Columns.Add(c.PropertyName, type);
            }
            for (int attempt = 0; attempt < 50; attempt++)
            {
                try
                {
                    new DataView(table).RowFilter = expression;
                    return true;
                }
                catch (EvaluateException ex)
                {
                    // "Cannot find column [X]." names a field the table lacks: add it as text and try again.
                    string missing = MissingColumn(ex.Message);
                    if (missing == null || table.Columns.Contains(missing)) return false;
                    table.Columns.Add(missing, typeof(string));
                }
                catch (Exception ex)
                {
                    if (ex is SyntaxErrorException || ex is InvalidExpressionException || ex is ArgumentException || ex is FormatException || ex is InvalidCastException) return false;
                    throw;
                }
            }
            return false;
        }

        private static string MissingColumn(string message)
        {
            int open = message.IndexOf('['), close = message.LastIndexOf(']');
            return open >= 0 && close > open + 1 ? message.Substring(open + 1, close - open - 1) : null;
        }

        bool IPostBackDataHandler.LoadPostData(string postDataKey, NameValueCollection postCollection)
        {
            string posted = postCollection[postDataKey];
            if (posted == null || posted == FilterExpression) return false;
            FilterExpression = posted;
            return true;
        }

        void IPostBackDataHandler.RaisePostDataChangedEvent() { }

        protected override void RenderContents(HtmlTextWriter writer)
        {
            writer.AddAttribute(HtmlTextWriterAttribute.Id, ClientID + "_I");
            writer.AddAttribute(HtmlTextWriterAttribute.Name, UniqueID);
            writer.AddAttribute(HtmlTextWriterAttribute.Rows, "3");
            writer.AddStyleAttribute(HtmlTextWriterStyle.Width, "100%");
            writer.AddStyleAttribute("box-sizing", "border-box");
            writer.RenderBeginTag(HtmlTextWriterTag.Textarea);
            writer.Write("\n");
            writer.WriteEncodedText(FilterExpression);
            writer.RenderEndTag();
            if (columns.Count > 0)
            {
                writer.AddAttribute(HtmlTextWriterAttribute.Class, "dxfcFields");
                writer.RenderBeginTag(HtmlTextWriterTag.Div);
                for (int i = 0; i < columns.Count; i++)
                {
                    if (i > 0) writer.Write(", ");
                    writer.WriteEncodedText(columns[i].PropertyName);
                    if (columns[i].DisplayName != "" && columns[i].DisplayName != columns[i].PropertyName)
                        writer.WriteEncodedText(" (" + columns[i].DisplayName + ")");
                }
                writer.RenderEndTag();
            }
        }

        protected override string ClientObjectMembers()
        {
            return "dxInputMembers(o);o.GetFilterExpression=o.GetText;o.SetFilterExpression=o.SetText;o.Apply=function(){};o.Reset=function(){this.SetText('');};";
        }
    }
}
