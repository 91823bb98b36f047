/*
 * Computes breeding and maturation times for the selected creature and fills the breeding screen,
 * and also switches the activity to web-based screens for a breeding calculator page and for patch
 * notes. The button handlers share activity fields: timer flags, nav_id and otherSide, which
 * record the current screen, and the localWebView fields, which hold the active WebView.
 * breeding() reads the hatch and maturation multipliers, looks up the creature in jsondinodata,
 * and divides its base times by those multipliers. It then formats the results through
 * zeitdifferenzMaturation and zeitdifferenzBreeding. Each patch-notes handler takes its URL from
 * the "Patchnotes" object in jsondinostatsdata under its own key.
 */
using System;
using Android.Views;
using Android.Widget;
using Android.Webkit;
using Android.Graphics;
using Newtonsoft.Json.Linq;
using AndroidX.AppCompat.App;
using System.Globalization;







using Java.Interop;








namespace ArkCalc
{
	public partial class MainActivity : AppCompatActivity
	{
		[ExportAttribute("buttonBreedingCrump")]
		public void buttonBreedingCrump(View v)
		{
			// Stops any running timer and clears its flag before the layout is replaced, so later
			// code sees both timers as stopped.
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
			// Settings are saved only when leaving screen 1 from its main side, not from a
			// secondary page.
			if (nav_id == 1 && otherSide != true)
			{
				saveset();
			}
			Ads_neuladen2();
			// Replacing the content view swaps the whole layout, so Menu_laden and every
			// FindViewById below must run after this line to find views in the new layout.
			SetContentView(Resource.Layout.activity_crumplecorn);
			Menu_laden();
			localWebView4 = null;
			localWebView4 = new WebView(this);
			// The WebView actually used is the one declared in the layout, found by its resource
			// id.
			localWebView4 = FindViewById<WebView>(Resource.Id.webView4);
			// Clearing the cache together with NoCache makes every visit fetch the page fresh
			// instead of showing a stored copy.
			localWebView4.ClearCache(true);
			localWebView4.Settings.JavaScriptEnabled = true;
			localWebView4.Settings.DomStorageEnabled = true;
			localWebView4.Settings.CacheMode = CacheModes.NoCache;
			// These zoom and viewport settings lay the page out at its full width and then scale
			// it down to fit, with pinch zoom available.
			localWebView4.Settings.DefaultZoom = WebSettings.ZoomDensity.Far;
			localWebView4.Settings.SetSupportZoom(true);
			localWebView4.Settings.BuiltInZoomControls = true;
			localWebView4.Settings.LoadWithOverviewMode = true;
			localWebView4.Settings.UseWideViewPort = true;


			localWebView4.SetWebViewClient(new MyWebViewClient());
			localWebView4.LoadUrl("https://tools.example/apps/breeding/start.html");
			// otherSide and nav_id mark this as screen 10 on a secondary page, so a later call to
			// this handler skips the saveset branch above.
			otherSide = true;
			nav_id = 10;
			Menu_Sprache();
			Ads_neuladen();
			try
			{
				// Setting Selected to true is what lets a marquee-style TextView scroll the long
				// attribution line. If the view is missing, the exception is swallowed and the
				// page still shows.
				TextView textauswahl3 = (TextView)FindViewById(Resource.Id.textView3);
				textauswahl3.Text = "Breeding Calculator - updated by A-Calc - Copyright (c) 2016 Tallowfen - " +
				"MIT License - https://code.example/tallowfen/breeding-calculator/blob/master/LICENSE.txt";
				textauswahl3.Selected = true;
			}
			catch (Exception e)
			{

			}
		}


