// Stand-in for the MarcTron AdMob plugin (MarcTron.Plugin), for running on net10.0: an interstitial is
// requested but never loads, so OnInterstitialLoaded/Opened/Closed are never raised.
using System;

namespace MarcTron.Plugin
{
    public interface IMTAdmob
    {
        bool UserPersonalizedAds { get; set; }
        bool UseRestrictedDataProcessing { get; set; }
        event EventHandler OnInterstitialLoaded;
        event EventHandler OnInterstitialOpened;
        event EventHandler OnInterstitialClosed;
        void LoadInterstitial(string adUnit);
        void ShowInterstitial();
    }

    public static class CrossMTAdmob
    {
        public static IMTAdmob Current { get; } = new MTAdmob();
    }

    sealed class MTAdmob : IMTAdmob
    {
        public bool UserPersonalizedAds { get; set; }
        public bool UseRestrictedDataProcessing { get; set; }
#pragma warning disable CS0067
        public event EventHandler OnInterstitialLoaded;
        public event EventHandler OnInterstitialOpened;
        public event EventHandler OnInterstitialClosed;
#pragma warning restore CS0067

        public void LoadInterstitial(string adUnit)
        {
        }

        // nothing has loaded, so there is nothing to show
        public void ShowInterstitial()
        {
        }
    }
}
