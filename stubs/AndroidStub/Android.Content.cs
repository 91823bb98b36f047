// Stand-in for Android's android.content, android.content.pm, android.content.res and android.net
// (Xamarin Android.Content, Android.Content.PM, Android.Content.Res, Android.Net), for running on net10.0.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;
using AndroidStub;

namespace Android.Content
{
    public enum FileCreationMode
    {
        Private = 0
    }

    [Flags]
    public enum ActivityFlags
    {
        NewTask = 268435456
    }

    public interface ISharedPreferences
    {
        string GetString(string key, string defValue);
        int GetInt(string key, int defValue);
        bool GetBoolean(string key, bool defValue);
        ISharedPreferencesEditor Edit();
    }

    public interface ISharedPreferencesEditor
    {
        ISharedPreferencesEditor PutString(string key, string value);
        ISharedPreferencesEditor PutInt(string key, int value);
        ISharedPreferencesEditor PutBoolean(string key, bool value);
        bool Commit();
    }

    public abstract class Context : Java.Lang.Object
    {
        public const string InputMethodService = "input_method";

        public virtual Res.AssetManager Assets => new Res.AssetManager();

        public virtual ISharedPreferences GetSharedPreferences(string name, FileCreationMode mode) => SharedPreferences.Get(name);

        /// <summary>
        /// Any name other than the input method service gives null in this stub, unlike Android,
        /// which gives a system service for each name it knows.
        /// </summary>
        public virtual Java.Lang.Object GetSystemService(string name) =>
            name == InputMethodService ? new Views.InputMethods.InputMethodManager() : null;

        /// <summary>
        /// The intent is only recorded, and no activity starts; Android starts the activity or
        /// throws ActivityNotFoundException when none handles the intent.
        /// </summary>
        public virtual void StartActivity(Intent intent)
        {
            Device.Record("intent: " + intent);
        }
    }

    public class Intent : Java.Lang.Object
    {
        public const string ActionView = "android.intent.action.VIEW";

        readonly string text;

        public Intent(string action, Net.Uri uri)
        {
            text = action + " " + uri;
        }

        // a new task changes nothing for the one activity here
        public virtual Intent AddFlags(ActivityFlags flags) => this;

        public override string ToString() => text;
    }

    public class DialogClickEventArgs : EventArgs
    {
    }

    public class ActivityNotFoundException : Java.Lang.Exception
    {
    }

    // SharedPreferences kept as $HOME/.acalc/shared_prefs/NAME.json; one store per file
    internal sealed class SharedPreferences : Java.Lang.Object, ISharedPreferences
    {
        static readonly Dictionary<string, SharedPreferences> open = new Dictionary<string, SharedPreferences>();
        readonly string file;
        readonly Dictionary<string, object> values = new Dictionary<string, object>();

        internal static SharedPreferences Get(string name)
        {
            var home = Environment.GetEnvironmentVariable("HOME") ?? Environment.GetFolderPath(Environment.SpecialFolder.UserProfile);
            var file = Path.Combine(home, ".acalc", "shared_prefs", name + ".json");
            lock (open)
            {
                if (!open.TryGetValue(file, out var prefs))
                    open[file] = prefs = new SharedPreferences(file);
                return prefs;
            }
        }

        SharedPreferences(string file)
        {
            this.file = file;
            if (!File.Exists(file))
                return;
            // Only strings, whole numbers that fit an int, and booleans are read back, unlike
            // Android's preferences, which also keep longs, floats and string sets.
            foreach (var p in JsonDocument.Parse(File.ReadAllText(file)).RootElement.EnumerateObject())
                values[p.Name] = p.Value.ValueKind switch
                {
                    JsonValueKind.String => p.Value.GetString(),
                    JsonValueKind.Number => p.Value.GetInt32(),
                    _ => p.Value.GetBoolean()
                };
        }

        T Get<T>(string key, T defValue)
        {
            lock (values)
                return values.TryGetValue(key, out var v) ? (T)v : defValue;
        }

        public string GetString(string key, string defValue) => Get(key, defValue);

        public int GetInt(string key, int defValue) => Get(key, defValue);

        public bool GetBoolean(string key, bool defValue) => Get(key, defValue);

        public ISharedPreferencesEditor Edit() => new Editor(this);

        sealed class Editor : Java.Lang.Object, ISharedPreferencesEditor
        {
            readonly SharedPreferences prefs;
            readonly Dictionary<string, object> changes = new Dictionary<string, object>();

            internal Editor(SharedPreferences prefs)
            {
                this.prefs = prefs;
            }

            ISharedPreferencesEditor Put(string key, object value)
            {
                changes[key] = value;
                return this;
            }

            public ISharedPreferencesEditor PutString(string key, string value) => Put(key, value);

            public ISharedPreferencesEditor PutInt(string key, int value) => Put(key, value);

            public ISharedPreferencesEditor PutBoolean(string key, bool value) => Put(key, value);

            /// <summary>
            /// Writes the file at once and gives true; a failed write throws here, where Android's
            /// commit gives false.
            /// </summary>
            public bool Commit()
            {
                lock (prefs.values)
                {
                    foreach (var change in changes)
                        if (change.Value == null)
                            prefs.values.Remove(change.Key);
                        else
                            prefs.values[change.Key] = change.Value;
                    Directory.CreateDirectory(Path.GetDirectoryName(prefs.file));
                    File.WriteAllText(prefs.file, JsonSerializer.Serialize(prefs.values));
                }
                return true;
            }
        }
    }
}

namespace Android.Content.PM
{
    [Flags]
    public enum ConfigChanges
    {
        Orientation = 128,
        ScreenSize = 1024
    }
}

namespace Android.Content.Res
{
    // reads the files that the build copies to <output>/Assets
    public sealed class AssetManager : Java.Lang.Object
    {
        public Stream Open(string fileName) => File.OpenRead(Path.Combine(AppContext.BaseDirectory, "Assets", fileName));
    }
}

namespace Android.Net
{
    public class Uri : Java.Lang.Object
    {
        readonly string text;

        Uri(string text)
        {
            this.text = text;
        }

        public static Uri Parse(string uriString) => new Uri(uriString);

        public override string ToString() => text;
    }
}
