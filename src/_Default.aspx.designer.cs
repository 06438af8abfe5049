namespace DatabaseInventory__Web_
{
    public partial class _Default
    {
        protected global::System.Web.UI.UpdatePanel UpdatePanel1;

        protected global::System.Web.UI.HtmlControls.HtmlInputText txtUsername;

        protected global::System.Web.UI.HtmlControls.HtmlInputPassword txtPassword;

        protected global::System.Web.UI.HtmlControls.HtmlInputCheckBox rememberMe;

        protected global::System.Web.UI.WebControls.Button btnLogin;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl lblInvalid;
    }
}
