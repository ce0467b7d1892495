<%@ Application Language="C#" CodeBehind="Global.asax.cs" Inherits="API_NetFrameWork_DocTester.Global" %>