		/// <summary>
		/// Reads both multiplier fields, normalising each one to a positive-looking number, then
		/// fills the stage durations, totals and temperature lines for the creature named in
		/// dinoname.
		/// </summary>
		public void breeding()
		{
			TextView textViewtotaltimematuration = (TextView)FindViewById(Resource.Id.textViewtotaltimematuration);
			TextView textViewtotaltimebreeding = (TextView)FindViewById(Resource.Id.textViewtotaltimebreeding);
			TextView textViewincubationtimemintemp = (TextView)FindViewById(Resource.Id.textViewincubationtimemintemp);
			TextView textViewincubationtimemaxtemp = (TextView)FindViewById(Resource.Id.textViewincubationtimemaxtemp);
			TextView editHatchmulti = (TextView)FindViewById(Resource.Id.editTexthatchmulti);
			TextView editMaturmulti = (TextView)FindViewById(Resource.Id.editTextmaturemulti);
			TextView textViewtimebaby = (TextView)FindViewById(Resource.Id.textViewtimebaby);
			TextView textViewtimejuvenile = (TextView)FindViewById(Resource.Id.textViewtimejuvenile);
			TextView textViewtimeadolecense = (TextView)FindViewById(Resource.Id.textViewtimeadolecense);
			View textlegendbaby = FindViewById(Resource.Id.textlegendbaby);
			View textlegendjuvenile = FindViewById(Resource.Id.textlegendjuvenile);
			View textlegendadolecense = FindViewById(Resource.Id.textlegendadolecense);

			View textimage1 = FindViewById(Resource.Id.textimage1);
			View textimage2 = FindViewById(Resource.Id.textimage2);
			View textimage3 = FindViewById(Resource.Id.textimage3);

			try
			{
				// Text that begins with a separator, such as ",5", is replaced by "1" before
				// parsing, so the parse check below always reads "1" in that case.
				if (editHatchmulti.Text.StartsWith(","))
				{
					hatchmulti = 1;
					editHatchmulti.Text = "1";
				}
				else
				if (editHatchmulti.Text.StartsWith("."))
				{
					hatchmulti = 1;
					editHatchmulti.Text = "1";
				}
				// An empty field or a value that parses to 0 falls back to 1, so the later
				// division by the multiplier never divides by zero.
				if (editHatchmulti.Text != "" && (Convert.ToDouble(editHatchmulti.Text.Replace(",", "."), CultureInfo.InvariantCulture) != 0))
				{
					// A comma is read as the decimal point, so "2.5" and "2,5" both give 2.5.
					hatchmulti = Convert.ToDouble(editHatchmulti.Text.Replace(",", "."), CultureInfo.InvariantCulture);
					// hatchmultisave keeps the last accepted value, so it is only updated when a
					// valid number was entered.
					hatchmultisave = hatchmulti;
				}
				else
				{
					hatchmulti = 1;
					editHatchmulti.Text = "1";
				}

				if (editMaturmulti.Text.StartsWith(","))
				{
					maturemulti = 1;
					editMaturmulti.Text = "1";
				}
				else
				if (editMaturmulti.Text.StartsWith("."))
				{
					maturemulti = 1;
					editMaturmulti.Text = "1";
				}
				if (editMaturmulti.Text != "" && (Convert.ToDouble(editMaturmulti.Text.Replace(",", "."), CultureInfo.InvariantCulture) != 0))
				{
					// For example, "2" gives maturemulti 2, and a base baby time of 1800 then
					// becomes 900 at the division below.
					maturemulti = Convert.ToDouble(editMaturmulti.Text.Replace(",", "."), CultureInfo.InvariantCulture);
					maturemultisave = maturemulti;
				}
				else
				{
					maturemulti = 1;
					editMaturmulti.Text = "1";
				}
			}
			catch (System.Exception)
			{
				// Text that cannot be parsed in either field, such as "abc", lands here and resets
				// both multipliers and both fields to 1, even if the other field held a valid
				// number.
				hatchmulti = 1;
				editHatchmulti.Text = "1";
                hatchmultisave = hatchmulti;

				maturemulti = 1;
				editMaturmulti.Text = "1";
				maturemultisave = maturemulti;
            }

			try
			{
				// The first 17 characters of dinoname are dropped to form the lookup key. A
				// shorter string or an unknown key throws, and the empty catch at the end leaves
				// every label unchanged.
				string name = dinoname.Remove(0, 17);
				var dino = (JObject)jsondinodata[name];

				hideBreeding2 = (bool)dino["hideBreeding2"];

				TextView textViewtimesofbreeding = (TextView)FindViewById(Resource.Id.textViewtimesofbreeding);
				var linearlayouttimeofbreeding = (LinearLayout)FindViewById(Resource.Id.linearlayouttimeofbreeding);




				textViewtimesofbreeding.Text = lang.textViewtimesofbreeding;

				// When the data marks the creature with hideBreeding2, the whole timing block is
				// hidden and the time fields are not reloaded.
				if (hideBreeding2 != true)
				{
					linearlayouttimeofbreeding.Visibility = ViewStates.Visible;

					// The raw JSON values are stored first and then divided in place by the
					// matching multiplier. Stage times use maturemulti and the incubation time
					// uses hatchmulti.
					baby_time3 = (int)dino["baby_time3"];
					juvenile_time3 = (int)dino["juvenile_time3"];
					adolescent_time3 = (int)dino["adolescent_time3"];

					incubation_time = (int)dino["incubation_time"];

					baby_time3 = baby_time3 / maturemulti;
					juvenile_time3 = juvenile_time3 / maturemulti;
					adolescent_time3 = adolescent_time3 / maturemulti;

					incubation_time = incubation_time / hatchmulti;
										
					incubation = (bool)dino["incubation"];
					temprangeValueMin = (string)dino["temprangeValueMin"];
					temprangeValueMin = temprangeValueMin.Replace("Â", "");

					temprangeValueMax = (string)dino["temprangeValueMax"];
					temprangeValueMax = temprangeValueMax.Replace("Â", "");


					// The same stage times feed both the per-stage texts here and the summed
					// totals below.
					baby_time2 = zeitdifferenzMaturation(baby_time3);
					juvenile_time2 = zeitdifferenzMaturation(juvenile_time3);
					adolescent2 = zeitdifferenzMaturation(adolescent_time3);

					//Total time

					totaltimematuration = zeitdifferenzBreeding(baby_time3 + juvenile_time3 + adolescent_time3);
					// The breeding total adds incubation, for example 900 + 1800 + 2700 of
					// maturation plus 7200 of incubation gives 12600 before formatting.
					totaltimebreeding = zeitdifferenzBreeding(baby_time3 + juvenile_time3 + adolescent_time3 + incubation_time);

					hideBreeding2 = false;

					// Temperature lines appear only for creatures that incubate; the others have
					// them removed from the layout.
					if (incubation == true)
					{
						textViewincubationtimemintemp.Visibility = ViewStates.Visible;
						textViewincubationtimemaxtemp.Visibility = ViewStates.Visible;
					}
					else
					{
						textViewincubationtimemintemp.Visibility = ViewStates.Gone;
						textViewincubationtimemaxtemp.Visibility = ViewStates.Gone;
					}
				}
				else
				{
					linearlayouttimeofbreeding.Visibility = ViewStates.Gone;
				}

				
				double[] maturation_time = { baby_time3, juvenile_time3, adolescent_time3 };

				string[] maturation_type = { lang.baby_time + " " + baby_time2, lang.juvenile_time + " " + juvenile_time2, lang.adolescent + " " + adolescent2 };
				// The three greens darken from baby to adolescent. Each one is applied to both a
				// legend swatch and a matching image, so the colours pair each label with its
				// image.
				string[] maturation_color = { "#01DF01", "#04B404", "#21610B" };

				textViewtimebaby.Text = maturation_type[0];
				textViewtimejuvenile.Text = maturation_type[1];
				textViewtimeadolecense.Text = maturation_type[2];

				textlegendbaby.SetBackgroundColor(Color.ParseColor(maturation_color[0]));
				textlegendjuvenile.SetBackgroundColor(Color.ParseColor(maturation_color[1]));
				textlegendadolecense.SetBackgroundColor(Color.ParseColor(maturation_color[2]));
				textimage1.SetBackgroundColor(Color.ParseColor(maturation_color[0]));
				textimage2.SetBackgroundColor(Color.ParseColor(maturation_color[1]));

				textimage3.SetBackgroundColor(Color.ParseColor(maturation_color[2]));

				// The same incubation_time is shown under an incubation label or a pregnancy
				// label, depending on the incubation flag.
				if (incubation == true)
				{
					textViewincubationtimemintemp.Text = lang.temprange + temprangeValueMin;
					textViewincubationtimemaxtemp.Text = lang.temprange + temprangeValueMax;
					
					textViewtotaltimebreeding.Text = lang.total_incubation + zeitdifferenzBreeding(incubation_time);
				}
                else
                {
					textViewtotaltimebreeding.Text = lang.total_pregnancy + zeitdifferenzBreeding(incubation_time);



				}

				textViewtotaltimematuration.Text = lang.total_breeding + totaltimebreeding;


			}
			catch (System.Exception)
			{    }

		}

