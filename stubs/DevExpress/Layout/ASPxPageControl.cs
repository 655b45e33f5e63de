// Stand-in for the DevExpress ASPxPageControl and TabPage: tabs over pages, the active index kept across postbacks.
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Web.UI;
using DevExpress.Web.ASPxClasses;

namespace DevExpress.Web.ASPxTabControl
{
    public class TabPage : ContentItemBase
    {
        public TabPage() { Name = ""; Text = ""; Visible = true; }
        public string Name { get; set; }
        public string Text { get; set; }
        public bool Visible { get; set; }
    }

    public class TabPageCollection : ContentItemCollection<TabPage>
    {
        internal TabPageCollection(Control owner) : base(owner) { }
    }

    // All pages are rendered, the active one shown; a tab click switches pages in the browser and the
    // index travels in a hidden input named by UniqueID. FindControl finds the controls of every page.
    public class ASPxPageControl : ASPxWebControl, INamingContainer, IPostBackDataHandler
    {
        private TabPageCollection tabPages;

        [PersistenceMode(PersistenceMode.InnerProperty)]
        public TabPageCollection TabPages { get { return tabPages ?? (tabPages = new TabPageCollection(this)); } }

        public int ActiveTabIndex { get { return (int?)ViewState["ATI"] ?? 0; } set { ViewState["ATI"] = value; } }

        bool IPostBackDataHandler.LoadPostData(string postDataKey, NameValueCollection postCollection)
        {
            int index;
            if (int.TryParse(postCollection[postDataKey], out index)) ActiveTabIndex = index;
            // No server event follows a tab switch in this stub. The DevExpress control raises
            // ActiveTabChanged.
            return false;
        }

        void IPostBackDataHandler.RaisePostDataChangedEvent() { }

        protected override void RenderContents(HtmlTextWriter writer)
        {
            int active = ActiveTabIndex;
            if (active < 0 || active >= TabPages.Count || !TabPages[active].Visible) active = TabPages.FindIndex(p => p.Visible);
            Tag(writer, HtmlTextWriterTag.Input, null, "type", "hidden", "id", ClientID + "_ATI", "name", UniqueID, "value", active.ToString());
            writer.RenderBeginTag(HtmlTextWriterTag.Div);
            for (int i = 0; i < TabPages.Count; i++)
                if (TabPages[i].Visible)
                    Tag(writer, HtmlTextWriterTag.A, TabPages[i].Text, "href", "#", "style", "padding:4px 10px;border:1px solid #a0a0a0;border-bottom:0",
                        "onclick", "var c='" + ClientID + "',n=" + TabPages.Count + ";document.getElementById(c+'_ATI').value=" + i
                        + ";for(var k=0;k<n;k++){var p=document.getElementById(c+'_P'+k);if(p)p.style.display=k==" + i + "?'':'none';}return false;");
            writer.RenderEndTag();
            for (int i = 0; i < TabPages.Count; i++)
            {
                if (!TabPages[i].Visible) continue;
                writer.AddAttribute(HtmlTextWriterAttribute.Id, ClientID + "_P" + i);
                AddStyles(writer, "border:1px solid #a0a0a0;padding:6px" + (i != active ? ";display:none" : ""));
                writer.RenderBeginTag(HtmlTextWriterTag.Div);
                TabPages[i].RenderContent(writer);
                writer.RenderEndTag();
            }
        }

        // The content controls are rendered inside their pages.
        protected override void RenderChildren(HtmlTextWriter writer) { }
    }
}
