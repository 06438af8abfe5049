namespace DatabaseInventory__Web_.Secure
{
    public partial class dbUpdate
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::System.Web.UI.WebControls.Label Label2;
        protected global::System.Web.UI.WebControls.DropDownList cboServerType;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator2;
        protected global::System.Web.UI.WebControls.Label Label3;
        protected global::System.Web.UI.WebControls.DropDownList cboLocation;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator1;
        protected global::System.Web.UI.WebControls.Label Label4;
        protected global::System.Web.UI.HtmlControls.HtmlInputText txtPrivateIP;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator3;
        protected global::System.Web.UI.WebControls.Label Label5;
        protected global::System.Web.UI.HtmlControls.HtmlInputText txtPublicIP;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator4;
        protected global::System.Web.UI.WebControls.Label Label6;
        protected global::System.Web.UI.HtmlControls.HtmlInputText txtInstanceName;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator5;
        protected global::System.Web.UI.WebControls.Label Label7;
        protected global::System.Web.UI.HtmlControls.HtmlInputText txtDBName;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator6;
        protected global::System.Web.UI.WebControls.Label Label8;
        protected global::System.Web.UI.HtmlControls.HtmlInputText txtPort;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator7;
        protected global::System.Web.UI.WebControls.Label Label9;
        protected global::System.Web.UI.HtmlControls.HtmlInputText txtSystemName;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator8;
        protected global::System.Web.UI.WebControls.Label Label1;
        protected global::System.Web.UI.WebControls.DropDownList cboAssignment;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator9;
        protected global::System.Web.UI.WebControls.Label Label10;
        protected global::System.Web.UI.HtmlControls.HtmlTextArea txtRemarksx;
        protected global::System.Web.UI.WebControls.Button btnUpdate;
    }
}
