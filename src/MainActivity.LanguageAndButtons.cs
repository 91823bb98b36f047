/*
 * Handles language switching and the button clicks of the main screen. Picking a language in the
 * spinner sets the active language on `lang`, then `sprachen_switch` copies its strings onto views
 * and the navigation menu, and the flag image and the food-name and dino-name indexes are set from
 * the language code. The starve and narcotic timers share state with their tick handlers through
 * fields: start methods parse the input, create a one-second `System.Timers.Timer` and set a
 * started flag, and stop methods halt it and clear flags and totals. Food and section buttons set
 * a field and then call `Berechnungen`.
 */
using Android.Content;
using Android.Graphics;
using Android.Text;
using Android.Text.Style;
using Android.Views;
using Android.Views.InputMethods;
using Android.Widget;
using AndroidX.AppCompat.App;
using ProgressBars;
using System;
using Timer = System.Timers.Timer;
using View = Android.Views.View;

namespace ArkCalc
{
    public partial class MainActivity : AppCompatActivity
    {
        /// <summary>
        /// Relabels the whole screen from the current `lang` strings, so `lang.Languages_switch()`
        /// must have run first. Views are looked up by id on every call rather than cached, and the
        /// menu items are fetched by position.
        /// </summary>
        private void sprachen_switch()
        {//sprachen umschalten
            var Level_Text = FindViewById<TextView>(Resource.Id.LevelText);//level
            var Dino_Choice = FindViewById<TextView>(Resource.Id.DinoChoice);
            var text_view_foodrate = FindViewById<TextView>(Resource.Id.textViewfoodrate);//foodrate
            var text_view_tamingmulti = FindViewById<TextView>(Resource.Id.textViewtamingmulti);//tamingmulti
            var text_view_knock = FindViewById<TextView>(Resource.Id.textViewKnock);//knockout
            var text_view_weapon = FindViewById<TextView>(Resource.Id.textViewWeapon);//weapondamage
            var text_view_melee = FindViewById<TextView>(Resource.Id.textViewMelee);//melee
            var text_view_CurrentTorpor = FindViewById<TextView>(Resource.Id.textViewCurrentTorpor);//CurrentTorpor
            Button button_nacro_give = FindViewById<Button>(Resource.Id.buttonGiveNacro);//button narco give
            TextView text_view_narco_give = FindViewById<TextView>(Resource.Id.textViewNarcoGive);//text narco give
            TextView text_view_TargetFood = FindViewById<TextView>(Resource.Id.textViewTargetFood);
            TextView text_view_StarvedIn = FindViewById<TextView>(Resource.Id.textViewStarvedIn);
            TextView text_view_CurrentFood = FindViewById<TextView>(Resource.Id.textViewCurrentFood);
            TextView text_view_MaxFood = FindViewById<TextView>(Resource.Id.textViewMaxFood);
            CheckBox checkNarcotic = FindViewById<CheckBox>(Resource.Id.checkBoxNarcotic);//checkbox narcotic
            CheckBox checkBioToxin = FindViewById<CheckBox>(Resource.Id.checkBoxBioToxin);//checkbox bio toxin
            CheckBox checkAscerbic = FindViewById<CheckBox>(Resource.Id.checkBoxAscerbic);//checkbox ascerbic
            TextView text_view_FavoriteKibble = FindViewById<TextView>(Resource.Id.textViewFavoriteKibble);
            TextView text_view_producesKibble = FindViewById<TextView>(Resource.Id.textViewproducesKibble);
            TextView textViewAddRemoveFood = FindViewById<TextView>(Resource.Id.textViewAddRemoveFood);
            TextView text_view_hatchmulti = FindViewById<TextView>(Resource.Id.hatchmultitext);//hatch multi
            TextView text_view_maturemulti = FindViewById<TextView>(Resource.Id.maturemultitext);//mature multi
            ImageView imageViewCarryable = FindViewById<ImageView>(Resource.Id.imageViewCarryable);//carryable bild
            ImageView imageViewEngrams = FindViewById<ImageView>(Resource.Id.imageViewEngrams);//engrams bild
            ImageView imageViewMap = FindViewById<ImageView>(Resource.Id.imageViewMap);//map bild
            ImageView imageViewConsole = FindViewById<ImageView>(Resource.Id.imageViewConsole);//konsolen bild
            ImageView imageViewPatchnotes = FindViewById<ImageView>(Resource.Id.imageViewPatchnotes);//patchnotes bild
            // The five overview images are reassigned on every language change. These drawables
            // are the same for all languages.
            imageViewCarryable.SetImageResource(Resource.Drawable.carryable);
            imageViewEngrams.SetImageResource(Resource.Drawable.contracts_etc);
            imageViewMap.SetImageResource(Resource.Drawable.map);
            imageViewConsole.SetImageResource(Resource.Drawable.consolen);
            imageViewPatchnotes.SetImageResource(Resource.Drawable.patchnotes);
            TextView text_view_Carryable = FindViewById<TextView>(Resource.Id.textViewCarryable);
            Button button_Wiki = FindViewById<Button>(Resource.Id.buttonWiki);//wiki
            TextView PluginShop = FindViewById<TextView>(Resource.Id.textViewShop);
            TextView text_view_Gathering = FindViewById<TextView>(Resource.Id.textViewGathering);
            TextView textViewAlarm = FindViewById<TextView>(Resource.Id.Alarm);
            TextView textViewAlarmMin = FindViewById<TextView>(Resource.Id.AlarmMin);
            Button buttonAlarmSet = FindViewById<Button>(Resource.Id.btnAlarmStarve);
            TextView textViewAlarmNarcotic = FindViewById<TextView>(Resource.Id.AlarmNarcotic);
            TextView textViewAlarmMinNarcotic = FindViewById<TextView>(Resource.Id.AlarmMinNarcotic);
            Button buttonAlarmSetNarcotic = FindViewById<Button>(Resource.Id.btnAlarmNarco);
            Button buttonTimerStart = FindViewById<Button>(Resource.Id.btnTimerStart);//startbutton wachkoma
            Button buttonTimerStop = FindViewById<Button>(Resource.Id.btnTimerStop);//stopbutton
            Button buttonStarveTimerStart = FindViewById<Button>(Resource.Id.btnStarveTimerStart);//starvestart
            Button buttonStarveTimerStop = FindViewById<Button>(Resource.Id.btnStarveTimerStop);//starvestop
            Button buttontrdpartbreeding = FindViewById<Button>(Resource.Id.buttonsovienbreeding);
            CheckBox checkBoxSinglePlayer = FindViewById<CheckBox>(Resource.Id.checkBoxSinglePlayer);//switch
            CheckBox checkBoxMobile = FindViewById<CheckBox>(Resource.Id.checkBoxMobile);
            CheckBox checkBoxSwitchConsole = FindViewById<CheckBox>(Resource.Id.checkBoxSwitch);
            TextView textViewTamingBoost = FindViewById<TextView>(Resource.Id.textViewTamingBoost);
            CheckBox checkBoxtorporx = FindViewById<CheckBox>(Resource.Id.checkBoxtorporx);
            CheckBox checkBoxdinonametranslate = FindViewById<CheckBox>(Resource.Id.checkBoxdinonametranslate);
            // From here each view gets the string of the same name from `lang`. The two alarm rows
            // and the two timer rows reuse one pair of strings (`Alarm`/`AlarmMin`,
            // `Start`/`Stop`).
            Level_Text.Text = lang.LevelText;
            Dino_Choice.Text = lang.DinoChoice;
            text_view_foodrate.Text = lang.textViewfoodrate;
            text_view_tamingmulti.Text = lang.textViewtamingmulti;
            text_view_knock.Text = lang.textViewKnock;
            text_view_weapon.Text = lang.textViewWeapon;
            text_view_melee.Text = lang.textViewMelee;
            text_view_CurrentTorpor.Text = lang.textViewCurrentTorpor;
            button_nacro_give.Text = lang.buttonGiveNacro;
            text_view_narco_give.Text = lang.textViewNarcoGive;
            text_view_TargetFood.Text = lang.textViewTargetFood;
            text_view_StarvedIn.Text = lang.textViewStarvedIn;
            text_view_CurrentFood.Text = lang.textViewCurrentFood;
            text_view_MaxFood.Text = lang.textViewMaxFood;
            checkNarcotic.Text = lang.checkBoxNarcotic;
            checkBioToxin.Text = lang.checkBoxBioToxin;
            checkAscerbic.Text = lang.checkBoxAscerbic;
            text_view_FavoriteKibble.Text = lang.textViewFavoriteKibble;
            text_view_producesKibble.Text = lang.textViewproducesKibble;
            textViewAddRemoveFood.Text = lang.textViewAddRemoveFood;
            text_view_hatchmulti.Text = lang.hatchmultitext;
            text_view_maturemulti.Text = lang.maturemultitext;
            text_view_Carryable.Text = lang.textViewCarryable;
            text_view_Gathering.Text = lang.textViewGathering;
            checkBoxdinonametranslate.Text = lang.dinonametranslate;
            textViewAlarm.Text = lang.Alarm;
            textViewAlarmMin.Text = lang.AlarmMin;
            buttonAlarmSet.Text = lang.AlarmSet;
            textViewAlarmNarcotic.Text = lang.Alarm;
            textViewAlarmMinNarcotic.Text = lang.AlarmMin;
            buttonAlarmSetNarcotic.Text = lang.AlarmSet;
            buttonTimerStart.Text = lang.Start;
            buttonTimerStop.Text = lang.Stop;
            buttonStarveTimerStart.Text = lang.Start;
            buttonStarveTimerStop.Text = lang.Stop;
            button_Wiki.Text = lang.buttonWiki;
            // Only the breeding word is translated; the "3rd party" prefix and "Tool" suffix stay
            // English in every language.
            buttontrdpartbreeding.Text = "3rd party " + lang.Breeding + " Tool";
            checkBoxSinglePlayer.Text = lang.Singleplayer;
            checkBoxMobile.Text = lang.Mobile;
            checkBoxSwitchConsole.Text = lang.SwitchConsole;
            checkBoxtorporx.Text = lang.torporx;
            textViewTamingBoost.Text = lang.TamingBoost;
            //Menu
            IMenuItem menuTaming = navigationView.Menu.GetItem(0);
            // Menu items are addressed by index 0 to 13, so this mapping only holds while the
            // navigation menu keeps exactly this item order. Inserting or moving an item in the
            // menu resource would put titles on the wrong entries. `Menu_Sprache` repeats the same
            // index mapping and must be kept in step.
            IMenuItem menuOverviews = navigationView.Menu.GetItem(1);
            IMenuItem menuDinoStats = navigationView.Menu.GetItem(2);
            IMenuItem buttontrdpartbreed = navigationView.Menu.GetItem(3);
            IMenuItem menuKibble = navigationView.Menu.GetItem(4);
            IMenuItem menuEngrams = navigationView.Menu.GetItem(5);
            IMenuItem menuMap = navigationView.Menu.GetItem(6);
            IMenuItem menuCommands = navigationView.Menu.GetItem(7);
            IMenuItem menuPatchnotes = navigationView.Menu.GetItem(8);
            IMenuItem menuMoreTools = navigationView.Menu.GetItem(9);
            IMenuItem menuProVersion = navigationView.Menu.GetItem(10);
            IMenuItem buttonRate = navigationView.Menu.GetItem(11);
            IMenuItem buttonPolicy = navigationView.Menu.GetItem(12);
            IMenuItem buttonUpdateConsent = navigationView.Menu.GetItem(13);
            IMenuItemExtensions.SetTitle(menuTaming, lang.Taming);
            IMenuItemExtensions.SetTitle(menuOverviews, lang.buttonCarryable);
            IMenuItemExtensions.SetTitle(menuDinoStats, lang.DinoStatsButton);
            IMenuItemExtensions.SetTitle(buttontrdpartbreed, lang.Breeding + " (3rd party)");
            IMenuItemExtensions.SetTitle(menuKibble, lang.buttonKibble);
            IMenuItemExtensions.SetTitle(menuEngrams, lang.Engrams);
            IMenuItemExtensions.SetTitle(menuMap, lang.ArkMap);
            IMenuItemExtensions.SetTitle(menuCommands, lang.Commands);
            IMenuItemExtensions.SetTitle(menuPatchnotes, lang.PatchNotes);
            IMenuItemExtensions.SetTitle(menuMoreTools, lang.MoreTools);
            // Items 10 to 13 get a green foreground span over their full length. Only the rate
            // entry is translated; the other three titles are fixed English text.
            var goProText = new SpannableString("GO Pro - AdFree");
            goProText.SetSpan(new ForegroundColorSpan(Color.Green), 0, goProText.Length(), 0);
            menuProVersion.SetTitle(goProText);
            var rateText = new SpannableString(lang.buttonRate);
            rateText.SetSpan(new ForegroundColorSpan(Color.Green), 0, rateText.Length(), 0);
            buttonRate.SetTitle(rateText);
            var privacyText = new SpannableString("Privacy & Terms");
            privacyText.SetSpan(new ForegroundColorSpan(Color.Green), 0, privacyText.Length(), 0);
            buttonPolicy.SetTitle(privacyText);
            var updateConsentText = new SpannableString("Update consent");
            updateConsentText.SetSpan(new ForegroundColorSpan(Color.Green), 0, updateConsentText.Length(), 0);

            // Unlike `Menu_Sprache`, this menu relabel has no try/catch, so any exception here
            // reaches the caller, which is the spinner selection handler.
            buttonUpdateConsent.SetTitle(updateConsentText);
        }//ende sprachenumschalten
        /// <summary>
        /// Fills the language spinner from `lang_array` and restores the saved position
        /// `LangPosition`. Any exception during setup is swallowed, leaving the spinner unwired.
        /// </summary>
        private void Spinner_Languages()
        {
            try
            {
                Spinner languages_spinner = FindViewById<Spinner>(Resource.Id.languages_spinner);
                // The handler is attached before the adapter and selection are set, so the
                // selection that `SetSelection` and the first layout produce reaches
                // `spinner_languages_ItemSelected`. That first event is the one the handler treats
                // as the start-up call through `firststart`.
                languages_spinner.ItemSelected += new EventHandler<AdapterView.ItemSelectedEventArgs>(spinner_languages_ItemSelected);
                // The spinner shows the raw entries of `lang_array`. These must be the exact codes
                // matched in the handler's switch (for example "de" or "pt-br"), or no flag or
                // index is set.
                var languages = new ArrayAdapter<string>(this, Android.Resource.Layout.SimpleSpinnerItem, lang_array);
                languages.SetDropDownViewResource(Android.Resource.Layout.SimpleSpinnerDropDownItem);
                languages_spinner.Adapter = languages;
                // `LangPosition` must be a valid index into `lang_array`; the handler stores the
                // chosen index back into it.
                languages_spinner.SetSelection(LangPosition);
            }
            catch (System.Exception)
            {

            }
        }
        /// <summary>
        /// Runs on every language selection. Order matters: the code string is stored, `lang` is
        /// switched, and only then is the screen relabelled, because `sprachen_switch` reads the
        /// already-switched strings.
        /// </summary>
        private void spinner_languages_ItemSelected(object sender, AdapterView.ItemSelectedEventArgs e)
        {
            // When the dino-name-translate checkbox is checked, dino names stay English whatever
            // the interface language is.
            CheckBox checkBoxdinonametranslate = FindViewById<CheckBox>(Resource.Id.checkBoxdinonametranslate);
            ImageView imageView = FindViewById<ImageView>(Resource.Id.imageViewFlag);
            var spinner = (Spinner)sender;
            // The selected entry is turned into a string with interpolation, so `toggleString`
            // holds the language code as shown in the spinner.
            string item = $"{spinner.GetItemAtPosition(e.Position)}";
            toggleString = item;

            //changelang
            lang.Language = toggleString;
            // `Languages_switch` is called after `Language` is set, so it sees the new code.
            lang.Languages_switch();
            sprachen_switch();
            //save current selected spinner
            LangPosition = e.Position;

            // Maps each code to a flag drawable and two indexes: en 1, de 0, es 2, fr 3, it 4, pl
            // 5, ru 6, pt-br 7, tr 8. `Foodnamelang` always follows the language.
            // `DinoArrayLangPosition` is forced to 1, the English slot, when the translate
            // checkbox is checked. For example, "ru" with the box checked gives `Foodnamelang` 6
            // and `DinoArrayLangPosition` 1. A code not listed leaves the flag and both indexes at
            // their previous values.
            switch (toggleString)
            {
                case "en":
                    imageView.SetImageResource(Resource.Drawable.gb);
                    Foodnamelang = 1;
                    // The checkbox is read only here, at selection time, so toggling it takes
                    // effect in this handler at the next language selection.
                    if (checkBoxdinonametranslate.Checked == false)
                    {
                        // For English both branches give 1, so the checkbox makes no difference
                        // here.
                        DinoArrayLangPosition = 1; //normal en sprache
                    }
                    else
                    {
                        DinoArrayLangPosition = 1; // setzte auf englisch
                    }
                    break;
                case "de":
                    imageView.SetImageResource(Resource.Drawable.de);
                    Foodnamelang = 0;
                    if (checkBoxdinonametranslate.Checked == false)
                    {
                        DinoArrayLangPosition = 0; //normal de sprache
                    }
                    else
                    {
                        DinoArrayLangPosition = 1; // setzte auf englisch
                    }
                    break;
                case "ru":
                    imageView.SetImageResource(Resource.Drawable.ru);
                    Foodnamelang = 6;
                    if (checkBoxdinonametranslate.Checked == false)
                    {
                        DinoArrayLangPosition = 6; //normal ru sprache
                    }
                    else
                    {
                        DinoArrayLangPosition = 1; // setzte auf englisch
                    }
                    break;
                case "es":
                    imageView.SetImageResource(Resource.Drawable.es);
                    Foodnamelang = 2;
                    if (checkBoxdinonametranslate.Checked == false)
                    {
                        DinoArrayLangPosition = 2; //normal es sprache
                    }
                    else
                    {
                        DinoArrayLangPosition = 1; // setzte auf englisch
                    }
                    break;
                case "fr":
                    imageView.SetImageResource(Resource.Drawable.fr);
                    Foodnamelang = 3;
                    if (checkBoxdinonametranslate.Checked == false)
                    {
                        DinoArrayLangPosition = 3; //normal fr sprache
                    }
                    else
                    {
                        DinoArrayLangPosition = 1; // setzte auf englisch
                    }
                    break;
                case "it":
                    imageView.SetImageResource(Resource.Drawable.it);
                    Foodnamelang = 4;
                    if (checkBoxdinonametranslate.Checked == false)
                    {
                        DinoArrayLangPosition = 4; //normal it sprache
                    }
                    else
                    {
                        DinoArrayLangPosition = 1; // setzte auf englisch
                    }
                    break;
                case "pl":
                    imageView.SetImageResource(Resource.Drawable.pl);
                    Foodnamelang = 5;
                    if (checkBoxdinonametranslate.Checked == false)
                    {
                        DinoArrayLangPosition = 5; //normal pl sprache
                    }
                    else
                    {
                        DinoArrayLangPosition = 1; // setzte auf englisch
                    }
                    break;
                case "pt-br":
                    imageView.SetImageResource(Resource.Drawable.br);
                    Foodnamelang = 7;
                    if (checkBoxdinonametranslate.Checked == false)
                    {
                        DinoArrayLangPosition = 7; //normal brazil sprache
                    }
                    else
                    {
                        DinoArrayLangPosition = 1; // setzte auf englisch
                    }
                    break;
                case "tr":
                    imageView.SetImageResource(Resource.Drawable.tr);
                    Foodnamelang = 8;
                    if (checkBoxdinonametranslate.Checked == false)
                    {
                        DinoArrayLangPosition = 8; //normal turkish sprache
                    }
                    else
                    {
                        DinoArrayLangPosition = 1; // setzte auf englisch
                    }
                    break;
            }

            // These two fields only record the new code and that a change happened; this file does
            // not read them again.
            messageofthedaylang = toggleString;
            langwaschange = true;

            // The first selection event comes from start-up setup, so the dino data is reloaded
            // only on later changes. `firststart` is cleared afterwards, so every later selection
            // reloads.
            if (!firststart)
            {
                DinoArray_NeuEinlesen();
            }
            firststart = false;
        }
        /// <summary>
        /// Menüeinträge betextieren bei Wechsel
        /// </summary>
        public void Menu_Sprache()
        {
            // Same positional menu relabel as in `sprachen_switch`, but guarded. If an item index
            // is missing or a string is null, the exception stops the relabel partway, is
            // swallowed, and the remaining titles keep their old text.
            try
            {
                IMenuItem menuTaming = navigationView.Menu.GetItem(0);
                IMenuItem menuOverviews = navigationView.Menu.GetItem(1);
                IMenuItem menuDinoStats = navigationView.Menu.GetItem(2);
                IMenuItem buttontrdpartbreed = navigationView.Menu.GetItem(3);
                IMenuItem menuKibble = navigationView.Menu.GetItem(4);
                IMenuItem menuEngrams = navigationView.Menu.GetItem(5);
                IMenuItem menuMap = navigationView.Menu.GetItem(6);
                IMenuItem menuCommands = navigationView.Menu.GetItem(7);
                IMenuItem menuPatchnotes = navigationView.Menu.GetItem(8);
                IMenuItem menuMoreTools = navigationView.Menu.GetItem(9);
                IMenuItem menuProVersion = navigationView.Menu.GetItem(10);
                IMenuItem buttonRate = navigationView.Menu.GetItem(11);
                IMenuItem buttonPolicy = navigationView.Menu.GetItem(12);
                IMenuItem buttonUpdateConsent = navigationView.Menu.GetItem(13);
                IMenuItemExtensions.SetTitle(menuTaming, lang.Taming);
                IMenuItemExtensions.SetTitle(menuOverviews, lang.buttonCarryable);
                IMenuItemExtensions.SetTitle(menuDinoStats, lang.DinoStatsButton);
                IMenuItemExtensions.SetTitle(buttontrdpartbreed, lang.Breeding + " (3rd party)");
                IMenuItemExtensions.SetTitle(menuKibble, lang.buttonKibble);
                IMenuItemExtensions.SetTitle(menuEngrams, lang.Engrams);
                IMenuItemExtensions.SetTitle(menuMap, lang.ArkMap);
                IMenuItemExtensions.SetTitle(menuCommands, lang.Commands);
                IMenuItemExtensions.SetTitle(menuPatchnotes, lang.PatchNotes);
                IMenuItemExtensions.SetTitle(menuMoreTools, lang.MoreTools);
                // The same four green full-length spans as in `sprachen_switch`. Only `buttonRate`
                // uses a translated string.
                var goProText = new SpannableString("GO Pro - AdFree");
                goProText.SetSpan(new ForegroundColorSpan(Color.Green), 0, goProText.Length(), 0);
                menuProVersion.SetTitle(goProText);
                var rateText = new SpannableString(lang.buttonRate);
                rateText.SetSpan(new ForegroundColorSpan(Color.Green), 0, rateText.Length(), 0);
                buttonRate.SetTitle(rateText);
                var privacyText = new SpannableString("Privacy & Terms");
                privacyText.SetSpan(new ForegroundColorSpan(Color.Green), 0, privacyText.Length(), 0);
                buttonPolicy.SetTitle(privacyText);
                var updateConsentText = new SpannableString("Update consent");
                updateConsentText.SetSpan(new ForegroundColorSpan(Color.Green), 0, updateConsentText.Length(), 0);
                buttonUpdateConsent.SetTitle(updateConsentText);
            }
            catch (System.Exception)
            {
            }
        }
        //------------------------------------------------btn----------------------
        /// <summary>
        /// Btn Click / Food Timer
        /// </summary>
        [Java.Interop.Export("btnStarveTimerStartClick")]
        public void btnStarveTimerStartClick(View v)
        {
            // Both food fields are read as doubles; the target field is looked up here as an
            // `EditText`, but only to move focus to it.
            var edit_text_time_current_food = FindViewById<EditText>(Resource.Id.editTextCurrentFood);//current food
            var edit_text_time_total_food = FindViewById<EditText>(Resource.Id.editTextMaxFood);//total food
            var cool_bar = FindViewById<NumberProgressBar>(Resource.Id.progressBarStarve);//cool Bar
            var text_view_time_target_food = FindViewById<EditText>(Resource.Id.editTextFoodTarget);//food Target

            // Starts only when current and max food are both filled in and the starve timer is not
            // already running. This prevents a second timer from being stacked onto
            // `OnTimeEvent2`.
            if ((edit_text_time_current_food.Text != "") && (edit_text_time_total_food.Text != "") && (Timerstarted2 == false))
            {
                newMaxFood = Convert.ToDouble(edit_text_time_total_food.Text);
                newCurrentFood = Convert.ToDouble(edit_text_time_current_food.Text);

                //nach 1sek jede x sec erstes mal
                timer2 = new Timer { Interval = 1 * 1000 };
                // `System.Timers.Timer` raises `Elapsed` on a thread-pool thread, so
                // `OnTimeEvent2` runs off the UI thread every second. The first tick comes after
                // one second.
                timer2.Elapsed += OnTimeEvent2;
                timer2.Enabled = true;
                timer2.Start();
                // `Timerstarted2` is the guard that the stop button and the start condition both
                // check; it is set only after the timer is running.
                Timerstarted2 = true;

                //wenn food schon weniger wird
                newFoodTarget = newMaxFood - newTotalFood;

                // The bar maximum depends on `newFoodTarget = newMaxFood - newTotalFood`. For
                // example, with max 3000 and total 2000 the target is 1000, so the bar max becomes
                // 3000 - 1000 = 2000. With total 3500 the target is -500, and the bar max falls
                // back to the full 3000. `Convert.ToInt32` rounds each double to the nearest
                // integer, with halves going to the even neighbour.
                if (newFoodTarget < 0)
                {
                    cool_bar.Max = Convert.ToInt32(newMaxFood);
                    FeedTime = true;
                }
                else
                {

                    // `FeedTime` is set in both branches, so starting the timer always sets it.
                    cool_bar.Max = Convert.ToInt32(newMaxFood) - Convert.ToInt32(newFoodTarget);
                    FeedTime = true;
                }

                //focus
                try
                {
                    // A focus failure is swallowed so that the keyboard is still hidden below.
                    text_view_time_target_food.RequestFocus();//naechstes feld focus
                }
                catch (System.Exception)
                {
                }

                // The start button is looked up only for its window token, which the keyboard-hide
                // call needs; hiding uses no flags.
                var button_time_starve_start = FindViewById<Button>(Resource.Id.btnStarveTimerStart);//startbutton (für tastatur gedöns)

                //ausblenden
                ((InputMethodManager)this.GetSystemService(Context.InputMethodService)).HideSoftInputFromWindow(button_time_starve_start.WindowToken, HideSoftInputFlags.None);
            }
        }

