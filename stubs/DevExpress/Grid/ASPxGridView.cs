// Stand-in for the DevExpress ASPxGridView control: an HTML table of its data; callbacks are ordinary postbacks.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using DevExpress.Web.ASPxClasses;
using DevExpress.Web.ASPxEditors;
using DevExpress.Web.Data;

namespace DevExpress.Web.ASPxGridView
{
    public class ASPxGridViewPagerSettings { public int PageSize { get; set; } = 10; }
    public class ASPxGridViewBehaviorSettings { public bool AllowFocusedRow { get; set; } }
    public class ASPxGridViewDetailSettings { public bool ShowDetailRow { get; set; } public bool AllowOnlyOneMasterRowExpanded { get; set; } }

    public class ASPxGridViewTextSettings
    {
        public string UpdateEdit { get; set; } = "Update";
        public string CancelEdit { get; set; } = "Cancel";
        public string EmptyDataRow { get; set; } = "No data to display";
    }

    [ParseChildren(true), PersistChildren(false)]
    public class ASPxGridView : ASPxWebControl, IPostBackEventHandler, IPostBackDataHandler, INamingContainer
    {
        readonly WebDataSelection selection;
        DataTable table;
        List<DataRow> rows = new List<DataRow>();
        bool bound, rebindBeforeRender, freshEditForm;
        GridViewEditFormTemplateContainer editContainer;
        readonly List<GridViewDetailRowTemplateContainer> detailContainers = new List<GridViewDetailRowTemplateContainer>();
        Control itemHolder;

        public ASPxGridView()
        {
            selection = new WebDataSelection(i => { EnsureData(); return i >= 0 && i < rows.Count ? KeyString(rows[i]) : null; });
        }

        [PersistenceMode(PersistenceMode.InnerProperty)] public GridViewColumnCollection Columns { get; } = new GridViewColumnCollection();
        [PersistenceMode(PersistenceMode.InnerProperty)] public GridViewTemplates Templates { get; } = new GridViewTemplates();
        [PersistenceMode(PersistenceMode.InnerProperty)] public ASPxGridViewPagerSettings SettingsPager { get; } = new ASPxGridViewPagerSettings();
        [PersistenceMode(PersistenceMode.InnerProperty)] public ASPxGridViewBehaviorSettings SettingsBehavior { get; } = new ASPxGridViewBehaviorSettings();
        [PersistenceMode(PersistenceMode.InnerProperty)] public ASPxGridViewDetailSettings SettingsDetail { get; } = new ASPxGridViewDetailSettings();
        [PersistenceMode(PersistenceMode.InnerProperty)] public ASPxGridViewTextSettings SettingsText { get; } = new ASPxGridViewTextSettings();

        public string KeyFieldName { get; set; } = "";

        public bool AutoGenerateColumns { get; set; }

        public object DataSource { get; set; }
        public string DataSourceID { get; set; } = "";

        public string FilterExpression
        {
            get { return (string)ViewState["FilterExpression"] ?? ""; }
            set
            {
                if (value == FilterExpression) return;
                ViewState["FilterExpression"] = value;
                PageIndex = 0;
                if (bound) ApplyFilter();
            }
        }

        public int PageIndex { get { return (int?)ViewState["PI"] ?? 0; } set { ViewState["PI"] = value; } }
        public int FocusedRowIndex { get { return (int?)ViewState["FRI"] ?? (SettingsBehavior.AllowFocusedRow ? 0 : -1); } set { ViewState["FRI"] = value; } }

        public WebDataSelection Selection { get { return selection; } }

        public int VisibleRowCount { get { EnsureData(); return rows.Count; } }

        bool IsEditing { get { return EditMode != null; } }
        bool IsNewRowEditing { get { return EditMode == "new"; } }
        string EditMode { get { return (string)ViewState["EM"]; } set { ViewState["EM"] = value; } }
        object EditKey { get { return ViewState["EK"]; } set { ViewState["EK"] = value; } }
        ArrayList ExpandedKeys { get { return (ArrayList)(ViewState["EXP"] ?? (ViewState["EXP"] = new ArrayList())); } }

