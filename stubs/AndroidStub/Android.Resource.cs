// Stand-in for the Android framework's resource ids (Xamarin Android.Resource), for running on net10.0.
namespace Android
{
    public sealed class Resource
    {
        public sealed class Layout
        {
            public const int SimpleSpinnerItem = 17367048;
            public const int SimpleSpinnerDropDownItem = 17367049;
        }
    }
}
