/*
 * Builds a dashboard page of eight charts and a year-filtered grid, all fed by the stored
 * procedure [dbo].[SP_CHARTLIST], which picks its result set from an @report code. Page_Load
 * rebuilds every chart on every request. It fills the grid and the year drop-down only on the
 * first request; after that, cboYear_SelectedIndexChanged queries again and filters the grid. Each
 * chart loader clears its series, opens its own connection, turns rows into points and calls
 * chartSettings for shared styling. dgvYear supplies rows to both the grid and the year list.
 */
using System;
using System.Data.SqlClient;
using System.Configuration;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Drawing;
using System.Data;
using System.Web.UI.DataVisualization.Charting;

namespace DatabaseInventory__Web_.Secure
{
    public partial class Chart : System.Web.UI.Page
    {
        /// <summary>
        /// Read when each page instance is constructed, so a missing "SQLConn" entry fails the
        /// request before any handler runs.
        /// </summary>
        public string connString = ConfigurationManager.ConnectionStrings["SQLConn"].ConnectionString;

        /// <summary>
        /// Shared by every series through chartSettings, so changing these restyles all eight
        /// charts at once.
        /// </summary>
        int borderWidth = 1;
        Font fontBold = new Font("Century Gothic", 11, FontStyle.Bold);

        protected void Page_Load(object sender, EventArgs e)
        {
            // These run on postbacks too, because chart series are not restored from view state
            // here; each loader clears its series first, so repeated loads never stack points. The
            // loaders are independent, so their order does not matter.
            loadChart_OverAll("OVERALL", Chart1);
            loadChart_OverAllWindows("OVERALLWINDOWS", Chart2);
            loadChart_OverAllLinux("OVERALLLINUX", Chart3);
            loadChart_OverAllLocation("OVERALLLOCATION", Chart4);
            loadChart_OverAllServerType("OVERALLSERVERTYPE", Chart5);
            loadChart_OverAllLocServer("OVERALLLOCSERVER", Chart6);
            loadChart_OverAllDBCreated("OVERALLDBCREATED", Chart7);
            loadChart_OverAllSA("OVERALLLSA", Chart8);

            // On a postback the grid and drop-down keep their view state, and the selected-index
            // handler rebinds the grid, so refilling here would reset the user's choice.
            if (!IsPostBack)
            {
                DataTable yearData = dgvYear();
                dgv.DataSource = yearData;
                dgv.DataBind();

                cboYear.Items.Clear();
                // "All" is always the first entry, and the selection handler checks for it by
                // value.
                cboYear.Items.Add("All");

                for(int i = 0; i <= yearData.Rows.Count - 1; i++)
                {
                    if(cboYear.Items.Count == 0)
                    {
                        cboYear.Items.Add(yearData.Rows[i][0].ToString());
                    } else
                    {
                        // ListItemCollection.Contains matches an item by its text and value, so a
                        // year repeated across rows is listed once; rows 2019, 2019, 2020 give
                        // All, 2019, 2020.
                        ListItem year = new ListItem(yearData.Rows[i][0].ToString());
                        if(!cboYear.Items.Contains(year))
                        {
                            cboYear.Items.Add(yearData.Rows[i][0].ToString());
                        }
                    }
                }
                // Safe to dispose here because the grid has already copied the data during
                // DataBind.
                yearData.Dispose();
            }
        }

        /// <summary>
        /// Runs report "OVERALLDBCREATED2" and loads the whole result into a new table that the
        /// caller owns and disposes. The first column holds the year, and the selection handler
        /// also expects columns named Assignment and TCreatedDB. There is no catch here, so
        /// database errors reach the calling handler, unlike in the chart loaders.
        /// </summary>
        DataTable dgvYear()
        {
            DataTable dataYear = new DataTable();
            using (SqlConnection scn = new SqlConnection(connString))
            {
                scn.Open();
                SqlCommand cmd = new SqlCommand("[dbo].[SP_CHARTLIST]", scn);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@report", "OVERALLDBCREATED2");
                SqlDataReader dr = cmd.ExecuteReader();
                dataYear.Load(dr);
                dr.Close();
                scn.Close();
            }

            return dataYear;
        }

