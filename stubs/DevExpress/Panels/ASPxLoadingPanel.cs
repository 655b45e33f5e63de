// Stand-in for the DevExpress ASPxLoadingPanel control: a hidden "loading" notice (optionally over a modal shade) shown and hidden from script.
using System.Web.UI;
using DevExpress.Web.ASPxClasses;

namespace DevExpress.Web.ASPxLoadingPanel
{
    /// <summary>A "loading" box centred in the window. Client: Show(), ShowInElement(el), Hide().</summary>
    public class ASPxLoadingPanel : ASPxWebControl
    {
        public string Text
        {
            get { return (string)ViewState["Text"] ?? "Loading…"; }
            set { ViewState["Text"] = value; }
        }

        public bool Modal
        {
            get { return (bool?)ViewState["Modal"] ?? false; }
            set { ViewState["Modal"] = value; }
        }

        protected override void AddAttributesToRender(HtmlTextWriter writer)
        {
            base.AddAttributesToRender(writer);
            writer.AddStyleAttribute(HtmlTextWriterStyle.Display, "none");
            writer.AddStyleAttribute(HtmlTextWriterStyle.Position, "fixed");
            writer.AddStyleAttribute(HtmlTextWriterStyle.Left, "50%");
            writer.AddStyleAttribute(HtmlTextWriterStyle.Top, "50%");
            writer.AddStyleAttribute("transform", "translate(-50%,-50%)");
            writer.AddStyleAttribute(HtmlTextWriterStyle.ZIndex, "20001");
            writer.AddStyleAttribute(HtmlTextWriterStyle.BackgroundColor, "#fff");
            writer.AddStyleAttribute("border", "1px solid #808080");
            writer.AddStyleAttribute("padding", "10px 20px");
        }

        protected override void Render(HtmlTextWriter writer)
        {
            if (Modal)
                writer.Write("<div id=\"" + ClientID + "_M\" style=\"display:none;position:fixed;left:0;top:0;right:0;bottom:0;z-index:20000;background:rgba(0,0,0,.2)\"></div>");
            base.Render(writer);
        }

        protected override void RenderContents(HtmlTextWriter writer)
        {
            writer.WriteEncodedText(Text);
        }

        protected override string ClientObjectMembers()
        {
            return "o.Show=function(){var m=document.getElementById(this.elementID+'_M');if(m)m.style.display='';this.GetMainElement().style.display='';};"
                + "o.ShowInElement=function(el){this.Show();};"
                + "o.Hide=function(){var m=document.getElementById(this.elementID+'_M');if(m)m.style.display='none';this.GetMainElement().style.display='none';};";
        }
    }
}
