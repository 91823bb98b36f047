using System;
using System.IO;
using System.Threading;
using AndroidStub;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ArkCalc.Tests
{
    /// <summary>The app as the launcher starts it, with its own data folder (HOME).</summary>
    sealed class App : IDisposable
    {
        public readonly string Home;
        public readonly Host Host;

        // Each app refreshes its data on a pool thread that blocks while it retries (up to a minute without the
        // content server), and these pile up over the tests: threads are made at once, not a few a second.
        static App() => ThreadPool.SetMinThreads(200, 200);

        public App(string home = null)
        {
            Home = home ?? Directory.CreateTempSubdirectory("acalc").FullName;
            Environment.SetEnvironmentVariable("HOME", Home);
            Host = Host.Start(typeof(MainActivity).Assembly);
        }

        /// <summary>Starts on a settings file, and any cached data files, as an earlier run or version of the app left them.</summary>
        public static App WithSettings(string json, params (string name, string text)[] files)
        {
            var home = Directory.CreateTempSubdirectory("acalc").FullName;
            Directory.CreateDirectory(Path.Combine(home, ".acalc", "shared_prefs"));
            File.WriteAllText(Path.Combine(home, ".acalc", "shared_prefs", "acalcsettings.json"), json);
            foreach (var (name, text) in files)
                File.WriteAllText(Path.Combine(home, name), text);
            return new App(home);
        }

        public MainActivity Activity => (MainActivity)Host.Activity;

        public string Run(params string[] commands)
        {
            string output = "";
            foreach (var command in commands)
                output = Host.Run(command);
            return output;
        }

        /// <summary>The text of a view of the current page, read on the UI thread.</summary>
        public string Text(int id) => Host.OnUi(() => Activity.FindViewById<Android.Widget.TextView>(id).Text);

        public T View<T>(int id) where T : Android.Views.View => Host.OnUi(() => Activity.FindViewById<T>(id));

        /// <summary>Waits until the condition holds on the UI thread, or fails after the timeout.</summary>
        public void Until(Func<bool> condition, int seconds = 20)
        {
            var end = DateTime.UtcNow.AddSeconds(seconds);
            while (!Host.OnUi(condition))
            {
                Assert.True(DateTime.UtcNow < end, "timed out");
                Thread.Sleep(100);
            }
        }

        /// <summary>Runs the command until what it printed so far contains the text, or fails after the timeout.</summary>
        public void RunUntil(string command, string text, int seconds = 20)
        {
            var end = DateTime.UtcNow.AddSeconds(seconds);
            for (var seen = ""; !seen.Contains(text); seen += Run(command))
                Assert.True(DateTime.UtcNow < end, "timed out");
        }

        public void Dispose() => Host.Dispose();
    }
}
