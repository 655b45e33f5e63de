<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="TimeoutControl.ascx.cs" Inherits="BibliotekaWeb.Administration.UserControls.TimeoutControl" %>
