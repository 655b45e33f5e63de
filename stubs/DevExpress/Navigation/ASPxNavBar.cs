// Stand-in for the DevExpress ASPxNavBar control: groups of links under headers; hidden groups and items render nothing.
using System.Collections.Generic;
using System.Web.UI;
using DevExpress.Web.ASPxClasses;

namespace DevExpress.Web.ASPxNavBar
{
    public class NavBarItem
    {
        public NavBarItem() { Text = ""; NavigateUrl = ""; Target = ""; Visible = true; }
        public string Text { get; set; }
        public string NavigateUrl { get; set; }
        public string Target { get; set; }
        public bool Visible { get; set; }
    }

    [ParseChildren(true), PersistChildren(false)]
    public class NavBarGroup
    {
        private readonly List<NavBarItem> items = new List<NavBarItem>();

        public NavBarGroup() { Text = ""; Visible = true; }
        public string Text { get; set; }
        public bool Visible { get; set; }

        [PersistenceMode(PersistenceMode.InnerProperty)]
        public List<NavBarItem> Items { get { return items; } }
    }

    public class ASPxNavBar : ASPxWebControl
    {
        private readonly List<NavBarGroup> groups = new List<NavBarGroup>();

        [PersistenceMode(PersistenceMode.InnerProperty)]
        public List<NavBarGroup> Groups { get { return groups; } }

        /// <summary>
        /// Every visible group is rendered open, as a bold header over a plain list that can't be
        /// collapsed, unlike DevExpress, whose groups expand and collapse.
        /// </summary>
        protected override void RenderContents(HtmlTextWriter writer)
        {
            foreach (var group in groups)
            {
                if (!group.Visible) continue;
                Tag(writer, HtmlTextWriterTag.Div, group.Text, "style", "font-weight:bold;padding:4px 6px;border-bottom:1px solid #c0c0c0");
                AddStyles(writer, "list-style:none;margin:0 0 6px 0;padding:2px 0 2px 12px");
                writer.RenderBeginTag(HtmlTextWriterTag.Ul);
                foreach (var item in group.Items)
                {
                    if (!item.Visible) continue;
                    writer.RenderBeginTag(HtmlTextWriterTag.Li);
                    Tag(writer, HtmlTextWriterTag.A, item.Text, "href", item.NavigateUrl != "" ? ResolveClientUrl(item.NavigateUrl) : "#", "target", item.Target != "" ? item.Target : null);
                    writer.RenderEndTag();
                }
                writer.RenderEndTag();
            }
        }
    }
}
