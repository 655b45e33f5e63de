// Stand-in for the DevExpress ClientSideEvents settings: names of client functions (or inline functions) the stand-in controls call in the browser.
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using System.Web.UI;

namespace DevExpress.Web.ASPxClasses
{
    /// <summary>
    /// Client event handlers set in markup, e.g. &lt;ClientSideEvents Click="function(s, e) { ... }" /&gt;.
    /// Each handler is called as handler(s, e) where s is the control's client object.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class ClientSideEvents
    {
        private readonly Dictionary<string, string> handlers = new Dictionary<string, string>();

        private string Get(string name) { string v; return handlers.TryGetValue(name, out v) ? v : ""; }
        private void Set(string name, string value) { handlers[name] = value; }

        public string Init { get { return Get("Init"); } set { Set("Init", value); } }
        public string Click { get { return Get("Click"); } set { Set("Click", value); } }
        public string ValueChanged { get { return Get("ValueChanged"); } set { Set("ValueChanged", value); } }
        public string TextChanged { get { return Get("TextChanged"); } set { Set("TextChanged", value); } }
        public string SelectedIndexChanged { get { return Get("SelectedIndexChanged"); } set { Set("SelectedIndexChanged", value); } }
        public string CheckedChanged { get { return Get("CheckedChanged"); } set { Set("CheckedChanged", value); } }
        public string DateChanged { get { return Get("DateChanged"); } set { Set("DateChanged", value); } }
        public string KeyPress { get { return Get("KeyPress"); } set { Set("KeyPress", value); } }
        public string KeyDown { get { return Get("KeyDown"); } set { Set("KeyDown", value); } }
        public string GotFocus { get { return Get("GotFocus"); } set { Set("GotFocus", value); } }
        public string LostFocus { get { return Get("LostFocus"); } set { Set("LostFocus", value); } }
        public string BeginCallback { get { return Get("BeginCallback"); } set { Set("BeginCallback", value); } }
        public string EndCallback { get { return Get("EndCallback"); } set { Set("EndCallback", value); } }
        public string CallbackError { get { return Get("CallbackError"); } set { Set("CallbackError", value); } }
        public string ItemClick { get { return Get("ItemClick"); } set { Set("ItemClick", value); } }
        public string ActiveTabChanged { get { return Get("ActiveTabChanged"); } set { Set("ActiveTabChanged", value); } }
        public string ActiveTabChanging { get { return Get("ActiveTabChanging"); } set { Set("ActiveTabChanging", value); } }
        public string Shown { get { return Get("Shown"); } set { Set("Shown", value); } }
        public string PopUp { get { return Get("PopUp"); } set { Set("PopUp", value); } }
        public string CloseUp { get { return Get("CloseUp"); } set { Set("CloseUp", value); } }
        public string Closing { get { return Get("Closing"); } set { Set("Closing", value); } }
        public string FocusedRowChanged { get { return Get("FocusedRowChanged"); } set { Set("FocusedRowChanged", value); } }
        public string SelectionChanged { get { return Get("SelectionChanged"); } set { Set("SelectionChanged", value); } }
        public string RowClick { get { return Get("RowClick"); } set { Set("RowClick", value); } }
        public string RowDblClick { get { return Get("RowDblClick"); } set { Set("RowDblClick", value); } }
        public string ContextMenu { get { return Get("ContextMenu"); } set { Set("ContextMenu", value); } }
        public string CustomButtonClick { get { return Get("CustomButtonClick"); } set { Set("CustomButtonClick", value); } }
        public string ExpandedChanged { get { return Get("ExpandedChanged"); } set { Set("ExpandedChanged", value); } }
        public string HeaderClick { get { return Get("HeaderClick"); } set { Set("HeaderClick", value); } }

        /// <summary>Script object literal {Name:(handler),...} of the handlers that are set.</summary>
        public string ToScript()
        {
            var sb = new StringBuilder("{");
            foreach (var h in handlers)
            {
                if (string.IsNullOrWhiteSpace(h.Value)) continue;
                if (sb.Length > 1) sb.Append(",");
                // Evaluated when raised, so a handler may name a function defined later in the page.
                sb.Append(h.Key).Append(":function(s,e){return (").Append(h.Value).Append(")(s,e);}");
            }
            return sb.Append("}").ToString();
        }
    }
}
