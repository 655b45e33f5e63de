// Stand-in for the DevExpress ContentControl and its collections (PanelCollection, ContentCollection): plain containers of the child controls of a panel, pane, popup or tab page.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Web.UI;

namespace DevExpress.Web.ASPxClasses
{
    /// <summary>Holds the content controls of a panel, pane, popup or tab page (renders only its children).</summary>
    public class ContentControl : Control
    {
    }

    /// <summary>
    /// Markup collection (&lt;PanelCollection&gt;, &lt;ContentCollection&gt;) whose items are
    /// content controls; each item added becomes a child control of the owner.
    /// </summary>
    public class ContentControlCollection : IList
    {
        private readonly Control owner;
        private readonly ContentItemBase item;
        private readonly ArrayList items = new ArrayList();

        public ContentControlCollection(Control owner) { this.owner = owner; }
        public ContentControlCollection(ContentItemBase item) { this.item = item; }

        public Control this[int index] { get { return (Control)items[index]; } }

        public int Add(object value)
        {
            var control = value as Control;
            if (control == null) throw new ArgumentException("A content control is expected.");
            items.Add(control);
            if (owner != null) owner.Controls.Add(control); else item.AddContent(control);
            return items.Count - 1;
        }

        public void Add(ContentControl control) { Add((object)control); }

        public int Count { get { return items.Count; } }
        public void Clear() { foreach (Control c in items.ToArray()) Remove(c); }
        public bool Contains(object value) { return items.Contains(value); }
        public int IndexOf(object value) { return items.IndexOf(value); }
        public void Insert(int index, object value) { Add(value); }
        public void Remove(object value)
        {
            items.Remove(value);
            var control = (Control)value;
            if (control.Parent != null) control.Parent.Controls.Remove(control);
        }
        public void RemoveAt(int index) { Remove(items[index]); }
        public bool IsFixedSize { get { return false; } }
        public bool IsReadOnly { get { return false; } }
        object IList.this[int index] { get { return items[index]; } set { throw new NotSupportedException(); } }
        public void CopyTo(Array array, int index) { items.CopyTo(array, index); }
        public bool IsSynchronized { get { return false; } }
        public object SyncRoot { get { return items; } }
        public IEnumerator GetEnumerator() { return items.GetEnumerator(); }
    }

    /// <summary>
    /// A markup item that is not a control (a splitter pane, a tab page) but holds content controls
    /// in its ContentCollection; the controls become children of the owning control once the item is attached.
    /// </summary>
    public class ContentItemBase
    {
        private readonly List<Control> content = new List<Control>();
        private ContentControlCollection contentCollection;

        [PersistenceMode(PersistenceMode.InnerProperty)]
        public ContentControlCollection ContentCollection
        {
            get { return contentCollection ?? (contentCollection = new ContentControlCollection(this)); }
        }

        /// <summary>The control whose child controls the content becomes.</summary>
        public Control Owner { get; private set; }

        public IList<Control> ContentControls { get { return content; } }

        internal void AddContent(Control control)
        {
            content.Add(control);
            if (Owner != null) Owner.Controls.Add(control);
        }

        public virtual void AttachTo(Control owner)
        {
            if (Owner == owner) return;
            Owner = owner;
            foreach (Control c in content) owner.Controls.Add(c);
        }

        /// <summary>Renders the content controls.</summary>
        public void RenderContent(HtmlTextWriter writer)
        {
            foreach (Control c in content) c.RenderControl(writer);
        }
    }
}
