namespace BibliotekaWeb
{
    public partial class Libraries
    {
        protected global::System.Web.UI.WebControls.SqlDataSource SqlDataSource1;
        protected global::System.Web.UI.WebControls.Literal litBiblioteke;
        protected global::DevExpress.Web.ASPxGridView.ASPxGridView gv_librarieslist;
    }
}
