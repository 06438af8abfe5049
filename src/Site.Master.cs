/*
 * Fills the master page's username and access-level labels from the session values set at login.
 * Each read has its own try, so a missing session value leaves only that one label unchanged.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.Routing;

namespace DatabaseInventory__Web_
{
    public partial class SiteMaster : MasterPage
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            try
            {
                lblUsername.Text = this.Session["userName"].ToString();
            }
            catch (Exception)
            {

            }

            try
            {

                lblAccessLevel.Text = this.Session["accessLevel"].ToString();
            }
            catch (Exception)
            {

            }
        }
    }
}
