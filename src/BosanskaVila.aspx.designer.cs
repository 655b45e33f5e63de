namespace BibliotekaWeb
{

    public partial class BosanskaVila
    {
        protected global::DevExpress.Web.ASPxObjectContainer.ASPxObjectContainer ASPxObjectContainer1;
    }
}
