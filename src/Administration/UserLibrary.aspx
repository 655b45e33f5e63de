<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="UserLibrary.aspx.cs" Inherits="BibliotekaWeb.Administration.UserLibrary" %>

<!DOCTYPE html>
<html xmlns="http://www.w3.org/1999/xhtml">
<head id="Head1" runat="server">
  <title>Korisnici i biblioteke</title>
  <script type="text/javascript">
    function FocusedUserKey() { return GV_Users.GetRowKey(GV_Users.GetFocusedRowIndex()); }
    // A focused user checks his libraries; a checked library is linked to him, an unchecked one unlinked.
    function OnFocusedUserChanged(s, e) { GV_UserLibraries.PerformCallback('FocusedUserChanged#' + FocusedUserKey()); }
    function OnLibrarySelectionChanged(s, e) {
      s.PerformCallback('SelectionChanged#' + FocusedUserKey() + '#' + s.GetRowKey(e.visibleIndex) + '#' + e.isSelected);
    }
  </script>
</head>
<body>
  <form id="form1" runat="server">
    <h3>Korisnici</h3>
    <dx:ASPxGridView ID="GV_Users" runat="server" ClientInstanceName="GV_Users" KeyFieldName="user_id" AutoGenerateColumns="False"
      OnHtmlDataCellPrepared="GV_Users_HtmlDataCellPrepared" OnCellEditorInitialize="GV_Users_CellEditorInitialize">
      <Columns>
        <dx:GridViewDataTextColumn FieldName="user_id" Caption="Šifra" VisibleIndex="0" ReadOnly="True" />
        <dx:GridViewDataTextColumn FieldName="username" Caption="Korisničko ime" VisibleIndex="1" />
        <dx:GridViewDataTextColumn FieldName="first_name" Caption="Ime" VisibleIndex="2" />
        <dx:GridViewDataTextColumn FieldName="last_name" Caption="Prezime" VisibleIndex="3" />
        <dx:GridViewDataCheckColumn FieldName="active" Caption="Aktivan" VisibleIndex="4" />
      </Columns>
      <SettingsPager PageSize="20" />
      <SettingsBehavior AllowFocusedRow="True" />
      <ClientSideEvents FocusedRowChanged="OnFocusedUserChanged" />
    </dx:ASPxGridView>

    <h3>Biblioteke korisnika</h3>
    <dx:ASPxGridView ID="GV_UserLibraries" runat="server" ClientInstanceName="GV_UserLibraries" KeyFieldName="ID_BIBLIOTEKE" AutoGenerateColumns="False"
      OnHtmlDataCellPrepared="GV_UserLibraries_HtmlDataCellPrepared" OnCellEditorInitialize="GV_UserLibraries_CellEditorInitialize"
      OnCustomCallback="GV_UserLibraries_CustomCallback">
      <Columns>
        <dx:GridViewCommandColumn VisibleIndex="0" ShowSelectCheckbox="True" />
        <dx:GridViewDataTextColumn FieldName="ID_BIBLIOTEKE" Caption="Šifra" VisibleIndex="1" ReadOnly="True" />
        <dx:GridViewDataTextColumn FieldName="NAZIV_BIBLIOTEKE" Caption="Naziv" VisibleIndex="2" />
        <dx:GridViewDataTextColumn FieldName="NAZIV_MJESTA" Caption="Mjesto" VisibleIndex="3" />
        <dx:GridViewDataComboBoxColumn FieldName="ID_GRUPE" Caption="Grupa" VisibleIndex="4">
          <PropertiesComboBox ValueField="ID_GRUPE" TextField="NAZIV_GRUPE" ValueType="System.Int32" />
        </dx:GridViewDataComboBoxColumn>
        <dx:GridViewDataComboBoxColumn FieldName="ID_KANTONA" Caption="Kanton" VisibleIndex="5">
          <PropertiesComboBox ValueField="ID_KANTONA" TextField="NAZIV_KANTONA" ValueType="System.Int32" />
        </dx:GridViewDataComboBoxColumn>
        <dx:GridViewDataCheckColumn FieldName="active" Caption="Aktivna" VisibleIndex="6" />
      </Columns>
      <SettingsPager PageSize="50" />
      <ClientSideEvents SelectionChanged="OnLibrarySelectionChanged" />
    </dx:ASPxGridView>

    <uc:TimeoutControl ID="TimeoutControl1" runat="server" />
  </form>
</body>
</html>
