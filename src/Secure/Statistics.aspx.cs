/*
 * Fills a statistics page on each load by calling one stored procedure, [dbo].[SP_CHARTLIST], with
 * different @report codes. Twenty codes in five groups of four are read row by row into labels,
 * and four more codes are bound whole to four grid views. Within a group, the plain code gives a
 * server count, the "2" code a Physical/VM split, the "3" code a database count, and the "4" code
 * counts per environment name. Each call opens and closes its own connection, so a page load makes
 * 24 separate round trips. The calls share only the connection string, and each one writes its own
 * labels or grid, so their order does not change the result.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

using System.Data;
using System.Data.SqlClient;
using System.Configuration;

namespace DatabaseInventory__Web_.Secure
{
    public partial class Statistics : System.Web.UI.Page
    {

        /// <summary>
        /// Read when the page object is constructed. If the config has no "SQLConn" entry, the
        /// indexer returns null and reading ConnectionString throws, so the page fails before
        /// Page_Load runs.
        /// </summary>
        public string connString = ConfigurationManager.ConnectionStrings["SQLConn"].ConnectionString;


        /// <summary>
        /// There is no IsPostBack check, so every request, postbacks included, queries the database
        /// again and refreshes all labels and grids.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {

            // Each code goes to the same procedure as @report. In loadDBStatistics the code's
            // prefix picks the label group and the exact code picks the fields, so a code without
            // a known prefix is queried and its rows are discarded.
            loadDBStatistics("CLOUD");
            loadDBStatistics("CLOUD2");
            loadDBStatistics("CLOUD3");
            loadDBStatistics("CLOUD4");

            // The EASTAVE codes fill the lblEA* labels.
            loadDBStatistics("EASTAVE");
            loadDBStatistics("EASTAVE2");
            loadDBStatistics("EASTAVE3");
            loadDBStatistics("EASTAVE4");

            loadDBStatistics("NOVA");
            loadDBStatistics("NOVA2");
            loadDBStatistics("NOVA3");
            loadDBStatistics("NOVA4");

            // The RELPAD codes fill the lblLaunch* labels. They are routed by the shorter prefix
            // "REL".
            loadDBStatistics("RELPAD");
            loadDBStatistics("RELPAD2");
            loadDBStatistics("RELPAD3");
            loadDBStatistics("RELPAD4");

            loadDBStatistics("CEBU");
            loadDBStatistics("CEBU2");
            loadDBStatistics("CEBU3");
            loadDBStatistics("CEBU4");


            // Each grid is bound to the full result the procedure returns for its code, with no
            // filtering by column or row.
            loadDGV("OVERALLSERVERTYPEONLINE", dgv1);
            loadDGV("OVERALLASSIGNMENTONLINE", dgv2);
            loadDGV("OVERALLSERVERTYPEPRODONLINE", dgv3);
            loadDGV("OVERALLLOCSERVERONLINE", dgv4);

            
        }

        /// <summary>
        /// Runs one report code and binds the given GridView to all of the result's rows.
        /// DataTable.Load reads the reader to its end, so the data is in memory before the
        /// connection is closed.
        /// </summary>
        private void loadDGV(string rpt, GridView dgv)
        {
            DataTable datatable = new DataTable();

            using (SqlConnection sqlcon = new SqlConnection(connString))
            {
                sqlcon.Open();

                // This is the same procedure the labels use. Only the @report value decides which
                // result set comes back.
                SqlCommand sqlcmd = new SqlCommand("[dbo].[SP_CHARTLIST]", sqlcon);
                sqlcmd.CommandType = CommandType.StoredProcedure;
                sqlcmd.Parameters.AddWithValue("@report", rpt);

                SqlDataReader sqldr = sqlcmd.ExecuteReader();

                datatable.Load(sqldr);
                // DataSource alone shows nothing. The grid's rows are built only when DataBind
                // runs.
                dgv.DataSource = datatable;
                dgv.DataBind();

                sqlcon.Close();
            }

            datatable.Dispose();
        }

        /// <summary>
        /// Runs one report code and writes values from its rows into labels. The StartsWith chain
        /// picks the site group and the Equals tests pick the kind of result. Every row is visited,
        /// so a branch that does not test a column value leaves the last row's value in its label.
        /// With zero rows, or a code no branch matches, no label is changed and each keeps its
        /// markup text.
        /// </summary>
        private void loadDBStatistics(string rpt) {

            using (SqlConnection sqlcon = new SqlConnection(connString))
            {
                sqlcon.Open();

                SqlCommand sqlcmd = new SqlCommand("[dbo].[SP_CHARTLIST]", sqlcon);
                sqlcmd.CommandType = CommandType.StoredProcedure;
                sqlcmd.Parameters.AddWithValue("@report", rpt);
                

                // The reader is disposed before the using block on the connection ends. Any
                // exception from Open or ExecuteReader propagates and stops the rest of Page_Load.
                using (SqlDataReader sqldr = sqlcmd.ExecuteReader())
                {
                    while (sqldr.Read())
                    {
                        // The prefixes are tested in order. A new code in another group whose name
                        // begins with "CLOUD" would be routed here instead.
                        if (rpt.StartsWith("CLOUD"))
                        {
                            if (rpt.Equals("CLOUD"))
                            {
                                // Plain codes take the count from column 1. For example, one row
                                // whose column 1 is 42 sets the text to "42". With two rows, the
                                // second row's value is what remains.
                                lblCloudServer.Text = sqldr[1].ToString();
                            }

                            if (rpt.Equals("CLOUD2"))
                            {
                                // Unlike the other "2" codes, CLOUD2 does not look at column 1. It
                                // takes column 2 of each row, so the last row's value is what is
                                // shown.
                                lblCloudAWS.Text = sqldr[2].ToString();
                            }

                            if (rpt.Equals("CLOUD3"))
                            {
                                // The "3" codes read column 0 rather than column 1.
                                lblCloudDB.Text = sqldr[0].ToString();
                            }
                            if (rpt.Equals("CLOUD4"))
                            {

                                // The "4" codes hold an environment name in column 0 and a count
                                // in column 1. The name must match exactly, case included, and "-"
                                // goes to the Others label. A row such as ("Staging", 7) sets the
                                // staging label to "7". Names not in this list are ignored, and a
                                // DBNull name becomes an empty string, which matches nothing.
                                if (sqldr[0].ToString() == "-")
                                {
                                    lblCloudOthers.Text = sqldr[1].ToString();
                                }

                                if (sqldr[0].ToString() == "Development")
                                {
                                    lblCloudDev.Text = sqldr[1].ToString();
                                }

                                if (sqldr[0].ToString() == "Old Production")
                                {
                                    lblCloudOldProd.Text = sqldr[1].ToString();
                                }

                                if (sqldr[0].ToString() == "Pre-Production")
                                {
                                    lblCloudPreProd.Text = sqldr[1].ToString();
                                }

                                if (sqldr[0].ToString() == "Production")
                                {
                                    lblCloudProd.Text = sqldr[1].ToString();
                                }

                                if (sqldr[0].ToString() == "Staging")
                                {
                                    lblCloudStg.Text = sqldr[1].ToString();
                                }

                                if (sqldr[0].ToString() == "DR")
                                {
                                    lblCloudDR.Text = sqldr[1].ToString();
                                }

                            }

                        } else if (rpt.StartsWith("EASTAVE"))
                        {
                            if (rpt.Equals("EASTAVE"))
                            {
                                lblEAServers.Text = sqldr[1].ToString();
                            }

                            if (rpt.Equals("EASTAVE2"))
                            {
                                // The "2" codes hold a type in column 1 and a count in column 2.
                                // Only the exact values "Physical" and "VM" set a label. For
                                // example, ("x", "VM", 15) sets the VM label to "15".
                                if (sqldr[1].ToString() == "Physical")
                                {
                                    lblEAPhysical.Text = sqldr[2].ToString();
                                }

                                if (sqldr[1].ToString() == "VM")
                                {
                                    lblEAVM.Text = sqldr[2].ToString();
                                }
                             
                            }

                            if (rpt.Equals("EASTAVE3"))
                            {
                                lblEADB.Text = sqldr[0].ToString();
                            }
                            // The seven environment tests are separate ifs, not else-ifs. If the
                            // same name appears in several rows, the last of those rows wins.
                            if (rpt.Equals("EASTAVE4"))
                            {

                                if (sqldr[0].ToString() == "-")
                                {
                                    lblEAOthers.Text = sqldr[1].ToString();
                                }

                                if (sqldr[0].ToString() == "Development")
                                {
                                    lblEADev.Text = sqldr[1].ToString();
                                }

                                if (sqldr[0].ToString() == "Old Production")
                                {
                                    lblEAOldProd.Text = sqldr[1].ToString();
                                }

                                if (sqldr[0].ToString() == "Pre-Production")
                                {
                                    lblEAPreProd.Text = sqldr[1].ToString();
                                }

                                if (sqldr[0].ToString() == "Production")
                                {
                                    lblEAProd.Text = sqldr[1].ToString();
                                }

                                if (sqldr[0].ToString() == "Staging")
                                {
                                    lblEAStg.Text = sqldr[1].ToString();
                                }

                                if (sqldr[0].ToString() == "DR")
                                {
                                    lblEADR.Text = sqldr[1].ToString();
                                }

                            }

                        } else if (rpt.StartsWith("NOVA")) {
                            // The NOVA group follows the same column layout as the EASTAVE group
                            // and writes the lblNova* labels.
                            if (rpt.Equals("NOVA"))
                            {
                                lblNovaServers.Text = sqldr[1].ToString();
                            }

                            if (rpt.Equals("NOVA2"))
                            {
                                if (sqldr[1].ToString() == "Physical")
                                {
                                    lblNovaPhysical.Text = sqldr[2].ToString();
                                }

                                if (sqldr[1].ToString() == "VM")
                                {
                                    lblNovaVM.Text = sqldr[2].ToString();
                                }

                            }

                            if (rpt.Equals("NOVA3"))
                            {
                                lblNovaDB.Text = sqldr[0].ToString();
                            }
                            if (rpt.Equals("NOVA4"))
                            {

                                if (sqldr[0].ToString() == "-")
                                {
                                    lblNovaOthers.Text = sqldr[1].ToString();
                                }

                                if (sqldr[0].ToString() == "Development")
                                {
                                    lblNovaDev.Text = sqldr[1].ToString();
                                }

                                if (sqldr[0].ToString() == "Old Production")
                                {
                                    lblNovaOldProd.Text = sqldr[1].ToString();
                                }

                                if (sqldr[0].ToString() == "Pre-Production")
                                {
                                    lblNovaPreProd.Text = sqldr[1].ToString();
                                }

                                if (sqldr[0].ToString() == "Production")
                                {
                                    lblNovaProd.Text = sqldr[1].ToString();
                                }

                                if (sqldr[0].ToString() == "Staging")
                                {
                                    lblNovaStg.Text = sqldr[1].ToString();
                                }

                                if (sqldr[0].ToString() == "DR")
                                {
                                    lblNovaDR.Text = sqldr[1].ToString();
                                }

                            }
                        } else if (rpt.StartsWith("REL"))
                        {
                            // Any code starting with "REL" lands in this branch, but only the four
                            // exact RELPAD codes set a label.
                            if (rpt.Equals("RELPAD"))
                            {
                                lblLaunchServers.Text = sqldr[1].ToString();
                            }

                            if (rpt.Equals("RELPAD2"))
                            {
                                if (sqldr[1].ToString() == "Physical")
                                {
                                    lblLaunchPhysical.Text = sqldr[2].ToString();
                                }

                                if (sqldr[1].ToString() == "VM")
                                {
                                    lblLaunchVM.Text = sqldr[2].ToString();
                                }

                            }

                            if (rpt.Equals("RELPAD3"))
                            {
                                lblLaunchDB.Text = sqldr[0].ToString();
                            }
                            if (rpt.Equals("RELPAD4"))
                            {

                                if (sqldr[0].ToString() == "-")
                                {
                                    lblLaunchOthers.Text = sqldr[1].ToString();
                                }

                                if (sqldr[0].ToString() == "Development")
                                {
                                    lblLaunchDev.Text = sqldr[1].ToString();
                                }

                                if (sqldr[0].ToString() == "Old Production")
                                {
                                    lblLaunchOldProd.Text = sqldr[1].ToString();
                                }

                                if (sqldr[0].ToString() == "Pre-Production")
                                {
                                    lblLaunchPreProd.Text = sqldr[1].ToString();
                                }

                                if (sqldr[0].ToString() == "Production")
                                {
                                    lblLaunchProd.Text = sqldr[1].ToString();
                                }

                                if (sqldr[0].ToString() == "Staging")
                                {
                                    lblLaunchStg.Text = sqldr[1].ToString();
                                }

                                if (sqldr[0].ToString() == "DR")
                                {
                                    lblLaunchDR.Text = sqldr[1].ToString();
                                }

                            }

                        } else if (rpt.StartsWith("CEBU"))
                        {
                            // The CEBU branch is the last in the chain. A code matching none of
                            // the five prefixes falls through here and sets nothing.
                            if (rpt.Equals("CEBU"))
                            {
                                lblCebuServers.Text = sqldr[1].ToString();
                            }

                            if (rpt.Equals("CEBU2"))
                            {
                                if (sqldr[1].ToString() == "Physical")
                                {
                                    lblCebuPhysical.Text = sqldr[2].ToString();
                                }

                                if (sqldr[1].ToString() == "VM")
                                {
                                    lblCebuVM.Text = sqldr[2].ToString();
                                }

                            }

                            if (rpt.Equals("CEBU3"))
                            {
                                lblCebuDB.Text = sqldr[0].ToString();
                            }
                            // These are the same seven environment names as in the other groups. A
                            // label whose name never shows up in the rows keeps the text it had
                            // before this call.
                            if (rpt.Equals("CEBU4"))
                            {

                                if (sqldr[0].ToString() == "-")
                                {
                                    lblCebuOthers.Text = sqldr[1].ToString();
                                }

                                if (sqldr[0].ToString() == "Development")
                                {
                                    lblCebuDev.Text = sqldr[1].ToString();
                                }

                                if (sqldr[0].ToString() == "Old Production")
                                {
                                    lblCebuOldProd.Text = sqldr[1].ToString();
                                }

                                if (sqldr[0].ToString() == "Pre-Production")
                                {
                                    lblCebuPreProd.Text = sqldr[1].ToString();
                                }

                                if (sqldr[0].ToString() == "Production")
                                {
                                    lblCebuProd.Text = sqldr[1].ToString();
                                }

                                if (sqldr[0].ToString() == "Staging")
                                {
                                    lblCebuStg.Text = sqldr[1].ToString();
                                }

                                if (sqldr[0].ToString() == "DR")
                                {
                                    lblCebuDR.Text = sqldr[1].ToString();
                                }

                            }

                        }


                    }
                }

            }

            

        }

        
    }
}
