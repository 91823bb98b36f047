// Stand-in for the device's user: starts the app's launcher activity on a UI thread, carries out the commands a
// user would give (tap, type, pick, menu, home, back, dialog buttons, waiting) and tells what the screen shows.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using Android.App;
using Android.OS;
using Android.Views;
using Android.Webkit;
using Android.Widget;
using AndroidX.AppCompat.App;
using AndroidX.DrawerLayout.Widget;
using Google.Android.Material.Navigation;
using ProgressBars;
using SearchableSpinner.Droid.Controls;

namespace AndroidStub
{
    /// <summary>
    /// Drives an app the way a user would, from a console. The constructor loads the app's resource
    /// ids and clears what an earlier run left behind (recorded events, open dialogs, focus). It
    /// then installs a new main Looper, starts the MainLauncher activity on it and lets the looper
    /// settle. Run carries out one command on the UI thread through OnUi, settles the looper again
    /// and returns the command's reply, the whole screen for show or else any newly opened dialog,
    /// and the recorded device events. OnUi posts to the looper and blocks until the work is done,
    /// rethrowing any exception on the caller's thread. When already on the looper's thread it
    /// calls directly, so it never waits on itself.
    /// </summary>
    public sealed class Host : IDisposable
    {
        const int HomeItemId = 16908332;
        readonly Looper looper;
        Dialog lastDialog;
        bool disposed;

        public Activity Activity { get; }
        public bool Finished => Activity.IsFinished;

        Host(Assembly app)
        {
            ResourceTable.Load(app);
            Device.TakeEvents();
            Dialog.Open.Clear();
            View.Focused = null;
            looper = Looper.MainLooper = new Looper();
            looper.Error = e => Device.Record("error: " + Describe(e));
            var launcher = app.GetTypes().First(t => t.GetCustomAttribute<ActivityAttribute>()?.MainLauncher == true);
            Activity = OnUi(() =>
            {
                var activity = (Activity)Activator.CreateInstance(launcher);
                activity.Start();
                return activity;
            });
            // the creature tables load on background tasks and come back to the UI thread
            looper.Settle(1500, 30000);
        }

        // starts the [Activity(MainLauncher = true)] class: OnCreate(null), OnResume, then the UI work they queued
        public static Host Start(Assembly app) => new Host(app);

        public T OnUi<T>(Func<T> f)
        {
            if (looper.IsCurrentThread)
                return f();
            T result = default;
            ExceptionDispatchInfo error = null;
            using var done = new ManualResetEventSlim();
            looper.Post(() =>
            {
                try
                {
                    result = f();
                }
                catch (Exception e)
                {
                    error = ExceptionDispatchInfo.Capture(e);
                }
                done.Set();
            });
            done.Wait();
            error?.Throw();
            return result;
        }

        public void OnUi(Action a) => OnUi(() =>
        {
            a();
            return true;
        });

        // one launcher command; returns what the launcher prints for it
        public string Run(string command)
        {
            var words = command.Trim().Split(' ', 3, StringSplitOptions.RemoveEmptyEntries);
            var verb = words.Length > 0 ? words[0] : "";
            var lines = new List<string>();
            try
            {
                if (verb == "wait")
                    Thread.Sleep(TimeSpan.FromSeconds(double.Parse(Arg(words, 1), System.Globalization.CultureInfo.InvariantCulture)));
                else if (verb != "show")
                    lines.Add(OnUi(() => Execute(verb, words)));
            }
            catch (Refusal r)
            {
                lines.Add(r.Message);
            }
            catch (Exception e)
            {
                lines.Add("error: " + Describe(e));
            }
            looper.Settle(300, 20000);
            if (!Finished)
                lines.AddRange(OnUi(() => verb == "show" ? Screen() : NewDialog().ToList()));
            lines.AddRange(Device.TakeEvents());
            if (Finished)
                lines.Add("app finished");
            return string.Join("\n", lines.Where(l => l != null));
        }

        static string Arg(string[] words, int i) => words.Length > i ? words[i] : throw new Refusal("missing argument");

        static string Describe(Exception e) =>
            e.GetType().Name + ": " + e.Message + (e.TargetSite == null ? "" : " (in " + e.TargetSite.DeclaringType?.Name + "." + e.TargetSite.Name + ")");

