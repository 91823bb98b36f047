/*
 * Tests moving between pages: the drawer opened and closed with home, its menu entries, web pages
 * and the URLs they load, the Back key, and the dialogs asked on the way. Each App starts on a
 * fresh HOME, so tests that press Back or answer dialogs first clear the consent form with
 * AnswerConsent.
 */
using System;
using System.IO;
using Newtonsoft.Json.Linq;
using Xunit;

namespace ArkCalc.Tests
{
    public class DrawerTests
    {
        // A fresh HOME brings the consent form up at start; Back would close it instead of the page.
        static void AnswerConsent(App app)
        {
            // The form is posted to the main thread after start, so show is repeated until the
            // dialog appears; either answer dismisses it.
            app.RunUntil("show", "dialog \"Consent\"");
            app.Run("press negative");
        }

        [Fact]
        public void DrawerSwitchesPageAndBackBringsAWorkingHomePage()
        {
            using var app = new App();
            AnswerConsent(app);
            app.Run("pick sp_string Direwolf", "type lvlenter 100");
            var result = app.Text(Resource.Id.textEffectiveness);

            // home toggles the drawer: the first press opens it, the second closes it.
            Assert.Contains("(drawer open)", app.Run("home", "show"));
            Assert.DoesNotContain("(drawer open)", app.Run("home", "show"));
            var page = app.Run("home", "menu engrams", "show");
            Assert.Contains("screen: engrams", page);
            Assert.Contains("engramsView1 WebView url https://www.tools-site.example/apps/engrams/index.html", page);

            // Back from a drawer page must bring the home page with the language, creature, level
            // and result chosen before.
            var home = app.Run("back", "show");
            Assert.Contains("screen: activity_scrolling", home);
            Assert.Contains("languages_spinner Spinner selected \"en\"", home);
            Assert.Contains("sp_string SpinnerSearch selected \"Direwolf\" items Ankylo | Direwolf | Parasaur", home);
            Assert.Contains("lvlenter EditText \"100\"", home);
            Assert.Equal(result, app.Text(Resource.Id.textEffectiveness));

            // A new pick must still recalculate, so the page came back working, not only redrawn.
            app.Run("pick sp_string Parasaur");
            Assert.NotEqual(result, app.Text(Resource.Id.textEffectiveness));
            Assert.Contains("screen: dinostats", app.Run("menu dinostats", "show"));
        }

        [Fact]
        public void WikiInGermanAsksForTheWikiLanguageFirst()
        {
            using var app = new App();
            AnswerConsent(app);
            app.Run("pick languages_spinner de", "pick sp_string Schattenwolf");
            Assert.Contains("dialog \"Wiki Auswahl\"", app.Run("tap buttonWiki"));
            Assert.Contains("webView WebView url https://wiki.example/de/kreaturen/direwolf", app.Run("press positive", "show"));
        }

        [Fact]
        public void WebPagesLoadTheirUrls()
        {
            using var app = new App();
            // The XBOX patch notes URL is read from the same asset the app loads, so the test
            // follows the data.
            var data = JObject.Parse(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "Assets", "Dinostatsdata.json")));
            var wiki = app.Run("pick sp_string Direwolf", "tap buttonWiki", "show");
            Assert.Contains("webView WebView url https://wiki.example/en/Direwolf_", wiki);
            Assert.DoesNotContain("Wiki Auswahl", wiki);

            Assert.Contains("pathnotesView2 WebView url https://www.tools-site.example/showcase.html", app.Run("menu patchnotes", "show"));
            Assert.Contains("pathnotesView2 WebView url " + data["Patchnotes"]["XBOX"], app.Run("tap btnPatchnotesXBOX", "show"));
        }

        [Fact]
        public void BackOnHomeAsksBeforeEnding()
        {
            using var app = new App();
            AnswerConsent(app);
            // Back only asks; press negative keeps the app running, press positive ends it.
            Assert.Contains("\"Are you sure you want to exit?\"", app.Run("back"));
            app.Run("press negative");
            Assert.False(app.Host.Finished);
            Assert.Contains("screen: activity_main", app.Run("show"));
            app.Run("back", "press positive");
            Assert.True(app.Host.Finished);
        }
    }
}
