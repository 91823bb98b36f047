// Stand-in for the Xamarin.Essentials members the app uses (Platform, MainThread, Connectivity, DeviceDisplay),
// for running on net10.0.
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.OS;

namespace Xamarin.Essentials
{
    public static class Platform
    {
        /// <summary>
        /// This stub only stores the given activity, while Xamarin.Essentials also registers
        /// lifecycle callbacks, so here CurrentActivity does not follow activities started later.
        /// </summary>
        public static void Init(Activity activity, Bundle bundle)
        {
            CurrentActivity = activity;
        }

        public static Context AppContext => Application.Context;

        public static Activity CurrentActivity { get; internal set; }
    }

    public static class MainThread
    {
        public static void BeginInvokeOnMainThread(Action action)
        {
            Looper.MainLooper.RunOrPost(action);
        }
    }

    public enum NetworkAccess
    {
        Unknown = 0,
        ConstrainedInternet = 3,
        Internet = 4
    }

    public enum ConnectionProfile
    {
    }

    public class ConnectivityChangedEventArgs : EventArgs
    {
        public NetworkAccess NetworkAccess { get; }
        public IEnumerable<ConnectionProfile> ConnectionProfiles { get; }
    }

    public static class Connectivity
    {
#pragma warning disable CS0067 // a device raises it when its network changes; the stand-in's network does not change
        public static event EventHandler<ConnectivityChangedEventArgs> ConnectivityChanged;
#pragma warning restore CS0067
    }

    public readonly struct DisplayInfo
    {
        public double Width { get; }
        public double Density { get; }

        public DisplayInfo(double width, double density)
        {
            Width = width;
            Density = density;
        }
    }

    public static class DeviceDisplay
    {
        // the stand-in device's screen: 1080 px wide at density 2.75 (a common phone)
        public static DisplayInfo MainDisplayInfo => new DisplayInfo(1080, 2.75);
    }
}
