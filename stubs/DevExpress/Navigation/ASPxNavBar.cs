// Stand-in for the DevExpress ASPxNavBar control: groups of links under headers; hidden groups and items render nothing.
using System;
using System.Collections.Generic;
using System.Web.UI;
using DevExpress.Web.ASPxClasses;

namespace DevExpress.Web.ASPxNavBar
{
    /// <summary>A link of a group.</summary>
    public class NavBarItem
    {
        public NavBarItem() { Name = ""; Text = ""; NavigateUrl = ""; Target = ""; ImageUrl = ""; ToolTip = ""; Visible = true; }
        public NavBarItem(string text) : this() { Text = text ?? ""; }

        public string Name { get; set; }
        public string Text { get; set; }
        public string NavigateUrl { get; set; }
        public string Target { get; set; }
        public string ImageUrl { get; set; }
        public string ToolTip { get; set; }
        public bool Visible { get; set; }
    }

    public class NavBarItemCollection : List<NavBarItem>
    {
    }

    /// <summary>A group: a header (Text) and its Items.</summary>
    [ParseChildren(true), PersistChildren(false)]
    public class NavBarGroup
    {
        private readonly NavBarItemCollection items = new NavBarItemCollection();

        public NavBarGroup() { Name = ""; Text = ""; Visible = true; Expanded = true; }
        public NavBarGroup(string text) : this() { Text = text ?? ""; }

        public string Name { get; set; }
        public string Text { get; set; }
        public bool Visible { get; set; }
        public bool Expanded { get; set; }

        [PersistenceMode(PersistenceMode.InnerProperty)]
        public NavBarItemCollection Items { get { return items; } }
    }

    public class NavBarGroupCollection : List<NavBarGroup>
    {
    }

    /// <summary>
    /// Renders each visible group as a header with a list of its visible items (links to NavigateUrl,
    /// in Target). The client ItemClick event gets e.item (GetText(), GetNavigateUrl(), name, group.GetText());
    /// setting e.processOnServer = false keeps the browser from following the link.
    /// A group header click shows or hides the group's items.
    /// </summary>
    public class ASPxNavBar : ASPxWebControl
    {
        private readonly NavBarGroupCollection groups = new NavBarGroupCollection();

        [PersistenceMode(PersistenceMode.InnerProperty)]
        public NavBarGroupCollection Groups { get { return groups; } }

        protected override void RenderContents(HtmlTextWriter writer)
        {
            for (int g = 0; g < groups.Count; g++)
            {
                NavBarGroup group = groups[g];
                if (!group.Visible) continue;
                writer.AddAttribute(HtmlTextWriterAttribute.Class, "dxnbGroup");
                writer.AddStyleAttribute("margin-bottom", "6px");
                writer.RenderBeginTag(HtmlTextWriterTag.Div);

                writer.AddAttribute(HtmlTextWriterAttribute.Class, "dxnbGroupHeader");
                writer.AddAttribute(HtmlTextWriterAttribute.Onclick, "var l=this.nextElementSibling;l.style.display=l.style.display=='none'?'':'none';");
                writer.AddStyleAttribute("font-weight", "bold");
                writer.AddStyleAttribute("cursor", "pointer");
                writer.AddStyleAttribute("padding", "4px 6px");
                writer.AddStyleAttribute("border-bottom", "1px solid #c0c0c0");
                writer.RenderBeginTag(HtmlTextWriterTag.Div);
                writer.WriteEncodedText(group.Text);
                writer.RenderEndTag();

                writer.AddAttribute(HtmlTextWriterAttribute.Class, "dxnbGroupContent");
                writer.AddStyleAttribute("list-style", "none");
                writer.AddStyleAttribute("margin", "0");
                writer.AddStyleAttribute("padding", "2px 0 2px 12px");
                if (!group.Expanded) writer.AddStyleAttribute(HtmlTextWriterStyle.Display, "none");
                writer.RenderBeginTag(HtmlTextWriterTag.Ul);
                foreach (NavBarItem item in group.Items)
                {
                    if (!item.Visible) continue;
                    writer.RenderBeginTag(HtmlTextWriterTag.Li);
                    string url = item.NavigateUrl != "" ? ResolveClientUrl(item.NavigateUrl) : "";
                    writer.AddAttribute(HtmlTextWriterAttribute.Href, url != "" ? url : "#");
                    if (item.Target != "") writer.AddAttribute(HtmlTextWriterAttribute.Target, item.Target);
                    if (item.ToolTip != "") writer.AddAttribute(HtmlTextWriterAttribute.Title, item.ToolTip);
                    writer.AddAttribute(HtmlTextWriterAttribute.Onclick,
                        "var e=" + RaiseScript("ItemClick", "{item:{name:" + JsString(item.Name) + ",GetText:function(){return " + JsString(item.Text)
                        + ";},GetNavigateUrl:function(){return " + JsString(url) + ";},group:{name:" + JsString(group.Name) + ",GetText:function(){return "
                        + JsString(group.Text) + ";}}},processOnServer:true,htmlEvent:event}")
                        + ";if(e.processOnServer===false" + (url == "" ? "||true" : "") + ")return false;");
                    writer.RenderBeginTag(HtmlTextWriterTag.A);
                    if (item.ImageUrl != "")
                    {
                        writer.AddAttribute(HtmlTextWriterAttribute.Src, ResolveClientUrl(item.ImageUrl));
                        writer.AddAttribute(HtmlTextWriterAttribute.Alt, "");
                        writer.AddStyleAttribute("border", "0");
                        writer.RenderBeginTag(HtmlTextWriterTag.Img);
                        writer.RenderEndTag();
                        writer.Write(" ");
                    }
                    writer.WriteEncodedText(item.Text);
                    writer.RenderEndTag();
                    writer.RenderEndTag();
                }
                writer.RenderEndTag();
                writer.RenderEndTag();
            }
        }
    }
}
