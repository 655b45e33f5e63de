<%@ Page Language="C#" MasterPageFile="~/Default.Master" AutoEventWireup="true" CodeBehind="News.aspx.cs" Inherits="BibliotekaWeb.News" %>
<asp:Content ID="Content1" ContentPlaceHolderID="head" runat="server">
</asp:Content>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <%-- 'RR' and 'AA' are replaced in Page_Load by the title and text columns of the current culture. --%>
    <asp:SqlDataSource ID="SqlDataSource1" runat="server"
        ConnectionString="<%$ ConnectionStrings:BibliotekaWebConnectionString %>"
        ProviderName="<%$ ConnectionStrings:BibliotekaWebConnectionString.ProviderName %>"
        SelectCommand="SELECT ID_VIJESTI, DATUM_VIJESTI, 'RR' AS NASLOV, 'AA' AS TEKST FROM VIJESTI WHERE active = true ORDER BY DATUM_VIJESTI DESC">
    </asp:SqlDataSource>
    <dx:ASPxGridView ID="gv_news" runat="server" ClientInstanceName="gv_news" DataSourceID="SqlDataSource1"
        KeyFieldName="ID_VIJESTI" Width="100%">
        <SettingsPager PageSize="10" />
        <SettingsBehavior AllowFocusedRow="true" />
        <Columns>
            <dx:GridViewDataDateColumn FieldName="DATUM_VIJESTI" Caption=" " Width="90px" VisibleIndex="0" DisplayFormatString="dd.MM.yyyy" />
            <dx:GridViewDataTextColumn FieldName="NASLOV" Caption="<%$ Resources:RC_Global, MenuItemNews_Text %>" VisibleIndex="1">
                <DataItemTemplate>
                    <b><%# Eval("NASLOV") %></b>
                    <div class="news-text"><%# Eval("TEKST") %></div>
                </DataItemTemplate>
            </dx:GridViewDataTextColumn>
        </Columns>
    </dx:ASPxGridView>
</asp:Content>
