<%@ Page Language="C#" MasterPageFile="~/Default.Master" AutoEventWireup="true" CodeBehind="GarbeLia.aspx.cs" Inherits="BibliotekaWeb.GarbeLia" %>
<asp:Content ID="Content1" ContentPlaceHolderID="head" runat="server">
</asp:Content>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <dx:ASPxSplitter ID="ASPxSplitter1" runat="server" Width="100%" Height="400px">
        <Panes>
            <dx:SplitterPane Name="paneAbout" Size="35%">
                <ContentCollection>
                    <dx:SplitterContentControl runat="server">
                        <h2>Bosanski zanati</h2>
                        <p>Digitalna zbirka o starim bosanskim zanatima: opisi zanata, alata i proizvoda,
                            s fotografijama iz fondova uključenih biblioteka.</p>
                    </dx:SplitterContentControl>
                </ContentCollection>
            </dx:SplitterPane>
            <dx:SplitterPane Name="paneCollection">
                <ContentCollection>
                    <dx:SplitterContentControl runat="server">
                        <h3>Zbirka</h3>
                        <ul>
                            <li>Kazandžijski zanat</li>
                            <li>Kujundžijski zanat</li>
                            <li>Ćilimarstvo</li>
                            <li>Abadžijski zanat</li>
                        </ul>
                        <p>Građa se pretražuje u <a href="Catalog.aspx">Online katalogu</a>.</p>
                    </dx:SplitterContentControl>
                </ContentCollection>
            </dx:SplitterPane>
        </Panes>
    </dx:ASPxSplitter>
</asp:Content>
