<%@ Application Codebehind="AdminTraineeReport.aspx.cs" Inherits="BibliotekaWeb.Global" Language="C#" %>
