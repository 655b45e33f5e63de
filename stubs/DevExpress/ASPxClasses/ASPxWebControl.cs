// Stand-in for the DevExpress ASPxWebControl base class: client name, client visibility and the JSProperties script object shared by every stand-in control.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace DevExpress.Web.ASPxClasses
{
    /// <summary>Border settings of a control (only the style is used).</summary>
    public class BorderSettings
    {
        public BorderStyle BorderStyle { get; set; }
        public Unit BorderWidth { get; set; }
        public System.Drawing.Color BorderColor { get; set; }
    }

    /// <summary>Argument of a callback (an ordinary postback here).</summary>
    public class CallbackEventArgsBase : EventArgs
    {
        public CallbackEventArgsBase(string parameter) { Parameter = parameter; }
        public string Parameter { get; private set; }
    }

    public delegate void CallbackEventHandlerBase(object source, CallbackEventArgsBase e);

    /// <summary>
    /// Base of the stand-in controls. JSProperties are written after the control as
    /// <c>window.&lt;ClientInstanceName or ClientID&gt; = {...}</c> merged into any object the name already holds.
    /// </summary>
    [ParseChildren(true), PersistChildren(false)]
    public class ASPxWebControl : WebControl
    {
        private Dictionary<string, object> jsProperties;
        private BorderSettings border;
        private ClientSideEvents clientSideEvents;

        public ASPxWebControl() : base(HtmlTextWriterTag.Div) { }
        protected ASPxWebControl(HtmlTextWriterTag tag) : base(tag) { }

        public string ClientInstanceName
        {
            get { return (string)ViewState["ClientInstanceName"] ?? ""; }
            set { ViewState["ClientInstanceName"] = value; }
        }

        public bool ClientVisible
        {
            get { return (bool?)ViewState["ClientVisible"] ?? true; }
            set { ViewState["ClientVisible"] = value; }
        }

        public Dictionary<string, object> JSProperties
        {
            get { return jsProperties ?? (jsProperties = new Dictionary<string, object>()); }
        }

        public BorderSettings Border
        {
            get { return border ?? (border = new BorderSettings()); }
        }

        /// <summary>Client event handlers (markup: &lt;ClientSideEvents Click="..." /&gt;).</summary>
        [PersistenceMode(PersistenceMode.InnerProperty)]
        public ClientSideEvents ClientSideEvents
        {
            get { return clientSideEvents ?? (clientSideEvents = new ClientSideEvents()); }
        }

        /// <summary>True when this request was a callback (postback) of this control; EndCallback then runs on load.</summary>
        protected bool CallbackRaised { get; set; }

        /// <summary>Name of the client object: ClientInstanceName, else ClientID.</summary>
        public string ClientObjectName
        {
            get { return string.IsNullOrEmpty(ClientInstanceName) ? ClientID : ClientInstanceName; }
        }

        public static void RegisterUtilsScript(Page page)
        {
            RegisterSharedScript(page);
        }

        public static void RedirectOnCallback(string url)
        {
            HttpContext.Current.Response.Redirect(url);
        }

        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);
            RegisterSharedScript(Page);
        }

        /// <summary>CSS display of the visible main element (null: the element's own).</summary>
        protected virtual string DisplayStyle { get { return null; } }

        protected override void AddAttributesToRender(HtmlTextWriter writer)
        {
            base.AddAttributesToRender(writer);
            if (!ClientVisible) writer.AddStyleAttribute(HtmlTextWriterStyle.Display, "none");
            else if (DisplayStyle != null) writer.AddStyleAttribute(HtmlTextWriterStyle.Display, DisplayStyle);
            if (border != null && border.BorderStyle != BorderStyle.NotSet)
                writer.AddStyleAttribute(HtmlTextWriterStyle.BorderStyle, border.BorderStyle.ToString().ToLowerInvariant());
        }

        protected override void Render(HtmlTextWriter writer)
        {
            base.Render(writer);
            RenderClientObject(writer);
        }

        /// <summary>Script shared by all stand-ins, registered once per page.</summary>
        private const string SharedScript =
            "window.dxStandIn=function(n,u,id,ev){var o=window[n];if(!o||o.nodeType)o=window[n]={};o.name=n;o.uniqueID=u;o.elementID=id;o._ev=ev;"
            + "o.GetMainElement=function(){return document.getElementById(this.elementID);};"
            + "o.SetVisible=function(v){var e=this.GetMainElement();if(e)e.style.display=v?'':'none';};"
            + "o.GetVisible=function(){var e=this.GetMainElement();return !!e&&e.style.display!='none';};"
            + "o.RaiseEvent=function(x,a){var h=this._ev[x];a=a||{};if(typeof h=='string')h=window[h];if(h)h(this,a);return a;};return o;};\n"
            + "window.dxAfterLoad=function(f){if(document.readyState=='loading')document.addEventListener('DOMContentLoaded',f);else f();};\n"
            + "window.dxInputMembers=function(o){o.GetInputElement=function(){return document.getElementById(this.elementID+'_I');};"
            + "o.GetText=function(){var i=this.GetInputElement();return i?i.value:'';};"
            + "o.SetText=function(t){var i=this.GetInputElement();if(i)i.value=(t==null?'':t);};"
            + "o.GetValue=function(){var t=this.GetText();return t===''?null:t;};"
            + "o.SetValue=function(v){this.SetText(v);};"
            + "o.Focus=function(){var i=this.GetInputElement();if(i)i.focus();};"
            + "o.SetEnabled=function(b){var i=this.GetInputElement();if(i)i.disabled=!b;};"
            + "o.GetEnabled=function(){var i=this.GetInputElement();return !!i&&!i.disabled;};};\n"
            + "window.dxRaise=function(n,x,a){var o=window[n];return o&&o.RaiseEvent?o.RaiseEvent(x,a):(a||{});};\n";

        /// <summary>Registers the shared client script (and __doPostBack) on the page.</summary>
        public static void RegisterSharedScript(Page page)
        {
            if (page == null) return;
            page.ClientScript.RegisterClientScriptBlock(typeof(ASPxWebControl), "dxStandIn", SharedScript, true);
            page.ClientScript.GetPostBackEventReference(new PostBackOptions(page), false);
        }

        /// <summary>Writes the client object with its JSProperties, client events and members.</summary>
        protected void RenderClientObject(HtmlTextWriter writer)
        {
            var sb = new StringBuilder("<script type=\"text/javascript\">(function(){var o=dxStandIn(");
            sb.Append(JsString(ClientObjectName)).Append(",").Append(JsString(UniqueID)).Append(",")
              .Append(JsString(ClientID)).Append(",").Append(ClientSideEvents.ToScript()).Append(");");
            foreach (var p in JSProperties)
                sb.Append("o[").Append(JsString(p.Key)).Append("]=").Append(JsValue(p.Value)).Append(";");
            sb.Append(ClientObjectMembers());
            sb.Append("o.RaiseEvent('Init');");
            if (CallbackRaised) sb.Append("dxAfterLoad(function(){o.RaiseEvent('EndCallback');});");
            sb.Append("})();</script>");
            writer.Write(sb.ToString());
        }

        /// <summary>Script raising a client event of this control: dxRaise(name, event, args).</summary>
        protected string RaiseScript(string eventName, string args)
        {
            return "dxRaise(" + JsString(ClientObjectName) + ",'" + eventName + "'," + (args ?? "null") + ")";
        }

        /// <summary>Extra client members (script statements on the object "o").</summary>
        protected virtual string ClientObjectMembers() { return ""; }

        /// <summary>Script that posts the control back with an argument held in the script variable <paramref name="argExpr"/>.</summary>
        protected string PostBackScript(string argExpr)
        {
            return "__doPostBack(" + JsString(UniqueID) + "," + argExpr + ");";
        }

        public static string JsString(string s)
        {
            return HttpUtility.JavaScriptStringEncode(s ?? "", true);
        }

        public static string JsValue(object v)
        {
            if (v == null || v is DBNull) return "null";
            if (v is bool) return (bool)v ? "true" : "false";
            if (v is int || v is long || v is short || v is decimal || v is double || v is float)
                return Convert.ToString(v, CultureInfo.InvariantCulture);
            if (v is DateTime) return "new Date(" + JsString(((DateTime)v).ToString("s")) + ")";
            return JsString(v.ToString());
        }
    }
}
