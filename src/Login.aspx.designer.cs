namespace DatabaseInventory__Web_
{
    public partial class Login
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;

        protected global::System.Web.UI.HtmlControls.HtmlInputText txtUsername;

        protected global::System.Web.UI.HtmlControls.HtmlInputPassword txtPassword;

        protected global::System.Web.UI.HtmlControls.HtmlInputCheckBox rememberMe;

        protected global::System.Web.UI.WebControls.Button btnLogin;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl lblInvalid;
    }
}
