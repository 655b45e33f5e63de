namespace BibliotekaWeb.Administration
{
    public partial class News
    {
        protected global::System.Web.UI.HtmlControls.HtmlHead Head1;
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::DevExpress.Web.ASPxGridView.ASPxGridView GV_News;
        protected global::DevExpress.Web.ASPxMenu.ASPxPopupMenu ppmExport;
        protected global::DevExpress.Web.ASPxGridView.Export.ASPxGridViewExporter gridExport;
        protected global::BibliotekaWeb.Administration.UserControls.TimeoutControl TimeoutControl1;
    }
}
