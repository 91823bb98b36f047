/*
 * Runs the app against a local content server and checks what it does with fetched data: the
 * creature cache, the message of the day per language, the update check and a version-text
 * gesture. Content copies the bundled www folder into a temp folder and starts the server on it.
 * It then points the default proxies of HttpClient and WebRequest at the server. Dispose puts the
 * earlier proxies back and stops the server. Tests change served files through the indexer before
 * or while an app runs.
 */
using System;
using System.IO;
using System.Net;
using System.Linq;
using System.Net.Http;
using Newtonsoft.Json.Linq;
using SearchableSpinner.Droid.Controls;
using Xunit;

namespace ArkCalc.Tests
{
    /// <summary>The stand-in content server on loopback, serving a copy of its www folder; while it runs the
    /// app's HTTP clients go through it as through an https_proxy (the CA path is SSL_CERT_FILE in online.runsettings).</summary>
    sealed class Content : IDisposable
    {
        /// <summary>
        /// Each instance gets a fresh temp folder, so writes through the indexer never touch the
        /// bundled copy in the test output.
        /// </summary>
        public readonly string Www = Directory.CreateTempSubdirectory("www").FullName;
        readonly ContentServer.Server server;
        /// <summary>
        /// Captured at field initialisation, before the constructor replaces them, so Dispose can
        /// restore the proxies in force beforehand.
        /// </summary>
        readonly IWebProxy proxy = HttpClient.DefaultProxy, webProxy = WebRequest.DefaultWebProxy;

        public Content()
        {
            var www = Path.Combine(AppContext.BaseDirectory, "www");
            foreach (var file in Directory.GetFiles(www, "*", SearchOption.AllDirectories))
            {
                var copy = Path.Combine(Www, Path.GetRelativePath(www, file));
                Directory.CreateDirectory(Path.GetDirectoryName(copy));
                File.Copy(file, copy);
            }
            // The proxy below is built from the port the started server reports, so it has to
            // follow this call.
            server = ContentServer.Server.Start(Www, 0, "contentserver-ca.pem");
            HttpClient.DefaultProxy = WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:" + server.Port);
        }

        /// <summary>
        /// Paths are relative to Www; the getter throws for a missing file as File.ReadAllText
        /// does.
        /// </summary>
        public string this[string file]
        {
            get => File.ReadAllText(Path.Combine(Www, file));
            set => File.WriteAllText(Path.Combine(Www, file), value);
        }

        public void Dispose()
        {
            // Restoring the proxies keeps apps started later from routing to a server that is
            // about to stop.
            HttpClient.DefaultProxy = proxy;
            WebRequest.DefaultWebProxy = webProxy;
            server.Dispose();
        }
    }

    public class OnlineTests
    {
        // Earlier tests' apps still refresh in the background, into the current HOME and, while it runs, from the
        // server (the app's HttpClient is static): the server runs only for the first start's refresh, and the
        // cache counts as written when it has been whole and untouched for a second after the version showed.
        [Fact]
        public void RefreshWritesTheCacheAndTheNextStartShowsTheServersCreature()
        {
            string home;
            using (var content = new Content())
            using (var app = new App())
            {
                home = app.Home;
                // The version text changes to the server's data version once the first refresh has
                // been applied.
                app.Until(() => app.Text(Resource.Id.VersionText) == "Server data 2 (5.0)");
                var shown = DateTime.UtcNow;
                var cache = new[] { "Dinoarray.txt", "Dinodata.txt", "Dinostatsdata.txt" }.Select(f => Path.Combine(home, f));
                // Each cache file must exist and parse to a non-empty JSON object. More than a
                // second must also have passed since both its last write and the moment the
                // version showed. Until gets a longer limit of 10 here.
                app.Until(() => cache.All(f => File.Exists(f) && DateTime.UtcNow - new[] { File.GetLastWriteTimeUtc(f), shown }.Max() > TimeSpan.FromSeconds(1)
                    && JObject.Parse(File.ReadAllText(f)).Count > 0), 10);
            }
            // This start runs with no server, so the fourth creature can only come from the cache
            // written above; the bundled list has three.
            using var again = new App(home);
            Assert.Equal(4, again.View<SpinnerSearch>(Resource.Id.sp_string).Items.Count);
        }

        [Fact]
        public void MessageOfTheDayFollowsTheLanguageAndStarsSwitchStatsToTheWeb()
        {
            using var content = new Content();
            // The part before "++" goes to the message view and the part after it to the update
            // info view. The trailing "***" makes the dinostats menu open the web stats page,
            // newdinostats.
            content["apps/update/new/message_en.html"] = "Hello from the server++Stats are on the web ***";
            // The German text is taken from the served file itself, so the expected strings follow
            // whatever the www folder holds.
            var german = content["apps/update/new/message_de.html"].Split("++");
            using var app = new App();
            app.Until(() => app.Text(Resource.Id.textView10) == "Hello from the server");
            app.Run("pick languages_spinner de");
            app.Until(() => app.Text(Resource.Id.textView10) == german[0] && app.Text(Resource.Id.txtInfoUpdate) == german[1]);
            Assert.Contains("screen: newdinostats", app.Run("menu dinostats", "show"));
        }

        [Fact]
        public void UpdateCheckHidesThePageOnlyForAHigherVersion()
        {
            using var content = new Content();
            content["apps/update/new/message_en.html"] = "0000++";
            // The served version decides the outcome: 2 gives the no-update toast and keeps the
            // home page. Raised to 3 below, it hides the drawer layout and shows the
            // unsupported-app dialog.
            content["apps/update/version.html"] = "2";
            using (var app = new App())
            {
                app.RunUntil("wait 0.1", "toast: no update found");
                Assert.Contains("sp_string", app.Run("show"));
            }
            content["apps/update/version.html"] = "3";
            using var updated = new App();
            updated.Until(() => updated.View<Android.Views.View>(Resource.Id.drawerlayout).Visibility == Android.Views.ViewStates.Gone);
            var screen = updated.Run("show");
            Assert.DoesNotContain("sp_string", screen);
            Assert.Contains("dialog \"You want more informations?\": \"The old A-Calc app is no longer supported, thanks.\"", screen);
            // The dialog's positive button sends a view intent for the download page.
            Assert.Contains("intent: android.intent.action.VIEW https://updates.example/apps/update/download.html", updated.Run("press positive"));
        }

        [Fact]
        public void VersionText1337StepsThePicker()
        {
            using var app = new App();
            // This test starts no Content. Once the version text is 1337, each tap moves the
            // creature picker one step: Direwolf, Parasaur, then back round to Ankylo.
            Assert.Contains("selected \"Direwolf\"", app.Run("type txtVersion 1337", "tap txtVersion", "show"));
            Assert.Contains("selected \"Parasaur\"", app.Run("tap txtVersion", "show"));
            Assert.Contains("selected \"Ankylo\"", app.Run("tap txtVersion", "show"));
        }
    }
}
