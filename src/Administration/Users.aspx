<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Users.aspx.cs" Inherits="BibliotekaWeb.Administration.Users" %>

<!DOCTYPE html>
<html xmlns="http://www.w3.org/1999/xhtml">
<head id="Head1" runat="server">
  <title>Korisnici</title>
  <script type="text/javascript">
    function FocusedKey(g) { return g.GetRowKey(g.GetFocusedRowIndex()); }
    // A focused user checks his groups; a focused group checks its functionalities.
    function OnFocusedUserChanged(s, e) { GV_UserGroups.PerformCallback('FocusedUserChanged#' + FocusedKey(s)); }
    function OnFocusedGroupChanged(s, e) { GV_Functionalities.PerformCallback('FocusedGroupChanged#' + FocusedKey(s)); }
    // A checked row links it to the focused user (group) in the grid above, an unchecked one unlinks it.
    function OnSelectionChanged(s, e, m) { s.PerformCallback('SelectionChanged#' + FocusedKey(m) + '#' + s.GetRowKey(e.visibleIndex) + '#' + e.isSelected); }
  </script>
</head>
<body>
  <form id="form1" runat="server">
    <h3>Korisnici</h3>
    <dx:ASPxGridView ID="GV_Users" runat="server" ClientInstanceName="GV_Users" KeyFieldName="user_id" AutoGenerateColumns="False"
      OnRowInserting="GV_Users_RowInserting" OnRowUpdating="GV_Users_RowUpdating" OnRowDeleting="GV_Users_RowDeleting"
      OnHtmlDataCellPrepared="GV_Users_HtmlDataCellPrepared" OnCellEditorInitialize="GV_Users_CellEditorInitialize">
      <Columns>
        <dx:GridViewCommandColumn VisibleIndex="0" ShowNewButton="True" ShowEditButton="True" ShowDeleteButton="True" />
        <dx:GridViewDataTextColumn FieldName="user_id" Caption="Šifra" VisibleIndex="1" ReadOnly="True" />
        <dx:GridViewDataTextColumn FieldName="username" Caption="Korisničko ime" VisibleIndex="2" />
        <dx:GridViewDataTextColumn FieldName="password" Caption="Lozinka" VisibleIndex="3" />
        <dx:GridViewDataTextColumn FieldName="first_name" Caption="Ime" VisibleIndex="4" />
        <dx:GridViewDataTextColumn FieldName="last_name" Caption="Prezime" VisibleIndex="5" />
        <dx:GridViewDataMemoColumn FieldName="description" Caption="Opis" VisibleIndex="6" />
        <dx:GridViewDataCheckColumn FieldName="active" Caption="Aktivan" VisibleIndex="7" />
        <dx:GridViewDataDateColumn FieldName="created_on" Caption="Izmijenjen" VisibleIndex="8" ReadOnly="True" />
      </Columns>
      <SettingsPager PageSize="20" />
      <SettingsBehavior AllowFocusedRow="True" />
      <ClientSideEvents FocusedRowChanged="OnFocusedUserChanged" />
    </dx:ASPxGridView>

    <h3>Grupe korisnika</h3>
    <dx:ASPxGridView ID="GV_UserGroups" runat="server" ClientInstanceName="GV_UserGroups" KeyFieldName="user_group_id" AutoGenerateColumns="False"
      OnRowInserting="GV_UserGroups_RowInserting" OnRowUpdating="GV_UserGroups_RowUpdating" OnRowDeleting="GV_UserGroups_RowDeleting"
      OnHtmlDataCellPrepared="GV_UserGroups_HtmlDataCellPrepared" OnCellEditorInitialize="GV_UserGroups_CellEditorInitialize"
      OnCustomCallback="GV_UserGroups_CustomCallback">
      <Columns>
        <dx:GridViewCommandColumn VisibleIndex="0" ShowNewButton="True" ShowEditButton="True" ShowDeleteButton="True" ShowSelectCheckbox="True" />
        <dx:GridViewDataTextColumn FieldName="user_group_id" Caption="Šifra" VisibleIndex="1" ReadOnly="True" />
        <dx:GridViewDataTextColumn FieldName="user_group_name" Caption="Naziv grupe" VisibleIndex="2" />
        <dx:GridViewDataTextColumn FieldName="user_group_description" Caption="Opis" VisibleIndex="3" />
      </Columns>
      <SettingsPager PageSize="20" />
      <SettingsBehavior AllowFocusedRow="True" />
      <ClientSideEvents FocusedRowChanged="OnFocusedGroupChanged" SelectionChanged="function(s, e) { OnSelectionChanged(s, e, GV_Users); }" />
    </dx:ASPxGridView>

    <h3>Funkcionalnosti</h3>
    <dx:ASPxGridView ID="GV_Functionalities" runat="server" ClientInstanceName="GV_Functionalities" KeyFieldName="functionality_id" AutoGenerateColumns="False"
      OnRowInserting="GV_Functionalities_RowInserting" OnRowUpdating="GV_Functionalities_RowUpdating" OnRowDeleting="GV_Functionalities_RowDeleting"
      OnHtmlDataCellPrepared="GV_Functionalities_HtmlDataCellPrepared" OnCellEditorInitialize="GV_Functionalities_CellEditorInitialize"
      OnCustomCallback="GV_Functionalities_CustomCallback">
      <Columns>
        <dx:GridViewCommandColumn VisibleIndex="0" ShowNewButton="True" ShowEditButton="True" ShowDeleteButton="True" ShowSelectCheckbox="True" />
        <dx:GridViewDataTextColumn FieldName="functionality_key" Caption="Ključ" VisibleIndex="1" />
        <dx:GridViewDataTextColumn FieldName="functionality_description" Caption="Opis" VisibleIndex="2" />
      </Columns>
      <SettingsPager PageSize="50" />
      <ClientSideEvents SelectionChanged="function(s, e) { OnSelectionChanged(s, e, GV_UserGroups); }" />
    </dx:ASPxGridView>

    <uc:TimeoutControl ID="TimeoutControl1" runat="server" />
  </form>
</body>
</html>
