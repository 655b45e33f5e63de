namespace BibliotekaWeb
{

    public partial class Catalog
    {
        protected global::System.Web.UI.WebControls.Literal litBiblioteke;
        protected global::DevExpress.Web.ASPxTabControl.ASPxPageControl pcSearch;
        protected global::DevExpress.Web.ASPxEditors.ASPxTextBox txtSearchItem;
        protected global::DevExpress.Web.ASPxEditors.ASPxFilterControl FilterControl;
        protected global::DevExpress.Web.ASPxClasses.ContentControl ContentControl3;
        protected global::DevExpress.Web.ASPxGridView.ASPxGridView gv_searchlibraries;
        protected global::DevExpress.Web.ASPxEditors.ASPxButton btnSearch;
        protected global::DevExpress.Web.ASPxEditors.ASPxButton btnClear;
        protected global::DevExpress.Data.Linq.LinqServerModeDataSource LinqServerModeDataSource1;
        protected global::DevExpress.Web.ASPxGridView.ASPxGridView GV_Catalog;
    }
}