        string Execute(string verb, string[] words)
        {
            switch (verb)
            {
                case "tap":
                    return Tap(ShownView(Arg(words, 1)));
                case "type":
                    var field = ShownView(Arg(words, 1)) as EditText ?? throw new Refusal(words[1] + " takes no text");
                    if (!field.Enabled)
                        return "disabled";
                    field.RequestFocus();
                    field.Text = words.Length > 2 ? words[2] : "";
                    field.PressKey(Keycode.Enter);
                    return null;
                case "pick":
                    return Pick(ShownView(Arg(words, 1)) as Spinner ?? throw new Refusal(words[1] + " is no spinner"), Arg(words, 2));
                case "menu":
                    var nav = Views(Activity.ContentView, false).OfType<NavigationView>().FirstOrDefault() ?? throw new Refusal("no navigation menu");
                    var item = nav.Items.Items.FirstOrDefault(i => i.Visible && ResourceTable.Name("Id", i.ItemId) == Arg(words, 1))
                        ?? throw new Refusal("no menu item " + words[1]);
                    nav.Select(item);
                    return null;
                case "home":
                    if ((Activity as AppCompatActivity)?.SupportActionBar?.HomeAsUp != true)
                        return "no home button";
                    Activity.OnOptionsItemSelected(new MenuItem(HomeItemId, "home"));
                    return null;
                case "back":
                    return Back();
                case "press":
                    var dialog = Dialog.Open.LastOrDefault() ?? throw new Refusal("no dialog");
                    // "positive" gives 1 and is pressed as -1, the value Android uses for
                    // DialogInterface.BUTTON_POSITIVE; "negative" and "neutral" likewise give -2
                    // and -3, and an unknown word gives -1, which is refused.
                    var which = Array.IndexOf(new[] { "", "positive", "negative", "neutral" }, Arg(words, 1));
                    if (which < 1 || !dialog.Buttons.ContainsKey(-which))
                        return "no " + words[1] + " button";
                    dialog.Press(-which);
                    return null;
                case "quit":
                    Activity.Finish();
                    return null;
                default:
                    return "commands: show, tap ID, type ID TEXT, pick ID ITEM, menu ITEM, home, back, press positive|negative|neutral, wait SECONDS, quit";
            }
        }

        static string Tap(View view)
        {
            if (!view.Enabled)
                return "disabled";
            if (view is EditText)
                view.RequestFocus();
            else if (view.OnClick == null && !(view is CheckBox))
                return "nothing happens";
            view.PerformClick();
            return null;
        }

        static string Pick(Spinner spinner, string text)
        {
            if (!spinner.Enabled)
                return "disabled";
            var items = Items(spinner);
            var i = items.FindIndex(s => s == text);
            if (i < 0)
                i = items.FindIndex(s => string.Equals(s, text, StringComparison.OrdinalIgnoreCase));
            if (i < 0)
                return "no item " + text;
            if (spinner is SpinnerSearch search)
                search.SetSelected(i);
            else
                spinner.SetSelection(i);
            return null;
        }

        // Back closes an open dialog, then an open drawer, and otherwise goes to the activity
        string Back()
        {
            var dialog = Dialog.Open.LastOrDefault();
            var drawer = Views(Activity.ContentView, false).OfType<DrawerLayout>().FirstOrDefault(d => d.Open);
            if (dialog != null)
                Dialog.Open.Remove(dialog);
            else if (drawer != null)
                drawer.Open = false;
            else
                Activity.OnBackPressed();
            return null;
        }

        View ShownView(string idName)
        {
            // a view without an id is named by its android:onClick handler
            if (!ResourceTable.Has("Id", idName))
                return Views(Activity.ContentView, true).FirstOrDefault(v => v.OnClick == idName) ?? throw new Refusal("no id " + idName);
            var id = ResourceTable.Value("Id", idName);
            return Views(Activity.ContentView, true).FirstOrDefault(v => v.Id == id) ?? throw new Refusal(idName + " is not on screen");
        }

        // the views of a tree in order; shownOnly skips views inside a hidden parent and a closed drawer
        static IEnumerable<View> Views(View view, bool shownOnly, View parent = null)
        {
            // With shownOnly, a view that is not Visible ends the walk for its whole subtree, and
            // a NavigationView under a closed DrawerLayout is skipped.
            if (view == null || shownOnly && (view.Visibility != ViewStates.Visible || parent is DrawerLayout d && !d.Open && view is NavigationView))
                yield break;
            yield return view;
            if (view is ViewGroup group && !(view is WebView))
                foreach (var child in group.Children)
                    foreach (var v in Views(child, shownOnly, view))
                        yield return v;
        }

