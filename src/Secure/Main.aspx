<%@ Page Title="Database Inventory" Language="C#" MasterPageFile="~/Site.Master" AutoEventWireup="true" CodeBehind="Main.aspx.cs" Inherits="DatabaseInventory__Web_.Secure.Main" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h1 class="h3">Database Inventory</h1>
    <div class="list-group" style="max-width: 32rem;">
        <a class="list-group-item list-group-item-action" href="/Secure/DatabaseList">Inventory list: search, filter, export and edit</a>
        <a class="list-group-item list-group-item-action" href="/Secure/Chart">Charts</a>
        <a class="list-group-item list-group-item-action" href="/Secure/Statistics">Statistics per site</a>
    </div>
</asp:Content>
