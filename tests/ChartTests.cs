/*
 * Drives the chart page through a signed-in Browser and checks what the Chart stub renders: eight
 * tables, each captioned with its legend title, and series rows that are computed from the seeded
 * inventory. It also checks that the year drop-down lists each year once and that posting it back
 * narrows and then restores the grid. Because the class is in the "site" collection, it uses the
 * one running site that the Site fixture starts.
 */
using System.Collections.Generic;
using System.Linq;
using Xunit;

namespace DatabaseInventory.Tests
{
    [Collection("site")]
    public class ChartTests
    {
        /// <summary>
        /// The rendered table id is the content placeholder's client prefix plus the chart's ID.
        /// Each row comes back as its cells' text: a series heading is one cell, and a point is two
        /// cells, X then formatted Y.
        /// </summary>
        static string[][] Points(Browser browser, string chart)
        {
            return browser.Rows("ctl00_MainContent_" + chart).ToArray();
        }

        [Fact]
        public void FriendlyUrlServesTheChartsComputedFromTheSeedRows()
        {
            Browser browser = Browser.SignedIn();
            string page = browser.Get("/Secure/Chart");
            Assert.Equal("/Secure/Chart", browser.Last.RequestMessage.RequestUri.AbsolutePath);
            // Each caption is the first legend's title, which the stub writes straight after the
            // table's opening tag.
            for (int i = 1; i <= 8; i++)
                Assert.Contains("<table id=\"ctl00_MainContent_Chart" + i + "\" class=\"chart\"><caption>LEGENDS</caption>", page);

            // Joining the cells with "|" turns a heading row into "LOCATION" and a point into
            // "CEBU|3". This makes each series' order and values comparable in one list.
            Assert.Equal(new[] { "LOCATION", "CEBU|3", "CLOUD|3", "EASTAVE|4", "NOVA|3", "RELPAD|2" },
                Points(browser, "Chart4").Select(r => string.Join("|", r)));
            // Chart7 is bound through its DataSource, XValueMember and YValueMembers.
            Assert.Equal(new[] { "DB CREATED", "2018|8", "2019|4", "2020|4", "2021|3", "2022|12", "2023|3", "2024|5" },
                Points(browser, "Chart7").Select(r => string.Join("|", r)));
            Assert.Equal(new[] { "SERVER", "Linux|4", "Windows|11", "DATABASE", "Linux|9", "Windows|30" },
                Points(browser, "Chart1").Select(r => string.Join("|", r)));
            // A series without points still renders its heading row, so PHYSICAL and VM appear
            // here with no point rows after them.
            Assert.Equal(new[] { "AWS", "AWS|3", "Physical|5", "VM|7", "PHYSICAL", "VM" },
                Points(browser, "Chart5").Select(r => string.Join("|", r)));
        }

        [Fact]
        public void YearListHoldsEachYearOnceAndNarrowsTheGrid()
        {
            Browser browser = Browser.SignedIn();
            browser.Get("/Secure/Chart.aspx");
            Assert.Equal(new[] { "All", "2018", "2019", "2020", "2021", "2022", "2023", "2024" }, browser.Options("cboYear"));
            List<string[]> all = browser.Rows("ctl00_MainContent_dgv");
            Assert.Equal(new[] { "YEAR", "Assignment", "TCreatedDB" }, all[0]);
            // The TCreatedDB column sums to 39 over all years, the same total that the inventory
            // grid's footer reports.
            Assert.Equal(39, all.Skip(1).Sum(r => int.Parse(r[2])));

            // Setting __EVENTTARGET to the drop-down's UniqueID posts the form the way its
            // auto-postback would. Post copies the page's other fields as they are.
            browser.Post(new Dictionary<string, string> { ["ctl00$MainContent$cboYear"] = "2022", ["__EVENTTARGET"] = "ctl00$MainContent$cboYear" });
            List<string[]> year = browser.Rows("ctl00_MainContent_dgv").Skip(1).ToList();
            Assert.All(year, r => Assert.Equal("2022", r[0]));
            Assert.Equal(12, year.Sum(r => int.Parse(r[2])));
            // For 2022 the grid has seven rows, one per assignment, and their counts add up to the
            // 12 that Chart7 shows for that year.
            Assert.Equal(7, year.Count);

            browser.Post(new Dictionary<string, string> { ["ctl00$MainContent$cboYear"] = "All", ["__EVENTTARGET"] = "ctl00$MainContent$cboYear" });
            // Choosing All brings back the same number of rows as the first, unfiltered load.
            Assert.Equal(all.Count, browser.Rows("ctl00_MainContent_dgv").Count);
        }
    }
}