        public event ASPxDataInsertingEventHandler RowInserting;
        public event ASPxDataUpdatingEventHandler RowUpdating;
        public event ASPxDataDeletingEventHandler RowDeleting;
        public event ASPxGridViewTableDataCellEventHandler HtmlDataCellPrepared;
        public event ASPxGridViewTableRowEventHandler HtmlRowPrepared;
        public event ASPxGridViewEditorEventHandler CellEditorInitialize;
        public event ASPxGridViewColumnDataEventHandler CustomUnboundColumnData;
        public event ASPxGridViewCustomCallbackEventHandler CustomCallback;
        public event EventHandler BeforePerformDataSelect;

        public override void DataBind()
        {
            OnDataBinding(EventArgs.Empty);
            PerformSelect();
        }

        void EnsureData() { if (!bound) PerformSelect(); }

        void PerformSelect()
        {
            bound = true;
            if (BeforePerformDataSelect != null) BeforePerformDataSelect(this, EventArgs.Empty);
            table = BuildTable(ComboBoxProperties.Select(this, DataSourceID, DataSource is DataTable ? ((DataTable)DataSource).DefaultView : DataSource));
            AddUnboundColumns();
            foreach (var c in Columns.OfType<GridViewDataComboBoxColumn>()) c.Items = null;
            ApplyFilter();
        }

        static DataTable BuildTable(IEnumerable data)
        {
            var t = new DataTable();
            if (data is DataView) return ((DataView)data).ToTable();
            // The element type gives the columns even when no row comes back.
            Type itemType = data.GetType().GetInterfaces().Concat(new[] { data.GetType() })
                .Where(i => i.IsGenericType && i.GetGenericTypeDefinition() == typeof(IEnumerable<>)).Select(i => i.GetGenericArguments()[0]).FirstOrDefault();
            PropertyDescriptorCollection props = itemType != null && itemType != typeof(object) ? TypeDescriptor.GetProperties(itemType) : null;
            var items = data.Cast<object>().ToList();
            if (props == null) props = items.Count > 0 ? TypeDescriptor.GetProperties(items[0]) : PropertyDescriptorCollection.Empty;
            foreach (PropertyDescriptor p in props)
                if (!t.Columns.Contains(p.Name))
                    t.Columns.Add(p.Name, Nullable.GetUnderlyingType(p.PropertyType) ?? p.PropertyType);
            foreach (object item in items)
            {
                DataRow r = t.NewRow();
                foreach (PropertyDescriptor p in props)
                    r[p.Name] = p.GetValue(item) ?? DBNull.Value;
                t.Rows.Add(r);
            }
            return t;
        }

        void AddUnboundColumns()
        {
            foreach (var c in Columns.OfType<GridViewDataColumn>())
            {
                if (c.UnboundType == DevExpress.Data.UnboundColumnType.Bound || string.IsNullOrEmpty(c.FieldName) || table.Columns.Contains(c.FieldName)) continue;
                table.Columns.Add(c.FieldName, typeof(object));
                for (int i = 0; i < table.Rows.Count; i++)
                {
                    var e = new ASPxGridViewColumnDataEventArgs(c, table.Rows[i]);
                    if (CustomUnboundColumnData != null) CustomUnboundColumnData(this, e);
                    table.Rows[i][c.FieldName] = e.Value ?? DBNull.Value;
                }
            }
        }

        /// <summary>
        /// The filter is read in DataView.RowFilter syntax, not in the criteria language that
        /// DevExpress grids use for FilterExpression.
        /// </summary>
        void ApplyFilter()
        {
            if (table == null) { rows = new List<DataRow>(); return; }
            if (FilterExpression.Trim() == "") { rows = table.Rows.Cast<DataRow>().ToList(); return; }
            // A criteria the filter cannot evaluate shows no rows.
            try { rows = new DataView(table) { RowFilter = FilterExpression }.Cast<DataRowView>().Select(v => v.Row).ToList(); }
            catch (Exception ex) when (ex is EvaluateException || ex is SyntaxErrorException) { rows = new List<DataRow>(); }
        }