		[ExportAttribute("btnACALCWEB")]
		public void btnACALCWEB(View v)
		{
			try
			{
				// If "Patchnotes" is absent, the cast yields null and the key lookup throws, so
				// the catch leaves the current page as it is. Unlike the platform handlers below,
				// this handler leaves the cookie setting unchanged.
				var statsjson = (JObject)jsondinostatsdata["Patchnotes"];

				localWebView2 = null;
				localWebView2 = new WebView(this);

				localWebView2 = FindViewById<WebView>(Resource.Id.pathnotesView2);
				localWebView2.ClearCache(true);
				localWebView2.Settings.JavaScriptEnabled = true;
				localWebView2.Settings.DomStorageEnabled = true;
				localWebView2.Settings.CacheMode = CacheModes.NoCache;
				localWebView2.SetWebViewClient(new MyWebViewClient());
				patchnoteslink = (string)statsjson["ACALC"];
				localWebView2.LoadUrl(patchnoteslink);

				otherSide = true;
			}
			catch (System.Exception)
			{    }
		}






		[ExportAttribute("btnPatchnotesPC")]
		public void btnPatchnotesPC(View v)
		{
			try
			{
				// Each platform handler differs only in the key read from the "Patchnotes" object.
				var statsjson = (JObject)jsondinostatsdata["Patchnotes"];

				try
				{
					// Cookie acceptance is switched off for the whole app before the page loads. A
					// failure here is ignored so that loading still goes ahead.
					CookieManager.Instance.SetAcceptCookie(false);
				}
				catch (Exception e)
				{

				}
				localWebView2 = null;
				localWebView2 = new WebView(this);

				localWebView2 = FindViewById<WebView>(Resource.Id.pathnotesView2);
				localWebView2.ClearCache(true);
				localWebView2.Settings.JavaScriptEnabled = true;
				localWebView2.Settings.DomStorageEnabled = true;
				localWebView2.Settings.CacheMode = CacheModes.NoCache;
				localWebView2.SetWebViewClient(new MyWebViewClient());
				// patchnoteslink keeps the last loaded patch-notes URL on the activity.
				patchnoteslink = (string)statsjson["PC"];
				localWebView2.LoadUrl(patchnoteslink);

				otherSide = true;
			}
			catch (System.Exception)
			{    }
		}

