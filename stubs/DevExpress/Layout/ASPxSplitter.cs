// Stand-in for the DevExpress ASPxSplitter, SplitterPane and SplitterContentControl: panes laid out side by side (or stacked); a pane with ContentUrl shows that page in an iframe.
using System.Collections.Generic;
using System.Text;
using System.Web.UI;
using System.Web.UI.WebControls;
using DevExpress.Web.ASPxClasses;

namespace DevExpress.Web.ASPxSplitter
{
    /// <summary>Content of a pane (markup: &lt;ContentCollection&gt;&lt;dx:SplitterContentControl runat="server"&gt;...).</summary>
    public class SplitterContentControl : ContentControl
    {
    }

    public enum Orientation { Horizontal, Vertical }

    /// <summary>
    /// A pane: Name, Size (e.g. "250px" or "30%"; panes without Size share the rest), ContentUrl
    /// (shown in an iframe named ContentUrlIFrameName, else Name), content controls, or nested Panes.
    /// </summary>
    [ParseChildren(true), PersistChildren(false)]
    public class SplitterPane : ContentItemBase
    {
        private SplitterPaneCollection panes;

        public SplitterPane() { Name = ""; ContentUrl = ""; ContentUrlIFrameName = ""; Visible = true; }

        public string Name { get; set; }
        public string ContentUrl { get; set; }
        public string ContentUrlIFrameName { get; set; }
        public Unit Size { get; set; }
        public bool Visible { get; set; }
        public string ScrollBars { get; set; }

        [PersistenceMode(PersistenceMode.InnerProperty)]
        public SplitterPaneCollection Panes { get { return panes ?? (panes = new SplitterPaneCollection(this)); } }

        internal bool HasPanes { get { return panes != null && panes.Count > 0; } }

        public override void AttachTo(Control owner)
        {
            base.AttachTo(owner);
            if (panes != null) foreach (var p in panes) p.AttachTo(owner);
        }

        internal string FrameName { get { return ContentUrlIFrameName != "" ? ContentUrlIFrameName : Name; } }
    }

    public class SplitterPaneCollection : List<SplitterPane>, System.Collections.IList
    {
        private readonly SplitterPane parentPane;
        private readonly ASPxSplitter splitter;

        internal SplitterPaneCollection(SplitterPane parentPane) { this.parentPane = parentPane; }
        internal SplitterPaneCollection(ASPxSplitter splitter) { this.splitter = splitter; }

        public new void Add(SplitterPane pane)
        {
            base.Add(pane);
            Control owner = splitter ?? (parentPane != null ? parentPane.Owner : null);
            if (owner != null) pane.AttachTo(owner);
        }

        int System.Collections.IList.Add(object value) { Add((SplitterPane)value); return Count - 1; }

        public SplitterPane Add(string name)
        {
            var pane = new SplitterPane { Name = name };
            Add(pane);
            return pane;
        }
    }

    /// <summary>
    /// Lays its Panes out in a flex box (Orientation Horizontal: side by side; nested panes take the
    /// other direction). Client: spl.GetPaneByName(name) returns an object with SetContentUrl(url),
    /// GetContentUrl() and name.
    /// </summary>
    public class ASPxSplitter : ASPxWebControl, INamingContainer
    {
        private SplitterPaneCollection panes;

        [PersistenceMode(PersistenceMode.InnerProperty)]
        public SplitterPaneCollection Panes { get { return panes ?? (panes = new SplitterPaneCollection(this)); } }

        public Orientation Orientation
        {
            get { return (Orientation?)ViewState["Orientation"] ?? Orientation.Horizontal; }
            set { ViewState["Orientation"] = value; }
        }

        public SplitterPane GetPaneByName(string name)
        {
            return Find(Panes, name);
        }

        private static SplitterPane Find(IEnumerable<SplitterPane> list, string name)
        {
            foreach (var pane in list)
            {
                if (pane.Name == name) return pane;
                if (pane.HasPanes)
                {
                    var found = Find(pane.Panes, name);
                    if (found != null) return found;
                }
            }
            return null;
        }

        protected override string DisplayStyle { get { return "flex"; } }

