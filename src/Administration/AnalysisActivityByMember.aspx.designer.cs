namespace BibliotekaWeb.Administration
{
    public partial class AnalysisActivityByMember
    {
        protected global::System.Web.UI.HtmlControls.HtmlHead Head1;
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::DevExpress.Data.Linq.LinqServerModeDataSource LinqServerModeDataSource1;
        protected global::DevExpress.Web.ASPxGridView.ASPxGridView GV_AnalysisActivityByMember;
        protected global::System.Web.UI.WebControls.SqlDataSource SqlDataSource1;
        protected global::DevExpress.XtraCharts.Web.WebChartControl WebChartControl1;
        protected global::DevExpress.Web.ASPxMenu.ASPxPopupMenu ppmExport;
        protected global::DevExpress.Web.ASPxGridView.Export.ASPxGridViewExporter gridExport;
        protected global::BibliotekaWeb.Administration.UserControls.TimeoutControl TimeoutControl1;
    }
}
