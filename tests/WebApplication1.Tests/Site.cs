/*
 * starts the site through serve.sh on a free loopback port, then waits until About.aspx answers
 * before any test runs. Tests then share its single HttpClient for plain gets and for postbacks
 * built from a page's own hidden fields. Dispose kills the serve.sh process by its id, so the
 * constructor has to have started it first
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Text.RegularExpressions;
using System.Threading;

namespace WebApplication1.Tests
{
    /// <summary>
    /// the site started as the README says, by serve.sh on a free loopback port, and stopped by its id
    /// </summary>
    public class Site : IDisposable
    {
        private readonly Process serve;

        private readonly HttpClient client = new HttpClient { Timeout = TimeSpan.FromMinutes(2) };

        public Site()
        {
            // port 0 lets the system pick a free port; the listener is stopped at once so serve.sh
            // can bind the same port
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            client.BaseAddress = new Uri("http://127.0.0.1:" + ((IPEndPoint)listener.LocalEndpoint).Port + "/");
            listener.Stop();

            var root = AppContext.BaseDirectory;
            // climbs from the test output folder to the first folder holding serve.sh; trimming
            // the slash makes GetDirectoryName return the parent rather than the same folder
            while (!File.Exists(Path.Combine(root, "serve.sh")))
                root = Path.GetDirectoryName(root.TrimEnd('/'));
            var start = new ProcessStartInfo("bash", Path.Combine(root, "serve.sh"));
            start.Environment["PORT"] = client.BaseAddress.Port.ToString();
            serve = Process.Start(start);

            // polls every 500 ms and gives up on the 120th try, about a minute plus request time
            for (int i = 0; !Answers("About.aspx"); i++)
            {
                if (i == 120)
                {
                    // a throwing constructor leaves no instance for the fixture to dispose, so the
                    // process is killed here
                    Dispose();
                    throw new TimeoutException("serve.sh did not answer");
                }
                Thread.Sleep(500);
            }
        }

        public bool Answers(string url)
        {
            try
            {
                // a refused connection or timeout comes out of Result as an AggregateException and
                // reads as false, like a failing status
                return client.GetAsync(url).Result.IsSuccessStatusCode;
            }
            catch (AggregateException)
            {
                return false;
            }
        }

        public string Get(string url)
        {
            return client.GetStringAsync(url).Result;
        }

        /// <summary>
        /// posts back the page's own form fields, as a browser does when the drop down named name is set to value
        /// </summary>
        public string PostBack(string page, string name, string value)
        {
            // takes only hidden inputs written with name, id and value in that order; values are
            // decoded because FormUrlEncodedContent encodes them again, and two inputs sharing a
            // name make ToDictionary throw
            var fields = Regex.Matches(page, "<input type=\"hidden\" name=\"([^\"]*)\" id=\"[^\"]*\" value=\"([^\"]*)\"")
                .ToDictionary(m => m.Groups[1].Value, m => WebUtility.HtmlDecode(m.Groups[2].Value));
            // __EVENTTARGET tells the server which control raised the postback, so the drop down's
            // change handler runs
            fields["__EVENTTARGET"] = name;
            fields[name] = value;
            var action = Regex.Match(page, "<form method=\"post\" action=\"([^\"]*)\"").Groups[1].Value;
            var response = client.PostAsync(action, new FormUrlEncodedContent(fields)).Result;
            // a failing status throws here instead of returning an error page
            return response.EnsureSuccessStatusCode().Content.ReadAsStringAsync().Result;
        }

        public void Dispose()
        {
            Process.Start("kill", serve.Id.ToString()).WaitForExit();
            serve.WaitForExit();
        }
    }
}
