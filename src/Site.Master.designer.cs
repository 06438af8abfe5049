namespace DatabaseInventory__Web_
{
    public partial class SiteMaster
    {
        protected global::System.Web.UI.WebControls.ContentPlaceHolder TopContent;

        protected global::System.Web.UI.WebControls.Label Label1;

        protected global::System.Web.UI.WebControls.Label lblUsername;

        protected global::System.Web.UI.WebControls.Label Label2;

        protected global::System.Web.UI.WebControls.Label Label3;

        protected global::System.Web.UI.WebControls.Label lblAccessLevel;

        protected global::System.Web.UI.WebControls.ContentPlaceHolder MainContent;
    }
}
