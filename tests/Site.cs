/*
 * Site starts the whole stack through start.sh, once for every test class in the "site"
 * collection, and kills its process tree when disposed. Browser is a small Web Forms client whose
 * shared state is Last, the response, and Page, its text. Get and Post set both of them. Post
 * rebuilds the form from Page, so Post needs an earlier Get or Post. The read helpers Text, Value,
 * Options and Rows all search Page with regular expressions.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text.RegularExpressions;
using System.Threading;
using Xunit;

namespace DatabaseInventory.Tests
{
    /// <summary>Runs start.sh (SQL Server stand-in, fastcgi-mono-server4, nginx) for the whole test run.</summary>
    public sealed class Site : IDisposable
    {
        /// <summary>
        /// The port must match WEB_PORT, which is set for start.sh below.
        /// </summary>
        public const string Url = "http://127.0.0.1:18080";
        readonly Process process;
        /// <summary>
        /// The output and error handlers can run on different threads, so both lock log before
        /// appending.
        /// </summary>
        readonly System.Text.StringBuilder log = new System.Text.StringBuilder();

        public Site()
        {
            string root = AppContext.BaseDirectory;
            // This walks up from the test binaries' folder to the first folder that holds
            // start.sh. If it reaches the root without finding one, an exception ends the loop.
            while (!File.Exists(Path.Combine(root, "start.sh")))
                root = Path.GetDirectoryName(root);
            var start = new ProcessStartInfo("bash", Path.Combine(root, "start.sh")) { RedirectStandardOutput = true, RedirectStandardError = true };
            start.Environment["WEB_PORT"] = "18080";
            start.Environment["FASTCGI_PORT"] = "19000";
            process = Process.Start(start);
            // The handlers are attached before reading begins, and lines arrive only after the
            // Begin…ReadLine calls.
            process.OutputDataReceived += (s, e) => { lock (log) log.AppendLine(e.Data); };
            process.ErrorDataReceived += (s, e) => { lock (log) log.AppendLine(e.Data); };
            process.BeginOutputReadLine();
            process.BeginErrorReadLine();
            var client = new Browser();
            // Polls once a second for up to three minutes until the login page contains its
            // username field. A refused connection while the stack starts throws
            // HttpRequestException, which is ignored.
            for (DateTime until = DateTime.Now.AddMinutes(3); ; Thread.Sleep(1000))
            {
                try
                {
                    if (client.Get("/Login1.aspx").Contains("txtUsername"))
                        return;
                }
                catch (HttpRequestException)
                {
                }
                // On a timeout, or when the script exits early, the process is killed and the
                // collected output is put into the exception.
                if (DateTime.Now > until || process.HasExited)
                {
                    Dispose();
                    throw new InvalidOperationException("The site did not start:\n" + log);
                }
            }
        }

        public void Dispose()
        {
            // Kill(true) also kills the children of the script, not only the bash process.
            process.Kill(true);
        }
    }

    /// <summary>
    /// Each test class marked [Collection("site")] shares this one Site instance, and xUnit does
    /// not run those classes in parallel with each other.
    /// </summary>
    [CollectionDefinition("site")]
    public class SiteCollection : ICollectionFixture<Site>
    {
    }

    /// <summary>A browser for Web Forms pages: keeps cookies and posts a page's form back with its fields.</summary>
    public class Browser
    {
        /// <summary>
        /// The prefix of posted names for controls in the MainContent placeholder.
        /// </summary>
        public const string Field = "ctl00$MainContent$";
        readonly HttpClient client;
        public HttpResponseMessage Last;
        public string Page;

        public Browser(string userAgent = "Mozilla/5.0 (X11; Linux x86_64) Firefox/120.0")
        {
            // Automatic redirects are turned off so that tests can read a 302's Location. Get
            // follows redirects itself. The cookie container keeps the sign-in and session cookies
            // across requests.
            client = new HttpClient(new HttpClientHandler { CookieContainer = new CookieContainer(), AllowAutoRedirect = false }) { BaseAddress = new Uri(Site.Url) };
            client.DefaultRequestHeaders.UserAgent.ParseAdd(userAgent);
        }

        /// <summary>
        /// This returns with Last still the redirect from the sign-in, not followed. SignInTests
        /// relies on that.
        /// </summary>
        public static Browser SignedIn()
        {
            var browser = new Browser();
            browser.Get("/Login1.aspx");
            browser.Post(new Dictionary<string, string> { [Field + "txtUsername"] = "admin", [Field + "txtPassword"] = "Admin#2024", [Field + "btnLogin"] = "Sign in" });
            Assert.Equal("/Secure/DatabaseList.aspx", browser.Last.Headers.Location?.OriginalString);
            return browser;
        }

        /// <summary>GETs a page, following redirects.</summary>
        public string Get(string url)
        {
            Last = client.GetAsync(url).Result;
            // Integer division turns any 3xx code into 3, for example 302 / 100 = 3. A relative
            // Location is resolved against BaseAddress.
            while ((int)Last.StatusCode / 100 == 3)
                Last = client.GetAsync(Last.Headers.Location).Result;
            return Page = Last.Content.ReadAsStringAsync().Result;
        }

        /// <summary>Posts the current page's form: its fields as a browser sends them, with the given ones changed.</summary>
        public string Post(IDictionary<string, string> fields)
        {
            var data = new Dictionary<string, string>();
            // Only hidden, text and password inputs are copied. Submit buttons are left out, so
            // the one given in fields is the only button that counts as clicked.
            foreach (Match input in Regex.Matches(Page, @"<input ([^>]*)>"))
            {
                string type = Attribute(input.Value, "type"), name = Attribute(input.Value, "name");
                if (name != null && (type == "hidden" || type == "text" || type == "password"))
                    data[name] = Attribute(input.Value, "value") ?? "";
            }
            // A drop-down posts its selected option or, if none is selected, its first option, as
            // a browser does. The pattern only finds select tags whose name attribute comes first.
            foreach (Match select in Regex.Matches(Page, @"<select name=""([^""]+)"".*?</select>", RegexOptions.Singleline))
            {
                Match option = Regex.Match(select.Value, @"<option selected=""selected"" value=""([^""]*)""");
                option = option.Success ? option : Regex.Match(select.Value, @"<option value=""([^""]*)""");
                if (option.Success)
                    data[select.Groups[1].Value] = WebUtility.HtmlDecode(option.Groups[1].Value);
            }
            foreach (Match area in Regex.Matches(Page, @"<textarea name=""([^""]+)""[^>]*>(.*?)</textarea>", RegexOptions.Singleline))
                data[area.Groups[1].Value] = WebUtility.HtmlDecode(area.Groups[2].Value);
            // The given fields are applied last, so they replace the values read from the page.
            foreach (var field in fields)
                data[field.Key] = field.Value;
            // The form's action is resolved against the last request's URL, so a relative action
            // posts back to the same folder.
            string action = WebUtility.HtmlDecode(Regex.Match(Page, @"<form [^>]*action=""([^""]*)""").Groups[1].Value);
            Last = client.PostAsync(new Uri(Last.RequestMessage.RequestUri, action), new FormUrlEncodedContent(data)).Result;
            return Page = Last.Content.ReadAsStringAsync().Result;
        }

        static string Attribute(string tag, string name)
        {
            // Returns the decoded attribute value, or null when the tag has no such attribute.
            Match m = Regex.Match(tag, @"\b" + name + @"=""([^""]*)""");
            return m.Success ? WebUtility.HtmlDecode(m.Groups[1].Value) : null;
        }

        /// <summary>The text of the element with this server control ID.</summary>
        public string Text(string id)
        {
            // Matches any id ending in "_" plus the control ID and takes the text up to the next
            // tag. An element whose text starts with markup gives "", and so does a missing one.
            return WebUtility.HtmlDecode(Regex.Match(Page, @"id=""[\w]*_" + id + @"""[^>]*>([^<]*)<").Groups[1].Value).Trim();
        }

        /// <summary>The value of the input with this server control ID.</summary>
        public string Value(string id)
        {
            // The id must come before value in the tag. A missing input gives "".
            return WebUtility.HtmlDecode(Regex.Match(Page, @"<input [^>]*id=""\w*_" + id + @"""[^>]*value=""([^""]*)""").Groups[1].Value);
        }

        /// <summary>The option values of the drop-down list with this server control ID.</summary>
        public string[] Options(string id)
        {
            string select = Regex.Match(Page, @"<select [^>]*id=""\w*_" + id + @""".*?</select>", RegexOptions.Singleline).Value;
            // Returns every option value in document order, including empty ones.
            return Regex.Matches(select, @"value=""([^""]*)""").Select(m => WebUtility.HtmlDecode(m.Groups[1].Value)).ToArray();
        }

        /// <summary>The rows of a table rendered with this client ID, each as its cells' text.</summary>
        public List<string[]> Rows(string id)
        {
            // The lazy match stops at the first closing table tag. Markup inside each cell is
            // stripped before the text is decoded and trimmed.
            string table = Regex.Match(Page, @"<table[^>]*id=""" + id + @""".*?</table>", RegexOptions.Singleline).Value;
            return Regex.Matches(table, @"<tr[^>]*>(.*?)</tr>", RegexOptions.Singleline)
                .Select(r => Regex.Matches(r.Groups[1].Value, @"<t[dh][^>]*>(.*?)</t[dh]>", RegexOptions.Singleline)
                    .Select(c => WebUtility.HtmlDecode(Regex.Replace(c.Groups[1].Value, "<[^>]+>", "")).Trim()).ToArray())
                .ToList();
        }
    }
}
