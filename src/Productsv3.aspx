<%@ Page Language="C#" MasterPageFile="~/Default.Master" AutoEventWireup="true" CodeBehind="Productsv3.aspx.cs" Inherits="BibliotekaWeb.Productsv3" %>
<asp:Content ID="Content1" ContentPlaceHolderID="head" runat="server">
    <style type="text/css">
        .feature { margin-bottom: 16px; }
        .feature h3 { margin-bottom: 4px; }
        .feature ul { margin-top: 4px; }
    </style>
</asp:Content>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <div class="feature">
        <h3>Biblioteka 3</h3>
        <p><asp:Literal ID="litV3General" runat="server" Text="<%$ Resources:RC_Global, litV3GeneralGeneral_Text %>" /></p>
    </div>
    <div class="feature">
        <h3><asp:Literal ID="litObradaGradjeBoldDioTekstaV3" runat="server" Text="<%$ Resources:RC_Global, litObradaGradjeBoldDioTekstaV3_Text %>" /></h3>
        <p><asp:Literal ID="litObradaGradjeTekstV3" runat="server" Text="<%$ Resources:RC_Global, litObradaGradjeTekstV3_Text %>" /></p>
        <ul><li><dx:ASPxLabel ID="ASPxLabel2" runat="server" Text="<%$ Resources:RC_Global, ObradaBiblioteckeGradje %>" /></li><li><dx:ASPxLabel ID="ASPxLabel1" runat="server" Text="<%$ Resources:RC_Global, ISBD %>" /></li><li><asp:Literal ID="Literal1" runat="server" Text="<%$ Resources:RC_Global, PreuzimanjeZapisa %>" /></li><li><asp:Literal ID="Literal2" runat="server" Text="<%$ Resources:RC_Global, KopiranjeZapisa %>" /></li><li><asp:Literal ID="Literal3" runat="server" Text="<%$ Resources:RC_Global, IspisKartice %>" /></li><li><asp:Literal ID="Literal15" runat="server" Text="<%$ Resources:RC_Global, IspisNaljepnica %>" /></li></ul>
        <p><a href="Productsv2.aspx"><asp:Literal ID="litPogledajteV3" runat="server" Text="<%$ Resources:RC_Global, litPogledajteV2_Text %>" /></a></p>
    </div>
    <div class="feature">
        <h3><asp:Literal ID="litCirkulacijaGradjeBoldDioTekstaV3" runat="server" Text="<%$ Resources:RC_Global, litCirkulacijaGradjeBoldDioTekstaV3_Text %>" /></h3>
        <p><asp:Literal ID="litCirkulacijaGradjeTekstV3" runat="server" Text="<%$ Resources:RC_Global, litCirkulacijaGradjeTekstV3_Text %>" /></p>
        <ul><li><dx:ASPxLabel ID="ASPxLabel3" runat="server" Text="<%$ Resources:RC_Global, Iznajmljivanje %>" /></li><li><asp:Literal ID="Literal4" runat="server" Text="<%$ Resources:RC_Global, Vracanje %>" /></li><li><dx:ASPxLabel ID="ASPxLabel4" runat="server" Text="<%$ Resources:RC_Global, Rezervacija %>" /></li><li><asp:Literal ID="Literal5" runat="server" Text="<%$ Resources:RC_Global, ObradaClanova %>" /></li><li><asp:Literal ID="Literal6" runat="server" Text="<%$ Resources:RC_Global, ProduzenjeClanstva %>" /></li></ul>
    </div>
    <div class="feature">
        <h3><asp:Literal ID="litIzvjestajiBoldDioTekstaV3" runat="server" Text="<%$ Resources:RC_Global, litIzvjestajiBoldDioTekstaV3_Text %>" /></h3>
        <p><asp:Literal ID="litIzvjestajiTekstV3" runat="server" Text="<%$ Resources:RC_Global, litIzvjestajiTekstV3_Text %>" /></p>
        <ul><li><dx:ASPxLabel ID="ASPxLabel5" runat="server" Text="<%$ Resources:RC_Global, Screenshots %>" /></li><li><asp:Literal ID="Literal7" runat="server" Text="<%$ Resources:RC_Global, Video %>" /></li><li><asp:Literal ID="Literal8" runat="server" Text="<%$ Resources:RC_Global, PuniPregled %>" /></li><li><asp:Literal ID="Literal9" runat="server" Text="<%$ Resources:RC_Global, SearchResults_Title %>" /></li><li><asp:Literal ID="Literal10" runat="server" Text="<%$ Resources:RC_Global, Napomene %>" /></li></ul>
    </div>
    <div class="feature">
        <h3><asp:Literal ID="litUzajamniKatalogBoldDioTekstaV3" runat="server" Text="<%$ Resources:RC_Global, litUzajamniKatalogBoldDioTekstaV3_Text %>" /></h3>
        <p><asp:Literal ID="litUzajamniKatalogTekstV3" runat="server" Text="<%$ Resources:RC_Global, litUzajamniKatalogTekstV3_Text %>" /></p>
        <ul><li><dx:ASPxLabel ID="ASPxLabel8" runat="server" Text="<%$ Resources:RC_Global, LibrariesSearch %>" /></li><li><asp:Literal ID="Literal11" runat="server" Text="<%$ Resources:RC_Global, Jednostavno %>" /></li><li><asp:Literal ID="Literal12" runat="server" Text="<%$ Resources:RC_Global, Napredno %>" /></li></ul>
    </div>
    <div class="feature">
        <h3><asp:Literal ID="litPrilagodljivostBoldDioTekstaV3" runat="server" Text="<%$ Resources:RC_Global, litPrilagodljivostBoldDioTekstaV3_Text %>" /></h3>
        <p><asp:Literal ID="litPrilagodljivostTekstV3" runat="server" Text="<%$ Resources:RC_Global, litPrilagodljivostTekstV3_Text %>" /></p>
        <ul><li><dx:ASPxLabel ID="ASPxLabel6" runat="server" Text="<%$ Resources:RC_Global, MogucnostiTablicnogPrikaza %>" /></li><li><asp:Literal ID="Literal13" runat="server" Text="<%$ Resources:RC_Global, GroupPanelText %>" /></li><li><dx:ASPxLabel ID="ASPxLabel7" runat="server" Text="<%$ Resources:RC_Global, KljucneRijeci %>" /></li><li><asp:Literal ID="Literal14" runat="server" Text="<%$ Resources:RC_Global, Pismo %>" /></li></ul>
    </div>
</asp:Content>
