/*
 * tests the running site through one shared Site, which xunit starts once for the class and
 * disposes after its last test. Pages are read by regular expressions over the grid's rendered
 * html: Headers gives the column keys in render order, Cells one column's cell html per row,
 * Options a select's items. The tests check the home page, the drop-down column, choosing a view
 * by postback and the master page links
 */
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

namespace WebApplication1.Tests
{
    public class SiteTests : IClassFixture<Site>
    {
        /// <summary>
        /// the drop down's unique name, sent both as the postback target and as the field carrying
        /// its new value
        /// </summary>
        private const string Filter = "ctl00$MainContent$ddlFilter";

        private readonly Site site;

        public SiteTests(Site site)
        {
            this.site = site;
        }

        #region Grid reading
        private static List<string> Headers(string html)
        {
            // the header row has th cells, the data rows td, so only column keys match here
            return Regex.Matches(html, "<th[^>]*>(\\w+)</th>").Select(m => m.Groups[1].Value).ToList();
        }

        /// <summary>
        /// the cells of the column key, a string of html per row
        /// </summary>
        private static List<string> Cells(string html, string key)
        {
            // a td's position in its row equals the key's position among the headers, as both
            // follow the same column order
            int index = Headers(html).IndexOf(key);
            // only data rows start with a td; the lazy match stops each row at its first closing
            // tr
            return Regex.Matches(html, "<tr><td.*?</tr>", RegexOptions.Singleline)
                .Select(row => Regex.Matches(row.Value, "<td[^>]*>(.*?)</td>", RegexOptions.Singleline)[index].Groups[1].Value)
                .ToList();
        }

        private static List<string> Options(string select)
        {
            // each item as value and text, for example "6:View 1"; only single-digit values match
            return Regex.Matches(select, "<option[^>]*value=\"(\\d)\"[^>]*>([^<]*)</option>")
                .Select(m => m.Groups[1].Value + ":" + m.Groups[2].Value).ToList();
        }
        #endregion

        [Fact]
        public void HomePageShowsTheFilterAndTheEquipmentRows()
        {
            var html = site.Get("");

            var filter = Regex.Match(html, "id=\"ctl00_MainContent_ddlFilter\">(.*?)</select>", RegexOptions.Singleline).Value;
            Assert.Equal(new[] { "0:Show All", "6:View 1", "1:View 2", "2:View 3", "3:View 4", "4:View 5", "5:View 6" }, Options(filter));
            var headers = Headers(html);
            Assert.Equal(51, headers.Count);
            Assert.DoesNotContain("Column1", headers);
            Assert.Equal(new[] { "Column4", "Column5", "Column7", "Column8", "Column9" }, headers.Take(5));
            var links = Cells(html, "Column22");
            Assert.Equal(110, links.Count);
            var ids = Cells(html, "Column2");
            // rows are paired by position: each link carries its own row's Column2 value after the
            // question mark
            for (int i = 0; i < links.Count; i++)
                Assert.Contains("href=\"http://www.google.com/?" + ids[i] + "\">link</a>", links[i]);
        }

        [Fact]
        public void DropDownColumnsAreEditedWithTheirProvidersItems()
        {
            // ten items: value 0 with two spaces of text, then "Column30 1" to "Column30 9"
            var items = new[] { "0:  " }.Concat(Enumerable.Range(1, 9).Select(i => i + ":Column30 " + i));

            foreach (var cell in Cells(site.Get(""), "Column30"))
            {
                Assert.Equal(items, Options(cell));
                // exactly one option of each cell is marked selected, the one whose value is the
                // cell's text
                Assert.Single(Regex.Matches(cell, " selected>"));
            }
        }

        [Fact]
        public void ChoosingAViewReloadsTheRowsWithoutItsColumnsAndShowAllBringsThemBack()
        {
            var home = site.Get("");

            // value 2 is "View 3" in the filter's options
            var view3 = site.PostBack(home, Filter, "2");
            var hidden = new[] { 7, 11, 13, 21, 22, 24, 25, 26, 27, 39, 40, 41, 42, 43, 44, 45 }.Select(i => "Column" + i);
            // Except keeps the home order, so the view must show the home headers minus these 16
            // keys, in the same order
            Assert.Equal(Headers(home).Except(hidden), Headers(view3));
            Assert.Equal(110, Cells(view3, "Column2").Count);
            Assert.NotEqual(Cells(home, "Column2"), Cells(view3, "Column2"));

            // posted from the view's page, so its view state goes back; 0 is "Show All"
            var all = site.PostBack(view3, Filter, "0");
            Assert.Equal(Headers(home), Headers(all));
        }

        [Fact]
        public void MasterPageLinksLeadToTheirPagesAndLoadTheScripts()
        {
            var html = site.Get("");

            Assert.Matches("<title>\\s*WebApplication1\\s*</title>", html);
            Assert.Contains("<a id=\"ctl00_HeadHomeLink\" href=\"Default.aspx\">Home</a>", html);
            var about = site.Get(Regex.Match(html, "<a id=\"ctl00_HeadAboutLink\" href=\"([^\"]*)\">About</a>").Groups[1].Value);
            Assert.Contains("<h2>About</h2>", about);
            // each script source must load; the html encodes ampersands in query strings, so they
            // are decoded first, and the script tag is the failure message
            foreach (Match script in Regex.Matches(about, "<script src=\"([^\"]*)\""))
                Assert.True(site.Answers(script.Groups[1].Value.Replace("&amp;", "&")), script.Value);
        }
    }
}
