// Stand-in for the DevExpress ASPxPageControl and TabPage: a row of tabs over pages of content controls; the tab clicked is shown and the active tab index is kept across postbacks.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Globalization;
using System.Web.UI;
using DevExpress.Web.ASPxClasses;

namespace DevExpress.Web.ASPxTabControl
{
    /// <summary>A tab: Text, Name, Visible and its content controls (ContentCollection).</summary>
    public class TabPage : ContentItemBase
    {
        public TabPage() { Name = ""; Text = ""; Visible = true; }
        public TabPage(string text) : this() { Text = text ?? ""; }

        public string Name { get; set; }
        public string Text { get; set; }
        public bool Visible { get; set; }
        public int Index { get; internal set; }
    }

    public class TabPageCollection : List<TabPage>, System.Collections.IList
    {
        private readonly ASPxPageControl owner;

        internal TabPageCollection(ASPxPageControl owner) { this.owner = owner; }

        public new void Add(TabPage page)
        {
            page.Index = Count;
            base.Add(page);
            page.AttachTo(owner);
        }

        int System.Collections.IList.Add(object value) { Add((TabPage)value); return Count - 1; }

        public TabPage FindByName(string name) { return Find(p => p.Name == name); }
    }

    /// <summary>
    /// All pages are rendered; only the active one is shown. A tab click switches pages in the browser
    /// (and posts back when AutoPostBack is true), and the index travels in a hidden input named by
    /// UniqueID, so ActiveTabIndex on the server follows the tab the user chose. FindControl finds the
    /// controls of every page. Client: GetActiveTabIndex(), SetActiveTabIndex(i), GetActiveTab().index/name;
    /// event ActiveTabChanged (e.tab.index, e.tab.name).
    /// </summary>
    [ParseChildren(true), PersistChildren(false)]
    public class ASPxPageControl : ASPxWebControl, INamingContainer, IPostBackDataHandler, IPostBackEventHandler
    {
        private TabPageCollection tabPages;

        [PersistenceMode(PersistenceMode.InnerProperty)]
        public TabPageCollection TabPages { get { return tabPages ?? (tabPages = new TabPageCollection(this)); } }

        public int ActiveTabIndex
        {
            get { return (int?)ViewState["ActiveTabIndex"] ?? 0; }
            set { ViewState["ActiveTabIndex"] = value; }
        }

        public TabPage ActiveTabPage
        {
            get { int i = ActiveTabIndex; return i >= 0 && i < TabPages.Count ? TabPages[i] : null; }
            set { ActiveTabIndex = value == null ? -1 : TabPages.IndexOf(value); }
        }

        public bool AutoPostBack
        {
            get { return (bool?)ViewState["AutoPostBack"] ?? false; }
            set { ViewState["AutoPostBack"] = value; }
        }

        public event EventHandler ActiveTabChanged;

        bool IPostBackDataHandler.LoadPostData(string postDataKey, NameValueCollection postCollection)
        {
            int index;
            string posted = postCollection[postDataKey];
            if (posted == null || !int.TryParse(posted, NumberStyles.Integer, CultureInfo.InvariantCulture, out index) || index == ActiveTabIndex)
                return false;
            ActiveTabIndex = index;
            return true;
        }

        void IPostBackDataHandler.RaisePostDataChangedEvent()
        {
            if (ActiveTabChanged != null) ActiveTabChanged(this, EventArgs.Empty);
        }

        // With AutoPostBack a tab click posts back; the new index arrives as post data.
        void IPostBackEventHandler.RaisePostBackEvent(string eventArgument) { }

