// Stand-in for the DevExpress WebChartControl chart renderer: a plain stand-in that draws a bar chart of its data (argument and value fields) as inline SVG, each argument and value written as text.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace DevExpress.XtraCharts.Web
{
    /// <summary>
    /// Binds DataSource / DataSourceID; the values of ValueDataMember are summed per value of
    /// ArgumentDataMember (in the order met) and drawn as horizontal bars.
    /// </summary>
    public class WebChartControl : DataBoundControl
    {
        private readonly List<KeyValuePair<string, double>> points = new List<KeyValuePair<string, double>>();
        private bool bound;

        public string ArgumentDataMember
        {
            get { return (string)ViewState["ArgumentDataMember"] ?? ""; }
            set { ViewState["ArgumentDataMember"] = value; }
        }

        public string ValueDataMember
        {
            get { return (string)ViewState["ValueDataMember"] ?? ""; }
            set { ViewState["ValueDataMember"] = value; }
        }

        public string ClientInstanceName
        {
            get { return (string)ViewState["ClientInstanceName"] ?? ""; }
            set { ViewState["ClientInstanceName"] = value; }
        }

        /// <summary>The chart is drawn inline, so there are no image requests to serve.</summary>
        public static bool ProcessImageRequest(Page page) { return false; }

        protected override HtmlTextWriterTag TagKey { get { return HtmlTextWriterTag.Div; } }

        protected override void OnPreRender(EventArgs e)
        {
            // The data are not kept in ViewState: bind on every request that did not bind yet.
            if (!bound) RequiresDataBinding = true;
            base.OnPreRender(e);
        }

        protected override void PerformDataBinding(IEnumerable data)
        {
            bound = true;
            points.Clear();
            if (data == null) return;
            var index = new Dictionary<string, int>();
            foreach (object row in data)
            {
                string argument = Convert.ToString(DataBinder.GetPropertyValue(row, ArgumentDataMember), CultureInfo.CurrentCulture);
                object raw = DataBinder.GetPropertyValue(row, ValueDataMember);
                double value = raw == null || raw is DBNull ? 0 : Convert.ToDouble(raw, CultureInfo.InvariantCulture);
                int i;
                if (index.TryGetValue(argument, out i)) points[i] = new KeyValuePair<string, double>(argument, points[i].Value + value);
                else { index[argument] = points.Count; points.Add(new KeyValuePair<string, double>(argument, value)); }
            }
        }

        protected override void RenderContents(HtmlTextWriter writer)
        {
            if (points.Count == 0) return;
            const int rowHeight = 22, labelWidth = 220, valueWidth = 70;
            int width = Width.Type == UnitType.Pixel && Width.Value > labelWidth + valueWidth + 50 ? (int)Width.Value : 700;
            int barArea = width - labelWidth - valueWidth;
            double max = 0;
            foreach (var p in points) max = Math.Max(max, p.Value);
            int height = points.Count * rowHeight + 4;

            writer.Write("<svg xmlns=\"http://www.w3.org/2000/svg\" width=\"" + width + "\" height=\"" + height + "\" font-family=\"sans-serif\" font-size=\"12\">");
            for (int i = 0; i < points.Count; i++)
            {
                int y = i * rowHeight + 2;
                double v = points[i].Value;
                int barWidth = max > 0 ? (int)Math.Round(barArea * Math.Max(v, 0) / max) : 0;
                string label = points[i].Key;
                if (label.Length > 32) label = label.Substring(0, 31) + "…";
                writer.Write("<text x=\"" + (labelWidth - 6) + "\" y=\"" + (y + 15) + "\" text-anchor=\"end\"><title>" + HttpUtility.HtmlEncode(points[i].Key) + "</title>" + HttpUtility.HtmlEncode(label) + "</text>");
                writer.Write("<rect x=\"" + labelWidth + "\" y=\"" + (y + 2) + "\" width=\"" + barWidth + "\" height=\"" + (rowHeight - 6) + "\" fill=\"#4f81bd\"/>");
                writer.Write("<text x=\"" + (labelWidth + barWidth + 4) + "\" y=\"" + (y + 15) + "\">" + HttpUtility.HtmlEncode(v.ToString("0.##", CultureInfo.CurrentCulture)) + "</text>");
            }
            writer.Write("</svg>");
        }
    }
}
