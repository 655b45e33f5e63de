<%@ Page Language="C#" MasterPageFile="~/Default.Master" AutoEventWireup="true" CodeBehind="Contact.aspx.cs" Inherits="BibliotekaWeb.Contact" %>
<asp:Content ID="Content1" ContentPlaceHolderID="head" runat="server">
</asp:Content>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h2>Kontakt</h2>
    <p>Za sva pitanja o programu Biblioteka, uzajamnom katalogu i projektima digitalizacije obratite nam se:</p>
    <table>
        <tr><td>E-mail:</td><td><a href="mailto:zahtjevi@biblioteka.example">zahtjevi@biblioteka.example</a></td></tr>
        <tr><td>Adresa:</td><td>Sarajevo, Bosna i Hercegovina</td></tr>
    </table>
    <p>Biblioteke koje se žele uključiti u uzajamni katalog mogu poslati zahtjev preko stranice <a href="JoinUs.aspx">Pridružite se</a>.</p>
</asp:Content>
