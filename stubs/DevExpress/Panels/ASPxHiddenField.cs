// Stand-in for the DevExpress ASPxHiddenField control: named values kept across postbacks in a hidden input, readable and writable from script.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Text;
using System.Web;
using System.Web.UI;
using DevExpress.Web.ASPxClasses;

namespace DevExpress.Web.ASPxHiddenField
{
    /// <summary>
    /// Key/value store: hf["key"] on the server, hf.Get("key") / hf.Set("key", v) / hf.Contains("key")
    /// in the browser. Values live in ViewState and in a hidden input named by UniqueID (url-encoded
    /// pairs), so values set by script come back as text on the next postback.
    /// </summary>
    public class ASPxHiddenField : ASPxWebControl, IPostBackDataHandler
    {
        public ASPxHiddenField() : base(HtmlTextWriterTag.Input) { }

        private readonly Dictionary<string, object> values = new Dictionary<string, object>();

        private Dictionary<string, object> Values { get { return values; } }

        public object this[string key]
        {
            get { object v; return Values.TryGetValue(key, out v) ? v : null; }
            set { Values[key] = value; }
        }

        public object Get(string key) { return this[key]; }
        public void Set(string key, object value) { this[key] = value; }
        public bool Contains(string key) { return Values.ContainsKey(key); }
        public void Remove(string key) { Values.Remove(key); }
        public void Clear() { Values.Clear(); }
        public int Count { get { return Values.Count; } }

        private string Encode()
        {
            var sb = new StringBuilder();
            foreach (var p in Values)
            {
                if (sb.Length > 0) sb.Append('&');
                sb.Append(Uri.EscapeDataString(p.Key)).Append('=').Append(Uri.EscapeDataString(p.Value == null ? "" : Convert.ToString(p.Value)));
            }
            return sb.ToString();
        }

        protected override object SaveViewState()
        {
            var list = new List<object>();
            foreach (var p in values) { list.Add(p.Key); list.Add(p.Value); }
            return new Pair(base.SaveViewState(), list.ToArray());
        }

        protected override void LoadViewState(object savedState)
        {
            var pair = savedState as Pair;
            if (pair == null) { base.LoadViewState(savedState); return; }
            base.LoadViewState(pair.First);
            var list = pair.Second as object[];
            values.Clear();
            if (list != null) for (int i = 0; i + 1 < list.Length; i += 2) values[(string)list[i]] = list[i + 1];
        }

        bool IPostBackDataHandler.LoadPostData(string postDataKey, NameValueCollection postCollection)
        {
            string posted = postCollection[postDataKey];
            if (posted == null) return false;
            var keys = new HashSet<string>();
            foreach (string pair in posted.Split(new[] { '&' }, StringSplitOptions.RemoveEmptyEntries))
            {
                int eq = pair.IndexOf('=');
                string key = Uri.UnescapeDataString(eq < 0 ? pair : pair.Substring(0, eq));
                string text = eq < 0 ? "" : Uri.UnescapeDataString(pair.Substring(eq + 1));
                keys.Add(key);
                object old;
                if (!Values.TryGetValue(key, out old) || (old == null ? "" : Convert.ToString(old)) != text) this[key] = text;
            }
            foreach (var key in new List<string>(Values.Keys)) if (!keys.Contains(key)) Values.Remove(key);
            return false;
        }

        void IPostBackDataHandler.RaisePostDataChangedEvent() { }

        protected override void AddAttributesToRender(HtmlTextWriter writer)
        {
            writer.AddAttribute(HtmlTextWriterAttribute.Id, ClientID);
            writer.AddAttribute(HtmlTextWriterAttribute.Type, "hidden");
            writer.AddAttribute(HtmlTextWriterAttribute.Name, UniqueID);
            writer.AddAttribute(HtmlTextWriterAttribute.Value, Encode());
        }

        protected override string ClientObjectMembers()
        {
            return "o._read=function(){var r={},t=this.GetMainElement().value;if(t)t.split('&').forEach(function(p){var i=p.indexOf('=');r[decodeURIComponent(i<0?p:p.substring(0,i))]=i<0?'':decodeURIComponent(p.substring(i+1));});return r;};"
                + "o._write=function(r){var a=[];for(var k in r)a.push(encodeURIComponent(k)+'='+encodeURIComponent(r[k]==null?'':r[k]));this.GetMainElement().value=a.join('&');};"
                + "o.Get=function(k){var r=this._read();return r.hasOwnProperty(k)?r[k]:null;};"
                + "o.Set=function(k,v){var r=this._read();r[k]=v;this._write(r);};"
                + "o.Contains=function(k){return this._read().hasOwnProperty(k);};"
                + "o.Remove=function(k){var r=this._read();delete r[k];this._write(r);};"
                + "o.Clear=function(){this._write({});};";
        }
    }
}
