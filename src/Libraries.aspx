<%@ Page Language="C#" MasterPageFile="~/Default.Master" AutoEventWireup="true" CodeBehind="Libraries.aspx.cs" Inherits="BibliotekaWeb.Libraries" %>
<asp:Content ID="Content1" ContentPlaceHolderID="head" runat="server">
</asp:Content>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h2><asp:Literal ID="litBiblioteke" runat="server" Text="<%$ Resources:RC_Global, litBiblioteke_Text %>" /></h2>
    <asp:SqlDataSource ID="SqlDataSource1" runat="server"
        ConnectionString="<%$ ConnectionStrings:BibliotekaWebConnectionString %>"
        ProviderName="<%$ ConnectionStrings:BibliotekaWebConnectionString.ProviderName %>"
        SelectCommand="SELECT K.ID_BIBLIOTEKE, K.NAZIV_BIBLIOTEKE, K.NAZIV_MJESTA, G.NAZIV_GRUPE, K.ADRESA, K.TELEFON, K.E_MAIL, K.WEB FROM KORISNICI K LEFT JOIN KORISNICI_GRUPE G ON G.ID_GRUPE = K.ID_GRUPE WHERE K.active = true ORDER BY K.NAZIV_BIBLIOTEKE">
    </asp:SqlDataSource>
    <dx:ASPxGridView ID="gv_librarieslist" runat="server" ClientInstanceName="gv_librarieslist"
        DataSourceID="SqlDataSource1" KeyFieldName="ID_BIBLIOTEKE" Width="100%">
        <SettingsPager PageSize="20" />
        <Columns>
            <dx:GridViewDataTextColumn FieldName="NAZIV_BIBLIOTEKE" Caption="<%$ Resources:RC_Global, LibraryName %>" VisibleIndex="0" />
            <dx:GridViewDataTextColumn FieldName="NAZIV_MJESTA" Caption="<%$ Resources:RC_Global, LibraryLocation %>" VisibleIndex="1" />
            <dx:GridViewDataTextColumn FieldName="NAZIV_GRUPE" Caption="<%$ Resources:RC_Global, LibraryType %>" VisibleIndex="2" />
            <dx:GridViewDataTextColumn FieldName="ADRESA" Caption="Adresa" VisibleIndex="3" />
            <dx:GridViewDataTextColumn FieldName="TELEFON" Caption="Telefon" VisibleIndex="4" />
            <dx:GridViewDataTextColumn FieldName="E_MAIL" Caption="E-mail" VisibleIndex="5" />
            <dx:GridViewDataTextColumn FieldName="WEB" Caption="Web" VisibleIndex="6" />
        </Columns>
    </dx:ASPxGridView>
</asp:Content>
