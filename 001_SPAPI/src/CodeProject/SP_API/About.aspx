<%@ Page Title="About" Language="C#" MasterPageFile="~/Site.Master" AutoEventWireup="true" CodeBehind="About.aspx.cs" Inherits="API_NetFrameWork_DocTester.About" %>

<asp:Content ID="BodyContent" ContentPlaceHolderID="MainContent" runat="server">
    <h2>About</h2>
    <p>DocTester loads, edits and saves test scripts for the document generator API and shows the PDF it creates.</p>
</asp:Content>
