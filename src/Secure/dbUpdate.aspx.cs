/*
 * Backs the dbUpdate form; Page_Load and btnUpdate_Click are both empty, so Update only posts the
 * page back.
 */
using System;
using System.Data.SqlClient;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace DatabaseInventory__Web_.Secure
{
    public partial class dbUpdate : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {

        }

        protected void btnUpdate_Click(object sender, EventArgs e)
        {
        }
    }
}
