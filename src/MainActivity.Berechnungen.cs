using System;
using System.Net.Http;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.App;
using Bumptech.Glide;
using Bumptech.Glide.Request;
using Newtonsoft.Json.Linq;

namespace ArkCalc
{
    public partial class MainActivity : AppCompatActivity
    {
        #region Berechnung_Werte
        private int foodtop;
        private int foodtop_json;
        private string Kibblename_json;
        private string Kibblename_json_mobile;
        private string Art_json;
        private string Food1name_json, Food2name_json, Food3name_json, Food4name_json, Food5name_json, Food6name_json, Food7name_json, Food8name_json, Food1name_json_mobile;
        private string image_food1_json, image_food2_json, image_food3_json, image_food4_json, image_food5_json, image_food6_json, image_food7_json, image_food8_json, image_food1_json_mobile;

        // Multipliers start neutral until jsonBonusLevel reads them; a 0 would give endless food
        // loops and zero XP.
        private double EvoTamingMulti = 1d;
        private double SingleplayerMulti = 1d;
        private double SingleplayerMultiJson = 1d;
        private double Affinityboost;
        private double AffinityboostJson;
        private double MobileTamingMulti = 1d;
        private double SwitchTamingMulti = 1d;
        private double torporx = 1d;
        private double torporxbackup = 1d;
        private int singleplayerdmgmulti = 1;
        private int TamingSkillMulti = 1;
        private int BonusLevel;

        // "For Max: " in the current language.
        private string MaxNacros => lang.MaxNacros;

        // The presets are kept as the texts "yes" and "no".
        private string Affinity = "no";
        private string Single = "no";
        private string Mobile = "no";
        private string SwitchConsole = "no";

        // "Selected Dino is <id>"; empty until a creature is picked.
        private string dinoname = "";
        private bool hideBreeding2;
        private bool incubation;
        private string temprangeValueMin, temprangeValueMax;
        private string baby_time2, juvenile_time2, adolescent2;
        private string totaltimebreeding, totaltimematuration;
        #endregion Berechnung_Werte

        #region Timer_Werte
        // 1-based tick counters of the four dose kinds; every reset sets 1.
        private int count = 1, count2 = 1, count3 = 1, count4 = 1;
        private string torporbuffertimer = "";
        private string newbuffervergleich = "";
        #endregion Timer_Werte

        #region Einstellungen_Sprache
        private Languages lang = new Languages { Language = "en" };
        // Same order as the column map in spinner_languages_ItemSelected (de 0, en 1, ... tr 8).
        private string[] lang_array = { "de", "en", "es", "fr", "it", "pl", "ru", "pt-br", "tr" };
        private string toggleString = "en";
        private int DinoArrayLangPosition = 1;
        // The first language ItemSelected comes from filling the spinner.
        private bool firststart = true;
        private bool langwaschange;
        private string messageofthedaylang = "en";
        private bool hideNarco;
        private bool hideStarve;
        private bool hideBreeding;
        // true keeps the settings block closed; its caption offers "Open Settings".
        private bool TamingSettings = true;
        private int RateCount = 1;
        private string reminder = "";
        private string bewerten = "";
        private string acknowledge = "xxx";
        private bool DeleteJsonFirst = true;
        private string DinoarrayVersion = "1";
        // The first ItemSelected of the taming-skill and single-player spinners is their fill.
        private bool firststartskills = true;
        #endregion Einstellungen_Sprache

        #region Daten_laden
        // The shared HttpClient is made with it; a plain handler honours https_proxy.
        private HttpMessageHandler clientHandler = new HttpClientHandler();
        private string AppVersionJson;
        #endregion Daten_laden

