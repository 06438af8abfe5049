/*
 * Checks the statistics page against the seed data: each test signs in, loads the page, and
 * compares label text and flattened grid contents with fixed expected strings.
 */
using System.Linq;
using Xunit;

namespace DatabaseInventory.Tests
{
    /// <summary>
    /// Sharing the "site" collection keeps these tests from running in parallel with other tests in
    /// that collection.
    /// </summary>
    [Collection("site")]
    public class StatisticsTests
    {
        [Fact]
        public void SiteFiguresMatchTheSeedRows()
        {
            Browser browser = Browser.SignedIn();
            browser.Get("/Secure/Statistics.aspx");
            // East Avenue: ea-sql01 and ea-sql02 (Physical), ea-vsql01 and ea-vpg01 (VM), ten databases.
            var expected = new (string Label, string Figure)[]
            {
                ("lblEAServers", "4"), ("lblEAPhysical", "2"), ("lblEAVM", "2"), ("lblEADB", "10"), ("lblEAProd", "2"),
                ("lblEAPreProd", "2"), ("lblEAOldProd", "2"), ("lblEAStg", "1"), ("lblEADev", "1"), ("lblEAOthers", "1"), ("lblEADR", "1"),
                ("lblCloudServer", "3"), ("lblCloudAWS", "3"), ("lblCloudDB", "8"), ("lblLaunchServers", "2"), ("lblCebuDB", "7"),
            };
            // Assert.All checks every pair and reports each mismatching label, rather than
            // stopping at the first one.
            Assert.All(expected, e => Assert.Equal(e.Figure, browser.Text(e.Label)));
            Assert.Equal("East Avenue", browser.Text("label1"));
        }

        [Fact]
        public void GridsShowTheOnlineReports()
        {
            Browser browser = Browser.SignedIn();
            browser.Get("/Secure/Statistics.aspx");
            // Cells are joined with "|" and rows with ";", so the header row comes first, as in
            // "SERVER_TYPE|SERVERS|DATABASES_COUNT;AWS|2|4".
            string Grid(string id) => string.Join(";", browser.Rows("ctl00_MainContent_" + id).Select(r => string.Join("|", r)));
            Assert.Equal("SERVER_TYPE|SERVERS|DATABASES_COUNT;AWS|2|4;Physical|5|11;VM|6|9", Grid("dgv1"));
            Assert.Equal("ASSIGNMENT|DATABASES_COUNT;Development|4;DR|4;Pre-Production|5;Production|6;Staging|5", Grid("dgv2"));
            Assert.Equal("SERVER_TYPE|DATABASES_COUNT;AWS|1;Physical|4;VM|1", Grid("dgv3"));
            // Only the number of rows is compared for this grid, not its contents.
            Assert.Equal(10, browser.Rows("ctl00_MainContent_dgv4").Count);
        }
    }
}
