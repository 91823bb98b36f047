using System;
using System.Linq;
using System.Threading.Tasks;
using Android.Webkit;
using Android.Widget;
using AndroidX.AppCompat.App;
using Google.Android.Play.AgeSignals;
using Plugin.InAppBilling;
using Xamarin.Google.UserMesssagingPlatform;

namespace ArkCalc
{
    public partial class MainActivity : AppCompatActivity
    {
        #region Seiten
        // Current page: 1 home, 2 overviews, 3 stats, 4 recipes, 5 engrams, 6 maps, 7 commands,
        // 8 patch notes, 9 wiki, 10 breeding, 11 more tools.
        private int nav_id = 1;
        private string dinonameDinoStat = "";
        private bool ValueNotChange = false;
        private string[] Maps;
        private string arkmaplink;
        private string patchnoteslink;
        private string dinostatslink;
        private string Wikilink;
        #endregion Seiten

        #region Ads_Consent_Kauf
        // Not over age until AgeCheck says otherwise: no ads.
        private bool isOverAge = false;
        private static bool OnlyOnceMessage = true;
        // Completes once AgeCheck has set isOverAge.
        private Task ageCheckDone = Task.CompletedTask;
        #endregion Ads_Consent_Kauf

        /// <summary>
        /// Rebuilds on the fresh home layout what only OnCreate and the start-up data load set up:
        /// the disabled picker, the saved settings, the preset spinners, the picker's items and
        /// selection (its ItemSelected runs the calculation) and the language spinner.
        /// </summary>
        public void Site_Switch()
        {
            try
            {
                searchableSpinner = FindViewById<SearchableSpinner.Droid.Controls.SpinnerSearch>(Resource.Id.sp_string);
                searchableSpinner.Enabled = false;
                retrieveset();
                firststartskills = true;
                TamingSkillDatenEinlesen();
                SingleplayerDatenEinlesen();
                // The language spinner's first ItemSelected is its fill, so the creature list is
                // not read again.
                firststart = true;
                Spinner();
                // Spinner() fills the language spinner only when DinoArrayLangReload is false.
                if (DinoArrayLangReload)
                {
                    Spinner_Languages();
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Asks Play Age Signals about the user. The answer comes later through the task listeners;
        /// WasItemPurchased, which Check_IPA awaits before adsinit, waits for it, since adsinit turns
        /// ads off for good while isOverAge is false.
        /// </summary>
        public void AgeCheck()
        {
            ageCheckDone = AgeSignalsAbfragen();
        }

        private async Task AgeSignalsAbfragen()
        {
            try
            {
                var tcs = new TaskCompletionSource<AgeSignalsResult>();
                AgeSignalsManagerFactory.Create(this).CheckAgeSignals(new AgeSignalsRequest.Builder().Build())
                    .AddOnSuccessListener(new AgeSuccessListener(tcs))
                    .AddOnFailureListener(new AgeFailureListener(tcs));
                AgeSignalsResult result = await tcs.Task;
                // No age range (no signal for this user, or a verified adult) counts as over age;
                // a range ending below 18 (a supervised minor) does not.
                isOverAge = !(result.AgeUpper < 18);
            }
            catch (Exception)
            {
                // Without an answer the user stays "not over age": no ads.
                isOverAge = false;
            }
        }

        public class AgeSuccessListener : Java.Lang.Object, Android.Gms.Tasks.IOnSuccessListener
        {
            private readonly TaskCompletionSource<AgeSignalsResult> _tcs;
            public AgeSuccessListener(TaskCompletionSource<AgeSignalsResult> tcs) { _tcs = tcs; }
            public void OnSuccess(Java.Lang.Object result)
            {
                _tcs.SetResult((AgeSignalsResult)result);
            }
        }

        /// <summary>
        /// Consent flow: updates the consent information and, when a form is available, shows it if
        /// consent is required or forceUMP asks for it (drawer "Update consent"). Users not over age
        /// are tagged under the age of consent and are not asked.
        /// </summary>
        public void SetGDPR()
        {
            try
            {
                googleUMPConsentInformation = UserMessagingPlatform.GetConsentInformation(this);
                var parameters = new ConsentRequestParameters.Builder().SetTagForUnderAgeOfConsent(!isOverAge).Build();
                googleUMPConsentInformation.RequestConsentInfoUpdate(this, parameters, new GoogleUMPConsentUpdateSuccessListener(() =>
                {
                    if (!googleUMPConsentInformation.IsConsentFormAvailable)
                    {
                        ConsentSpeichern();
                        return;
                    }
                    UserMessagingPlatform.LoadConsentForm(this, new GoogleUMPFormLoadSuccessListener(form =>
                    {
                        googleUMPConsentForm = form;
                        if (googleUMPConsentInformation.ConsentStatus == ConsentInformationConsentStatus.Required || forceUMP)
                        {
                            googleUMPConsentForm.Show(this, new GoogleUMPConsentFormDismissedListener(formError => ConsentSpeichern()));
                        }
                        else
                        {
                            ConsentSpeichern();
                        }
                    }), new GoogleUMPFormLoadFailureListener(formError => ConsentSpeichern()));
                }), new GoogleUMPConsentUpdateFailureListener(formError => ConsentSpeichern()));
            }
            catch (Exception)
            {
                forceUMP = false;
            }
        }

        /// <summary>
        /// Keeps the outcome of the consent flow. Without obtained (or not required) consent, the
        /// form is asked for again at the next start and only non-personalized ads are requested.
        /// </summary>
        private void ConsentSpeichern()
        {
            int status = googleUMPConsentInformation.ConsentStatus;
            HasShowedConsent = status == ConsentInformationConsentStatus.Obtained || status == ConsentInformationConsentStatus.NotRequired;
            isNonPersonalizedAds = !HasShowedConsent;
            forceUMP = false;
            if (otherSide == false)
            {
                saveset();
            }
        }

        /// <summary>
        /// Asks the store whether productId is owned; if so ads are turned off (rightPlace), which
        /// Check_IPA's adsinit then applies. Waits for the age check first, as adsinit reads isOverAge.
        /// </summary>
        public async Task<bool> WasItemPurchased(string productId)
        {
            await ageCheckDone;
            bool owned = false;
            try
            {
                var billing = CrossInAppBilling.Current;
                if (await billing.ConnectAsync())
                {
                    var purchases = await billing.GetPurchasesAsync(ItemType.InAppPurchase);
                    owned = purchases != null && purchases.Any(p => p.ProductId == productId && p.State == PurchaseState.Purchased);
                }
                await billing.DisconnectAsync();
            }
            catch (Exception)
            {
                // No answer from the store counts as not purchased.
                owned = false;
            }
            if (owned)
            {
                rightPlace = true;
            }
            return owned;
        }

        /// <summary>
        /// Drawer "GO Pro - AdFree": buys the ad-free version. A completed purchase is acknowledged
        /// (the store refunds it otherwise) and turns the ads off.
        /// </summary>
        public async void PurchaseItem()
        {
            bool bought = false;
            try
            {
                var billing = CrossInAppBilling.Current;
                if (await billing.ConnectAsync())
                {
                    var purchase = await billing.PurchaseAsync("pro_adfree_final_ar", ItemType.InAppPurchase);
                    if (purchase != null && purchase.State == PurchaseState.Purchased)
                    {
                        await billing.FinalizePurchaseAsync(purchase.TransactionIdentifier);
                        bought = true;
                    }
                }
                await billing.DisconnectAsync();
            }
            catch (Exception)
            {
                bought = false;
            }
            try
            {
                if (bought)
                {
                    Toast.MakeText(this, "Thank you! Ads are off.", ToastLength.Long).Show();
                    Werbung_aus();
                }
                else
                {
                    Toast.MakeText(this, "Purchase not completed.", ToastLength.Long).Show();
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Last step of the start-up data load: imports the user's purchases again, so a pro
        /// purchase the first check missed still turns the ads off.
        /// </summary>
        public async void inapp_imp()
        {
            try
            {
                if (!rightPlace && await WasItemPurchased("pro_adfree_final_ar"))
                {
                    Werbung_aus();
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Ads off for a purchase: the banner is destroyed here, since the lifecycle skips it once
        /// rightPlace is set; adsinit then hides the "GO Pro" item and the banner space.
        /// </summary>
        private void Werbung_aus()
        {
            if (adView != null)
            {
                adView.Destroy();
            }
            rightPlace = true;
            adsinit();
        }

        /// <summary>
        /// Keeps every link a page opens inside the same WebView instead of a browser.
        /// </summary>
        public class MyWebViewClient : WebViewClient
        {
            public override bool ShouldOverrideUrlLoading(WebView view, string url)
            {
                view.LoadUrl(url);
                return true;
            }
        }
    }
}
