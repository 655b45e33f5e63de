// Stand-in for the DevExpress ASPxWebControl base class: client object, client events and JSProperties.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Runtime.CompilerServices;
using System.Text;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace DevExpress.Web.ASPxClasses
{
    public class BorderSettings
    {
        public BorderStyle BorderStyle { get; set; }
    }

    public class CallbackEventArgsBase : EventArgs
    {
        public CallbackEventArgsBase(string parameter) { Parameter = parameter; }
        public string Parameter { get; private set; }
    }

    public delegate void CallbackEventHandlerBase(object source, CallbackEventArgsBase e);

    // Client handlers set in markup (<ClientSideEvents Click="function(s, e) {...}" />), called as handler(s, e).
    public class ClientSideEvents
    {
        private readonly Dictionary<string, string> handlers = new Dictionary<string, string>();
        private string Get([CallerMemberName] string n = "") { string v; return handlers.TryGetValue(n, out v) ? v : ""; }
        private void Set(string v, [CallerMemberName] string n = "") { handlers[n] = v; }

        public string Init { get { return Get(); } set { Set(value); } }
        public string Click { get { return Get(); } set { Set(value); } }
        public string ValueChanged { get { return Get(); } set { Set(value); } }
        public string SelectedIndexChanged { get { return Get(); } set { Set(value); } }
        public string CheckedChanged { get { return Get(); } set { Set(value); } }
        public string EndCallback { get { return Get(); } set { Set(value); } }
        public string ItemClick { get { return Get(); } set { Set(value); } }
        public string FocusedRowChanged { get { return Get(); } set { Set(value); } }
        public string SelectionChanged { get { return Get(); } set { Set(value); } }

        public string ToScript()
        {
            var sb = new StringBuilder();
            foreach (var h in handlers)
                if (!string.IsNullOrWhiteSpace(h.Value))
                    sb.Append(sb.Length > 0 ? "," : "").Append(h.Key).Append(":function(s,e){return (").Append(h.Value).Append(")(s,e);}");
            return "{" + sb + "}";
        }
    }

    [ParseChildren(true), PersistChildren(false)]
    public class ASPxWebControl : WebControl
    {
        private Dictionary<string, object> jsProperties;
        private BorderSettings border;
        private ClientSideEvents clientSideEvents;

        public ASPxWebControl() : base(HtmlTextWriterTag.Div) { }
        protected ASPxWebControl(HtmlTextWriterTag tag) : base(tag) { }

        public string ClientInstanceName { get { return (string)ViewState["CIN"] ?? ""; } set { ViewState["CIN"] = value; } }
        public bool ClientVisible { get { return (bool?)ViewState["CV"] ?? true; } set { ViewState["CV"] = value; } }
        /// <summary>
        /// This stub accepts any key. DevExpress requires JSProperties names to start with "cp" and
        /// throws otherwise.
        /// </summary>
        public Dictionary<string, object> JSProperties { get { return jsProperties ?? (jsProperties = new Dictionary<string, object>()); } }
        public BorderSettings Border { get { return border ?? (border = new BorderSettings()); } }

        [PersistenceMode(PersistenceMode.InnerProperty)]
        public ClientSideEvents ClientSideEvents { get { return clientSideEvents ?? (clientSideEvents = new ClientSideEvents()); } }

        // This control's callback ran: the client EndCallback runs on load.
        protected bool CallbackRaised { get; set; }

        public string ClientObjectName { get { return ClientInstanceName == "" ? ClientID : ClientInstanceName; } }

        public static void RegisterUtilsScript(Page page)
        {
            page.ClientScript.RegisterClientScriptBlock(typeof(ASPxWebControl), "dx", SharedScript, true);
            page.ClientScript.GetPostBackEventReference(new PostBackOptions(page), false);
        }

        /// <summary>
        /// In this stub this is a plain Response.Redirect, which ends the current response.
        /// DevExpress instead, during a callback, passes the URL back to its client script, which
        /// then navigates.
        /// </summary>
        public static void RedirectOnCallback(string url) { HttpContext.Current.Response.Redirect(url); }

        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);
            RegisterUtilsScript(Page);
        }

        protected virtual string DisplayStyle { get { return null; } }

        protected override void AddAttributesToRender(HtmlTextWriter writer)
        {
            base.AddAttributesToRender(writer);
            if (!ClientVisible || DisplayStyle != null) writer.AddStyleAttribute(HtmlTextWriterStyle.Display, ClientVisible ? DisplayStyle : "none");
            if (border != null && border.BorderStyle != BorderStyle.NotSet)
                writer.AddStyleAttribute(HtmlTextWriterStyle.BorderStyle, border.BorderStyle.ToString().ToLowerInvariant());
        }

        protected override void Render(HtmlTextWriter writer)
        {
            base.Render(writer);
            writer.Write("<script type=\"text/javascript\">(function(){var o=dxStandIn(" + JsString(ClientObjectName) + "," + JsString(UniqueID) + ","
                + JsString(ClientID) + "," + ClientSideEvents.ToScript() + ");");
            foreach (var p in JSProperties) writer.Write("o[" + JsString(p.Key) + "]=" + JsValue(p.Value) + ";");
            writer.Write(ClientObjectMembers() + "o.RaiseEvent('Init');"
                + (CallbackRaised ? "dxAfterLoad(function(){o.RaiseEvent('EndCallback');});" : "") + "})();</script>");
        }

        private const string SharedScript =
            "window.dxStandIn=function(n,u,id,ev){var o=window[n];if(!o||o.nodeType)o=window[n]={};o.uniqueID=u;o.elementID=id;o._ev=ev;"
            + "o.GetMainElement=function(){return document.getElementById(this.elementID);};"
            + "o.SetVisible=function(v){var e=this.GetMainElement();if(e)e.style.display=v?'':'none';};"
            + "o.GetVisible=function(){var e=this.GetMainElement();return !!e&&e.style.display!='none';};"
            + "o.RaiseEvent=function(x,a){var h=this._ev[x];a=a||{};if(h)h(this,a);return a;};return o;};\n"
            + "window.dxAfterLoad=function(f){if(document.readyState=='loading')document.addEventListener('DOMContentLoaded',f);else f();};\n"
            + "window.dxInputMembers=function(o){o.GetInputElement=function(){return document.getElementById(this.elementID+'_I');};"
            + "o.GetText=function(){var i=this.GetInputElement();return i?i.value:'';};"
            + "o.SetText=function(t){var i=this.GetInputElement();if(i)i.value=(t==null?'':t);};"
            + "o.GetValue=function(){var t=this.GetText();return t===''?null:t;};o.SetValue=o.SetText;};\n"
            + "window.dxRaise=function(n,x,a){var o=window[n];return o&&o.RaiseEvent?o.RaiseEvent(x,a):(a||{});};\n";

        // Extra client members: script statements on the object "o".
        protected virtual string ClientObjectMembers() { return ""; }

        // Script raising a client event of this control; returns the event args.
        protected string RaiseScript(string eventName, string args)
        {
            return "dxRaise(" + JsString(ClientObjectName) + ",'" + eventName + "'," + (args ?? "null") + ")";
        }

        protected string PostBackScript(string argExpr) { return "__doPostBack(" + JsString(UniqueID) + "," + argExpr + ");"; }

        public static string JsString(string s) { return HttpUtility.JavaScriptStringEncode(s ?? "", true); }

        public static string JsValue(object v)
        {
            if (v == null || v is DBNull) return "null";
            if (v is bool) return (bool)v ? "true" : "false";
            if (v is int || v is long || v is decimal || v is double) return Convert.ToString(v, CultureInfo.InvariantCulture);
            return JsString(v is DateTime ? ((DateTime)v).ToString("s") : v.ToString());
        }

        // Adds "name:value;..." as style attributes.
        public static void AddStyles(HtmlTextWriter writer, string css)
        {
            foreach (string s in css.Split(';'))
            {
                int i = s.IndexOf(':');
                if (i > 0) writer.AddStyleAttribute(s.Substring(0, i), s.Substring(i + 1));
            }
        }

        // Renders <tag attr=value ...>text</tag> (text encoded; null: no content).
        public static void Tag(HtmlTextWriter writer, HtmlTextWriterTag tag, string text, params string[] attributes)
        {
            for (int i = 0; i + 1 < attributes.Length; i += 2)
                if (attributes[i + 1] != null) writer.AddAttribute(attributes[i], attributes[i + 1]);
            writer.RenderBeginTag(tag);
            if (text != null) writer.WriteEncodedText(text);
            writer.RenderEndTag();
        }
    }
}
