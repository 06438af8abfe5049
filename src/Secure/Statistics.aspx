<%@ Page Title="Statistics" Language="C#" MasterPageFile="~/Site.Master" AutoEventWireup="true" CodeBehind="Statistics.aspx.cs" Inherits="DatabaseInventory__Web_.Secure.Statistics" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <div class="row">
        <div class="col-md-6 col-xl mb-3">
            <div class="card h-100">
                <div class="card-header"><asp:Label ID="label41" runat="server" Text="Cloud" CssClass="font-weight-bold" /></div>
                <table class="table table-sm mb-0">
                    <tr><td><asp:Label ID="label81" runat="server" Text="Servers" /></td><td class="text-right"><asp:Label ID="lblCloudServer" runat="server" Text="0" /></td></tr>
                    <tr><td><asp:Label ID="label83" runat="server" Text="AWS" /></td><td class="text-right"><asp:Label ID="lblCloudAWS" runat="server" Text="0" /></td></tr>
                    <tr><td><asp:Label ID="label85" runat="server" Text="Databases" /></td><td class="text-right"><asp:Label ID="lblCloudDB" runat="server" Text="0" /></td></tr>
                    <tr><td><asp:Label ID="label87" runat="server" Text="Production" /></td><td class="text-right"><asp:Label ID="lblCloudProd" runat="server" Text="0" /></td></tr>
                    <tr><td><asp:Label ID="label89" runat="server" Text="Pre-Production" /></td><td class="text-right"><asp:Label ID="lblCloudPreProd" runat="server" Text="0" /></td></tr>
                    <tr><td><asp:Label ID="label91" runat="server" Text="Old Production" /></td><td class="text-right"><asp:Label ID="lblCloudOldProd" runat="server" Text="0" /></td></tr>
                    <tr><td><asp:Label ID="label93" runat="server" Text="Staging" /></td><td class="text-right"><asp:Label ID="lblCloudStg" runat="server" Text="0" /></td></tr>
                    <tr><td><asp:Label ID="label95" runat="server" Text="Development" /></td><td class="text-right"><asp:Label ID="lblCloudDev" runat="server" Text="0" /></td></tr>
                    <tr><td><asp:Label ID="label97" runat="server" Text="Others" /></td><td class="text-right"><asp:Label ID="lblCloudOthers" runat="server" Text="0" /></td></tr>
                    <tr><td><asp:Label ID="label99" runat="server" Text="DR" /></td><td class="text-right"><asp:Label ID="lblCloudDR" runat="server" Text="0" /></td></tr>
                </table>
            </div>
        </div>
        <div class="col-md-6 col-xl mb-3">
            <div class="card h-100">
                <div class="card-header"><asp:Label ID="label1" runat="server" Text="East Avenue" CssClass="font-weight-bold" /></div>
                <table class="table table-sm mb-0">
                    <tr><td><asp:Label ID="label2" runat="server" Text="Servers" /></td><td class="text-right"><asp:Label ID="lblEAServers" runat="server" Text="0" /></td></tr>
                    <tr><td><asp:Label ID="label4" runat="server" Text="Physical" /></td><td class="text-right"><asp:Label ID="lblEAPhysical" runat="server" Text="0" /></td></tr>
                    <tr><td><asp:Label ID="label3" runat="server" Text="VM" /></td><td class="text-right"><asp:Label ID="lblEAVM" runat="server" Text="0" /></td></tr>
                    <tr><td><asp:Label ID="label6" runat="server" Text="Databases" /></td><td class="text-right"><asp:Label ID="lblEADB" runat="server" Text="0" /></td></tr>
                    <tr><td><asp:Label ID="label8" runat="server" Text="Production" /></td><td class="text-right"><asp:Label ID="lblEAProd" runat="server" Text="0" /></td></tr>
                    <tr><td><asp:Label ID="label10" runat="server" Text="Pre-Production" /></td><td class="text-right"><asp:Label ID="lblEAPreProd" runat="server" Text="0" /></td></tr>
                    <tr><td><asp:Label ID="label12" runat="server" Text="Old Production" /></td><td class="text-right"><asp:Label ID="lblEAOldProd" runat="server" Text="0" /></td></tr>
                    <tr><td><asp:Label ID="label14" runat="server" Text="Staging" /></td><td class="text-right"><asp:Label ID="lblEAStg" runat="server" Text="0" /></td></tr>
                    <tr><td><asp:Label ID="label16" runat="server" Text="Development" /></td><td class="text-right"><asp:Label ID="lblEADev" runat="server" Text="0" /></td></tr>
                    <tr><td><asp:Label ID="label18" runat="server" Text="Others" /></td><td class="text-right"><asp:Label ID="lblEAOthers" runat="server" Text="0" /></td></tr>
                    <tr><td><asp:Label ID="label20" runat="server" Text="DR" /></td><td class="text-right"><asp:Label ID="lblEADR" runat="server" Text="0" /></td></tr>
                </table>
            </div>
        </div>
        <div class="col-md-6 col-xl mb-3">
            <div class="card h-100">
                <div class="card-header"><asp:Label ID="label5" runat="server" Text="Nova" CssClass="font-weight-bold" /></div>
                <table class="table table-sm mb-0">
                    <tr><td><asp:Label ID="label7" runat="server" Text="Servers" /></td><td class="text-right"><asp:Label ID="lblNovaServers" runat="server" Text="0" /></td></tr>
                    <tr><td><asp:Label ID="label11" runat="server" Text="Physical" /></td><td class="text-right"><asp:Label ID="lblNovaPhysical" runat="server" Text="0" /></td></tr>
                    <tr><td><asp:Label ID="label15" runat="server" Text="VM" /></td><td class="text-right"><asp:Label ID="lblNovaVM" runat="server" Text="0" /></td></tr>
                    <tr><td><asp:Label ID="label19" runat="server" Text="Databases" /></td><td class="text-right"><asp:Label ID="lblNovaDB" runat="server" Text="0" /></td></tr>
                    <tr><td><asp:Label ID="label22" runat="server" Text="Production" /></td><td class="text-right"><asp:Label ID="lblNovaProd" runat="server" Text="0" /></td></tr>
                    <tr><td><asp:Label ID="label24" runat="server" Text="Pre-Production" /></td><td class="text-right"><asp:Label ID="lblNovaPreProd" runat="server" Text="0" /></td></tr>
                    <tr><td><asp:Label ID="label26" runat="server" Text="Old Production" /></td><td class="text-right"><asp:Label ID="lblNovaOldProd" runat="server" Text="0" /></td></tr>
                    <tr><td><asp:Label ID="label28" runat="server" Text="Staging" /></td><td class="text-right"><asp:Label ID="lblNovaStg" runat="server" Text="0" /></td></tr>
                    <tr><td><asp:Label ID="label30" runat="server" Text="Development" /></td><td class="text-right"><asp:Label ID="lblNovaDev" runat="server" Text="0" /></td></tr>
                    <tr><td><asp:Label ID="label32" runat="server" Text="Others" /></td><td class="text-right"><asp:Label ID="lblNovaOthers" runat="server" Text="0" /></td></tr>
                    <tr><td><asp:Label ID="label34" runat="server" Text="DR" /></td><td class="text-right"><asp:Label ID="lblNovaDR" runat="server" Text="0" /></td></tr>
                </table>
            </div>
        </div>
        <div class="col-md-6 col-xl mb-3">
            <div class="card h-100">
                <div class="card-header"><asp:Label ID="label9" runat="server" Text="Launchpad" CssClass="font-weight-bold" /></div>
                <table class="table table-sm mb-0">
                    <tr><td><asp:Label ID="label13" runat="server" Text="Servers" /></td><td class="text-right"><asp:Label ID="lblLaunchServers" runat="server" Text="0" /></td></tr>
                    <tr><td><asp:Label ID="label21" runat="server" Text="Physical" /></td><td class="text-right"><asp:Label ID="lblLaunchPhysical" runat="server" Text="0" /></td></tr>
                    <tr><td><asp:Label ID="label25" runat="server" Text="VM" /></td><td class="text-right"><asp:Label ID="lblLaunchVM" runat="server" Text="0" /></td></tr>
                    <tr><td><asp:Label ID="label29" runat="server" Text="Databases" /></td><td class="text-right"><asp:Label ID="lblLaunchDB" runat="server" Text="0" /></td></tr>
                    <tr><td><asp:Label ID="label33" runat="server" Text="Production" /></td><td class="text-right"><asp:Label ID="lblLaunchProd" runat="server" Text="0" /></td></tr>
                    <tr><td><asp:Label ID="label36" runat="server" Text="Pre-Production" /></td><td class="text-right"><asp:Label ID="lblLaunchPreProd" runat="server" Text="0" /></td></tr>
                    <tr><td><asp:Label ID="label38" runat="server" Text="Old Production" /></td><td class="text-right"><asp:Label ID="lblLaunchOldProd" runat="server" Text="0" /></td></tr>
                    <tr><td><asp:Label ID="label40" runat="server" Text="Staging" /></td><td class="text-right"><asp:Label ID="lblLaunchStg" runat="server" Text="0" /></td></tr>
                    <tr><td><asp:Label ID="label43" runat="server" Text="Development" /></td><td class="text-right"><asp:Label ID="lblLaunchDev" runat="server" Text="0" /></td></tr>
                    <tr><td><asp:Label ID="label45" runat="server" Text="Others" /></td><td class="text-right"><asp:Label ID="lblLaunchOthers" runat="server" Text="0" /></td></tr>
                    <tr><td><asp:Label ID="label47" runat="server" Text="DR" /></td><td class="text-right"><asp:Label ID="lblLaunchDR" runat="server" Text="0" /></td></tr>
                </table>
            </div>
        </div>
        <div class="col-md-6 col-xl mb-3">
            <div class="card h-100">
                <div class="card-header"><asp:Label ID="label17" runat="server" Text="Cebu" CssClass="font-weight-bold" /></div>
                <table class="table table-sm mb-0">
                    <tr><td><asp:Label ID="label23" runat="server" Text="Servers" /></td><td class="text-right"><asp:Label ID="lblCebuServers" runat="server" Text="0" /></td></tr>
                    <tr><td><asp:Label ID="label31" runat="server" Text="Physical" /></td><td class="text-right"><asp:Label ID="lblCebuPhysical" runat="server" Text="0" /></td></tr>
                    <tr><td><asp:Label ID="label37" runat="server" Text="VM" /></td><td class="text-right"><asp:Label ID="lblCebuVM" runat="server" Text="0" /></td></tr>
                    <tr><td><asp:Label ID="label42" runat="server" Text="Databases" /></td><td class="text-right"><asp:Label ID="lblCebuDB" runat="server" Text="0" /></td></tr>
                    <tr><td><asp:Label ID="label46" runat="server" Text="Production" /></td><td class="text-right"><asp:Label ID="lblCebuProd" runat="server" Text="0" /></td></tr>
                    <tr><td><asp:Label ID="label49" runat="server" Text="Pre-Production" /></td><td class="text-right"><asp:Label ID="lblCebuPreProd" runat="server" Text="0" /></td></tr>
                    <tr><td><asp:Label ID="label51" runat="server" Text="Old Production" /></td><td class="text-right"><asp:Label ID="lblCebuOldProd" runat="server" Text="0" /></td></tr>
                    <tr><td><asp:Label ID="label53" runat="server" Text="Staging" /></td><td class="text-right"><asp:Label ID="lblCebuStg" runat="server" Text="0" /></td></tr>
                    <tr><td><asp:Label ID="label55" runat="server" Text="Development" /></td><td class="text-right"><asp:Label ID="lblCebuDev" runat="server" Text="0" /></td></tr>
                    <tr><td><asp:Label ID="label57" runat="server" Text="Others" /></td><td class="text-right"><asp:Label ID="lblCebuOthers" runat="server" Text="0" /></td></tr>
                    <tr><td><asp:Label ID="label59" runat="server" Text="DR" /></td><td class="text-right"><asp:Label ID="lblCebuDR" runat="server" Text="0" /></td></tr>
                </table>
            </div>
        </div>
    </div>
    <div class="row">
        <div class="col-md-6 col-xl-3">
            <h2 class="h6">Online servers and databases per server type</h2>
            <asp:GridView ID="dgv1" runat="server" CssClass="table table-sm table-striped table-bordered" />
        </div>
        <div class="col-md-6 col-xl-3">
            <h2 class="h6">Online databases per assignment</h2>
            <asp:GridView ID="dgv2" runat="server" CssClass="table table-sm table-striped table-bordered" />
        </div>
        <div class="col-md-6 col-xl-3">
            <h2 class="h6">Online production databases per server type</h2>
            <asp:GridView ID="dgv3" runat="server" CssClass="table table-sm table-striped table-bordered" />
        </div>
        <div class="col-md-6 col-xl-3">
            <h2 class="h6">Online databases per location and server type</h2>
            <asp:GridView ID="dgv4" runat="server" CssClass="table table-sm table-striped table-bordered" />
        </div>
    </div>
</asp:Content>
