<%@ Application Codebehind="Global.asax.cs" Inherits="DatabaseInventory__Web_.Global" Language="C#" %>