        internal static object FieldValue(DataRow row, string fieldName)
        {
            if (row == null || string.IsNullOrEmpty(fieldName) || !row.Table.Columns.Contains(fieldName)) return null;
            object v = row[fieldName];
            return v is DBNull ? null : v;
        }

        // Several key fields are separated by ';'; their values are then joined by '|'.
        string[] KeyFields { get { return KeyFieldName.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries); } }

        object KeyValueOf(DataRow row)
        {
            var fields = KeyFields;
            if (fields.Length == 0) return row.Table.Rows.IndexOf(row);
            return fields.Length == 1 ? FieldValue(row, fields[0]) : string.Join("|", fields.Select(f => Convert.ToString(FieldValue(row, f), CultureInfo.InvariantCulture)));
        }

        string KeyString(DataRow row) { return Convert.ToString(KeyValueOf(row), CultureInfo.InvariantCulture); }

        DataRow FindRow(object key)
        {
            EnsureData();
            string k = Convert.ToString(key, CultureInfo.InvariantCulture);
            return table == null ? null : table.Rows.Cast<DataRow>().FirstOrDefault(r => KeyString(r) == k);
        }

        OrderedDictionary KeysOf(DataRow row)
        {
            var d = new OrderedDictionary();
            foreach (string f in KeyFields) d[f] = FieldValue(row, f);
            return d;
        }

        static OrderedDictionary ValuesOf(DataRow row)
        {
            var d = new OrderedDictionary();
            if (row != null) foreach (DataColumn c in row.Table.Columns) d[c.ColumnName] = FieldValue(row, c.ColumnName);
            return d;
        }

        public object GetRowValues(int visibleIndex, params string[] fieldNames)
        {
            EnsureData();
            if (visibleIndex < 0 || visibleIndex >= rows.Count) return null;
            return fieldNames.Length == 1 ? FieldValue(rows[visibleIndex], fieldNames[0]) : fieldNames.Select(f => FieldValue(rows[visibleIndex], f)).ToArray();
        }

        public int FindVisibleIndexByKeyValue(object keyValue)
        {
            EnsureData();
            string k = Convert.ToString(keyValue, CultureInfo.InvariantCulture);
            return rows.FindIndex(r => KeyString(r) == k);
        }

        public List<object> GetSelectedFieldValues(params string[] fieldNames)
        {
            EnsureData();
            return table.Rows.Cast<DataRow>().Where(r => selection.Keys.Contains(KeyString(r)))
                .Select(r => fieldNames.Length == 1 ? FieldValue(r, fieldNames[0]) : fieldNames.Select(f => FieldValue(r, f)).ToArray()).ToList();
        }

        public object GetMasterRowKeyValue()
        {
            for (Control c = Parent; c != null; c = c.Parent)
                if (c is GridViewDetailRowTemplateContainer) return ((GridViewDetailRowTemplateContainer)c).KeyValue;
            return null;
        }

        public Control FindEditFormTemplateControl(string id)
        {
            EnsureChildControls();
            return editContainer == null ? null : editContainer.FindControl(id);
        }

        IEnumerable<GridViewDataColumn> EditColumns { get { return ShownColumns.OfType<GridViewDataColumn>().Where(c => c.EditFormVisible && c.UnboundType == DevExpress.Data.UnboundColumnType.Bound); } }

        internal List<GridViewColumn> ShownColumns
        {
            get
            {
                for (int i = 0; i < Columns.Count; i++) { Columns[i].Grid = this; Columns[i].Position = i; }
                return Columns.Where(c => c.Visible && c.VisibleIndex >= 0).OrderBy(c => c.VisibleIndex).ThenBy(c => c.Position).ToList();
            }
        }

