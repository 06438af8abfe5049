/*
 * Checks the database list page end to end: grid paging and the row count in the footer, search
 * and the filter drop-downs it fills, the xlsx export, and the edit modal with its update and
 * validation. Each test signs in with its own Browser through OpenList, so each has its own
 * cookies and session. They all share the one site and its database, so a saved update stays in
 * place for the rest of the run. Grid rows are read from rendered HTML and picked out by cell
 * count and ID.
 */
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

namespace DatabaseInventory.Tests
{
    [Collection("site")]
    public class InventoryTests
    {
        /// <summary>
        /// Field is the prefix of posted control names, with $ separators. Grid is the grid's
        /// client ID, with _ separators.
        /// </summary>
        const string Field = Browser.Field, Grid = "ctl00_MainContent_dgv";

        static Browser OpenList()
        {
            Browser browser = Browser.SignedIn();
            browser.Get("/Secure/DatabaseList.aspx");
            return browser;
        }

        /// <summary>
        /// The footer row begins with a "Rows:" cell, and its second cell holds the total count.
        /// </summary>
        static string Footer(Browser browser)
        {
            return browser.Rows(Grid).Single(r => r[0] == "Rows:")[1];
        }

        /// <summary>
        /// A record row has 25 cells: a command cell, ID, and so on through DATE_MODIFIED at index
        /// 24. Single throws if the ID is not on the current grid page or appears twice.
        /// </summary>
        static string[] Record(Browser browser, string id)
        {
            return browser.Rows(Grid).Single(r => r.Length == 25 && r[1] == id);
        }

        [Fact]
        public void GridPagesEverySeededRowAndCountsThemInTheFooter()
        {
            Browser browser = OpenList();
            List<string[]> rows = browser.Rows(Grid);
            Assert.Equal(new[] { "", "ID", "SERVER_TYPE", "LOCATION" }, rows[0].Take(4));
            Assert.Equal("DATE_MODIFIED", rows[0][24]);
            // Requiring 25 cells, an empty first cell and a numeric ID leaves out the header row
            // and the pager and footer rows.
            List<string[]> records = rows.Where(r => r.Length == 25 && r[0] == "" && Regex.IsMatch(r[1], @"^\d+$")).ToList();
            Assert.Equal(15, records.Count);
            Assert.Equal("39", Footer(browser));
            // The last-update label shows the DATE_MODIFIED of the grid's last row.
            Assert.Equal(records.Last()[24], browser.Text("lblLastUpdate"));

            // The argument "Page$3" asks for the third page. With 15 rows per page, it begins
            // after 2 × 15 rows, so its first ID is 31.
            browser.Post(new Dictionary<string, string> { ["__EVENTTARGET"] = Field.Replace('_', '$') + "dgv", ["__EVENTARGUMENT"] = "Page$3" });
            Assert.Equal("31", browser.Rows(Grid).First(r => r.Length == 25 && Regex.IsMatch(r[1], @"^\d+$"))[1]);
        }

        [Fact]
        public void SearchNarrowsTheRowsAndFillsTheFiltersThatNarrowAgainUntilClear()
        {
            Browser browser = OpenList();
            browser.Post(new Dictionary<string, string> { [Field + "txtSearch"] = "cebu", [Field + "btnSearch"] = "Search" });
            Assert.Equal("7", Footer(browser));
            // The options are sorted because only their set matters here. The lists include an
            // empty value besides the ports and statuses of the matching rows.
            Assert.Equal(new[] { "", "1433", "5432" }, browser.Options("cboPort").OrderBy(v => v));
            Assert.Equal(8, browser.Options("cboAssignmentSearch").Length);
            Assert.Equal(new[] { "", "Offline", "Online" }, browser.Options("cboStatus").OrderBy(v => v));

            browser.Post(new Dictionary<string, string> { [Field + "cboPort"] = "5432", ["__EVENTTARGET"] = "ctl00$MainContent$cboPort" });
            Assert.Equal("2", Footer(browser));
            // This post carries the still-typed "cebu" and the selected port back from the page,
            // so Search and then Refresh keep the count at 2.
            browser.Post(new Dictionary<string, string> { [Field + "btnSearch"] = "Search" });
            browser.Post(new Dictionary<string, string> { [Field + "btnRefresh"] = "Refresh" });
            Assert.Equal("2", Footer(browser));
            browser.Post(new Dictionary<string, string> { [Field + "cboStatus"] = "Offline", ["__EVENTTARGET"] = "ctl00$MainContent$cboStatus" });
            Assert.Equal("1", Footer(browser));

            // Clear restores all 39 rows and empties the search box.
            browser.Post(new Dictionary<string, string> { [Field + "btnClear"] = "Clear" });
            Assert.Equal("39", Footer(browser));
            Assert.Equal("", browser.Value("txtSearch"));
        }