        protected override void RenderContents(HtmlTextWriter writer)
        {
            int active = ActiveTabIndex;
            if (active < 0 || active >= TabPages.Count || !TabPages[active].Visible)
                active = TabPages.FindIndex(p => p.Visible);

            writer.AddAttribute(HtmlTextWriterAttribute.Type, "hidden");
            writer.AddAttribute(HtmlTextWriterAttribute.Id, ClientID + "_ATI");
            writer.AddAttribute(HtmlTextWriterAttribute.Name, UniqueID);
            writer.AddAttribute(HtmlTextWriterAttribute.Value, active.ToString(CultureInfo.InvariantCulture));
            writer.RenderBeginTag(HtmlTextWriterTag.Input);
            writer.RenderEndTag();

            writer.AddAttribute(HtmlTextWriterAttribute.Class, "dxtcTabs");
            writer.AddStyleAttribute("border-bottom", "1px solid #a0a0a0");
            writer.AddStyleAttribute("padding-left", "4px");
            writer.RenderBeginTag(HtmlTextWriterTag.Div);
            for (int i = 0; i < TabPages.Count; i++)
            {
                if (!TabPages[i].Visible) continue;
                writer.AddAttribute(HtmlTextWriterAttribute.Id, ClientID + "_T" + i);
                writer.AddAttribute(HtmlTextWriterAttribute.Href, "#");
                writer.AddAttribute(HtmlTextWriterAttribute.Onclick, "window[" + JsString(ClientObjectName) + "].SetActiveTabIndex(" + i + ",true);return false;");
                writer.AddStyleAttribute(HtmlTextWriterStyle.Display, "inline-block");
                writer.AddStyleAttribute("padding", "4px 10px");
                writer.AddStyleAttribute("margin-right", "2px");
                writer.AddStyleAttribute("border", "1px solid #a0a0a0");
                writer.AddStyleAttribute("border-bottom", "0");
                writer.AddStyleAttribute("text-decoration", "none");
                writer.AddStyleAttribute("font-weight", i == active ? "bold" : "normal");
                writer.RenderBeginTag(HtmlTextWriterTag.A);
                writer.WriteEncodedText(TabPages[i].Text);
                writer.RenderEndTag();
            }
            writer.RenderEndTag();

            for (int i = 0; i < TabPages.Count; i++)
            {
                if (!TabPages[i].Visible) continue;
                writer.AddAttribute(HtmlTextWriterAttribute.Id, ClientID + "_P" + i);
                writer.AddAttribute(HtmlTextWriterAttribute.Class, "dxtcPage");
                writer.AddStyleAttribute("padding", "6px");
                if (i != active) writer.AddStyleAttribute(HtmlTextWriterStyle.Display, "none");
                writer.RenderBeginTag(HtmlTextWriterTag.Div);
                TabPages[i].RenderContent(writer);
                writer.RenderEndTag();
            }
        }

        // The content controls are rendered inside their pages.
        protected override void RenderChildren(HtmlTextWriter writer) { }

        protected override string ClientObjectMembers()
        {
            var names = new List<string>();
            foreach (var p in TabPages) names.Add(JsString(p.Name));
            return "o._names=[" + string.Join(",", names) + "];"
                + "o.GetActiveTabIndex=function(){return parseInt(document.getElementById(this.elementID+'_ATI').value,10);};"
                + "o.GetActiveTab=function(){var i=this.GetActiveTabIndex();return {index:i,name:this._names[i]};};"
                + "o.GetTab=function(i){return {index:i,name:this._names[i]};};"
                + "o.GetTabByName=function(n){var i=this._names.indexOf(n);return i<0?null:this.GetTab(i);};"
                + "o.SetActiveTab=function(t){if(t)this.SetActiveTabIndex(t.index);};"
                + "o.SetActiveTabIndex=function(i,byUser){var old=this.GetActiveTabIndex();if(i==old)return;"
                + "for(var k=0;k<this._names.length;k++){var p=document.getElementById(this.elementID+'_P'+k),t=document.getElementById(this.elementID+'_T'+k);"
                + "if(p)p.style.display=k==i?'':'none';if(t)t.style.fontWeight=k==i?'bold':'normal';}"
                + "document.getElementById(this.elementID+'_ATI').value=i;if(byUser){this.RaiseEvent('ActiveTabChanged',{tab:this.GetTab(i)});"
                + (AutoPostBack ? PostBackScript("''") : "") + "}};";
        }
    }
}