        // For the exporter: the captions, then the text of every row after the filter.
        internal List<string[]> ExportRows()
        {
            EnsureData();
            var cols = ShownColumns.OfType<GridViewDataColumn>().ToList();
            var lines = new List<string[]> { cols.Select(c => c.Caption ?? c.FieldName).ToArray() };
            lines.AddRange(rows.Select(r => cols.Select(c => c.FormatValue(FieldValue(r, c.FieldName))).ToArray()));
            return lines;
        }

        void StartEdit(string mode, object key)
        {
            EditMode = mode;
            EditKey = key;
            freshEditForm = true;
            ChildControlsCreated = false;
        }

        public void CancelEdit()
        {
            EditMode = null;
            EditKey = null;
            ChildControlsCreated = false;
        }

        void UpdateEdit()
        {
            if (!IsEditing) return;
            EnsureChildControls();
            var newValues = EditorValues();
            IDataSource ds = DataSourceID == "" ? null : ComboBoxProperties.FindDataSource(this, DataSourceID);
            bool cancel;
            if (IsNewRowEditing)
            {
                var e = new ASPxDataInsertingEventArgs(newValues);
                if (RowInserting != null) RowInserting(this, e);
                cancel = e.Cancel;
                if (!cancel && ds != null && ds.GetView("").CanInsert) ds.GetView("").Insert(newValues, (n, ex) => ex == null);
            }
            else
            {
                DataRow row = FindRow(EditKey);
                var e = new ASPxDataUpdatingEventArgs(KeysOf(row), ValuesOf(row), newValues);
                if (RowUpdating != null) RowUpdating(this, e);
                cancel = e.Cancel;
                if (!cancel && ds != null && ds.GetView("").CanUpdate) ds.GetView("").Update(e.Keys, newValues, e.OldValues, (n, ex) => ex == null);
            }
            if (!cancel) CancelEdit();
            rebindBeforeRender = true;
        }

        void DeleteRow(DataRow row)
        {
            if (row == null) return;
            var e = new ASPxDataDeletingEventArgs(KeysOf(row), ValuesOf(row));
            if (RowDeleting != null) RowDeleting(this, e);
            rebindBeforeRender = true;
            if (e.Cancel) return;
            IDataSource ds = DataSourceID == "" ? null : ComboBoxProperties.FindDataSource(this, DataSourceID);
            if (ds != null && ds.GetView("").CanDelete) ds.GetView("").Delete(e.Keys, e.Values, (n, ex) => ex == null);
        }

        void IPostBackEventHandler.RaisePostBackEvent(string eventArgument)
        {
            string arg = eventArgument ?? "";
            if (arg.StartsWith("CB:"))
            {
                if (CustomCallback != null) CustomCallback(this, new ASPxGridViewCustomCallbackEventArgs(arg.Substring(3)));
                return;
            }
            int n;
            int.TryParse(arg.Length > 2 ? arg.Substring(2) : "", out n);
            // Edit, delete and detail links name their row by its key; a row that is gone is left alone.
            DataRow row = arg.Length > 2 && "EXD".IndexOf(arg[0]) >= 0 ? FindRow(arg.Substring(2)) : null;
            switch (arg.Length > 0 ? arg[0] : ' ')
            {
                case 'P': PageIndex = n; break;
                case 'F': FocusedRowIndex = n; break;
                case 'N': StartEdit("new", null); break;
                case 'E': if (row != null) StartEdit("edit", KeyValueOf(row)); break;
                case 'U': UpdateEdit(); break;
                case 'C': CancelEdit(); break;
                case 'X': DeleteRow(row); break;
                case 'D': ToggleDetailRow(row); break;
            }
        }

        void ToggleDetailRow(DataRow row)
        {
            if (row == null) return;
            object key = KeyValueOf(row);
            if (ExpandedKeys.Contains(key)) ExpandedKeys.Remove(key);
            else
            {
                if (SettingsDetail.AllowOnlyOneMasterRowExpanded) ExpandedKeys.Clear();
                ExpandedKeys.Add(key);
            }
            FocusedRowIndex = rows.IndexOf(row);
            ChildControlsCreated = false;
        }