        /// <summary>
        /// Each row gives one category in column 0 with two values: column 1 goes to the SERVER
        /// series and column 2 to the DATABASE series. The legend text, colour and chartSettings
        /// are reapplied on every row, so with no rows both series stay unstyled and keep their
        /// default legend text. Errors inside the try are swallowed, leaving any points added
        /// before the failure.
        /// </summary>
        void loadChart_OverAll(string rpt, System.Web.UI.DataVisualization.Charting.Chart chart)
        {
            chart.Series.Clear();
            chart.Series.Add("s1");
            chart.Series.Add("s2");
            using (SqlConnection scn = new SqlConnection(connString))
            {
                try
                {
                    scn.Open();
                    SqlCommand cmd = new SqlCommand("[dbo].[SP_CHARTLIST]", scn);
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.AddWithValue("@report", rpt);

                    SqlDataReader dr = cmd.ExecuteReader();
                    while (dr.Read())
                    {
                        chart.Series["s1"].LegendText = "SERVER";
                        chart.Series["s1"].Points.AddXY(dr[0], dr[1]);
                        chart.Series["s1"].Color = Color.FromArgb(186, 223, 215);
                        chartSettings(chart, "s1", rpt);

                        chart.Series["s2"].LegendText = "DATABASE";
                        chart.Series["s2"].Points.AddXY(dr[0], dr[2]);
                        chart.Series["s2"].Color = Color.FromArgb(248, 228, 219);
                        chartSettings(chart, "s2", rpt);
                    }
                    dr.Close();
                    scn.Close();
                }
                catch (Exception)
                {
                }
            }
        }
        /// <summary>
        /// Same row layout and handling as loadChart_OverAll; only the two series colours differ.
        /// </summary>
        void loadChart_OverAllWindows(string rpt, System.Web.UI.DataVisualization.Charting.Chart chart)
        {
            chart.Series.Clear();
            chart.Series.Add("s1");
            chart.Series.Add("s2");
            using (SqlConnection scn = new SqlConnection(connString))
            {
                try
                {
                    scn.Open();
                    SqlCommand cmd = new SqlCommand("[dbo].[SP_CHARTLIST]", scn);
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.AddWithValue("@report", rpt);

                    SqlDataReader dr = cmd.ExecuteReader();
                    while (dr.Read())
                    {
                        chart.Series["s1"].LegendText = "SERVER";
                        chart.Series["s1"].Points.AddXY(dr[0], dr[1]);
                        chart.Series["s1"].Color = Color.FromArgb(240, 190, 141);
                        chartSettings(chart, "s1", rpt);

                        chart.Series["s2"].LegendText = "DATABASE";
                        chart.Series["s2"].Points.AddXY(dr[0], dr[2]);
                        chart.Series["s2"].Color = Color.FromArgb(195, 223, 226);
                        chartSettings(chart, "s2", rpt);
                    }
                    dr.Close();
                    scn.Close();
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// Same row layout and handling as loadChart_OverAll, with its own pair of colours.
        /// </summary>
        void loadChart_OverAllLinux(string rpt, System.Web.UI.DataVisualization.Charting.Chart chart)
        {
            chart.Series.Clear();
            chart.Series.Add("s1");
            chart.Series.Add("s2");
            using (SqlConnection scn = new SqlConnection(connString))
            {
                try
                {
                    scn.Open();
                    SqlCommand cmd = new SqlCommand("[dbo].[SP_CHARTLIST]", scn);
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.AddWithValue("@report", rpt);

                    SqlDataReader dr = cmd.ExecuteReader();
                    while (dr.Read())
                    {
                        chart.Series["s1"].LegendText = "SERVER";
                        chart.Series["s1"].Points.AddXY(dr[0], dr[1]);
                        chart.Series["s1"].Color = Color.FromArgb(168, 193, 209);
                        chartSettings(chart, "s1", rpt);

                        chart.Series["s2"].LegendText = "DATABASE";
                        chart.Series["s2"].Points.AddXY(dr[0], dr[2]);
                        chart.Series["s2"].Color = Color.FromArgb(106, 135, 165);
                        chartSettings(chart, "s2", rpt);
                    }
                    dr.Close();
                    scn.Close();
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// A single spline-area series with the label from column 0 and the value from column 1.
        /// </summary>
        void loadChart_OverAllLocation(string rpt, System.Web.UI.DataVisualization.Charting.Chart chart)
        {
            chart.Series.Clear();
            chart.Series.Add("s1");
            chart.Series["s1"].ChartType = SeriesChartType.SplineArea;
            using (SqlConnection scn = new SqlConnection(connString))
            {
                try
                {
                    scn.Open();
                    SqlCommand cmd = new SqlCommand("[dbo].[SP_CHARTLIST]", scn);
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.AddWithValue("@report", rpt);

                    SqlDataReader dr = cmd.ExecuteReader();
                    while (dr.Read())
                    {
                        chart.Series["s1"].LegendText = "LOCATION";
                        chart.Series["s1"].Points.AddXY(dr[0], dr[1]);
                        chart.Series["s1"].Color = Color.FromArgb(179, 222, 255);
                        chartSettings(chart, "s1", rpt);
                    }
                    dr.Close();
                    scn.Close();
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// Only s1 receives points. s2 and s3 carry no data and exist only so the legend shows AWS,
        /// PHYSICAL and VM entries in the same colours used for the points.
        /// </summary>
        void loadChart_OverAllServerType(string rpt, System.Web.UI.DataVisualization.Charting.Chart chart)
        {
            chart.Series.Clear();
            chart.Series.Add("s1");
            chart.Series.Add("s2");
            chart.Series.Add("s3");
            chart.Series["s1"].LegendText = "AWS";
            chart.Series["s2"].LegendText = "PHYSICAL";
            chart.Series["s3"].LegendText = "VM";
            chart.Series["s1"].Color = Color.FromArgb(255, 174, 73);
            chart.Series["s2"].Color = Color.FromArgb(71, 176, 170);
            chart.Series["s3"].Color = Color.FromArgb(2, 75, 122);

            using (SqlConnection scn = new SqlConnection(connString))
            {
                try
                {
                    scn.Open();
                    SqlCommand cmd = new SqlCommand("[dbo].[SP_CHARTLIST]", scn);
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.AddWithValue("@report", rpt);

                    SqlDataReader dr = cmd.ExecuteReader();
                    // The series was cleared above, so i always equals the index of the point just
                    // added, Points.Count - 1.
                    int i = 0;
                    while (dr.Read())
                    {
                        chart.Series["s1"].Points.AddXY(dr[0], dr[1]);

                        // The match ignores case through ToUpper, so "vm" and "VM" get the same
                        // colour. Any other label keeps the s1 series colour, which is the AWS
                        // colour.
                        if(dr[0].ToString().ToUpper() == "AWS")
                        {
                            chart.Series["s1"].Points[i].Color = Color.FromArgb(255, 174, 73);
                        } else if(dr[0].ToString().ToUpper() == "PHYSICAL")
                        {
                            chart.Series["s1"].Points[i].Color = Color.FromArgb(71, 176, 170);
                        } else if (dr[0].ToString().ToUpper() == "VM")
                        {
                            chart.Series["s1"].Points[i].Color = Color.FromArgb(2, 75, 122);
                        }
                        i += 1;

                        // s2 and s3 are styled as well so their legend entries pick up the shared
                        // fonts even though they hold no points.
                        chartSettings(chart, "s1", rpt);
                        chartSettings(chart, "s2", rpt);
                        chartSettings(chart, "s3", rpt);
                    }
                    dr.Close();
                    scn.Close();
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// Same colour-keyed single-series layout as loadChart_OverAllServerType, but the type
        /// comes from column 1, the label from column 0 and the value from column 2.
        /// </summary>
        void loadChart_OverAllLocServer(string rpt, System.Web.UI.DataVisualization.Charting.Chart chart)
        {
            chart.Series.Clear();
            chart.Series.Add("s1");
            chart.Series.Add("s2");
            chart.Series.Add("s3");
            chart.Series["s1"].LegendText = "AWS";
            chart.Series["s2"].LegendText = "PHYSICAL";
            chart.Series["s3"].LegendText = "VM";
            chart.Series["s1"].Color = Color.FromArgb(249, 202, 210);
            chart.Series["s2"].Color = Color.FromArgb(186, 220, 203);
            chart.Series["s3"].Color = Color.FromArgb(180, 221, 227);

            using (SqlConnection scn = new SqlConnection(connString))
            {
                try
                {
                    scn.Open();
                    SqlCommand cmd = new SqlCommand("[dbo].[SP_CHARTLIST]", scn);
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.AddWithValue("@report", rpt);

                    SqlDataReader dr = cmd.ExecuteReader();
                    int i = 0;
                    while (dr.Read())
                    {
                        chart.Series["s1"].Points.AddXY(dr[0], dr[2]);
                        if (dr[1].ToString().ToUpper() == "AWS")
                        {
                            chart.Series["s1"].Points[i].Color = Color.FromArgb(249, 202, 210);
                        }
                        else if (dr[1].ToString().ToUpper() == "PHYSICAL")
                        {
                            chart.Series["s1"].Points[i].Color = Color.FromArgb(186, 220, 203);
                        }
                        else if (dr[1].ToString().ToUpper() == "VM")
                        {
                            chart.Series["s1"].Points[i].Color = Color.FromArgb(180, 221, 227);
                        }
                        i += 1;

                        chartSettings(chart, "s1", rpt);
                        chartSettings(chart, "s2", rpt);
                        chartSettings(chart, "s3", rpt);
                    }
                    dr.Close();
                    scn.Close();
                }
                catch (Exception)
                {
                }
            }
        }


        /// <summary>
        /// The result must have columns named YEAR and TCreatedDB, because the series binds to them
        /// by name instead of adding points row by row.
        /// </summary>
        void loadChart_OverAllDBCreated(string rpt, System.Web.UI.DataVisualization.Charting.Chart chart)
        {
            chart.Series.Clear();
            chart.Series.Add("s1");
            // The chart must define a legend named Legend1; this line is outside the try, so a
            // missing legend fails the whole page load.
            chart.Legends["Legend1"].Docking = Docking.Top;
            chart.Series["s1"].ChartType = SeriesChartType.SplineArea;
            using (SqlConnection scn = new SqlConnection(connString))
            {
                try
                {
                    scn.Open();
                    SqlCommand cmd = new SqlCommand("[dbo].[SP_CHARTLIST]", scn);
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.AddWithValue("@report", rpt);

                    DataTable dt = new DataTable();
                    SqlDataReader dr = cmd.ExecuteReader();
                    // Load reads the reader to the end, so the table holds every row before the
                    // reader is closed.
                    dt.Load(dr);

                    chart.DataSource = dt;
                    chart.Series["s1"].XValueMember = "YEAR";
                    chart.Series["s1"].YValueMembers = "TCreatedDB";
                    chart.Series["s1"].LegendText = "DB CREATED";
                    chart.Series["s1"].Color = Color.FromArgb(223, 177, 180);
                    chartSettings(chart, "s1", rpt);

                    dr.Close();
                    scn.Close();
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// Each row becomes one point. Its label is column 0 in upper case joined to column 2
        /// unchanged, its value is column 3, and column 1 picks the colour. For example, "abc" and
        /// "x" give the label "ABC - x". As in loadChart_OverAllServerType, s2 and s3 exist only
        /// for their legend entries.
        /// </summary>
        void loadChart_OverAllSA(string rpt, System.Web.UI.DataVisualization.Charting.Chart chart)
        {
            chart.Series.Clear();
            chart.Series.Add("s1");
            chart.Series.Add("s2");
            chart.Series.Add("s3");
            chart.Series["s1"].LegendText = "AWS";
            chart.Series["s2"].LegendText = "PHYSICAL";
            chart.Series["s3"].LegendText = "VM";
            chart.Series["s1"].Color = Color.FromArgb(119, 134, 163);
            chart.Series["s2"].Color = Color.FromArgb(40, 57, 73);
            chart.Series["s3"].Color = Color.FromArgb(154, 186, 183);
            // Like loadChart_OverAllDBCreated, this needs a Legend1 legend and runs outside the
            // try.
            chart.Legends["Legend1"].Docking = Docking.Top;

            using (SqlConnection scn = new SqlConnection(connString))
            {
                try
                {
                    scn.Open();
                    SqlCommand cmd = new SqlCommand("[dbo].[SP_CHARTLIST]", scn);
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.AddWithValue("@report", rpt);

                    SqlDataReader dr = cmd.ExecuteReader();
                    int i = 0;
                    while (dr.Read())
                    {
                        chart.Series["s1"].Points.AddXY(dr[0].ToString().ToUpper() + " - " + dr[2], dr[3]);

                        if (dr[1].ToString().ToUpper() == "AWS")
                        {
                            chart.Series["s1"].Points[i].Color = Color.FromArgb(119, 134, 163);
                        }
                        else if (dr[1].ToString().ToUpper() == "PHYSICAL")
                        {
                            chart.Series["s1"].Points[i].Color = Color.FromArgb(40, 57, 73);
                        }
                        else if (dr[1].ToString().ToUpper() == "VM")
                        {
                            chart.Series["s1"].Points[i].Color = Color.FromArgb(154, 186, 183);
                        }
                        // Keeps i equal to the index of the newly added point, so the colour is
                        // applied to the row just read.
                        i += 1;

                        chartSettings(chart, "s1", rpt);
                    }
                    dr.Close();
                    scn.Close();
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// Applies per-series label and border styling, then chart-wide legend and axis styling
        /// through Legends[0] and ChartAreas[0], so both must exist. Loaders call it once per row,
        /// so these settings are reapplied many times with the same values.
        /// </summary>
        void chartSettings(System.Web.UI.DataVisualization.Charting.Chart chart, string s, string rpt)
        {
            // Shows values with thousands separators and no decimals; 12345.6 is drawn as 12,346.
            chart.Series[s].LabelFormat = "{#,##0}";
            chart.Series[s].IsValueShownAsLabel = true;
            chart.Series[s].BorderColor = Color.FromArgb(64, 64, 64);
            chart.Series[s].BorderWidth = borderWidth;
            chart.Series[s].Font = fontBold;

            // Legend Format
            chart.Legends[0].TitleFont = new Font("Century Gothic", 11, FontStyle.Bold);
            chart.Legends[0].Title = "LEGENDS";

            // Label Format
            chart.ChartAreas[0].AxisX.LabelStyle.Interval = 1;
            chart.ChartAreas[0].AxisX.TitleFont = new Font("Century Gothic", 11, FontStyle.Bold);
            chart.ChartAreas[0].AxisX.TitleForeColor = Color.FromArgb(64, 64, 64);
            chart.ChartAreas[0].AxisX.LabelStyle.Angle = 25;
            chart.ChartAreas[0].AxisX.LabelStyle.Font = new Font("Century Gothic", 8, FontStyle.Bold);
            chart.ChartAreas[0].AxisY.LabelStyle.Font = new Font("Century Gothic", 8, FontStyle.Bold);
            chart.ChartAreas[0].AxisX.LabelStyle.ForeColor = Color.FromArgb(64, 64, 64);
            chart.ChartAreas[0].AxisY.LabelStyle.ForeColor = Color.FromArgb(64, 64, 64);
            chart.Legends[0].Font = new Font("Century Gothic", 11, FontStyle.Bold);

            // Remove vertical and horizontal lines
            chart.ChartAreas[0].AxisX.MajorGrid.Enabled = false;
            chart.ChartAreas[0].AxisY.MajorGrid.Enabled = false;
        }

        /// <summary>
        /// Queries the data again on every selection instead of reusing the table bound at first
        /// load, which was disposed. "All" binds the full result; any other year builds a filtered
        /// copy.
        /// </summary>
        protected void cboYear_SelectedIndexChanged(object sender, EventArgs e)
        {
            DataTable data = new DataTable();
            DataTable yearData = dgvYear();

            if (cboYear.SelectedValue == "All")
            {
                dgv.DataSource = yearData;
                dgv.DataBind();
            }
            else
            {
                // Doubling the single quotes keeps a selected value that contains an apostrophe
                // inside the string literal of the Select expression.
                DataRow[] foundDataYear = yearData.Select("YEAR = '" + cboYear.SelectedValue.Replace("'", "''") + "'");
                for (int i = 0; i < yearData.Columns.Count; i++)
                {
                    // Columns added by name only are typed as string, so the copied values are
                    // stored as text.
                    data.Columns.Add(yearData.Columns[i].ColumnName);
                }

                for (int i = 0; i < foundDataYear.Length; i++)
                {
                    DataRow newRow = data.NewRow();

                    for (int j = 0; j < yearData.Columns.Count; j++)
                    {
                        object value = foundDataYear[i][j];

                        // Values are copied by position into the first three columns.
                        // DataColumnCollection falls back to a case-insensitive name match, so
                        // "Year" resolves to a column named YEAR. Columns after the third stay
                        // empty in the copy.
                        if (j == 0)
                        {
                            newRow["Year"] = value;
                        }
                        else
                        {
                            if (j == 1)
                            {
                                newRow["Assignment"] = value;
                            }
                            else if (j == 2)
                            {
                                newRow["TCreatedDB"] = value;
                            }
                        }
                    }
                    data.Rows.Add(newRow);
                }
                // The grid copies the rows during DataBind, so both tables can be disposed right
                // after.
                dgv.DataSource = data;
                dgv.DataBind();
                data.Dispose();
                yearData.Dispose();
            }
        }
    }
}
