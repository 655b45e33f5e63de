<%@ Page Language="C#" MasterPageFile="~/Default.Master" AutoEventWireup="true" CodeBehind="Catalog.aspx.cs" Inherits="BibliotekaWeb.Catalog" %>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
  <script type="text/javascript" src="Scripts/Catalog.js"></script>
  <dx:ASPxPageControl ID="pcSearch" runat="server">
    <TabPages>
      <dx:TabPage Text="<%$ Resources:RC_Global, Jednostavno %>"><ContentCollection><dx:ContentControl runat="server">
        <dx:ASPxTextBox ID="txtSearchItem" runat="server" ClientInstanceName="txtSearchItem" NullText="<%$ Resources:RC_Global, NullText %>" />
      </dx:ContentControl></ContentCollection></dx:TabPage>
      <dx:TabPage Text="<%$ Resources:RC_Global, Napredno %>"><ContentCollection><dx:ContentControl runat="server">
        <dx:ASPxFilterControl ID="FilterControl" runat="server" ClientInstanceName="FilterControl">
          <Columns>
            <dx:FilterControlColumn PropertyName="NASLOVI" DisplayName="<%$ Resources:RC_Global, Naslov %>" />
            <dx:FilterControlColumn PropertyName="AUTORI" DisplayName="<%$ Resources:RC_Global, Autor %>" />
            <dx:FilterControlColumn PropertyName="IZDAVAC" DisplayName="<%$ Resources:RC_Global, Izdavac %>" />
            <dx:FilterControlColumn PropertyName="GODINA_IZDAVANJA" DisplayName="<%$ Resources:RC_Global, GodinaIzdavanja %>" />
            <dx:FilterControlColumn PropertyName="ISBN" />
            <dx:FilterControlColumn PropertyName="KATALOSKI_LISTIC" DisplayName="<%$ Resources:RC_Global, ISBD %>" />
          </Columns>
        </dx:ASPxFilterControl>
      </dx:ContentControl></ContentCollection></dx:TabPage>
      <%-- The code also names tab indexes 2 and 3. --%>
      <dx:TabPage Visible="False"><ContentCollection><dx:ContentControl ID="ContentControl3" runat="server" /></ContentCollection></dx:TabPage>
      <dx:TabPage Visible="False" />
    </TabPages>
  </dx:ASPxPageControl>
  <p><label><input type="checkbox" id="cbAllLibraries" onclick="SelectAllLibraries(this.checked)" />
    <asp:Literal ID="litBiblioteke" runat="server" Text="<%$ Resources:RC_Global, AllLibrariesToSearch %>" /></label></p>
  <%-- All libraries selected = search everywhere; none selected finds nothing. --%>
  <dx:ASPxGridView ID="gv_searchlibraries" runat="server" ClientInstanceName="gv_searchlibraries" KeyFieldName="ID_BIBLIOTEKE"
    AutoGenerateColumns="False" OnBeforePerformDataSelect="gv_searchlibraries_BeforePerformDataSelect">
    <Columns>
      <dx:GridViewCommandColumn ShowSelectCheckbox="True" />
      <dx:GridViewDataTextColumn FieldName="NAZIV_BIBLIOTEKE" Caption="<%$ Resources:RC_Global, LibraryName %>" />
      <dx:GridViewDataTextColumn FieldName="NAZIV_MJESTA" Caption="<%$ Resources:RC_Global, LibraryLocation %>" />
    </Columns>
    <SettingsPager PageSize="100" />
    <ClientSideEvents SelectionChanged="SyncAllLibraries" />
  </dx:ASPxGridView>
  <script type="text/javascript">LibrariesInit(<%= IsPostBack ? "false" : "true" %>);</script>
  <p><dx:ASPxButton ID="btnSearch" runat="server" Text="<%$ Resources:RC_Global, Trazi %>" AutoPostBack="False" ClientSideEvents-Click="function(s, e) { GV_Catalog.PerformCallback(''); }" />
    <dx:ASPxButton ID="btnClear" runat="server" Text="<%$ Resources:RC_Global, Ponisti %>" AutoPostBack="False" ClientSideEvents-Click="ClearSearch" /></p>
  <dx:LinqServerModeDataSource ID="LinqServerModeDataSource1" runat="server" OnSelecting="LinqServerModeDataSource1_Selecting" />
  <dx:ASPxGridView ID="GV_Catalog" runat="server" ClientInstanceName="GV_Catalog" KeyFieldName="RowKey" AutoGenerateColumns="False" OnCustomCallback="GV_Catalog_CustomCallback">
    <Columns>
      <dx:GridViewDataTextColumn FieldName="NAZIV_BIBLIOTEKE" Caption="<%$ Resources:RC_Global, Biblioteka %>" />
      <dx:GridViewDataTextColumn FieldName="NASLOV" Caption="<%$ Resources:RC_Global, Naslov %>">
        <DataItemTemplate><a href="javascript:void(0)" onclick="CatalogLink('hlNaslov', this)"><%# HttpUtility.HtmlEncode(Container.Text) %></a></DataItemTemplate>
      </dx:GridViewDataTextColumn>
      <dx:GridViewDataTextColumn FieldName="AUTORI" Caption="<%$ Resources:RC_Global, Autor %>">
        <DataItemTemplate><a href="javascript:void(0)" onclick="CatalogLink('hlAutor', this)"><%# HttpUtility.HtmlEncode(Container.Text) %></a></DataItemTemplate>
      </dx:GridViewDataTextColumn>
      <dx:GridViewDataTextColumn FieldName="IZDAVAC" Caption="<%$ Resources:RC_Global, Izdavac %>" />
      <dx:GridViewDataTextColumn FieldName="GODINA_IZDAVANJA" Caption="<%$ Resources:RC_Global, GodinaIzdavanja %>" />
      <dx:GridViewDataTextColumn FieldName="ISBN" />
      <dx:GridViewDataTextColumn FieldName="KATALOSKI_LISTIC" Caption="<%$ Resources:RC_Global, ISBD %>" />
    </Columns>
    <SettingsPager PageSize="20" />
    <SettingsText EmptyDataRow="<%$ Resources:RC_Global, SearchResults_Empty %>" />
  </dx:ASPxGridView>
</asp:Content>
