namespace BibliotekaWeb
{
    public partial class Productsv3
    {
        protected global::System.Web.UI.WebControls.Literal litV3General;
        protected global::System.Web.UI.WebControls.Literal litObradaGradjeBoldDioTekstaV3;
        protected global::System.Web.UI.WebControls.Literal litObradaGradjeTekstV3;
        protected global::DevExpress.Web.ASPxEditors.ASPxLabel ASPxLabel2;
        protected global::System.Web.UI.WebControls.Literal litPogledajteV3;
        protected global::DevExpress.Web.ASPxEditors.ASPxLabel ASPxLabel1;
        protected global::System.Web.UI.WebControls.Literal Literal1;
        protected global::System.Web.UI.WebControls.Literal Literal2;
        protected global::System.Web.UI.WebControls.Literal Literal3;
        protected global::System.Web.UI.WebControls.Literal Literal15;
        protected global::System.Web.UI.WebControls.Literal litCirkulacijaGradjeBoldDioTekstaV3;
        protected global::System.Web.UI.WebControls.Literal litCirkulacijaGradjeTekstV3;
        protected global::DevExpress.Web.ASPxEditors.ASPxLabel ASPxLabel3;
        protected global::System.Web.UI.WebControls.Literal Literal4;
        protected global::DevExpress.Web.ASPxEditors.ASPxLabel ASPxLabel4;
        protected global::System.Web.UI.WebControls.Literal Literal5;
        protected global::System.Web.UI.WebControls.Literal Literal6;
        protected global::System.Web.UI.WebControls.Literal Literal7;
        protected global::System.Web.UI.WebControls.Literal Literal8;
        protected global::System.Web.UI.WebControls.Literal Literal9;
        protected global::System.Web.UI.WebControls.Literal Literal10;
        protected global::System.Web.UI.WebControls.Literal litIzvjestajiBoldDioTekstaV3;
        protected global::System.Web.UI.WebControls.Literal litIzvjestajiTekstV3;
        protected global::DevExpress.Web.ASPxEditors.ASPxLabel ASPxLabel5;
        protected global::System.Web.UI.WebControls.Literal Literal11;
        protected global::System.Web.UI.WebControls.Literal litUzajamniKatalogBoldDioTekstaV3;
        protected global::System.Web.UI.WebControls.Literal litUzajamniKatalogTekstV3;
        protected global::DevExpress.Web.ASPxEditors.ASPxLabel ASPxLabel8;
        protected global::System.Web.UI.WebControls.Literal Literal12;
        protected global::System.Web.UI.WebControls.Literal litPrilagodljivostBoldDioTekstaV3;
        protected global::System.Web.UI.WebControls.Literal litPrilagodljivostTekstV3;
        protected global::DevExpress.Web.ASPxEditors.ASPxLabel ASPxLabel6;
        protected global::System.Web.UI.WebControls.Literal Literal13;
        protected global::DevExpress.Web.ASPxEditors.ASPxLabel ASPxLabel7;
        protected global::System.Web.UI.WebControls.Literal Literal14;
    }
}
