// Stand-in for Android's android.app (Xamarin Android.App): Activity with its lifecycle, Application, AlertDialog.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Views;
using AndroidStub;

namespace Android.App
{
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ActivityAttribute : Attribute
    {
        public ConfigChanges ConfigurationChanges { get; set; }
        public string Label { get; set; }
        public bool MainLauncher { get; set; }
        public string Icon { get; set; }
        public string Theme { get; set; }
    }

    public class Activity : Context
    {
        readonly Window window = new Window();
        internal View ContentView;
        internal string ContentLayout;
        internal bool IsFinished, Resumed, Closed;
        bool layoutPosted;
        // the UI thread the activity was started on; work posted after it ended is dropped
        readonly Looper looper = Looper.MainLooper;

        protected virtual void OnCreate(Bundle savedInstanceState)
        {
            Xamarin.Essentials.Platform.CurrentActivity = this;
        }

        protected virtual void OnResume()
        {
            Resumed = true;
        }

        protected virtual void OnPause()
        {
            Resumed = false;
        }

        protected virtual void OnDestroy()
        {
            Closed = true;
        }

        public virtual void OnBackPressed()
        {
            Finish();
        }

        public virtual bool OnOptionsItemSelected(IMenuItem item) => false;

        public virtual Window Window => window;

        // replaces the whole view tree; the focus goes with it
        public virtual void SetContentView(int layoutResID)
        {
            ContentView = Inflater.Inflate(this, layoutResID);
            ContentLayout = ResourceTable.Name("Layout", layoutResID);
            View.Focused = null;
        }

        // callable from any thread: only looks the view up in the current tree
        public virtual View FindViewById(int id) => ContentView?.Find(id);

        public T FindViewById<T>(int id) where T : View => (T)FindViewById(id);

        // as a device's next layout pass after the current UI work: the adapter views whose selection
        // changed get their ItemSelected in the order of the view tree; a gone view is not laid out
        // and waits until it is shown
        internal void RequestLayout()
        {
            if (layoutPosted)
                return;
            layoutPosted = true;
            looper.Post(() =>
            {
                layoutPosted = false;
                foreach (var view in LaidOut(ContentView).OfType<Android.Widget.AdapterView>().ToList())
                    view.NotifySelection();
            });
        }

        static IEnumerable<View> LaidOut(View view) => view == null || view.Visibility == ViewStates.Gone ? Enumerable.Empty<View>()
            : new[] { view }.Concat((view as ViewGroup)?.Children.SelectMany(LaidOut) ?? Enumerable.Empty<View>());

        public void RunOnUiThread(Action action)
        {
            looper.RunOrPost(action);
        }

        public virtual void Finish()
        {
            IsFinished = true;
            looper.Post(Close);
        }

        internal void Start()
        {
            OnCreate(null);
            OnResume();
        }

        internal void Close()
        {
            if (Closed)
                return;
            if (Resumed)
                OnPause();
            OnDestroy();
            Closed = true;
        }
    }

    public class Application : Context
    {
        static Application app;

        public static Context Context => app ??= new Application();
    }

    public class Dialog : Java.Lang.Object
    {
        // the dialogs on screen, the last one on top
        internal static readonly List<Dialog> Open = new List<Dialog>();
        internal string Title, Message;
        internal readonly SortedDictionary<int, (string Text, EventHandler<DialogClickEventArgs> Handler)> Buttons =
            new SortedDictionary<int, (string, EventHandler<DialogClickEventArgs>)>();

        internal void Show()
        {
            Open.Add(this);
        }

        // a button press: the dialog closes and the button's handler runs
        internal void Press(int which)
        {
            Open.Remove(this);
            Buttons[which].Handler?.Invoke(this, new DialogClickEventArgs());
        }
    }

    public class AlertDialog : Dialog
    {
        public class Builder : DialogBuilder<Builder, AlertDialog>
        {
            public Builder(Context context)
            {
            }
        }
    }
}

namespace AndroidStub
{
    // the builder both AlertDialog kinds share; Show() returns at once, the dialog stays until a button is pressed
    public abstract class DialogBuilder<TBuilder, TDialog> : Java.Lang.Object
        where TBuilder : DialogBuilder<TBuilder, TDialog> where TDialog : Android.App.Dialog, new()
    {
        internal const int Positive = -1, Negative = -2, Neutral = -3;
        readonly TDialog dialog = new TDialog();

        public virtual TBuilder SetTitle(string title)
        {
            dialog.Title = title;
            return (TBuilder)this;
        }

        public virtual TBuilder SetMessage(string message)
        {
            dialog.Message = message;
            return (TBuilder)this;
        }

        TBuilder SetButton(int which, string text, EventHandler<DialogClickEventArgs> handler)
        {
            dialog.Buttons[which] = (text, handler);
            return (TBuilder)this;
        }

        public virtual TBuilder SetPositiveButton(string text, EventHandler<DialogClickEventArgs> handler) => SetButton(Positive, text, handler);

        public virtual TBuilder SetNegativeButton(string text, EventHandler<DialogClickEventArgs> handler) => SetButton(Negative, text, handler);

        public virtual TDialog Show()
        {
            dialog.Show();
            return dialog;
        }
    }
}