        static List<string> Items(Spinner spinner)
        {
            if (spinner is SpinnerSearch search)
                return search.Items?.Select(i => i.Name).ToList() ?? new List<string>();
            var adapter = spinner.Adapter;
            return Enumerable.Range(0, adapter?.Count ?? 0).Select(i => adapter.GetItem(i).ToString()).ToList();
        }

        List<string> Screen()
        {
            var lines = new List<string> { "screen: " + Activity.ContentLayout };
            foreach (var view in Views(Activity.ContentView, true))
            {
                var line = Line(view);
                if (line != null)
                    lines.Add(line);
                if (view is NavigationView nav)
                    lines.AddRange(nav.Items.Items.Where(i => i.Visible).Select(i => "  menu " + ResourceTable.Name("Id", i.ItemId) + " \"" + i.Title + "\""));
            }
            lastDialog = null;
            lines.AddRange(NewDialog());
            return lines;
        }

        // one line for a view with an id or something to show: id, kind, text, colours and state
        static string Line(View view)
        {
            var parts = new List<string>();
            switch (view)
            {
                case CheckBox box:
                    parts.Add((box.Checked ? "[x] " : "[ ] ") + Quote(box.Text));
                    break;
                case TextView text:
                    parts.Add(text.Text == "" && text.Hint != null ? "hint " + Quote(text.Hint) : Quote(text.Text));
                    break;
                case SpinnerSearch search:
                    parts.Add("selected " + Quote(search.GetSelectedItem()?.Name));
                    parts.Add("items " + string.Join(" | ", Items(search)));
                    break;
                case Spinner spinner:
                    var items = Items(spinner);
                    parts.Add("selected " + Quote(spinner.SelectedItemPosition >= 0 && spinner.SelectedItemPosition < items.Count ? items[spinner.SelectedItemPosition] : null));
                    parts.Add("items " + string.Join(" | ", items));
                    break;
                case ImageView image when image.Source != null:
                    parts.Add("image " + image.Source);
                    break;
                case WebView web:
                    parts.Add("url " + (web.Url ?? "none"));
                    break;
                case NumberProgressBar bar:
                    parts.Add("progress " + bar.Progress + "/" + bar.Max);
                    break;
                case RatingBar rating:
                    parts.Add("rating " + rating.Rating);
                    break;
                case NavigationView _:
                    parts.Add("(drawer open)");
                    break;
            }
            if (view is TextView { TextColor: not null } coloured)
                parts.Add("color " + coloured.TextColor);
            if (view is ImageView { ColorFilter: not null } tinted)
                parts.Add("tint " + tinted.ColorFilter);
            if (view.Background != null)
                parts.Add("background " + view.Background);
            if (!view.Enabled)
                parts.Add("(disabled)");
            if (view.HasFocus)
                parts.Add("(focused)");
            // A view without an id is left out when its first part is empty quoted text or when it
            // is an image, so only named or meaningful views are listed.
            if (parts.Count == 0 || view.Id == 0 && (parts[0] == "\"\"" || view is ImageView))
                return null;
            return (view.Id == 0 ? view.OnClick ?? "-" : ResourceTable.Name("Id", view.Id)) + " " + view.GetType().Name + (parts.Count > 0 ? " " + string.Join(" ", parts) : "");
        }

        static string Quote(string s) => s == null ? "none" : "\"" + s.Replace("\n", "\\n") + "\"";

        // the dialog on top, once after it opened (and on every show)
        IEnumerable<string> NewDialog()
        {
            var dialog = Dialog.Open.LastOrDefault();
            if (dialog == null || dialog == lastDialog)
                yield break;
            lastDialog = dialog;
            yield return "dialog " + Quote(dialog.Title) + ": " + Quote(dialog.Message);
            var names = new Dictionary<int, string> { [-1] = "positive", [-2] = "negative", [-3] = "neutral" };
            yield return "  buttons: " + string.Join(", ", dialog.Buttons.Reverse().Select(b => names[b.Key] + " " + Quote(b.Value.Text)));
        }

        // a command the screen cannot carry out (no such view, item or button)
        sealed class Refusal : Exception
        {
            public Refusal(string message) : base(message)
            {
            }
        }

        // ends the UI thread; the activity is paused and destroyed unless it already finished
        public void Dispose()
        {
            if (disposed)
                return;
            disposed = true;
            try
            {
                OnUi(Activity.Close);
            }
            finally
            {
                looper.Quit();
            }
        }
    }
}
