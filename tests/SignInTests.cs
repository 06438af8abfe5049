/*
 * Checks the sign-in pages. Login1 signs in and the master shows the user and access level.
 * Missing or wrong credentials are refused with a message and give no session. An anonymous
 * request for a secure page goes to Login1 with a ReturnUrl. Default and Login sign in a read-only
 * account and land on their own pages.
 */
using System.Collections.Generic;
using Xunit;

namespace DatabaseInventory.Tests
{
    [Collection("site")]
    public class SignInTests
    {
        const string Field = Browser.Field;

        [Fact]
        public void Login1SignsInAndTheMasterShowsTheUser()
        {
            var browser = Browser.SignedIn();
            // SignedIn leaves the redirect response, not yet followed, as Last. This GET follows
            // its Location.
            browser.Get(browser.Last.Headers.Location.OriginalString);
            Assert.Equal("/Secure/DatabaseList.aspx", browser.Last.RequestMessage.RequestUri.AbsolutePath);
            Assert.Equal("admin", browser.Text("lblUsername"));
            Assert.Equal("Administrator", browser.Text("lblAccessLevel"));
        }

        [Theory]
        [InlineData("", "Admin#2024", "Username is required.")]
        [InlineData("admin", "", "Password is required.")]
        [InlineData("admin", "admin", "Invalid Username and/or Password.")]
        public void Login1RefusesMissingOrWrongCredentials(string user, string password, string message)
        {
            var browser = new Browser();
            browser.Get("/Login1.aspx");
            browser.Post(new Dictionary<string, string> { [Field + "txtUsername"] = user, [Field + "txtPassword"] = password, [Field + "btnLogin"] = "Sign in" });
            // A 200 means the login page was shown again rather than redirected.
            Assert.Equal(200, (int)browser.Last.StatusCode);
            Assert.Equal(message, browser.Text("lblInvalid"));

            // The secure page still redirects to Login1, so no sign-in cookie was set.
            browser.Get("/Secure/DatabaseList.aspx");
            Assert.Equal("/Login1.aspx", browser.Last.RequestMessage.RequestUri.AbsolutePath);
        }

        [Fact]
        public void AnonymousRequestForASecurePageGoesToLogin1()
        {
            var browser = new Browser();
            browser.Get("/Secure/Statistics.aspx");
            Assert.Equal("/Login1.aspx", browser.Last.RequestMessage.RequestUri.AbsolutePath);
            // The return path is URL-encoded with lowercase %2f.
            Assert.Contains("ReturnUrl=%2fSecure%2fStatistics.aspx", browser.Last.RequestMessage.RequestUri.Query);
        }

        [Theory]
        [InlineData("/Default.aspx", "/Secure/Main.aspx")]
        [InlineData("/Login.aspx", "/Secure/DatabaseList.aspx")]
        public void OtherSignInPagesSignInAndLand(string url, string landing)
        {
            var browser = new Browser();
            // Login.aspx posts its fields under their plain names. Default.aspx posts them under
            // the content placeholder prefix.
            string prefix = url == "/Login.aspx" ? "" : Field;
            browser.Get(url);
            browser.Post(new Dictionary<string, string> { [prefix + "txtUsername"] = "viewer", [prefix + "txtPassword"] = "Viewer#2024", [prefix + "btnLogin"] = "Sign in" });
            // The leading slash is trimmed from both sides, so a Location with or without it
            // compares equal. A missing Location gives null and fails the check.
            Assert.Equal(landing.TrimStart('/'), browser.Last.Headers.Location?.OriginalString.TrimStart('/'));
            string page = browser.Get(landing);
            Assert.Equal(landing, browser.Last.RequestMessage.RequestUri.AbsolutePath);
            Assert.Equal("viewer", browser.Text("lblUsername"));
            Assert.Equal("Read Only", browser.Text("lblAccessLevel"));
            // The main page links to the secure pages by their extensionless URLs.
            if (landing == "/Secure/Main.aspx")
                foreach (string link in new[] { "/Secure/DatabaseList", "/Secure/Chart", "/Secure/Statistics" })
                    Assert.Contains("href=\"" + link + "\"", page);
        }

        [Fact]
        public void DefaultRefusesAWrongPassword()
        {
            var browser = new Browser();
            browser.Get("/Default.aspx");
            browser.Post(new Dictionary<string, string> { [Field + "txtUsername"] = "viewer", [Field + "txtPassword"] = "wrong", [Field + "btnLogin"] = "Sign in" });
            Assert.Equal(200, (int)browser.Last.StatusCode);
            Assert.Equal("Invalid Username and/or Password.", browser.Text("lblInvalid"));
        }
    }
}
