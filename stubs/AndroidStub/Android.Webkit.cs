// Stand-in for Android's android.webkit (Xamarin Android.Webkit), for running on net10.0: a WebView renders
// nothing here; it keeps the URL it was asked to load.
using Android.Content;
using Android.Views;

namespace Android.Webkit
{
    public enum CacheModes
    {
        CacheElseNetwork = 1,
        NoCache = 2
    }

    public class WebViewClient : Java.Lang.Object
    {
        // asked when a link in the page is followed; false lets the WebView load it
        public virtual bool ShouldOverrideUrlLoading(WebView view, string url) => false;
    }

    public class WebSettings : Java.Lang.Object
    {
        public bool JavaScriptEnabled { get; set; }
        public bool DomStorageEnabled { get; set; }
        public bool BuiltInZoomControls { get; set; }
        public bool LoadWithOverviewMode { get; set; }
        public bool UseWideViewPort { get; set; }
        public CacheModes CacheMode { get; set; }
        public ZoomDensity DefaultZoom { get; set; }

        public void SetSupportZoom(bool support)
        {
        }

        public sealed class ZoomDensity : Java.Lang.Object
        {
            public static ZoomDensity Far { get; } = new ZoomDensity();
            public static ZoomDensity Medium { get; } = new ZoomDensity();
            public static ZoomDensity Close { get; } = new ZoomDensity();
        }
    }

    public class WebView : ViewGroup
    {
        internal string Url;

        public WebView(Context context) : base(context)
        {
        }

        public virtual WebSettings Settings { get; } = new WebSettings();

        public virtual void ClearCache(bool includeDiskFiles)
        {
        }

        public virtual void SetWebViewClient(WebViewClient client)
        {
        }

        public virtual void LoadUrl(string url)
        {
            Url = url;
        }

        public virtual void SetInitialScale(int scaleInPercent)
        {
        }
    }

    public class CookieManager : Java.Lang.Object
    {
        public static CookieManager Instance { get; } = new CookieManager();

        public void SetAcceptCookie(bool accept)
        {
        }
    }
}
