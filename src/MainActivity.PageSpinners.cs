/*
 * Fills three selectors from the parsed JSON object jsondinostatsdata and reacts to their choices
 * by loading pages or images into WebViews or by rerunning the creature stat calculations.
 * MapsDatenEinlesen and CarryDatenEinlesen copy the "mapsArray" and "overviewsArray" string lists
 * into Maps and overviewNEW and then hand off to the selector setup. The selection handlers read
 * the chosen label into toggleString and look it up under "maps" or "overviews". Map choices
 * switch between two WebViews, webViewMaps for images and webViewSpawnMaps for pages, so that one
 * is shown and the other is hidden. The fields localWebView3, arkmaplink and otherSide are shared
 * by these handlers. Most steps swallow exceptions, so a missing key or view leaves the screen as
 * it was.
 */
using System;
using System.Collections.Generic;
using AndroidX.AppCompat.App;
using Android.Views;
using Android.Views.InputMethods;
using Android.Widget;
using Android.Content;
using Android.Webkit;
using Android.Graphics;
using Newtonsoft.Json.Linq;
using SearchableSpinner.Droid.Controls;
namespace ArkCalc
{
    public partial class MainActivity : AppCompatActivity
    {
        /// <summary>
        /// Handles a pick in the map selector. jsonmapCheck first checks the label against the JSON
        /// "maps" section and can set mapsnew and isamap. The switch handles fixed labels only
        /// while mapsnew is false, so a JSON entry with "mapsnew": true takes over a built-in label
        /// of the same name. Example: "Ragnarok" with no JSON entry leaves mapsnew false and loads
        /// the built-in image into webViewMaps.
        /// </summary>
        void spinner_Maps_ItemSelected(object sender, Android.Widget.AdapterView.ItemSelectedEventArgs e)
        {
            Spinner spinner = (Spinner)sender;
            // string.Format turns the adapter item into its text. toggleString then holds the
            // exact label that is matched against the switch cases and the JSON keys, so case and
            // spacing must match.
            toggleString = string.Format("{0}", spinner.GetItemAtPosition(e.Position));
            // Both flags are cleared before jsonmapCheck because it writes them only when an entry
            // exists. Without this reset, the flags from the previous selection would carry over
            // to a label that has no JSON entry.
            mapsnew = false;
            isamap = false;
            jsonmapCheck();
            // Cookie acceptance is turned off before any page loads. An exception from
            // CookieManager is ignored so that the map still loads.
            try
            {
                CookieManager.Instance.SetAcceptCookie(false);
            }
            catch (System.Exception)
            {
            }

            // mapsnew can be true here only if jsonmapCheck found an entry for toggleString, so
            // the else branch can rely on that entry existing.
            if (mapsnew == false)
            {
                // Labels are compared exactly. A label that matches no case, and has no JSON entry
                // with mapsnew true, changes nothing and leaves the previously loaded view on
                // screen.
                switch (toggleString)
                {
                    case "The Island":
                        localWebView3 = null;
                        localWebView3 = new WebView(this);
                        localWebViewArkMaps = null;
                        localWebViewArkMaps = new WebView(this);
                        // The fields are assigned from the layout, so after this they refer to the
                        // views in the layout, which later handlers reuse through the same fields.
                        localWebViewArkMaps = FindViewById<WebView>(Resource.Id.webViewMaps);
                        localWebView3 = FindViewById<WebView>(Resource.Id.webViewSpawnMaps);
                        // Image cases show webViewMaps and hide webViewSpawnMaps.
                        localWebViewArkMaps.Visibility = ViewStates.Visible;
                        localWebView3.Visibility = ViewStates.Gone;

                        // The cache is cleared and CacheMode is set to NoCache, so a changed image
                        // on the server is fetched again instead of being served from storage.
                        // Zoom support with built-in controls, together with wide viewport and
                        // overview mode, lets the large image open fitted to the screen and then
                        // be zoomed in.
                        localWebViewArkMaps.ClearCache(true);
                        localWebViewArkMaps.Settings.SetSupportZoom(true);
                        localWebViewArkMaps.Settings.DefaultZoom = WebSettings.ZoomDensity.Close;
                        localWebViewArkMaps.Settings.BuiltInZoomControls = true;
                        localWebViewArkMaps.Settings.LoadWithOverviewMode = true;
                        localWebViewArkMaps.Settings.UseWideViewPort = true;
                        localWebViewArkMaps.Settings.JavaScriptEnabled = true;
                        localWebViewArkMaps.Settings.DomStorageEnabled = true;
                        localWebViewArkMaps.Settings.CacheMode = CacheModes.NoCache;

                        // The client is replaced on every selection, so the view never keeps a
                        // client set for an earlier map.
                        localWebViewArkMaps.SetWebViewClient(new MyWebViewClient());
                        localWebViewArkMaps.SetBackgroundColor(Color.ParseColor("#061D21"));
                        // arkmaplink keeps the address that was loaded last. The overview handler
                        // also writes to this field.
                        arkmaplink = "https://assets-host.example/apps/custompics/assets/TheIsland.jpg";
                        localWebViewArkMaps.LoadUrl(arkmaplink);
                        // otherSide is set after each load in this file, in the map, spawn and
                        // overview handlers alike.
                        otherSide = true;
                        break;
                    case "The Center":
                        localWebView3 = null;
                        localWebView3 = new WebView(this);
                        localWebViewArkMaps = null;
                        localWebViewArkMaps = new WebView(this);
                        localWebViewArkMaps = FindViewById<WebView>(Resource.Id.webViewMaps);
                        localWebView3 = FindViewById<WebView>(Resource.Id.webViewSpawnMaps);
                        localWebViewArkMaps.Visibility = ViewStates.Visible;
                        localWebView3.Visibility = ViewStates.Gone;

                        localWebViewArkMaps.ClearCache(true);
                        localWebViewArkMaps.Settings.SetSupportZoom(true);
                        localWebViewArkMaps.Settings.DefaultZoom = WebSettings.ZoomDensity.Close;
                        localWebViewArkMaps.Settings.BuiltInZoomControls = true;
                        localWebViewArkMaps.Settings.LoadWithOverviewMode = true;
                        localWebViewArkMaps.Settings.UseWideViewPort = true;
                        localWebViewArkMaps.Settings.JavaScriptEnabled = true;
                        localWebViewArkMaps.Settings.DomStorageEnabled = true;
                        localWebViewArkMaps.Settings.CacheMode = CacheModes.NoCache;

                        localWebViewArkMaps.SetWebViewClient(new MyWebViewClient());
                        localWebViewArkMaps.SetBackgroundColor(Color.ParseColor("#061D21"));
                        arkmaplink = "https://assets-host.example/apps/custompics/assets/TheCenter.jpg";
                        localWebViewArkMaps.LoadUrl(arkmaplink);
                        otherSide = true;
                        break;
                    case "Scorched Earth":
                        localWebView3 = null;
                        localWebView3 = new WebView(this);
                        localWebViewArkMaps = null;
                        localWebViewArkMaps = new WebView(this);
                        localWebViewArkMaps = FindViewById<WebView>(Resource.Id.webViewMaps);
                        localWebView3 = FindViewById<WebView>(Resource.Id.webViewSpawnMaps);
                        localWebViewArkMaps.Visibility = ViewStates.Visible;
                        localWebView3.Visibility = ViewStates.Gone;

                        localWebViewArkMaps.ClearCache(true);
                        localWebViewArkMaps.Settings.SetSupportZoom(true);
                        localWebViewArkMaps.Settings.DefaultZoom = WebSettings.ZoomDensity.Close;
                        localWebViewArkMaps.Settings.BuiltInZoomControls = true;
                        localWebViewArkMaps.Settings.LoadWithOverviewMode = true;
                        localWebViewArkMaps.Settings.UseWideViewPort = true;
                        localWebViewArkMaps.Settings.JavaScriptEnabled = true;
                        localWebViewArkMaps.Settings.DomStorageEnabled = true;
                        localWebViewArkMaps.Settings.CacheMode = CacheModes.NoCache;

                        localWebViewArkMaps.SetWebViewClient(new MyWebViewClient());
                        localWebViewArkMaps.SetBackgroundColor(Color.ParseColor("#061D21"));
                        arkmaplink = "https://assets-host.example/apps/custompics/assets/ScorchedEarth.jpg";
                        localWebViewArkMaps.LoadUrl(arkmaplink);
                        otherSide = true;
                        break;
                    case "Ragnarok":
                        localWebView3 = null;
                        localWebView3 = new WebView(this);
                        localWebViewArkMaps = null;
                        localWebViewArkMaps = new WebView(this);
                        localWebViewArkMaps = FindViewById<WebView>(Resource.Id.webViewMaps);
                        localWebView3 = FindViewById<WebView>(Resource.Id.webViewSpawnMaps);
                        localWebViewArkMaps.Visibility = ViewStates.Visible;
                        localWebView3.Visibility = ViewStates.Gone;

                        localWebViewArkMaps.ClearCache(true);
                        localWebViewArkMaps.Settings.SetSupportZoom(true);
                        localWebViewArkMaps.Settings.DefaultZoom = WebSettings.ZoomDensity.Close;
                        localWebViewArkMaps.Settings.BuiltInZoomControls = true;
                        localWebViewArkMaps.Settings.LoadWithOverviewMode = true;
                        localWebViewArkMaps.Settings.UseWideViewPort = true;
                        localWebViewArkMaps.Settings.JavaScriptEnabled = true;
                        localWebViewArkMaps.Settings.DomStorageEnabled = true;
                        localWebViewArkMaps.Settings.CacheMode = CacheModes.NoCache;

                        localWebViewArkMaps.SetWebViewClient(new MyWebViewClient());
                        localWebViewArkMaps.SetBackgroundColor(Color.ParseColor("#061D21"));
                        arkmaplink = "https://assets-host.example/apps/custompics/assets/Ragnarok.jpg";
                        localWebViewArkMaps.LoadUrl(arkmaplink);
                        otherSide = true;
                        break;
                    case "Aberation":
                        localWebView3 = null;
                        localWebView3 = new WebView(this);
                        localWebViewArkMaps = null;
                        localWebViewArkMaps = new WebView(this);
                        localWebViewArkMaps = FindViewById<WebView>(Resource.Id.webViewMaps);
                        localWebView3 = FindViewById<WebView>(Resource.Id.webViewSpawnMaps);
                        localWebViewArkMaps.Visibility = ViewStates.Visible;
                        localWebView3.Visibility = ViewStates.Gone;

                        localWebViewArkMaps.ClearCache(true);
                        localWebViewArkMaps.Settings.SetSupportZoom(true);
                        localWebViewArkMaps.Settings.DefaultZoom = WebSettings.ZoomDensity.Close;
                        localWebViewArkMaps.Settings.BuiltInZoomControls = true;
                        localWebViewArkMaps.Settings.LoadWithOverviewMode = true;
                        localWebViewArkMaps.Settings.UseWideViewPort = true;
                        localWebViewArkMaps.Settings.JavaScriptEnabled = true;
                        localWebViewArkMaps.Settings.DomStorageEnabled = true;
                        localWebViewArkMaps.Settings.CacheMode = CacheModes.NoCache;

                        localWebViewArkMaps.SetWebViewClient(new MyWebViewClient());
                        localWebViewArkMaps.SetBackgroundColor(Color.ParseColor("#061D21"));
                        arkmaplink = "https://assets-host.example/apps/custompics/assets/Abberation.jpg";
                        localWebViewArkMaps.LoadUrl(arkmaplink);
                        otherSide = true;
                        break;
                    // Spawn cases reverse the visibility. webViewSpawnMaps is shown, gets the same
                    // settings and loads a wiki page instead of an image. webViewMaps keeps
                    // whatever it last loaded but stays hidden.
                    case "The Island - Spawn":
                        localWebView3 = null;
                        localWebView3 = new WebView(this);
                        localWebViewArkMaps = null;
                        localWebViewArkMaps = new WebView(this);
                        localWebViewArkMaps = FindViewById<WebView>(Resource.Id.webViewMaps);
                        localWebView3 = FindViewById<WebView>(Resource.Id.webViewSpawnMaps);
                        localWebViewArkMaps.Visibility = ViewStates.Gone;
                        localWebView3.Visibility = ViewStates.Visible;

                        localWebView3.ClearCache(true);
                        localWebView3.Settings.SetSupportZoom(true);
                        localWebView3.Settings.DefaultZoom = WebSettings.ZoomDensity.Close;
                        localWebView3.Settings.BuiltInZoomControls = true;
                        localWebView3.Settings.LoadWithOverviewMode = true;
                        localWebView3.Settings.UseWideViewPort = true;
                        localWebView3.Settings.JavaScriptEnabled = true;
                        localWebView3.Settings.DomStorageEnabled = true;
                        localWebView3.Settings.CacheMode = CacheModes.NoCache;

                        localWebView3.SetWebViewClient(new MyWebViewClient());
                        localWebView3.SetBackgroundColor(Color.ParseColor("#061D21"));
                        arkmaplink = "https://ark.gamepedia.com/Spawn_Map_(The_Island)";
                        localWebView3.LoadUrl(arkmaplink);
                        otherSide = true;

                        break;
                    case "The Center - Spawn":
                        localWebView3 = null;
                        localWebView3 = new WebView(this);
                        localWebViewArkMaps = null;
                        localWebViewArkMaps = new WebView(this);
                        localWebViewArkMaps = FindViewById<WebView>(Resource.Id.webViewMaps);
                        localWebView3 = FindViewById<WebView>(Resource.Id.webViewSpawnMaps);
                        localWebViewArkMaps.Visibility = ViewStates.Gone;
                        localWebView3.Visibility = ViewStates.Visible;

                        localWebView3.ClearCache(true);
                        localWebView3.Settings.SetSupportZoom(true);
                        localWebView3.Settings.DefaultZoom = WebSettings.ZoomDensity.Close;
                        localWebView3.Settings.BuiltInZoomControls = true;
                        localWebView3.Settings.LoadWithOverviewMode = true;
                        localWebView3.Settings.UseWideViewPort = true;
                        localWebView3.Settings.JavaScriptEnabled = true;
                        localWebView3.Settings.DomStorageEnabled = true;
                        localWebView3.Settings.CacheMode = CacheModes.NoCache;

                        localWebView3.SetWebViewClient(new MyWebViewClient());
                        localWebView3.SetBackgroundColor(Color.ParseColor("#061D21"));
                        arkmaplink = "https://ark.gamepedia.com/Spawn_Map_(The_Center)";
                        localWebView3.LoadUrl(arkmaplink);
                        otherSide = true;

                        break;
                    case "Scorched Earth - Spawn":
                        localWebView3 = null;
                        localWebView3 = new WebView(this);
                        localWebViewArkMaps = null;
                        localWebViewArkMaps = new WebView(this);
                        localWebViewArkMaps = FindViewById<WebView>(Resource.Id.webViewMaps);
                        localWebView3 = FindViewById<WebView>(Resource.Id.webViewSpawnMaps);
                        localWebViewArkMaps.Visibility = ViewStates.Gone;
                        localWebView3.Visibility = ViewStates.Visible;

                        localWebView3.ClearCache(true);
                        localWebView3.Settings.SetSupportZoom(true);
                        localWebView3.Settings.DefaultZoom = WebSettings.ZoomDensity.Close;
                        localWebView3.Settings.BuiltInZoomControls = true;
                        localWebView3.Settings.LoadWithOverviewMode = true;
                        localWebView3.Settings.UseWideViewPort = true;
                        localWebView3.Settings.JavaScriptEnabled = true;
                        localWebView3.Settings.DomStorageEnabled = true;
                        localWebView3.Settings.CacheMode = CacheModes.NoCache;

                        localWebView3.SetWebViewClient(new MyWebViewClient());
                        localWebView3.SetBackgroundColor(Color.ParseColor("#061D21"));
                        arkmaplink = "https://ark.gamepedia.com/Spawn_Map_(Scorched_Earth)";
                        localWebView3.LoadUrl(arkmaplink);
                        otherSide = true;

                        break;
                    case "Ragnarok - Spawn":
                        localWebView3 = null;
                        localWebView3 = new WebView(this);
                        localWebViewArkMaps = null;
                        localWebViewArkMaps = new WebView(this);
                        localWebViewArkMaps = FindViewById<WebView>(Resource.Id.webViewMaps);
                        localWebView3 = FindViewById<WebView>(Resource.Id.webViewSpawnMaps);
                        localWebViewArkMaps.Visibility = ViewStates.Gone;
                        localWebView3.Visibility = ViewStates.Visible;

                        localWebView3.ClearCache(true);
                        localWebView3.Settings.SetSupportZoom(true);
                        localWebView3.Settings.DefaultZoom = WebSettings.ZoomDensity.Close;
                        localWebView3.Settings.BuiltInZoomControls = true;
                        localWebView3.Settings.LoadWithOverviewMode = true;
                        localWebView3.Settings.UseWideViewPort = true;
                        localWebView3.Settings.JavaScriptEnabled = true;
                        localWebView3.Settings.DomStorageEnabled = true;
                        localWebView3.Settings.CacheMode = CacheModes.NoCache;

                        localWebView3.SetWebViewClient(new MyWebViewClient());
                        localWebView3.SetBackgroundColor(Color.ParseColor("#061D21"));
                        arkmaplink = "https://ark.gamepedia.com/Spawn_Map_(Ragnarok)";
                        localWebView3.LoadUrl(arkmaplink);
                        otherSide = true;

                        break;
                    case "Aberation - Spawn":
                        localWebView3 = null;
                        localWebView3 = new WebView(this);
                        localWebViewArkMaps = null;
                        localWebViewArkMaps = new WebView(this);
                        localWebViewArkMaps = FindViewById<WebView>(Resource.Id.webViewMaps);
                        localWebView3 = FindViewById<WebView>(Resource.Id.webViewSpawnMaps);
                        localWebViewArkMaps.Visibility = ViewStates.Gone;
                        localWebView3.Visibility = ViewStates.Visible;

                        localWebView3.ClearCache(true);
                        localWebView3.Settings.SetSupportZoom(true);
                        localWebView3.Settings.DefaultZoom = WebSettings.ZoomDensity.Close;
                        localWebView3.Settings.BuiltInZoomControls = true;
                        localWebView3.Settings.LoadWithOverviewMode = true;
                        localWebView3.Settings.UseWideViewPort = true;
                        localWebView3.Settings.JavaScriptEnabled = true;
                        localWebView3.Settings.DomStorageEnabled = true;
                        localWebView3.Settings.CacheMode = CacheModes.NoCache;

                        localWebView3.SetWebViewClient(new MyWebViewClient());
                        localWebView3.SetBackgroundColor(Color.ParseColor("#061D21"));
                        arkmaplink = "https://ark.gamepedia.com/Spawn_Map_(Aberration)";
                        localWebView3.LoadUrl(arkmaplink);
                        otherSide = true;

                        break;

                }
            }
            else
            {
                // JSON-driven path: isamap in the label's entry under "maps" decides which of the
                // two views is used.
                try
                {
                    // If "maps" is absent or is not an object, the cast throws. The empty catch
                    // below then leaves both views as they were.
                    JToken jToken = ((JObject)jsondinostatsdata["maps"])[toggleString];
                    // isamap false means a web page, which the spawn view loads from the entry's
                    // "WebsiteWebView" address. Example: an entry with "mapsnew": true and
                    // "isamap": false comes here.
                    if(isamap == false)
                    {
                        localWebView3 = null;
                        localWebView3 = new WebView(this);
                        localWebViewArkMaps = null;
                        localWebViewArkMaps = new WebView(this);
                        localWebViewArkMaps = FindViewById<WebView>(Resource.Id.webViewMaps);
                        localWebView3 = FindViewById<WebView>(Resource.Id.webViewSpawnMaps);
                        localWebViewArkMaps.Visibility = ViewStates.Gone;
                        localWebView3.Visibility = ViewStates.Visible;

                        localWebView3.ClearCache(true);
                        localWebView3.Settings.SetSupportZoom(true);
                        localWebView3.Settings.DefaultZoom = WebSettings.ZoomDensity.Close;
                        localWebView3.Settings.BuiltInZoomControls = true;
                        localWebView3.Settings.LoadWithOverviewMode = true;
                        localWebView3.Settings.UseWideViewPort = true;
                        localWebView3.Settings.JavaScriptEnabled = true;
                        localWebView3.Settings.DomStorageEnabled = true;
                        localWebView3.Settings.CacheMode = CacheModes.NoCache;

                        localWebView3.SetWebViewClient(new MyWebViewClient());
                        localWebView3.SetBackgroundColor(Color.ParseColor("#061D21"));
                        // A missing "WebsiteWebView" key casts to a null string, and that null is
                        // passed on to LoadUrl.
                        arkmaplink = (string)jToken["WebsiteWebView"];
                        localWebView3.LoadUrl(arkmaplink);
                        otherSide = true;
                    }
                    else
                    {
                        // isamap true means an image. Only the file name comes from
                        // "BilderWebView"; it is appended to the fixed asset folder and shown in
                        // the image view.
                        localWebView3 = null;
                        localWebView3 = new WebView(this);
                        localWebViewArkMaps = null;
                        localWebViewArkMaps = new WebView(this);
                        localWebViewArkMaps = FindViewById<WebView>(Resource.Id.webViewMaps);
                        localWebView3 = FindViewById<WebView>(Resource.Id.webViewSpawnMaps);
                        localWebViewArkMaps.Visibility = ViewStates.Visible;
                        localWebView3.Visibility = ViewStates.Gone;

                        localWebViewArkMaps.ClearCache(true);
                        localWebViewArkMaps.Settings.SetSupportZoom(true);
                        localWebViewArkMaps.Settings.DefaultZoom = WebSettings.ZoomDensity.Close;
                        localWebViewArkMaps.Settings.BuiltInZoomControls = true;
                        localWebViewArkMaps.Settings.LoadWithOverviewMode = true;
                        localWebViewArkMaps.Settings.UseWideViewPort = true;
                        localWebViewArkMaps.Settings.JavaScriptEnabled = true;
                        localWebViewArkMaps.Settings.DomStorageEnabled = true;
                        localWebViewArkMaps.Settings.CacheMode = CacheModes.NoCache;

                        localWebViewArkMaps.SetWebViewClient(new MyWebViewClient());
                        localWebViewArkMaps.SetBackgroundColor(Color.ParseColor("#061D21"));
                        // Example: "BilderWebView": "NewMap.jpg" yields the folder address
                        // followed by NewMap.jpg. If the key is missing, the cast gives null,
                        // concatenation adds nothing, and the bare folder address is loaded.
                        arkmaplink = "https://assets-host.example/apps/custompics/assets/" + (string)jToken["BilderWebView"];
                        localWebViewArkMaps.LoadUrl(arkmaplink);
                        otherSide = true;
                    }

                        
                }
                catch (System.Exception)
                {

                }
            }
            // The flags are cleared again after handling, so code that runs later does not see the
            // values from this selection.
            mapsnew = false;
            isamap = false;
        }
        /// <summary>
        /// Builds the map label array from "maps"."mapsArray", in JSON order, and then sets up the
        /// map selector through Spinner_Maps. Maps is sized to the array's count, so an empty JSON
        /// array gives an empty label array. If the path is missing or an element is not a plain
        /// value, Spinner_Maps is skipped. Maps may already have been replaced by the time that
        /// failure happens.
        /// </summary>
        public void MapsDatenEinlesen()
        {
            // i tracks the write position because foreach gives no index. It ends equal to
            // jArray.Count.
            int i = 0;
            try
            {
                JArray jArray = (JArray)((JObject)jsondinostatsdata["maps"])["mapsArray"];
                Maps = new string[jArray.Count];
                foreach (JToken jToken in jArray)
                {
                    Maps[i] = (string)jToken;
                    i++;
                }
                Spinner_Maps();
            }
            catch (System.Exception)
            {
            }


        }

