<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Login.aspx.cs" Inherits="DatabaseInventory__Web_.Login" %>
<!DOCTYPE html>
<html lang="en">
<head runat="server">
    <meta charset="utf-8" />
    <meta name="viewport" content="width=device-width, initial-scale=1.0" />
    <title>Sign in - Database Inventory</title>
    <link href="/javascript/bootstrap4/css/bootstrap.min.css" rel="stylesheet" />
</head>
<body>
    <form id="form1" runat="server">
        <div class="card mx-auto mt-5" style="max-width: 24rem;">
            <div class="card-body">
                <h1 class="h4 card-title">Database Inventory</h1>
                <input type="text" id="txtUsername" runat="server" class="form-control mb-2" placeholder="Username" />
                <input type="password" id="txtPassword" runat="server" class="form-control mb-2" placeholder="Password" />
                <label class="d-block mb-2"><input type="checkbox" id="rememberMe" runat="server" /> Remember me</label>
                <asp:Button ID="btnLogin" runat="server" Text="Sign in" CssClass="btn btn-primary btn-block" OnClick="btnLogin_Click" />
                <span id="lblInvalid" runat="server" class="text-danger"></span>
            </div>
        </div>
    </form>
</body>
</html>
