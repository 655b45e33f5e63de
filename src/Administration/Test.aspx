<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Test.aspx.cs" Inherits="BibliotekaWeb.Administration.Test" %>
<!DOCTYPE html>
<html>
<head><title>Test</title></head>
<body>
<form id="form1" runat="server">
<asp:SqlDataSource ID="SqlDataSource1" runat="server" ConnectionString="<%$ ConnectionStrings:BibliotekaWebConnectionString %>" ProviderName="<%$ ConnectionStrings:BibliotekaWebConnectionString.ProviderName %>"
 SelectCommand="select b.NAZIV_BIBLIOTEKE, count(*) as BROJ_POSUDBI from POSUDBE p join KORISNICI b on b.ID_BIBLIOTEKE = p.ID_BIBLIOTEKE group by b.NAZIV_BIBLIOTEKE" />
<dx:WebChartControl ID="WebChartControl1" runat="server" DataSourceID="SqlDataSource1" ArgumentDataMember="NAZIV_BIBLIOTEKE" ValueDataMember="BROJ_POSUDBI" />
</form>
</body>
</html>