        /// <summary>
        /// Reads the two flags for toggleString from the "maps" section. With no entry, both keep
        /// the values the caller set. mapsnew is written before isamap. An entry that has
        /// "mapsnew": true but no "isamap" therefore sets mapsnew, then throws on the missing key
        /// and leaves isamap false, which sends the caller down the web-page path.
        /// </summary>
        public void jsonmapCheck()
        {
            try
            {
                JToken jToken = ((JObject)jsondinostatsdata["maps"])[toggleString];
                // The indexer returns null for an absent key, so this check separates "no entry"
                // from a real entry without throwing.
                if(jToken != null)
                {
                    mapsnew = (bool)jToken["mapsnew"];
                    isamap = (bool)jToken["isamap"];
                }
        
            }
            catch (System.Exception)
            {
            }
        }
        /// <summary>
        /// Wires up the overview selector in order: the handler is attached first, then an
        /// ArrayAdapter over overviewNEW using the platform's simple item layouts, then the
        /// starting position from MapsPosition. Attaching the handler first means the selection the
        /// spinner reports when it is first laid out is handled, and a page loads without a tap.
        /// </summary>
        void Spinner_Carry()
        {
            try
            {
                Spinner spinner = FindViewById<Spinner>(Resource.Id.spinner_OverviewsChange);
                spinner.ItemSelected += new EventHandler<AdapterView.ItemSelectedEventArgs>(spinner_Carry_ItemSelected);

                var adapter = new ArrayAdapter(this, Android.Resource.Layout.SimpleSpinnerItem, overviewNEW);

                adapter.SetDropDownViewResource(Android.Resource.Layout.SimpleSpinnerDropDownItem);
                spinner.Adapter = adapter;
                spinner.SetSelection(MapsPosition);
            }
            catch (System.Exception)
            {
            }

        }


