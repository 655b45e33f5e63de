namespace BibliotekaWeb
{
    public partial class Productsv2
    {
        protected global::System.Web.UI.WebControls.Literal litV2General;
        protected global::System.Web.UI.WebControls.Literal litObradaGradjeBoldDioTekstaV2;
        protected global::System.Web.UI.WebControls.Literal litObradaGradjeTekstV2;
        protected global::DevExpress.Web.ASPxEditors.ASPxLabel ASPxLabel2;
        protected global::System.Web.UI.WebControls.Literal litPogledajteV2;
        protected global::DevExpress.Web.ASPxEditors.ASPxLabel ASPxLabel1;
        protected global::System.Web.UI.WebControls.Literal litCirkulacijaGradjeBoldDioTekstaV2;
        protected global::System.Web.UI.WebControls.Literal litCirkulacijaGradjeTekstV2;
        protected global::DevExpress.Web.ASPxEditors.ASPxLabel ASPxLabel3;
        protected global::System.Web.UI.WebControls.Literal Literal3;
        protected global::DevExpress.Web.ASPxEditors.ASPxLabel ASPxLabel4;
        protected global::System.Web.UI.WebControls.Literal Literal5;
        protected global::System.Web.UI.WebControls.Literal Literal6;
        protected global::System.Web.UI.WebControls.Literal Literal7;
        protected global::System.Web.UI.WebControls.Literal litIzvjestajiBoldDioTekstaV2;
        protected global::System.Web.UI.WebControls.Literal litIzvjestajiTekstV2;
        protected global::DevExpress.Web.ASPxEditors.ASPxLabel ASPxLabel5;
        protected global::System.Web.UI.WebControls.Literal Literal2;
        protected global::System.Web.UI.WebControls.Literal litUzajamniKatalogBoldDioTekstaV2;
        protected global::System.Web.UI.WebControls.Literal litUzajamniKatalogTekstV2;
        protected global::DevExpress.Web.ASPxEditors.ASPxLabel ASPxLabel8;
        protected global::System.Web.UI.WebControls.Literal Literal1;
        protected global::System.Web.UI.WebControls.Literal litPrilagodljivostBoldDioTekstaV2;
        protected global::System.Web.UI.WebControls.Literal litPrilagodljivostTekstV2;
        protected global::DevExpress.Web.ASPxEditors.ASPxLabel ASPxLabel6;
        protected global::System.Web.UI.WebControls.Literal Literal4;
        protected global::DevExpress.Web.ASPxEditors.ASPxLabel ASPxLabel7;
    }
}
