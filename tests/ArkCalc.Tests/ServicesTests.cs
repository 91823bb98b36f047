/*
 * Checks consent, ads, the pro purchase and the rating prompt. Owned products are set on the
 * billing plugin with SetOwnedForTests, and ad flags are read from CrossMTAdmob.Current. Both are
 * shared between apps, so ownership is cleared in a finally block and the ad test sets both flags
 * before starting. Earlier starts are reproduced with a reused home or with settings JSON given to
 * App.WithSettings.
 */
using Android.Views;
using Android.Widget;
using MarcTron.Plugin;
using Plugin.InAppBilling;
using Xunit;

namespace ArkCalc.Tests
{
    public class ServicesTests
    {
        /// <summary>
        /// Ads count as shown when the ad container view is visible.
        /// </summary>
        static bool AdsShown(App app) =>
            app.View<FrameLayout>(Resource.Id.ad_view_container).Visibility == ViewStates.Visible;

        [Fact]
        public void FirstStartAsksConsentAndProPurchaseDoesNotCompleteOnTheUnpaidStore()
        {
            using var app = new App();
            Assert.Contains("dialog \"Consent\"", app.Run("show"));
            app.Run("press positive");
            Assert.Contains("menu proversion \"GO Pro - AdFree\"", app.Run("home", "show"));
            // With nothing owned the purchase does not complete, so the pro entry and the ads both
            // stay.
            Assert.Contains("toast: Purchase not completed.", app.Run("menu proversion"));
            Assert.Contains("menu proversion \"GO Pro - AdFree\"", app.Run("show"));
            Assert.True(AdsShown(app));
        }

        [Fact]
        public void OwnedProVersionTurnsAdsOffAtStartAndWhenBought()
        {
            try
            {
                // Owning the product before start skips the consent dialog, swaps the pro entry
                // for the consent entry and hides ads.
                CrossInAppBilling.SetOwnedForTests("pro_adfree_final_ar");
                using (var owned = new App())
                {
                    var screen = owned.Run("home", "show");
                    Assert.Contains("menu gdpr \"Update consent\"", screen);
                    Assert.DoesNotContain("menu proversion", screen);
                    Assert.DoesNotContain("dialog \"Consent\"", screen);
                    Assert.False(AdsShown(owned));
                }
                // Called with no arguments it clears ownership, so this app starts unpaid and asks
                // for consent, which is answered.
                CrossInAppBilling.SetOwnedForTests();
                using var app = new App();
                app.Run("press positive");
                Assert.True(AdsShown(app));
                // Ownership granted while this app runs: picking the pro entry now completes and
                // turns ads off at once.
                CrossInAppBilling.SetOwnedForTests("pro_adfree_final_ar");
                Assert.Contains("toast: Thank you! Ads are off.", app.Run("menu proversion"));
                var drawer = app.Run("home", "show");
                Assert.Contains("menu gdpr \"Update consent\"", drawer);
                Assert.DoesNotContain("menu proversion", drawer);
                Assert.False(AdsShown(app));
            }
            finally
            {
                // Cleared here as well, so a failing assert cannot leave the product owned for
                // later tests.
                CrossInAppBilling.SetOwnedForTests();
            }
        }

        [Fact]
        public void NonPersonalizedAdsRestrictDataProcessingAndPersonalizedOnesDoNot()
        {
            var ads = CrossMTAdmob.Current;
            // Both flags start opposite to what the NPA setting should produce, so each Until
            // passes only after the app has applied its setting.
            ads.UserPersonalizedAds = true;
            ads.UseRestrictedDataProcessing = false;
            using (var npa = App.WithSettings("{\"Showed\":true,\"NPA\":true}"))
                npa.Until(() => !ads.UserPersonalizedAds && ads.UseRestrictedDataProcessing);
            using var personalized = App.WithSettings("{\"Showed\":true,\"NPA\":false}");
            personalized.Until(() => ads.UserPersonalizedAds && !ads.UseRestrictedDataProcessing);
        }

        [Fact]
        public void ConsentIsAskedOnceAndAgainFromUpdateConsent()
        {
            string home;
            using (var first = new App())
            {
                home = first.Home;
                // Answering the dialog either way is saved in this home, so the next start does
                // not ask again.
                first.Run("press negative");
            }
            using var app = new App(home);
            Assert.DoesNotContain("dialog \"Consent\"", app.Run("show"));
            // The consent entry in the drawer opens the dialog again on demand.
            Assert.Contains("dialog \"Consent\"", app.Run("home", "menu gdpr"));
        }

        [Fact]
        public void StartAfterCountPassesFifteenAsksForARatingOnceAndRateOpensTheStore()
        {
            // what fourteen starts leave in the settings (the count starts at 1), consent answered
            string home;
            using (var app = App.WithSettings("{\"RateCount2\":15,\"Showed\":true}"))
            {
                home = app.Home;
                // The rating dialog shows on this start, and its positive button opens the store
                // page.
                Assert.Contains("buttons: positive \"Google\"", app.Run("show"));
                Assert.Contains("intent: android.intent.action.VIEW market://details?id=com.wellera.acalcguide", app.Run("press positive"));
            }
            using var next = new App(home);
            // The next start from the same home shows no dialog at all, so the rating prompt
            // appears only once.
            Assert.DoesNotContain("dialog \"", next.Run("show"));
            Assert.Contains("intent: android.intent.action.VIEW https://www.tools-site.example/impressum.html", next.Run("home", "menu impressum"));
        }
    }
}
