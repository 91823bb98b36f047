// Stand-in for the Google Mobile Ads SDK (Xamarin Google.Android.Gms.Ads), for running on net10.0:
// a banner never receives an ad.
using Context = global::Android.Content.Context;

namespace Google.Android.Gms.Ads
{
    /// <summary>
    /// Builders ignore every setting and return themselves, Build and the adaptive size give empty
    /// objects, and Initialize and the AdView lifecycle calls do nothing.
    /// </summary>
    public sealed class AdSize : Java.Lang.Object
    {
        public static AdSize GetCurrentOrientationAnchoredAdaptiveBannerAdSize(Context context, int width) => new AdSize();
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

        public class Builder : Java.Lang.Object
        {
            public virtual Builder SetMaxAdContentRating(string maxAdContentRating) => this;

            public virtual Builder SetTagForChildDirectedTreatment(int tag) => this;

            public virtual Builder SetTagForUnderAgeOfConsent(int tag) => this;

            public virtual RequestConfiguration Build() => new RequestConfiguration();
        }
    }

    public class MobileAds : Java.Lang.Object
    {
        public static RequestConfiguration RequestConfiguration { get; set; }

        public static void Initialize(Context context)
        {
        }
    }

    public sealed class AdView : global::Android.Views.ViewGroup
    {
        public AdView(Context context) : base(context)
        {
        }

        public string AdUnitId { get; set; }
        public AdSize AdSize { get; set; }

        // no ad ever arrives
        public void LoadAd(AdRequest adRequest)
        {
        }

        public void Pause()
        {
        }

        public void Resume()
        {
        }

        public void Destroy()
        {
        }
    }
}
