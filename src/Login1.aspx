<%@ Page Title="Sign in" Language="C#" MasterPageFile="~/Site.Master" AutoEventWireup="true" CodeBehind="Login1.aspx.cs" Inherits="DatabaseInventory__Web_.Login1" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <div class="card mx-auto mt-4" style="max-width: 24rem;">
        <div class="card-body">
            <h2 class="h4 card-title">Sign in</h2>
            <input type="text" id="txtUsername" runat="server" class="form-control mb-2" placeholder="Username" autocomplete="username" />
            <input type="password" id="txtPassword" runat="server" class="form-control mb-2" placeholder="Password" />
            <asp:Button ID="btnLogin" runat="server" Text="Sign in" CssClass="btn btn-primary btn-block" OnClick="btnLogin_Click" />
            <asp:Label ID="lblInvalid" runat="server" CssClass="d-block mt-2" />
        </div>
    </div>
</asp:Content>
