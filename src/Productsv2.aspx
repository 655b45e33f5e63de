<%@ Page Language="C#" MasterPageFile="~/Default.Master" AutoEventWireup="true" CodeBehind="Productsv2.aspx.cs" Inherits="BibliotekaWeb.Productsv2" %>
<asp:Content ID="Content1" ContentPlaceHolderID="head" runat="server">
    <style type="text/css">
        .feature { margin-bottom: 16px; }
        .feature h3 { margin-bottom: 4px; }
        .feature ul { margin-top: 4px; }
    </style>
</asp:Content>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <div class="feature">
        <h3>Biblioteka 2</h3>
        <p><asp:Literal ID="litV2General" runat="server" Text="<%$ Resources:RC_Global, litV2GeneralGeneral_Text %>" /></p>
    </div>
    <div class="feature">
        <h3><asp:Literal ID="litObradaGradjeBoldDioTekstaV2" runat="server" Text="<%$ Resources:RC_Global, litObradaGradjeBoldDioTekstaV2_Text %>" /></h3>
        <p><asp:Literal ID="litObradaGradjeTekstV2" runat="server" Text="<%$ Resources:RC_Global, litObradaGradjeTekstV2_Text %>" /></p>
        <ul><li><dx:ASPxLabel ID="ASPxLabel2" runat="server" Text="<%$ Resources:RC_Global, ObradaBiblioteckeGradje %>" /></li><li><dx:ASPxLabel ID="ASPxLabel1" runat="server" Text="<%$ Resources:RC_Global, IspisKartice %>" /></li></ul>
        <p><a href="Productsv3.aspx"><asp:Literal ID="litPogledajteV2" runat="server" Text="<%$ Resources:RC_Global, litPogledajteV3_Text %>" /></a></p>
    </div>
    <div class="feature">
        <h3><asp:Literal ID="litCirkulacijaGradjeBoldDioTekstaV2" runat="server" Text="<%$ Resources:RC_Global, litCirkulacijaGradjeBoldDioTekstaV2_Text %>" /></h3>
        <p><asp:Literal ID="litCirkulacijaGradjeTekstV2" runat="server" Text="<%$ Resources:RC_Global, litCirkulacijaGradjeTekstV2_Text %>" /></p>
        <ul><li><dx:ASPxLabel ID="ASPxLabel3" runat="server" Text="<%$ Resources:RC_Global, Iznajmljivanje %>" /></li><li><asp:Literal ID="Literal3" runat="server" Text="<%$ Resources:RC_Global, Vracanje %>" /></li><li><dx:ASPxLabel ID="ASPxLabel4" runat="server" Text="<%$ Resources:RC_Global, Rezervacija %>" /></li><li><asp:Literal ID="Literal5" runat="server" Text="<%$ Resources:RC_Global, ObradaClanova %>" /></li><li><asp:Literal ID="Literal6" runat="server" Text="<%$ Resources:RC_Global, ProduzenjeClanstva %>" /></li><li><asp:Literal ID="Literal7" runat="server" Text="<%$ Resources:RC_Global, IspisNaljepnica %>" /></li></ul>
    </div>
    <div class="feature">
        <h3><asp:Literal ID="litIzvjestajiBoldDioTekstaV2" runat="server" Text="<%$ Resources:RC_Global, litIzvjestajiBoldDioTekstaV2_Text %>" /></h3>
        <p><asp:Literal ID="litIzvjestajiTekstV2" runat="server" Text="<%$ Resources:RC_Global, litIzvjestajiTekstV2_Text %>" /></p>
        <ul><li><dx:ASPxLabel ID="ASPxLabel5" runat="server" Text="<%$ Resources:RC_Global, Screenshots %>" /></li><li><asp:Literal ID="Literal2" runat="server" Text="<%$ Resources:RC_Global, Video %>" /></li></ul>
    </div>
    <div class="feature">
        <h3><asp:Literal ID="litUzajamniKatalogBoldDioTekstaV2" runat="server" Text="<%$ Resources:RC_Global, litUzajamniKatalogBoldDioTekstaV2_Text %>" /></h3>
        <p><asp:Literal ID="litUzajamniKatalogTekstV2" runat="server" Text="<%$ Resources:RC_Global, litUzajamniKatalogTekstV2_Text %>" /></p>
        <ul><li><dx:ASPxLabel ID="ASPxLabel8" runat="server" Text="<%$ Resources:RC_Global, LibrariesSearch %>" /></li><li><asp:Literal ID="Literal1" runat="server" Text="<%$ Resources:RC_Global, PreuzimanjeZapisa %>" /></li></ul>
    </div>
    <div class="feature">
        <h3><asp:Literal ID="litPrilagodljivostBoldDioTekstaV2" runat="server" Text="<%$ Resources:RC_Global, litPrilagodljivostBoldDioTekstaV2_Text %>" /></h3>
        <p><asp:Literal ID="litPrilagodljivostTekstV2" runat="server" Text="<%$ Resources:RC_Global, litPrilagodljivostTekstV2_Text %>" /></p>
        <ul><li><dx:ASPxLabel ID="ASPxLabel6" runat="server" Text="<%$ Resources:RC_Global, MogucnostiTablicnogPrikaza %>" /></li><li><asp:Literal ID="Literal4" runat="server" Text="<%$ Resources:RC_Global, KopiranjeZapisa %>" /></li><li><dx:ASPxLabel ID="ASPxLabel7" runat="server" Text="<%$ Resources:RC_Global, ISBD %>" /></li></ul>
    </div>
</asp:Content>
