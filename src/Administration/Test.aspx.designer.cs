namespace BibliotekaWeb.Administration
{
    public partial class Test
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::System.Web.UI.WebControls.SqlDataSource SqlDataSource1;
        protected global::DevExpress.XtraCharts.Web.WebChartControl WebChartControl1;
    }
}
