/*
 * Sets up the calculator screen on creation. It restores the input fields and settings from shared
 * preferences, attaches handlers to the interstitial ad plugin, and starts two background tasks
 * that load dino data. A searchable spinner shows the names in dinospinner. Picking an entry
 * clears the result views, stops any running timers, reloads data for that dino, recalculates and
 * refreshes the XP text. saveset and retrieveset use the same preference file and the same keys,
 * so values written by one are read back by the other on a later start. Banner ad pause, resume
 * and destroy follow the activity lifecycle only while rightPlace is false.
 */
using System;
using System.Timers;
using Android.App;
using Android.Content.PM;
using Android.Widget;
using Android.OS;
using Android.Views;
using System.Collections.Generic;
using Newtonsoft.Json.Linq;
using Android.Content;
using Xamarin.Essentials;
using Xamarin.Google.UserMesssagingPlatform;
using AndroidX.DrawerLayout.Widget;
using Google.Android.Material.Navigation;
using System.Net.Http;

namespace ArkCalc
{
    [Activity(ConfigurationChanges= ConfigChanges.ScreenSize | ConfigChanges.Orientation, Label = "A-Calc", MainLauncher = true, Icon = "@drawable/appicon", Theme = "@style/Theme.DesignDemo")]
     public partial class MainActivity : AndroidX.AppCompat.App.AppCompatActivity
    {
        private FrameLayout adContainerView;
        /// <summary>
        /// Banner ad view. Only a non-null instance is paused, resumed or destroyed, and only while
        /// rightPlace is false.
        /// </summary>
        private Google.Android.Gms.Ads.AdView adView;
        /// <summary>
        /// Must be true before spinner_ItemSelected will show an interstitial.
        /// </summary>
        private bool AdisLoaded = false;
        /// <summary>
        /// When true, the banner lifecycle calls and the interstitial in spinner_ItemSelected are
        /// skipped.
        /// </summary>
        private bool rightPlace = false;

        public string Pic_URL_Version { get; set; }


        #region Saves
        /// <summary>
        /// Stored under the "NPA" key by saveset and restored by retrieveset.
        /// </summary>
        private bool isNonPersonalizedAds;
        /// <summary>
        /// Stored under the "Showed" key and restored on the next start.
        /// </summary>
        private bool HasShowedConsent = false;
        private bool IsAmazonBuild;
        private bool PicChange = false;
        private bool loadonce;
        /// <summary>
        /// onead, onead2 and onead3 limit interstitials from dino selections. The first selection
        /// only arms onead2. A later selection shows the ad if it is loaded and then sets onead,
        /// which blocks any further ad for the life of the activity.
        /// </summary>
        private bool onead = false;
        private bool onead2 = false;
        private bool onead3 = false;
        #endregion Saves

        #region Exten_Values
        /// <summary>
        /// Index of the selected dino in the spinner list. It is persisted, and it is reset to 0
        /// when it does not fit the list.
        /// </summary>
        private int DinoPosition;
        public SearchableSpinner.Droid.Controls.SpinnerSearch searchableSpinner { get; set; }
        public SearchableSpinner.Droid.Controls.SpinnerSearch searchableSpinnerDinoStats { get; set; }

        private int LangPosition;
        /// <summary>
        /// When true, Spinner skips the call to Spinner_Languages after filling the list.
        /// </summary>
        private bool DinoArrayLangReload = false;
        private bool NewDinostats;
        private bool hide = false;
        private bool hideKibble = false;
        private bool hideSaddle = false;
        #endregion Extern_Values

        #region Extern_Values_Online_Offline
        /// <summary>
        /// Set to true on every dino selection.
        /// </summary>
        private bool startfoodswitcher = false;
        #endregion Extern_Values_Online_Offline

        #region Values_from_Timer_Seek_bar_Buttons_use
        private bool customcalc;
        private double lvlsave;
        private double foodratemultisave;
        private double dmgsave;
        private double meleedmgsave;

        private double customfood1;
        private double customfood2;
        private double customfood3;
        private double customfood4;
        private double customfood5;
        private double customfood6;
        private double customfood7;
        private double customfood8;

