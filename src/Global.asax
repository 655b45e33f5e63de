<%@ Application Codebehind="Global.asax.cs" Inherits="BibliotekaWeb.Global" Language="C#" %>