        /// <summary>
        /// Handles an overview pick: the label is looked up in "overviews", the shared
        /// localWebView3 field is pointed at webViewMapsOverview, and the entry's "WebsiteWebView"
        /// page is loaded. After this, localWebView3 does not refer to the spawn view again until
        /// the map handler reassigns it.
        /// </summary>
        void spinner_Carry_ItemSelected(object sender, Android.Widget.AdapterView.ItemSelectedEventArgs e)
        {
            Spinner spinner = (Spinner)sender;
            toggleString = string.Format("{0}", spinner.GetItemAtPosition(e.Position));
            try
            {
                // If "overviews" is missing or is not an object, the cast throws before
                // localWebView3 is touched. If only the label is missing, jToken is null and the
                // read of "WebsiteWebView" below throws after the settings are applied, so the
                // view keeps its old page.
                JToken jToken = ((JObject)jsondinostatsdata["overviews"])[toggleString];
                localWebView3 = null;
                localWebView3 = new WebView(this);
                localWebView3 = FindViewById<WebView>(Resource.Id.webViewMapsOverview);
                localWebView3.ClearCache(true);
                localWebView3.Settings.SetSupportZoom(true);
                // SetInitialScale(1) requests a starting scale of one percent, the smallest
                // possible. Together with overview mode and wide viewport, the page opens fully
                // zoomed out. Unlike the map views, this view gets no built-in zoom controls and
                // no background colour.
                localWebView3.SetInitialScale(1);
                localWebView3.Settings.LoadWithOverviewMode = true;
                localWebView3.Settings.UseWideViewPort = true;
                localWebView3.Settings.JavaScriptEnabled = true;
                localWebView3.Settings.DomStorageEnabled = true;
                localWebView3.Settings.CacheMode = CacheModes.NoCache;
                localWebView3.SetWebViewClient(new MyWebViewClient());
                arkmaplink = (string)jToken["WebsiteWebView"];
                localWebView3.LoadUrl(arkmaplink);
                otherSide = true;
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// Works the same way as MapsDatenEinlesen, but for "overviews"."overviewsArray" into
        /// overviewNEW, followed by Spinner_Carry. A failure anywhere before that call skips the
        /// selector setup.
        /// </summary>
        public void CarryDatenEinlesen()
        {
            int i = 0;
            try
            {
                JArray jArray = (JArray)((JObject)jsondinostatsdata["overviews"])["overviewsArray"];
                overviewNEW = new string[jArray.Count];
                foreach (JToken jToken in jArray)
                {
                    overviewNEW[i] = (string)jToken;
                    i++;
                }
                Spinner_Carry();
            }
            catch (System.Exception)
            {

            }
        }
        

        /// <summary>
        /// Fills the searchable creature selector from dinospinner. Each SpinnerItem's Id is its
        /// index in dinospinner, and that Id is later used as an index into dinolisteid. Nothing
        /// happens when dinospinner is null. An exception leaves the selector's Enabled state
        /// unchanged.
        /// </summary>
        private void SpinnerDinoStat()
        {
            if (dinospinner != null)
            {
                try
                {
                    var list = new List<SpinnerItem>();
                    // j supplies both the Id and the index into dinospinner. For three names the
                    // Ids are 0, 1 and 2.
                    int j = 0;
                    foreach (string dino in dinospinner)
                    {
                        list.Add(new SpinnerItem { Id = j, Name = dinospinner[j] });
                        j++;
                        
                    }
                    searchableSpinnerDinoStats = FindViewById<SpinnerSearch>(Resource.Id.SearchableSpinnerDinoSelection);
                    
                    // DinoPosition is passed as the initial position. The handler is subscribed
                    // after SetItems, and dinonameDinoStat is then built directly from that
                    // position, so the label text is set even if no selection event fires.
                    searchableSpinnerDinoStats.SetItems(list, DinoPosition, null);
                    searchableSpinnerDinoStats.ItemSelected += new EventHandler<AdapterView.ItemSelectedEventArgs>(spinnerDinoStat_ItemSelected);
                    // Example: DinoPosition 2 takes the item at position 2, and its Id of 2
                    // indexes dinolisteid[2]. dinolisteid therefore needs an entry for each
                    // position in dinospinner. An index out of range throws, and Enabled is never
                    // set.
                    dinonameDinoStat = "Selected Dino is " + dinolisteid[searchableSpinnerDinoStats.Items[DinoPosition].Id];
                    searchableSpinnerDinoStats.Enabled = true;
                }
                catch (System.Exception)
                {
                }
            }
        }



        /// <summary>
        /// Runs when a creature is picked. It updates the label, reruns Stats and then
        /// Trainee_Berechnungen, loads the creature's icon, and hides the keyboard.
        /// </summary>
        void spinnerDinoStat_ItemSelected(object sender, AdapterView.ItemSelectedEventArgs e)
        {
            try
            {
                // The selected item's Id indexes dinolisteid, as in SpinnerDinoStat. If this
                // throws, the recalculation and the icon load are skipped, but the second block
                // below still hides the keyboard.
                dinonameDinoStat = "Selected Dino is " + dinolisteid[searchableSpinnerDinoStats.GetSelectedItem().Id];
                // ValueNotChange is set to true before Stats and Trainee_Berechnungen run, so both
                // see it during this recalculation.
                ValueNotChange = true;
                Stats();
                Trainee_Berechnungen();
                Custom_Pic_Auswahl_DinoStats();
            }
            catch (System.Exception)
            {
            }
            // Focus moves to the relative3 layout before the keyboard is dismissed, which takes
            // focus off any text field. This step has its own try, so a failed recalculation does
            // not leave the keyboard open.
            try
            {
                var mainlayv3 = this.FindViewById<RelativeLayout>(Resource.Id.relative3);
                mainlayv3.RequestFocus();
                InputMethodManager inputMethodManager = (InputMethodManager)GetSystemService(Context.InputMethodService);
                // The layout's window token tells the input method which window to close the
                // keyboard for. A flags value of 0 asks for no special hide behaviour.
                inputMethodManager.HideSoftInputFromWindow(mainlayv3.WindowToken, 0);
            }
            catch (System.Exception)
            {
            }
        }
    }
}
