<%@ Page Language="C#" MasterPageFile="~/Default.Master" AutoEventWireup="true" CodeBehind="BosanskaVila.aspx.cs" Inherits="BibliotekaWeb.BosanskaVila" %>
<asp:Content ID="Content1" ContentPlaceHolderID="head" runat="server">
</asp:Content>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h2>Bosanska vila</h2>
    <p>Digitalizirani brojevi lista "Bosanska vila", koji je izlazio u Sarajevu od 1885. do 1914. godine,
        dostupni su za pregled u digitalnoj zbirci. Zbirka se dopunjava kako se obrađuju novi brojevi.</p>
    <dx:ASPxObjectContainer ID="ASPxObjectContainer1" runat="server" ObjectUrl="~/Images/logo.png" AlternateText="Bosanska vila" />
</asp:Content>
