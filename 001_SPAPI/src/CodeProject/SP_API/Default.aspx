<%@ Page Title="DocTester" Language="C#" MasterPageFile="~/Site.Master" AutoEventWireup="true" CodeBehind="Default.aspx.cs" Inherits="API_NetFrameWork_DocTester._Default" %>

<asp:Content ID="BodyContent" ContentPlaceHolderID="MainContent" runat="server">
    <h2>Test script</h2>
    <p>
        Key: <asp:TextBox ID="txtKey" runat="server" />
        <asp:Button ID="btnLoad" runat="server" Text="Load" OnClick="btnLoad_Click" />
        <asp:Button ID="btnSave" runat="server" Text="Save" OnClick="btnSave_Click" />
        <asp:Button ID="btnPdf" runat="server" Text="PDF" OnClick="btnPdf_Click" />
    </p>
    <asp:Label ID="lblError" runat="server" EnableViewState="false" ForeColor="Red" />
    <asp:HiddenField ID="hfJson" runat="server" />
    <textarea id="jsonEditor" rows="20" cols="100"></textarea>
    <iframe id="pdfFrame" runat="server" style="width: 100%; height: 600px"></iframe>
    <script>
        var hf = document.getElementById('<%= hfJson.ClientID %>');
        var editor = document.getElementById('jsonEditor');
        editor.value = hf.value;
        editor.form.addEventListener('submit', function () { hf.value = editor.value; });
    </script>
</asp:Content>
