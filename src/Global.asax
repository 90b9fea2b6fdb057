<%@ Application Codebehind="Global.asax.cs" Inherits="ErpWeb.Services.MvcApplication" Language="C#" %>
