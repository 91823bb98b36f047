// Stand-in for the AndroidX libraries the app uses (AppCompat activity, action bar, toolbar and dialog; core
// WindowCompat/GravityCompat; DrawerLayout) and the Material NavigationView, for running on net10.0.
using System;
using Android.Content;
using Android.Views;
using Android.Widget;
using AndroidStub;

namespace AndroidX.AppCompat.App
{
    public class ActionBar : Java.Lang.Object
    {
        internal bool HomeAsUp;

        public void SetDisplayHomeAsUpEnabled(bool showHomeAsUp)
        {
            HomeAsUp = showHomeAsUp;
        }

        // the text screen shows no title bar
        public void SetDisplayShowTitleEnabled(bool showTitle)
        {
        }

        public virtual void SetHomeButtonEnabled(bool enabled)
        {
        }

        public virtual void SetHomeAsUpIndicator(int resId)
        {
        }
    }

    public class AppCompatActivity : Android.App.Activity
    {
        ActionBar actionBar;

        public virtual ActionBar SupportActionBar => actionBar;

        public virtual void SetSupportActionBar(Widget.Toolbar toolbar)
        {
            actionBar = toolbar == null ? null : new ActionBar();
        }
    }

    public class AlertDialog : Android.App.Dialog
    {
        public class Builder : DialogBuilder<Builder, AlertDialog>
        {
            public Builder(Context context)
            {
            }
        }
    }
}

namespace AndroidX.AppCompat.Widget
{
    public class Toolbar : ViewGroup
    {
        public Toolbar(Context context) : base(context)
        {
        }
    }
}

namespace AndroidX.Core.View
{
    public static class WindowCompat
    {
        // the text screen has no system bars to draw behind
        public static void SetDecorFitsSystemWindows(Window window, bool decorFitsSystemWindows)
        {
        }

        public static void EnableEdgeToEdge(Window window)
        {
        }
    }

    public static class GravityCompat
    {
        public const int Start = 8388611;
    }
}

namespace AndroidX.DrawerLayout.Widget
{
    public class DrawerLayout : ViewGroup
    {
        internal bool Open;

        public DrawerLayout(Context context) : base(context)
        {
        }

        /// <summary>
        /// Every gravity refers to the same one drawer, and opening or closing it raises no drawer
        /// events, unlike AndroidX, which checks and moves the drawer at the given gravity.
        /// </summary>
        public virtual bool IsDrawerOpen(int drawerGravity) => Open;

        public virtual void CloseDrawer(int gravity)
        {
            Open = false;
        }

        public virtual void OpenDrawer(int gravity)
        {
            Open = true;
        }
    }
}

namespace Google.Android.Material.Navigation
{
    public class NavigationView : FrameLayout
    {
        internal readonly global::Android.Views.Menu Items = new global::Android.Views.Menu();

        public NavigationView(Context context) : base(context)
        {
        }

        public virtual IMenu Menu => Items;

        public event EventHandler<NavigationItemSelectedEventArgs> NavigationItemSelected;

        internal void Select(IMenuItem item)
        {
            NavigationItemSelected?.Invoke(this, new NavigationItemSelectedEventArgs(item));
        }

        public class NavigationItemSelectedEventArgs : EventArgs
        {
            public IMenuItem MenuItem { get; }

            public NavigationItemSelectedEventArgs(IMenuItem menuItem)
            {
                MenuItem = menuItem;
            }
        }
    }
}
