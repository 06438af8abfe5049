<%@ Page Title="Inventory" Language="C#" MasterPageFile="~/Site.Master" AutoEventWireup="true" CodeBehind="DatabaseList.aspx.cs" Inherits="DatabaseInventory__Web_.Secure.DatabaseList" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <script type="text/javascript">
        function openModal() {
            $('#myModal').modal('show');
        }
    </script>
    <div class="form-row align-items-end mb-2">
        <div class="col-md-4">
            <asp:Label ID="Label11" runat="server" Text="Search" />
            <div class="input-group">
                <input type="text" id="txtSearch" runat="server" class="form-control" />
                <div class="input-group-append">
                    <asp:Button ID="btnSearch" runat="server" Text="Search" CssClass="btn btn-primary" OnClick="btnSearch_Click" />
                </div>
            </div>
        </div>
        <div class="col-md-2">
            <asp:Label ID="Label12" runat="server" Text="Port" />
            <asp:DropDownList ID="cboPort" runat="server" AutoPostBack="true" CssClass="form-control" OnSelectedIndexChanged="cboPort_SelectedIndexChanged" />
        </div>
        <div class="col-md-2">
            <asp:Label ID="Label13" runat="server" Text="Assignment" />
            <asp:DropDownList ID="cboAssignmentSearch" runat="server" AutoPostBack="true" CssClass="form-control" OnSelectedIndexChanged="cboAssignmentSearch_SelectedIndexChanged" />
        </div>
        <div class="col-md-2">
            <asp:Label ID="Label14" runat="server" Text="Status" />
            <asp:DropDownList ID="cboStatus" runat="server" AutoPostBack="true" CssClass="form-control" OnSelectedIndexChanged="cboStatus_SelectedIndexChanged" />
        </div>
        <div class="col-md-2">
            <asp:Button ID="btnExport" runat="server" Text="Export" CssClass="btn btn-success" OnClick="btnExport_Click" />
            <asp:Button ID="btnRefresh" runat="server" Text="Refresh" CssClass="btn btn-secondary" OnClick="btnRefresh_Click" />
            <asp:Button ID="btnClear" runat="server" Text="Clear" CssClass="btn btn-outline-secondary" OnClick="btnClear_Click" />
        </div>
    </div>
    <div class="table-responsive">
        <asp:GridView ID="dgv" runat="server" DataKeyNames="ID" AllowPaging="true" PageSize="15" ShowFooter="true"
            CssClass="table table-sm table-striped table-bordered small" FooterStyle-CssClass="font-weight-bold"
            OnPageIndexChanging="dgv_PageIndexChanging" OnRowCommand="dgv_RowCommand" OnRowDataBound="dgv_RowDataBound"
            OnSelectedIndexChanged="dgv_SelectedIndexChanged">
            <Columns>
                <asp:ButtonField CommandName="Editx" Text="Edit" ButtonType="Button" ControlStyle-CssClass="btn btn-sm btn-outline-primary" />
            </Columns>
        </asp:GridView>
    </div>
    <asp:Label ID="Label15" runat="server" Text="Last update:" />
    <asp:Label ID="lblLastUpdate" runat="server" />
    <asp:HiddenField ID="HiddenField1" runat="server" />

    <div class="modal fade" id="myModal" tabindex="-1" role="dialog" aria-labelledby="myModalTitle">
        <div class="modal-dialog modal-lg" role="document">
            <div class="modal-content">
                <div class="modal-header">
                    <h5 class="modal-title" id="myModalTitle">Edit record</h5>
                    <button type="button" class="close" data-dismiss="modal" aria-label="Close">&times;</button>
                </div>
                <div class="modal-body">
                    <asp:HiddenField ID="lblhf_id" runat="server" />
                    <div class="form-row">
                        <div class="form-group col-md-6">
                            <asp:Label ID="Label2" runat="server" Text="Server type" />
                            <asp:DropDownList ID="cboServerType" runat="server" CssClass="form-control" />
                            <asp:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" ControlToValidate="cboServerType" ErrorMessage="Server type is required." Display="Dynamic" CssClass="text-danger small" ValidationGroup="edit" EnableClientScript="false" />
                        </div>
                        <div class="form-group col-md-6">
                            <asp:Label ID="Label3" runat="server" Text="Location" />
                            <asp:DropDownList ID="cboLocation" runat="server" CssClass="form-control" />
                            <asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="cboLocation" ErrorMessage="Location is required." Display="Dynamic" CssClass="text-danger small" ValidationGroup="edit" EnableClientScript="false" />
                        </div>
                        <div class="form-group col-md-6">
                            <asp:Label ID="Label4" runat="server" Text="Private IP" />
                            <input type="text" id="txtPrivateIP" runat="server" class="form-control" />
                            <asp:RequiredFieldValidator ID="RequiredFieldValidator3" runat="server" ControlToValidate="txtPrivateIP" ErrorMessage="Private IP is required." Display="Dynamic" CssClass="text-danger small" ValidationGroup="edit" EnableClientScript="false" />
                        </div>
                        <div class="form-group col-md-6">
                            <asp:Label ID="Label5" runat="server" Text="Public IP" />
                            <input type="text" id="txtPublicIP" runat="server" class="form-control" />
                            <asp:RequiredFieldValidator ID="RequiredFieldValidator4" runat="server" ControlToValidate="txtPublicIP" ErrorMessage="Public IP is required." Display="Dynamic" CssClass="text-danger small" ValidationGroup="edit" EnableClientScript="false" />
                        </div>
                        <div class="form-group col-md-6">
                            <asp:Label ID="Label6" runat="server" Text="Instance name" />
                            <input type="text" id="txtInstanceName" runat="server" class="form-control" />
                            <asp:RequiredFieldValidator ID="RequiredFieldValidator5" runat="server" ControlToValidate="txtInstanceName" ErrorMessage="Instance name is required." Display="Dynamic" CssClass="text-danger small" ValidationGroup="edit" EnableClientScript="false" />
                        </div>
                        <div class="form-group col-md-6">
                            <asp:Label ID="Label7" runat="server" Text="Database name" />
                            <input type="text" id="txtDBName" runat="server" class="form-control" />
                            <asp:RequiredFieldValidator ID="RequiredFieldValidator6" runat="server" ControlToValidate="txtDBName" ErrorMessage="Database name is required." Display="Dynamic" CssClass="text-danger small" ValidationGroup="edit" EnableClientScript="false" />
                        </div>
                        <div class="form-group col-md-6">
                            <asp:Label ID="Label8" runat="server" Text="Port" />
                            <input type="text" id="txtPort" runat="server" class="form-control" />
                            <asp:RequiredFieldValidator ID="RequiredFieldValidator7" runat="server" ControlToValidate="txtPort" ErrorMessage="Port is required." Display="Dynamic" CssClass="text-danger small" ValidationGroup="edit" EnableClientScript="false" />
                        </div>
                        <div class="form-group col-md-6">
                            <asp:Label ID="Label9" runat="server" Text="System name" />
                            <input type="text" id="txtSystemName" runat="server" class="form-control" />
                            <asp:RequiredFieldValidator ID="RequiredFieldValidator8" runat="server" ControlToValidate="txtSystemName" ErrorMessage="System name is required." Display="Dynamic" CssClass="text-danger small" ValidationGroup="edit" EnableClientScript="false" />
                        </div>
                        <div class="form-group col-md-6">
                            <asp:Label ID="Label1" runat="server" Text="Assignment" />
                            <asp:DropDownList ID="cboAssignment" runat="server" CssClass="form-control" />
                            <asp:RequiredFieldValidator ID="RequiredFieldValidator9" runat="server" ControlToValidate="cboAssignment" ErrorMessage="Assignment is required." Display="Dynamic" CssClass="text-danger small" ValidationGroup="edit" EnableClientScript="false" />
                        </div>
                        <div class="form-group col-12">
                            <asp:Label ID="Label10" runat="server" Text="Remarks" />
                            <textarea id="txtRemarksx" runat="server" class="form-control" rows="2"></textarea>
                        </div>
                    </div>
                    <asp:Label ID="lblRequired" runat="server" Text="Please fill in every required field." CssClass="text-danger" Visible="false" />
                </div>
                <div class="modal-footer">
                    <asp:Button ID="btnUpdate" runat="server" Text="Update" CssClass="btn btn-primary" OnClick="btnUpdate_Click" ValidationGroup="edit" />
                </div>
            </div>
        </div>
    </div>
</asp:Content>
