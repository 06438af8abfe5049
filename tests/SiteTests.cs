/*
 * Checks which master page serves the sign-in page for each user agent. A desktop agent gets the
 * navbar master on / and /Default, while an iPhone agent gets the mobile master. Following the
 * mobile master's "Switch to Desktop" link brings that browser back to /Default in the desktop
 * view.
 */
using System.Text.RegularExpressions;
using Xunit;

namespace DatabaseInventory.Tests
{
    [Collection("site")]
    public class SiteTests
    {
        const string Phone = "Mozilla/5.0 (iPhone; CPU iPhone OS 17_0 like Mac OS X) AppleWebKit/605.1.15 Mobile/15E148 Safari/604.1";

        [Theory]
        [InlineData("/")]
        [InlineData("/Default")]
        public void HomePageSignsInWithSiteMasterInTheDesktopView(string url)
        {
            var browser = new Browser();
            string page = browser.Get(url);
            Assert.Equal(200, (int)browser.Last.StatusCode);
            Assert.Contains("MainContent_txtUsername", page);
            Assert.Contains("navbar", page);
            Assert.Contains("Desktop view", page);
            Assert.Contains("Switch to Mobile", page);
        }

        [Fact]
        public void MobileBrowserGetsTheMobileMasterAndCanSwitchToDesktop()
        {
            var browser = new Browser(Phone);
            string page = browser.Get("/Default");
            // The mobile master's form has an id ending in "_form1".
            Assert.Contains("_form1\"", page);
            Assert.DoesNotContain("navbar", page);
            Assert.Contains("Mobile view", page);
            // The link is taken as it appears in the HTML, so &amp; is turned back into & before
            // the request.
            string link = Regex.Match(page, @"href=""([^""]*)""[^>]*>Switch to Desktop").Groups[1].Value.Replace("&amp;", "&");

            page = browser.Get(link);
            Assert.Equal("/Default", browser.Last.RequestMessage.RequestUri.AbsolutePath);
            Assert.Contains("navbar", page);
            Assert.Contains("Switch to Mobile", page);
        }
    }
}