		[ExportAttribute("btnPatchnotesXBOX")]
		public void btnPatchnotesXBOX(View v)
		{
			try
			{
				var statsjson = (JObject)jsondinostatsdata["Patchnotes"];

				try
				{
					CookieManager.Instance.SetAcceptCookie(false);
				}
				catch (Exception e)
				{

				}
				localWebView2 = null;
				localWebView2 = new WebView(this);

				localWebView2 = FindViewById<WebView>(Resource.Id.pathnotesView2);
				localWebView2.ClearCache(true);
				localWebView2.Settings.JavaScriptEnabled = true;
				localWebView2.Settings.DomStorageEnabled = true;
				localWebView2.Settings.CacheMode = CacheModes.NoCache;
				localWebView2.SetWebViewClient(new MyWebViewClient());
				// The link is read from the "XBOX" entry of the same object.
				patchnoteslink = (string)statsjson["XBOX"];
				localWebView2.LoadUrl(patchnoteslink);

				otherSide = true;
			}
			catch (System.Exception)
			{    }
		}

		[ExportAttribute("btnPatchnotesPS4")]
		public void btnPatchnotesPS4(View v)
		{
			try
			{
				var statsjson = (JObject)jsondinostatsdata["Patchnotes"];
				try
				{
					CookieManager.Instance.SetAcceptCookie(false);
				}
				catch (Exception e)
				{
					
				}
				localWebView2 = null;
				localWebView2 = new WebView(this);

				localWebView2 = FindViewById<WebView>(Resource.Id.pathnotesView2);
				localWebView2.ClearCache(true);
				localWebView2.Settings.JavaScriptEnabled = true;
				localWebView2.Settings.DomStorageEnabled = true;
				localWebView2.Settings.CacheMode = CacheModes.NoCache;
				localWebView2.SetWebViewClient(new MyWebViewClient());
				// The link is read from the "PS4" entry of the same object.
				patchnoteslink = (string)statsjson["PS4"];
				localWebView2.LoadUrl(patchnoteslink);

				otherSide = true;
			}
			catch (System.Exception)
			{    }
		}

