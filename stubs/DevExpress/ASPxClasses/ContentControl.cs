// Stand-in for the DevExpress ContentControl and content collections of panels, panes, popups and tabs.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Web.UI;

namespace DevExpress.Web.ASPxClasses
{
    public class ContentControl : Control
    {
    }

    public class ContentControlCollection : ArrayList
    {
        private readonly Action<Control> added;
        public ContentControlCollection(Action<Control> added) { this.added = added; }
        public override int Add(object value) { added((Control)value); return base.Add(value); }
    }

    // A markup item (splitter pane, tab page) whose content becomes children of the owner.
    public class ContentItemBase
    {
        private readonly List<Control> content = new List<Control>();
        private ContentControlCollection contentCollection;

        [PersistenceMode(PersistenceMode.InnerProperty)]
        public ContentControlCollection ContentCollection
        {
            get { return contentCollection ?? (contentCollection = new ContentControlCollection(c => { content.Add(c); if (Owner != null) Owner.Controls.Add(c); })); }
        }

        public Control Owner { get; private set; }

        public virtual void AttachTo(Control owner)
        {
            if (Owner == owner) return;
            Owner = owner;
            foreach (Control c in content) owner.Controls.Add(c);
        }

        public void RenderContent(HtmlTextWriter writer) { foreach (Control c in content) c.RenderControl(writer); }
    }

    // The items of a splitter or page control; each added item hands its content to the owner.
    public class ContentItemCollection<T> : List<T>, IList where T : ContentItemBase
    {
        private readonly Control owner;
        protected ContentItemCollection(Control owner) { this.owner = owner; }

        // Generated page code calls Add directly, so it is hidden here rather than only implemented for IList.
        public new void Add(T item)
        {
            base.Add(item);
            item.AttachTo(owner);
        }

        int IList.Add(object value) { Add((T)value); return Count - 1; }
    }
}