        protected override void AddAttributesToRender(HtmlTextWriter writer)
        {
            base.AddAttributesToRender(writer);
            writer.AddStyleAttribute("flex-direction", Orientation == Orientation.Horizontal ? "row" : "column");
        }

        protected override void RenderContents(HtmlTextWriter writer)
        {
            RenderPanes(writer, Panes, Orientation == Orientation.Horizontal);
        }

        private void RenderPanes(HtmlTextWriter writer, List<SplitterPane> list, bool horizontal)
        {
            bool first = true;
            foreach (var pane in list)
            {
                if (!pane.Visible) continue;
                writer.AddAttribute("data-pane", pane.Name);
                writer.AddStyleAttribute("flex", pane.Size.IsEmpty ? "1 1 0" : "0 0 " + pane.Size.ToString());
                writer.AddStyleAttribute("min-width", "0");
                writer.AddStyleAttribute("min-height", "0");
                writer.AddStyleAttribute("overflow", pane.HasPanes || pane.ContentUrl != "" ? "hidden" : "auto");
                if (!first) writer.AddStyleAttribute(horizontal ? "border-left" : "border-top", "4px solid #d0d0d0");
                if (pane.HasPanes)
                {
                    writer.AddStyleAttribute(HtmlTextWriterStyle.Display, "flex");
                    writer.AddStyleAttribute("flex-direction", horizontal ? "column" : "row");
                }
                writer.RenderBeginTag(HtmlTextWriterTag.Div);
                if (pane.HasPanes) RenderPanes(writer, pane.Panes, !horizontal);
                else if (pane.ContentUrl != "") RenderFrame(writer, pane.FrameName, ResolveClientUrl(pane.ContentUrl));
                else pane.RenderContent(writer);
                writer.RenderEndTag();
                first = false;
            }
        }

        private static void RenderFrame(HtmlTextWriter writer, string name, string url)
        {
            writer.AddAttribute(HtmlTextWriterAttribute.Name, name);
            writer.AddAttribute(HtmlTextWriterAttribute.Src, url);
            writer.AddAttribute("frameborder", "0");
            writer.AddStyleAttribute(HtmlTextWriterStyle.Width, "100%");
            writer.AddStyleAttribute(HtmlTextWriterStyle.Height, "100%");
            writer.AddStyleAttribute("border", "0");
            writer.AddStyleAttribute(HtmlTextWriterStyle.Display, "block");
            writer.RenderBeginTag(HtmlTextWriterTag.Iframe);
            writer.RenderEndTag();
        }

        protected override string ClientObjectMembers()
        {
            var names = new StringBuilder();
            CollectFrameNames(Panes, names);
            return "o._frames={" + names + "};"
                + "o.GetPaneByName=function(n){var s=this,el=null,all=this.GetMainElement().querySelectorAll('[data-pane]');"
                + "for(var i=0;i<all.length;i++)if(all[i].getAttribute('data-pane')==n){el=all[i];break;}if(!el)return null;"
                + "var frame=function(){var f=el.querySelector('iframe');if(!f){el.innerHTML='';f=document.createElement('iframe');f.name=s._frames[n]||n;"
                + "f.setAttribute('frameborder','0');f.style.cssText='width:100%;height:100%;border:0;display:block';el.style.overflow='hidden';el.appendChild(f);}return f;};"
                + "return {name:n,GetElement:function(){return el;},SetContentUrl:function(u){frame().src=u;},"
                + "GetContentUrl:function(){var f=el.querySelector('iframe');return f?f.src:'';},"
                + "GetContentIFrame:function(){return el.querySelector('iframe');}};};";
        }

        private static void CollectFrameNames(IEnumerable<SplitterPane> list, StringBuilder sb)
        {
            foreach (var pane in list)
            {
                if (pane.Name != "")
                {
                    if (sb.Length > 0) sb.Append(",");
                    sb.Append(JsString(pane.Name)).Append(":").Append(JsString(pane.FrameName));
                }
                if (pane.HasPanes) CollectFrameNames(pane.Panes, sb);
            }
        }

        // The content controls are rendered inside their panes.
        protected override void RenderChildren(HtmlTextWriter writer) { }
    }
}
