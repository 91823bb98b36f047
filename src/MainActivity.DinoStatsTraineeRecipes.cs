/*
 * Drives three screens of the activity from the shared JSON object jsondinostatsdata and from
 * views looked up by id. On the stats screen, StatsBerechnen turns each entered stat value into
 * the number of level points it took, using the base and per-level values passed to it. It shows
 * each count as a share of the level's points and colours the icons by that share.
 * ChangerLookerDinoStat wires the seven input fields so that Enter or focused typing calls
 * Stats(). The trainee screen matches an entered XP value against trainee_array, which
 * dinoxpArrayFuellen must fill first, and the recipes screen fills overviewRecipes, binds it to a
 * spinner and loads the chosen entry's URL into a web view; most methods swallow exceptions, so
 * bad input leaves views partly updated.
 */
using Android.Widget;
using Android.Content;
using Android.Views;
using Android.Views.InputMethods;
using System;
using Newtonsoft.Json.Linq;
using AndroidX.AppCompat.App;
using Android.Webkit;
using Android.Graphics;

namespace ArkCalc
{
    public partial class MainActivity : AppCompatActivity
    {
        /// <summary>
        /// Builds a key from dinonameDinoStat by dropping its first 17 characters, looks that key
        /// up in jsondinostatsdata, and copies the entry's "jsondino" boolean into jsondino2. When
        /// the name is null or empty, or the key has no entry, jsondino2 keeps its previous value.
        /// </summary>
        public void jsondinoCheckDinoStats()
        {
            try
            {
                if (dinonameDinoStat != "" && dinonameDinoStat != null)
                {
                    // Remove throws when the name is shorter than 17 characters, and the empty
                    // catch then leaves jsondino2 unchanged.
                    string _dinonameDinoStat = dinonameDinoStat.Remove(0, 17);
                    // Indexing a JObject with a missing key gives null, which the next check
                    // filters out before the cast to bool.
                    JObject jsondino_sub_Parameter = (JObject)jsondinostatsdata[_dinonameDinoStat];
                    if (jsondino_sub_Parameter != null)
                        jsondino2 = (bool)jsondino_sub_Parameter["jsondino"];
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Works backwards from stat values to spent points: points = round((entered value - base)
        /// / per-level gain), and share = round(points / (level - 1) * 100). The first try block
        /// sets the total point pool from the level field. The second either resets the fields to
        /// base values, when ValueNotChange is set, or runs the per-stat computation. Both blocks
        /// swallow exceptions, so a parse failure partway through leaves earlier stats updated and
        /// later ones showing their old text.
        /// </summary>
        public void StatsBerechnen(double HealthBase, double StaminaBase, double OxygenBase, double FoodBase, double WeightBase, double MeleeBase, double HealthPerLVL, double StaminaPerLVL, double OxygenPerLVL, double FoodPerLVL, double WeightPerLVL, double MeleePerLVL)
        {
            EditText lookerhealthStats = FindViewById<EditText>(Resource.Id.lookerhealthStats);
            EditText lookerstaminaStats = FindViewById<EditText>(Resource.Id.lookerstaminaStats);
            EditText lookeroxygenStats = FindViewById<EditText>(Resource.Id.lookeroxygenStats);
            EditText lookerfoodStats = FindViewById<EditText>(Resource.Id.lookerfoodStats);
            EditText lookerweightStats = FindViewById<EditText>(Resource.Id.lookerweightStats);
            EditText lookermeleeStats = FindViewById<EditText>(Resource.Id.lookermeleeStats);
            EditText lookerlevelStats = FindViewById<EditText>(Resource.Id.lookerlevelStats);

            TextView pointsneededgesagt = FindViewById<TextView>(Resource.Id.pointsneededgesagt);
            TextView pointsneededhealth = FindViewById<TextView>(Resource.Id.pointsneededhealth);
            TextView pointsneededstamina = FindViewById<TextView>(Resource.Id.pointsneededstamina);
            TextView pointsneededoxygen = FindViewById<TextView>(Resource.Id.pointsneededoxygen);
            TextView pointsneededfood = FindViewById<TextView>(Resource.Id.pointsneededfood);
            TextView pointsneededweight = FindViewById<TextView>(Resource.Id.pointsneededweight);
            TextView pointsneededmelee = FindViewById<TextView>(Resource.Id.pointsneededmelee);

            TableRow Oxtablerow = FindViewById<TableRow>(Resource.Id.tableRow7);

            ImageView dinoiconStatsHealth = FindViewById<ImageView>(Resource.Id.dinoiconStatsHealth);
            ImageView dinoiconStatsStamina = FindViewById<ImageView>(Resource.Id.dinoiconStatsStamina);
            ImageView dinoiconStatsOxygen = FindViewById<ImageView>(Resource.Id.dinoiconStatsOxygen);
            ImageView dinoiconStatsFood = FindViewById<ImageView>(Resource.Id.dinoiconStatsFood);
            ImageView dinoiconStatsWeight = FindViewById<ImageView>(Resource.Id.dinoiconStatsWeight);
            ImageView dinoiconStatsMelee = FindViewById<ImageView>(Resource.Id.dinoiconStatsMelee);
            ImageView pointsIcon = FindViewById<ImageView>(Resource.Id.pointsIcon);

            // Every need starts at zero, so a stat that is skipped, such as oxygen with a base of
            // 0, subtracts nothing from the pool.
            double pointsneededgesagtInt = 0;
            double unspentPercent = 0;
            double Healthneed = 0;
            double ProcentsHealthNeed = 0;
            double StaminaNeed = 0;
            double ProcentsStaminaNeed = 0;
            double OxygenNeed = 0;
            double ProcentsO2Need = 0;
            double FoodNeed = 0;
            double ProcentsFoodNeed = 0;
            double WeightNeed = 0;
            double ProcentsWeightNeed = 0;
            double MeleeNeed = 0;
            double ProcentsMeleeNeed = 0;

            // Stays true unless the level is above 1. While true, the per-stat branch is skipped,
            // because it would otherwise divide by level - 1 = 0.
            bool oikayTemp = true;
            try
            {
                // The empty check comes first, so Convert.ToInt32 never sees an empty string. Text
                // that is not a whole number throws and jumps to the catch, which leaves oikayTemp
                // true so that no stats are computed.
                if (lookerlevelStats.Text != "" && Convert.ToInt32(lookerlevelStats.Text) != 0)
                {
                    if (Convert.ToInt32(lookerlevelStats.Text) - 1 == 0)
                    {
                        pointsneededgesagtInt = 0;
                        unspentPercent = 0;
                        oikayTemp = true;
                    }
                    else
                    {
                        // Each level past 1 gives one point, so level 31 gives a pool of 30.
                        pointsneededgesagtInt = Convert.ToInt32(lookerlevelStats.Text) - 1;
                        // A nonzero number divided by itself is 1, so the unspent share always
                        // starts at 100 here, before any stat is subtracted.
                        unspentPercent = pointsneededgesagtInt / pointsneededgesagtInt * 100;
                        oikayTemp = false;
                    }
                }
                else
                {
                    // A level that is empty or 0 puts every stat field back to its base value and
                    // turns every icon OrangeRed. The per-stat labels are left as they were.
                    pointsneededgesagt.Text = "0 pts (0%)";
                    lookerhealthStats.Text = HealthBase.ToString();
                    lookerstaminaStats.Text = StaminaBase.ToString();
                    lookeroxygenStats.Text = OxygenBase.ToString();
                    lookerfoodStats.Text = FoodBase.ToString();
                    lookerweightStats.Text = WeightBase.ToString();
                    lookermeleeStats.Text = MeleeBase.ToString();

                    dinoiconStatsHealth.SetColorFilter(Color.OrangeRed);
                    dinoiconStatsStamina.SetColorFilter(Color.OrangeRed);
                    dinoiconStatsOxygen.SetColorFilter(Color.OrangeRed);
                    dinoiconStatsFood.SetColorFilter(Color.OrangeRed);
                    dinoiconStatsWeight.SetColorFilter(Color.OrangeRed);
                    dinoiconStatsMelee.SetColorFilter(Color.OrangeRed);
                    pointsIcon.SetColorFilter(Color.OrangeRed);
                }
            }
            catch (Exception)
            {
            }
            try
            {
                // A set ValueNotChange forces one reset to base values, showing the pool and share
                // from the first block. It is cleared at the end of the branch, so the next call
                // computes normally.
                if (ValueNotChange == true)
                {
                    lookerhealthStats.Text = HealthBase.ToString();
                    lookerstaminaStats.Text = StaminaBase.ToString();
                    // A base oxygen of 0 hides the oxygen row and writes "0", which keeps the
                    // field non-empty; the computing branch below needs every field to have text.
                    if (OxygenBase != 0)
                    {
                        lookeroxygenStats.Text = OxygenBase.ToString();
                        Oxtablerow.Visibility = ViewStates.Visible;
                    }
                    else
                    {
                        lookeroxygenStats.Text = "0";
                        Oxtablerow.Visibility = ViewStates.Gone;
                    }
                    lookerfoodStats.Text = FoodBase.ToString();
                    lookerweightStats.Text = WeightBase.ToString();
                    lookermeleeStats.Text = MeleeBase.ToString();

                    // When the level is above 1, this shows the whole pool at 100%, because
                    // nothing is spent at base values.
                    pointsneededgesagt.Text = pointsneededgesagtInt.ToString() + " pts (" + unspentPercent.ToString() + "%)";
                    pointsneededhealth.Text = "0 pts (0%)";
                    pointsneededstamina.Text = "0 pts (0%)";
                    pointsneededoxygen.Text = "0 pts (0%)";
                    pointsneededfood.Text = "0 pts (0%)";
                    pointsneededweight.Text = "0 pts (0%)";
                    pointsneededmelee.Text = "0 pts (0%)";

                    dinoiconStatsHealth.SetColorFilter(Color.OrangeRed);
                    dinoiconStatsStamina.SetColorFilter(Color.OrangeRed);
                    dinoiconStatsOxygen.SetColorFilter(Color.OrangeRed);
                    dinoiconStatsFood.SetColorFilter(Color.OrangeRed);
                    dinoiconStatsWeight.SetColorFilter(Color.OrangeRed);
                    dinoiconStatsMelee.SetColorFilter(Color.OrangeRed);
                    pointsIcon.SetColorFilter(Color.OrangeRed);

                    ValueNotChange = false;
                }
                else if (oikayTemp == false && lookerhealthStats.Text != "" && lookerstaminaStats.Text != "" && lookeroxygenStats.Text != "" && lookerfoodStats.Text != "" && lookerweightStats.Text != "" && lookermeleeStats.Text != "")
                {
                    // This branch runs only when the level is above 1 and all six stat fields have
                    // text. A value that starts with a comma or a dot is replaced by the base
                    // value before it is parsed.
                    if (lookerhealthStats.Text.StartsWith(",") || lookerhealthStats.Text.StartsWith("."))
                        lookerhealthStats.Text = HealthBase.ToString();
                    if (lookerstaminaStats.Text.StartsWith(",") || lookerstaminaStats.Text.StartsWith("."))
                        lookerstaminaStats.Text = StaminaBase.ToString();
                    if (lookeroxygenStats.Text.StartsWith(",") || lookeroxygenStats.Text.StartsWith("."))
                        lookeroxygenStats.Text = OxygenBase.ToString();
                    if (lookerfoodStats.Text.StartsWith(",") || lookerfoodStats.Text.StartsWith("."))
                        lookerfoodStats.Text = FoodBase.ToString();
                    if (lookerweightStats.Text.StartsWith(",") || lookerweightStats.Text.StartsWith("."))
                        lookerweightStats.Text = WeightBase.ToString();
                    if (lookermeleeStats.Text.StartsWith(",") || lookermeleeStats.Text.StartsWith("."))
                        lookermeleeStats.Text = MeleeBase.ToString();

                    // Replacing commas with dots and then parsing with the invariant culture reads
                    // both "1,5" and "1.5" as 1.5. Example: base 200, gain 40 per level and an
                    // entered 480 give (480 - 200) / 40 = 7 points. Math.Round with 0 digits
                    // rounds halves to even, so 2.5 becomes 2.
                    Healthneed = Math.Round((Convert.ToDouble(lookerhealthStats.Text.Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture) - HealthBase) / HealthPerLVL, 0);
                    // With level 31, 7 / 30 * 100 = 23.33, which rounds to 23 and lands in the
                    // Green band. The share is already a whole number, so the bands below cover
                    // every value; a negative share falls into OrangeRed.
                    ProcentsHealthNeed = Math.Round(Healthneed / (Convert.ToInt32(lookerlevelStats.Text) - 1) * 100, 0);
                    pointsneededhealth.Text = Healthneed.ToString() + " pts (" + ProcentsHealthNeed.ToString() + "%)";
                    // Spent share: 12% or less is OrangeRed, 13 to 16 is Orange, and 17 or more is
                    // Green. A higher share means more points went into this stat.
                    if (ProcentsHealthNeed <= 12)
                        dinoiconStatsHealth.SetColorFilter(Color.OrangeRed);
                    else if (ProcentsHealthNeed >= 13 && ProcentsHealthNeed <= 16)
                        dinoiconStatsHealth.SetColorFilter(Color.Orange);
                    else if (ProcentsHealthNeed >= 17)
                        dinoiconStatsHealth.SetColorFilter(Color.Green);

                    // Stamina uses the same formula as health. Each stat repeats the parse, point
                    // count, share and colour steps with its own base and per-level gain.
                    StaminaNeed = Math.Round((Convert.ToDouble(lookerstaminaStats.Text.Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture) - StaminaBase) / StaminaPerLVL, 0);
                    ProcentsStaminaNeed = Math.Round(StaminaNeed / (Convert.ToInt32(lookerlevelStats.Text) - 1) * 100, 0);
                    pointsneededstamina.Text = StaminaNeed.ToString() + " pts (" + ProcentsStaminaNeed.ToString() + "%)";
                    if (ProcentsStaminaNeed <= 12)
                        dinoiconStatsStamina.SetColorFilter(Color.OrangeRed);
                    else if (ProcentsStaminaNeed >= 13 && ProcentsStaminaNeed <= 16)
                        dinoiconStatsStamina.SetColorFilter(Color.Orange);
                    else if (ProcentsStaminaNeed >= 17)
                        dinoiconStatsStamina.SetColorFilter(Color.Green);

                    // Oxygen is computed only when its base is nonzero. Otherwise it counts as 0
                    // points and its row is hidden, so it does not reduce the pool.
                    if (OxygenBase != 0)
                    {
                        OxygenNeed = Math.Round((Convert.ToDouble(lookeroxygenStats.Text.Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture) - OxygenBase) / OxygenPerLVL, 0);
                        ProcentsO2Need = Math.Round(OxygenNeed / (Convert.ToInt32(lookerlevelStats.Text) - 1) * 100, 0);
                        pointsneededoxygen.Text = OxygenNeed.ToString() + " pts (" + ProcentsO2Need.ToString() + "%)";
                        Oxtablerow.Visibility = ViewStates.Visible;
                        if (ProcentsO2Need <= 12)
                            dinoiconStatsOxygen.SetColorFilter(Color.OrangeRed);
                        else if (ProcentsO2Need >= 13 && ProcentsO2Need <= 16)
                            dinoiconStatsOxygen.SetColorFilter(Color.Orange);
                        else if (ProcentsO2Need >= 17)
                            dinoiconStatsOxygen.SetColorFilter(Color.Green);
                    }
                    else
                    {
                        OxygenNeed = 0;
                        ProcentsO2Need = 0;
                        pointsneededoxygen.Text = OxygenNeed.ToString() + " pts (" + ProcentsO2Need.ToString() + "%)";
                        Oxtablerow.Visibility = ViewStates.Gone;
                    }

                    // Food follows the same steps. If an earlier parse threw, this stat and the
                    // ones after it keep their previous labels and colours.
                    FoodNeed = Math.Round((Convert.ToDouble(lookerfoodStats.Text.Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture) - FoodBase) / FoodPerLVL, 0);
                    ProcentsFoodNeed = Math.Round(FoodNeed / (Convert.ToInt32(lookerlevelStats.Text) - 1) * 100, 0);
                    pointsneededfood.Text = FoodNeed.ToString() + " pts (" + ProcentsFoodNeed.ToString() + "%)";
                    if (ProcentsFoodNeed <= 12)
                        dinoiconStatsFood.SetColorFilter(Color.OrangeRed);
                    else if (ProcentsFoodNeed >= 13 && ProcentsFoodNeed <= 16)
                        dinoiconStatsFood.SetColorFilter(Color.Orange);
                    else if (ProcentsFoodNeed >= 17)
                        dinoiconStatsFood.SetColorFilter(Color.Green);

                    WeightNeed = Math.Round((Convert.ToDouble(lookerweightStats.Text.Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture) - WeightBase) / WeightPerLVL, 0);
                    ProcentsWeightNeed = Math.Round(WeightNeed / (Convert.ToInt32(lookerlevelStats.Text) - 1) * 100, 0);
                    pointsneededweight.Text = WeightNeed.ToString() + " pts (" + ProcentsWeightNeed.ToString() + "%)";
                    if (ProcentsWeightNeed <= 12)
                        dinoiconStatsWeight.SetColorFilter(Color.OrangeRed);
                    else if (ProcentsWeightNeed >= 13 && ProcentsWeightNeed <= 16)
                        dinoiconStatsWeight.SetColorFilter(Color.Orange);
                    else if (ProcentsWeightNeed >= 17)
                        dinoiconStatsWeight.SetColorFilter(Color.Green);

                    // Melee is the last stat. Any exception before this point also skips the pool
                    // update below, so the total label keeps its old text.
                    MeleeNeed = Math.Round((Convert.ToDouble(lookermeleeStats.Text.Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture) - MeleeBase) / MeleePerLVL, 0);
                    ProcentsMeleeNeed = Math.Round(MeleeNeed / (Convert.ToInt32(lookerlevelStats.Text) - 1) * 100, 0);
                    pointsneededmelee.Text = MeleeNeed.ToString() + " pts (" + ProcentsMeleeNeed.ToString() + "%)";
                    if (ProcentsMeleeNeed <= 12)
                        dinoiconStatsMelee.SetColorFilter(Color.OrangeRed);
                    else if (ProcentsMeleeNeed >= 13 && ProcentsMeleeNeed <= 16)
                        dinoiconStatsMelee.SetColorFilter(Color.Orange);
                    else if (ProcentsMeleeNeed >= 17)
                        dinoiconStatsMelee.SetColorFilter(Color.Green);

                    // The points left after subtracting every stat's points. Example: level 31
                    // with stats summing to 28 leaves 30 - 28 = 2. A value below its base gives
                    // negative points, which raises the pool.
                    pointsneededgesagtInt = pointsneededgesagtInt - Healthneed - StaminaNeed - OxygenNeed - FoodNeed - WeightNeed - MeleeNeed;

                    // Continuing the example, 2 / 30 * 100 = 6.67, which rounds to 7 and lands in
                    // the Green band.
                    unspentPercent = Math.Round(pointsneededgesagtInt / (Convert.ToInt32(lookerlevelStats.Text) - 1) * 100, 0);
                    pointsneededgesagt.Text = pointsneededgesagtInt.ToString() + " pts (" + unspentPercent.ToString() + "%)";
                    // Colours run the other way here. A small unspent share is Green, 9 to 19 is
                    // Orange, and 20 or more is OrangeRed.
                    if (unspentPercent <= 8)
                        pointsIcon.SetColorFilter(Color.Green);
                    else if (unspentPercent >= 9 && unspentPercent <= 19)
                        pointsIcon.SetColorFilter(Color.Orange);
                    else if (unspentPercent >= 20)
                        pointsIcon.SetColorFilter(Color.OrangeRed);
                }
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Attaches the same two handlers to the level field and to each of the six stat fields.
        /// Each call adds another copy of every handler, so calling this twice would run Stats()
        /// twice for each event.
        /// </summary>
        public void ChangerLookerDinoStat()
        {
            EditText lvlDinoStat = FindViewById<EditText>(Resource.Id.lookerlevelStats);

            lvlDinoStat.KeyPress += (object sender, View.KeyEventArgs e) =>
            {
                // Leaving other keys unhandled lets the EditText process them, so normal typing
                // still works.
                e.Handled = false;
                // Only the key-down of Enter counts, so one press runs Stats() once instead of on
                // both down and up.
                if (e.Event.Action == KeyEventActions.Down && e.KeyCode == Keycode.Enter)
                {
                    InputMethodManager inputMethodManager = (InputMethodManager)GetSystemService(Context.InputMethodService);
                    inputMethodManager.HideSoftInputFromWindow(lvlDinoStat.WindowToken, 0);

                    Stats();

                    // Marking Enter as handled stops the field from also acting on it after the
                    // recompute.
                    e.Handled = true;
                }
            };
            lvlDinoStat.TextChanged += (object sender, Android.Text.TextChangedEventArgs e) =>
            {
                // The focus check means text set from code on a field without focus does not rerun
                // Stats(). The level field also skips empty text, while the six stat fields below
                // have no such check.
                if (lvlDinoStat.HasFocus == true && lvlDinoStat.Text != "")
                {
                    Stats();
                }
            };
            EditText HealthDinoStat = FindViewById<EditText>(Resource.Id.lookerhealthStats);

            HealthDinoStat.KeyPress += (object sender, View.KeyEventArgs e) =>
            {
                e.Handled = false;
                if (e.Event.Action == KeyEventActions.Down && e.KeyCode == Keycode.Enter)
                {
                    InputMethodManager inputMethodManager = (InputMethodManager)GetSystemService(Context.InputMethodService);
                    inputMethodManager.HideSoftInputFromWindow(HealthDinoStat.WindowToken, 0);

                    Stats();

                    e.Handled = true;
                }
            };
            HealthDinoStat.TextChanged += (object sender, Android.Text.TextChangedEventArgs e) =>
            {
                // Runs even when the text is empty. StatsBerechnen then skips the computation,
                // because its branch needs every stat field to have text.
                if (HealthDinoStat.HasFocus == true)
                {
                    Stats();
                }
            };
            // Stamina, oxygen, food, weight and melee below repeat the health wiring exactly, each
            // bound to its own field.
            EditText StaminaDinoStat = FindViewById<EditText>(Resource.Id.lookerstaminaStats);

            StaminaDinoStat.KeyPress += (object sender, View.KeyEventArgs e) =>
            {
                e.Handled = false;
                if (e.Event.Action == KeyEventActions.Down && e.KeyCode == Keycode.Enter)
                {
                    InputMethodManager inputMethodManager = (InputMethodManager)GetSystemService(Context.InputMethodService);
                    inputMethodManager.HideSoftInputFromWindow(StaminaDinoStat.WindowToken, 0);

                    Stats();

                    e.Handled = true;
                }
            };
            StaminaDinoStat.TextChanged += (object sender, Android.Text.TextChangedEventArgs e) =>
            {
                if (StaminaDinoStat.HasFocus == true)
                {
                    Stats();
                }
            };
            EditText OxygenDinoStat = FindViewById<EditText>(Resource.Id.lookeroxygenStats);

            OxygenDinoStat.KeyPress += (object sender, View.KeyEventArgs e) =>
            {
                e.Handled = false;
                if (e.Event.Action == KeyEventActions.Down && e.KeyCode == Keycode.Enter)
                {
                    InputMethodManager inputMethodManager = (InputMethodManager)GetSystemService(Context.InputMethodService);
                    inputMethodManager.HideSoftInputFromWindow(OxygenDinoStat.WindowToken, 0);

                    Stats();

                    e.Handled = true;
                }
            };
            OxygenDinoStat.TextChanged += (object sender, Android.Text.TextChangedEventArgs e) =>
            {
                if (OxygenDinoStat.HasFocus == true)
                {
                    Stats();
                }
            };
            EditText FoodDinoStat = FindViewById<EditText>(Resource.Id.lookerfoodStats);

            FoodDinoStat.KeyPress += (object sender, View.KeyEventArgs e) =>
            {
                e.Handled = false;
                if (e.Event.Action == KeyEventActions.Down && e.KeyCode == Keycode.Enter)
                {
                    InputMethodManager inputMethodManager = (InputMethodManager)GetSystemService(Context.InputMethodService);
                    inputMethodManager.HideSoftInputFromWindow(FoodDinoStat.WindowToken, 0);

                    Stats();

                    e.Handled = true;
                }
            };
            FoodDinoStat.TextChanged += (object sender, Android.Text.TextChangedEventArgs e) =>
            {
                if (FoodDinoStat.HasFocus == true)
                {
                    Stats();
                }
            };
            EditText WeightDinoStat = FindViewById<EditText>(Resource.Id.lookerweightStats);

            WeightDinoStat.KeyPress += (object sender, View.KeyEventArgs e) =>
            {
                e.Handled = false;
                if (e.Event.Action == KeyEventActions.Down && e.KeyCode == Keycode.Enter)
                {
                    InputMethodManager inputMethodManager = (InputMethodManager)GetSystemService(Context.InputMethodService);
                    inputMethodManager.HideSoftInputFromWindow(WeightDinoStat.WindowToken, 0);

                    Stats();

                    e.Handled = true;
                }
            };
            WeightDinoStat.TextChanged += (object sender, Android.Text.TextChangedEventArgs e) =>
            {
                if (WeightDinoStat.HasFocus == true)
                {
                    Stats();
                }
            };
            EditText MeleeDinoStat = FindViewById<EditText>(Resource.Id.lookermeleeStats);

            MeleeDinoStat.KeyPress += (object sender, View.KeyEventArgs e) =>
            {
                e.Handled = false;
                if (e.Event.Action == KeyEventActions.Down && e.KeyCode == Keycode.Enter)
                {
                    InputMethodManager inputMethodManager = (InputMethodManager)GetSystemService(Context.InputMethodService);
                    inputMethodManager.HideSoftInputFromWindow(MeleeDinoStat.WindowToken, 0);

                    Stats();

                    e.Handled = true;
                }
            };
            MeleeDinoStat.TextChanged += (object sender, Android.Text.TextChangedEventArgs e) =>
            {
                if (MeleeDinoStat.HasFocus == true)
                {
                    Stats();
                }
            };
        }
        /// <summary>
        /// Gives the two trainee fields the same Enter and focused-typing wiring, but they call
        /// Trainee_Berechnungen. Empty text is not filtered here, because Trainee_Berechnungen
        /// checks it itself.
        /// </summary>
        public void ChangerLookerDinoTrainee()
        {
            EditText editTextCurrentLevel = FindViewById<EditText>(Resource.Id.editTextCurrentLevel);
            editTextCurrentLevel.KeyPress += (object sender, View.KeyEventArgs e) =>
            {
                e.Handled = false;
                if (e.Event.Action == KeyEventActions.Down && e.KeyCode == Keycode.Enter)
                {
                    InputMethodManager inputMethodManager = (InputMethodManager)GetSystemService(Context.InputMethodService);
                    inputMethodManager.HideSoftInputFromWindow(editTextCurrentLevel.WindowToken, 0);

                    Trainee_Berechnungen();

                    e.Handled = true;
                }
            };
            editTextCurrentLevel.TextChanged += (object sender, Android.Text.TextChangedEventArgs e) =>
            {
                if (editTextCurrentLevel.HasFocus == true)
                {
                    Trainee_Berechnungen();
                }
            };
            EditText editTextNeededXP = FindViewById<EditText>(Resource.Id.editTextNeededXP);
            editTextNeededXP.KeyPress += (object sender, View.KeyEventArgs e) =>
            {
                e.Handled = false;
                if (e.Event.Action == KeyEventActions.Down && e.KeyCode == Keycode.Enter)
                {
                    InputMethodManager inputMethodManager = (InputMethodManager)GetSystemService(Context.InputMethodService);
                    inputMethodManager.HideSoftInputFromWindow(editTextNeededXP.WindowToken, 0);

                    Trainee_Berechnungen();

                    e.Handled = true;
                }
            };
            editTextNeededXP.TextChanged += (object sender, Android.Text.TextChangedEventArgs e) =>
            {
                if (editTextNeededXP.HasFocus == true)
                {
                    Trainee_Berechnungen();
                }
            };
        }
        /// <summary>
        /// Finds the entered XP value in trainee_array and treats its index as the number of
        /// trainee levels already done. From that index, the current level and BonusLevel it writes
        /// four result labels.
        /// </summary>
        public void Trainee_Berechnungen()
        {
            EditText editTextCurrentLevel = FindViewById<EditText>(Resource.Id.editTextCurrentLevel);
            EditText editTextNeededXP = FindViewById<EditText>(Resource.Id.editTextNeededXP);
            TextView showResultCurrentTrainLevel = FindViewById<TextView>(Resource.Id.showResultCurrentTrainLevel);
            TextView showResultAfterAllTrainLevel = FindViewById<TextView>(Resource.Id.showResultAfterAllTrainLevel);
            TextView showResultNeededWholeTrain = FindViewById<TextView>(Resource.Id.showResultNeededWholeTrain);
            TextView showResultTamedDinoLevel = FindViewById<TextView>(Resource.Id.showResultTamedDinoLevel);
            int traineeLevelsDone = 0;
            try
            {
                // Both fields must be non-empty and nonzero, or else the labels keep their
                // previous text. Text that is not a number, or is too large for an int, throws and
                // the catch writes zeros.
                if (editTextCurrentLevel.Text != "" && Convert.ToInt32(editTextCurrentLevel.Text) != 0 && editTextNeededXP.Text != "" && Convert.ToInt32(editTextNeededXP.Text) != 0)
                {
                    // The XP value must equal an entry exactly. With no match, the labels are left
                    // unchanged.
                    foreach (int itemToFind in trainee_array)
                    {
                        if (Convert.ToInt32(editTextNeededXP.Text) == itemToFind)
                        {
                            // IndexOf returns the first matching index. Duplicate XP values
                            // therefore all resolve to that same index, and the labels get the
                            // same text each time.
                            traineeLevelsDone = Array.IndexOf(trainee_array, itemToFind);
                            showResultCurrentTrainLevel.Text = "Trainee LvL done: " + traineeLevelsDone.ToString();
                            // Example: index 3, current level 50 and BonusLevel 10 give 3 done, 10
                            // - 3 = 7 left, 50 - 3 = 47 as the start level, and 47 + 10 = 57 after
                            // full training.
                            showResultNeededWholeTrain.Text = "Trainee LvL left: " + (BonusLevel - traineeLevelsDone).ToString();
                            showResultTamedDinoLevel.Text = "Tamed Start LvL was: " + (Convert.ToInt32(editTextCurrentLevel.Text) - traineeLevelsDone).ToString();
                            showResultAfterAllTrainLevel.Text = "LvL after full training is: " + (Convert.ToInt32(editTextCurrentLevel.Text) - traineeLevelsDone + BonusLevel).ToString();

                        }
                    }
                }
            }
            catch (Exception)
            {
                // Also reached when trainee_array is null, because foreach over a null array
                // throws.
                showResultCurrentTrainLevel.Text = "Trainee LvL done: 0";
                showResultNeededWholeTrain.Text = "Trainee LvL left: 0";
                showResultTamedDinoLevel.Text = "Tamed Start LvL was: 0";
                showResultAfterAllTrainLevel.Text = "LvL after full training is: 0";
            }
        }
        /// <summary>
        /// Fills trainee_array from jsondinostatsdata["dinoxp"]["dinoxpArray"]. It has to run
        /// before Trainee_Berechnungen, which reads the array.
        /// </summary>
        public void dinoxpArrayFuellen()
        {
            int i = 0;
            try
            {
                JArray jaaray_Array = (JArray)(((JObject)jsondinostatsdata["dinoxp"])["dinoxpArray"]);
                // The array is sized to the element count and filled in JSON order, so each index
                // matches the position that Trainee_Berechnungen reads as levels done.
                trainee_array = new int[jaaray_Array.Count];
                foreach (JToken token in jaaray_Array)
                {
                    // A token that cannot convert to int throws and ends the fill. The new array
                    // stays in place, with the remaining slots left at 0.
                    trainee_array[i] = (int)token;
                    i++;
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Binds overviewRecipes to the recipes spinner and starts on the entry at MapsPosition.
        /// overviewRecipes has to be filled first, as RecipesDatenEinlesen does.
        /// </summary>
        private void Spinner_Recipes()
        {
            try
            {
                Spinner spinner_Recipes = FindViewById<Spinner>(Resource.Id.overviewRecipesArrayRecipes_Spinner_wholeapp);
                // The handler is attached before the adapter and selection are set, so the
                // starting selection can also reach it. Each call adds another handler.
                spinner_Recipes.ItemSelected += new System.EventHandler<Android.Widget.AdapterView.ItemSelectedEventArgs>(spinner_Recipes_ItemSelected);
                var adapter = new ArrayAdapter(this, Android.Resource.Layout.SimpleSpinnerItem, overviewRecipes);
                adapter.SetDropDownViewResource(Android.Resource.Layout.SimpleSpinnerDropDownItem);
                spinner_Recipes.Adapter = adapter;
                spinner_Recipes.SetSelection(MapsPosition);
                return;
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Looks up the selected name under "overviewsRecipes" in jsondinostatsdata, configures the
        /// layout's web view, and loads the entry's "RecipesWebView" URL.
        /// </summary>
        private void spinner_Recipes_ItemSelected(object sender, Android.Widget.AdapterView.ItemSelectedEventArgs e)
        {
            Spinner spinner = (Spinner)sender;
            // The item's text is used as the JSON key, so each name in overviewsRecipesArray must
            // match a key under overviewsRecipes.
            toggleString = string.Format("{0}", spinner.GetItemAtPosition(e.Position));
            try
            {
                // A missing key gives null here. The settings below are still applied, but reading
                // the URL then throws, so no page loads and otherSide keeps its value.
                JToken recipeEntry = ((JObject)jsondinostatsdata["overviewsRecipes"])[toggleString];

                localWebView4 = null;
                localWebView4 = new WebView(this);
                // The view that gets configured and loaded is the one found in the layout by id.
                localWebView4 = FindViewById<WebView>(Resource.Id.webRecipesPage);
                // Clearing the cache and using NoCache makes each selection fetch its page fresh.
                localWebView4.ClearCache(true);
                localWebView4.Settings.SetSupportZoom(true);
                // These two chart entries get close default zoom and zoom controls. Other pages
                // only get zoom support, so the shared view is set back for them.
                if (toggleString == "KibbleChart-Old" || toggleString == "Taming-Kibble-Chart")
                {
                    localWebView4.Settings.DefaultZoom = WebSettings.ZoomDensity.Close;
                    localWebView4.Settings.BuiltInZoomControls = true;
                }
                else
                {
                    // The web view is shared by all entries, so pages other than the two charts
                    // reset the zoom settings that those charts set.
                    localWebView4.Settings.DefaultZoom = WebSettings.ZoomDensity.Medium;
                    localWebView4.Settings.BuiltInZoomControls = false;
                }
                // An initial scale of 1 together with overview mode and a wide viewport starts the
                // page zoomed out to its full width.
                localWebView4.SetInitialScale(1);
                localWebView4.Settings.LoadWithOverviewMode = true;
                localWebView4.Settings.UseWideViewPort = true;
                localWebView4.Settings.JavaScriptEnabled = true;
                localWebView4.Settings.DomStorageEnabled = true;
                localWebView4.Settings.CacheMode = CacheModes.NoCache;

                localWebView4.SetWebViewClient(new MyWebViewClient());

                // The URL is kept in arkmaplink as well as being loaded.
                arkmaplink = (string)recipeEntry["RecipesWebView"];
                localWebView4.LoadUrl(arkmaplink);
                // Set only after the load has started, so a failed lookup leaves it unchanged.
                otherSide = true;
                return;
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Reads the recipe names from
        /// jsondinostatsdata["overviewsRecipes"]["overviewsRecipesArray"] into overviewRecipes,
        /// then sets up the spinner. The order matters, because the spinner's adapter reads
        /// overviewRecipes.
        /// </summary>
        public void RecipesDatenEinlesen()
        {
            int i = 0;
            try
            {
                JArray jaaray_array = (JArray)(((JObject)jsondinostatsdata["overviewsRecipes"])["overviewsRecipesArray"]);
                overviewRecipes = new string[jaaray_array.Count];
                foreach (JToken token in jaaray_array)
                {
                    // Names keep their JSON order, which is the order the spinner shows and the
                    // order that MapsPosition indexes.
                    overviewRecipes[i] = (string)token;
                    i++;
                }

                // Reached only when every name was read. If the read throws, the spinner gets no
                // adapter and no handler.
                Spinner_Recipes();
                return;
            }
            catch (Exception)
            {
            }
        }
    }
}
