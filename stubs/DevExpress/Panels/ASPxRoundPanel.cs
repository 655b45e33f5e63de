// Stand-in for the DevExpress ASPxRoundPanel control: a bordered box with a header text around the controls of its PanelCollection.
using System.Web.UI;
using DevExpress.Web.ASPxPanel;

namespace DevExpress.Web.ASPxRoundPanel
{
    /// <summary>A box with a header (HeaderText) above its content.</summary>
    public class ASPxRoundPanel : ASPxPanelBase
    {
        public string HeaderText
        {
            get { return (string)ViewState["HeaderText"] ?? ""; }
            set { ViewState["HeaderText"] = value; }
        }

        public bool ShowHeader
        {
            get { return (bool?)ViewState["ShowHeader"] ?? true; }
            set { ViewState["ShowHeader"] = value; }
        }

        protected override void AddAttributesToRender(HtmlTextWriter writer)
        {
            base.AddAttributesToRender(writer);
            if (BorderStyle == System.Web.UI.WebControls.BorderStyle.NotSet)
                writer.AddStyleAttribute("border", "1px solid #a0a0a0");
            writer.AddStyleAttribute("border-radius", "6px");
        }

        protected override void RenderContents(HtmlTextWriter writer)
        {
            if (ShowHeader && HeaderText != "")
            {
                writer.AddAttribute(HtmlTextWriterAttribute.Class, "dxrpHeader");
                writer.AddStyleAttribute("padding", "4px 8px");
                writer.AddStyleAttribute("font-weight", "bold");
                writer.AddStyleAttribute("border-bottom", "1px solid #a0a0a0");
                writer.RenderBeginTag(HtmlTextWriterTag.Div);
                writer.WriteEncodedText(HeaderText);
                writer.RenderEndTag();
            }
            writer.AddAttribute(HtmlTextWriterAttribute.Class, "dxrpContent");
            writer.AddStyleAttribute("padding", "8px");
            writer.RenderBeginTag(HtmlTextWriterTag.Div);
            base.RenderContents(writer);
            writer.RenderEndTag();
        }
    }
}
