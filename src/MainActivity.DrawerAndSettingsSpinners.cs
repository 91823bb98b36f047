/*
 * Builds the navigation drawer and its page switching, fills two settings spinners from the loaded
 * JSON data, and toggles the food-cost views. Menu_laden wires the toolbar and drawer of whatever
 * layout is current, so every page switch in navigationView_NavigationItemSelected calls
 * SetContentView first and Menu_laden after it. The nav_id field records which page is shown and
 * stops a page from being rebuilt, and otherSide tells whether the home page's settings still need
 * saving. Before leaving a page the two timers are stopped. The spinner loaders read label and
 * value arrays from jsondinostatsdata and attach handlers that recalculate through Berechnungen.
 * The shared firststartskills flag skips the first selection event, because the spinner raises
 * that event itself when it is set up.
 */
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Views;
using Android.Webkit;
using Android.Widget;
using AndroidX.AppCompat.App;
using AndroidX.DrawerLayout.Widget;
using Google.Android.Material.Navigation;
using Newtonsoft.Json.Linq;
using System.Globalization;

namespace ArkCalc
{
    public partial class MainActivity : AppCompatActivity
    {
        /// <summary>
        /// Hides the eight food cost rows (text and icon), the text27A label and both cost number
        /// fields. Gone takes them out of the layout so they leave no empty space. There is no try
        /// block here: if one view is missing from the current layout, its line throws and the
        /// views after it keep their old state. The spinner handlers call this inside their own
        /// try, after a recalculation, so old food costs are no longer shown.
        /// </summary>
        public void food_verstecken()
        {
            TextView costfood = FindViewById<TextView>(Resource.Id.costfood);
            TextView costfood2 = FindViewById<TextView>(Resource.Id.costfood2);
            TextView costfood3 = FindViewById<TextView>(Resource.Id.costfood3);
            TextView costfood4 = FindViewById<TextView>(Resource.Id.costfood4);
            TextView costfood5 = FindViewById<TextView>(Resource.Id.costfood5);
            TextView costfood6 = FindViewById<TextView>(Resource.Id.costfood6);
            TextView costfood7 = FindViewById<TextView>(Resource.Id.costfood7);
            TextView costfood8 = FindViewById<TextView>(Resource.Id.costfood8);
            TextView costnumber = FindViewById<TextView>(Resource.Id.costnumber);
            TextView costnumber2 = FindViewById<TextView>(Resource.Id.costnumber2);
            ImageView foodimage = FindViewById<ImageView>(Resource.Id.foodimage);
            ImageView foodimage2 = FindViewById<ImageView>(Resource.Id.foodimage2);
            ImageView foodimage3 = FindViewById<ImageView>(Resource.Id.foodimage3);
            ImageView foodimage4 = FindViewById<ImageView>(Resource.Id.foodimage4);
            ImageView foodimage5 = FindViewById<ImageView>(Resource.Id.foodimage5);
            ImageView foodimage6 = FindViewById<ImageView>(Resource.Id.foodimage6);
            ImageView foodimage7 = FindViewById<ImageView>(Resource.Id.foodimage7);
            ImageView foodimage8 = FindViewById<ImageView>(Resource.Id.foodimage8);
            TextView text27A = FindViewById<TextView>(Resource.Id.text27A);
            costfood.Visibility = ViewStates.Gone;
            foodimage.Visibility = ViewStates.Gone;
            costfood2.Visibility = ViewStates.Gone;
            foodimage2.Visibility = ViewStates.Gone;
            costfood3.Visibility = ViewStates.Gone;
            foodimage3.Visibility = ViewStates.Gone;
            costfood4.Visibility = ViewStates.Gone;
            foodimage4.Visibility = ViewStates.Gone;
            costfood5.Visibility = ViewStates.Gone;
            foodimage5.Visibility = ViewStates.Gone;
            costfood6.Visibility = ViewStates.Gone;
            foodimage6.Visibility = ViewStates.Gone;
            costfood7.Visibility = ViewStates.Gone;
            foodimage7.Visibility = ViewStates.Gone;
            costfood8.Visibility = ViewStates.Gone;
            foodimage8.Visibility = ViewStates.Gone;
            text27A.Visibility = ViewStates.Gone;
            costnumber.Visibility = ViewStates.Gone;
            costnumber2.Visibility = ViewStates.Gone;
        }
        /// <summary>
        /// Does the reverse of food_verstecken for the same nineteen views, making each one
        /// Visible. Like that method, it throws at the first view the current layout lacks, so it
        /// must be called only while a layout that has the food-cost views is shown.
        /// </summary>
        public void food_anzeigen()
        {
            TextView costfood = FindViewById<TextView>(Resource.Id.costfood);
            TextView costfood2 = FindViewById<TextView>(Resource.Id.costfood2);
            TextView costfood3 = FindViewById<TextView>(Resource.Id.costfood3);
            TextView costfood4 = FindViewById<TextView>(Resource.Id.costfood4);
            TextView costfood5 = FindViewById<TextView>(Resource.Id.costfood5);
            TextView costfood6 = FindViewById<TextView>(Resource.Id.costfood6);
            TextView costfood7 = FindViewById<TextView>(Resource.Id.costfood7);
            TextView costfood8 = FindViewById<TextView>(Resource.Id.costfood8);
            TextView costnumber = FindViewById<TextView>(Resource.Id.costnumber);
            TextView costnumber2 = FindViewById<TextView>(Resource.Id.costnumber2);
            ImageView foodimage = FindViewById<ImageView>(Resource.Id.foodimage);
            ImageView foodimage2 = FindViewById<ImageView>(Resource.Id.foodimage2);
            ImageView foodimage3 = FindViewById<ImageView>(Resource.Id.foodimage3);
            ImageView foodimage4 = FindViewById<ImageView>(Resource.Id.foodimage4);
            ImageView foodimage5 = FindViewById<ImageView>(Resource.Id.foodimage5);
            ImageView foodimage6 = FindViewById<ImageView>(Resource.Id.foodimage6);
            ImageView foodimage7 = FindViewById<ImageView>(Resource.Id.foodimage7);
            ImageView foodimage8 = FindViewById<ImageView>(Resource.Id.foodimage8);
            TextView text27A = FindViewById<TextView>(Resource.Id.text27A);
            costfood.Visibility = ViewStates.Visible;
            foodimage.Visibility = ViewStates.Visible;
            costfood2.Visibility = ViewStates.Visible;
            foodimage2.Visibility = ViewStates.Visible;
            costfood3.Visibility = ViewStates.Visible;
            foodimage3.Visibility = ViewStates.Visible;
            costfood4.Visibility = ViewStates.Visible;
            foodimage4.Visibility = ViewStates.Visible;
            costfood5.Visibility = ViewStates.Visible;
            foodimage5.Visibility = ViewStates.Visible;
            costfood6.Visibility = ViewStates.Visible;
            foodimage6.Visibility = ViewStates.Visible;
            costfood7.Visibility = ViewStates.Visible;
            foodimage7.Visibility = ViewStates.Visible;
            costfood8.Visibility = ViewStates.Visible;
            foodimage8.Visibility = ViewStates.Visible;
            text27A.Visibility = ViewStates.Visible;
            costnumber.Visibility = ViewStates.Visible;
            costnumber2.Visibility = ViewStates.Visible;

        }
        /// <summary>
        /// Hooks the toolbar and drawer of the layout that is set now. Every SetContentView makes
        /// new views, so the navigation cases call this again after each layout change. Otherwise
        /// the new page would have no hamburger button and no menu handler. Any failure, such as a
        /// layout without a toolbar, is swallowed and leaves the drawer unconfigured.
        /// </summary>
        public void Menu_laden()
        {
            try
            {
                var toolbar = FindViewById<AndroidX.AppCompat.Widget.Toolbar>(Resource.Id.toolbar);
                // The toolbar must become the support action bar before SupportActionBar is used
                // on the next lines. Before that it would not refer to this toolbar.
                SetSupportActionBar(toolbar);

                // Shows the home button with the hamburger drawable and without a title. That
                // turns the up arrow into the drawer button.
                SupportActionBar.SetDisplayHomeAsUpEnabled(true);
                SupportActionBar.SetDisplayShowTitleEnabled(false);
                SupportActionBar.SetHomeButtonEnabled(true);
                SupportActionBar.SetHomeAsUpIndicator(Resource.Drawable.humbugerbtn);

                // The navigation view is searched inside the drawer layout. The handler goes onto
                // the newly inflated view, so the views from earlier layouts, together with their
                // subscriptions, are no longer on screen.
                drawerLayout = (DrawerLayout)FindViewById(Resource.Id.drawerlayout);
                navigationView = (NavigationView)drawerLayout.FindViewById(Resource.Id.nav_view);
                navigationView.NavigationItemSelected += navigationView_NavigationItemSelected;
            }
            catch (System.Exception)
            {
            }
        }
        /// <summary>
        /// Runs when a drawer item is picked. Page items first compare nav_id with their own page
        /// number (home 1, calculator 2, stats 3, recipes 4, engrams 5, spawn map 6, commands 7,
        /// patch notes 8, breeding 10, more tools 11). If that page is already shown, nothing is
        /// rebuilt. Otherwise the case stops running timers, saves the home settings if they are
        /// pending, swaps the layout, re-hooks the menu, loads page data, sets nav_id and reloads
        /// ads. Rate, pro version, imprint and privacy items change no layout and leave nav_id as
        /// it is. The outer catch swallows every failure. If a case throws before nav_id is
        /// assigned, picking the item again retries the whole switch.
        /// </summary>
        private void navigationView_NavigationItemSelected(object sender, NavigationView.NavigationItemSelectedEventArgs e)
        {
            try
            {
                var menuitem = e.MenuItem;
                // The picked item is marked checked, also when its page is already shown.
                menuitem.SetChecked(true);

                switch (menuitem.ItemId)
                {
                    case Resource.Id.menuhome:
                        // The home case does not stop the timers. Setting otherSide to false marks
                        // the home settings as shown again, so they are saved when the user leaves
                        // for another page.
                        if (nav_id != 1)
                        {
                            // Ads_neuladen2 runs before the layout swap, and native ads are loaded
                            // only after the new home layout and its views exist.
                            Ads_neuladen2();
                            SetContentView(Resource.Layout.medomenu);
                            Menu_laden();
                            // These calls refill the home layout's views and restyle them after
                            // SetContentView. The new layout would otherwise show its default
                            // values.
                            Site_Switch();
                            ChangeLooker();
                            ChangeLookerEditText();
                            otherSide = false;
                            nav_id = 1;
                            Native_Ads_laden();
                        }
                        break;
                    case Resource.Id.dinocalculator:
                        if (nav_id != 2)
                        {
                            // The timers are stopped before the layout is replaced, and their
                            // flags are cleared. Each other page case repeats this same block, so
                            // no timer keeps running after its page is gone.
                            if (Timerstarted)
                            {
                                timer1.Stop();
                                Timerstarted = false;
                            }
                            if (Timerstarted2)
                            {
                                timer2.Stop();
                                Timerstarted2 = false;
                            }
                            // Settings are saved only when the user leaves the home page and
                            // otherSide is still false. For example, going from home (nav_id 1) to
                            // the calculator saves them once. Moving on from the calculator to
                            // stats does not save them again, because nav_id is then 2.
                            if (nav_id == 1 && otherSide == false)
                            {
                                saveset();
                            }
                            Ads_neuladen2();
                            SetContentView(Resource.Layout.main);
                            otherSide = true;
                            Menu_laden();
                            // Page data is read after SetContentView and Menu_laden, because
                            // CarryDatenEinlesen works on the views of the new layout.
                            CarryDatenEinlesen();
                            nav_id = 2;
                            // Menu_Sprache runs after Menu_laden in every page case, once the new
                            // navigation view is in place.
                            Menu_Sprache();
                            Ads_neuladen();
                        }
                        break;
                    case Resource.Id.dinostats:
                        if (nav_id != 3)
                        {
                            if (Timerstarted)
                            {
                                timer1.Stop();
                                Timerstarted = false;
                            }
                            if (Timerstarted2)
                            {
                                timer2.Stop();
                                Timerstarted2 = false;
                            }
                            if (nav_id == 1 && otherSide == false)
                            {
                                saveset();
                            }
                            Ads_neuladen2();
                            // NewDinostats chooses between two stats pages: a web page, or the
                            // native layout with the searchable dino spinner.
                            if (NewDinostats)
                            {
                                // The start URL is taken from the "First" entry of the "Dinostats"
                                // object in the loaded JSON. A missing object throws here, and the
                                // outer catch ends the switch before nav_id changes.
                                JObject dinostatsdata = (JObject)jsondinostatsdata["Dinostats"];
                                SetContentView(Resource.Layout.newdinostats);
                                localnewdinostats = null;
                                localnewdinostats = new WebView(this);
                                localnewdinostats = FindViewById<WebView>(Resource.Id.newdinostats);
                                // The cache is cleared and the cache mode is set to NoCache, so
                                // each visit loads the page afresh instead of showing a stored
                                // copy.
                                localnewdinostats.ClearCache(true);
                                localnewdinostats.Settings.DomStorageEnabled = true;
                                localnewdinostats.Settings.CacheMode = CacheModes.NoCache;
                                // Wide viewport together with overview mode lays the page out at
                                // its own width and shows it zoomed out to fit the screen.
                                localnewdinostats.Settings.LoadWithOverviewMode = true;
                                localnewdinostats.Settings.UseWideViewPort = true;
                                localnewdinostats.Settings.JavaScriptEnabled = true;
                                localnewdinostats.SetWebViewClient(new MyWebViewClient());
                                // The dark background is painted before the page loads, so the
                                // view does not flash white while it waits.
                                localnewdinostats.SetBackgroundColor(Color.ParseColor("#061D21"));
                                dinostatslink = (string)dinostatsdata["First"];
                                localnewdinostats.LoadUrl(dinostatslink);
                            }
                            else
                            {
                                SetContentView(Resource.Layout.dinostats);
                                // The searchable spinner is disabled before SpinnerDinoStat and
                                // the other fill calls run. The user cannot pick from it while it
                                // is still empty.
                                searchableSpinnerDinoStats = FindViewById<SearchableSpinner.Droid.Controls.SpinnerSearch>(Resource.Id.SearchableSpinnerDinoSelection);
                                searchableSpinnerDinoStats.Enabled = false;
                                SpinnerDinoStat();
                                dinoxpArrayFuellen();
                                ChangerLookerDinoStat();
                                ChangerLookerDinoTrainee();
                            }
                            // Both branches share the steps from here on, so Menu_laden runs after
                            // whichever layout was set.
                            Menu_laden();
                            otherSide = true;
                            nav_id = 3;
                            Menu_Sprache();
                            Ads_neuladen();
                        }
                        break;
                    case Resource.Id.recipes:
                        if (nav_id != 4)
                        {
                            if (Timerstarted)
                            {
                                timer1.Stop();
                                Timerstarted = false;
                            }
                            if (Timerstarted2)
                            {
                                timer2.Stop();
                                Timerstarted2 = false;
                            }
                            if (nav_id == 1 && otherSide == false)
                            {
                                saveset();
                            }
                            Ads_neuladen2();
                            SetContentView(Resource.Layout.recipes);
                            Menu_laden();
                            otherSide = true;
                            RecipesDatenEinlesen();
                            nav_id = 4;
                            Menu_Sprache();
                            Ads_neuladen();
                        }
                        break;
                    case Resource.Id.engrams:
                        if (nav_id != 5)
                        {
                            if (Timerstarted)
                            {
                                timer1.Stop();
                                Timerstarted = false;
                            }
                            if (Timerstarted2)
                            {
                                timer2.Stop();
                                Timerstarted2 = false;
                            }
                            if (nav_id == 1 && otherSide == false)
                            {
                                saveset();
                            }
                            Ads_neuladen2();
                            // The engrams, commands, patch notes, breeding and more-tools cases
                            // follow one pattern. They set the layout, re-hook the menu and then
                            // configure a WebView found in that layout. The field is set to null
                            // and to a new WebView before the FindViewById result replaces it, so
                            // only the WebView from the layout is used.
                            SetContentView(Resource.Layout.engrams);
                            Menu_laden();
                            localWebView4 = null;
                            localWebView4 = new WebView(this);
                            localWebView4 = FindViewById<WebView>(Resource.Id.engramsView1);
                            localWebView4.ClearCache(true);
                            // JavaScript and DOM storage are switched on for the hosted page, and
                            // NoCache forces a fresh fetch on each visit.
                            localWebView4.Settings.JavaScriptEnabled = true;
                            localWebView4.Settings.DomStorageEnabled = true;
                            localWebView4.Settings.CacheMode = CacheModes.NoCache;
                            // Page navigation and loading events for the WebView go through
                            // MyWebViewClient.
                            localWebView4.SetWebViewClient(new MyWebViewClient());
                            localWebView4.LoadUrl("https://www.tools-site.example/apps/engrams/index.html");
                            otherSide = true;
                            nav_id = 5;
                            Menu_Sprache();
                            Ads_neuladen();
                        }
                        break;
                    case Resource.Id.spawnmap:
                        if (nav_id != 6)
                        {
                            if (Timerstarted)
                            {
                                timer1.Stop();
                                Timerstarted = false;
                            }
                            if (Timerstarted2)
                            {
                                timer2.Stop();
                                Timerstarted2 = false;
                            }
                            if (nav_id == 1 && otherSide == false)
                            {
                                saveset();
                            }
                            Ads_neuladen2();
                            // Map data is read right after the maps layout and its menu are set
                            // up.
                            SetContentView(Resource.Layout.maps);
                            Menu_laden();
                            MapsDatenEinlesen();
                            try
                            {
                                // The credits line is in its own try, so a layout without this
                                // TextView does not stop the rest of the case from running.
                                // Setting Selected lets a marquee TextView start scrolling its
                                // single long line.
                                TextView text007 = FindViewById<TextView>(Resource.Id.text007);
                                text007.Text = "Credits: Jon Sample (Steam) - https://mapper.example | Spawnmap feature are copyright by Curse, Inc. (Official Ark Wiki) and is available under CC BY-NC-SA 3.0 https://bit.ly/CC-BY-NC-SA-30";
                                text007.Selected = true;
                            }
                            catch (System.Exception)
                            {
                            }
                            otherSide = true;
                            nav_id = 6;
                            Menu_Sprache();
                            Ads_neuladen();
                        }
                        break;
                    case Resource.Id.commands:
                        if (nav_id != 7)
                        {
                            if (Timerstarted)
                            {
                                timer1.Stop();
                                Timerstarted = false;
                            }
                            if (Timerstarted2)
                            {
                                timer2.Stop();
                                Timerstarted2 = false;
                            }
                            if (nav_id == 1 && otherSide == false)
                            {
                                saveset();
                            }
                            Ads_neuladen2();
                            SetContentView(Resource.Layout.commands);
                            Menu_laden();
                            localWebView4 = null;
                            localWebView4 = new WebView(this);
                            localWebView4 = FindViewById<WebView>(Resource.Id.commandsView1);
                            localWebView4.ClearCache(true);
                            localWebView4.Settings.JavaScriptEnabled = true;
                            localWebView4.Settings.DomStorageEnabled = true;
                            localWebView4.Settings.CacheMode = CacheModes.NoCache;
                            localWebView4.SetWebViewClient(new MyWebViewClient());
                            localWebView4.LoadUrl("https://www.tools-site.example/apps/commands/index.html");
                            otherSide = true;
                            nav_id = 7;
                            Menu_Sprache();
                            Ads_neuladen();
                        }
                        break;
                    case Resource.Id.patchnotes:
                        if (nav_id != 8)
                        {
                            if (Timerstarted)
                            {
                                timer1.Stop();
                                Timerstarted = false;
                            }
                            if (Timerstarted2)
                            {
                                timer2.Stop();
                                Timerstarted2 = false;
                            }
                            if (nav_id == 1 && otherSide == false)
                            {
                                saveset();
                            }
                            Ads_neuladen2();
                            SetContentView(Resource.Layout.patchnotes);
                            Menu_laden();
                            localWebView2 = null;
                            localWebView2 = new WebView(this);
                            localWebView2 = FindViewById<WebView>(Resource.Id.pathnotesView2);
                            localWebView2.ClearCache(true);
                            localWebView2.Settings.JavaScriptEnabled = true;
                            localWebView2.Settings.DomStorageEnabled = true;
                            localWebView2.Settings.CacheMode = CacheModes.NoCache;
                            localWebView2.SetWebViewClient(new MyWebViewClient());
                            // The patch notes address is kept in patchnoteslink as well as being
                            // loaded, so it stays available after this case ends.
                            patchnoteslink = "https://www.tools-site.example/showcase.html";
                            localWebView2.LoadUrl(patchnoteslink);
                            otherSide = true;
                            nav_id = 8;
                            Menu_Sprache();
                            Ads_neuladen();
                        }
                        break;
                    case Resource.Id.breedingmedo:
                        if (nav_id != 10)
                        {
                            if (Timerstarted)
                            {
                                timer1.Stop();
                                Timerstarted = false;
                            }
                            if (Timerstarted2)
                            {
                                timer2.Stop();
                                Timerstarted2 = false;
                            }
                            if (nav_id == 1 && otherSide == false)
                            {
                                saveset();
                            }
                            Ads_neuladen2();
                            SetContentView(Resource.Layout.medobreeding);
                            Menu_laden();
                            localWebView4 = null;
                            localWebView4 = new WebView(this);
                            localWebView4 = FindViewById<WebView>(Resource.Id.medobreedingView1);
                            localWebView4.ClearCache(true);
                            localWebView4.Settings.JavaScriptEnabled = true;
                            localWebView4.Settings.DomStorageEnabled = true;
                            localWebView4.Settings.CacheMode = CacheModes.NoCache;
                            // Unlike the other web pages, the breeding page gets pinch zoom with
                            // built-in controls, a far default zoom and the fit-to-width overview.
                            // The user starts with the whole calculator page in view and can zoom
                            // in.
                            localWebView4.Settings.DefaultZoom = WebSettings.ZoomDensity.Far;
                            localWebView4.Settings.SetSupportZoom(true);
                            localWebView4.Settings.BuiltInZoomControls = true;
                            localWebView4.Settings.LoadWithOverviewMode = true;
                            localWebView4.Settings.UseWideViewPort = true;
                            localWebView4.SetWebViewClient(new MyWebViewClient());
                            localWebView4.LoadUrl("https://www.tools-site.example/apps/breeding/start.html");
                            otherSide = true;
                            nav_id = 10;
                            Menu_Sprache();
                            Ads_neuladen();
                            // The license credit line is set after ads have reloaded, in its own
                            // try, so a missing TextView cannot undo the page switch that has
                            // already finished.
                            try
                            {
                                TextView bredding2 = FindViewById<TextView>(Resource.Id.bredding2);
                                bredding2.Text = "Breeding Calculator - updated by A-Calc - Copyright(c) 2016 Alex Sample - MIT License - https://breeding-source.example/ARK-Breeding-Calculator/blob/master/LICENSE.txt";
                                bredding2.Selected = true;
                            }
                            catch (System.Exception)
                            {
                            }
                        }
                        break;
                    case Resource.Id.moretools:
                        if (nav_id != 11)
                        {
                            if (Timerstarted)
                            {
                                timer1.Stop();
                                Timerstarted = false;
                            }
                            if (Timerstarted2)
                            {
                                timer2.Stop();
                                Timerstarted2 = false;
                            }
                            if (nav_id == 1 && otherSide == false)
                            {
                                saveset();
                            }
                            Ads_neuladen2();
                            SetContentView(Resource.Layout.moretools);
                            Menu_laden();
                            // CookieManager.Instance is one instance for the whole process, so
                            // turning cookies off here also affects every WebView loaded
                            // afterwards. None of the other cases turns them back on.
                            global::Android.Webkit.CookieManager.Instance.SetAcceptCookie(false);
                            localWebView4 = null;
                            localWebView4 = new WebView(this);
                            localWebView4 = FindViewById<WebView>(Resource.Id.moretoolview);
                            localWebView4.ClearCache(true);
                            localWebView4.Settings.JavaScriptEnabled = true;
                            localWebView4.Settings.DomStorageEnabled = true;
                            localWebView4.Settings.CacheMode = CacheModes.NoCache;
                            localWebView4.SetWebViewClient(new MyWebViewClient());
                            localWebView4.LoadUrl("https://www.tools-site.example/apps/moretools/tools.html");
                            otherSide = true;
                            nav_id = 11;
                            Menu_Sprache();
                            Ads_neuladen();
                        }
                        break;
                    // Store and web items do not check nav_id and leave the current page in place.
                    // They only stop the timers and then hand off to another app.
                    case Resource.Id.rateus:
                        if (Timerstarted)
                        {
                            timer1.Stop();
                            Timerstarted = false;
                        }
                        if (Timerstarted2)
                        {
                            timer2.Stop();
                            Timerstarted2 = false;
                        }
                        // The store app is tried first through its own URI scheme. If no app can
                        // handle that scheme, StartActivity throws ActivityNotFoundException, and
                        // the same listing is opened as a web address instead. IsAmazonBuild
                        // chooses which store's pair of addresses is used.
                        if (IsAmazonBuild)
                        {
                            try
                            {
                                StartActivity(new Intent(Intent.ActionView, global::Android.Net.Uri.Parse("amzn://apps/android?p=com.wellera.acalcguide")));
                            }
                            catch (ActivityNotFoundException)
                            {
                                StartActivity(new Intent(Intent.ActionView, global::Android.Net.Uri.Parse("https://amazon.com/gp/mas/dl/android?p=com.wellera.acalcguide")));
                            }
                        }
                        else
                        {
                            try
                            {
                                StartActivity(new Intent(Intent.ActionView, global::Android.Net.Uri.Parse("market://details?id=com.wellera.acalcguide")));
                            }
                            catch (ActivityNotFoundException)
                            {
                                StartActivity(new Intent(Intent.ActionView, global::Android.Net.Uri.Parse("https://play.google.com/store/apps/details?id=com.wellera.acalcguide")));
                            }
                        }
                        break;
                    case Resource.Id.proversion:
                        if (Timerstarted)
                        {
                            timer1.Stop();
                            Timerstarted = false;
                        }
                        if (Timerstarted2)
                        {
                            timer2.Stop();
                            Timerstarted2 = false;
                        }
                        // Only the IsAmazonBuild variant opens a store listing for the pro app.
                        // Other builds go to the in-app purchase flow in PurchaseItem.
                        if (IsAmazonBuild)
                        {
                            try
                            {
                                StartActivity(new Intent(Intent.ActionView, global::Android.Net.Uri.Parse("amzn://apps/android?p=com.wellera.acalcpro")));
                            }
                            catch (ActivityNotFoundException)
                            {
                                StartActivity(new Intent(Intent.ActionView, global::Android.Net.Uri.Parse("https://amazon.com/gp/mas/dl/android?p=com.wellera.acalcpro")));
                            }
                        }
                        else
                        {
                            PurchaseItem();
                        }
                        break;
                    case Resource.Id.impressum:
                        if (Timerstarted)
                        {
                            timer1.Stop();
                            Timerstarted = false;
                        }
                        if (Timerstarted2)
                        {
                            timer2.Stop();
                            Timerstarted2 = false;
                        }
                        // If no app can open the web address, the exception is swallowed and
                        // nothing happens.
                        try
                        {
                            StartActivity(new Intent(Intent.ActionView, global::Android.Net.Uri.Parse("https://www.tools-site.example/impressum.html")));
                        }
                        catch (ActivityNotFoundException)
                        {
                        }
                        break;
                    case Resource.Id.gdpr:
                        if (Timerstarted)
                        {
                            timer1.Stop();
                            Timerstarted = false;
                        }
                        if (Timerstarted2)
                        {
                            timer2.Stop();
                            Timerstarted2 = false;
                        }
                        // forceUMP is set before SetGDPR runs, so that call already sees the flag
                        // as true.
                        forceUMP = true;
                        SetGDPR();
                        break;
                }
            }
            catch (System.Exception)
            {
            }
        }
        /// <summary>
        /// Binds the TamingSkill labels to the taming skill spinner and shows the mobile and
        /// console checkboxes as stored in the Mobile and SwitchConsole strings. It needs
        /// TamingSkill and TamingSkillVaules to be filled first, which TamingSkillDatenEinlesen
        /// does just before calling it. Selection starts at index 0, and TamingSkillMulti is set
        /// from the first value at once, so it is right even before the first selection event
        /// arrives. A Mobile or SwitchConsole value other than "yes" or "no" leaves its checkbox
        /// and views as the layout defines them. On any failure TamingSkillMulti falls back to 1.
        /// </summary>
        private void Spinner_TamingSkill()
        {
            try
            {
                var spinnertamingskill = FindViewById<global::Android.Widget.Spinner>(Resource.Id.tamingskillspinner);
                CheckBox mobilecheckbox = FindViewById<CheckBox>(Resource.Id.checkBoxMobile);
                CheckBox console_checkbox = FindViewById<CheckBox>(Resource.Id.checkBoxSwitch);
                EditText tamingskillfield = FindViewById<EditText>(Resource.Id.tamingenter);
                TextView textViewTamingSkill = FindViewById<TextView>(Resource.Id.textViewTamingSkill);
                spinnertamingskill.ItemSelected += spinner_TamingSkill_ItemSelected;
                var spinnertamingskilladapter = new ArrayAdapter(this, global::Android.Resource.Layout.SimpleSpinnerItem, TamingSkill);
                spinnertamingskilladapter.SetDropDownViewResource(global::Android.Resource.Layout.SimpleSpinnerDropDownItem);
                spinnertamingskill.Adapter = spinnertamingskilladapter;
                spinnertamingskill.SetSelection(0);
                TamingSkillMulti = (int)TamingSkillVaules[0];
                // With Mobile set to "no", the skill label and spinner are hidden. With "yes",
                // both are shown and the stored MobileTamingMulti is written into the taming entry
                // field. InvariantCulture makes it read "1.5" rather than "1,5" on a comma-decimal
                // locale.
                if (Mobile == "no")
                {
                    mobilecheckbox.Checked = false;
                    textViewTamingSkill.Visibility = ViewStates.Gone;
                    spinnertamingskill.Visibility = ViewStates.Gone;
                }
                else if (Mobile == "yes")
                {
                    mobilecheckbox.Checked = true;
                    tamingskillfield.Text = MobileTamingMulti.ToString(CultureInfo.InvariantCulture);
                    textViewTamingSkill.Visibility = ViewStates.Visible;
                    spinnertamingskill.Visibility = ViewStates.Visible;
                }
                if (SwitchConsole == "no")
                {
                    console_checkbox.Checked = false;
                }
                else if (SwitchConsole == "yes")
                {
                    console_checkbox.Checked = true;
                }
            }
            catch (System.Exception)
            {
                TamingSkillMulti = 1;
            }
        }
        /// <summary>
        /// Takes the picked spinner position and reads the matching multiplier. For example,
        /// position 2 reads TamingSkillVaules[2]. If the value list is shorter than the label list,
        /// the first try swallows the index error and TamingSkillMulti keeps its previous value.
        /// The recalculation still runs.
        /// </summary>
        private void spinner_TamingSkill_ItemSelected(object sender, AdapterView.ItemSelectedEventArgs e)
        {
            try
            {
                TamingSkillPosition = e.Position;
                TamingSkillMulti = (int)TamingSkillVaules[TamingSkillPosition];
            }
            catch (System.Exception)
            {
            }
            try
            {
                // firststartskills is shared with the singleplayer spinner. The first selection
                // event from either spinner only clears the flag and skips the recalculation.
                // Every later event recalculates with customcalc set and hides the food rows,
                // whose values are then out of date.
                if (!firststartskills)
                {
                    customcalc = true;
                    Berechnungen();
                    food_verstecken();
                }
                firststartskills = false;
            }
            catch (System.Exception)
            {
                TamingSkillMulti = 1;
            }
        }
        /// <summary>
        /// Reads the "tamingskill" labels into a string array for the adapter. It keeps the
        /// "tamingskillvalues" array as a JArray, so a value can be looked up by spinner position,
        /// and then builds the spinner. The two arrays are matched by index. A missing
        /// "tamingskill" key gives a null JArray, and its Count then throws. The catch swallows
        /// this, and the spinner is not set up.
        /// </summary>
        public void TamingSkillDatenEinlesen()
        {
            int count = 0;
            try
            {
                JArray TamingSkilldata = (JArray)jsondinostatsdata["tamingskill"];
                TamingSkill = new string[TamingSkilldata.Count];
                foreach (JToken item in TamingSkilldata)
                {
                    TamingSkill[count] = (string)item;
                    count++;
                }
                TamingSkillVaules = (JArray)jsondinostatsdata["tamingskillvalues"];
                Spinner_TamingSkill();
            }
            catch (System.Exception)
            {
            }
        }
        /// <summary>
        /// Binds the singleplayer labels to their spinner and restores the stored position
        /// singleplayerspinnerposi. It needs singleplayermultiVaules to be filled, which
        /// SingleplayerDatenEinlesen does just before calling it. With Single set to "no", the
        /// spinner is hidden and the damage multiplier is reset to the neutral 1. With "yes", the
        /// spinner is shown, the mobile checkbox is unchecked and the taming skill row is hidden.
        /// If this runs after Spinner_TamingSkill, it overrides the visibility that method set. The
        /// Mobile string itself is not changed here.
        /// </summary>
        private void Spinner_Singleplayer()
        {
            try
            {
                var spinnerSingle = FindViewById<Spinner>(Resource.Id.spinner_single);
                CheckBox mobile = FindViewById<CheckBox>(Resource.Id.checkBoxMobile);
                TextView textViewTamingSkill = FindViewById<TextView>(Resource.Id.textViewTamingSkill);
                Spinner spinnertamingskill = FindViewById<global::Android.Widget.Spinner>(Resource.Id.tamingskillspinner);
                spinnerSingle.ItemSelected += Spinner_Singleplayer_ItemSelected;
                var singleAdapter = new ArrayAdapter(this, global::Android.Resource.Layout.SimpleSpinnerItem, singleplayermultiVaules);
                singleAdapter.SetDropDownViewResource(global::Android.Resource.Layout.SimpleSpinnerDropDownItem);
                spinnerSingle.Adapter = singleAdapter;
                spinnerSingle.SetSelection(singleplayerspinnerposi);
                if (Single == "no")
                {
                    spinnerSingle.Visibility = ViewStates.Gone;
                    singleplayerdmgmulti = 1;
                }
                else if (Single == "yes")
                {
                    spinnerSingle.Visibility = ViewStates.Visible;
                    mobile.Checked = false;
                    textViewTamingSkill.Visibility = ViewStates.Gone;
                    spinnertamingskill.Visibility = ViewStates.Gone;
                }
            }
            catch (System.Exception)
            {
                singleplayerdmgmulti = 1;
            }
        }
        /// <summary>
        /// Uses the picked position as one index into three parallel arrays. The XP and food values
        /// are written into the taming and food entry fields. The taming field is the same one
        /// Spinner_TamingSkill fills from MobileTamingMulti, so whichever runs last decides its
        /// text. The damage value is truncated to an int, so 2.5 becomes 2. If one array is shorter
        /// than the others, the index error ends the first try partway, and any earlier field
        /// writes stay in place.
        /// </summary>
        private void Spinner_Singleplayer_ItemSelected(object sender, AdapterView.ItemSelectedEventArgs e)
        {
            try
            {
                EditText xpmulti = FindViewById<EditText>(Resource.Id.tamingenter);
                EditText foodmulti = FindViewById<EditText>(Resource.Id.foodrateenter);
                double xp = (double)singleplayerextramultiVaules[e.Position];
                double food = (double)singleplayerfoodmultiVaules[e.Position];
                double dmg = (double)singleplayerdmgmultiVaules[e.Position];
                xpmulti.Text = xp.ToString(CultureInfo.InvariantCulture);
                foodmulti.Text = food.ToString(CultureInfo.InvariantCulture);
                singleplayerdmgmulti = (int)dmg;
            }
            catch (System.Exception)
            {
            }
            // The same first-event rule as in the taming skill handler applies, using the same
            // shared firststartskills flag. If the recalculation throws, the damage multiplier is
            // reset to 1.
            try
            {
                if (!firststartskills)
                {
                    customcalc = true;
                    Berechnungen();
                    food_verstecken();
                }
                firststartskills = false;
            }
            catch (System.Exception)
            {
                singleplayerdmgmulti = 1;
            }
        }
        /// <summary>
        /// Reads the spinner labels from "singleplayermultispinner" into a string array. It stores
        /// the three multiplier lists (XP, food, damage) as JArrays, matched to the labels by
        /// index, and then builds the spinner. If any key is missing, a later Count or index
        /// throws, the catch swallows it, and the spinner is not set up.
        /// </summary>
        public void SingleplayerDatenEinlesen()
        {
            try
            {
                int count = 0;
                JArray Singleplayerlist = (JArray)jsondinostatsdata["singleplayermultispinner"];
                singleplayerextramultiVaules = (JArray)jsondinostatsdata["singleplayerextramulti"];
                singleplayerfoodmultiVaules = (JArray)jsondinostatsdata["singleplayerfoodmulti"];
                singleplayerdmgmultiVaules = (JArray)jsondinostatsdata["singleplayerdmgmulti"];
                singleplayermultiVaules = new string[Singleplayerlist.Count];
                foreach (JToken item in Singleplayerlist)
                {
                    singleplayermultiVaules[count] = (string)item;
                    count++;
                }
                Spinner_Singleplayer();
            }
            catch (System.Exception)
            {
            }
        }
        // Toast Only Once in Time
        public static void ShowToast(string text, bool IsLengthShort = false)
        {
            // The toast is posted to the main looper, so this static method can be called from any
            // thread, and it uses the application context instead of an activity. OnlyOnceMessage
            // is cleared right after the post. Every later call does nothing until the flag is set
            // to true again. When IsLengthShort is left at false, the toast uses the long
            // duration.
            if (OnlyOnceMessage)
            {
                try
                {
                    var handler = new Android.OS.Handler(Looper.MainLooper);
                    var runnable = new Java.Lang.Runnable(() => {
                        var length = IsLengthShort ? ToastLength.Short : ToastLength.Long;
                        Toast.MakeText(Android.App.Application.Context, text, length).Show();
                    });
                    handler.Post(runnable);
                    OnlyOnceMessage = false;
                }
                catch (System.Exception)
                {
                }
            }
        }
    }
}
