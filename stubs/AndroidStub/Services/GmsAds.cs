// Stand-in for the Google Mobile Ads SDK (Xamarin Google.Android.Gms.Ads), for running on net10.0:
// a banner records what it was asked to do and never receives an ad.
using Context = global::Android.Content.Context;

namespace Google.Android.Gms.Ads
{
    public sealed class AdSize : Java.Lang.Object
    {
        internal readonly int Width;

        AdSize(int width)
        {
            Width = width;
        }

        public static AdSize GetCurrentOrientationAnchoredAdaptiveBannerAdSize(Context context, int width) => new AdSize(width);
    }

    public class AdRequest : Java.Lang.Object
    {
        public class Builder : Java.Lang.Object
        {
            public virtual AdRequest Build() => new AdRequest();
        }
    }

    public class RequestConfiguration : Java.Lang.Object
    {
        public const string MaxAdContentRatingG = "G";
        public const int TagForChildDirectedTreatmentTrue = 1;
        public const int TagForUnderAgeOfConsentTrue = 1;

        internal string MaxAdContentRating;
        internal int TagForChildDirectedTreatment = -1;
        internal int TagForUnderAgeOfConsent = -1;

        public class Builder : Java.Lang.Object
        {
            readonly RequestConfiguration configuration = new RequestConfiguration();

            public virtual Builder SetMaxAdContentRating(string maxAdContentRating)
            {
                configuration.MaxAdContentRating = maxAdContentRating;
                return this;
            }

            public virtual Builder SetTagForChildDirectedTreatment(int tag)
            {
                configuration.TagForChildDirectedTreatment = tag;
                return this;
            }

            public virtual Builder SetTagForUnderAgeOfConsent(int tag)
            {
                configuration.TagForUnderAgeOfConsent = tag;
                return this;
            }

            public virtual RequestConfiguration Build() => configuration;
        }
    }

    public class MobileAds : Java.Lang.Object
    {
        internal static bool Initialized;

        public static RequestConfiguration RequestConfiguration { get; set; }

        public static void Initialize(Context context)
        {
            Initialized = true;
        }
    }

    public abstract class BaseAdView : global::Android.Views.ViewGroup
    {
        // what the banner was last asked to do: "loading" (no ad ever arrives), "paused", "resumed", "destroyed"
        internal string State = "empty";

        protected BaseAdView(Context context) : base(context)
        {
        }

        public string AdUnitId { get; set; }
        public AdSize AdSize { get; set; }

        public virtual void LoadAd(AdRequest adRequest)
        {
            State = "loading";
        }

        public virtual void Pause()
        {
            State = "paused";
        }

        public virtual void Resume()
        {
            State = "resumed";
        }

        public virtual void Destroy()
        {
            State = "destroyed";
        }
    }

    public sealed class AdView : BaseAdView
    {
        public AdView(Context context) : base(context)
        {
        }
    }
}
