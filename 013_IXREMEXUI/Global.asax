<%@ Application Codebehind="Global.asax.cs" Inherits="IXREMEX.UI.MvcApplication" Language="C#" %>
