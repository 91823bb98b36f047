// Stand-in for Android's android.view and android.view.inputmethod (Xamarin Android.Views,
// Android.Views.InputMethods), for running on net10.0.
using System;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using Android.Content;
using Android.Graphics;
using Android.OS;

namespace Android.Views
{
    public enum ViewStates
    {
        Visible = 0,
        Gone = 8
    }

    public enum KeyEventActions
    {
        Down = 0,
        Up = 1
    }

    public enum Keycode
    {
        Enter = 66
    }

    public class KeyEvent : Java.Lang.Object
    {
        public KeyEventActions Action { get; }

        public KeyEvent(KeyEventActions action)
        {
            Action = action;
        }
    }

    public class Window : Java.Lang.Object
    {
    }

    public interface IMenu
    {
        IMenuItem GetItem(int index);
    }

    public interface IMenuItem
    {
        int ItemId { get; }
        IMenuItem SetChecked(bool @checked);
        IMenuItem SetVisible(bool visible);
        IMenuItem SetTitle(Java.Lang.ICharSequence title);
    }

    public static class IMenuItemExtensions
    {
        public static IMenuItem SetTitle(this IMenuItem self, string title) => self.SetTitle(new Text.SpannableString(title));
    }

    internal sealed class Menu : Java.Lang.Object, IMenu
    {
        internal readonly System.Collections.Generic.List<MenuItem> Items = new System.Collections.Generic.List<MenuItem>();

        public IMenuItem GetItem(int index) => Items[index];
    }

    internal sealed class MenuItem : Java.Lang.Object, IMenuItem
    {
        internal string Title;
        internal bool Visible = true;

        internal MenuItem(int id, string title)
        {
            ItemId = id;
            Title = title;
        }

        public int ItemId { get; }

        // the checked mark is not shown on the text screen
        public IMenuItem SetChecked(bool @checked) => this;

        public IMenuItem SetVisible(bool visible)
        {
            Visible = visible;
            return this;
        }

        public IMenuItem SetTitle(Java.Lang.ICharSequence title)
        {
            Title = title?.ToString();
            return this;
        }
    }

    public class View : Java.Lang.Object
    {
        sealed class Token : Java.Lang.Object, IBinder
        {
        }

        static readonly Token windowToken = new Token();
        internal static View Focused;

        internal readonly Context context;
        internal int Id;
        internal string OnClick;
        internal string Background;

        public View(Context context)
        {
            this.context = context;
        }

        ViewStates visibility;

        public virtual ViewStates Visibility
        {
            get => visibility;
            set
            {
                // a gone view that is shown is laid out in the next layout pass
                if (visibility == ViewStates.Gone && value != ViewStates.Gone)
                    (context as Android.App.Activity)?.RequestLayout();
                visibility = value;
            }
        }
        public virtual bool Enabled { get; set; } = true;
        public virtual bool Selected { get; set; }
        /// <summary>
        /// Only this exact view counts as focused, unlike Android, where a group also has focus
        /// when one of its descendants holds it.
        /// </summary>
        public virtual bool HasFocus => Focused == this;
        /// <summary>
        /// Every view gives the same non-null token, where Android gives null for a view that is
        /// not attached to a window.
        /// </summary>
        public IBinder WindowToken => windowToken;

        // no layout pass runs here, so no view has a measured width
        public int Width => 0;

        public event EventHandler<KeyEventArgs> KeyPress;

        /// <summary>
        /// Focus moves to any view and the call always gives true, unlike Android, which gives
        /// false for a view that cannot take focus or is not visible.
        /// </summary>
        public bool RequestFocus()
        {
            Focused = this;
            return true;
        }

        /// <summary>
        /// The colour is dropped, and Background is left as it was, unlike Android, which sets the
        /// view's background.
        /// </summary>
        public virtual void SetBackgroundColor(Color color)
        {
        }

        public virtual void SetBackgroundResource(int resid)
        {
            Background = AndroidStub.ResourceTable.Name("Drawable", resid);
        }

        public View FindViewById(int id) => Find(id);

        internal virtual View Find(int id) => Id == id ? this : null;

        // a key as the keyboard delivers it: down, then up
        internal void PressKey(Keycode code)
        {
            foreach (var action in new[] { KeyEventActions.Down, KeyEventActions.Up })
                KeyPress?.Invoke(this, new KeyEventArgs(code, new KeyEvent(action)));
        }

        // a tap: the layout's android:onClick names the [Export] method of the activity
        internal virtual void PerformClick()
        {
            if (OnClick == null)
                return;
            var method = context.GetType().GetMethods(BindingFlags.Public | BindingFlags.Instance)
                .First(m => m.GetCustomAttribute<Java.Interop.ExportAttribute>()?.Name == OnClick);
            try
            {
                method.Invoke(context, new object[] { this });
            }
            catch (TargetInvocationException e)
            {
                ExceptionDispatchInfo.Capture(e.InnerException).Throw();
            }
        }

        public class KeyEventArgs : EventArgs
        {
            public bool Handled { get; set; }
            public KeyEvent Event { get; }
            public Keycode KeyCode { get; }

            public KeyEventArgs(Keycode keyCode, KeyEvent e)
            {
                KeyCode = keyCode;
                Event = e;
            }
        }
    }

    public class ViewGroup : View
    {
        internal View[] Children = new View[0];

        public ViewGroup(Context context) : base(context)
        {
        }

        public virtual void AddView(View child)
        {
            Children = Children.Append(child).ToArray();
        }

        public virtual void RemoveAllViews()
        {
            Children = new View[0];
        }

        internal override View Find(int id) => base.Find(id) ?? Children.Select(c => c.Find(id)).FirstOrDefault(v => v != null);
    }
}

namespace Android.Views.InputMethods
{
    public enum HideSoftInputFlags
    {
        None = 0
    }

    public sealed class InputMethodManager : Java.Lang.Object
    {
        // the keyboard belongs to the focused field; hiding it leaves the focus where it is
        public bool HideSoftInputFromWindow(IBinder windowToken, HideSoftInputFlags flags) => windowToken != null;
    }
}
