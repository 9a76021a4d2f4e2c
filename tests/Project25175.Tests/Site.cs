/*
 * Runs the web site for the tests and gives them an HTTP client to talk to it. SiteFixture starts
 * the site once for the xUnit collection "site", polls until it answers, and stops its whole
 * process group at the end. Browser keeps cookies, never follows redirects itself, and builds each
 * POST from the hidden inputs of the last page plus the given fields. AsAdmin logs an
 * administrator in by making the admin cookies in a separate AppDomain, keeping them per user and
 * password for reuse.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Web;
using Xunit;

namespace Project25175.Tests
{
    /// <summary>
    /// The site as the README starts it (start.sh), on its own port and a new database.
    /// </summary>
    public class SiteFixture : IDisposable
    {
        public const int Port = 18080;
        private readonly Process process;

        public SiteFixture()
        {
            // The repository root, where start.sh is expected, is taken as three levels above the
            // test assembly's directory.
            string root = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../.."));
            // A GUID in the file name gives each fixture instance an empty database of its own.
            string db = Path.Combine(Path.GetTempPath(), "project25175-test-" + Guid.NewGuid().ToString("N") + ".db");
            // setsid makes the script lead a new process group whose id is process.Id, so Dispose
            // can stop the script and everything it started.
            process = Process.Start(new ProcessStartInfo("setsid", string.Format("{0}/start.sh {1} {2}", root, Port, db)) { UseShellExecute = false });
            // 240 tries 500 ms apart allow the site about two minutes to come up.
            for (int i = 0; i < 240; i++)
            {
                try
                {
                    // While nothing listens yet, the request throws a WebException without a
                    // response; Send passes that on and the loop ignores it.
                    if (new Browser().Get("/Default.aspx").Contains("<html")) return;
                }
                catch (WebException)
                {
                }
                System.Threading.Thread.Sleep(500);
            }
            throw new TimeoutException("the site did not start");
        }

        public void Dispose()
        {
            // The negative id sends the signal to the whole process group, and the "--" keeps kill
            // from reading it as an option.
            Process.Start("kill", "-TERM -- -" + process.Id).WaitForExit();
        }
    }

    /// <summary>
    /// Binds SiteFixture to the "site" collection, so all tests in it share one running site and
    /// xUnit does not run them in parallel.
    /// </summary>
    [CollectionDefinition("site")]
    public class SiteCollection : ICollectionFixture<SiteFixture>
    {
    }

    /// <summary>
    /// A browser-like HTTP client: keeps cookies and posts forms back with their hidden fields.
    /// </summary>
    public class Browser
    {
        /// <summary>
        /// Holds the session cookies across requests, including the admin cookies that AsAdmin
        /// adds.
        /// </summary>
        public readonly CookieContainer Cookies = new CookieContainer();
        /// <summary>
        /// The last response decoded as UTF-8; Post reads its hidden fields from here.
        /// </summary>
        public string Html = string.Empty;
        /// <summary>
        /// The Location header of the last response, or null when it has none.
        /// </summary>
        public string Location;
        public byte[] Body;
        public string ContentType;

        public static string Url(string path)
        {
            return "http://127.0.0.1:" + SiteFixture.Port + path;
        }

        public string Get(string path)
        {
            return Send((HttpWebRequest)WebRequest.Create(Url(path)), null);
        }

        /// <summary>
        /// Posts the last page's form back to the page it came from with the hidden fields it holds
        /// and the given fields (a button's name and value make the click).
        /// </summary>
        public string Post(string path, params string[] nameValues)
        {
            Dictionary<string, string> fields = new Dictionary<string, string>();
            // Only hidden inputs whose type, name and value attributes appear in that order are
            // picked up.
            foreach (Match m in Regex.Matches(Html, "<input[^>]*type=\"hidden\"[^>]*name=\"([^\"]+)\"[^>]*value=\"([^\"]*)\"", RegexOptions.IgnoreCase))
            {
                // Entities in the HTML value are decoded before URL encoding, so, for example,
                // &amp; is sent back as &.
                fields[m.Groups[1].Value] = WebUtility.HtmlDecode(m.Groups[2].Value);
            }
            // Names and values alternate. A given field replaces a hidden one of the same name,
            // and an odd count throws on the last name.
            for (int i = 0; i < nameValues.Length; i += 2)
            {
                fields[nameValues[i]] = nameValues[i + 1];
            }
            StringBuilder sb = new StringBuilder();
            foreach (KeyValuePair<string, string> f in fields)
            {
                sb.Append(sb.Length == 0 ? "" : "&").Append(WebUtility.UrlEncode(f.Key)).Append('=').Append(WebUtility.UrlEncode(f.Value));
            }
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(Url(path));
            request.Method = "POST";
            request.ContentType = "application/x-www-form-urlencoded";
            // Non-ASCII values reach the server as percent-encoded UTF-8.
            return Send(request, Encoding.UTF8.GetBytes(sb.ToString()));
        }

        private string Send(HttpWebRequest request, byte[] form)
        {
            request.CookieContainer = Cookies;
            // Redirects are not followed, so tests can assert the target in Location and call
            // Follow when they want the page.
            request.AllowAutoRedirect = false;
            request.Timeout = 120000;
            if (form != null)
            {
                using (Stream s = request.GetRequestStream()) s.Write(form, 0, form.Length);
            }
            HttpWebResponse response;
            try
            {
                response = (HttpWebResponse)request.GetResponse();
            }
            catch (WebException e) when (e.Response != null)
            {
                response = (HttpWebResponse)e.Response;
            }
            using (response)
            using (MemoryStream ms = new MemoryStream())
            {
                response.GetResponseStream().CopyTo(ms);
                Body = ms.ToArray();
                ContentType = response.ContentType;
                Location = response.Headers["Location"];
                // The body is decoded as UTF-8 whatever ContentType says; binary answers such as
                // images or exports are read from Body.
                Html = Encoding.UTF8.GetString(Body);
            }
            return Html;
        }

        /// <summary>
        /// Logs an administrator in as the admin login page does after its licence check: the admin
        /// found by the project's own login query, its cookies set by the project's CookieEncrypt,
        /// which the browser then keeps. It runs in an AppDomain of its own, as Mono's web configuration,
        /// once started outside a host, hides the test's connection string.
        /// </summary>
        public Browser AsAdmin(string user = "admin", string pass = "admin")
        {
            string[][] adminCookies;
            // Cookies are made once per user and password and reused, so the date cookie keeps the
            // time of that first login.
            if (!logins.TryGetValue(user + "\n" + pass, out adminCookies))
            {
                // The new domain gets the same setup as the test domain, so it loads the same
                // assemblies and configuration.
                AppDomain domain = AppDomain.CreateDomain("login", null, AppDomain.CurrentDomain.SetupInformation);
                try
                {
                    adminCookies = ((AdminLogin)domain.CreateInstanceAndUnwrap(typeof(AdminLogin).Assembly.FullName, typeof(AdminLogin).FullName)).Login(user, pass);
                    logins[user + "\n" + pass] = adminCookies;
                }
                finally
                {
                    // The domain is unloaded even when Login throws; in that case nothing is
                    // cached.
                    AppDomain.Unload(domain);
                }
            }
            foreach (string[] cookie in adminCookies)
            {
                Cookies.Add(new Cookie(cookie[0], cookie[1], "/", "127.0.0.1"));
            }
            return this;
        }

        private static readonly Dictionary<string, string[][]> logins = new Dictionary<string, string[][]>();

        /// <summary>
        /// Derives from MarshalByRefObject, so Login runs in the other domain through a proxy and
        /// only the string arrays cross back.
        /// </summary>
        public class AdminLogin : MarshalByRefObject
        {
            public string[][] Login(string user, string pass)
            {
                // Wrong credentials leave admin null, and reading sa_id below then throws.
                SoltaRix.SOLLAZO_SystemAdmin_Model admin = new PS_BLL.SOLLAZO_SystemAdmin_BLL().LoginModel(user, PS_BLL.SOLLAZO_SystemAdmin_BLL.EncryptPass(pass));
                AppDomain.CurrentDomain.SetData(".appVPath", "/");
                AppDomain.CurrentDomain.SetData(".appPath", AppDomain.CurrentDomain.BaseDirectory);
                // CookieEncrypt writes to HttpContext.Current.Response, so a context without a
                // host is built here just to collect the cookies it sets.
                HttpContext.Current = new HttpContext(new HttpRequest("", "http://127.0.0.1/", ""), new HttpResponse(new StringWriter()));
                Train_Common.CookieEncrypt.SetEncryptedCookie(PS_BLL.SOLLAZO_SystemAdmin_BLL.Admin, admin.sa_id.ToString());
                Train_Common.CookieEncrypt.SetEncryptedCookie(PS_BLL.SOLLAZO_SystemAdmin_BLL.dateID, DateTime.Now.ToString(PS_BLL.SOLLAZO_SystemAdmin_BLL.dateIDFormat));
                List<string[]> cookies = new List<string[]>();
                // Every cookie that CookieEncrypt added is returned as a name and value pair.
                foreach (string name in HttpContext.Current.Response.Cookies.AllKeys)
                {
                    cookies.Add(new[] { name, HttpContext.Current.Response.Cookies[name].Value });
                }
                return cookies.ToArray();
            }
        }

        /// <summary>
        /// Follows the redirect of the last answer.
        /// </summary>
        public string Follow()
        {
            // An absolute Location is cut down to its path and query, because Get prefixes the
            // test host itself; a path starting with "/" is used as it stands.
            return Get(Location.StartsWith("http") ? new Uri(Location).PathAndQuery : Location);
        }
    }
}
