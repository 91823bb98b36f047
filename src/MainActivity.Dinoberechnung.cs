/*
 * Computes and displays taming figures for one creature: food counts and feeding times, torpor and
 * its drain, narcotic dose ranges, weapon hit counts and taming effectiveness. The caller passes
 * per-creature stats as arguments; the entered level, taming and food-rate multipliers and damage
 * percentages are read from text fields and replaced with defaults when they are invalid. Results
 * are written to many views. Intermediate values are kept in instance fields such as lvlsave,
 * newtoporrate and newTotalFood so they outlive the call. Affinity drives the food counts, the
 * counts drive the feeding seconds, and those seconds with the torpor values drive the narcotic
 * ranges. The method ends by handing most of these values to foodchangercalc.
 */
using System;
using System.Globalization;
using Android.Graphics;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.App;
using Newtonsoft.Json.Linq;
using ProgressBars;

namespace ArkCalc
{
    public partial class MainActivity : AppCompatActivity
    {
        /// <summary>
        /// Runs the whole calculation on each call, so calling it again after an input changes
        /// refreshes every output view. The foodN / foodNAff pairs hold the food value and affinity
        /// value for display slot N (1 to 8). A foodNAff of zero or less marks the slot as unused,
        /// and its count and time become 0. basetopor of zero or less marks a creature without
        /// torpor, which zeroes every torpor, narcotic and weapon output. The field foodtop (1 to
        /// 8) picks which slot sets effectiveness, narcotic ranges and the total food.
        /// </summary>
        private void Dinoberechnung(double foodrate, double baseaffinity, double affinityperlevel, double basetopor, double basetoporrate, double toporperlevel, string Kibblename, double ineffectbyaff, double projectiledamage, double food1, double food4, double food6, double food1Aff, double food4Aff, double food6Aff, double nonviolenttamemulti, double nonviolentfoodmulti, string Art, double food5, double food5Aff, double food7, double food7Aff, double food8, double food8Aff, double food2, double food2Aff, double food3, double food3Aff)
        {
            ImageView foodImage1 = FindViewById<ImageView>(Resource.Id.foodIcon1);
            ImageView foodImage2 = FindViewById<ImageView>(Resource.Id.foodIcon2);
            ImageView foodImage3 = FindViewById<ImageView>(Resource.Id.foodIcon3);
            ImageView foodImage4 = FindViewById<ImageView>(Resource.Id.foodIcon4);
            ImageView foodImage5 = FindViewById<ImageView>(Resource.Id.foodIcon5);
            ImageView foodImage6 = FindViewById<ImageView>(Resource.Id.foodIcon6);
            ImageView foodImage7 = FindViewById<ImageView>(Resource.Id.foodIcon7);
            ImageView foodImage8 = FindViewById<ImageView>(Resource.Id.foodIcon8);
            TextView textViewArt = FindViewById<TextView>(Resource.Id.textViewArt);
            CheckBox checkBoxSingleplayer = FindViewById<CheckBox>(Resource.Id.checkBoxSinglePlayer);
            CheckBox checkBoxAffinity = FindViewById<CheckBox>(Resource.Id.checkBoxAffinityboost);
            TextView textViewElixir = FindViewById<TextView>(Resource.Id.textViewBuffer);

            // Art is assigned to lang before Languages_switch runs, and lang.textViewArt is read
            // only after that call. Keep this order when moving these lines. The same pattern is
            // repeated further down for the hide flags.
            lang.Art = Art;
            reminder = lang.Reminder;
            bewerten = lang.Bewerten;
            // RateCounter runs only on the first call, because loadonce is cleared straight
            // afterwards. Later recalculations skip it.
            if (loadonce)
            {
                RateCounter();
                loadonce = false;
            }
            lang.Languages_switch();
            textViewArt.Text = lang.textViewArt;

            // Single is a "yes"/"no" string. Any other value leaves both the checkbox and
            // SingleplayerMulti as they were, so the last valid choice stays in force.
            // SingleplayerMulti feeds into tamingMulti below.
            if (Single == "no")
            {
                checkBoxSingleplayer.Checked = false;
                SingleplayerMulti = 1d;
            }
            else if (Single == "yes")
            {
                checkBoxSingleplayer.Checked = true;
                SingleplayerMulti = SingleplayerMultiJson;
            }

            // Affinityboost is a percentage taken off the affinity needed: the formula further
            // down multiplies by (100 - Affinityboost) / 100. With "no" it is 0, so nothing is
            // taken off. As with Single, a value other than "yes" or "no" leaves the previous
            // state unchanged.
            if (Affinity == "no")
            {
                checkBoxAffinity.Checked = false;
                Affinityboost = 0d;
                textViewElixir.SetTextColor(Color.ParseColor("red"));
                textViewElixir.Text = "Without - Desmodus Sanguine Elixir (+30% taming) - Check Settings";
            }
            else if (Affinity == "yes")
            {
                checkBoxAffinity.Checked = true;
                Affinityboost = AffinityboostJson;
                textViewElixir.SetTextColor(Color.ParseColor("green"));
                textViewElixir.Text = "With - Desmodus Sanguine Elixir (+30% taming) - Check Settings";
            }

            // When startfoodswitcher is set, Dinofood_json_pic is called before any field is read
            // or written here.
            if (startfoodswitcher)
            {
                Dinofood_json_pic();
            }

            EditText editFood1 = FindViewById<EditText>(Resource.Id.editFood1);
            EditText editFood2 = FindViewById<EditText>(Resource.Id.editFood2);
            EditText editFood3 = FindViewById<EditText>(Resource.Id.editFood3);
            EditText editNarcotics = FindViewById<EditText>(Resource.Id.editNarcotics);
            TextView textFood1Time = FindViewById<TextView>(Resource.Id.textFood1Time);
            TextView textFood2Time = FindViewById<TextView>(Resource.Id.textFood2Time);
            TextView textFood3Time = FindViewById<TextView>(Resource.Id.textFood3Time);
            TextView textLevel = FindViewById<TextView>(Resource.Id.lvlenter);
            TextView textNarcoberries = FindViewById<TextView>(Resource.Id.textNarcoberries);
            TextView textBioToxin = FindViewById<TextView>(Resource.Id.textBioToxin);
            TextView textAscerbic = FindViewById<TextView>(Resource.Id.textAscerbic);
            EditText editFood4 = FindViewById<EditText>(Resource.Id.editFood4);
            TextView textFood4Time = FindViewById<TextView>(Resource.Id.textFood4Time);
            EditText editFood5 = FindViewById<EditText>(Resource.Id.editFood5);
            TextView textFood5Time = FindViewById<TextView>(Resource.Id.textFood5Time);
            EditText editFood6 = FindViewById<EditText>(Resource.Id.editFood6);
            TextView textFood6Time = FindViewById<TextView>(Resource.Id.textFood6Time);
            TextView textFood7Time = FindViewById<TextView>(Resource.Id.textFood7Time);
            TextView textFood8Time = FindViewById<TextView>(Resource.Id.textFood8Time);
            TextView textFood7Count = FindViewById<TextView>(Resource.Id.textFood7Count);
            TextView textFood8Count = FindViewById<TextView>(Resource.Id.textFood8Count);
            TextView textFavorsFood = FindViewById<TextView>(Resource.Id.textFavorsFood);
            TextView textEffectiveness = FindViewById<TextView>(Resource.Id.textEffectiveness);
            TextView textTorpor = FindViewById<TextView>(Resource.Id.textTorpor);
            TextView textExtra = FindViewById<TextView>(Resource.Id.textExtra);
            EditText editTotalTorpor = FindViewById<EditText>(Resource.Id.editTextCurrentTorpor);
            TextView textBuffer = FindViewById<TextView>(Resource.Id.textViewBufferTimer);
            TextView textMaxNarcos = FindViewById<TextView>(Resource.Id.textViewNarcoGiveMax);
            EditText editNarcosCount = FindViewById<EditText>(Resource.Id.editTextGiveNacro);
            NumberProgressBar progressTorpor = FindViewById<NumberProgressBar>(Resource.Id.progressBarNarco);
            NumberProgressBar progressStarve = FindViewById<NumberProgressBar>(Resource.Id.progressBarStarve);
            TextView textTotalFood = FindViewById<TextView>(Resource.Id.textViewTargetFoodValue);

            // Clears the output texts first. If a later branch skips a view, it shows empty
            // instead of the previous creature's result. The narcotic count entry is reset to "0".
            textFavorsFood.Text = "";
            textEffectiveness.Text = "";
            textExtra.Text = "";
            textTorpor.Text = "";
            editTotalTorpor.Text = "";
            textBuffer.Text = "";
            editNarcosCount.Text = "0";
            textMaxNarcos.Text = MaxNacros + "0";

            // The level must be a non-zero integer. Empty text or "0" falls to the else branch,
            // and non-numeric or decimal text makes Convert.ToInt32 throw and falls to the catch.
            // Both fall back to level 1 and write "1" back into the field. lvlsave keeps the
            // entered level as a double for the effectiveness text at the end, because level
            // itself is decremented later.
            int level = 0;
            try
            {
                if (textLevel.Text != "" && Convert.ToInt32(textLevel.Text) != 0)
                {
                    level = Convert.ToInt32(textLevel.Text);
                    lvlsave = level;
                }
                else
                {
                    level = 1;
                    textLevel.Text = "1";
                    lvlsave = 1d;
                }
            }
            catch (Exception)
            {
                level = 1;
                textLevel.Text = "1";
                lvlsave = 1d;
            }

            // Default every result to zero or empty. The torpor and food-selection branches below
            // only assign what applies, and the rest must still format cleanly in the final texts.
            double food1Count = 0d;
            double food2Count = 0d;
            double food3Count = 0d;
            double food4Count = 0d;
            double food5Count = 0d;
            double food6Count = 0d;
            double food7Count = 0d;
            double food8Count = 0d;
            double affinityNeeded = 0d;
            double affinityNeededSave = 0d;
            double food1Seconds = 0d;
            double food2Seconds = 0d;
            double food3Seconds = 0d;
            double food4Seconds = 0d;
            double food5Seconds = 0d;
            double food6Seconds = 0d;
            double food7Seconds = 0d;
            double food8Seconds = 0d;
            double totalFood = 0d;
            double totalTorpor = 0d;
            double torporRate = 0d;
            double narcoticsMax = 0d;
            double narcoticsMin = 0d;
            double berriesMax = 0d;
            double berriesMin = 0d;
            double bioToxinMax = 0d;
            double bioToxinMin = 0d;
            double ascerbicMax = 0d;
            double ascerbicMin = 0d;
            double bufferSeconds = 0d;
            string bufferTime = "";
            double narcoticsFull = 0d;
            double berriesFull = 0d;
            double bioToxinFull = 0d;
            double ascerbicFull = 0d;
            string narcoticsTime = "";
            string berriesTime = "";
            string bioToxinTime = "";
            string ascerbicTime = "";
            // Effectiveness starts at 100 percent and is only lowered inside the foodtop switch.
            // If foodtop is outside 1 to 8 it stays at 100 and bonusLevels stays 0.
            double effectiveness = 100d;
            double bonusLevels = 0d;

            TextView textTamingMulti = FindViewById<TextView>(Resource.Id.tamingenter);
            TextView textFoodRateMulti = FindViewById<TextView>(Resource.Id.foodrateenter);
            double tamingMulti = 1d;
            double foodRateMulti = 1d;

            // Text that starts with a separator, such as ".5", is replaced with "1" before
            // parsing. So a leading-separator value is never read as a fraction.
            if (textTamingMulti.Text.StartsWith(",") || textTamingMulti.Text.StartsWith("."))
            {
                textTamingMulti.Text = "1";
            }
            try
            {
                // Parsing uses the invariant culture with a comma read as ".", so "." and "," are
                // both the decimal separator regardless of device locale.
                if (textTamingMulti.Text != "" && Convert.ToDouble(textTamingMulti.Text.Replace(",", "."), CultureInfo.InvariantCulture) != 0d)
                {
                    // The entered value is combined with SingleplayerMulti and EvoTamingMulti. For
                    // example, text "2" with both multipliers at 1 gives tamingMulti 2. Empty,
                    // zero or unparseable text falls back to 1 times the same multipliers, and "1"
                    // is written back into the field.
                    tamingMulti = Convert.ToDouble(textTamingMulti.Text.Replace(",", "."), CultureInfo.InvariantCulture) * SingleplayerMulti * EvoTamingMulti;
                }
                else
                {
                    tamingMulti = 1d * SingleplayerMulti * EvoTamingMulti;
                    textTamingMulti.Text = "1";
                }
            }
            catch (Exception)
            {
                tamingMulti = 1d * SingleplayerMulti * EvoTamingMulti;
                textTamingMulti.Text = "1";
            }

            // The same leading-separator guard as for the taming multiplier.
            if (textFoodRateMulti.Text.StartsWith(",") || textFoodRateMulti.Text.StartsWith("."))
            {
                textFoodRateMulti.Text = "1";
            }
            try
            {
                if (textFoodRateMulti.Text != "" && Convert.ToDouble(textFoodRateMulti.Text.Replace(",", "."), CultureInfo.InvariantCulture) != 0d)
                {
                    // Unlike tamingMulti, the food-rate multiplier is not combined with the
                    // singleplayer or event multipliers.
                    foodRateMulti = Convert.ToDouble(textFoodRateMulti.Text.Replace(",", "."), CultureInfo.InvariantCulture);
                    // foodratemultisave is updated only for a valid non-zero entry. On the
                    // fallback paths it keeps its earlier value, even though foodRateMulti becomes
                    // 1.
                    foodratemultisave = foodRateMulti;
                }
                else
                {
                    foodRateMulti = 1d;
                    textFoodRateMulti.Text = "1";
                }
            }
            catch (Exception)
            {
                foodRateMulti = 1d;
                textFoodRateMulti.Text = "1";
            }

            // The affinity to reach is level times affinityperlevel plus baseaffinity, cut by the
            // boost percentage and divided by tamingMulti. For example, level 10, affinityperlevel
            // 20, baseaffinity 1000, Affinityboost 0 and tamingMulti 2 give (200 + 1000) / 100 *
            // 100 / 2 = 600. The entered level is used here, before the decrement further down.
            affinityNeeded = (level * affinityperlevel + baseaffinity) / 100d * (100d - Affinityboost) / tamingMulti;
            // Kept unchanged so foodchangercalc at the end receives the full affinity target.
            affinityNeededSave = affinityNeeded;

            // Each of the eight slots follows the same pattern: affinity needed divided by that
            // food's affinity (scaled by nonviolenttamemulti), rounded up to whole items.
            // Continuing the example with 600 needed: an affinity of 50 gives exactly 12, and 70
            // gives 8.57, rounded up to 9.
            try
            {
                if (food1Aff > 0d)
                {
                    food1Count = affinityNeeded / (food1Aff * nonviolenttamemulti);
                    // Convert.ToInt32 throws an OverflowException when the quotient is infinite or
                    // NaN, for example when nonviolenttamemulti is 0. Then the catch writes "0",
                    // but food1Count keeps the unrounded value from the line above. The seconds
                    // calculation below tests the text rather than the count for this reason.
                    food1Count = Convert.ToInt32(Math.Ceiling(food1Count));
                    editFood1.Text = Convert.ToString(food1Count);
                }
                else
                {
                    editFood1.Text = "0";
                }
            }
            catch (Exception)
            {
                editFood1.Text = "0";
            }
            try
            {
                if (food2Aff > 0d)
                {
                    food2Count = affinityNeeded / (food2Aff * nonviolenttamemulti);
                    food2Count = Convert.ToInt32(Math.Ceiling(food2Count));
                    editFood2.Text = Convert.ToString(food2Count);
                }
                else
                {
                    editFood2.Text = "0";
                }
            }
            catch (Exception)
            {
                editFood2.Text = "0";
            }
            try
            {
                if (food3Aff > 0d)
                {
                    food3Count = affinityNeeded / (food3Aff * nonviolenttamemulti);
                    food3Count = Convert.ToInt32(Math.Ceiling(food3Count));
                    editFood3.Text = Convert.ToString(food3Count);
                }
                else
                {
                    editFood3.Text = "0";
                }
            }
            catch (Exception)
            {
                editFood3.Text = "0";
            }
            try
            {
                if (food4Aff > 0d)
                {
                    food4Count = affinityNeeded / (food4Aff * nonviolenttamemulti);
                    food4Count = Convert.ToInt32(Math.Ceiling(food4Count));
                    editFood4.Text = Convert.ToString(food4Count);
                }
                else
                {
                    editFood4.Text = "0";
                }
            }
            catch (Exception)
            {
                editFood4.Text = "0";
            }
            try
            {
                if (food5Aff > 0d)
                {
                    food5Count = affinityNeeded / (food5Aff * nonviolenttamemulti);
                    food5Count = Convert.ToInt32(Math.Ceiling(food5Count));
                    editFood5.Text = Convert.ToString(food5Count);
                }
                else
                {
                    editFood5.Text = "0";
                }
            }
            catch (Exception)
            {
                editFood5.Text = "0";
            }
            try
            {
                if (food6Aff > 0d)
                {
                    food6Count = affinityNeeded / (food6Aff * nonviolenttamemulti);
                    food6Count = Convert.ToInt32(Math.Ceiling(food6Count));
                    editFood6.Text = Convert.ToString(food6Count);
                }
                else
                {
                    editFood6.Text = "0";
                }
            }
            catch (Exception)
            {
                editFood6.Text = "0";
            }
            try
            {
                // Slots 7 and 8 write their counts to plain TextViews instead of EditTexts, but
                // the rule is the same.
                if (food7Aff > 0d)
                {
                    food7Count = affinityNeeded / (food7Aff * nonviolenttamemulti);
                    food7Count = Convert.ToInt32(Math.Ceiling(food7Count));
                    textFood7Count.Text = Convert.ToString(food7Count);
                }
                else
                {
                    textFood7Count.Text = "0";
                }
            }
            catch (Exception)
            {
                textFood7Count.Text = "0";
            }
            try
            {
                if (food8Aff > 0d)
                {
                    food8Count = affinityNeeded / (food8Aff * nonviolenttamemulti);
                    food8Count = Convert.ToInt32(Math.Ceiling(food8Count));
                    textFood8Count.Text = Convert.ToString(food8Count);
                }
                else
                {
                    textFood8Count.Text = "0";
                }
            }
            catch (Exception)
            {
                textFood8Count.Text = "0";
            }

            // A slot's feeding time is its item count times the food value (divided by
            // nonviolentfoodmulti), divided by the creature's food rate times the food-rate
            // multiplier. Example: 9 items of food value 50, with both non-violent multipliers at
            // 1, foodrate 0.5 and multiplier 1, give 9 * 50 / 0.5 = 900 seconds. The text check
            // gives 0 seconds for unused slots and for slots whose count overflowed.
            try
            {
                food1Seconds = editFood1.Text != "0" ? food1Count * (food1 / nonviolentfoodmulti) / (foodrate * foodRateMulti) : 0d;
            }
            catch (Exception)
            {
                food1Seconds = 0d;
            }
            try
            {
                food2Seconds = editFood2.Text != "0" ? food2Count * (food2 / nonviolentfoodmulti) / (foodrate * foodRateMulti) : 0d;
            }
            catch (Exception)
            {
                food2Seconds = 0d;
            }
            try
            {
                food3Seconds = editFood3.Text != "0" ? food3Count * (food3 / nonviolentfoodmulti) / (foodrate * foodRateMulti) : 0d;
            }
            catch (Exception)
            {
                food3Seconds = 0d;
            }
            try
            {
                food4Seconds = editFood4.Text != "0" ? food4Count * (food4 / nonviolentfoodmulti) / (foodrate * foodRateMulti) : 0d;
            }
            catch (Exception)
            {
                food4Seconds = 0d;
            }
            try
            {
                food5Seconds = editFood5.Text != "0" ? food5Count * (food5 / nonviolentfoodmulti) / (foodrate * foodRateMulti) : 0d;
            }
            catch (Exception)
            {
                food5Seconds = 0d;
            }
            try
            {
                food6Seconds = editFood6.Text != "0" ? food6Count * (food6 / nonviolentfoodmulti) / (foodrate * foodRateMulti) : 0d;
            }
            catch (Exception)
            {
                food6Seconds = 0d;
            }
            try
            {
                food7Seconds = textFood7Count.Text != "0" ? food7Count * (food7 / nonviolentfoodmulti) / (foodrate * foodRateMulti) : 0d;
            }
            catch (Exception)
            {
                food7Seconds = 0d;
            }
            try
            {
                food8Seconds = textFood8Count.Text != "0" ? food8Count * (food8 / nonviolentfoodmulti) / (foodrate * foodRateMulti) : 0d;
            }
            catch (Exception)
            {
                food8Seconds = 0d;
            }

            // The creature's food rate is kept in newfoodrate without the entered multiplier.
            newfoodrate = foodrate;
            // From here on, level holds the entered level minus one: level 1 becomes 0, so a
            // level-1 creature gets just basetopor. The torpor formula and foodchangercalc use
            // this reduced value. The bonus-level formula adds the 1 back.
            level--;

            // Only creatures with a positive basetopor get torpor figures. TimerNotAllow is
            // cleared here and set on both failure paths, so it records whether a torpor timer has
            // valid figures to use.
            if (basetopor > 0d)
            {
                try
                {
                    TimerNotAllow = false;
                    // Torpor grows linearly with the reduced level and is rounded up. Example:
                    // basetopor 1000, toporperlevel 0.06 and reduced level 9 give ceil(1000 + 540)
                    // = 1540.
                    totalTorpor = Math.Ceiling(basetopor + basetopor * toporperlevel * level);
                    editTotalTorpor.Text = totalTorpor.ToString();
                    // The torpor rate adds a level-dependent term to basetoporrate, scaled by
                    // basetoporrate. At reduced level 0 the power term is 0, so the rate equals
                    // basetoporrate.
                    torporRate = basetoporrate + Math.Pow(level, 0.800403041) / (22.39671632 / basetoporrate);
                    newtoporgesvergleich = totalTorpor;
                    newtoporrate = torporRate;
                    // The buffer is the time for the full torpor to drain. It is torpor divided by
                    // the negated rate, so it is positive only when torporRate is negative.
                    // Example: 1540 torpor at rate -2 gives 770 seconds.
                    bufferSeconds = totalTorpor / -torporRate;
                    bufferTime = zeitdifferenz(bufferSeconds);
                    textBuffer.Text = lang.BufferText + bufferTime;
                    newbuffervergleich = bufferTime;
                    // The torpor bar starts full: its maximum and progress are both the total
                    // torpor. If the conversion to int fails, the bar is left as it was and the
                    // rest of this block still runs.
                    try
                    {
                        progressTorpor.Max = Convert.ToInt32(newtoporgesvergleich);
                        progressTorpor.Progress = Convert.ToInt32(newtoporgesvergleich);
                    }
                    catch (Exception)
                    {
                    }
                    // Each line counts how many items of one narcotic type cover the whole torpor
                    // pool, rounded up, and the time to feed them. Each type divides by its own
                    // per-item amount and multiplies by its own per-item seconds. Example: 1540 /
                    // 40 = 38.5, rounded up to 39 items, and 8 * 39 = 312 seconds passed to
                    // zeitdifferenz.
                    narcoticsFull = Math.Ceiling(totalTorpor / 40d);
                    berriesFull = Math.Ceiling(totalTorpor / 7.5);
                    bioToxinFull = Math.Ceiling(totalTorpor / 80d);
                    ascerbicFull = Math.Ceiling(totalTorpor / 25d);
                    narcoticsTime = zeitdifferenz(8d * narcoticsFull);
                    berriesTime = zeitdifferenz(3d * berriesFull);
                    bioToxinTime = zeitdifferenz(16d * bioToxinFull);
                    ascerbicTime = zeitdifferenz(2d * ascerbicFull);
                }
                catch (Exception)
                {
                    // Any failure while computing torpor falls back to the same zeroed state as a
                    // creature without torpor. Times become "0" rather than a formatted duration.
                    TimerNotAllow = true;
                    totalTorpor = 0d;
                    torporRate = 0d;
                    bufferSeconds = 0d;
                    bufferTime = "0";
                    narcoticsFull = 0d;
                    berriesFull = 0d;
                    bioToxinFull = 0d;
                    ascerbicFull = 0d;
                    narcoticsTime = "0";
                    berriesTime = "0";
                    bioToxinTime = "0";
                    ascerbicTime = "0";
                }
            }
            else
            {
                // With no base torpor, every torpor result is zero and TimerNotAllow is set.
                TimerNotAllow = true;
                totalTorpor = 0d;
                torporRate = 0d;
                bufferSeconds = 0d;
                bufferTime = "0";
                narcoticsFull = 0d;
                berriesFull = 0d;
                bioToxinFull = 0d;
                ascerbicFull = 0d;
                narcoticsTime = "0";
                berriesTime = "0";
                bioToxinTime = "0";
                ascerbicTime = "0";
            }

            // Every slot's feeding time is formatted, including unused slots whose seconds are 0.
            textFood1Time.Text = zeitdifferenz(food1Seconds);
            textFood2Time.Text = zeitdifferenz(food2Seconds);
            textFood3Time.Text = zeitdifferenz(food3Seconds);
            textFood4Time.Text = zeitdifferenz(food4Seconds);
            textFood5Time.Text = zeitdifferenz(food5Seconds);
            textFood6Time.Text = zeitdifferenz(food6Seconds);
            textFood7Time.Text = zeitdifferenz(food7Seconds);
            textFood8Time.Text = zeitdifferenz(food8Seconds);

            // For the creature selected as "Phoenix", the times of slots 1 to 6 are replaced with
            // one second. Because the visibility test below compares against "00:00:00", those
            // rows stay shown whatever was computed. Slots 7 and 8 are not overridden.
            if (dinoname == "Selected Dino is Phoenix")
            {
                textFood1Time.Text = "00:00:01";
                textFood2Time.Text = "00:00:01";
                textFood3Time.Text = "00:00:01";
                textFood4Time.Text = "00:00:01";
                textFood5Time.Text = "00:00:01";
                textFood6Time.Text = "00:00:01";
            }

            LinearLayout layoutFood1 = FindViewById<LinearLayout>(Resource.Id.layoutFood1);
            LinearLayout layoutFood2 = FindViewById<LinearLayout>(Resource.Id.layoutFood2);
            LinearLayout layoutFood3 = FindViewById<LinearLayout>(Resource.Id.layoutFood3);
            LinearLayout layoutFood4 = FindViewById<LinearLayout>(Resource.Id.layoutFood4);
            LinearLayout layoutFood5 = FindViewById<LinearLayout>(Resource.Id.layoutFood5);
            LinearLayout layoutFood6 = FindViewById<LinearLayout>(Resource.Id.layoutFood6);
            LinearLayout layoutFood7 = FindViewById<LinearLayout>(Resource.Id.layoutFood7);
            LinearLayout layoutFood8 = FindViewById<LinearLayout>(Resource.Id.layoutFood8);

            // A slot row is hidden when its time text reads "00:00:00", so unused and zero-count
            // slots disappear. The test runs on the text after the override above.
            layoutFood1.Visibility = textFood1Time.Text == "00:00:00" ? ViewStates.Gone : ViewStates.Visible;
            layoutFood2.Visibility = textFood2Time.Text == "00:00:00" ? ViewStates.Gone : ViewStates.Visible;
            layoutFood3.Visibility = textFood3Time.Text == "00:00:00" ? ViewStates.Gone : ViewStates.Visible;
            layoutFood4.Visibility = textFood4Time.Text == "00:00:00" ? ViewStates.Gone : ViewStates.Visible;
            layoutFood5.Visibility = textFood5Time.Text == "00:00:00" ? ViewStates.Gone : ViewStates.Visible;
            layoutFood6.Visibility = textFood6Time.Text == "00:00:00" ? ViewStates.Gone : ViewStates.Visible;
            layoutFood7.Visibility = textFood7Time.Text == "00:00:00" ? ViewStates.Gone : ViewStates.Visible;
            layoutFood8.Visibility = textFood8Time.Text == "00:00:00" ? ViewStates.Gone : ViewStates.Visible;

            // foodtop selects the favoured food: its image gets the foodselected background and every
            // other image gets foodunselected. Only that food drives effectiveness, bonus levels and
            // narcotic ranges.
            switch (foodtop)
            {
                // All eight cases follow the same shape with their own slot's count, affinity and
                // seconds: highlight the chosen image, lower effectiveness once per item fed,
                // derive bonus levels, then compute narcotic ranges from that slot's feeding time.
                // Cases 5 to 8 set the unselected images in a different order, which does not
                // change the outcome.
                case 1:
                    foodImage1.SetBackgroundResource(Resource.Drawable.foodselected);
                    foodImage2.SetBackgroundResource(Resource.Drawable.foodunselected);
                    foodImage3.SetBackgroundResource(Resource.Drawable.foodunselected);
                    foodImage4.SetBackgroundResource(Resource.Drawable.foodunselected);
                    foodImage5.SetBackgroundResource(Resource.Drawable.foodunselected);
                    foodImage6.SetBackgroundResource(Resource.Drawable.foodunselected);
                    foodImage7.SetBackgroundResource(Resource.Drawable.foodunselected);
                    foodImage8.SetBackgroundResource(Resource.Drawable.foodunselected);
                    // Each item lowers effectiveness in proportion to the square of the current
                    // effectiveness, so the drop shrinks as effectiveness falls. Example:
                    // ineffectbyaff 1, affinity 50, both multipliers 1, start 100: the first item
                    // removes 10000 * 1 / 50 / 100 = 2, giving 98. The second item removes 9604 /
                    // 5000 = 1.92, giving 96.08.
                    for (int n = 0; n < food1Count; n++)
                    {
                        effectiveness -= Math.Pow(effectiveness, 2d) * ineffectbyaff / (food1Aff * nonviolenttamemulti) / tamingMulti / 100d;
                    }
                    // Rounded to two decimals before use in the bonus formula and the display.
                    effectiveness = Math.Round(effectiveness, 2);
                    // level + 1 restores the entered level after the earlier decrement. Bonus
                    // levels are half that level scaled by effectiveness, rounded down. Example:
                    // entered level 10 at 96.08 percent gives floor(10 * 0.5 * 0.9608) =
                    // floor(4.8) = 4.
                    bonusLevels = Math.Floor((level + 1) * 0.5 * effectiveness / 100d);
                    // Upper bound: torpor lost over the whole feeding time (seconds times negated
                    // rate) divided by the net torpor per narcotic, rounded up. The net amount is
                    // 40 minus eight times the rate, so 56 at rate -2. Example: 900 seconds at
                    // rate -2 drains 1800, and 1800 / 56 = 32.1 gives 33.
                    narcoticsMax = Math.Ceiling(food1Seconds * -torporRate / (40d - torporRate * 8d));
                    // Lower bound: the same drain minus the torpor pool the creature starts with,
                    // floored at 0 because the pool may outlast the feeding. Example: (1800 -
                    // 1540) / 56 = 4.6 gives 5. If the pool alone covers the feeding time, the
                    // result is 0.
                    narcoticsMin = Math.Max(Math.Ceiling((food1Seconds * -torporRate - totalTorpor) / (40d - torporRate * 8d)), 0d);
                    // Narcoberries, bio toxin and ascerbic use the same bounds, with per-item
                    // amounts 7.5, 80 and 25 and matching per-item times 3, 16 and 2. Each
                    // denominator changes with the rate in the same way.
                    berriesMax = Math.Ceiling(food1Seconds * -torporRate / (7.5 - torporRate * 3d));
                    berriesMin = Math.Max(Math.Ceiling((food1Seconds * -torporRate - totalTorpor) / (7.5 - torporRate * 3d)), 0d);
                    bioToxinMax = Math.Ceiling(food1Seconds * -torporRate / (80d - torporRate * 16d));
                    bioToxinMin = Math.Max(Math.Ceiling((food1Seconds * -torporRate - totalTorpor) / (80d - torporRate * 16d)), 0d);
                    ascerbicMax = Math.Ceiling(food1Seconds * -torporRate / (25d - torporRate * 2d));
                    ascerbicMin = Math.Max(Math.Ceiling((food1Seconds * -torporRate - totalTorpor) / (25d - torporRate * 2d)), 0d);
                    break;
                // Same as case 1, but driven by slot 2.
                case 2:
                    foodImage1.SetBackgroundResource(Resource.Drawable.foodunselected);
                    foodImage2.SetBackgroundResource(Resource.Drawable.foodselected);
                    foodImage3.SetBackgroundResource(Resource.Drawable.foodunselected);
                    foodImage4.SetBackgroundResource(Resource.Drawable.foodunselected);
                    foodImage5.SetBackgroundResource(Resource.Drawable.foodunselected);
                    foodImage6.SetBackgroundResource(Resource.Drawable.foodunselected);
                    foodImage7.SetBackgroundResource(Resource.Drawable.foodunselected);
                    foodImage8.SetBackgroundResource(Resource.Drawable.foodunselected);
                    for (int n = 0; n < food2Count; n++)
                    {
                        effectiveness -= Math.Pow(effectiveness, 2d) * ineffectbyaff / (food2Aff * nonviolenttamemulti) / tamingMulti / 100d;
                    }
                    effectiveness = Math.Round(effectiveness, 2);
                    bonusLevels = Math.Floor((level + 1) * 0.5 * effectiveness / 100d);
                    narcoticsMax = Math.Ceiling(food2Seconds * -torporRate / (40d - torporRate * 8d));
                    narcoticsMin = Math.Max(Math.Ceiling((food2Seconds * -torporRate - totalTorpor) / (40d - torporRate * 8d)), 0d);
                    berriesMax = Math.Ceiling(food2Seconds * -torporRate / (7.5 - torporRate * 3d));
                    berriesMin = Math.Max(Math.Ceiling((food2Seconds * -torporRate - totalTorpor) / (7.5 - torporRate * 3d)), 0d);
                    bioToxinMax = Math.Ceiling(food2Seconds * -torporRate / (80d - torporRate * 16d));
                    bioToxinMin = Math.Max(Math.Ceiling((food2Seconds * -torporRate - totalTorpor) / (80d - torporRate * 16d)), 0d);
                    ascerbicMax = Math.Ceiling(food2Seconds * -torporRate / (25d - torporRate * 2d));
                    ascerbicMin = Math.Max(Math.Ceiling((food2Seconds * -torporRate - totalTorpor) / (25d - torporRate * 2d)), 0d);
                    break;
                case 3:
                    foodImage1.SetBackgroundResource(Resource.Drawable.foodunselected);
                    foodImage2.SetBackgroundResource(Resource.Drawable.foodunselected);
                    foodImage3.SetBackgroundResource(Resource.Drawable.foodselected);
                    foodImage4.SetBackgroundResource(Resource.Drawable.foodunselected);
                    foodImage5.SetBackgroundResource(Resource.Drawable.foodunselected);
                    foodImage6.SetBackgroundResource(Resource.Drawable.foodunselected);
                    foodImage7.SetBackgroundResource(Resource.Drawable.foodunselected);
                    foodImage8.SetBackgroundResource(Resource.Drawable.foodunselected);
                    for (int n = 0; n < food3Count; n++)
                    {
                        effectiveness -= Math.Pow(effectiveness, 2d) * ineffectbyaff / (food3Aff * nonviolenttamemulti) / tamingMulti / 100d;
                    }
                    effectiveness = Math.Round(effectiveness, 2);
                    bonusLevels = Math.Floor((level + 1) * 0.5 * effectiveness / 100d);
                    narcoticsMax = Math.Ceiling(food3Seconds * -torporRate / (40d - torporRate * 8d));
                    narcoticsMin = Math.Max(Math.Ceiling((food3Seconds * -torporRate - totalTorpor) / (40d - torporRate * 8d)), 0d);
                    berriesMax = Math.Ceiling(food3Seconds * -torporRate / (7.5 - torporRate * 3d));
                    berriesMin = Math.Max(Math.Ceiling((food3Seconds * -torporRate - totalTorpor) / (7.5 - torporRate * 3d)), 0d);
                    bioToxinMax = Math.Ceiling(food3Seconds * -torporRate / (80d - torporRate * 16d));
                    bioToxinMin = Math.Max(Math.Ceiling((food3Seconds * -torporRate - totalTorpor) / (80d - torporRate * 16d)), 0d);
                    ascerbicMax = Math.Ceiling(food3Seconds * -torporRate / (25d - torporRate * 2d));
                    ascerbicMin = Math.Max(Math.Ceiling((food3Seconds * -torporRate - totalTorpor) / (25d - torporRate * 2d)), 0d);
                    break;
                case 4:
                    foodImage1.SetBackgroundResource(Resource.Drawable.foodunselected);
                    foodImage2.SetBackgroundResource(Resource.Drawable.foodunselected);
                    foodImage3.SetBackgroundResource(Resource.Drawable.foodunselected);
                    foodImage4.SetBackgroundResource(Resource.Drawable.foodselected);
                    foodImage5.SetBackgroundResource(Resource.Drawable.foodunselected);
                    foodImage6.SetBackgroundResource(Resource.Drawable.foodunselected);
                    foodImage7.SetBackgroundResource(Resource.Drawable.foodunselected);
                    foodImage8.SetBackgroundResource(Resource.Drawable.foodunselected);
                    for (int n = 0; n < food4Count; n++)
                    {
                        effectiveness -= Math.Pow(effectiveness, 2d) * ineffectbyaff / (food4Aff * nonviolenttamemulti) / tamingMulti / 100d;
                    }
                    effectiveness = Math.Round(effectiveness, 2);
                    bonusLevels = Math.Floor((level + 1) * 0.5 * effectiveness / 100d);
                    narcoticsMax = Math.Ceiling(food4Seconds * -torporRate / (40d - torporRate * 8d));
                    narcoticsMin = Math.Max(Math.Ceiling((food4Seconds * -torporRate - totalTorpor) / (40d - torporRate * 8d)), 0d);
                    berriesMax = Math.Ceiling(food4Seconds * -torporRate / (7.5 - torporRate * 3d));
                    berriesMin = Math.Max(Math.Ceiling((food4Seconds * -torporRate - totalTorpor) / (7.5 - torporRate * 3d)), 0d);
                    bioToxinMax = Math.Ceiling(food4Seconds * -torporRate / (80d - torporRate * 16d));
                    bioToxinMin = Math.Max(Math.Ceiling((food4Seconds * -torporRate - totalTorpor) / (80d - torporRate * 16d)), 0d);
                    ascerbicMax = Math.Ceiling(food4Seconds * -torporRate / (25d - torporRate * 2d));
                    ascerbicMin = Math.Max(Math.Ceiling((food4Seconds * -torporRate - totalTorpor) / (25d - torporRate * 2d)), 0d);
                    break;
                // Same as the earlier cases, driven by slot 5.
                case 5:
                    foodImage1.SetBackgroundResource(Resource.Drawable.foodunselected);
                    foodImage2.SetBackgroundResource(Resource.Drawable.foodunselected);
                    foodImage4.SetBackgroundResource(Resource.Drawable.foodunselected);
                    foodImage3.SetBackgroundResource(Resource.Drawable.foodunselected);
                    foodImage5.SetBackgroundResource(Resource.Drawable.foodselected);
                    foodImage6.SetBackgroundResource(Resource.Drawable.foodunselected);
                    foodImage7.SetBackgroundResource(Resource.Drawable.foodunselected);
                    foodImage8.SetBackgroundResource(Resource.Drawable.foodunselected);
                    for (int n = 0; n < food5Count; n++)
                    {
                        effectiveness -= Math.Pow(effectiveness, 2d) * ineffectbyaff / (food5Aff * nonviolenttamemulti) / tamingMulti / 100d;
                    }
                    effectiveness = Math.Round(effectiveness, 2);
                    bonusLevels = Math.Floor((level + 1) * 0.5 * effectiveness / 100d);
                    narcoticsMax = Math.Ceiling(food5Seconds * -torporRate / (40d - torporRate * 8d));
                    narcoticsMin = Math.Max(Math.Ceiling((food5Seconds * -torporRate - totalTorpor) / (40d - torporRate * 8d)), 0d);
                    berriesMax = Math.Ceiling(food5Seconds * -torporRate / (7.5 - torporRate * 3d));
                    berriesMin = Math.Max(Math.Ceiling((food5Seconds * -torporRate - totalTorpor) / (7.5 - torporRate * 3d)), 0d);
                    bioToxinMax = Math.Ceiling(food5Seconds * -torporRate / (80d - torporRate * 16d));
                    bioToxinMin = Math.Max(Math.Ceiling((food5Seconds * -torporRate - totalTorpor) / (80d - torporRate * 16d)), 0d);
                    ascerbicMax = Math.Ceiling(food5Seconds * -torporRate / (25d - torporRate * 2d));
                    ascerbicMin = Math.Max(Math.Ceiling((food5Seconds * -torporRate - totalTorpor) / (25d - torporRate * 2d)), 0d);
                    break;
                case 6:
                    foodImage1.SetBackgroundResource(Resource.Drawable.foodunselected);
                    foodImage2.SetBackgroundResource(Resource.Drawable.foodunselected);
                    foodImage4.SetBackgroundResource(Resource.Drawable.foodunselected);
                    foodImage3.SetBackgroundResource(Resource.Drawable.foodunselected);
                    foodImage5.SetBackgroundResource(Resource.Drawable.foodunselected);
                    foodImage6.SetBackgroundResource(Resource.Drawable.foodselected);
                    foodImage7.SetBackgroundResource(Resource.Drawable.foodunselected);
                    foodImage8.SetBackgroundResource(Resource.Drawable.foodunselected);
                    for (int n = 0; n < food6Count; n++)
                    {
                        effectiveness -= Math.Pow(effectiveness, 2d) * ineffectbyaff / (food6Aff * nonviolenttamemulti) / tamingMulti / 100d;
                    }
                    effectiveness = Math.Round(effectiveness, 2);
                    bonusLevels = Math.Floor((level + 1) * 0.5 * effectiveness / 100d);
                    narcoticsMax = Math.Ceiling(food6Seconds * -torporRate / (40d - torporRate * 8d));
                    narcoticsMin = Math.Max(Math.Ceiling((food6Seconds * -torporRate - totalTorpor) / (40d - torporRate * 8d)), 0d);
                    berriesMax = Math.Ceiling(food6Seconds * -torporRate / (7.5 - torporRate * 3d));
                    berriesMin = Math.Max(Math.Ceiling((food6Seconds * -torporRate - totalTorpor) / (7.5 - torporRate * 3d)), 0d);
                    bioToxinMax = Math.Ceiling(food6Seconds * -torporRate / (80d - torporRate * 16d));
                    bioToxinMin = Math.Max(Math.Ceiling((food6Seconds * -torporRate - totalTorpor) / (80d - torporRate * 16d)), 0d);
                    ascerbicMax = Math.Ceiling(food6Seconds * -torporRate / (25d - torporRate * 2d));
                    ascerbicMin = Math.Max(Math.Ceiling((food6Seconds * -torporRate - totalTorpor) / (25d - torporRate * 2d)), 0d);
                    break;
                case 7:
                    foodImage1.SetBackgroundResource(Resource.Drawable.foodunselected);
                    foodImage2.SetBackgroundResource(Resource.Drawable.foodunselected);
                    foodImage4.SetBackgroundResource(Resource.Drawable.foodunselected);
                    foodImage3.SetBackgroundResource(Resource.Drawable.foodunselected);
                    foodImage5.SetBackgroundResource(Resource.Drawable.foodunselected);
                    foodImage6.SetBackgroundResource(Resource.Drawable.foodunselected);
                    foodImage7.SetBackgroundResource(Resource.Drawable.foodselected);
                    foodImage8.SetBackgroundResource(Resource.Drawable.foodunselected);
                    for (int n = 0; n < food7Count; n++)
                    {
                        effectiveness -= Math.Pow(effectiveness, 2d) * ineffectbyaff / (food7Aff * nonviolenttamemulti) / tamingMulti / 100d;
                    }
                    effectiveness = Math.Round(effectiveness, 2);
                    bonusLevels = Math.Floor((level + 1) * 0.5 * effectiveness / 100d);
                    narcoticsMax = Math.Ceiling(food7Seconds * -torporRate / (40d - torporRate * 8d));
                    narcoticsMin = Math.Max(Math.Ceiling((food7Seconds * -torporRate - totalTorpor) / (40d - torporRate * 8d)), 0d);
                    berriesMax = Math.Ceiling(food7Seconds * -torporRate / (7.5 - torporRate * 3d));
                    berriesMin = Math.Max(Math.Ceiling((food7Seconds * -torporRate - totalTorpor) / (7.5 - torporRate * 3d)), 0d);
                    bioToxinMax = Math.Ceiling(food7Seconds * -torporRate / (80d - torporRate * 16d));
                    bioToxinMin = Math.Max(Math.Ceiling((food7Seconds * -torporRate - totalTorpor) / (80d - torporRate * 16d)), 0d);
                    ascerbicMax = Math.Ceiling(food7Seconds * -torporRate / (25d - torporRate * 2d));
                    ascerbicMin = Math.Max(Math.Ceiling((food7Seconds * -torporRate - totalTorpor) / (25d - torporRate * 2d)), 0d);
                    break;
                case 8:
                    foodImage1.SetBackgroundResource(Resource.Drawable.foodunselected);
                    foodImage2.SetBackgroundResource(Resource.Drawable.foodunselected);
                    foodImage4.SetBackgroundResource(Resource.Drawable.foodunselected);
                    foodImage3.SetBackgroundResource(Resource.Drawable.foodunselected);
                    foodImage5.SetBackgroundResource(Resource.Drawable.foodunselected);
                    foodImage6.SetBackgroundResource(Resource.Drawable.foodunselected);
                    foodImage7.SetBackgroundResource(Resource.Drawable.foodunselected);
                    foodImage8.SetBackgroundResource(Resource.Drawable.foodselected);
                    for (int n = 0; n < food8Count; n++)
                    {
                        effectiveness -= Math.Pow(effectiveness, 2d) * ineffectbyaff / (food8Aff * nonviolenttamemulti) / tamingMulti / 100d;
                    }
                    effectiveness = Math.Round(effectiveness, 2);
                    bonusLevels = Math.Floor((level + 1) * 0.5 * effectiveness / 100d);
                    narcoticsMax = Math.Ceiling(food8Seconds * -torporRate / (40d - torporRate * 8d));
                    narcoticsMin = Math.Max(Math.Ceiling((food8Seconds * -torporRate - totalTorpor) / (40d - torporRate * 8d)), 0d);
                    berriesMax = Math.Ceiling(food8Seconds * -torporRate / (7.5 - torporRate * 3d));
                    berriesMin = Math.Max(Math.Ceiling((food8Seconds * -torporRate - totalTorpor) / (7.5 - torporRate * 3d)), 0d);
                    bioToxinMax = Math.Ceiling(food8Seconds * -torporRate / (80d - torporRate * 16d));
                    bioToxinMin = Math.Max(Math.Ceiling((food8Seconds * -torporRate - totalTorpor) / (80d - torporRate * 16d)), 0d);
                    ascerbicMax = Math.Ceiling(food8Seconds * -torporRate / (25d - torporRate * 2d));
                    ascerbicMin = Math.Max(Math.Ceiling((food8Seconds * -torporRate - totalTorpor) / (25d - torporRate * 2d)), 0d);
                    break;
            }

            // Rounding up again leaves the switch results as they are. Outside the switch the
            // bounds are still 0, so this is a no-op there too.
            narcoticsMin = Math.Ceiling(narcoticsMin);
            narcoticsMax = Math.Ceiling(narcoticsMax);
            berriesMin = Math.Ceiling(berriesMin);
            berriesMax = Math.Ceiling(berriesMax);
            bioToxinMin = Math.Ceiling(bioToxinMin);
            bioToxinMax = Math.Ceiling(bioToxinMax);
            ascerbicMin = Math.Ceiling(ascerbicMin);
            ascerbicMax = Math.Ceiling(ascerbicMax);

            // The displayed range has three forms. "min-max" when a minimum dose is required.
            // "0-max" when the creature has torpor but its pool covers the feeding. "0" for a
            // creature without torpor. With the example bounds this shows "5-33".
            if (narcoticsMin > 0d)
            {
                editNarcotics.Text = Convert.ToString(narcoticsMin) + "-" + Convert.ToString(narcoticsMax);
            }
            else if (basetopor > 0d)
            {
                editNarcotics.Text = "0-" + Convert.ToString(narcoticsMax);
            }
            else
            {
                editNarcotics.Text = "0";
            }

            // Same three-way display for narcoberries.
            if (berriesMin > 0d)
            {
                textNarcoberries.Text = Convert.ToString(berriesMin) + "-" + Convert.ToString(berriesMax);
            }
            else if (basetopor > 0d)
            {
                textNarcoberries.Text = "0-" + Convert.ToString(berriesMax);
            }
            else
            {
                textNarcoberries.Text = "0";
            }

            // Same three-way display for bio toxin.
            if (bioToxinMin > 0d)
            {
                textBioToxin.Text = Convert.ToString(bioToxinMin) + "-" + Convert.ToString(bioToxinMax);
            }
            else if (basetopor > 0d)
            {
                textBioToxin.Text = "0-" + Convert.ToString(bioToxinMax);
            }
            else
            {
                textBioToxin.Text = "0";
            }

            // Same three-way display for ascerbic mushrooms.
            if (ascerbicMin > 0d)
            {
                textAscerbic.Text = Convert.ToString(ascerbicMin) + "-" + Convert.ToString(ascerbicMax);
            }
            else if (basetopor > 0d)
            {
                textAscerbic.Text = "0-" + Convert.ToString(ascerbicMax);
            }
            else
            {
                textAscerbic.Text = "0";
            }

            EditText editBow = FindViewById<EditText>(Resource.Id.editBow);
            EditText editCrossbow = FindViewById<EditText>(Resource.Id.editCrossbow);
            EditText editDart = FindViewById<EditText>(Resource.Id.editDart);
            EditText editSlingshot = FindViewById<EditText>(Resource.Id.editSlingshot);
            EditText editClub = FindViewById<EditText>(Resource.Id.editClub);
            EditText editFists = FindViewById<EditText>(Resource.Id.editFists);
            EditText editCompound = FindViewById<EditText>(Resource.Id.editCompound);
            EditText editProd = FindViewById<EditText>(Resource.Id.editProd);
            EditText editBoomerang = FindViewById<EditText>(Resource.Id.editBoomerang);
            EditText editShockingDart = FindViewById<EditText>(Resource.Id.editShockingDart);
            EditText editLongbow = FindViewById<EditText>(Resource.Id.editLongbow);
            EditText editHammer = FindViewById<EditText>(Resource.Id.editHammer);
            EditText editHarpoon = FindViewById<EditText>(Resource.Id.editHarpoon);
            EditText editArthropluera = FindViewById<EditText>(Resource.Id.editArthropluera);
            EditText editPachyLeft = FindViewById<EditText>(Resource.Id.editPachyLeft);
            EditText editPachyRight = FindViewById<EditText>(Resource.Id.editPachyRight);
            EditText editPulmono = FindViewById<EditText>(Resource.Id.editPulmono);
            EditText editFrogLeft = FindViewById<EditText>(Resource.Id.editFrogLeft);
            EditText editFrogRight = FindViewById<EditText>(Resource.Id.editFrogRight);
            EditText editEquus = FindViewById<EditText>(Resource.Id.editEquus);
            EditText editThorny = FindViewById<EditText>(Resource.Id.editThorny);
            EditText editBasilisk = FindViewById<EditText>(Resource.Id.editBasilisk);
            EditText editBowToxicant = FindViewById<EditText>(Resource.Id.editBowToxicant);
            EditText editCompoundToxicant = FindViewById<EditText>(Resource.Id.editCompoundToxicant);
            EditText editCrossbowToxicant = FindViewById<EditText>(Resource.Id.editCrossbowToxicant);
            EditText editTuso = FindViewById<EditText>(Resource.Id.editTuso);
            EditText editRecurve = FindViewById<EditText>(Resource.Id.editRecurve);
            EditText editTripwire = FindViewById<EditText>(Resource.Id.editTripwire);
            EditText editTekBow = FindViewById<EditText>(Resource.Id.editTekBow);

            // Groups every weapon output field so they can be reset together. It is used for the
            // initial reset, the Rock Elemental override and the no-torpor case.
            EditText[] weaponFields =
            {
                editBow, editCompound, editCrossbow, editDart, editSlingshot, editClub, editFists, editProd,
                editBoomerang, editShockingDart, editLongbow, editHammer, editHarpoon, editArthropluera,
                editPachyLeft, editPachyRight, editPulmono, editFrogLeft, editFrogRight, editEquus, editThorny,
                editBasilisk, editBowToxicant, editCompoundToxicant, editCrossbowToxicant, editTuso, editRecurve,
                editTripwire, editTekBow
            };

            // Every weapon field starts at "0". If the hit calculation throws partway through, the
            // fields it has not reached keep "0".
            foreach (EditText field in weaponFields)
            {
                field.Text = "0";
            }
            // The club field alone starts empty instead of "0". It stays empty only when the hit
            // block fails before reaching the club line.
            editClub.Text = "";

            // Built-in torpor per hit for each weapon and creature attack. They are used when the
            // JSON data lacks the values, and the catch below restores them.
            double bowTorpor = 90d;
            double compoundTorpor = 121.5;
            double crossbowTorpor = 157.5;
            double dartTorpor = 221d;
            double shockingDartTorpor = 442d;
            double slingshotTorpor = 18.9;
            double clubTorpor = 18.75;
            double fistTorpor = 14d;
            double prodTorpor = 266d;
            double boomerangTorpor = 70.5;
            double longbowTorpor = 135d;
            double hammerTorpor = 18d;
            double harpoonTorpor = 306d;
            double arthroplueraTorpor = 54d;
            double pachyLeftTorpor = 10d;
            double pachyRightTorpor = 59.5;
            double pulmonoTorpor = 45d;
            double frogLeftTorpor = 36d;
            double frogRightTorpor = 60d;
            double equusTorpor = 38.5;
            double thornyTorpor = 5.5;
            double basiliskTorpor = 165d;
            double bowToxicantTorpor = 180d;
            double compoundToxicantTorpor = 240d;
            double crossbowToxicantTorpor = 180d;
            double tusoTorpor = 10d;
            double recurveTorpor = 180d;
            double tripwireTorpor = 120d;
            double tekBowTorpor = 364d;

            try
            {
                // Values from the loaded creature data replace the defaults, scaled by
                // singleplayerdmgmulti. A missing key or non-numeric entry makes its cast throw.
                // The catch then resets every value to the defaults, including those already read.
                // The defaults are not scaled by singleplayerdmgmulti.
                JObject torporValues = (JObject)jsondinostatsdata["TorporValues"];
                bowTorpor = (double)torporValues["bow"] * singleplayerdmgmulti;
                compoundTorpor = (double)torporValues["comp"] * singleplayerdmgmulti;
                crossbowTorpor = (double)torporValues["crossbow"] * singleplayerdmgmulti;
                dartTorpor = (double)torporValues["dart"] * singleplayerdmgmulti;
                shockingDartTorpor = (double)torporValues["dartS"] * singleplayerdmgmulti;
                slingshotTorpor = (double)torporValues["slingshot"] * singleplayerdmgmulti;
                clubTorpor = (double)torporValues["Wooden_Club"] * singleplayerdmgmulti;
                fistTorpor = (double)torporValues["Fists"] * singleplayerdmgmulti;
                prodTorpor = (double)torporValues["Prod"] * singleplayerdmgmulti;
                boomerangTorpor = (double)torporValues["Boomer"] * singleplayerdmgmulti;
                longbowTorpor = (double)torporValues["longbow"] * singleplayerdmgmulti;
                hammerTorpor = (double)torporValues["hammer"] * singleplayerdmgmulti;
                harpoonTorpor = (double)torporValues["harpoon"] * singleplayerdmgmulti;
                // Creature attack values (Arthropluera through Basilisk, and Tuso) are taken as
                // stored without the singleplayer damage multiplier. Player weapons are scaled.
                arthroplueraTorpor = (double)torporValues["Arthropluera"];
                pachyLeftTorpor = (double)torporValues["Pachy_left"];
                pachyRightTorpor = (double)torporValues["Pachy_right"];
                pulmonoTorpor = (double)torporValues["Pulmono"];
                frogLeftTorpor = (double)torporValues["Frog_left"];
                frogRightTorpor = (double)torporValues["Frog_right"];
                equusTorpor = (double)torporValues["Equus"];
                thornyTorpor = (double)torporValues["Thorny"];
                basiliskTorpor = (double)torporValues["Basilisk"];
                bowToxicantTorpor = (double)torporValues["BowToxicant"] * singleplayerdmgmulti;
                compoundToxicantTorpor = (double)torporValues["CompoundToxicant"] * singleplayerdmgmulti;
                crossbowToxicantTorpor = (double)torporValues["CrossbowToxicant"] * singleplayerdmgmulti;
                tusoTorpor = (double)torporValues["Tuso"];
                recurveTorpor = (double)torporValues["RecurveBow"] * singleplayerdmgmulti;
                tripwireTorpor = (double)torporValues["Tripwire"] * singleplayerdmgmulti;
                tekBowTorpor = (double)torporValues["TekBow"] * singleplayerdmgmulti;
            }
            catch (Exception)
            {
                // Restores every default together, so a failure partway through never leaves some
                // values from the data and some built in.
                bowTorpor = 90d;
                compoundTorpor = 121.5;
                crossbowTorpor = 157.5;
                dartTorpor = 221d;
                shockingDartTorpor = 442d;
                slingshotTorpor = 18.9;
                clubTorpor = 18.75;
                fistTorpor = 14d;
                prodTorpor = 266d;
                boomerangTorpor = 70.5;
                longbowTorpor = 135d;
                hammerTorpor = 18d;
                harpoonTorpor = 306d;
                arthroplueraTorpor = 54d;
                pachyLeftTorpor = 10d;
                pachyRightTorpor = 59.5;
                pulmonoTorpor = 45d;
                frogLeftTorpor = 36d;
                frogRightTorpor = 60d;
                equusTorpor = 38.5;
                thornyTorpor = 5.5;
                basiliskTorpor = 165d;
                bowToxicantTorpor = 180d;
                compoundToxicantTorpor = 240d;
                crossbowToxicantTorpor = 180d;
                tusoTorpor = 10d;
                recurveTorpor = 180d;
                tripwireTorpor = 120d;
                tekBowTorpor = 364d;
            }

            // Fixed at 1 here, so dividing by it in the hit formulas changes nothing.
            double weaponMulti = 1d;
            TextView textDamage = FindViewById<TextView>(Resource.Id.dmgenter);
            TextView textMeleeDamage = FindViewById<TextView>(Resource.Id.meleedmgenter);
            double damage = 100d;
            double meleeDamage = 100d;

            // Weapon damage is a whole percentage. Empty, zero or decimal text (Convert.ToInt32
            // rejects "150.5") falls back to 100 and writes "100" back. A zero damage can
            // therefore never reach the divisions below. dmgsave is updated on every path.
            try
            {
                if (textDamage.Text != "" && Convert.ToInt32(textDamage.Text) != 0)
                {
                    damage = Convert.ToInt32(textDamage.Text);
                    dmgsave = damage;
                }
                else
                {
                    damage = 100d;
                    textDamage.Text = "100";
                    dmgsave = damage;
                }
            }
            catch (Exception)
            {
                damage = 100d;
                textDamage.Text = "100";
                dmgsave = damage;
            }

            // Melee damage is parsed with the same rules as weapon damage, and meleedmgsave is
            // updated on every path.
            try
            {
                if (textMeleeDamage.Text != "" && Convert.ToInt32(textMeleeDamage.Text) != 0)
                {
                    meleeDamage = Convert.ToInt32(textMeleeDamage.Text);
                    meleedmgsave = meleeDamage;
                }
                else
                {
                    meleeDamage = 100d;
                    textMeleeDamage.Text = "100";
                    meleedmgsave = meleeDamage;
                }
            }
            catch (Exception)
            {
                meleeDamage = 100d;
                textMeleeDamage.Text = "100";
                meleedmgsave = meleeDamage;
            }

            // Hit counts are computed only for creatures with torpor. Each count is the torpor
            // pool divided by the torpor per hit after damage scaling, times torporxbackup,
            // rounded up. Any exception in the block is swallowed, and later fields keep their
            // reset value.
            if (basetopor > 0d)
            {
                try
                {
                    // Projectile weapons divide by projectiledamage and by the damage percentage.
                    // Example: 1540 torpor, 90 per bow hit, projectiledamage 1, damage 100 and
                    // torporxbackup 1 give 1540 / 90 = 17.1, which rounds up to 18 hits.
                    double bowHits = Math.Ceiling(totalTorpor / bowTorpor / projectiledamage / (damage / 100d) / weaponMulti * torporxbackup);
                    editBow.Text = Convert.ToString(bowHits);
                    double compoundHits = Math.Ceiling(totalTorpor / compoundTorpor / projectiledamage / (damage / 100d) / weaponMulti * torporxbackup);
                    editCompound.Text = Convert.ToString(compoundHits);
                    double crossbowHits = Math.Ceiling(totalTorpor / crossbowTorpor / projectiledamage / (damage / 100d) / weaponMulti * torporxbackup);
                    editCrossbow.Text = Convert.ToString(crossbowHits);
                    double dartHits = Math.Ceiling(totalTorpor / dartTorpor / projectiledamage / (damage / 100d) / weaponMulti * torporxbackup);
                    editDart.Text = Convert.ToString(dartHits);
                    double slingshotHits = Math.Ceiling(totalTorpor / slingshotTorpor / projectiledamage / (damage / 100d) / weaponMulti * torporxbackup);
                    editSlingshot.Text = Convert.ToString(slingshotHits);
                    // Club and hammer are scaled by both damage percentages, each times its own
                    // factor. Example: 1540 / 18.75 = 82.1, then / 0.66 = 124.4, then / 0.8 =
                    // 155.6, which rounds up to 156 hits at 100 percent damage.
                    double clubHits = Math.Ceiling(totalTorpor / clubTorpor / (damage * 0.66 / 100d) / (meleeDamage * 0.8 / 100d) / weaponMulti * torporxbackup);
                    editClub.Text = Convert.ToString(clubHits);
                    // Fists use only the melee percentage times 0.8. The prod uses only the weapon
                    // damage percentage times 0.8.
                    double fistHits = Math.Ceiling(totalTorpor / fistTorpor / (meleeDamage * 0.8 / 100d) / weaponMulti * torporxbackup);
                    editFists.Text = Convert.ToString(fistHits);
                    double prodHits = Math.Ceiling(totalTorpor / prodTorpor / (damage * 0.8 / 100d) / weaponMulti * torporxbackup);
                    editProd.Text = Convert.ToString(prodHits);
                    // The boomerang ignores both damage percentages and projectiledamage. Its
                    // count depends only on torpor and torporxbackup.
                    double boomerangHits = Math.Ceiling(totalTorpor / boomerangTorpor / weaponMulti * torporxbackup);
                    editBoomerang.Text = Convert.ToString(boomerangHits);
                    double shockingDartHits = Math.Ceiling(totalTorpor / shockingDartTorpor / projectiledamage / (damage / 100d) / weaponMulti * torporxbackup);
                    editShockingDart.Text = Convert.ToString(shockingDartHits);
                    double longbowHits = Math.Ceiling(totalTorpor / longbowTorpor / projectiledamage / (damage / 100d) / weaponMulti * torporxbackup);
                    editLongbow.Text = Convert.ToString(longbowHits);
                    double hammerHits = Math.Ceiling(totalTorpor / hammerTorpor / (damage * 0.66 / 100d) / (meleeDamage * 0.8 / 100d) / weaponMulti * torporxbackup);
                    editHammer.Text = Convert.ToString(hammerHits);
                    double harpoonHits = Math.Ceiling(totalTorpor / harpoonTorpor / projectiledamage / (damage / 100d) / weaponMulti * torporxbackup);
                    editHarpoon.Text = Convert.ToString(harpoonHits);
                    // Creature attacks scale with the melee percentage alone. Most use it as is,
                    // while the Pachy and Equus entries multiply it by 0.6.
                    double arthroplueraHits = Math.Ceiling(totalTorpor / arthroplueraTorpor / (meleeDamage / 100d) / weaponMulti * torporxbackup);
                    editArthropluera.Text = Convert.ToString(arthroplueraHits);
                    double pachyLeftHits = Math.Ceiling(totalTorpor / pachyLeftTorpor / (meleeDamage * 0.6 / 100d) / weaponMulti * torporxbackup);
                    editPachyLeft.Text = Convert.ToString(pachyLeftHits);
                    double pachyRightHits = Math.Ceiling(totalTorpor / pachyRightTorpor / (meleeDamage * 0.6 / 100d) / weaponMulti * torporxbackup);
                    editPachyRight.Text = Convert.ToString(pachyRightHits);
                    double pulmonoHits = Math.Ceiling(totalTorpor / pulmonoTorpor / (meleeDamage / 100d) / weaponMulti * torporxbackup);
                    editPulmono.Text = Convert.ToString(pulmonoHits);
                    double frogLeftHits = Math.Ceiling(totalTorpor / frogLeftTorpor / (meleeDamage / 100d) / weaponMulti * torporxbackup);
                    editFrogLeft.Text = Convert.ToString(frogLeftHits);
                    double frogRightHits = Math.Ceiling(totalTorpor / frogRightTorpor / (meleeDamage / 100d) / weaponMulti * torporxbackup);
                    editFrogRight.Text = Convert.ToString(frogRightHits);
                    double equusHits = Math.Ceiling(totalTorpor / equusTorpor / (meleeDamage * 0.6 / 100d) / weaponMulti * torporxbackup);
                    editEquus.Text = Convert.ToString(equusHits);
                    double thornyHits = Math.Ceiling(totalTorpor / thornyTorpor / (meleeDamage / 100d) / weaponMulti * torporxbackup);
                    editThorny.Text = Convert.ToString(thornyHits);
                    double basiliskHits = Math.Ceiling(totalTorpor / basiliskTorpor / (meleeDamage / 100d) / weaponMulti * torporxbackup);
                    editBasilisk.Text = Convert.ToString(basiliskHits);
                    double bowToxicantHits = Math.Ceiling(totalTorpor / bowToxicantTorpor / projectiledamage / (damage / 100d) / weaponMulti * torporxbackup);
                    editBowToxicant.Text = Convert.ToString(bowToxicantHits);
                    double compoundToxicantHits = Math.Ceiling(totalTorpor / compoundToxicantTorpor / projectiledamage / (damage / 100d) / weaponMulti * torporxbackup);
                    editCompoundToxicant.Text = Convert.ToString(compoundToxicantHits);
                    double crossbowToxicantHits = Math.Ceiling(totalTorpor / crossbowToxicantTorpor / projectiledamage / (damage / 100d) / weaponMulti * torporxbackup);
                    editCrossbowToxicant.Text = Convert.ToString(crossbowToxicantHits);
                    // The Tuso result is treated as seconds: torpor divided by its per-second
                    // value, rounded up and shown as a duration. For example, 1540 / 10 = 154
                    // seconds shows as "00:02:34".
                    TimeSpan tusoTime = TimeSpan.FromSeconds(Math.Ceiling(totalTorpor / tusoTorpor / 1d / weaponMulti * torporxbackup));
                    editTuso.Text = tusoTime.ToString("hh\\:mm\\:ss");
                    double recurveHits = Math.Ceiling(totalTorpor / recurveTorpor / projectiledamage / (damage / 100d) / weaponMulti * torporxbackup);
                    editRecurve.Text = Convert.ToString(recurveHits);
                    double tripwireHits = Math.Ceiling(totalTorpor / tripwireTorpor / projectiledamage / (damage / 100d) / weaponMulti * torporxbackup);
                    // The tripwire count is always shown as an even number: an odd result is
                    // raised by one, so 7 becomes 8.
                    if (tripwireHits % 2d == 0d)
                    {
                        editTripwire.Text = Convert.ToString(tripwireHits);
                    }
                    else
                    {
                        editTripwire.Text = Convert.ToString(tripwireHits + 1d);
                    }
                    double tekBowHits = Math.Ceiling(totalTorpor / tekBowTorpor / projectiledamage / (damage / 100d) / weaponMulti * torporxbackup);
                    editTekBow.Text = Convert.ToString(tekBowHits);
                }
                catch (Exception)
                {
                }

                // For the creature selected as "Rock Elemental", every weapon field is forced back
                // to "0" after the calculation. That includes the club field.
                if (dinoname == "Selected Dino is Rock Elemental")
                {
                    foreach (EditText field in weaponFields)
                    {
                        field.Text = "0";
                    }
                }
            }
            else
            {
                // No base torpor: every weapon field shows "0".
                foreach (EditText field in weaponFields)
                {
                    field.Text = "0";
                }
            }

            TextView textViewSaddle = FindViewById<TextView>(Resource.Id.textViewSaddle);
            TableLayout tableSaddle1 = FindViewById<TableLayout>(Resource.Id.tableSaddle1);
            TableLayout tableSaddle2 = FindViewById<TableLayout>(Resource.Id.tableSaddle2);
            TableLayout tableSaddle3 = FindViewById<TableLayout>(Resource.Id.tableSaddle3);
            TableLayout tableSaddle4 = FindViewById<TableLayout>(Resource.Id.tableSaddle4);

            // The hide flags are copied into lang before the second Languages_switch call, and the
            // section headings below are read from lang after it. These assignments must stay
            // ahead of that call.
            lang.hideSaddle = hideSaddle;
            lang.hideKibble = hideKibble;
            lang.hideStarve = hideStarve;
            lang.hideNarco = hideNarco;
            lang.hide = hide;
            lang.hideBreeding = hideBreeding;
            lang.Languages_switch();

            // Each section's tables are hidden together when its flag is set. The heading text is
            // updated either way.
            ViewStates saddleState = hideSaddle ? ViewStates.Gone : ViewStates.Visible;
            textViewSaddle.Text = lang.textViewSaddle;
            tableSaddle1.Visibility = saddleState;
            tableSaddle2.Visibility = saddleState;
            tableSaddle3.Visibility = saddleState;
            tableSaddle4.Visibility = saddleState;

            TextView textViewKibble = FindViewById<TextView>(Resource.Id.textViewKibbleRecipes);
            TableLayout tableKibble1 = FindViewById<TableLayout>(Resource.Id.tableKibble1);
            TableLayout tableKibble2 = FindViewById<TableLayout>(Resource.Id.tableKibble2);
            TextView textViewTamingSettings = FindViewById<TextView>(Resource.Id.textViewTamingSettings);
            LinearLayout layoutTamingSettings = FindViewById<LinearLayout>(Resource.Id.layoutTamingSettings);

            // Kibble recipe tables follow hideKibble.
            ViewStates kibbleState = hideKibble ? ViewStates.Gone : ViewStates.Visible;
            textViewKibble.Text = lang.textViewKibbleRezepte;
            tableKibble1.Visibility = kibbleState;
            tableKibble2.Visibility = kibbleState;

            textViewTamingSettings.Text = lang.TamingSettings;
            // The taming settings layout is hidden when TamingSettings is true and shown when
            // false.
            layoutTamingSettings.Visibility = TamingSettings ? ViewStates.Gone : ViewStates.Visible;

            TextView textViewStarve = FindViewById<TextView>(Resource.Id.textViewStarveTimer);
            TextView textStarveTime = FindViewById<TextView>(Resource.Id.textViewStarvedInValue);
            TableLayout tableStarve1 = FindViewById<TableLayout>(Resource.Id.tableStarve1);
            TableLayout tableStarve2 = FindViewById<TableLayout>(Resource.Id.tableStarve2);
            TableLayout tableStarve3 = FindViewById<TableLayout>(Resource.Id.tableStarve3);

            // The starve section hides its progress bar along with its tables.
            ViewStates starveState = hideStarve ? ViewStates.Gone : ViewStates.Visible;
            textViewStarve.Text = lang.textViewStarveTimer;
            tableStarve1.Visibility = starveState;
            progressStarve.Visibility = starveState;
            tableStarve2.Visibility = starveState;
            tableStarve3.Visibility = starveState;

            TextView textViewNarcotic = FindViewById<TextView>(Resource.Id.textViewTimeTillDeathMinutesNarcotic);
            TableLayout tableNarcotic1 = FindViewById<TableLayout>(Resource.Id.tableNarcotic1);
            TableLayout tableNarcotic2 = FindViewById<TableLayout>(Resource.Id.tableNarcotic2);
            CheckBox checkBoxNarcotic = FindViewById<CheckBox>(Resource.Id.checkBoxNarcotic);
            CheckBox checkBoxBioToxin = FindViewById<CheckBox>(Resource.Id.checkBoxBioToxin);
            CheckBox checkBoxAscerbic = FindViewById<CheckBox>(Resource.Id.checkBoxAscerbic);
            TableLayout tableNarcotic3 = FindViewById<TableLayout>(Resource.Id.tableNarcotic3);

            // The narcotic section hides the torpor bar and the three narcotic checkboxes along
            // with its tables.
            ViewStates narcoState = hideNarco ? ViewStates.Gone : ViewStates.Visible;
            textViewNarcotic.Text = lang.textViewNarcoticTimer;
            tableNarcotic1.Visibility = narcoState;
            progressTorpor.Visibility = narcoState;
            tableNarcotic2.Visibility = narcoState;
            checkBoxNarcotic.Visibility = narcoState;
            checkBoxBioToxin.Visibility = narcoState;
            checkBoxAscerbic.Visibility = narcoState;
            tableNarcotic3.Visibility = narcoState;

            TextView textViewSum = FindViewById<TextView>(Resource.Id.textViewSum);
            TextView textFoodSummary = FindViewById<TextView>(Resource.Id.textFoodSummary);
            TableLayout tableSum1 = FindViewById<TableLayout>(Resource.Id.tableSum1);
            TableLayout tableSum2 = FindViewById<TableLayout>(Resource.Id.tableSum2);

            // The summary tables follow the flag named hide.
            ViewStates sumState = hide ? ViewStates.Gone : ViewStates.Visible;
            textViewSum.Text = lang.textViewsum;
            tableSum1.Visibility = sumState;
            tableSum2.Visibility = sumState;

            TextView textViewBreeding = FindViewById<TextView>(Resource.Id.textViewtimesofbreeding);
            LinearLayout layoutBreeding = FindViewById<LinearLayout>(Resource.Id.linearlayouttimeofbreeding);

            textViewBreeding.Text = lang.textViewtimesofbreeding;
            // Breeding times are hidden when either breeding flag is set.
            if (hideBreeding || hideBreeding2)
            {
                layoutBreeding.Visibility = ViewStates.Gone;
            }
            else
            {
                layoutBreeding.Visibility = ViewStates.Visible;
            }

            textFoodSummary.Text = "";

            // The count and food value of the chosen slot are picked again here for the total-food
            // figure. This uses the same foodtop as the effectiveness switch.
            double selectedFoodCount = 0d;
            double selectedFood = 0d;
            switch (foodtop)
            {
                case 1:
                    selectedFoodCount = food1Count;
                    selectedFood = food1;
                    break;
                case 2:
                    selectedFoodCount = food2Count;
                    selectedFood = food2;
                    break;
                case 3:
                    selectedFoodCount = food3Count;
                    selectedFood = food3;
                    break;
                case 4:
                    selectedFoodCount = food4Count;
                    selectedFood = food4;
                    break;
                case 5:
                    selectedFoodCount = food5Count;
                    selectedFood = food5;
                    break;
                case 6:
                    selectedFoodCount = food6Count;
                    selectedFood = food6;
                    break;
                case 7:
                    selectedFoodCount = food7Count;
                    selectedFood = food7;
                    break;
                case 8:
                    selectedFoodCount = food8Count;
                    selectedFood = food8;
                    break;
            }
            // Without a valid slot, the total food, its display and the starve timer are left as
            // they were. totalFood stays 0 for the summary text.
            if (foodtop >= 1 && foodtop <= 8)
            {
                // Total food is item count times food value per item, shown with a leading minus.
                // Example: 9 items of value 50 give 450, displayed as "-450".
                totalFood = selectedFoodCount * selectedFood;
                newTotalFood = totalFood;
                textTotalFood.Text = "-" + Math.Round(totalFood, 2).ToString();
                // The starve timer is reset to zero seconds on each recalculation.
                newStarve = 0d;
                textStarveTime.Text = zeitdifferenz(newStarve);
            }

            // These result texts are made visible before being filled. The Phoenix and Moschops
            // branches below may hide them again, so a previous hide is undone for other
            // creatures.
            textTorpor.Visibility = ViewStates.Visible;
            textExtra.Visibility = ViewStates.Visible;
            textEffectiveness.Visibility = ViewStates.Visible;
            textFoodSummary.Visibility = ViewStates.Visible;

            try
            {
                // Each formatted text has its own try. A lang string with a bad placeholder only
                // turns that one view into "Format Error".
                textFavorsFood.Text = string.Format(lang.FavorsFood + "{0}", Kibblename);
            }
            catch (Exception)
            {
                textFavorsFood.Text = "Format Error";
            }

            try
            {
                // Shows total food rounded to a whole number and the creature's food rate to one
                // decimal. The rate is shown without the entered multiplier.
                textFoodSummary.Text = string.Format(lang.TotalFood + "{0} / " + lang.FoodRate + "-{1}", Math.Round(totalFood, 0), Math.Round(foodrate, 1));
            }
            catch (Exception)
            {
                textFoodSummary.Text = "Format Error";
            }

            try
            {
                // Shows effectiveness, then two level steps. The first adds the bonus levels to
                // the entered level, for example "10 --> 14 (+4 ...)". The second adds the
                // BonusLevel field on top of that result.
                textEffectiveness.Text = string.Format(lang.Effectiveness + "{0}% \n" + lang.LvLAfter + "{1} \n" + lang.MaxLvL + "{2}",
                    effectiveness,
                    lvlsave.ToString() + " --> " + (lvlsave + bonusLevels).ToString() + " (+" + bonusLevels.ToString() + " " + lang.BonusLvL + ")",
                    (bonusLevels + lvlsave).ToString() + " --> " + (bonusLevels + lvlsave + BonusLevel).ToString() + " (+" + BonusLevel.ToString() + " " + lang.XPLvL + ")");
            }
            catch (Exception)
            {
                textEffectiveness.Text = "Format Error";
            }

            try
            {
                // lang.Torpor supplies the layout. It receives seven values: total torpor, rate to
                // two decimals, buffer time, and for each narcotic type its full-pool time
                // followed by the item count in brackets.
                textTorpor.Text = string.Format(lang.Torpor,
                    totalTorpor,
                    Math.Round(torporRate, 2),
                    bufferTime,
                    narcoticsTime + " (" + narcoticsFull.ToString() + " " + lang.narcos + ")",
                    berriesTime + " (" + berriesFull.ToString() + " " + lang.berrys + ")",
                    bioToxinTime + " (" + bioToxinFull.ToString() + " " + lang.biotoxin + ")",
                    ascerbicTime + " (" + ascerbicFull.ToString() + " Ascerbic " + lang.Name_Mushroom + ")");
            }
            catch (Exception)
            {
                textTorpor.Text = "Format Error";
            }

            // For the creature selected as "Phoenix", every summary text is cleared and hidden,
            // after all of them were filled above.
            if (dinoname == "Selected Dino is Phoenix")
            {
                textEffectiveness.Text = "";
                textFoodSummary.Text = "";
                textTorpor.Text = "";
                textExtra.Text = "";
                textEffectiveness.Visibility = ViewStates.Gone;
                textFoodSummary.Visibility = ViewStates.Gone;
                textTorpor.Visibility = ViewStates.Gone;
                textExtra.Visibility = ViewStates.Gone;
            }

            // For the creature selected as "Moschops", effectiveness, food summary and extra text
            // are hidden, while the torpor text stays visible.
            if (dinoname == "Selected Dino is Moschops")
            {
                textEffectiveness.Text = "";
                textFoodSummary.Text = "";
                textExtra.Text = "";
                textExtra.Visibility = ViewStates.Gone;
                textEffectiveness.Visibility = ViewStates.Gone;
                textFoodSummary.Visibility = ViewStates.Gone;
            }

            // Passes the unscaled affinity target, the per-slot values and the computed
            // multipliers and torpor figures on to foodchangercalc. The level passed is the
            // decremented one.
            foodchangercalc(food1Aff, food2Aff, food3Aff, food4Aff, food5Aff, food6Aff, food7Aff, food8Aff, affinityNeededSave, Art, food1, food2, food3, food4, food5, food6, food7, food8, foodrate, foodRateMulti, ineffectbyaff, tamingMulti, level, torporRate, totalTorpor, nonviolenttamemulti, nonviolentfoodmulti, basetopor);
        }
    }
}
