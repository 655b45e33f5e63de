// Stand-in for the DevExpress ASPxHiddenField control: named values kept in a hidden input.
using System;
using System.Collections.Specialized;
using System.Web;
using System.Web.UI;
using DevExpress.Web.ASPxClasses;

namespace DevExpress.Web.ASPxHiddenField
{
    // The values travel url-encoded (k=v&...) in ViewState and in the input named by UniqueID.
    public class ASPxHiddenField : ASPxWebControl, IPostBackDataHandler
    {
        public ASPxHiddenField() : base(HtmlTextWriterTag.Input) { }

        private NameValueCollection Values { get { return HttpUtility.ParseQueryString((string)ViewState["V"] ?? ""); } }

        public object this[string key]
        {
            get { return Values[key]; }
            set
            {
                var v = Values;
                // Values are kept as strings, so Get returns a string even after Set with a
                // number, unlike DevExpress, which keeps the value's type.
                if (value == null) v.Remove(key); else v[key] = Convert.ToString(value);
                ViewState["V"] = v.ToString();
            }
        }

        public object Get(string key) { return this[key]; }
        public void Set(string key, object value) { this[key] = value; }

        bool IPostBackDataHandler.LoadPostData(string postDataKey, NameValueCollection postCollection)
        {
            if (postCollection[postDataKey] != null) ViewState["V"] = postCollection[postDataKey];
            return false;
        }

        void IPostBackDataHandler.RaisePostDataChangedEvent() { }

        protected override void AddAttributesToRender(HtmlTextWriter writer)
        {
            writer.AddAttribute(HtmlTextWriterAttribute.Id, ClientID);
            writer.AddAttribute(HtmlTextWriterAttribute.Type, "hidden");
            writer.AddAttribute(HtmlTextWriterAttribute.Name, UniqueID);
            writer.AddAttribute(HtmlTextWriterAttribute.Value, (string)ViewState["V"] ?? "");
        }

        protected override string ClientObjectMembers()
        {
            return "o.Get=function(k){return new URLSearchParams(this.GetMainElement().value).get(k);};"
                + "o.Set=function(k,v){var e=this.GetMainElement(),p=new URLSearchParams(e.value);p.set(k,v);e.value=p.toString();};";
        }
    }
}