        /// <summary>
        /// Stopped on a new dino selection, but only when Timerstarted says it is running.
        /// </summary>
        Timer timer1;
        private double TimeBuffer;
        private double newtoporges;
        private double newtoporgesvergleich;
        private double newtoporrate;
        private double currenttorpor;
        private int GiveNacro;
        private int GiveNacro2;
        private int GiveNacro3;
        private int GiveNacro4;
        private int GiveNacro5;
        private int GiveNacro6;
        private int GiveNacro7;
        private int GiveNacro8;
        private bool GiveNacrosBool;
        private bool Timerstarted = false;
        private bool TimerNotAllow = false;

        private double suppliedmaxtorpor;
        private double suppliedtorpor;
        private double suppliedtorpor2;
        private double suppliedtorpor3;
        private double suppliedtorpor4;

        private bool overmax;
        private bool overmax2;
        private bool overmax3;
        private bool overmax4;

        private bool wait1;
        private bool wait2;
        private bool wait3;
        private bool wait4;

        private bool MixFlag1;
        private bool MixFlag2;
        private bool MixFlag3;
        private bool MixFlag4;

        private bool Deduction;

        private double AlarmNarco;
        private bool AlarmNarcoStart = false;

        /// <summary>
        /// Stopped on a new dino selection, but only when Timerstarted2 says it is running.
        /// </summary>
        Timer timer2;
        private double newfoodrate;
        private double newMaxFood;
        private double newCurrentFood;
        private double newTotalFood;
        private double newStarve;
        private double newFoodTarget;
        private bool Timerstarted2 = false;
        private bool FeedTime;
        private double AlarmStarve;
        private bool AlarmStarveStart = false;
        #endregion Values_from_Timer_Seek_bar_Buttons_use

        #region Media_Extern
        private Android.Media.MediaPlayer _player;
        #endregion Media_Extern

        #region lokale_webviews
        private Android.Webkit.WebView localWebView;
        private Android.Webkit.WebView localWebView2;
        private Android.Webkit.WebView localWebView3;
        private Android.Webkit.WebView localWebView4;
        private Android.Webkit.WebView localWebViewArkMaps;
        private Android.Webkit.WebView localnewdinostats;
        private DrawerLayout drawerLayout;
        private NavigationView navigationView;
        /// <summary>
        /// Static, so it is shared by every instance of the activity. Each OnCreate assigns a new
        /// client and replaces the previous one.
        /// </summary>
        public static System.Net.Http.HttpClient httpClient;

        #endregion lokale_webviews


        #region Json_Werte
        /// <summary>
        /// When true, the fallback in Spinner does not persist the reset DinoPosition.
        /// </summary>
        private bool otherSide;
        private double baby_time3;
        private double juvenile_time3;
        private double adolescent_time3;
        private double incubation_time;
        private bool forceUMP = false;
        private double maturemulti;
        private double hatchmulti;

        private double maturemultisave;
        private double hatchmultisave;
        /// <summary>
        /// Base value in the XP formula used by spinner_ItemSelected.
        /// </summary>
        private double XP_json;
        private double foodrate_json;
        private double baseaffinity_json;
        private double affinityperlevel_json;
        private double basetopor_json;
        private double basetoporrate_json;
        private double toporperlevel_json;
        private double ineffectbyaff_json;
        private double projectiledamage_json;
        private IConsentForm googleUMPConsentForm;
        private IConsentInformation googleUMPConsentInformation;
        JObject jsondinodata;
        JObject jsondinostatsdata;
        JObject jsonDinoArray;
        JObject jsondinodataOnline;
        JObject jsondinostatsdataOnline;
        JObject jsonDinoArrayOnline;
        private bool jsondino2 = false;
        private bool DevMode = false;
        JArray SingleplayerMultiVaule;
        JArray AffinityboostValue;

