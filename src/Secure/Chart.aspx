<%@ Page Title="Charts" Language="C#" MasterPageFile="~/Site.Master" AutoEventWireup="true" CodeBehind="Chart.aspx.cs" Inherits="DatabaseInventory__Web_.Secure.Chart" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <style>
        .chart td, .chart th { padding: 0 1rem 0 0; }
    </style>
    <div class="row">
        <div class="col-lg-6 mb-4">
            <h2 class="h6">Servers and databases per operating system</h2>
            <asp:Chart ID="Chart1" runat="server" Width="600" Height="350">
                <ChartAreas>
                    <asp:ChartArea Name="ChartArea1" />
                </ChartAreas>
                <Legends>
                    <asp:Legend Name="Legend1" />
                </Legends>
            </asp:Chart>
        </div>
        <div class="col-lg-6 mb-4">
            <h2 class="h6">Windows servers and databases</h2>
            <asp:Chart ID="Chart2" runat="server" Width="600" Height="350">
                <ChartAreas>
                    <asp:ChartArea Name="ChartArea1" />
                </ChartAreas>
                <Legends>
                    <asp:Legend Name="Legend1" />
                </Legends>
            </asp:Chart>
        </div>
        <div class="col-lg-6 mb-4">
            <h2 class="h6">Linux servers and databases</h2>
            <asp:Chart ID="Chart3" runat="server" Width="600" Height="350">
                <ChartAreas>
                    <asp:ChartArea Name="ChartArea1" />
                </ChartAreas>
                <Legends>
                    <asp:Legend Name="Legend1" />
                </Legends>
            </asp:Chart>
        </div>
        <div class="col-lg-6 mb-4">
            <h2 class="h6">Servers per location</h2>
            <asp:Chart ID="Chart4" runat="server" Width="600" Height="350">
                <ChartAreas>
                    <asp:ChartArea Name="ChartArea1" />
                </ChartAreas>
                <Legends>
                    <asp:Legend Name="Legend1" />
                </Legends>
            </asp:Chart>
        </div>
        <div class="col-lg-6 mb-4">
            <h2 class="h6">Servers per server type</h2>
            <asp:Chart ID="Chart5" runat="server" Width="600" Height="350">
                <ChartAreas>
                    <asp:ChartArea Name="ChartArea1" />
                </ChartAreas>
                <Legends>
                    <asp:Legend Name="Legend1" />
                </Legends>
            </asp:Chart>
        </div>
        <div class="col-lg-6 mb-4">
            <h2 class="h6">Servers per location and server type</h2>
            <asp:Chart ID="Chart6" runat="server" Width="600" Height="350">
                <ChartAreas>
                    <asp:ChartArea Name="ChartArea1" />
                </ChartAreas>
                <Legends>
                    <asp:Legend Name="Legend1" />
                </Legends>
            </asp:Chart>
        </div>
        <div class="col-lg-6 mb-4">
            <h2 class="h6">Databases created per year</h2>
            <asp:Chart ID="Chart7" runat="server" Width="600" Height="350">
                <ChartAreas>
                    <asp:ChartArea Name="ChartArea1" />
                </ChartAreas>
                <Legends>
                    <asp:Legend Name="Legend1" />
                </Legends>
            </asp:Chart>
        </div>
        <div class="col-lg-6 mb-4">
            <h2 class="h6">Databases per location, server type and assignment</h2>
            <asp:Chart ID="Chart8" runat="server" Width="600" Height="350">
                <ChartAreas>
                    <asp:ChartArea Name="ChartArea1" />
                </ChartAreas>
                <Legends>
                    <asp:Legend Name="Legend1" />
                </Legends>
            </asp:Chart>
        </div>
    </div>
    <h2 class="h6">Databases created per year and assignment</h2>
    <div class="form-inline mb-2">
        <span class="mr-2">Year</span>
        <asp:DropDownList ID="cboYear" runat="server" AutoPostBack="true" CssClass="form-control" OnSelectedIndexChanged="cboYear_SelectedIndexChanged" />
    </div>
    <asp:GridView ID="dgv" runat="server" CssClass="table table-sm table-striped table-bordered" />
</asp:Content>
