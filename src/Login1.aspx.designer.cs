namespace DatabaseInventory__Web_
{
    public partial class Login1
    {
        protected global::System.Web.UI.HtmlControls.HtmlInputControl txtUsername;

        protected global::System.Web.UI.HtmlControls.HtmlInputPassword txtPassword;

        protected global::System.Web.UI.WebControls.Button btnLogin;

        protected global::System.Web.UI.WebControls.Label lblInvalid;
    }
}
