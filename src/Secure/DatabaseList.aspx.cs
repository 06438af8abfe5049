/*
 * Shows rows of Database_Details in a paged grid, filtered by a keyword box and three dropdowns,
 * lets one row be edited in a modal dialog and exports the loaded rows to Excel. loadData is the
 * one query for grid rows: it adds an AND clause per non-empty filter and stores the result in the
 * session table that the grid, its footer count and the export read. A search also rebuilds the
 * filter lists from distinct values under the same filters. Editing takes two postbacks:
 * dgv_RowCommand fills the modal and keeps the row's ID in lblhf_id, then btnUpdate_Click writes
 * the fields back under that ID and reloads.
 */
using ClosedXML.Excel;
using System;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace DatabaseInventory__Web_.Secure
{
    public partial class DatabaseList : Page
    {
        /// <summary>
        /// Every query opens its own connection from this configured string; loadData also checks
        /// whether it contains "DESKTOP" to cap how many rows it fetches.
        /// </summary>
        public string connString = ConfigurationManager.ConnectionStrings["SQLConn"].ConnectionString;
        /// <summary>
        /// Kept in the session, so each user has one table; btnExport_Click writes whatever that
        /// user's most recent loadData call loaded.
        /// </summary>
        DataTable dt { get { return (DataTable)Session["dt"]; } set { Session["dt"] = value; } }
        /// <summary>
        /// Put verbatim inside CONCAT(...) by both loadData and populateDropdown, so the setting
        /// has to be a comma-separated list of column expressions on Database_Details whose joined
        /// text the keyword is matched against.
        /// </summary>
        private String searchKeys = ConfigurationManager.AppSettings["searchKeys"];
        /// <summary>
        /// Used only for the search box placeholder text.
        /// </summary>
        private String placeHolderKeywords = ConfigurationManager.AppSettings["placeHolderKeywords"];
        /// <summary>
        /// The placeholder is set on every request, but the grid is queried only on the first GET;
        /// on postbacks the event handler that fires decides whether loadData runs.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            txtSearch.Attributes["placeholder"] = "Keywords: " + this.placeHolderKeywords;
            if (!this.Page.IsPostBack)
            {
                loadData();
            }
        }

        protected void dgv_RowCommand(object sender, GridViewCommandEventArgs e)
        {
            // Only "Editx" is handled; its CommandArgument is parsed as the row's index on the
            // current grid page and used to index DataKeys, so it must be that index.
            if (e.CommandName == "Editx")
            {
                int rowIndex = int.Parse(e.CommandArgument.ToString());
                // The cast unboxes, so the grid's ID data key has to hold an int; any other type
                // throws InvalidCastException.
                int id = (int)dgv.DataKeys[rowIndex]["ID"];

                // The hidden field carries the ID to the Update postback; btnUpdate_Click does
                // nothing while it is empty.
                lblhf_id.Value = id.ToString();
                // The lists are filled before populdateDetails selects the record's values in them;
                // a value the narrowed list doesn't hold is added to it first.
                populateDropdown("server_type", cboServerType);
                populateDropdown("location", cboLocation);
                populateDropdown("assignment", cboAssignment);
                populdateDetails(id);

                lblRequired.Visible = false;
                btnUpdate.Enabled = true;
                this.Page.ClientScript.RegisterStartupScript(this.GetType(), "", "<script>$('#myModal').modal('show');</script>", false);
            }
        }

        /// <summary>
        /// Shows a browser alert after the page loads; the text goes inside a single-quoted
        /// JavaScript string as is, and callers here pass fixed messages.
        /// </summary>
        private void MsgBox(String sMessage)
        {
            this.Page.ClientScript.RegisterStartupScript(this.GetType(), "", "alert('" + sMessage + "');", true);
        }

        /// <summary>
        /// Rebuilds cbo with the distinct non-null values of column col, narrowed by the same port,
        /// assignment, status and keyword filters loadData uses. With Status set to "Active", for
        /// example, populateDropdown("port", cboPort) offers only ports found on Active rows. col
        /// goes into the SQL text as a column name, so callers pass literal column names.
        /// </summary>
        private void populateDropdown(String col, DropDownList cbo)
        {
            // The list's selection is kept across the rebuild, so a chosen filter stays chosen.
            String selected = cbo.SelectedValue;
            // Cleared before the query runs, so if it fails the list is left with no items at all,
            // not even the blank one.
            cbo.Items.Clear();

            using (SqlConnection conn = new SqlConnection(connString))
            {
                try
                {
                    conn.Open();
                    String sql = "select distinct(" + col + ") from [DBA_LIST].[dbo].[Database_Details] WHERE 1=1 AND " + col + " IS NOT NULL";

                    if (this.cboPort.SelectedValue != string.Empty)
                    {
                        sql = sql + " AND PORT = @PORT";
                    }

                    if (this.cboAssignmentSearch.SelectedValue != string.Empty)
                    {
                        sql = sql + " AND ASSIGNMENT = @ASSIGNMENT";
                    }

                    if (this.cboStatus.SelectedValue != string.Empty)
                    {
                        sql = sql + " AND STATUS = @STATUS";
                    }

                    if (this.txtSearch.Value != string.Empty)
                    {
                        sql = sql + " AND CONCAT(" + this.searchKeys + ") LIKE @SEARCH";
                    }

                    SqlCommand cmd = new SqlCommand(sql, conn);
                    // All four parameters are added even when their clause was not appended; SQL
                    // Server ignores parameters the text does not reference.
                    cmd.Parameters.AddWithValue("@PORT", this.cboPort.Text);
                    cmd.Parameters.AddWithValue("@ASSIGNMENT", this.cboAssignmentSearch.Text);
                    cmd.Parameters.AddWithValue("@STATUS", this.cboStatus.Text);
                    // The % wildcards on both sides match the keyword anywhere in the joined
                    // columns, so "sql01" matches a row whose joined text is "prod-sql01-east".
                    cmd.Parameters.AddWithValue("@SEARCH", "%" + this.txtSearch.Value.Trim() + "%");

                    var reader = cmd.ExecuteReader();
                    DataTable dt = new DataTable();
                    dt.Load(reader);

                    // The blank first item stands for no filter: a blank selection makes loadData
                    // skip that clause.
                    cbo.Items.Insert(0, "");
                    for (int i = 0; i <= dt.Rows.Count - 1; i++)
                    {
                        cbo.Items.Add(dt.Rows[i][0].ToString());
                    }
                    // The earlier choice is reselected only if it survived the narrowing;
                    // otherwise the blank item stays selected and that filter is dropped from
                    // later loads.
                    if (cbo.Items.FindByValue(selected) != null)
                    {
                        cbo.SelectedValue = selected;
                    }

                    dt.Dispose();
                    reader.Close();
                    conn.Close();
                }
                catch (Exception)
                {
                    MsgBox("The list could not be loaded.");
                }
            }
        }

        /// <summary>
        /// Copies the record with the given ID into the modal's dropdowns and text boxes. Errors
        /// are swallowed, so on failure the modal opens with whatever the fields held before.
        /// </summary>
        private void populdateDetails(int id)
        {
            using (SqlConnection conn = new SqlConnection(connString))
            {
                try
                {
                    conn.Open();
                    String sql = "select * from [DBA_LIST].[dbo].[Database_Details] where id = @ID";
                    SqlCommand cmd = new SqlCommand(sql, conn);
                    cmd.Parameters.AddWithValue("@ID", id);

                    var reader = cmd.ExecuteReader();
                    DataTable dt = new DataTable();
                    dt.Load(reader);

                    // With no matching row the fields keep their earlier values; with more than
                    // one, the last row's values remain.
                    foreach (DataRow row in dt.Rows)
                    {
                        selectText(cboServerType, row["server_type"].ToString());
                        selectText(cboLocation, row["location"].ToString());
                        txtPrivateIP.Value = row["private_ip"].ToString();
                        txtPublicIP.Value = row["public_ip"].ToString();
                        txtInstanceName.Value = row["instance_name"].ToString();
                        txtDBName.Value = row["database_name"].ToString();
                        txtPort.Value = row["port"].ToString();
                        txtSystemName.Value = row["System_Name"].ToString();
                        selectText(cboAssignment, row["Assignment"].ToString());
                        txtRemarksx.Value = row["remarks"].ToString();
                    }


                    reader.Close();
                    dt.Dispose();
                    conn.Close();
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// Setting Text selects the item whose value matches and throws when none does, which is
        /// why the missing check and add come first.
        /// </summary>
        private void selectText(DropDownList cbo, String text)
        {
            if (cbo.Items.FindByValue(text) == null)
            {
                cbo.Items.Add(text);
            }
            cbo.Text = text;
        }

        protected void btnUpdate_Click(object sender, EventArgs e)
        {
            // Validators failed: the modal is reopened through the page's openModal() script, the
            // required-fields note is shown, and nothing is saved.
            if (!Page.IsValid)
            {
                ClientScript.RegisterStartupScript(GetType(), "Popup", "openModal();", true);
                lblRequired.Visible = true;
                return;
            }

            // An empty hidden ID means no row was opened for editing, so the click is ignored.
            if (this.lblhf_id.Value != string.Empty)
            {
                // The table is named without the DBA_LIST prefix here, so it resolves in the
                // connection's default database; DATE_MODIFIED takes the database server's clock,
                // not the web server's.
                String sql = @"UPDATE Database_Details SET
                               SERVER_TYPE = @SERVER_TYPE,
                               LOCATION = @LOCATION,
                               PRIVATE_IP = @PRIVATE_IP,
                               PUBLIC_IP = @PUBLIC_IP,
                               INSTANCE_NAME = @INSTANCE_NAME,
                               DATABASE_NAME = @DATABASE_NAME,
                               PORT = @PORT,
                               SYSTEM_NAME = @SYSTEM_NAME,
                               ASSIGNMENT = @ASSIGNMENT,
                               REMARKS = @REMARKS, DATE_MODIFIED = GETDATE()
                               WHERE ID = @ID";

                using (SqlConnection conn = new SqlConnection(connString))
                {
                    try
                    {
                        conn.Open();
                        SqlCommand cmd = new SqlCommand(sql, conn);
                        cmd.Parameters.AddWithValue("@ID", this.lblhf_id.Value);                        
                        cmd.Parameters.AddWithValue("@SERVER_TYPE", this.cboServerType.Text);
                        cmd.Parameters.AddWithValue("@LOCATION", this.cboLocation.Text);
                        cmd.Parameters.AddWithValue("@PRIVATE_IP", this.txtPrivateIP.Value);
                        cmd.Parameters.AddWithValue("@PUBLIC_IP", this.txtPublicIP.Value);
                        cmd.Parameters.AddWithValue("@INSTANCE_NAME", this.txtInstanceName.Value);
                        cmd.Parameters.AddWithValue("@DATABASE_NAME", this.txtDBName.Value);
                        cmd.Parameters.AddWithValue("@PORT", this.txtPort.Value);
                        cmd.Parameters.AddWithValue("@SYSTEM_NAME", this.txtSystemName.Value);
                        cmd.Parameters.AddWithValue("@ASSIGNMENT", this.cboAssignment.Text);
                        cmd.Parameters.AddWithValue("@REMARKS", this.txtRemarksx.Value);
                        cmd.ExecuteReader();
                        conn.Close();
                        // Reloading before the alert puts the edited values into the grid and into
                        // the session table that export uses.
                        loadData();
                        MsgBox("Record has been updated.");
                    }
                    catch (Exception)
                    {
                        // Reopens the modal with the user's changes, so they can be mended and saved.
                        ClientScript.RegisterStartupScript(GetType(), "Popup", "openModal();", true);
                        MsgBox("Record has not been updated.");
                    }
                }
            }
        }

        /// <summary>
        /// Each page change re-runs the full query with the current filters and binds again; the
        /// grid then shows the requested page of those rows.
        /// </summary>
        protected void dgv_PageIndexChanging(object sender, GridViewPageEventArgs e)
        {
            dgv.PageIndex = e.NewPageIndex;
            loadData();
        }
        private static string lastupdate = String.Empty;

        /// <summary>
        /// Replaces the session table, queries Database_Details with a clause for each non-empty
        /// filter and binds the grid to the result. The table is swapped in before the query and
        /// nothing here catches errors, so a failing query propagates and leaves an empty table in
        /// the session.
        /// </summary>
        private void loadData()
        {
            dt = new DataTable();
            String sql = String.Empty;
            // Contains is case-sensitive: a connection string holding "DESKTOP" gets at most 500
            // rows, while one holding "desktop" or neither gets every row.
            if (connString.Contains("DESKTOP"))
            {
                sql = "SELECT TOP 500 * FROM Database_Details WHERE 1=1";
            }
            else
            {
                sql = "SELECT * FROM Database_Details WHERE 1=1";
            }

            if (this.txtSearch.Value != string.Empty)
            {
                sql = sql + " AND CONCAT(" + this.searchKeys + ") LIKE @SEARCH";
            }

            if (this.cboPort.Text != string.Empty)
            {
                sql = sql + " AND PORT = @PORT";
            }

            if (this.cboAssignmentSearch.Text != string.Empty)
            {
                sql = sql + " AND ASSIGNMENT = @ASSIGNMENT";
            }

            if (this.cboStatus.Text != string.Empty)
            {
                sql = sql + " AND STATUS = @STATUS";
            }

            using (SqlConnection conn = new SqlConnection(connString))
            {
                using (SqlCommand cmd = new SqlCommand(sql, conn))
                {
                    // As in populateDropdown, all four parameters go in regardless; here the
                    // keyword is not trimmed, so "db " matches only text containing "db" followed
                    // by a space.
                    cmd.Parameters.AddWithValue("@PORT", this.cboPort.Text);
                    cmd.Parameters.AddWithValue("@ASSIGNMENT", this.cboAssignmentSearch.Text);
                    cmd.Parameters.AddWithValue("@STATUS", this.cboStatus.Text);
                    cmd.Parameters.AddWithValue("@SEARCH", "%" + this.txtSearch.Value + "%");
                    conn.Open();
                    SqlDataReader reader = cmd.ExecuteReader();
                    dt.Load(reader);
                    // Binding raises dgv_RowDataBound for each row, and the footer reads its count
                    // from this DataSource.
                    dgv.DataSource = dt;
                    dgv.DataBind();
                    reader.Close();
                    // Dispose does not clear the rows, so the session's table stays usable for the
                    // footer count and for export.
                    dt.Dispose();
                    conn.Close();
                }
            }
            txtSearch.Focus();
        }

        /// <summary>
        /// The grid is loaded with the current filters before the lists are rebuilt. The lists are
        /// rebuilt in the order port, assignment, status, and each rebuild reads the others'
        /// current selections, so a port choice dropped by the first rebuild no longer narrows the
        /// other two.
        /// </summary>
        protected void btnSearch_Click(object sender, EventArgs e)
        {
            loadData();
            populateDropdown("port", cboPort);
            populateDropdown("assignment", cboAssignmentSearch);
            populateDropdown("status", cboStatus);
            txtSearch.Focus();
        }

        protected void btnRefresh_Click(object sender, EventArgs e)
        {
            this.loadData();
        }

        /// <summary>
        /// Setting each list's Text to empty selects its blank item, removing every filter, so the
        /// reload returns all rows; the lists themselves keep their values from the last search.
        /// </summary>
        protected void btnClear_Click(object sender, EventArgs e)
        {
            this.txtSearch.Value = String.Empty;
            this.cboPort.Text = String.Empty;
            this.cboAssignmentSearch.Text = String.Empty;
            this.cboStatus.Text = String.Empty;
            loadData();
        }

        /// <summary>
        /// A new selection reloads the grid but does not rebuild the lists; only a search narrows
        /// them.
        /// </summary>
        protected void cboPort_SelectedIndexChanged(object sender, EventArgs e)
        {
            loadData();
        }

        protected void cboAssignmentSearch_SelectedIndexChanged(object sender, EventArgs e)
        {
            loadData();
        }

        protected void cboStatus_SelectedIndexChanged(object sender, EventArgs e)
        {
            loadData();
        }

        protected void btnExport_Click(object sender, EventArgs e)
        {
            // "hh" is the 12-hour clock, so 14:05:09 and 02:05:09 both end the name in 020509.
            String fileName = "DatabaseList_" + DateTime.Now.ToString("yyyyMMddhhmmss") + ".xlsx";

            using (XLWorkbook wb = new XLWorkbook())
            {
                // This exports the session's table from the last loadData call, not the current grid
                // page; if no load has run in this session, dt is null.
                wb.Worksheets.Add(dt, "Sheet1").Columns().AdjustToContents();
                // Clearing drops any page markup already buffered, so the response body is only
                // the workbook.
                Response.Clear();
                Response.Buffer = true;
                Response.Charset = "";
                Response.ContentType = "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet";
                Response.AddHeader("content-disposition", "attachment;filename=" + fileName);
                using (MemoryStream MyMemoryStream = new MemoryStream())
                {
                    wb.SaveAs(MyMemoryStream);
                    MyMemoryStream.WriteTo(Response.OutputStream);
                    Response.Flush();
                    // Response.End stops the request by aborting the thread, so the page never
                    // renders its HTML after the file.
                    Response.End();
                }
            }
        }

        protected void dgv_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            // Runs once per bound row, so after binding the hidden field and label hold cell 24 of
            // the last row on the current page; rows with fewer than 25 cells make the index
            // throw.
            if (e.Row.RowType == DataControlRowType.DataRow)
            {
                HiddenField1.Value = e.Row.Cells[24].Text;
                lblLastUpdate.Text = HiddenField1.Value;
            }

            else if (e.Row.RowType == DataControlRowType.Footer)
            {
                // The DataSource is the whole table loadData fetched, not the page, so with 1,234
                // rows shown 50 per page the footer reads 1234.
                e.Row.Cells[0].Text = "Rows:";
                e.Row.Cells[1].Text = ((DataTable)dgv.DataSource).Rows.Count.ToString();
            }
        }

        protected void dgv_SelectedIndexChanged(object sender, EventArgs e)
        {
        }
    }
}
