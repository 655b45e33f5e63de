// Stand-in for the DevExpress data event arguments and the grid row selection (DevExpress.Web.Data).
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;

namespace DevExpress.Web.Data
{
    public class ASPxDataInsertingEventArgs : CancelEventArgs
    {
        public ASPxDataInsertingEventArgs(OrderedDictionary newValues) { NewValues = newValues; }
        public OrderedDictionary NewValues { get; private set; }
    }

    public class ASPxDataUpdatingEventArgs : CancelEventArgs
    {
        public ASPxDataUpdatingEventArgs(OrderedDictionary keys, OrderedDictionary oldValues, OrderedDictionary newValues) { Keys = keys; OldValues = oldValues; NewValues = newValues; }
        public OrderedDictionary Keys { get; private set; }
        public OrderedDictionary OldValues { get; private set; }
        public OrderedDictionary NewValues { get; private set; }
    }

    public class ASPxDataDeletingEventArgs : CancelEventArgs
    {
        public ASPxDataDeletingEventArgs(OrderedDictionary keys, OrderedDictionary values) { Keys = keys; Values = values; }
        public OrderedDictionary Keys { get; private set; }
        public OrderedDictionary Values { get; private set; }
    }

    public delegate void ASPxDataInsertingEventHandler(object sender, ASPxDataInsertingEventArgs e);
    public delegate void ASPxDataUpdatingEventHandler(object sender, ASPxDataUpdatingEventArgs e);
    public delegate void ASPxDataDeletingEventHandler(object sender, ASPxDataDeletingEventArgs e);

    // Selected rows kept as row keys; rows are addressed by visible index.
    public class WebDataSelection
    {
        readonly Func<int, string> keyOfRow;
        internal readonly List<string> Keys = new List<string>();

        internal WebDataSelection(Func<int, string> keyOfRow) { this.keyOfRow = keyOfRow; }

        public void UnselectAll() { Keys.Clear(); }

        public void SelectRow(int visibleIndex)
        {
            string key = keyOfRow(visibleIndex);
            if (key != null && !Keys.Contains(key)) Keys.Add(key);
        }
    }
}