        [Fact]
        public void ExportAnswersAnXlsxOfTheLoadedRows()
        {
            Browser browser = OpenList();
            browser.Post(new Dictionary<string, string> { [Field + "txtSearch"] = "relpad", [Field + "btnSearch"] = "Search" });
            Assert.Equal("7", Footer(browser));
            // A second session runs a different search before the export. The workbook must still
            // hold only the first session's rows, so the loaded rows are kept per session.
            Browser other = OpenList();
            other.Post(new Dictionary<string, string> { [Field + "txtSearch"] = "cebu", [Field + "btnSearch"] = "Search" });
            browser.Post(new Dictionary<string, string> { [Field + "btnExport"] = "Export" });
            Assert.Equal("application/vnd.openxmlformats-officedocument.spreadsheetml.sheet", browser.Last.Content.Headers.ContentType.MediaType);
            // The file name is DatabaseList_ followed by 14 digits.
            Assert.Matches(@"^DatabaseList_\d{14}\.xlsx$", browser.Last.Content.Headers.ContentDisposition.FileName);

            using var xlsx = new ZipArchive(new MemoryStream(browser.Last.Content.ReadAsByteArrayAsync().Result));
            string sheet = new StreamReader(xlsx.GetEntry("xl/worksheets/sheet1.xml").Open()).ReadToEnd();
            string strings = new StreamReader(xlsx.GetEntry("xl/sharedStrings.xml").Open()).ReadToEnd();
            // Eight rows are one header plus the seven relpad rows. The optional prefix in the
            // pattern also matches namespaced row elements.
            Assert.Equal(8, Regex.Matches(sheet, @"<(\w+:)?row\b").Count);
            Assert.Contains("rp-sql01", strings);
            Assert.DoesNotContain("cebu-sql01", strings);
        }

        [Fact]
        public void EditFillsTheModalAndUpdateSavesTheRecord()
        {
            Browser browser = OpenList();
            // "Editx$2" is the command on grid row index 2, counting from zero, which holds the
            // record with ID 3.
            browser.Post(new Dictionary<string, string> { ["__EVENTTARGET"] = "ctl00$MainContent$dgv", ["__EVENTARGUMENT"] = "Editx$2" });
            Assert.Contains("$('#myModal').modal('show');", browser.Page);
            Assert.Equal("3", browser.Value("lblhf_id"));
            Assert.Equal("INTRANET_DB", browser.Value("txtDBName"));
            Assert.Equal("aws-web-db01", browser.Value("txtSystemName"));
            // The location drop-down opens with the record's value already selected.
            Assert.Contains("<option selected=\"selected\" value=\"CLOUD\">", browser.Page);

            browser.Post(new Dictionary<string, string> { [Field + "txtDBName"] = "RENAMED_DB", [Field + "btnUpdate"] = "Update" });
            Assert.Contains("alert('Record has been updated.');", browser.Page);
            // Cell 7 holds the database name. It shows the new name right after the update and
            // again after a fresh GET, so the change was stored.
            Assert.Equal("RENAMED_DB", Record(browser, "3")[7]);
            browser.Get("/Secure/DatabaseList.aspx");
            Assert.Equal("RENAMED_DB", Record(browser, "3")[7]);

            // A search typed but not run narrows the edit form's lists; the record's own values still fill it.
            browser.Post(new Dictionary<string, string> { ["__EVENTTARGET"] = "ctl00$MainContent$dgv", ["__EVENTARGUMENT"] = "Editx$9" });
            // The search was only typed, never run, so grid row index 2 is still ID 3.
            browser.Post(new Dictionary<string, string> { [Field + "txtSearch"] = "eastave", ["__EVENTTARGET"] = "ctl00$MainContent$dgv", ["__EVENTARGUMENT"] = "Editx$2" });
            Assert.Equal("3", browser.Value("lblhf_id"));
            Assert.Equal("RENAMED_DB", browser.Value("txtDBName"));
            Assert.Equal("192.0.2.10", browser.Value("txtPrivateIP"));
            Assert.Contains("<option selected=\"selected\" value=\"CLOUD\">", browser.Page);
        }

        [Fact]
        public void UpdateWithARequiredFieldEmptyOrAPortNotANumberSavesNothing()
        {
            Browser browser = OpenList();
            browser.Post(new Dictionary<string, string> { ["__EVENTTARGET"] = "ctl00$MainContent$dgv", ["__EVENTARGUMENT"] = "Editx$3" });
            Assert.Equal("4", browser.Value("lblhf_id"));
            string systemName = browser.Value("txtSystemName");

            // With the system name empty, the update fails validation. The modal is reopened with
            // its messages, and neither the success alert nor the failure alert is written.
            browser.Post(new Dictionary<string, string> { [Field + "txtSystemName"] = "", [Field + "txtDBName"] = "NOT_SAVED", [Field + "btnUpdate"] = "Update" });
            Assert.Contains("openModal();", browser.Page);
            Assert.Equal("Please fill in every required field.", browser.Text("lblRequired"));
            Assert.Equal("System name is required.", browser.Text("RequiredFieldValidator8"));
            Assert.DoesNotContain("alert(", browser.Page);

            // A port that is not a number gives the failure alert. The modal reopens and keeps the
            // value as it was typed.
            browser.Post(new Dictionary<string, string> { [Field + "txtSystemName"] = systemName, [Field + "txtPort"] = "14x3", [Field + "btnUpdate"] = "Update" });
            Assert.Contains("alert('Record has not been updated.');", browser.Page);
            Assert.Contains("openModal();", browser.Page);
            Assert.Equal("14x3", browser.Value("txtPort"));

            // A fresh load shows the stored record unchanged: cell 9 holds the system name, cell 7
            // the database name and cell 8 the port.
            browser.Get("/Secure/DatabaseList.aspx");
            Assert.Equal(systemName, Record(browser, "4")[9]);
            Assert.NotEqual("NOT_SAVED", Record(browser, "4")[7]);
            Assert.Equal("1433", Record(browser, "4")[8]);
        }
    }
}
