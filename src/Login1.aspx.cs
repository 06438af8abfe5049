/*
 * Signs a user in, reporting problems in a Label. On the first GET the page abandons any session
 * and shows a white placeholder. On a postback it checks that the username and then the password
 * are non-empty, then runs the same decrypt-and-match query as the other login pages. A match
 * stores the name and access level in session, updates the last-login time through updateLastLogIn
 * on a separate connection, sets the forms-authentication cookie and redirects to
 * Secure/DatabaseList.aspx. A miss shows a dark-red error.
 */
using System;
using System.Configuration;
using System.Data.SqlClient;
using System.Web.UI;
using System.Web.UI.WebControls;


namespace DatabaseInventory__Web_
{
    public partial class Login1 : Page
    {
        public string connString = ConfigurationManager.ConnectionStrings["SQLConn"].ConnectionString;

        protected void Page_Load(object sender, EventArgs e)
        {
            // Runs only on the first request, so opening the login page discards the previous
            // session's userName and accessLevel. Postbacks keep the session, so values set during
            // the click survive.
            if (!this.Page.IsPostBack)
            {
                Session.Abandon();
                lblInvalid.Text = "-";
                lblInvalid.ForeColor = System.Drawing.Color.White;
            }
        }

        protected void btnLogin_Click(object sender, EventArgs e)
        {
            // The username is checked first, so if both fields are empty only "Username is
            // required." is shown. The color (136, 8, 8) is dark red.
            if (txtUsername.Value == string.Empty)
            {
                lblInvalid.Text = "Username is required.";
                lblInvalid.ForeColor = System.Drawing.Color.FromArgb(136, 8, 8);
            }
            else if (txtPassword.Value == string.Empty)
            {
                lblInvalid.Text = "Password is required.";
                lblInvalid.ForeColor = System.Drawing.Color.FromArgb(136, 8, 8);
            }
            else
            {
                // Same query as the other login pages. The positions rd[0]=ID, rd[1]=USERNAME and
                // rd[3]=ACCESS_LEVEL follow from its column list.
                string selectUser = @"SELECT * FROM 
                    (SELECT ID, USERNAME, 
                    CONVERT(VARCHAR(100), DecryptByPassPhrase(@PASSPHRASE,[Password])) AS DECRYPT,
                    ACCESS_LEVEL FROM[DBA_LIST].[dbo].[Users]
                    ) AS innerTable WHERE USERNAME = @USERNAME AND DECRYPT = @PASSWORD";
                using (SqlConnection conn = new SqlConnection(connString))
                {
                    using (SqlCommand cmd = new SqlCommand(selectUser, conn))
                    {
                        cmd.Parameters.AddWithValue("@USERNAME", txtUsername.Value);
                        cmd.Parameters.AddWithValue("@PASSWORD", txtPassword.Value);
                        cmd.Parameters.AddWithValue("@PASSPHRASE", ConfigurationManager.AppSettings["passPhrase"]);
                        conn.Open();
                        SqlDataReader rd = cmd.ExecuteReader();
                        // Read returns false when no row matched. Once Read has returned true,
                        // HasRows is also true, so the inner check always passes.
                        if (rd.Read())
                        {
                            if (rd.HasRows)
                            {
                                Session["userName"] = rd[1].ToString();
                                Session["accessLevel"] = rd[3].ToString();
                                // Called while this reader is still open on conn; updateLastLogIn
                                // opens its own connection for the update.
                                updateLastLogIn(Convert.ToInt32(rd[0]));
                                System.Web.Security.FormsAuthentication.SetAuthCookie(txtUsername.Value, false);
                                // Response.Redirect(url) ends the response by throwing
                                // ThreadAbortException, so on success the Close calls below are
                                // skipped and the using blocks dispose the connection and command
                                // instead.
                                Response.Redirect("Secure/DatabaseList.aspx");
                            }
                        }
                        else
                        {
                            lblInvalid.Text = "Invalid Username and/or Password.";
                            lblInvalid.ForeColor = System.Drawing.Color.FromArgb(136, 8, 8);
                        }
                        rd.Close();
                        conn.Close();
                    }
                }
            }
        }

        /// <summary>
        /// Sets LAST_LOGGED_IN to the server's current time for one user ID on a new connection.
        /// Any exception is caught, so a failed update never stops the login.
        /// </summary>
        private void updateLastLogIn(int userid)
        {
            string UpdateQ = @"UPDATE [DBA_LIST].[dbo].[Users] SET LAST_LOGGED_IN = GETDATE() WHERE ID = @ID";
            using (SqlConnection conn = new SqlConnection(connString))
                try
                {
                    conn.Open();
                    SqlCommand cmd = new SqlCommand(UpdateQ, conn);
                    cmd.Parameters.AddWithValue("@ID", userid);
                    cmd.ExecuteReader();
                    conn.Close();
                }
                catch (Exception)
                {
                }
        }

        /// <summary>
        /// Wraps the message in a JavaScript alert and registers it as a startup script that runs
        /// when the page loads in the browser.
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
