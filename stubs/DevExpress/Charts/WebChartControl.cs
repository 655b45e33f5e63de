// Stand-in for the DevExpress WebChartControl chart renderer: a plain stand-in drawing bars as inline SVG.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace DevExpress.XtraCharts.Web
{
    public class WebChartControl : DataBoundControl
    {
        private List<KeyValuePair<string, double>> points = new List<KeyValuePair<string, double>>();

        public string ArgumentDataMember { get { return (string)ViewState["ADM"] ?? ""; } set { ViewState["ADM"] = value; } }
        public string ValueDataMember { get { return (string)ViewState["VDM"] ?? ""; } set { ViewState["VDM"] = value; } }

        public static bool ProcessImageRequest(Page page) { return false; }

        protected override HtmlTextWriterTag TagKey { get { return HtmlTextWriterTag.Div; } }

        // The data are not kept in ViewState: bind on every request.
        protected override void OnPreRender(EventArgs e)
        {
            RequiresDataBinding = true;
            base.OnPreRender(e);
        }

        protected override void PerformDataBinding(IEnumerable data)
        {
            points = (data ?? new object[0]).Cast<object>()
                .GroupBy(r => Convert.ToString(DataBinder.GetPropertyValue(r, ArgumentDataMember)),
                         r => { object v = DataBinder.GetPropertyValue(r, ValueDataMember); return v is DBNull ? 0 : Convert.ToDouble(v); })
                .Select(g => new KeyValuePair<string, double>(g.Key, g.Sum())).ToList();
        }

        protected override void RenderContents(HtmlTextWriter writer)
        {
            if (points.Count == 0) return;
            double max = Math.Max(points.Max(p => p.Value), 1);
            // DevExpress WebChartControl sends its chart to the browser as an image by default,
            // while this stub writes the bars straight into the page as markup.
            writer.Write("<svg xmlns=\"http://www.w3.org/2000/svg\" width=\"700\" height=\"" + (points.Count * 22 + 4) + "\" font-family=\"sans-serif\" font-size=\"12\">");
            for (int i = 0; i < points.Count; i++)
            {
                int y = i * 22 + 2, w = (int)(400 * Math.Max(points[i].Value, 0) / max);
                writer.Write("<text x=\"214\" y=\"" + (y + 15) + "\" text-anchor=\"end\"><title>" + HttpUtility.HtmlEncode(points[i].Key) + "</title>" + HttpUtility.HtmlEncode(points[i].Key) + "</text>"
                    + "<rect x=\"220\" y=\"" + (y + 2) + "\" width=\"" + w + "\" height=\"16\" fill=\"#4f81bd\"/>"
                    + "<text x=\"" + (224 + w) + "\" y=\"" + (y + 15) + "\">" + points[i].Value.ToString("0.##") + "</text>");
            }
            writer.Write("</svg>");
        }
    }
}