        /// <summary>
        /// Restored from the "singleplayerspinnerchoice" key. On a successful read, the spinner
        /// itself is not set here.
        /// </summary>
        private int singleplayerspinnerposi;
        JArray TamingSkillVaules;
        JArray MobileTamingMultiVaule;
        JArray SwitchTamingMultiVaule;
        JArray EvoTamingMultiVaule;
        JArray singleplayerextramultiVaules;
        JArray singleplayerfoodmultiVaules;
        JArray singleplayerdmgmultiVaules;

        string[] TamingSkill;
        string[] singleplayermultiVaules;
        
        private int TamingSkillPosition;
        JArray torporxVaule;

        private double Food1_json;
        private double Food2_json;
        private double Food3_json;
        private double Food4_json;
        private double Food5_json;
        private double Food6_json;
        private double Food7_json;
        private double Food8_json;
        private double Food1_json_mobile;

        private double Food1Aff_json;
        private double Food2Aff_json;
        private double Food3Aff_json;
        private double Food4Aff_json;
        private double Food5Aff_json;
        private double Food6Aff_json;
        private double Food7Aff_json;
        private double Food8Aff_json;
        private double Food1Aff_json_mobile;
        private int Foodnamelang;

        private bool imageViewCarryPteraX_json;
        private bool imageViewCarryTapaX_json;
        private bool imageViewCarryArgentX_json;
        private bool imageViewCarryQuetzalX_json;
        private bool imageViewCarryWyvernX_json;

        private bool Kibble1Auflistung = false;
        private bool Kibble2Auflistung = false;
        private bool SaddleAuflistung1 = false;
        private bool SaddleAuflistung2 = false;
        private bool SaddleAuflistung3 = false;

        #endregion Json_Werte
        #region Sontiges_Lang

        /// <summary>
        /// Display names for the searchable spinner. A spinner item's Id is its index in this
        /// array.
        /// </summary>
        string[] dinospinner;
        /// <summary>
        /// Indexed by the spinner item Id to build the "Selected Dino is" text, so it must line up
        /// with dinospinner entry by entry.
        /// </summary>
        string[] dinolisteid;
        string[] dinolisteidori;
        string[] kibblefortrans;

        JObject jsonkibblestrans;
        #endregion Sontiges_Lang

        #region Map_Stuete
        private int MapsPosition;
        private bool mapsnew;
        private bool isamap;
        private string[] overviewNEW;
        private string[] overviewRecipes;
        private int[] trainee_array;
        private string[] wikidelinks;
        #endregion Map_Stuete
        private int testwert;

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            // Lets the layout draw behind the system bars. It is set before the content view is
            // inflated.
            AndroidX.Core.View.WindowCompat.SetDecorFitsSystemWindows(Window, false);



            AndroidX.Core.View.WindowCompat.EnableEdgeToEdge(Window);

            // The layout has to be set first, because every FindViewById call below, including
            // those in retrieveset, depends on it.
            SetContentView(Resource.Layout.activity_main);

            // Xamarin.Essentials must be initialized before Platform.AppContext and
            // Platform.CurrentActivity are read.
            Platform.Init(this, bundle);

            Google.Android.Gms.Ads.MobileAds.Initialize(this);
            var context = Platform.AppContext;
            var CurrentActivity = Platform.CurrentActivity;

            // A new client replaces any instance left by an earlier OnCreate, because the field is
            // static.
            httpClient = new HttpClient(clientHandler);

            // These handlers are detached again in OnDestroy, because the plugin instance outlives
            // this activity.
            MarcTron.Plugin.CrossMTAdmob.Current.OnInterstitialLoaded += Current_OnInterstitialLoaded;
            MarcTron.Plugin.CrossMTAdmob.Current.OnInterstitialOpened += Current_OnInterstitialOpened;
            MarcTron.Plugin.CrossMTAdmob.Current.OnInterstitialClosed += Current_OnInterstitialClosed;
            // langwaschange starts as true, so the first dino selection after launch also calls
            // ShowTV.
            langwaschange = true;
            loadonce = true;
            // Resets the interstitial gating, so one ad can be shown per activity instance.
            onead = false;
            onead2 = false;
            onead3 = false;
            OnlyOnceMessage = true;
            searchableSpinner = FindViewById<SearchableSpinner.Droid.Controls.SpinnerSearch>(Resource.Id.sp_string);
            // The spinner stays disabled until Spinner fills it without error and enables it.
            searchableSpinner.Enabled = false;