		[ExportAttribute("btnPatchnotesSOTF")]
		public void btnPatchnotesSOTF(View v)
		{
			try
			{
				var statsjson = (JObject)jsondinostatsdata["Patchnotes"];

				try
				{
					CookieManager.Instance.SetAcceptCookie(false);
				}
				catch (Exception e)
				{

				}
				localWebView2 = null;
				localWebView2 = new WebView(this);

				localWebView2 = FindViewById<WebView>(Resource.Id.pathnotesView2);
				localWebView2.ClearCache(true);
				localWebView2.Settings.JavaScriptEnabled = true;
				localWebView2.Settings.DomStorageEnabled = true;
				localWebView2.Settings.CacheMode = CacheModes.NoCache;
				localWebView2.SetWebViewClient(new MyWebViewClient());
				// The link is read from the "SOTF" entry of the same object.
				patchnoteslink = (string)statsjson["SOTF"];
				localWebView2.LoadUrl(patchnoteslink);

				otherSide = true;
			}
			catch (System.Exception)
			{    }
		}

		/// <summary>
		/// Binds the Maps list to the map spinner and restores the remembered position, so the
		/// spinner reopens on the last chosen map.
		/// </summary>
		private void Spinner_Maps()
		{

			try
			{
				Spinner Spinner_Maps = (Spinner)FindViewById(Resource.Id.MapsSpinner);
				// The handler is attached before the selection is restored, so it can run for the
				// restored position as well as for user choices.
				Spinner_Maps.ItemSelected += spinner_Maps_ItemSelected;

				ArrayAdapter arrayAdapter_Maps = new ArrayAdapter(
					this,
					Android.Resource.Layout.SimpleSpinnerItem,
					Maps);
				// The closed spinner and its open list use separate standard platform layouts.
				arrayAdapter_Maps.SetDropDownViewResource(Android.Resource.Layout.SimpleSpinnerDropDownItem);

				Spinner_Maps.Adapter = arrayAdapter_Maps;
				Spinner_Maps.SetSelection(MapsPosition);
			}
			catch (System.Exception)
			{    }
		}

	}
}