        /// <summary>
        /// Btn Click / Food Timer Stop
        /// </summary>
        [Java.Interop.Export("btnStarveTimerStopClick")]
        public void btnStarveTimerStopClick(View v)
        {
            // Apart from the `Timerstarted2` check, only `timer2` and the alarm button are
            // touched; the fields looked up here are not changed.
            var edit_text_time_current_food = FindViewById<EditText>(Resource.Id.editTextCurrentFood);//current food
            var edit_text_time_total_food = FindViewById<EditText>(Resource.Id.editTextMaxFood);//total food
            var text_view_time_target_food = FindViewById<TextView>(Resource.Id.textViewTargetFood);//food Target
            var text_view_time_starved_in = FindViewById<TextView>(Resource.Id.textViewStarvedIn);
            var cool_bar = FindViewById<NumberProgressBar>(Resource.Id.progressBarStarve);//cool Bar

            // Stopping only halts the timer and disarms the alarm (its button no longer looks
            // armed). The entered food values and the bar are left as they are, so a restart reads
            // the fields again.
            if (Timerstarted2 == true)
            {
                // The same `Timer` object is stopped but not disposed. The next start creates a
                // new instance and subscribes `OnTimeEvent2` to it.
                timer2.Stop();
                Timerstarted2 = false;

                AlarmStarveStart = false;
                FindViewById<Button>(Resource.Id.btnAlarmStarve).SetTextColor(Color.White);
            }
        }

