/*
 * Builds several screens and helpers of the main activity: per-creature rating bars and pictures,
 * an in-app wiki page, banner and interstitial ads, a store rating prompt and a downloaded message
 * of the day. Most methods take the current creature name from dinoname (or dinonameDinoStat), cut
 * off its first 17 characters and use the rest as a JSON key or as part of an image or wiki
 * address. The ad loaders share the flags rightPlace, isOverAge, isNonPersonalizedAds, AdisLoaded
 * and onead, so the order in which these are set decides whether ads show at all. Almost every
 * step sits in an empty catch, so bad data or a missing view leaves the screen as it was rather
 * than failing.
 */
using Android.Content;
using Android.Views;
using Android.Webkit;
using Android.Widget;
using AndroidX.AppCompat.App;
using SearchableSpinner.Droid.Controls;
using System;
using System.Text;
using System.Threading.Tasks;
using Xamarin.Essentials;
using Newtonsoft.Json.Linq;
using System.Threading;
using Bumptech.Glide;
using Bumptech.Glide.Request;
using Google.Android.Gms.Ads;
using MarcTron.Plugin;
using System.Net;

namespace ArkCalc
{
    public partial class MainActivity : AppCompatActivity
    {
        /// <summary>
        /// Fills the auto-gather section for the active creature. It hides all three image and
        /// rating pairs and the text first, so a failure anywhere later leaves the whole section
        /// hidden rather than half filled.
        /// </summary>
        public void gathering()
        {
            ImageView imageView = (ImageView)FindViewById(Resource.Id.imgAutoGatherCelling);

            ImageView imageView2 = (ImageView)FindViewById(Resource.Id.imgAutoGatherFloor);
            ImageView imageView3 = (ImageView)FindViewById(Resource.Id.imgAutoGatherWall);
            RatingBar ratingBar = (RatingBar)FindViewById(Resource.Id.ratingBarAutoGatherCelling);
            RatingBar ratingBar2 = (RatingBar)FindViewById(Resource.Id.ratingBarAutoGatherFloor);
            RatingBar ratingBar3 = (RatingBar)FindViewById(Resource.Id.ratingBarAutoGatherWall);
            TextView autoGatherText = (TextView)FindViewById(Resource.Id.txtratingBarAutoGather);

            imageView.Visibility = ViewStates.Gone;
            ratingBar.Visibility = ViewStates.Gone;
            imageView2.Visibility = ViewStates.Gone;
            ratingBar2.Visibility = ViewStates.Gone;
            imageView3.Visibility = ViewStates.Gone;
            ratingBar3.Visibility = ViewStates.Gone;
            autoGatherText.Visibility = ViewStates.Gone;

            try
            {
                // Strips the first 17 characters to get the key into jsondinodata. A name shorter
                // than that throws here, and the catch keeps everything hidden.
                string ActiveDinoName = dinoname.Remove(0, 17);
                JObject jdinodata = (JObject)jsondinodata[ActiveDinoName];
                var BarImage1 = "https://content.example/apps/custompics/assets/" + (string)jdinodata["imageratingBar1"];

                var BarImage2 = "https://content.example/apps/custompics/assets/" + (string)jdinodata["imageratingBar2"];
                var BarImage3 = "https://content.example/apps/custompics/assets/" + (string)jdinodata["imageratingBar3"];

                RequestOptions requestOptions = new RequestOptions();
                // One options object serves all three loads; DontAnimate_T turns off Glide's
                // fade-in.
                requestOptions.DontAnimate_T();
                Glide.With(this).Load(BarImage1).Apply(requestOptions).Into(imageView);
                Glide.With(this).Load(BarImage2).Apply(requestOptions).Into(imageView2);
                Glide.With(this).Load(BarImage3).Apply(requestOptions).Into(imageView3);
                // A pair is shown only when its image name is non-empty. The image request above
                // is sent either way, so an empty name only asks for the bare assets folder and
                // stays hidden.
                if ((string)jdinodata["imageratingBar1"] != "")
                {
                    imageView.Visibility = ViewStates.Visible;
                    ratingBar.Visibility = ViewStates.Visible;
                    // The JSON value is cast to int, so a fractional rating in the data is cut to
                    // a whole star count before it is shown.
                    ratingBar.Rating = (int)jdinodata["ratingBar1"];
                }
                if ((string)jdinodata["imageratingBar2"] != "")
                {
                    imageView2.Visibility = ViewStates.Visible;
                    ratingBar2.Visibility = ViewStates.Visible;
                    ratingBar2.Rating = (int)jdinodata["ratingBar2"];
                }
                if ((string)jdinodata["imageratingBar3"] != "")
                {
                    imageView3.Visibility = ViewStates.Visible;
                    ratingBar3.Visibility = ViewStates.Visible;
                    ratingBar3.Rating = (int)jdinodata["ratingBar3"];
                }
                // ratingBarAutoGather holds one string per language, and Foodnamelang picks the
                // entry. An index past the array's end throws, and the text stays hidden.
                Newtonsoft.Json.Linq.JArray jarray = (Newtonsoft.Json.Linq.JArray)jdinodata["ratingBarAutoGather"];
                autoGatherText.Text = jarray[Foodnamelang].ToString();
                if (autoGatherText.Text != "")
                {
                    autoGatherText.Visibility = ViewStates.Visible;
                }
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Opens the wiki page for the current creature in a WebView that takes over the whole
        /// activity layout.
        /// </summary>
        [Java.Interop.Export("btnWiki")]
        public void btnWiki(View v)
        {

            // Running timers are stopped and their flags cleared before the layout is swapped, so
            // the flags keep matching the timers.
            if (Timerstarted == true)
            {
                timer1.Stop();
                Timerstarted = false;
            }

            if (Timerstarted2 == true)
            {
                timer2.Stop();
                Timerstarted2 = false;
            }
            // As on the drawer pages, the home settings are saved before the layout is replaced,
            // so Back restores them.
            if (nav_id == 1 && otherSide == false)
            {
                saveset();
            }


            // Fills wikidelinks before either language branch runs, because the German branch
            // searches that array.
            WikiArrayFuellen();

            // Every view looked up after this line comes from the webview layout, so Menu_laden
            // and Ads_neuladen must run after it and find their views there.
            SetContentView(Resource.Layout.activity_webview);

            Menu_laden();

            Ads_neuladen();
            try
            {
                CookieManager.Instance.SetAcceptCookie(false);
            }
            catch (Exception)
            {

            }


            localWebView = null;
            localWebView = new WebView(this);

            // The WebView actually used is the one in the layout; the reference set just above is
            // replaced here.
            localWebView = FindViewById<WebView>(Resource.Id.webView);

            // The cache is cleared just before CacheElseNetwork is set. CacheElseNetwork serves
            // cached pages even when stale and goes to the network only on a miss, so clearing
            // first forces a fresh load this time.
            localWebView.ClearCache(true);
            localWebView.Settings.SetSupportZoom(true);
            localWebView.Settings.BuiltInZoomControls = true;
            localWebView.Settings.DomStorageEnabled = true;
            localWebView.Settings.CacheMode = Android.Webkit.CacheModes.CacheElseNetwork;
            localWebView.Settings.LoadWithOverviewMode = true;
            localWebView.Settings.UseWideViewPort = true;
            localWebView.Settings.JavaScriptEnabled = true;

            localWebView.SetWebViewClient(new MyWebViewClient());

            localWebView.SetBackgroundColor(Android.Graphics.Color.ParseColor("#061D21"));

            try
            {
                // Any language other than "de" loads the English wiki directly. "de" asks the user
                // to choose between the German and English wiki.
                if (messageofthedaylang != "de")
                {
                    try
                    {
                        Wikilink = dinoname.Remove(0, 17);
                    }
                    catch (Exception)
                    {

                    }
                    try
                    {
                        JToken jtwikiENEN = (JObject)jsondinostatsdata["Wiki"];
                        JToken jtwikiEN = jtwikiENEN["WikiArrayEN"];

                        if (Wikilink.Contains(" "))
                        {
                            Wikilink = Wikilink.Replace(" ", "_");
                        }


                        StringBuilder strb = new StringBuilder();
                        // Capitalises each underscore-separated word and ends every word with an
                        // underscore, skipping empty pieces from doubled underscores. Example:
                        // "giant bee" becomes "giant_bee" and then "Giant_Bee_", which is appended
                        // to WikiLinkEN.
                        foreach (var token in Wikilink.Split('_'))
                        {
                            if (token.Length > 0)
                                strb.Append(token.Substring(0, 1).ToUpper() + token.Substring(1) + "_");
                        }
                        Wikilink = strb.ToString();
                        localWebView.LoadUrl((string)jtwikiEN["WikiLinkEN"] + Wikilink);
                    }
                    catch (Exception)
                    {
                    }

                }
                else
                {
                    // The dialog is shown without waiting for it, so otherSide and nav_id below
                    // are set before the user taps either button.
                    var dialog = new Android.App.AlertDialog.Builder(this);
                    dialog.SetPositiveButton("Deutsch", delegate
                    {
                        try
                        {

                            Wikilink = dinoname.Remove(0, 17);
                            // German links are matched in lower case with spaces turned into
                            // hyphens. Example: "Giant Bee" is searched for as "giant-bee" in each
                            // entry of wikidelinks.
                            Wikilink = Wikilink.ToLower();
                        }
                        catch (Exception)
                        {

                        }
                        try
                        {

                            if (Wikilink.Contains(" "))
                            {
                                Wikilink = Wikilink.Replace(" ", "-");
                            }
                            // Every entry that contains the name as a substring is loaded, so a
                            // short name can match more than one link.
                            foreach (var item in wikidelinks)
                            {
                                if (item.Contains(Wikilink))
                                {
                                    localWebView.LoadUrl(item);
                                }
                                // Two short names are mapped to other search words because their
                                // own text does not find the wanted entry: "onyc" searches for
                                // "bat" and "pachy" for "pachycephalosaurus". These checks run
                                // once for each entry of wikidelinks.
                                if (Wikilink == "onyc")
                                {
                                    foreach (var item2 in wikidelinks)
                                    {
                                        if (item2.Contains("bat"))
                                        {
                                            localWebView.LoadUrl(item2);
                                        }

                                    }
                                }
                                if (Wikilink == "pachy")
                                {
                                    foreach (var item2 in wikidelinks)
                                    {
                                        if (item2.Contains("pachycephalosaurus"))
                                        {
                                            localWebView.LoadUrl(item2);
                                        }

                                    }
                                }
                            }
                        }
                        catch (Exception)
                        {
                        }


                    });
                    dialog.SetNegativeButton("Englisch", delegate
                    {

                        try
                        {

                            // The English choice builds its address the same way as the direct
                            // English path: spaces become underscores, each word is capitalised
                            // and given a trailing underscore, and the result is appended to
                            // WikiLinkEN.
                            Wikilink = dinoname.Remove(0, 17);
                        }
                        catch (Exception)
                        {

                        }
                        try
                        {

                            JToken jtwikiENEN2 = (JObject)jsondinostatsdata["Wiki"];
                            JToken jtwikiEN2 = jtwikiENEN2["WikiArrayEN"];


                            if (Wikilink.Contains(" "))
                            {
                                Wikilink = Wikilink.Replace(" ", "_");
                            }

                            StringBuilder strb = new StringBuilder();
                            foreach (var token in Wikilink.Split('_'))
                            {
                                if (token.Length > 0)
                                    strb.Append(token.Substring(0, 1).ToUpper() + token.Substring(1) + "_");
                            }
                            Wikilink = strb.ToString();
                            localWebView.LoadUrl((string)jtwikiEN2["WikiLinkEN"] + Wikilink);
                        }
                        catch (Exception)
                        {
                        }


                    });
                    dialog.SetMessage("Wahl zwischen EN und DE Wiki");
                    dialog.SetTitle("Wiki Auswahl");
                    dialog.Show();
                }

                // Marks the activity as showing a page other than home and records page 9. The
                // earlier check on nav_id and otherSide depends on these values.
                otherSide = true;


                nav_id = 9;
                Menu_Sprache();
            }
            catch (Exception)
            {
            }


        }
        /// <summary>
        /// Copies the WikiArrayDE entries of jsondinostatsdata into a new wikidelinks array of the
        /// same length, keeping their order. If the section is missing or is not an array, the cast
        /// throws before the new array is made, and wikidelinks keeps its earlier value.
        /// </summary>
        public void WikiArrayFuellen()
        {
            int j = 0;

            try
            {
                JToken jtwikiDEDE = (JObject)jsondinostatsdata["Wiki"];
                JArray jtwikiDE = (JArray)jtwikiDEDE["WikiArrayDE"];


                wikidelinks = new string[jtwikiDE.Count];
                foreach (JToken token in jtwikiDE)
                {
                    wikidelinks[j] = (string)token;
                    j++;
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Waits for the purchase check before deciding on ads. The consent step runs only when
        /// consent has not been shown and ads are not already turned off; adsinit runs in both
        /// cases.
        /// </summary>
        public async void Check_IPA()
        {
            await WasItemPurchased("pro_adfree_final_ar");

            if (HasShowedConsent == false && rightPlace == false)
            {
                SetGDPR();
                adsinit();
            }
            else
            {
                adsinit();
            }
        }
        private void Current_OnInterstitialClosed(object sender, EventArgs e)
        {
        }
        private void Current_OnInterstitialOpened(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Set by the interstitial loaded event. Native_Ads_laden and Ads_neuladen read it to
        /// decide whether an interstitial may be shown.
        /// </summary>
        private void Current_OnInterstitialLoaded(object sender, EventArgs e)
        {
            AdisLoaded = true;
        }
        /// <summary>
        /// Works out an anchored adaptive banner size in density-independent pixels from the
        /// container width, or from the screen width while the container is not laid out yet.
        /// </summary>
        private AdSize getAdSize()
        {

            // Get the adaptive ad size based on screen density.
            var displayInfo = DeviceDisplay.MainDisplayInfo;
            double width = displayInfo.Width;
            double density = displayInfo.Density;

            // Determine the screen width (less decorations) to use for the ad width.
            double adWidthPixels = adContainerView.Width;

            // If the ad hasn't been laid out, default to the full screen width.
            if (adWidthPixels == 0) { adWidthPixels = width; }

            // Pixels are turned into dp and cut to an int. Example: width 1080 and density 2.75
            // give 392.7, so adWidth is 392.
            int adWidth = (int)(adWidthPixels / density);

            return AdSize.GetCurrentOrientationAnchoredAdaptiveBannerAdSize(this, adWidth);
        }
        /// <summary>
        /// Sets up ads for the current layout. When isOverAge is false, rightPlace is forced to
        /// true, which hides the ad menu entry and the banner container instead of loading
        /// anything.
        /// </summary>
        public void adsinit()
        {
            if (isOverAge == false)
            {
                rightPlace = true;
            }
            try
            {

                // Menu item index 10 is the entry that is hidden when no ads are shown. GetItem
                // throws if the menu has fewer items, and the catch then skips all ad setup.
                IMenuItem nav_bann = navigationView.Menu.GetItem(10);
                adContainerView = FindViewById<FrameLayout>(Resource.Id.ad_view_container);
                if (rightPlace == false)
                {
                    // The non-personalized branch limits content to rating G, tags requests as
                    // child-directed and under the age of consent, and initializes MobileAds
                    // before loading. The other branch loads with no such configuration set here.
                    if (isNonPersonalizedAds == true)
                    {
                        adView = new AdView(this);

                        adView.AdUnitId = "ADMOB_BANNER_AD_UNIT_ID";
                        // Clearing the container first means calling this again replaces the old
                        // banner instead of stacking a second one.
                        adContainerView.RemoveAllViews();
                        adContainerView.AddView(adView);
                        // The size is read after the view is added but before layout, so getAdSize
                        // usually gets a container width of 0 and uses the screen width.
                        AdSize adSize = getAdSize();
                        adView.AdSize = adSize;

                        MobileAds.RequestConfiguration = new RequestConfiguration.Builder()
    .SetMaxAdContentRating(RequestConfiguration.MaxAdContentRatingG)
    .SetTagForChildDirectedTreatment(RequestConfiguration.TagForChildDirectedTreatmentTrue)
    .SetTagForUnderAgeOfConsent(RequestConfiguration.TagForUnderAgeOfConsentTrue)
    .Build();

                        MobileAds.Initialize(this);
                        AdRequest adRequestNPA = new AdRequest.Builder().Build();
                        adView.LoadAd(adRequestNPA);
                    }
                    else
                    {
                        adView = new AdView(this);

                        adView.AdUnitId = "ADMOB_BANNER_AD_UNIT_ID";
                        adContainerView.RemoveAllViews();
                        adContainerView.AddView(adView);
                        AdSize adSize = getAdSize();
                        adView.AdSize = adSize;

                        AdRequest adRequest = new AdRequest.Builder().Build();
                        adView.LoadAd(adRequest);
                    }

                    // Loads, but does not show, an interstitial whose personalization follows the
                    // same flag as the banner. Its loaded event later sets AdisLoaded.
                    if (isNonPersonalizedAds == true)
                    {
                        // Restricted data processing is on exactly when personalization is off,
                        // following isNonPersonalizedAds.
                        CrossMTAdmob.Current.UserPersonalizedAds = false;
                        CrossMTAdmob.Current.UseRestrictedDataProcessing = true;
                        CrossMTAdmob.Current.LoadInterstitial("ADMOB_INTERSTITIAL_AD_UNIT_ID");
                    }
                    else
                    {
                        CrossMTAdmob.Current.UserPersonalizedAds = true;
                        CrossMTAdmob.Current.UseRestrictedDataProcessing = false;
                        CrossMTAdmob.Current.LoadInterstitial("ADMOB_INTERSTITIAL_AD_UNIT_ID");
                    }
                }
                else
                {

                    nav_bann.SetVisible(false);
                    adContainerView.Visibility = ViewStates.Gone;
                }
            }
            catch (System.Exception)
            {

            }


        }
        /// <summary>
        /// Does the same banner setup as adsinit, but instead of loading an interstitial it shows
        /// one that has already loaded.
        /// </summary>
        public void Native_Ads_laden()
        {
            if (isOverAge == false)
            {
                rightPlace = true;
            }
            try
            {
                IMenuItem nav_bann = navigationView.Menu.GetItem(10);
                adContainerView = FindViewById<FrameLayout>(Resource.Id.ad_view_container);
                if (rightPlace == false)
                {
                    if (isNonPersonalizedAds == true)
                    {


                        adView = new AdView(this);

                        adView.AdUnitId = "ADMOB_BANNER_AD_UNIT_ID";
                        adContainerView.RemoveAllViews();
                        adContainerView.AddView(adView);
                        AdSize adSize = getAdSize();
                        adView.AdSize = adSize;

                        MobileAds.RequestConfiguration = new RequestConfiguration.Builder()
    .SetMaxAdContentRating(RequestConfiguration.MaxAdContentRatingG)
    .SetTagForChildDirectedTreatment(RequestConfiguration.TagForChildDirectedTreatmentTrue)
    .SetTagForUnderAgeOfConsent(RequestConfiguration.TagForUnderAgeOfConsentTrue)
    .Build();

                        MobileAds.Initialize(this);
                        AdRequest adRequestNPA = new AdRequest.Builder().Build();
                        adView.LoadAd(adRequestNPA);
                    }
                    else
                    {
                        adView = new AdView(this);

                        adView.AdUnitId = "ADMOB_BANNER_AD_UNIT_ID";
                        adContainerView.RemoveAllViews();
                        adContainerView.AddView(adView);
                        AdSize adSize = getAdSize();
                        adView.AdSize = adSize;

                        AdRequest adRequest = new AdRequest.Builder().Build();
                        adView.LoadAd(adRequest);
                    }

                    // Shows the interstitial only after it has loaded and only when onead is
                    // false. Setting onead to true stops later calls from here from showing it
                    // again.
                    if (AdisLoaded == true && onead == false)
                    {
                        CrossMTAdmob.Current.ShowInterstitial();
                        onead = true;
                    }
                }
                else
                {

                    nav_bann.SetVisible(false);
                    adContainerView.Visibility = ViewStates.Gone;

                }
            }
            catch (System.Exception)
            {

            }


        }
        /// <summary>
        /// Reloads the banner for a layout that was just set, such as the wiki page, and shows a
        /// loaded interstitial at most once, with the same gating on rightPlace, AdisLoaded and
        /// onead as Native_Ads_laden.
        /// </summary>
        public void Ads_neuladen()
        {
            if (isOverAge == false)
            {
                rightPlace = true;
            }
            try
            {
                IMenuItem nav_bann = navigationView.Menu.GetItem(10);
                adContainerView = FindViewById<FrameLayout>(Resource.Id.ad_view_container);
                if (rightPlace == false)
                {
                    if (isNonPersonalizedAds == true)
                    {


                        adView = new AdView(this);

                        adView.AdUnitId = "ADMOB_BANNER_AD_UNIT_ID";
                        adContainerView.RemoveAllViews();
                        adContainerView.AddView(adView);
                        AdSize adSize = getAdSize();
                        adView.AdSize = adSize;

                        MobileAds.RequestConfiguration = new RequestConfiguration.Builder()
    .SetMaxAdContentRating(RequestConfiguration.MaxAdContentRatingG)
    .SetTagForChildDirectedTreatment(RequestConfiguration.TagForChildDirectedTreatmentTrue)
    .SetTagForUnderAgeOfConsent(RequestConfiguration.TagForUnderAgeOfConsentTrue)
    .Build();

                        MobileAds.Initialize(this);
                        AdRequest adRequestNPA = new AdRequest.Builder().Build();
                        adView.LoadAd(adRequestNPA);
                    }
                    else
                    {
                        adView = new AdView(this);

                        adView.AdUnitId = "ADMOB_BANNER_AD_UNIT_ID";
                        adContainerView.RemoveAllViews();
                        adContainerView.AddView(adView);
                        AdSize adSize = getAdSize();
                        adView.AdSize = adSize;

                        AdRequest adRequest = new AdRequest.Builder().Build();
                        adView.LoadAd(adRequest);
                    }

                    if (AdisLoaded == true && onead == false)
                    {
                        CrossMTAdmob.Current.ShowInterstitial();
                        onead = true;
                    }
                }
                else
                {

                    nav_bann.SetVisible(false);
                    adContainerView.Visibility = ViewStates.Gone;
                }
            }
            catch (System.Exception)
            {
            }


        }
        public void Ads_neuladen2()
        {
        }

        /// <summary>
        /// Turns a two-button dialog into an awaitable result: true for the positive button, false
        /// for the negative one. Only these buttons complete the task, and TrySetResult ignores any
        /// later tap.
        /// </summary>
        public Task<bool> AlertAsyncRateCount(Context context, string title, string message, string positiveButton, string negativeButton)
        {
            var tcs = new TaskCompletionSource<bool>();

            using (var dialog = new AndroidX.AppCompat.App.AlertDialog.Builder(context))
            {
                dialog.SetTitle(title);
                dialog.SetMessage(message);

                dialog.SetPositiveButton(positiveButton, (sender, args) =>
                {
                    tcs.TrySetResult(true);
                });

                dialog.SetNegativeButton(negativeButton, (sender, args) =>
                {
                    tcs.TrySetResult(false);
                });

                dialog.Show();
            }

            return tcs.Task;
        }
        /// <summary>
        /// Counts calls toward a rating prompt. A RateCount of 0 means the prompt is switched off,
        /// because only a non-zero count is ever increased.
        /// </summary>
        public async void RateCounter()
        {
            if (RateCount != 0)
            {
                RateCount++;
            }

            // The prompt appears once the count passes 15. Example: counting from 1, the 15th call
            // raises it to 16; the count goes back to 1 and the dialog opens.
            if (RateCount > 15)
            {
                RateCount = 1;
                if (IsAmazonBuild == true)
                {
                    if (await AlertAsyncRateCount(this, bewerten + " A-Calc", bewerten + " A-Calc", "Amazon", reminder))
                    {

                        // Either answer sets RateCount to 0, so the prompt never returns once the
                        // value is saved.
                        RateCount = 0;
                        saveset();
                        try
                        {
                            // Opens the store app first and falls back to the web page in a
                            // browser when no app can handle the store link.
                            StartActivity(new Intent(Intent.ActionView, Android.Net.Uri.Parse("amzn://apps/android?p=com.wellera.acalcguide")));
                        }
                        catch (ActivityNotFoundException)
                        {

                            StartActivity(new Intent(Intent.ActionView, Android.Net.Uri.Parse("https://amazon.com/gp/mas/dl/android?p=com.wellera.acalcguide")));
                        }

                    }
                    else
                    {
                        RateCount = 0;
                        saveset();
                    }
                }
                else
                {
                    if (await AlertAsyncRateCount(this, bewerten + " A-Calc", bewerten + " A-Calc", "Google", reminder))
                    {

                        RateCount = 0;
                        // In this branch settings are saved only on the home page (otherSide
                        // false); on other pages the 0 is kept in memory only. The other store
                        // branch saves in both cases.
                        if (otherSide == false)
                        {
                            saveset();
                        }

                        try
                        {
                            StartActivity(new Intent(Intent.ActionView, Android.Net.Uri.Parse("market://details?id=com.wellera.acalcguide")));
                        }
                        catch (ActivityNotFoundException)
                        {

                            StartActivity(new Intent(Intent.ActionView, Android.Net.Uri.Parse("https://play.google.com/store/apps/details?id=com.wellera.acalcguide")));

                        }

                    }
                    else
                    {
                        RateCount = 0;
                        if (otherSide == false)
                        {
                            saveset();
                        }
                    }
                }


            }
        }
        /// <summary>
        /// Acts only when the version text equals one exact value. Each tap then shows the ad menu
        /// entry and moves the creature spinner to the next index.
        /// </summary>
        [Java.Interop.Export("btnVersion")]
        public void btnVersion(View v)
        {

            TextView txtversion = (TextView)FindViewById(Resource.Id.txtVersion);
            if (txtversion.Text == "1337")
            {
                try
                {
                    IMenuItem nav_bann = navigationView.Menu.GetItem(10);

                    nav_bann.SetVisible(true);
                    // testwert steps up and wraps to 0 when it reaches the spinner length.
                    // Example: with 3 entries, taps starting from 0 select 1, 2 and then 0.
                    if (testwert < dinospinner.Length)
                    {
                        testwert++;
                    }
                    if (testwert == dinospinner.Length)
                    {
                        testwert = 0;
                    }
                    searchableSpinner = FindViewById<SpinnerSearch>(Resource.Id.sp_string);
                    searchableSpinner.SetSelected(testwert);
                }
                catch (System.Exception)
                {
                }

            }
        }
        /// <summary>
        /// Fills the two scrolling info texts. Fixed texts are set first and are replaced only if a
        /// language-specific message downloads and parses.
        /// </summary>
        public async void ShowTV()
        {

            try
            {
                var txtupdate = FindViewById<TextView>(Resource.Id.textView10);
                txtupdate.Text = "Good luck and have fun with the dino taming";
                // Selected is set so that a marquee TextView scrolls its text.
                txtupdate.Selected = true;
            }
            catch (Exception)
            {
            }
            try
            {
                var txtupdate3 = FindViewById<TextView>(Resource.Id.txtInfoUpdate);
                txtupdate3.Text = "Official taming multi x2 hardcoded is now active --> Use taming multi x1 without active Evolution Events. Happy taming :)";
                txtupdate3.Selected = true;
            }
            catch (Exception)
            {
            }
            string messageText = "";
            string infoText = "";
            string messageUrl = "";

            try
            {
                using var client = new WebClient();

                switch (messageofthedaylang)
                {
                    case "en":
                        messageUrl = "https://content.example/apps/update/new/message_en.html";
                        break;
                    case "de":
                        messageUrl = "https://content.example/apps/update/new/message_de.html";
                        break;
                    case "ru":
                        messageUrl = "https://content.example/apps/update/new/message_ru.html";
                        break;
                    case "es":
                        messageUrl = "https://content.example/apps/update/new/message_es.html";
                        break;
                    case "fr":
                        messageUrl = "https://content.example/apps/update/new/message_fr.html";
                        break;
                    case "it":
                        messageUrl = "https://content.example/apps/update/new/message_it.html";
                        break;
                    case "pl":
                        messageUrl = "https://content.example/apps/update/new/message_pl.html";
                        break;
                    case "pt-br":
                        messageUrl = "https://content.example/apps/update/new/message_ptbr.html";
                        break;
                    case "tr":
                        messageUrl = "https://content.example/apps/update/new/message_tr.html";
                        break;
                    default:
                        break;
                }

                // If messageofthedaylang matches no case, messageUrl stays empty and the download
                // throws. The catch then leaves the fixed texts set above in place.
                String mot = await client.DownloadStringTaskAsync(messageUrl);

                // The download is split on "++": the first part goes to the top line and the
                // second to the info line. Without a "++", reading the second part throws, and the
                // catch leaves the fixed info text while the top line has already changed.
                string[] messageParts = mot.Split("++", StringSplitOptions.None);
                messageText = messageParts[0];

                var txtupdate = FindViewById<TextView>(Resource.Id.textView10);
                txtupdate.Text = messageText;
                txtupdate.Selected = true;
                // ForceUpdate runs when the first part is exactly this text or contains "0000".
                if (messageText == "new important App release!" || messageText.Contains("0000"))
                {
                    ForceUpdate();
                }

                infoText = messageParts[1];

                var txtupdate2 = FindViewById<TextView>(Resource.Id.txtInfoUpdate);
                txtupdate2.Text = infoText;
                txtupdate2.Selected = true;
                // A "***" anywhere in the second part sets NewDinostats.
                if (infoText.Contains("***"))
                {
                    NewDinostats = true;
                }
            }
            catch (System.Exception)
            {

            }



        }
        /// <summary>
        /// Loads the icon and the custom dossier picture for the current creature, with spaces in
        /// the name turned into underscores. PicChange is reset to false so the next picture toggle
        /// loads the plain dossier.
        /// </summary>
        public void Custom_Pic_Auswahl()
        {

            PicChange = false;
            ImageView szDossCustom = (ImageView)FindViewById(Resource.Id.imgDossCustom);
            ImageView szimgIcon = (ImageView)FindViewById(Resource.Id.imgIcon);
            string Dinoname = "";
            try
            {
                Dinoname = dinoname;
                // If the name is shorter than 17 characters, Dinoname stays empty and the picture
                // addresses below miss the creature name.
                Dinoname = Dinoname.Remove(0, 17);
            }
            catch (Exception)
            {

            }
            if (Dinoname.Contains(" "))
            {
                Dinoname = Dinoname.Replace(" ", "_");
            }


            // Glide's caches are cleared before loading when Pic_URL_Version equals "0000", so the
            // pictures are fetched again.
            if (Pic_URL_Version == "0000")
            {
                try
                {
                    Clear_Glide_Cache();
                }
                catch (Exception)
                {
                }
            }

            try
            {
                RequestOptions requestOptions = new RequestOptions();
                requestOptions.DontAnimate_T();

                Glide.With(this).Load("https://content.example/apps/custompics/assets/" + Dinoname + "_Icon.png").Apply(requestOptions).Into(szimgIcon);
                Glide.With(this).Load("https://content.example/apps/custompics/" + Dinoname + "_Dossier_Custom.png").Apply(requestOptions).Into(szDossCustom);
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Clears Glide's disk cache on a new background thread, since ClearDiskCache must not run
        /// on the main thread, and its memory cache on the main thread. The two clears are not
        /// ordered with respect to each other or to the caller.
        /// </summary>
        private void Clear_Glide_Cache()
        {
            new Thread(new ThreadStart(delegate
            {
                try
                {
                    Glide.Get(this).ClearDiskCache();
                }
                catch (Exception)
                {
                }
            })).Start();

            MainThread.BeginInvokeOnMainThread(delegate
            {
                // Like BitmapPool or RefWatcher, should be called
                // from the main thread to avoid race conditions
                // and similar issues.
                try
                {
                    Glide.Get(this).ClearMemory();
                }
                catch (Exception)
                {
                }

            });
        }


        /// <summary>
        /// Switches the dossier picture between the plain JPG and the custom PNG. PicChange records
        /// which one is showing, and Custom_Pic_Auswahl resets it to false.
        /// </summary>
        [Java.Interop.Export("btnPicChange_Click")]
        public void btnPicChange_Click(View v)
        {
            ImageView szDossCustom = (ImageView)FindViewById(Resource.Id.imgDossCustom);
            string Dinoname = "";
            try
            {
                Dinoname = dinoname;
                Dinoname = Dinoname.Remove(0, 17);
            }
            catch (Exception)
            {

            }
            if (Dinoname.Contains(" "))
            {
                Dinoname = Dinoname.Replace(" ", "_");
            }


            try
            {
                if (PicChange == false)
                {
                    RequestOptions requestOptions = new RequestOptions();
                    requestOptions.DontAnimate_T();

                    Glide.With(this).Load("https://content.example/apps/custompics/" + Dinoname + "_Dossier.jpg").Apply(requestOptions).Into(szDossCustom);
                    PicChange = true;
                }
                else
                {
                    RequestOptions requestOptions = new RequestOptions();
                    requestOptions.DontAnimate_T();

                    Glide.With(this).Load("https://content.example/apps/custompics/" + Dinoname + "_Dossier_Custom.png").Apply(requestOptions).Into(szDossCustom);
                    PicChange = false;

                }

            }
            catch (Exception)
            {
            }
            try
            {
                // The caches are cleared after the new load has been requested. The clear runs on
                // another thread, so it does not wait for that load to finish.
                Clear_Glide_Cache();
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Loads the icon for the creature shown on the stats page. It takes its name from
        /// dinonameDinoStat, not dinoname, and trims it and turns spaces into underscores the same
        /// way as the other picture loaders.
        /// </summary>
        public void Custom_Pic_Auswahl_DinoStats()
        {
            ImageView szimgIcondinostats = (ImageView)FindViewById(Resource.Id.imgIcondinostats);
            string Dinoname = "";
            try
            {
                Dinoname = dinonameDinoStat;
                Dinoname = Dinoname.Remove(0, 17);
            }
            catch (Exception)
            {

            }
            if (Dinoname.Contains(" "))
            {
                Dinoname = Dinoname.Replace(" ", "_");
            }


            try
            {
                RequestOptions requestOptions = new RequestOptions();
                requestOptions.DontAnimate_T();

                Glide.With(this).Load("https://content.example/apps/custompics/assets/" + Dinoname + "_Icon.png").Apply(requestOptions).Into(szimgIcondinostats);
            }
            catch (Exception)
            {
            }
        }
    }

}
