using System.Linq;
using Tool.Handler;
using Xunit;

namespace Tool.Tests {
    public class UrlCatalogTests {
        [Fact]
        public void SaveReplacesTheStoredRulesAndLoadGivesThemBack() {
            TestData.Start();
            UrlCatalog catalog = new UrlCatalog();
            // Empty, malformed, padded and repeated entries check that saving drops, trims and
            // de-duplicates them.
            catalog.SaveUrls(new[] { "a:href", "", "not a rule", "  area:href ", "a:href" }, new[] { "img:src" }, new[] { "script:src" });
            Assert.Equal(new[] { "1 a:href", "1 area:href", "2 img:src", "3 script:src" }, catalog.LoadUrls().Select(p => p.Type + " " + p.Value));

            // The empty second list must clear the stored img rule, so saving replaces rather than
            // merges.
            catalog.SaveUrls(new[] { "a:href" }, new string[0], new[] { "script:data-src" });
            Assert.Equal(new[] { "1 a:href", "3 script:data-src" }, catalog.LoadUrls().Select(p => p.Type + " " + p.Value));
        }

        [Fact]
        public void PatternKeepsOnlyTagColonAttribute() {
            string[] kept = { "img:src", " link:data-href ", "IMG:SRC" };
            // A leading digit or extra text is rejected too.
            string[] dropped = { "img", "img:", ":src", "img src", "img:src:x", "img:src more", "1img:src" };
            Assert.All(kept, p => Assert.Matches(UrlCatalog.Reg, p));
            Assert.All(dropped, p => Assert.DoesNotMatch(UrlCatalog.Reg, p));
        }
    }
}