        /// <summary>
        /// Btn Click Nacrotimer
        /// </summary>
        [Java.Interop.Export("btnTimerStartClick")]
        public void btnTimerStartClick(View v)
        {
            // The current torpor field is the single required input for the narcotic timer.
            var edit_text_time_torpor = FindViewById<EditText>(Resource.Id.editTextCurrentTorpor);//maxtorpor

            // Three preconditions: torpor is filled in, this timer is not already running, and
            // `TimerNotAllow` is false. If any fails, the click does nothing.
            if ((edit_text_time_torpor.Text != "") && (Timerstarted == false) && (!TimerNotAllow))
            {
                newtoporges = Convert.ToDouble(edit_text_time_torpor.Text);
                //nach 1sek jede x sec erstes mal
                timer1 = new Timer { Interval = 1 * 1000 };
                // `OnTimeEvent` fires every second on a thread-pool thread, starting one second
                // after start.
                timer1.Elapsed += OnTimeEvent;
                timer1.Enabled = true;
                timer1.Start();
                Timerstarted = true;
                // Clearing `GiveNacrosBool` means no earlier give-narcotic click counts for the
                // new run until `btnGiveNacroClick` sets it again.
                GiveNacrosBool = false;
                //focus
                try
                {
                    // Focus moves to the amount field used by `btnGiveNacroClick`. A failure is
                    // ignored so the keyboard is still hidden.
                    var text_view_give_nacro = FindViewById<EditText>(Resource.Id.editTextGiveNacro);
                    text_view_give_nacro.RequestFocus();//naechstes feld focus
                }
                catch (System.Exception)
                {
                }
                // The button is used only for its window token when hiding the soft keyboard.
                var button_nacro_start = FindViewById<Button>(Resource.Id.btnTimerStart);//startbutton (für tastatur gedöns)

                //ausblenden
                ((InputMethodManager)this.GetSystemService(Context.InputMethodService)).HideSoftInputFromWindow(button_nacro_start.WindowToken, HideSoftInputFlags.None);
            }
        }
        /// <summary>
        /// Btn Click Nacrotimer Stop
        /// </summary>
        [Java.Interop.Export("btnTimerStopClick")]
        public void btnTimerStopClick(View v)
        {
            // Stopping restores the display to the saved comparison values rather than clearing
            // it, and resets every accumulator the tick and give handlers use.
            var text_view_time_tdmn = FindViewById<TextView>(Resource.Id.textViewBufferTimer);//TimeTillDeathMinutesNarcotic
            var text_view_time_tor = FindViewById<TextView>(Resource.Id.textViewNarcoGiveMax);//TimeTillDeathMinutesNarcotic2
            var edit_text_time_torpor = FindViewById<EditText>(Resource.Id.editTextCurrentTorpor);//maxtorpor
            var edit_text_up_to_percent = FindViewById<EditText>(Resource.Id.editTextGiveNacro);//upto
            var cool_bar = FindViewById<NumberProgressBar>(Resource.Id.progressBarNarco);//cool Bar

            // Requires the torpor field to be non-empty as well as the timer running. With an
            // empty field, a running timer is not stopped.
            if ((edit_text_time_torpor.Text != "") && (Timerstarted == true))
            {
                // `timer1` is stopped but kept; the next start replaces it with a new instance.
                timer1.Stop();
                //percentbar ist blöd, percent back
                text_view_time_tor.Text = (MaxNacros) + "0";

                // The give-amount field is reset to the text "0", which is still non-empty, so
                // `btnGiveNacroClick` would see it as filled.
                edit_text_up_to_percent.Text = ("0");//up to

                // Torpor, buffer text and bar are refilled from `newtoporgesvergleich` and
                // `newbuffervergleich`, which this file never assigns, so they hold whatever the
                // other handlers last stored.
                edit_text_time_torpor.Text = (newtoporgesvergleich).ToString();//torpor

                text_view_time_tdmn.Text = lang.BufferText + newbuffervergleich;//tdmn
                // Max and progress are set to the same value, so the bar shows full after a stop.
                cool_bar.Max = Convert.ToInt32(newtoporgesvergleich);
                cool_bar.Progress = Convert.ToInt32(newtoporgesvergleich);


                //give formuln resetten
                GiveNacro = 0;
                // The give fields come in pairs per item kind: the odd-numbered one holds the last
                // single entry and the even-numbered one the running total. All are zeroed so that
                // totals from the previous run do not carry over.
                GiveNacro2 = 0;
                GiveNacro3 = 0;
                GiveNacro4 = 0;
                GiveNacro5 = 0;
                GiveNacro6 = 0;
                GiveNacro7 = 0;
                GiveNacro8 = 0;
                // The four counters restart at 1, not 0, unlike the other accumulators reset here.
                count = 1;
                count2 = 1;
                count3 = 1;
                count4 = 1;
                // One supplied-torpor sum per item kind, plus `suppliedmaxtorpor`, all returned to
                // zero.
                suppliedtorpor = 0;
                suppliedtorpor2 = 0;
                suppliedtorpor3 = 0;
                suppliedtorpor4 = 0;
                suppliedmaxtorpor = 0;

                // Both flags are cleared together, so a give click after stop is ignored by the
                // `Timerstarted` check.
                Timerstarted = false;
                GiveNacrosBool = false;

                // The wait, overmax and mix flags come in four slots, one per item kind, matching
                // the four branches of `btnGiveNacroClick`; every slot is cleared.
                wait1 = false;
                wait2 = false;
                wait3 = false;
                wait4 = false;
                overmax = false;
                overmax2 = false;
                overmax3 = false;
                overmax4 = false;
                MixFlag1 = false;
                MixFlag2 = false;
                MixFlag3 = false;
                MixFlag4 = false;

                // The narcotic alarm is disarmed and its button reset to white, the same as the
                // starve stop does for its alarm.
                AlarmNarcoStart = false;
                FindViewById<Button>(Resource.Id.btnAlarmNarco).SetTextColor(Color.White);
            }
        }
        /// <summary>
        /// Btn Click give Nacro
        /// </summary>
        [Java.Interop.Export("btnGiveNacroClick")]
        public void btnGiveNacroClick(View v)
        {
            // Records an amount given while the narcotic timer runs. The three checkboxes choose
            // which item kind it counts as.
            var edit_text_give_nacro = FindViewById<EditText>(Resource.Id.editTextGiveNacro);//gegeben
            CheckBox cNarcotics = FindViewById<CheckBox>(Resource.Id.checkBoxNarcotic);//checkbox Narco
            CheckBox cBio = FindViewById<CheckBox>(Resource.Id.checkBoxBioToxin);//checkbox bio
            CheckBox cAscerbic = FindViewById<CheckBox>(Resource.Id.checkBoxAscerbic);//checkbox ascerbic

            // Ignored unless an amount is entered and the narcotic timer is running.
            if ((edit_text_give_nacro.Text != "") && (Timerstarted == true))
            {
                // A non-integer or overflowing amount makes `Convert.ToInt32` throw; the exception
                // is swallowed and nothing is recorded.
                try
                {
                    // Narcotic only: the amount is stored in `GiveNacro3`, added to `GiveNacro4`,
                    // and adds 3 torpor per unit to `suppliedtorpor2`. For example, 5 adds 15.
                    // `MixFlag2` marks that this kind was used.
                    if (cNarcotics.Checked && !cBio.Checked && !cAscerbic.Checked)
                    {
                        GiveNacro3 = Convert.ToInt32(edit_text_give_nacro.Text);
                        GiveNacro4 += GiveNacro3;
                        suppliedtorpor2 += GiveNacro3 * 3;
                        GiveNacrosBool = true;
                        MixFlag2 = true;
                    }
                    else if (!cNarcotics.Checked && !cBio.Checked && !cAscerbic.Checked)
                    {
                        // No box checked: this kind adds 8 per unit to `suppliedtorpor`, so 5
                        // units add 40. It fills slot 1 and sets `MixFlag1`.
                        GiveNacro = Convert.ToInt32(edit_text_give_nacro.Text);
                        GiveNacro2 += GiveNacro;
                        suppliedtorpor += GiveNacro * 8;
                        GiveNacrosBool = true;
                        MixFlag1 = true;
                    }
                    else if (!cNarcotics.Checked && cBio.Checked && !cAscerbic.Checked)
                    {
                        // Bio toxin only: this kind adds 16 per unit to `suppliedtorpor3`, so 5
                        // units add 80, and sets `MixFlag3`.
                        GiveNacro5 = Convert.ToInt32(edit_text_give_nacro.Text);
                        GiveNacro6 += GiveNacro5;
                        suppliedtorpor3 += GiveNacro5 * 16;
                        GiveNacrosBool = true;
                        MixFlag3 = true;
                    }
                    else if (!cNarcotics.Checked && !cBio.Checked && cAscerbic.Checked)
                    {
                        // Ascerbic only: this kind adds 2 per unit to `suppliedtorpor4` and sets
                        // `MixFlag4`. Any combination of two or more checked boxes matches no
                        // branch, and the click records nothing.
                        GiveNacro7 = Convert.ToInt32(edit_text_give_nacro.Text);
                        GiveNacro8 += GiveNacro7;
                        suppliedtorpor4 += GiveNacro7 * 2;
                        GiveNacrosBool = true;
                        MixFlag4 = true;
                    }
                }
                catch (System.Exception)
                {
                }
            }
        }
        //---------------------------button food kalkulator------------------------
        [Java.Interop.Export("btnFood1")]
        public void btnKibble(View v)
        {
            // The exported name `btnFood1` to `btnFood8` is what the layout's click attribute
            // binds to, not the C# method name. Each button sets its `foodtop` value (1 to 8) and
            // `customcalc` before `Berechnungen` runs, then calls `food_verstecken`.
            foodtop = 1; customcalc = true; Berechnungen(); food_verstecken();
        }
        [Java.Interop.Export("btnFood2")]
        public void SelectMejobberry(View v)
        {
            // Same pattern with `foodtop` 2.
            foodtop = 2; customcalc = true; Berechnungen(); food_verstecken();
        }
        [Java.Interop.Export("btnFood3")]
        public void btnFleisch(View v)
        {
            // Same pattern with `foodtop` 3.
            foodtop = 3; customcalc = true; Berechnungen(); food_verstecken();
        }
        [Java.Interop.Export("btnFood4")]
        public void btnberries(View v)
        {
            // Same pattern with `foodtop` 4.
            foodtop = 4; customcalc = true; Berechnungen(); food_verstecken();
        }
        [Java.Interop.Export("btnFood5")]
        public void btnprimefish(View v)
        {
            // Same pattern with `foodtop` 5.
            foodtop = 5; customcalc = true; Berechnungen(); food_verstecken();
        }
        [Java.Interop.Export("btnFood6")]
        public void SelectRawFish(View v)
        {
            // Same pattern with `foodtop` 6.
            foodtop = 6; customcalc = true; Berechnungen(); food_verstecken();
        }
        [Java.Interop.Export("btnFood7")]
        public void btnrawmutton(View v)
        {
            // Same pattern with `foodtop` 7.
            foodtop = 7; customcalc = true; Berechnungen(); food_verstecken();
        }
        [Java.Interop.Export("btnFood8")]
        public void btncookedlamb(View v)
        {
            // Same pattern with `foodtop` 8, the highest value these buttons set.
            foodtop = 8; customcalc = true; Berechnungen(); food_verstecken();
        }
        //---------------------------ende button food kalkulator------------------------
        //---------------------------control auf ein/ausblenden------------------------
        [Java.Interop.Export("btnSummary")]
        public void btnSummary(View v)
        {
            TextView textViewText = FindViewById<TextView>(Resource.Id.textViewBuffer);
            // Flips `hide` and reruns `Berechnungen` in both branches, so the recalculation sees
            // the new value whichever way it was toggled.
            if (hide == false) { hide = true; Berechnungen(); } else { hide = false; Berechnungen(); }
        }//function btnSummary
        [Java.Interop.Export("btnNarcoticsTimer")]
        public void btnNarcoticsTimer(View v)
        {
            TextView textViewNarc = FindViewById<TextView>(Resource.Id.textViewTimeTillDeathMinutesNarcotic);
            // Flips `hideNarco`; the branch order differs from `btnSummary`, but the effect is
            // still a plain toggle followed by `Berechnungen`.
            if (hideNarco == true) { hideNarco = false; Berechnungen(); } else { hideNarco = true; Berechnungen(); }
        }//function btnNarcoticsTimer
        [Java.Interop.Export("btnStarveTimer")]
        public void btnStarveTimer(View v)
        {
            TextView textViewStarve = FindViewById<TextView>(Resource.Id.textViewStarveTimer);
            // Toggles `hideStarve`, then recalculates.
            if (hideStarve == true) { hideStarve = false; Berechnungen(); } else { hideStarve = true; Berechnungen(); }
        }//function btnStarveTimer
        [Java.Interop.Export("btnKibbleRezepte")]
        public void btnKibbleRezepte(View v)
        {
            TextView textViewKibbleRecipes = FindViewById<TextView>(Resource.Id.textViewKibbleRecipes);
            // Toggles `hideKibble`, then recalculates.
            if (hideKibble == false) { hideKibble = true; Berechnungen(); } else { hideKibble = false; Berechnungen(); }
        }//function btnKibbleRezepte
        [Java.Interop.Export("btnSaddle")]
        public void btnSaddle(View v)
        {
            TextView textViewSaddle = FindViewById<TextView>(Resource.Id.textViewSaddle);
            // Toggles `hideSaddle`, then recalculates.
            if (hideSaddle == true) { hideSaddle = false; Berechnungen(); } else { hideSaddle = true; Berechnungen(); }
        }//function btnSaddle
        [Java.Interop.Export("btnBreeding")]
        public void btnBreeding(View v)
        {
            TextView textViewBreeding = FindViewById<TextView>(Resource.Id.textViewtimesofbreeding);
            // Toggles `hideBreeding`, then recalculates.
            if (hideBreeding == true) { hideBreeding = false; Berechnungen(); } else { hideBreeding = true; Berechnungen(); }
        }//function btnBreeding
        [Java.Interop.Export("btnTamingSettings")]
        public void btnTamingSettings(View v)
        {
            TextView textViewTamingSettings = FindViewById<TextView>(Resource.Id.textViewTamingSettings);
            // Toggles `TamingSettings`, then recalculates, as the other section buttons do.
            if (TamingSettings == true) { TamingSettings = false; Berechnungen(); } else { TamingSettings = true; Berechnungen(); }
        }//function btnTamingSettings
    }//endclass
}//endfile