        bool IPostBackDataHandler.LoadPostData(string postDataKey, NameValueCollection postCollection)
        {
            string state = postCollection[postDataKey];
            if (state == null) return false;
            int bar = state.IndexOf('|');
            int focused;
            if (bar < 0 || !int.TryParse(state.Substring(0, bar), out focused)) return false;
            if (SettingsBehavior.AllowFocusedRow) FocusedRowIndex = focused;
            selection.Keys.Clear();
            foreach (string k in state.Substring(bar + 1).Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
                selection.Keys.Add(Uri.UnescapeDataString(k));
            return false;
        }

        void IPostBackDataHandler.RaisePostDataChangedEvent() { }

        protected override void CreateChildControls()
        {
            Controls.Clear();
            editContainer = null;
            detailContainers.Clear();
            if (IsEditing)
            {
                editContainer = new GridViewEditFormTemplateContainer(EditKey) { ID = "ef" };
                Controls.Add(editContainer);
                if (Templates.EditForm != null) Templates.EditForm.InstantiateIn(editContainer);
                else CreateEditors();
            }
            if (Templates.DetailRow != null && SettingsDetail.ShowDetailRow)
            {
                int i = 0;
                foreach (object key in ExpandedKeys)
                {
                    var c = new GridViewDetailRowTemplateContainer(key) { ID = "dr" + i++ };
                    Controls.Add(c);
                    Templates.DetailRow.InstantiateIn(c);
                    detailContainers.Add(c);
                }
            }
            itemHolder = new Control { ID = "it" };
            Controls.Add(itemHolder);
        }

        void CreateEditors()
        {
            DataRow row = bound && !IsNewRowEditing ? FindRow(EditKey) : null;
            foreach (var c in EditColumns)
            {
                ASPxEditBase editor;
                if (c is GridViewDataCheckColumn) editor = new ASPxCheckBox();
                else if (c is GridViewDataDateColumn) editor = new ASPxDateEdit();
                else if (c is GridViewDataMemoColumn) editor = new ASPxMemo { Rows = 4, Width = Unit.Pixel(300) };
                else if (c is GridViewDataComboBoxColumn)
                {
                    var p = ((GridViewDataComboBoxColumn)c).PropertiesComboBox;
                    editor = new ASPxComboBox { DataSource = p.DataSource, DataSourceID = p.DataSourceID, ValueField = p.ValueField, TextField = p.TextField, ValueType = p.ValueType };
                }
                else editor = new ASPxTextBox { Width = Unit.Pixel(300) };
                editor.ID = "E" + c.Position;
                editor.ReadOnly = c.ReadOnly;
                editContainer.Controls.Add(new LiteralControl("<div>" + HttpUtility.HtmlEncode(c.Caption ?? c.FieldName) + ": "));
                editContainer.Controls.Add(editor);
                editContainer.Controls.Add(new LiteralControl("</div>"));
                if (editor is ASPxComboBox && ((ASPxComboBox)editor).Items.Count == 0 && freshEditForm) editor.DataBind();
                if (CellEditorInitialize != null) CellEditorInitialize(this, new ASPxGridViewEditorEventArgs(c, editor, FieldValue(row, c.FieldName)));
            }
            editContainer.Controls.Add(new LiteralControl(CommandLink("U", SettingsText.UpdateEdit) + " " + CommandLink("C", SettingsText.CancelEdit)));
        }

        OrderedDictionary EditorValues()
        {
            var d = new OrderedDictionary();
            if (editContainer == null || Templates.EditForm != null) return d;
            EnsureData();
            DataRow row = IsNewRowEditing ? null : FindRow(EditKey);
            foreach (var c in EditColumns)
            {
                var editor = editContainer.FindControl("E" + c.Position) as ASPxEditBase;
                if (editor == null) continue;
                object v = c.ReadOnly ? FieldValue(row, c.FieldName) : editor.Value;
                if (v is string && (string)v == "") v = null;
                if (v != null && table != null && table.Columns.Contains(c.FieldName))
                {
                    Type t = table.Columns[c.FieldName].DataType;
                    try { if (t != typeof(object) && !t.IsInstanceOfType(v)) v = Convert.ChangeType(v, t); }
                    catch (Exception) { }
                }
                d[c.FieldName] = v;
            }
            return d;
        }

        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);
            if (rebindBeforeRender && DataSourceID != "") PerformSelect();
            EnsureData();
            EnsureChildControls();
            Page.RegisterRequiresPostBack(this);
            int pages = PageCount;
            if (PageIndex >= pages) PageIndex = pages - 1;
            if (PageIndex < 0) PageIndex = 0;
            if (FocusedRowIndex >= rows.Count) FocusedRowIndex = rows.Count - 1;

