/*
 * Loads Default.aspx without signing in and checks for a news headline and a link to News.aspx
 * with news_id 1.
 */
using Xunit;

namespace BibliotekaWeb.Tests
{
    public class HomePageTests
    {
        [Fact]
        public void HomePageShowsTheActiveNewsWithLinks()
        {
            var web = new WebSession();
            web.Get("Default.aspx");
            Assert.Contains("Nova verzija programa Biblioteka", web.Html);
            Assert.Contains("News.aspx?news_id=1", web.Html);
        }
    }
}