        /// <summary>
        /// Runs the taming calculation for the loaded creature with the values Dinodaten_Online
        /// read. Callers are text and check handlers, so nothing may escape: their catch blocks
        /// write the field again, which would call this again.
        /// </summary>
        public void Berechnungen()
        {
            try
            {
                // Start-up restores and layout switches call this before any creature is loaded.
                if (jsondinodata == null || dinoname == null || dinoname.Length <= 17)
                {
                    return;
                }
                // Food 1 and the kibble name have their own values for the mobile edition, and
                // its taming skill raises the affinity of every food (0 would never end the
                // effectiveness loops).
                bool mobile = Mobile == "yes";
                Dinoberechnung(foodrate_json, baseaffinity_json, affinityperlevel_json, basetopor_json, basetoporrate_json, toporperlevel_json,
                    mobile ? Kibblename_json_mobile : Kibblename_json, ineffectbyaff_json, projectiledamage_json,
                    mobile ? Food1_json_mobile : Food1_json, Food4_json, Food6_json,
                    mobile ? Food1Aff_json_mobile : Food1Aff_json, Food4Aff_json, Food6Aff_json,
                    mobile && TamingSkillMulti > 0 ? TamingSkillMulti : 1d, 1d, Art_json, Food5_json, Food5Aff_json, Food7_json, Food7Aff_json, Food8_json, Food8Aff_json,
                    Food2_json, Food2Aff_json, Food3_json, Food3Aff_json);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// The custom mix, last step of Dinoberechnung. The caps Strommax1..8 are the count of each
        /// food alone. With CustomCheckBox ticked, the amounts typed in Strom1..8 plus the stacks
        /// added to editText1_1..8 are fed in turn; affinity, time, effectiveness and narcotics of
        /// that mix go to the extra text and the cost rows, and the default results stay.
        /// </summary>
        private void foodchangercalc(double food1Aff, double food2Aff, double food3Aff, double food4Aff, double food5Aff, double food6Aff, double food7Aff, double food8Aff, double affinityNeeded, string Art, double food1, double food2, double food3, double food4, double food5, double food6, double food7, double food8, double foodrate, double foodRateMulti, double ineffectbyaff, double tamingMulti, int level, double torporRate, double totalTorpor, double nonviolenttamemulti, double nonviolentfoodmulti, double basetopor)
        {
            try
            {
                double[] aff = { food1Aff, food2Aff, food3Aff, food4Aff, food5Aff, food6Aff, food7Aff, food8Aff };
                double[] food = { food1, food2, food3, food4, food5, food6, food7, food8 };
                int[] stromIds = { Resource.Id.Strom1EditText, Resource.Id.Strom2EditText, Resource.Id.Strom3EditText, Resource.Id.Strom4EditText, Resource.Id.Strom5EditText, Resource.Id.Strom6EditText, Resource.Id.Strom7EditText, Resource.Id.Strom8EditText };
                int[] maxIds = { Resource.Id.Strommax1EditText, Resource.Id.Strommax2EditText, Resource.Id.Strommax3EditText, Resource.Id.Strommax4EditText, Resource.Id.Strommax5EditText, Resource.Id.Strommax6EditText, Resource.Id.Strommax7EditText, Resource.Id.Strommax8EditText };
                int[] addIds = { Resource.Id.editText1_1, Resource.Id.editText1_2, Resource.Id.editText1_3, Resource.Id.editText1_4, Resource.Id.editText1_5, Resource.Id.editText1_6, Resource.Id.editText1_7, Resource.Id.editText1_8 };
                int[] costIds = { Resource.Id.costfood, Resource.Id.costfood2, Resource.Id.costfood3, Resource.Id.costfood4, Resource.Id.costfood5, Resource.Id.costfood6, Resource.Id.costfood7, Resource.Id.costfood8 };
                double[] amounts = new double[8];
                double supplied = 0d, eaten = 0d, seconds = 0d, items = 0d, foodTotal = 0d, effectiveness = 100d;
                for (int i = 0; i < 8; i++)
                {
                    double cap = aff[i] > 0d ? Math.Ceiling(affinityNeeded / (aff[i] * nonviolenttamemulti)) : 0d;
                    FindViewById<EditText>(maxIds[i]).Text = cap.ToString();
                    EditText strom = FindViewById<EditText>(stromIds[i]);
                    EditText add = FindViewById<EditText>(addIds[i]);
                    int typed, added;
                    int.TryParse(strom.Text, out typed);
                    int.TryParse(add.Text, out added);
                    // More than this food alone needs is never eaten.
                    amounts[i] = Math.Min(Math.Max(typed, 0) + Math.Max(added, 0), cap);
                }
                if (!FindViewById<CheckBox>(Resource.Id.CustomCheckBox).Checked || Array.TrueForAll(amounts, a => a == 0d))
                {
                    return;
                }
                for (int i = 0; i < 8; i++)
                {
                    supplied += amounts[i] * aff[i] * nonviolenttamemulti;
                    items += amounts[i];
                    // The tame ends when the affinity is reached; what is left is not eaten.
                    for (int n = 0; n < amounts[i] && eaten < affinityNeeded; n++)
                    {
                        eaten += aff[i] * nonviolenttamemulti;
                        seconds += food[i] / nonviolentfoodmulti / (foodrate * foodRateMulti);
                        foodTotal += food[i];
                        effectiveness -= Math.Pow(effectiveness, 2d) * ineffectbyaff / (aff[i] * nonviolenttamemulti) / tamingMulti / 100d;
                    }
                    FindViewById<TextView>(costIds[i]).Text = amounts[i].ToString();
                }
                effectiveness = Math.Round(effectiveness, 2);
                double bonusLevels = Math.Floor((level + 1) * 0.5 * effectiveness / 100d);
                string narcotics = basetopor > 0d ? Math.Max(Math.Ceiling((seconds * -torporRate - totalTorpor) / (40d - torporRate * 8d)), 0d) + "-" + Math.Ceiling(seconds * -torporRate / (40d - torporRate * 8d)) : "0";
                FindViewById<TextView>(Resource.Id.textExtra).Text = string.Format(lang.AffinityCustomCalc, Math.Round(affinityNeeded, 1), Math.Round(supplied, 1))
                    + " \n" + lang.TotalTime + zeitdifferenz(seconds)
                    + " \n" + lang.Effectiveness + effectiveness + "% \n" + lang.LvLAfter + (level + 1) + " --> " + (level + 1 + bonusLevels)
                    + " \n" + narcotics + " " + lang.narcos;
                FindViewById<TextView>(Resource.Id.costnumber).Text = items.ToString();
                FindViewById<TextView>(Resource.Id.costnumber2).Text = "-" + Math.Round(foodTotal, 2);
                // Food buttons and presets set customcalc and hide the cost rows right after.
                if (!customcalc)
                {
                    food_anzeigen();
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Seconds as HH:MM:SS in whole seconds, more than a day as total hours. Zero, negative and
        /// NaN read exactly "00:00:00": food rows are hidden and alarms fire by comparing this text.
        /// </summary>
        private string zeitdifferenz(double intime)
        {
            if (!(intime > 0d))
            {
                intime = 0d;
            }
            TimeSpan ts = TimeSpan.FromSeconds(Math.Floor(Math.Min(intime, 3599999999d)));
            return String.Format("{0:00}:{1:00}:{2:00}", Math.Floor(ts.TotalHours), ts.Minutes, ts.Seconds);
        }

        /// <summary>
        /// Runs inside Dinoberechnung while startfoodswitcher is set (new creature or changed
        /// inputs): the favoured food becomes the creature's default again, the food pictures
        /// are loaded and the stacks btnAddFood1..8 add are read from the creature's data.
        /// </summary>
        private void Dinofood_json_pic()
        {
            foodtop = foodtop_json >= 1 && foodtop_json <= 8 ? foodtop_json : 1;
            startfoodswitcher = false;
            try
            {
                string[] pics = { Mobile == "yes" ? image_food1_json_mobile : image_food1_json, image_food2_json, image_food3_json, image_food4_json, image_food5_json, image_food6_json, image_food7_json, image_food8_json };
                int[] icons = { Resource.Id.foodIcon1, Resource.Id.foodIcon2, Resource.Id.foodIcon3, Resource.Id.foodIcon4, Resource.Id.foodIcon5, Resource.Id.foodIcon6, Resource.Id.foodIcon7, Resource.Id.foodIcon8 };
                int[] costPics = { Resource.Id.foodimage, Resource.Id.foodimage2, Resource.Id.foodimage3, Resource.Id.foodimage4, Resource.Id.foodimage5, Resource.Id.foodimage6, Resource.Id.foodimage7, Resource.Id.foodimage8 };
                RequestOptions requestOptions = new RequestOptions();
                requestOptions.DontAnimate_T();
                for (int i = 0; i < 8; i++)
                {
                    string url = "https://content.example/apps/custompics/assets/" + pics[i];
                    Glide.With(this).Load(url).Apply(requestOptions).Into(FindViewById<ImageView>(icons[i]));
                    Glide.With(this).Load(url).Apply(requestOptions).Into(FindViewById<ImageView>(costPics[i]));
                }
                // One stack per tap; a creature without stack sizes adds one item.
                JObject jsonr = (JObject)jsondinodata[dinoname.Remove(0, 17)];
                customfood1 = (double?)jsonr["customfood1"] ?? 1d;
                customfood2 = (double?)jsonr["customfood2"] ?? 1d;
                customfood3 = (double?)jsonr["customfood3"] ?? 1d;
                customfood4 = (double?)jsonr["customfood4"] ?? 1d;
                customfood5 = (double?)jsonr["customfood5"] ?? 1d;
                customfood6 = (double?)jsonr["customfood6"] ?? 1d;
                customfood7 = (double?)jsonr["customfood7"] ?? 1d;
                customfood8 = (double?)jsonr["customfood8"] ?? 1d;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Writes the food names Dinodaten_Online read into the eight food rows (row 1 in its
        /// mobile form when the Mobile preset is on).
        /// </summary>
        public void Foodnamen()
        {
            try
            {
                string[] names = { Mobile == "yes" ? Food1name_json_mobile : Food1name_json, Food2name_json, Food3name_json, Food4name_json, Food5name_json, Food6name_json, Food7name_json, Food8name_json };
                int[] ids = { Resource.Id.textFood1Name, Resource.Id.textFood2Name, Resource.Id.textFood3Name, Resource.Id.textFood4Name, Resource.Id.textFood5Name, Resource.Id.textFood6Name, Resource.Id.textFood7Name, Resource.Id.textFood8Name };
                for (int i = 0; i < 8; i++)
                {
                    FindViewById<TextView>(ids[i]).Text = names[i] ?? "";
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Shows the "carryable by" icons whose flags Dinodaten_Online_Kibble_Saddle read.
        /// </summary>
        public void CarryBoolAuslesen()
        {
            try
            {
                FindViewById<ImageView>(Resource.Id.imageViewCarryPteraX).Visibility = imageViewCarryPteraX_json ? ViewStates.Visible : ViewStates.Gone;
                FindViewById<ImageView>(Resource.Id.imageViewCarryTapaX).Visibility = imageViewCarryTapaX_json ? ViewStates.Visible : ViewStates.Gone;
                FindViewById<ImageView>(Resource.Id.imageViewCarryArgentX).Visibility = imageViewCarryArgentX_json ? ViewStates.Visible : ViewStates.Gone;
                FindViewById<ImageView>(Resource.Id.imageViewCarryQuetzalX).Visibility = imageViewCarryQuetzalX_json ? ViewStates.Visible : ViewStates.Gone;
                FindViewById<ImageView>(Resource.Id.imageViewCarryWyvernX).Visibility = imageViewCarryWyvernX_json ? ViewStates.Visible : ViewStates.Gone;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Hands the base and per-level values of the stats-page creature to StatsBerechnen. Only
        /// a creature whose stats object says "jsondino": true has them in the data.
        /// </summary>
        public void Stats()
        {
            try
            {
                jsondinoCheckDinoStats();
                if (jsondino2)
                {
                    JObject stats = (JObject)jsondinostatsdata[dinonameDinoStat.Remove(0, 17)];
                    StatsBerechnen((double)stats["HealthBase"], (double)stats["StaminaBase"], (double)stats["OxygenBase"], (double)stats["FoodBase"], (double)stats["WeightBase"], (double)stats["MeleeBase"],
                        (double)stats["HealthPerLVL"], (double)stats["StaminaPerLVL"], (double)stats["OxygenPerLVL"], (double)stats["FoodPerLVL"], (double)stats["WeightPerLVL"], (double)stats["MeleePerLVL"]);
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Reads the bonus level and the preset multipliers from Dinostatsdata; an absent key
        /// leaves the neutral value. Runs in the start-up step before the spinners are filled, so
        /// nothing may escape.
        /// </summary>
        public void jsonBonusLevel()
        {
            try
            {
                BonusLevel = (int?)jsondinostatsdata["BonusLevel"] ?? 0;
                SingleplayerMultiVaule = (JArray)jsondinostatsdata["SingleplayerMulti"];
                AffinityboostValue = (JArray)jsondinostatsdata["Affinityboost"];
                MobileTamingMultiVaule = (JArray)jsondinostatsdata["MobileTamingMulti"];
                SwitchTamingMultiVaule = (JArray)jsondinostatsdata["SwitchTamingMulti"];
                EvoTamingMultiVaule = (JArray)jsondinostatsdata["EvoTamingMulti"];
                torporxVaule = (JArray)jsondinostatsdata["torporx"];
                SingleplayerMultiJson = (double?)SingleplayerMultiVaule?[0] ?? 1d;
                AffinityboostJson = (double?)AffinityboostValue?[0] ?? 0d;
                MobileTamingMulti = (double?)MobileTamingMultiVaule?[0] ?? 1d;
                SwitchTamingMulti = (double?)SwitchTamingMultiVaule?[0] ?? 1d;
                EvoTamingMulti = (double?)EvoTamingMultiVaule?[0] ?? 1d;
                torporx = (double?)torporxVaule?[0] ?? 1d;
            }
            catch (Exception)
            {
            }
        }
    }
}
