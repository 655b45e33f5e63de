// Stand-in for the DevExpress ASPxSplitter control and its panes: a pane with ContentUrl is an iframe.
using System.Collections.Generic;
using System.Web.UI;
using System.Web.UI.WebControls;
using DevExpress.Web.ASPxClasses;

namespace DevExpress.Web.ASPxSplitter
{
    public class SplitterContentControl : ContentControl
    {
    }

    // Size: e.g. "250px" or "30%" (panes without Size share the rest); the iframe is named ContentUrlIFrameName, else Name.
    public class SplitterPane : ContentItemBase
    {
        public SplitterPane() { Name = ""; ContentUrl = ""; ContentUrlIFrameName = ""; }
        public string Name { get; set; }
        public string ContentUrl { get; set; }
        public string ContentUrlIFrameName { get; set; }
        public Unit Size { get; set; }
    }

    public class SplitterPaneCollection : ContentItemCollection<SplitterPane>
    {
        internal SplitterPaneCollection(Control owner) : base(owner) { }
    }

    public class ASPxSplitter : ASPxWebControl, INamingContainer
    {
        private SplitterPaneCollection panes;

        [PersistenceMode(PersistenceMode.InnerProperty)]
        public SplitterPaneCollection Panes { get { return panes ?? (panes = new SplitterPaneCollection(this)); } }

        public SplitterPane GetPaneByName(string name) { return Panes.Find(p => p.Name == name); }

        protected override string DisplayStyle { get { return "flex"; } }

        /// <summary>
        /// Panes are plain flex boxes with no separator between them, so users cannot resize or
        /// collapse them, unlike panes in the DevExpress splitter.
        /// </summary>
        protected override void RenderContents(HtmlTextWriter writer)
        {
            foreach (var pane in Panes)
            {
                AddStyles(writer, "overflow:auto;border:1px solid #d0d0d0;flex:" + (pane.Size.IsEmpty ? "1 1 0" : "0 0 " + pane.Size));
                writer.RenderBeginTag(HtmlTextWriterTag.Div);
                if (pane.ContentUrl != "" || pane.ContentUrlIFrameName != "")
                    Tag(writer, HtmlTextWriterTag.Iframe, "", "name", pane.ContentUrlIFrameName != "" ? pane.ContentUrlIFrameName : pane.Name,
                        "src", pane.ContentUrl != "" ? ResolveClientUrl(pane.ContentUrl) : null, "style", "width:100%;height:100%;border:0");
                else pane.RenderContent(writer);
                writer.RenderEndTag();
            }
        }

        // The content controls are rendered inside their panes.
        protected override void RenderChildren(HtmlTextWriter writer) { }
    }
}
