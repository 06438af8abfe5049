/*
 * Signs a user in from the default page with the same steps as the other login pages, but sends
 * the user to Secure/Main.aspx. The click handler matches the username and the SQL-decrypted
 * password, puts the name and access level in session, stamps LAST_LOGGED_IN on the same
 * connection, sets the forms-authentication cookie and redirects. With no match, an error text is
 * shown and the user stays on the page.
 */
using System;
using System.Configuration;
using System.Data.SqlClient;
using System.Web.UI;
using System.Web.UI.WebControls;


namespace DatabaseInventory__Web_
{
    public partial class _Default : Page
    {
        public string connString = ConfigurationManager.ConnectionStrings["SQLConn"].ConnectionString;

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {

            }
        }

        protected void btnLogin_Click(object sender, EventArgs e)
        {
            // The inner query decrypts each stored password with @PASSPHRASE, and the outer WHERE
            // matches both name and decrypted value. rd[0], rd[1] and rd[3] rely on the column
            // order ID, USERNAME, DECRYPT, ACCESS_LEVEL.
            string selectUser = @"SELECT * FROM 
                (SELECT ID, USERNAME, 
                CONVERT(VARCHAR(100), DecryptByPassPhrase(@PASSPHRASE,[Password])) AS DECRYPT,
                ACCESS_LEVEL FROM[DBA_LIST].[dbo].[Users]
                ) AS innerTable WHERE USERNAME = @USERNAME AND DECRYPT = @PASSWORD";
            using (SqlConnection conn = new SqlConnection(connString))
            using (SqlCommand cmd = new SqlCommand(selectUser, conn))
            {
                cmd.Parameters.AddWithValue("@USERNAME", txtUsername.Value);
                cmd.Parameters.AddWithValue("@PASSWORD", txtPassword.Value);
                cmd.Parameters.AddWithValue("@PASSPHRASE", ConfigurationManager.AppSettings["passPhrase"]);
                conn.Open();
                int userId;
                using (SqlDataReader rd = cmd.ExecuteReader())
                {
                    // No row means the credentials did not match. Returning here skips the update,
                    // the cookie and the redirect, and only the first matching row is ever read.
                    if (!rd.Read())
                    {
                        lblInvalid.InnerText = "Invalid Username and/or Password.";
                        return;
                    }
                    userId = Convert.ToInt32(rd[0]);
                    Session["userName"] = rd[1].ToString();
                    Session["accessLevel"] = rd[3].ToString();
                }
                // Runs after the reader is disposed, which frees conn for a second command. Any
                // failure is caught, so a missed timestamp does not block the login.
                try
                {
                    using (SqlCommand update = new SqlCommand(@"UPDATE [DBA_LIST].[dbo].[Users] SET LAST_LOGGED_IN = GETDATE() WHERE ID = @ID", conn))
                    {
                        update.Parameters.AddWithValue("@ID", userId);
                        update.ExecuteNonQuery();
                    }
                }
                catch (Exception)
                {
                }
            }
            // Passing false gives a cookie that lasts only for the browser session. The identity
            // recorded is the username as typed.
            System.Web.Security.FormsAuthentication.SetAuthCookie(txtUsername.Value, false);
            Response.Redirect("Secure/Main.aspx");
        }

        /// <summary>
        /// Wraps the message in a JavaScript alert call and registers it to run when the page loads
        /// in the browser.
        /// </summary>
        private void MsgBox(String sMessage)
        {
            string sScript;

            // build the script block with the alert in it 
            sScript = "alert('" + sMessage + "');";

            // add the startup script to the current page 
            Page.ClientScript.RegisterStartupScript(GetType(), "", sScript, true);
        }
    }
}