            // A freshly opened edit form shows the row's values.
            if (editContainer != null && freshEditForm && !IsNewRowEditing)
            {
                DataRow row = FindRow(EditKey);
                if (row != null)
                {
                    editContainer.DataItem = ViewOf(row);
                    if (Templates.EditForm != null) editContainer.DataBind();
                    else
                        foreach (var c in ShownColumns.OfType<GridViewDataColumn>())
                        {
                            var editor = editContainer.FindControl("E" + c.Position) as ASPxEditBase;
                            if (editor != null) editor.Value = FieldValue(row, c.FieldName);
                        }
                }
            }
            // Detail rows get their master row and are bound.
            foreach (var c in detailContainers)
            {
                DataRow row = FindRow(c.KeyValue);
                if (row == null) { c.Visible = false; continue; }
                c.DataItem = ViewOf(row);
                c.DataBind();
            }
            // Data item templates of the rows on the shown page.
            itemHolder.Controls.Clear();
            foreach (var col in ShownColumns.OfType<GridViewDataColumn>().Where(c => c.DataItemTemplate != null))
                for (int i = FirstRowOnPage; i < LastRowOnPage; i++)
                {
                    var item = new GridViewDataItemTemplateContainer(KeyValueOf(rows[i]), i, col.FormatValue(FieldValue(rows[i], col.FieldName))) { DataItem = ViewOf(rows[i]), ID = "c" + col.Position + "_" + i };
                    itemHolder.Controls.Add(item);
                    col.DataItemTemplate.InstantiateIn(item);
                    item.DataBind();
                }
        }

        DataRowView ViewOf(DataRow row) { return new DataView(table)[table.Rows.IndexOf(row)]; }

        int PageSize { get { return SettingsPager.PageSize > 0 ? SettingsPager.PageSize : 10; } }
        int PageCount { get { return Math.Max(1, (rows.Count + PageSize - 1) / PageSize); } }
        int FirstRowOnPage { get { return Math.Min(rows.Count, PageIndex * PageSize); } }
        int LastRowOnPage { get { return Math.Min(rows.Count, FirstRowOnPage + PageSize); } }

        bool HasDetail { get { return Templates.DetailRow != null && SettingsDetail.ShowDetailRow; } }

        internal string CommandLink(string arg, string text)
        {
            return "<a href=\"javascript:void(0)\" onclick=\"" + HttpUtility.HtmlAttributeEncode(PostBackScript(JsString(arg))) + "return false;\">"
                + HttpUtility.HtmlEncode(text) + "</a>";
        }

        protected override void RenderContents(HtmlTextWriter writer)
        {
            var cols = ShownColumns;
            int span = cols.Count + (HasDetail ? 1 : 0);
            writer.Write("<input type=\"hidden\" name=\"" + UniqueID + "\" id=\"" + ClientID + "_S\" value=\"" + HttpUtility.HtmlAttributeEncode(ClientState()) + "\" />");
            writer.Write("<table cellpadding=\"3\" border=\"1\" style=\"border-collapse:collapse;width:100%\"><tr>" + (HasDetail ? "<th></th>" : ""));
            foreach (var c in cols)
            {
                var cmd = c as GridViewCommandColumn;
                writer.Write("<th>" + (cmd != null && cmd.ShowNewButton ? CommandLink("N", cmd.NewButtonText)
                    : HttpUtility.HtmlEncode(c.Caption ?? (c is GridViewDataColumn ? ((GridViewDataColumn)c).FieldName : ""))) + "</th>");
            }
            writer.Write("</tr>");

            if (IsNewRowEditing) RenderEditForm(writer, span);
            string editKey = IsNewRowEditing || !IsEditing ? null : Convert.ToString(EditKey, CultureInfo.InvariantCulture);
            for (int i = FirstRowOnPage; i < LastRowOnPage; i++)
            {
                DataRow row = rows[i];
                string key = KeyString(row);
                if (editKey != null && key == editKey) { RenderEditForm(writer, span); continue; }
                RenderDataRow(writer, cols, row, i, key);
                var detail = detailContainers.FirstOrDefault(d => d.Visible && Convert.ToString(d.KeyValue, CultureInfo.InvariantCulture) == key);
                if (detail != null) RenderSpan(writer, span, detail);
            }
            if (rows.Count == 0) RenderSpan(writer, span, new LiteralControl(HttpUtility.HtmlEncode(SettingsText.EmptyDataRow)));
            if (PageCount > 1)
                RenderSpan(writer, span, new LiteralControl(string.Concat(Enumerable.Range(0, PageCount).Select(p => p == PageIndex ? "<b>[" + (p + 1) + "]</b> " : CommandLink("P:" + p, (p + 1).ToString()) + " "))));
            writer.Write("</table>");
        }

        // A row of one cell over all columns.
        static void RenderSpan(HtmlTextWriter writer, int span, Control content)
        {
            writer.Write("<tr><td colspan=\"" + span + "\">");
            content.RenderControl(writer);
            writer.Write("</td></tr>");
        }

        void RenderDataRow(HtmlTextWriter writer, List<GridViewColumn> cols, DataRow row, int index, string key)
        {
            var tr = new TableRow { ID = null };
            tr.Attributes["id"] = ClientID + "_R" + index;
            tr.CssClass = SettingsBehavior.AllowFocusedRow && index == FocusedRowIndex ? "dxgvDataRow dxgvFocusedRow" : "dxgvDataRow";
            tr.Attributes["onclick"] = RaiseRowScript("RowClick(" + index + ",event)");
            if (HasDetail)
            {
                bool open = detailContainers.Any(d => Convert.ToString(d.KeyValue, CultureInfo.InvariantCulture) == key);
                tr.Cells.Add(new TableCell { Text = CommandLink("D:" + key, open ? "-" : "+") });
            }
            foreach (var c in cols)
            {
                var cell = new TableCell();
                tr.Cells.Add(cell);
                var cmd = c as GridViewCommandColumn;
                if (cmd != null)
                {
                    cell.Text = (cmd.ShowSelectCheckbox ? "<input type=\"checkbox\" id=\"" + ClientID + "_C" + index + "\"" + (selection.Keys.Contains(key) ? " checked=\"checked\"" : "")
                        + " onclick=\"" + HttpUtility.HtmlAttributeEncode(RaiseRowScript("SelectRowChanged(" + index + ",this.checked)")) + "\" /> " : "")
                        + (cmd.ShowEditButton ? CommandLink("E:" + key, cmd.EditButtonText) + " " : "")
                        + (cmd.ShowDeleteButton ? CommandLink("X:" + key, cmd.DeleteButtonText) : "");
                    continue;
                }
                var dc = (GridViewDataColumn)c;
                object value = FieldValue(row, dc.FieldName);
                if (dc.DataItemTemplate != null)
                {
                    var item = itemHolder.FindControl("c" + dc.Position + "_" + index);
                    if (item != null) { var sw = new System.IO.StringWriter(); item.RenderControl(new HtmlTextWriter(sw)); cell.Text = sw.ToString(); }
                }
                else if (dc is GridViewDataCheckColumn)
                    cell.Text = "<input type=\"checkbox\" disabled=\"disabled\"" + (value != null && Convert.ToBoolean(value) ? " checked=\"checked\"" : "") + " />";
                else cell.Text = HttpUtility.HtmlEncode(dc.FormatValue(value));
                if (HtmlDataCellPrepared != null) HtmlDataCellPrepared(this, new ASPxGridViewTableDataCellEventArgs(cell, value));
            }
            if (HtmlRowPrepared != null) HtmlRowPrepared(this, new ASPxGridViewTableRowEventArgs(tr, row));
            tr.RenderControl(writer);
        }

        string RaiseRowScript(string call) { return "window[" + JsString(ClientObjectName) + "]." + call + ";"; }

        void RenderEditForm(HtmlTextWriter writer, int span)
        {
            if (editContainer != null) RenderSpan(writer, span, editContainer);
        }

        string ClientState() { return FocusedRowIndex + "|" + string.Join(",", selection.Keys.Select(Uri.EscapeDataString)); }

        protected override string ClientObjectMembers()
        {
            Func<IEnumerable<string>, string> list = k => "[" + string.Join(",", k.Select(JsString)) + "]";
            bool selectable = Columns.OfType<GridViewCommandColumn>().Any(c => c.ShowSelectCheckbox);
            return "o.keys={" + string.Join(",", Enumerable.Range(FirstRowOnPage, LastRowOnPage - FirstRowOnPage).Select(i => i + ":" + JsString(KeyString(rows[i])))) + "}"
                + ";o.allKeys=" + list(selectable ? rows.Select(KeyString) : new string[0]) + ";o.sel=" + list(selection.Keys)
                + ";o.focused=" + FocusedRowIndex + ";o.allowFocus=" + (SettingsBehavior.AllowFocusedRow ? "true" : "false") + ";"
                + "o.El=function(x,i){return document.getElementById(this.elementID+x+(i==null?'':i));};"
                + "o._post=function(a){window.__dxPosting=1;" + PostBackScript("a") + "};"
                + "o.PerformCallback=function(a){this._post('CB:'+(a==null?'':a));};"
                + "o.UpdateEdit=function(){this._post('U');};o.CancelEdit=function(){this._post('C');};o.AddNewRow=function(){this._post('N');};"
                + "o.GetFocusedRowIndex=function(){return this.focused;};o.GetSelectedRowCount=function(){return this.sel.length;};"
                + "o.GetRowKey=function(i){var k=this.keys[i];return k===undefined?null:k;};"
                + "o._save=function(){this.El('_S').value=this.focused+'|'+this.sel.map(encodeURIComponent).join(',');"
                + "for(var i in this.keys){var c=this.El('_C',i);if(c)c.checked=this.sel.indexOf(this.keys[i])>=0;}};"
                + "o.SelectRowChanged=function(i,on){var k=this.GetRowKey(i),at=this.sel.indexOf(k);if(on&&at<0)this.sel.push(k);if(!on&&at>=0)this.sel.splice(at,1);"
                + "this._save();this.RaiseEvent('SelectionChanged',{visibleIndex:i,isSelected:on});};"
                + "o.SelectRows=function(){this.sel=this.allKeys.slice();this._save();};o.UnselectRows=function(){this.sel=[];this._save();};"
                // A click focuses the row and posts back, unless the FocusedRowChanged handler already started a postback.
                + "o.RowClick=function(i,ev){if(/^(A|INPUT|SELECT|TEXTAREA|IMG)$/.test(ev.target.tagName)||!this.allowFocus||i==this.focused)return;"
                + "var r=this.El('_R',this.focused);if(r)r.className='dxgvDataRow';this.El('_R',i).className='dxgvDataRow dxgvFocusedRow';this.focused=i;this._save();"
                + "window.__dxPosting=0;this.RaiseEvent('FocusedRowChanged',{});var et=document.getElementsByName('__EVENTTARGET')[0];"
                + "if(!window.__dxPosting&&!(et&&et.value))this._post('F:'+i);};";
        }
    }
}
