// Stand-in for the DevExpress ASPxMenu and ASPxPopupMenu controls: lists of links; an item without NavigateUrl posts back and raises ItemClick with the item.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Web.UI;
using DevExpress.Web.ASPxClasses;

namespace DevExpress.Web.ASPxMenu
{
    /// <summary>A menu item (markup: &lt;dx:MenuItem Name="" Text="" NavigateUrl="" /&gt;, sub-items in &lt;Items&gt;).</summary>
    [ParseChildren(true), PersistChildren(false)]
    public class MenuItem
    {
        private MenuItemCollection items;

        public MenuItem() { Name = ""; Text = ""; NavigateUrl = ""; Target = ""; ImageUrl = ""; ToolTip = ""; Visible = true; Enabled = true; }
        public MenuItem(string text, string name) : this() { Text = text ?? ""; Name = name ?? ""; }

        public string Name { get; set; }
        public string Text { get; set; }
        public string NavigateUrl { get; set; }
        public string Target { get; set; }
        public string ImageUrl { get; set; }
        public string ToolTip { get; set; }
        public bool Visible { get; set; }
        public bool Enabled { get; set; }
        public bool BeginGroup { get; set; }

        [PersistenceMode(PersistenceMode.InnerProperty)]
        public MenuItemCollection Items { get { return items ?? (items = new MenuItemCollection()); } }

        public int Index { get; internal set; }
    }

    public class MenuItemCollection : List<MenuItem>
    {
        public MenuItem Add(string text, string name)
        {
            var item = new MenuItem(text, name);
            Add(item);
            return item;
        }

        public MenuItem FindByName(string name)
        {
            foreach (var item in this)
            {
                if (item.Name == name) return item;
                var found = item.Items.FindByName(name);
                if (found != null) return found;
            }
            return null;
        }
    }

    public class MenuItemEventArgs : EventArgs
    {
        public MenuItemEventArgs(MenuItem item) { Item = item; }
        public MenuItem Item { get; private set; }
    }

    public delegate void MenuItemEventHandler(object source, MenuItemEventArgs e);

    /// <summary>
    /// Base of the menus: renders Items as a list of links. An item with NavigateUrl is a plain link;
    /// another item runs the client ItemClick (e.item.name, e.processOnServer) and then posts back
    /// with the item's Name, raising ItemClick on the server.
    /// </summary>
    public class ASPxMenuBase : ASPxWebControl, IPostBackEventHandler
    {
        private MenuItemCollection items;

        public ASPxMenuBase() : base(HtmlTextWriterTag.Div) { }

        [PersistenceMode(PersistenceMode.InnerProperty)]
        public MenuItemCollection Items { get { return items ?? (items = new MenuItemCollection()); } }

        public bool AutoPostBack
        {
            get { return (bool?)ViewState["AutoPostBack"] ?? true; }
            set { ViewState["AutoPostBack"] = value; }
        }

        public event MenuItemEventHandler ItemClick;

        /// <summary>Lays the items out side by side (a horizontal menu bar) instead of one under another.</summary>
        protected virtual bool Horizontal { get { return false; } }

        protected override void RenderContents(HtmlTextWriter writer)
        {
            RenderItems(writer, Items, 0);
        }

        private void RenderItems(HtmlTextWriter writer, MenuItemCollection list, int level)
        {
            writer.AddStyleAttribute("list-style", "none");
            writer.AddStyleAttribute("margin", "0");
            writer.AddStyleAttribute("padding", level == 0 ? "0" : "0 0 0 12px");
            writer.RenderBeginTag(HtmlTextWriterTag.Ul);
            foreach (var item in list)
            {
                if (!item.Visible) continue;
                if (Horizontal && level == 0)
                {
                    writer.AddStyleAttribute(HtmlTextWriterStyle.Display, "inline-block");
                    writer.AddStyleAttribute("vertical-align", "top");
                    writer.AddStyleAttribute("margin-right", "12px");
                }
                writer.RenderBeginTag(HtmlTextWriterTag.Li);
                if (item.Enabled)
                {
                    if (item.NavigateUrl != "")
                    {
                        writer.AddAttribute(HtmlTextWriterAttribute.Href, ResolveClientUrl(item.NavigateUrl));
                        if (item.Target != "") writer.AddAttribute(HtmlTextWriterAttribute.Target, item.Target);
                    }
                    else
                    {
                        writer.AddAttribute(HtmlTextWriterAttribute.Href, "#");
                        writer.AddAttribute(HtmlTextWriterAttribute.Onclick,
                            "var e=" + RaiseScript("ItemClick", "{item:{name:" + JsString(item.Name) + ",GetText:function(){return " + JsString(item.Text) + ";}},processOnServer:" + (AutoPostBack ? "true" : "false") + "}")
                            + ";if(e.processOnServer){" + PostBackScript(JsString(item.Name)) + "}return false;");
                    }
                }
                if (item.ToolTip != "") writer.AddAttribute(HtmlTextWriterAttribute.Title, item.ToolTip);
                writer.RenderBeginTag(item.Enabled ? HtmlTextWriterTag.A : HtmlTextWriterTag.Span);
                if (item.ImageUrl != "")
                {
                    writer.AddAttribute(HtmlTextWriterAttribute.Src, ResolveClientUrl(item.ImageUrl));
                    writer.AddAttribute(HtmlTextWriterAttribute.Alt, "");
                    writer.AddStyleAttribute("border", "0");
                    writer.AddStyleAttribute("vertical-align", "middle");
                    writer.RenderBeginTag(HtmlTextWriterTag.Img);
                    writer.RenderEndTag();
                    if (item.Text != "") writer.Write(" ");
                }
                writer.WriteEncodedText(item.Text);
                writer.RenderEndTag();
                if (item.Items.Count > 0) RenderItems(writer, item.Items, level + 1);
                writer.RenderEndTag();
            }
            writer.RenderEndTag();
        }

        void IPostBackEventHandler.RaisePostBackEvent(string eventArgument)
        {
            var item = Items.FindByName(eventArgument ?? "");
            if (item != null && ItemClick != null) ItemClick(this, new MenuItemEventArgs(item));
        }
    }

    /// <summary>A horizontal menu bar.</summary>
    public class ASPxMenu : ASPxMenuBase
    {
        protected override bool Horizontal { get { return true; } }
    }

    /// <summary>
    /// A context menu rendered as a plain list of links beside its element (PopupElementID is accepted
    /// for markup). Clicking an item posts back and raises ItemClick with e.Item.Name.
    /// </summary>
    public class ASPxPopupMenu : ASPxMenuBase
    {
        public string PopupElementID { get; set; }
        public string PopupAction { get; set; }
        public string PopupHorizontalAlign { get; set; }
        public string PopupVerticalAlign { get; set; }

        protected override bool Horizontal { get { return true; } }

        protected override string ClientObjectMembers()
        {
            return "o.ShowAtElement=function(){};o.Show=function(){};o.Hide=function(){};";
        }
    }
}
