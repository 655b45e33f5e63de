// Stand-in for the DevExpress ASPxGridView event arguments and template containers.
using System;
using System.Data;
using System.Web.UI;
using System.Web.UI.WebControls;
using DevExpress.Web.ASPxEditors;

namespace DevExpress.Web.ASPxGridView
{
    public class ASPxGridViewTableDataCellEventArgs : EventArgs
    {
        internal ASPxGridViewTableDataCellEventArgs(TableCell cell, object cellValue) { Cell = cell; CellValue = cellValue; }
        public TableCell Cell { get; private set; }
        public object CellValue { get; private set; }
    }

    public class ASPxGridViewTableRowEventArgs : EventArgs
    {
        readonly DataRow row;
        internal ASPxGridViewTableRowEventArgs(TableRow tableRow, DataRow row) { Row = tableRow; this.row = row; }
        public TableRow Row { get; private set; }
        public object GetValue(string fieldName) { return ASPxGridView.FieldValue(row, fieldName); }
    }

    public class ASPxGridViewEditorEventArgs : EventArgs
    {
        internal ASPxGridViewEditorEventArgs(GridViewDataColumn column, ASPxEditBase editor, object value) { Column = column; Editor = editor; Value = value; }
        public GridViewDataColumn Column { get; private set; }
        public ASPxEditBase Editor { get; private set; }
        public object Value { get; private set; }
    }

    public class ASPxGridViewColumnDataEventArgs : EventArgs
    {
        readonly DataRow row;
        internal ASPxGridViewColumnDataEventArgs(GridViewDataColumn column, DataRow row) { Column = column; this.row = row; }
        public GridViewDataColumn Column { get; private set; }
        public object Value { get; set; }
        public object GetListSourceFieldValue(string fieldName) { return ASPxGridView.FieldValue(row, fieldName); }
    }

    public class ASPxGridViewCustomCallbackEventArgs : EventArgs
    {
        public ASPxGridViewCustomCallbackEventArgs(string parameters) { Parameters = parameters; }
        public string Parameters { get; private set; }
    }

    public delegate void ASPxGridViewTableDataCellEventHandler(object sender, ASPxGridViewTableDataCellEventArgs e);
    public delegate void ASPxGridViewTableRowEventHandler(object sender, ASPxGridViewTableRowEventArgs e);
    public delegate void ASPxGridViewEditorEventHandler(object sender, ASPxGridViewEditorEventArgs e);
    public delegate void ASPxGridViewColumnDataEventHandler(object sender, ASPxGridViewColumnDataEventArgs e);
    public delegate void ASPxGridViewCustomCallbackEventHandler(object sender, ASPxGridViewCustomCallbackEventArgs e);

    // Container of a template of one row: DataItem is the row (DataRowView), so Eval works on it.
    public class GridViewBaseRowTemplateContainer : Control, INamingContainer, IDataItemContainer
    {
        internal GridViewBaseRowTemplateContainer(object keyValue, int visibleIndex = -1) { KeyValue = keyValue; VisibleIndex = visibleIndex; }
        public object DataItem { get; internal set; }
        public int VisibleIndex { get; private set; }
        public object KeyValue { get; private set; }
        int IDataItemContainer.DataItemIndex { get { return VisibleIndex; } }
        int IDataItemContainer.DisplayIndex { get { return VisibleIndex; } }
    }

    public class GridViewEditFormTemplateContainer : GridViewBaseRowTemplateContainer
    {
        internal GridViewEditFormTemplateContainer(object keyValue) : base(keyValue) { }
    }

    public class GridViewDetailRowTemplateContainer : GridViewBaseRowTemplateContainer
    {
        internal GridViewDetailRowTemplateContainer(object keyValue) : base(keyValue) { }
    }

    public class GridViewDataItemTemplateContainer : GridViewBaseRowTemplateContainer
    {
        internal GridViewDataItemTemplateContainer(object keyValue, int visibleIndex, string text) : base(keyValue, visibleIndex) { Text = text; }
        public string Text { get; private set; }
    }

    /// <summary>
    /// Only the Update and Cancel buttons can be placed in this stub. The DevExpress enumeration
    /// also has values such as EditFormEditors and EditFormContent.
    /// </summary>
    public enum GridViewTemplateReplacementType { EditFormUpdateButton, EditFormCancelButton }

    // Inside an EditForm template: the Update or Cancel link of the grid's edit form.
    public class ASPxGridViewTemplateReplacement : Control
    {
        public GridViewTemplateReplacementType ReplacementType { get; set; }

        protected override void Render(HtmlTextWriter writer)
        {
            Control c = Parent;
            while (!(c is ASPxGridView)) c = c.Parent;
            var grid = (ASPxGridView)c;
            bool update = ReplacementType == GridViewTemplateReplacementType.EditFormUpdateButton;
            writer.Write(grid.CommandLink(update ? "U" : "C", update ? grid.SettingsText.UpdateEdit : grid.SettingsText.CancelEdit));
        }
    }

    [ParseChildren(true), PersistChildren(false)]
    public class GridViewTemplates
    {
        [PersistenceMode(PersistenceMode.InnerProperty), TemplateContainer(typeof(GridViewEditFormTemplateContainer))]
        public ITemplate EditForm { get; set; }

        [PersistenceMode(PersistenceMode.InnerProperty), TemplateContainer(typeof(GridViewDetailRowTemplateContainer))]
        public ITemplate DetailRow { get; set; }
    }
}
