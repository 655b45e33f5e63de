// Stand-in for the DevExpress ASPxCallbackPanel and PanelContent: a panel whose client PerformCallback(arg) posts the page back and raises Callback with the argument.
using System;
using System.ComponentModel;
using System.Web.UI;
using DevExpress.Web.ASPxClasses;

namespace DevExpress.Web.ASPxPanel
{
    /// <summary>Content of a panel (markup: &lt;PanelCollection&gt;&lt;dx:PanelContent runat="server"&gt;...).</summary>
    public class PanelContent : ContentControl
    {
    }

    /// <summary>A div holding the controls of its PanelCollection.</summary>
    [ParseChildren(true), PersistChildren(false)]
    public class ASPxPanelBase : ASPxWebControl, INamingContainer
    {
        private ContentControlCollection panelCollection;

        [PersistenceMode(PersistenceMode.InnerProperty)]
        public ContentControlCollection PanelCollection
        {
            get { return panelCollection ?? (panelCollection = new ContentControlCollection(this)); }
        }
    }
}

namespace DevExpress.Web.ASPxCallbackPanel
{
    /// <summary>
    /// Panel whose callback is an ordinary postback: client cbp.PerformCallback(arg) calls
    /// __doPostBack(uniqueID, arg); Callback is raised on the server and, after the page loads again,
    /// the client EndCallback event runs, with the JSProperties set in Callback readable as cbp.cp_... .
    /// </summary>
    public class ASPxCallbackPanel : DevExpress.Web.ASPxPanel.ASPxPanelBase, IPostBackEventHandler
    {
        public event CallbackEventHandlerBase Callback;

        protected override string ClientObjectMembers()
        {
            return "o.PerformCallback=function(a){this.RaiseEvent('BeginCallback');" + PostBackScript("a==null?'':String(a)") + "};"
                + "o.SetEnabled=function(b){};";
        }

        void IPostBackEventHandler.RaisePostBackEvent(string eventArgument)
        {
            CallbackRaised = true;
            if (Callback != null) Callback(this, new CallbackEventArgsBase(eventArgument ?? ""));
        }
    }
}
