<%@ Page Title="Sign in" Language="C#" MasterPageFile="~/Site.Master" AutoEventWireup="true" CodeBehind="_Default.aspx.cs" Inherits="DatabaseInventory__Web_._Default" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <asp:ScriptManager runat="server" />
    <asp:UpdatePanel ID="UpdatePanel1" runat="server">
        <ContentTemplate>
            <div class="card mx-auto mt-4" style="max-width: 24rem;">
                <div class="card-body">
                    <h2 class="h4 card-title">Sign in</h2>
                    <input type="text" id="txtUsername" runat="server" class="form-control mb-2" placeholder="Username" />
                    <input type="password" id="txtPassword" runat="server" class="form-control mb-2" placeholder="Password" />
                    <label class="d-block mb-2"><input type="checkbox" id="rememberMe" runat="server" /> Remember me</label>
                    <asp:Button ID="btnLogin" runat="server" Text="Sign in" CssClass="btn btn-primary btn-block" OnClick="btnLogin_Click" />
                    <span id="lblInvalid" runat="server" class="text-danger"></span>
                </div>
            </div>
        </ContentTemplate>
    </asp:UpdatePanel>
</asp:Content>
