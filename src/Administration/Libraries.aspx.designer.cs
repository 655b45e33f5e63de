namespace BibliotekaWeb.Administration
{
    public partial class Libraries
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::DevExpress.Web.ASPxGridView.ASPxGridView gv_libraries;
        protected global::DevExpress.Web.ASPxMenu.ASPxPopupMenu ppmExport;
        protected global::DevExpress.Web.ASPxGridView.Export.ASPxGridViewExporter gridExport;
        protected global::BibliotekaWeb.Administration.UserControls.TimeoutControl TimeoutControl1;
    }
}