            Menu_laden();
            nav_id = 1;
            // Restores the saved inputs into the views found above, and loads DinoPosition, which
            // Spinner later uses as the initial selection.
            retrieveset();
            DevMode = false;
            ChangeLooker();
            ChangeLookerEditText();

            // DinoarrayLocal runs on a thread-pool task once Start is called. OnCreate does not
            // wait for it.
            var dinotable = new System.Threading.Tasks.Task(() =>
            {
                DinoarrayLocal();


            });
            dinotable.Start();

            AgeCheck();
            Check_IPA();
            IsAmazonBuild = false;

            // The online load runs as a second task alongside the local one. Nothing here orders
            // the two or waits for either.
            var dinotable2 = new System.Threading.Tasks.Task(() =>
            {
                DinoarrayOnline();
            });
            dinotable2.Start();
        }

        /// <summary>
        /// Toggles the navigation drawer when the item id matches the constant below, and returns
        /// true to mark the event handled. Other items go to the base class.
        /// </summary>
        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            try
            {
                if (item.ItemId == 16908332)
                {
                    // Closes the drawer if it is open at the start edge, otherwise opens it.
                    if (drawerLayout.IsDrawerOpen(AndroidX.Core.View.GravityCompat.Start))
                        drawerLayout.CloseDrawer(AndroidX.Core.View.GravityCompat.Start);
                    else
                        drawerLayout.OpenDrawer(AndroidX.Core.View.GravityCompat.Start);
                    return true;
                }
                return base.OnOptionsItemSelected(item);
            }
            catch (Exception e)
            {
                // Any exception, for example from a null drawerLayout, is reported as not handled.
                return false;
            }
        }

        /// <summary>
        /// Copies the current text of the input views and several fields into the "acalcsettings"
        /// preferences. An exception before Commit discards every pending change, so nothing from
        /// that call is saved.
        /// </summary>
        protected void saveset()
        {
            try
            {
                var prefs = Android.App.Application.Context.GetSharedPreferences("acalcsettings", FileCreationMode.Private);
                var prefEditor = prefs.Edit();
                var txtLvl = FindViewById<TextView>(Resource.Id.lvlenter);
                var txtMulti1 = FindViewById<TextView>(Resource.Id.tamingenter);
                var txtMulti2 = FindViewById<TextView>(Resource.Id.foodrateenter);
                var txtWDmg = FindViewById<TextView>(Resource.Id.dmgenter);
                var txtMDmg = FindViewById<TextView>(Resource.Id.meleedmgenter);
                var txtHatch = FindViewById<TextView>(Resource.Id.editTexthatchmulti);
                var txtMatue = FindViewById<TextView>(Resource.Id.editTextmaturemulti);
                CheckBox TranslateDinoname = FindViewById<CheckBox>(Resource.Id.checkBoxdinonametranslate);
                var singleplayerspinner = FindViewById<Spinner>(Resource.Id.spinner_single);
                prefEditor.PutString("lvl", txtLvl.Text);
                prefEditor.PutString("multi1", txtMulti1.Text);
                prefEditor.PutString("multi2", txtMulti2.Text);
                prefEditor.PutString("wdmg", txtWDmg.Text);
                prefEditor.PutString("mdmg", txtMDmg.Text);
                prefEditor.PutString("multihatch", txtHatch.Text);
                prefEditor.PutString("multimature", txtMatue.Text);
                // The "tooglenew" key holds toggleString and must match the key read in
                // retrieveset.
                prefEditor.PutString("tooglenew", toggleString);
                prefEditor.PutInt("DinoPosition", DinoPosition);
                prefEditor.PutInt("LangPosition", LangPosition);
                // This key spelling must stay identical to the one in retrieveset, or the value
                // falls back to its default of 1.
                prefEditor.PutInt("DinoArryLangPosition", DinoArrayLangPosition);
                prefEditor.PutInt("RateCount2", RateCount);
                prefEditor.PutString("DinoarrayVersion", DinoarrayVersion);
                prefEditor.PutString("Affinity", Affinity);
                prefEditor.PutString("Single", Single);
                prefEditor.PutString("Mobile", Mobile);
                prefEditor.PutString("SwitchConsole", SwitchConsole);
                prefEditor.PutBoolean("Showed", HasShowedConsent);
                prefEditor.PutBoolean("NPA", isNonPersonalizedAds);
                prefEditor.PutBoolean("TranslateDinoname", TranslateDinoname.Checked);
                prefEditor.PutString("ack", acknowledge);
                prefEditor.PutBoolean("DeleteJson", DeleteJsonFirst);
                prefEditor.PutInt("singleplayerdmgmulti", singleplayerdmgmulti);
                // Saves the single-player spinner's current index. retrieveset reads it into
                // singleplayerspinnerposi.
                prefEditor.PutInt("singleplayerspinnerchoice", singleplayerspinner.SelectedItemPosition);
                // Commit writes synchronously. The whole batch is applied here or not at all.
                prefEditor.Commit();
            }
            catch (Exception)
            {
                //ignored
            }
        }

        /// <summary>
        /// Each key has a default for a first run. If reading fails, the catch applies fixed values
        /// instead.
        /// </summary>
        protected void retrieveset()
        {


            // The views are looked up before the try, so the catch can reset the same views to
            // fixed values.
            var txtLvl = FindViewById<TextView>(Resource.Id.lvlenter);
            var txtMulti1 = FindViewById<TextView>(Resource.Id.tamingenter);
            var txtMulti2 = FindViewById<TextView>(Resource.Id.foodrateenter);
            var txtWDmg = FindViewById<TextView>(Resource.Id.dmgenter);
            var txtMDmg = FindViewById<TextView>(Resource.Id.meleedmgenter);
            var txtHatch = FindViewById<TextView>(Resource.Id.editTexthatchmulti);
            var txtMatue = FindViewById<TextView>(Resource.Id.editTextmaturemulti);
            CheckBox TranslateDinoname = FindViewById<CheckBox>(Resource.Id.checkBoxdinonametranslate);
            var singleplayerspinner = FindViewById<Spinner>(Resource.Id.spinner_single);
            try
            {
                //Load our preferences when the app is being run
                var prefs = Android.App.Application.Context.GetSharedPreferences("acalcsettings", FileCreationMode.Private);
                // Defaults for a first run: level and multipliers "1", both damage fields "100".
                string lvl = prefs.GetString("lvl", "1");
                string multi1 = prefs.GetString("multi1", "1");
                string multi2 = prefs.GetString("multi2", "1");
                string wdmg = prefs.GetString("wdmg", "100");
                string mdmg = prefs.GetString("mdmg", "100");
                string multihatch = prefs.GetString("multihatch", "1");
                string multimature = prefs.GetString("multimature", "1");
                string tooglenew = prefs.GetString("tooglenew", "en");
                int DinoPositionS = prefs.GetInt("DinoPosition", 0);
                // Language positions default to 1, not 0.
                int LangPositionS = prefs.GetInt("LangPosition", 1);
                int DinoArryLangPosition = prefs.GetInt("DinoArryLangPosition", 1);
                int RateCount2 = prefs.GetInt("RateCount2", 1);
                string DinoarrayVersion = prefs.GetString("DinoarrayVersion", "1");
                string Affinity = prefs.GetString("Affinity", "no");
                string Single = prefs.GetString("Single", "no");
                string Mobile = prefs.GetString("Mobile", "no");
                string SwitchConsole = prefs.GetString("SwitchConsole", "no");
                bool Showed = prefs.GetBoolean("Showed", false);
                bool NPA = prefs.GetBoolean("NPA", false);
                bool TranslateDinoName = prefs.GetBoolean("TranslateDinoname", false);
                string Acknowledge = prefs.GetString("ack", "xxx");
                // Defaults to true, so DeleteJsonFirst is set on a first run.
                bool DeleteJson = prefs.GetBoolean("DeleteJson", true);
                int singleplayerdmgmulti = prefs.GetInt("singleplayerdmgmulti", 1);
                // Only the index is loaded here. The catch, by contrast, selects index 0 on the
                // spinner directly.
                int singleplayersavedspinnernumber = prefs.GetInt("singleplayerspinnerchoice", 0);
                txtLvl.Text = lvl;
                txtMulti1.Text = multi1;
                txtMulti2.Text = multi2;
                txtWDmg.Text = wdmg;
                txtMDmg.Text = mdmg;
                txtHatch.Text = multihatch;
                txtMatue.Text = multimature;
                toggleString = tooglenew;
                DinoPosition = DinoPositionS;
                LangPosition = LangPositionS;
                DinoArrayLangPosition = DinoArryLangPosition;
                RateCount = RateCount2;
                // The locals share names with the fields, so this. is needed to assign the fields.
                this.DinoarrayVersion = DinoarrayVersion;
                this.Affinity = Affinity;
                this.Single = Single;
                this.Mobile = Mobile;
                this.SwitchConsole = SwitchConsole;
                HasShowedConsent = Showed;
                isNonPersonalizedAds = NPA;
                TranslateDinoname.Checked = TranslateDinoName;
                acknowledge = Acknowledge;
                DeleteJsonFirst = DeleteJson;
                this.singleplayerdmgmulti = singleplayerdmgmulti;
                this.singleplayerspinnerposi = singleplayersavedspinnernumber;
            }
            catch (Exception)
            {
                txtLvl.Text = "1";
                txtMulti1.Text = "1";
                txtMulti2.Text = "1";
                txtWDmg.Text = "100";
                txtMDmg.Text = "100";
                txtHatch.Text = "1";
                txtMatue.Text = "1";
                toggleString = "en";
                DinoPosition = 0;
                LangPosition = 1;
                DinoArrayLangPosition = 1;
                RateCount = 1;
                DinoarrayVersion = "1";
                Affinity = "no";
                Single = "no";
                Mobile = "no";
                SwitchConsole = "no";
                HasShowedConsent = false;
                isNonPersonalizedAds = false;
                TranslateDinoname.Checked = false;
                acknowledge = "xxx";
                DeleteJsonFirst = true;
                singleplayerdmgmulti = 1;
                // Unlike the normal path, which only stores the index, this resets the visible
                // spinner selection.
                singleplayerspinner.SetSelection(0);
                //ignored
            }
        }
        #region Lifecycle_Admob
        override protected void OnPause()
        {
            base.OnPause();
            try
            {
                // Pauses the banner only when one exists and rightPlace is false. Failures are
                // ignored.
                if(adView != null&&!rightPlace)
                {
                    adView.Pause();
                }
               
            }
            catch (Exception)
            {
                //ignored
            }
        }

        override protected void OnResume()
        {
            base.OnResume();
            try
            {
                // Mirrors OnPause: the banner resumes under the same conditions.
                if (adView != null && !rightPlace)
                {
                    adView.Resume();
                }
            }
            catch (Exception)
            {
              //ignored
            }
        }

        override protected void OnDestroy()
        {
            base.OnDestroy();
            // The plugin is static, so the handlers attached in OnCreate are removed again.
            MarcTron.Plugin.CrossMTAdmob.Current.OnInterstitialLoaded -= Current_OnInterstitialLoaded;
            MarcTron.Plugin.CrossMTAdmob.Current.OnInterstitialOpened -= Current_OnInterstitialOpened;
            MarcTron.Plugin.CrossMTAdmob.Current.OnInterstitialClosed -= Current_OnInterstitialClosed;
            try
            {
                // Destroys the banner under the same conditions as pause and resume.
                if (adView != null && !rightPlace)
                {
                    adView.Destroy();
                }
            }
            catch (Exception)
            {
               //ignored
            }
            
        }
        #endregion Lifecycle_Admob
        /// <summary>
        /// Builds the spinner items from dinospinner, with Id equal to the array index. It restores
        /// DinoPosition as the selection and sets the dino name text. Example: for {"A","B"}, the
        /// items are (0,"A") and (1,"B"). Picking "B" yields Id 1, which selects dinolisteid[1].
        /// </summary>
        private void Spinner()
        {
            // With no names loaded the method does nothing, and the spinner stays disabled.
            if (dinospinner != null)
            {
                try
                {
                    List<SearchableSpinner.Droid.Controls.SpinnerItem> spinnerItems = new List<SearchableSpinner.Droid.Controls.SpinnerItem>();
                    // i follows the foreach position, so each Id equals the element's index.
                    int i = 0;
                    foreach (var dino in dinospinner)
                    {
                        spinnerItems.Add(new SearchableSpinner.Droid.Controls.SpinnerItem
                        {
                            Id = i,
                            Name = dinospinner[i]
                        });
                        i++;
                    }
                    searchableSpinner = FindViewById<SearchableSpinner.Droid.Controls.SpinnerSearch>(Resource.Id.sp_string);
                    // DinoPosition is passed as the initial selection, so the restored dino is
                    // shown.
                    searchableSpinner.SetItems(spinnerItems, DinoPosition, null);
                    // The selection handler is attached after SetItems. The initial SetItems
                    // selection therefore happens before this subscription exists. It is removed
                    // first, so a rebuild of the list does not attach it twice.
                    searchableSpinner.ItemSelected -= spinner_ItemSelected;
                    searchableSpinner.ItemSelected += spinner_ItemSelected;
                    // Since ids equal indices, Items[DinoPosition].Id is DinoPosition. A position
                    // beyond the list throws here and goes to the catch.
                    var dinoname = "Selected Dino is " + dinolisteid[searchableSpinner.Items[DinoPosition].Id];
                    this.dinoname = dinoname;
                    lang.DinoName = dinoname;
                    if (!DinoArrayLangReload)
                    {
                        Spinner_Languages();
                    }
                    // Enabled only after the list, handler and name are all in place.
                    searchableSpinner.Enabled = true;
                }
                catch (Exception)
                {
                    // If the restored position does not fit the current list, fall back to the
                    // first entry and build the list again from it. It is persisted unless
                    // otherSide is set, so the bad index is not restored again on the next start.
                    bool retry = DinoPosition != 0;
                    DinoPosition = 0;
                    if(!otherSide)
                    { 
                        saveset();
                    }
                    if (retry)
                    {
                        Spinner();
                    }
                }
            }
        }
        /// <summary>
        /// Runs on each dino selection. It clears the results, records the new dino, stops both
        /// timers, reloads the data and recalculates. It then updates the XP text, may show an
        /// interstitial, and refreshes the texts after a language change.
        /// </summary>
        void spinner_ItemSelected(object sender, Android.Widget.AdapterView.ItemSelectedEventArgs e)
        {

            Android.Widget.TextView txtgrowth = FindViewById<Android.Widget.TextView>(Resource.Id.txtgrowth);
            Android.Widget.TextView textViewEntf = FindViewById<Android.Widget.TextView>(Resource.Id.txtopt14);
            Android.Widget.TextView txtInterval = FindViewById<Android.Widget.TextView>(Resource.Id.txtInterval);
            Android.Widget.TextView txtAmount = FindViewById<Android.Widget.TextView>(Resource.Id.txtAmount);
            Android.Widget.TextView textViewFoodWaste = FindViewById<Android.Widget.TextView>(Resource.Id.txtFoodWaste);
            Android.Widget.TextView GrowthTextView = FindViewById<Android.Widget.TextView>(Resource.Id.GrowthTextView);
            Android.Widget.TextView txtMatureT = FindViewById<Android.Widget.TextView>(Resource.Id.txtMatureT);
            Android.Widget.TextView txtJuveT = FindViewById<Android.Widget.TextView>(Resource.Id.txtJuveT);
            Android.Widget.TextView txtAdulT = FindViewById<Android.Widget.TextView>(Resource.Id.txtAdulT);
            Android.Widget.TextView txtE_Hatch = FindViewById<Android.Widget.TextView>(Resource.Id.txtE_Hatch);
            Android.Widget.TextView txtBabyT = FindViewById<Android.Widget.TextView>(Resource.Id.txtBabyT);
            Android.Widget.TextView textViewStarvedInValue = FindViewById<Android.Widget.TextView>(Resource.Id.textViewStarvedInValue);
            Android.Widget.TextView xptextview = FindViewById<Android.Widget.TextView>(Resource.Id.xptextview);
            CheckBox CustomCheckbox = FindViewById<CheckBox>(Resource.Id.CustomCheckBox);

            // Result views are reset first, so values from the previous dino are not shown for the
            // new one.
            txtgrowth.Text = "0";
            txtInterval.Text = "0";
            txtAmount.Text = "0";
            textViewEntf.Text = "0";
            textViewFoodWaste.Text = "00:00:00";
            GrowthTextView.Text = "00:00:00";
            txtMatureT.Text = "00:00:00";
            txtJuveT.Text = "00:00:00";
            txtE_Hatch.Text = "00:00:00";
            txtAdulT.Text = "00:00:00";
            txtBabyT.Text = "00:00:00";
            textViewStarvedInValue.Text = "00:00:00";
            CustomCheckbox.Checked = false;



            try
            {
                // The selected item's Id indexes dinolisteid and becomes the new DinoPosition,
                // which saveset persists.
                var dinoname = "Selected Dino is " + dinolisteid[searchableSpinner.GetSelectedItem().Id];
                this.dinoname = dinoname;
                lang.DinoName = dinoname;
                DinoPosition = System.Convert.ToInt32(searchableSpinner.GetSelectedItem().Id);
            }
            catch (Exception ex)
            {
                // If the lookup fails, the name falls back to a fixed entry and the position to 0.
                dinoname = "Selected Dino is Achatina";
                lang.DinoName = "Selected Dino is Achatina";
                DinoPosition = 0;
                //ignored
            }
            startfoodswitcher = true;


            // Running timers belong to the previous dino, so they are stopped and their flags
            // cleared before the new data is loaded.
            if (Timerstarted == true)
            {
                try
                {
                    timer1.Stop();
                    Timerstarted = false;
                }
                catch (Exception)
                {
                    //ignored
                }
            }
            if (Timerstarted2 == true)
            {
                try
                {
                    timer2.Stop();
                    Timerstarted2 = false;
                }
                catch (Exception)
                {
                    //ignored
                }
            }

            // The loading and flag-reading steps are called before Berechnungen on each selection.
            gathering();
            breeding();
            Dinodaten_Online();
            Dinodaten_Online_Kibble_Saddle();
            CarryBoolAuslesen();


            Berechnungen();

            try
            {
                // XP is XP_json*EvoTamingMulti*(1+(lvlsave-1)/10). Example: XP_json 10,
                // EvoTamingMulti 100, level 5 gives 10*100/100*10*4=400, plus 10*100=1000, for a
                // total of 1400.
                xptextview.Text = string.Format(this.lang.XPtext + "{0}", XP_json * EvoTamingMulti / 100 * 10 * (lvlsave - 1) + XP_json * EvoTamingMulti);
            }
            catch (Exception)
            {
                // The localized text is used as the format string, so any exception during
                // formatting shows this fixed text instead.
                xptextview.Text = "Format Error";
                //ignored
            }
            Foodnamen();
            Custom_Pic_Auswahl();

            // An interstitial needs onead2 armed, the ad loaded, no earlier ad from this activity,
            // and rightPlace false. If the ad is not loaded yet, onead2 stays armed for a later
            // selection.
            if (onead2 && AdisLoaded && !onead && !rightPlace)
            {
                MarcTron.Plugin.CrossMTAdmob.Current.ShowInterstitial();
                onead = true;
                onead2 = false;
            }

            // On the first selection this only arms onead2, so no ad appears on the first pick.
            if (onead3 == false)
            {
                onead2 = true;
                onead3 = true;
            }


            //Hier wird dann, wenn über die Sprache abgestimmt wurde die Auswahl nach der änderung angepasst.
            if (langwaschange == true)
            {

                // ShowTV runs once after a language change, and clearing the flag keeps later
                // selections from repeating it.
                ShowTV();
                langwaschange = false;
            }

        }
    }

}
