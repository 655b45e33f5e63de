// Stand-in for the DevExpress ASPxMenu and ASPxPopupMenu controls: lists of links raising ItemClick.
using System;
using System.Collections.Generic;
using System.Web.UI;
using DevExpress.Web.ASPxClasses;

namespace DevExpress.Web.ASPxMenu
{
    [ParseChildren(true), PersistChildren(false)]
    public class MenuItem
    {
        private readonly MenuItemCollection items = new MenuItemCollection();

        public MenuItem() { Name = ""; Text = ""; NavigateUrl = ""; }
        public string Name { get; set; }
        public string Text { get; set; }
        public string NavigateUrl { get; set; }

        [PersistenceMode(PersistenceMode.InnerProperty)]
        public MenuItemCollection Items { get { return items; } }
    }

    public class MenuItemCollection : List<MenuItem>
    {
        public MenuItem FindByName(string name)
        {
            foreach (var item in this)
            {
                var found = item.Name == name ? item : item.Items.FindByName(name);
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

    // Items as nested lists of links; the client ItemClick runs first (e.item.name, e.processOnServer).
    public class ASPxMenuBase : ASPxWebControl, IPostBackEventHandler
    {
        private readonly MenuItemCollection items = new MenuItemCollection();

        [PersistenceMode(PersistenceMode.InnerProperty)]
        public MenuItemCollection Items { get { return items; } }

        public bool AutoPostBack { get { return (bool?)ViewState["AutoPostBack"] ?? true; } set { ViewState["AutoPostBack"] = value; } }

        public event MenuItemEventHandler ItemClick;

        protected override void RenderContents(HtmlTextWriter writer) { RenderItems(writer, items, "display:inline-block;vertical-align:top;margin-right:12px"); }

        private void RenderItems(HtmlTextWriter writer, MenuItemCollection list, string itemStyle)
        {
            AddStyles(writer, "list-style:none;margin:0;padding:0");
            writer.RenderBeginTag(HtmlTextWriterTag.Ul);
            foreach (var item in list)
            {
                if (itemStyle != null) AddStyles(writer, itemStyle);
                writer.RenderBeginTag(HtmlTextWriterTag.Li);
                Tag(writer, HtmlTextWriterTag.A, item.Text, "href", item.NavigateUrl != "" ? ResolveClientUrl(item.NavigateUrl) : "#", "onclick", item.NavigateUrl != "" ? null
                    : "var e=" + RaiseScript("ItemClick", "{item:{name:" + JsString(item.Name) + "},processOnServer:" + (AutoPostBack ? "true" : "false") + "}")
                    + ";if(e.processOnServer){" + PostBackScript(JsString(item.Name)) + "}return false;");
                if (item.Items.Count > 0) RenderItems(writer, item.Items, null);
                writer.RenderEndTag();
            }
            writer.RenderEndTag();
        }

        void IPostBackEventHandler.RaisePostBackEvent(string eventArgument)
        {
            var item = items.FindByName(eventArgument ?? "");
            if (item != null && ItemClick != null) ItemClick(this, new MenuItemEventArgs(item));
        }
    }

    public class ASPxMenu : ASPxMenuBase
    {
    }

    // A context menu shown as a plain row of links.
    public class ASPxPopupMenu : ASPxMenuBase
    {
    }
}
