/*
 * Recalculates results as the user types into the activity's input fields or toggles its option
 * checkboxes. Every EditText looked up here gets an Enter-key handler that hides the soft
 * keyboard. The numeric fields also get TextChanged handlers that call breeding or Berechnungen,
 * often after setting startfoodswitcher to true. The Single, Mobile and Switch checkboxes act as a
 * group: checking one unchecks the others, which fires their handlers and resets the multiplier
 * fields, so one tap can cause several recalculations. The method must run after the layout
 * holding these ids is set, and each call adds another full set of handlers because every
 * subscription uses +=.
 */
using System;
using Android.Content;
using Android.Views;
using Android.Views.InputMethods;
using Android.Widget;
using AndroidX.AppCompat.App;

namespace ArkCalc
{
    public partial class MainActivity : AppCompatActivity
    {
        /// <summary>
        /// Views are found by resource id. If the current layout lacks one of these ids,
        /// FindViewById returns null and the subscription on the next line throws.
        /// </summary>
        public void ChangeLooker()
        {
            #region TextchangedWatcher
            EditText editTexthatchmulti = FindViewById<EditText>(Resource.Id.editTexthatchmulti);
            // The same key handler is repeated for every field below. Handled starts as false so
            // ordinary keys still reach the field. Only the key-down of Enter is consumed, after
            // the keyboard is hidden.
            editTexthatchmulti.KeyPress += delegate (object sender, View.KeyEventArgs e)
            {
                e.Handled = false;
                if (e.Event.Action == KeyEventActions.Down && e.KeyCode == Keycode.Enter)
                {
                    // HideSoftInputFromWindow needs the window token of a view in the focused
                    // window. Flags 0 puts no condition on how the keyboard was opened, so it is
                    // hidden in every case.
                    InputMethodManager imm = (InputMethodManager)GetSystemService(Context.InputMethodService); imm.HideSoftInputFromWindow(editTexthatchmulti.WindowToken, 0);
                    // Marking the event handled stops the field from acting on the Enter key
                    // itself.
                    e.Handled = true;
                }
            };
            editTexthatchmulti.TextChanged += delegate
            {
                try
                {
                    // Skips recalculation for empty text and for the partial values a user passes
                    // through while typing a decimal. Entering 0.5 produces "0", then "0." and
                    // then "0.5", and only the last one reaches breeding. Both comma and dot are
                    // listed so either decimal separator is covered.
                    if (editTexthatchmulti.Text != "" && editTexthatchmulti.Text != "0" && editTexthatchmulti.Text != "0," && editTexthatchmulti.Text != "0.")
                    {
                        breeding();
                    }
                }
                catch (Exception)
                {
                    // Any exception from the recalculation replaces the text with 1. Setting Text
                    // raises TextChanged again, so breeding runs once more with that value.
                    editTexthatchmulti.Text = "1";
                }
            };

            EditText editTextmaturemulti = FindViewById<EditText>(Resource.Id.editTextmaturemulti);
            editTextmaturemulti.KeyPress += delegate (object sender, View.KeyEventArgs e)
            {
                e.Handled = false;
                if (e.Event.Action == KeyEventActions.Down && e.KeyCode == Keycode.Enter)
                {
                    InputMethodManager imm = (InputMethodManager)GetSystemService(Context.InputMethodService); imm.HideSoftInputFromWindow(editTextmaturemulti.WindowToken, 0);
                    e.Handled = true;
                }
            };
            editTextmaturemulti.TextChanged += delegate
            {
                try
                {
                    // Same guard as the hatch field: empty text, 0, and 0 followed by a comma or
                    // dot are ignored until a usable value is typed.
                    if (editTextmaturemulti.Text != "" && editTextmaturemulti.Text != "0" && editTextmaturemulti.Text != "0," && editTextmaturemulti.Text != "0.")
                    {
                        breeding();
                    }
                }
                catch (Exception)
                {
                    // The fallback of 1 passes the guard when TextChanged fires again, so breeding
                    // reruns with it.
                    editTextmaturemulti.Text = "1";
                }
            };


            EditText lvlenter = FindViewById<EditText>(Resource.Id.lvlenter);
            lvlenter.KeyPress += delegate (object sender, View.KeyEventArgs e)
            {
                e.Handled = false;
                if (e.Event.Action == KeyEventActions.Down && e.KeyCode == Keycode.Enter)
                {
                    InputMethodManager imm = (InputMethodManager)GetSystemService(Context.InputMethodService); imm.HideSoftInputFromWindow(lvlenter.WindowToken, 0);
                    e.Handled = true;
                }
            };
            lvlenter.TextChanged += delegate
            {
                try
                {
                    // Only empty text is skipped here, unlike the multiplier fields, so a level of
                    // 0 still triggers Berechnungen.
                    if (lvlenter.Text != "")
                    {
                        // startfoodswitcher is set before Berechnungen, as in the taming, food
                        // rate and checkbox handlers. The two damage fields call Berechnungen
                        // without setting it.
                        startfoodswitcher = true;
                        Berechnungen();

                        // Within this method, only the level handler rewrites the XP text. Other
                        // fields and the checkboxes recalculate without touching it.
                        TextView xp = FindViewById<TextView>(Resource.Id.xptextview);
                        try
                        {
                            // Evaluated left to right, after Berechnungen has run, so lvlsave
                            // holds whatever value that call left. Example: with XP_json 100,
                            // EvoTamingMulti 1 and lvlsave 150, the result is 100*1/100*10*149 +
                            // 100*1 = 1490 + 100 = 1590. That number is appended after the
                            // lang.XPtext prefix.
                            xp.Text = string.Format(lang.XPtext + "{0}", XP_json * EvoTamingMulti / 100 * 10 * (lvlsave - 1) + XP_json * EvoTamingMulti);
                        }
                        catch (Exception)
                        {
                            // A failure while building the string shows Format Error instead of
                            // reaching the outer catch. One such failure is a FormatException,
                            // which a brace inside lang.XPtext would raise. As a result, the level
                            // text itself is not reset to 150.
                            xp.Text = "Format Error";
                        }
                    }
                }
                catch (Exception)
                {
                    // Resetting to 150 raises TextChanged again, so the calculation and the XP
                    // line rerun with that level.
                    lvlenter.Text = "150";
                }
            };

            EditText dmgenter = FindViewById<EditText>(Resource.Id.dmgenter);
            dmgenter.KeyPress += delegate (object sender, View.KeyEventArgs e)
            {
                e.Handled = false;
                if (e.Event.Action == KeyEventActions.Down && e.KeyCode == Keycode.Enter)
                {
                    InputMethodManager imm = (InputMethodManager)GetSystemService(Context.InputMethodService); imm.HideSoftInputFromWindow(dmgenter.WindowToken, 0);
                    e.Handled = true;
                }
            };
            dmgenter.TextChanged += delegate
            {
                try
                {
                    // Only empty text is skipped. Unlike the multiplier fields, 0 and partial
                    // decimals are passed on to Berechnungen.
                    if (dmgenter.Text != "")
                    {
                        Berechnungen();
                    }
                }
                catch (Exception)
                {
                    // A failed recalculation writes 100, which raises TextChanged again and
                    // retries with that value.
                    dmgenter.Text = "100";
                }

            };
            EditText meleedmgenter = FindViewById<EditText>(Resource.Id.meleedmgenter);
            meleedmgenter.KeyPress += delegate (object sender, View.KeyEventArgs e)
            {
                e.Handled = false;
                if (e.Event.Action == KeyEventActions.Down && e.KeyCode == Keycode.Enter)
                {
                    InputMethodManager imm = (InputMethodManager)GetSystemService(Context.InputMethodService); imm.HideSoftInputFromWindow(meleedmgenter.WindowToken, 0);
                    e.Handled = true;
                }
            };
            // Handled the same way as the damage field above, including the fallback of 100 when
            // Berechnungen throws.
            meleedmgenter.TextChanged += delegate
            {
                try
                {
                    if (meleedmgenter.Text != "")
                    {
                        Berechnungen();
                    }
                }
                catch (Exception)
                {
                    meleedmgenter.Text = "100";
                }
            };
            EditText tamingenter = FindViewById<EditText>(Resource.Id.tamingenter);
            tamingenter.KeyPress += delegate (object sender, View.KeyEventArgs e)
            {
                e.Handled = false;
                if (e.Event.Action == KeyEventActions.Down && e.KeyCode == Keycode.Enter)
                {
                    InputMethodManager imm = (InputMethodManager)GetSystemService(Context.InputMethodService); imm.HideSoftInputFromWindow(tamingenter.WindowToken, 0);
                    e.Handled = true;
                }
            };
            tamingenter.TextChanged += delegate
            {
                try
                {
                    // Same guard as the breeding multipliers: a usable number is needed before
                    // startfoodswitcher is set and Berechnungen runs.
                    if (tamingenter.Text != "" && tamingenter.Text != "0" && tamingenter.Text != "0," && tamingenter.Text != "0.")
                    {
                        startfoodswitcher = true;
                        Berechnungen();
                    }
                }
                catch (Exception)
                {
                    // Writing 1 raises TextChanged again. Since 1 passes the guard, the
                    // calculation reruns with it.
                    tamingenter.Text = "1";
                }
            };

            EditText foodrateenter = FindViewById<EditText>(Resource.Id.foodrateenter);
            foodrateenter.KeyPress += delegate (object sender, View.KeyEventArgs e)
            {
                e.Handled = false;
                if (e.Event.Action == KeyEventActions.Down && e.KeyCode == Keycode.Enter)
                {
                    InputMethodManager imm = (InputMethodManager)GetSystemService(Context.InputMethodService); imm.HideSoftInputFromWindow(foodrateenter.WindowToken, 0);
                    e.Handled = true;
                }
            };
            foodrateenter.TextChanged += delegate
            {
                try
                {
                    // Same guard and flag handling as the taming field. This field is also written
                    // to 1 by the platform checkboxes below, which runs this handler.
                    if (foodrateenter.Text != "" && foodrateenter.Text != "0" && foodrateenter.Text != "0," && foodrateenter.Text != "0.")
                    {
                        startfoodswitcher = true;
                        Berechnungen();
                    }
                }
                catch (Exception)
                {
                    // Falls back to 1, which raises TextChanged again and reruns the calculation.
                    foodrateenter.Text = "1";
                }

            };

            // The eight food fields get only the keyboard-hiding handler. Editing them starts no
            // recalculation in this method.
            EditText tb_food1 = FindViewById<EditText>(Resource.Id.tb_food1);
            tb_food1.KeyPress += delegate (object sender, View.KeyEventArgs e)
            {
                e.Handled = false;
                if (e.Event.Action == KeyEventActions.Down && e.KeyCode == Keycode.Enter)
                {
                    InputMethodManager imm = (InputMethodManager)GetSystemService(Context.InputMethodService); imm.HideSoftInputFromWindow(tb_food1.WindowToken, 0);
                    e.Handled = true;
                }
            };
            EditText tb_food2 = FindViewById<EditText>(Resource.Id.tb_food2);
            tb_food2.KeyPress += delegate (object sender, View.KeyEventArgs e)
            {
                e.Handled = false;
                if (e.Event.Action == KeyEventActions.Down && e.KeyCode == Keycode.Enter)
                {
                    InputMethodManager imm = (InputMethodManager)GetSystemService(Context.InputMethodService); imm.HideSoftInputFromWindow(tb_food2.WindowToken, 0);
                    e.Handled = true;
                }
            };
            EditText tb_food3 = FindViewById<EditText>(Resource.Id.tb_food3);
            tb_food3.KeyPress += delegate (object sender, View.KeyEventArgs e)
            {
                e.Handled = false;
                if (e.Event.Action == KeyEventActions.Down && e.KeyCode == Keycode.Enter)
                {
                    InputMethodManager imm = (InputMethodManager)GetSystemService(Context.InputMethodService); imm.HideSoftInputFromWindow(tb_food3.WindowToken, 0);
                    e.Handled = true;
                }
            };
            EditText tb_food4 = FindViewById<EditText>(Resource.Id.tb_food4);
            tb_food4.KeyPress += delegate (object sender, View.KeyEventArgs e)
            {
                e.Handled = false;
                if (e.Event.Action == KeyEventActions.Down && e.KeyCode == Keycode.Enter)
                {
                    InputMethodManager imm = (InputMethodManager)GetSystemService(Context.InputMethodService); imm.HideSoftInputFromWindow(tb_food4.WindowToken, 0);
                    e.Handled = true;
                }
            };
            EditText tb_food5 = FindViewById<EditText>(Resource.Id.tb_food5);
            tb_food5.KeyPress += delegate (object sender, View.KeyEventArgs e)
            {
                e.Handled = false;
                if (e.Event.Action == KeyEventActions.Down && e.KeyCode == Keycode.Enter)
                {
                    InputMethodManager imm = (InputMethodManager)GetSystemService(Context.InputMethodService); imm.HideSoftInputFromWindow(tb_food5.WindowToken, 0);
                    e.Handled = true;
                }
            };
            EditText tb_food6 = FindViewById<EditText>(Resource.Id.tb_food6);
            tb_food6.KeyPress += delegate (object sender, View.KeyEventArgs e)
            {
                e.Handled = false;
                if (e.Event.Action == KeyEventActions.Down && e.KeyCode == Keycode.Enter)
                {
                    InputMethodManager imm = (InputMethodManager)GetSystemService(Context.InputMethodService); imm.HideSoftInputFromWindow(tb_food6.WindowToken, 0);
                    e.Handled = true;
                }
            };
            EditText tb_food7 = FindViewById<EditText>(Resource.Id.tb_food7);
            tb_food7.KeyPress += delegate (object sender, View.KeyEventArgs e)
            {
                e.Handled = false;
                if (e.Event.Action == KeyEventActions.Down && e.KeyCode == Keycode.Enter)
                {
                    InputMethodManager imm = (InputMethodManager)GetSystemService(Context.InputMethodService); imm.HideSoftInputFromWindow(tb_food7.WindowToken, 0);
                    e.Handled = true;
                }
            };
            EditText tb_food8 = FindViewById<EditText>(Resource.Id.tb_food8);
            tb_food8.KeyPress += delegate (object sender, View.KeyEventArgs e)
            {
                e.Handled = false;
                if (e.Event.Action == KeyEventActions.Down && e.KeyCode == Keycode.Enter)
                {
                    InputMethodManager imm = (InputMethodManager)GetSystemService(Context.InputMethodService); imm.HideSoftInputFromWindow(tb_food8.WindowToken, 0);
                    e.Handled = true;
                }
            };

            // editTextAlarmStarve gets only the Enter handler. The current and max food fields
            // below also get TextChanged handlers further down.
            EditText editTextAlarmStarve = FindViewById<EditText>(Resource.Id.editTextAlarmStarve);
            editTextAlarmStarve.KeyPress += delegate (object sender, View.KeyEventArgs e)
            {
                e.Handled = false;
                if (e.Event.Action == KeyEventActions.Down && e.KeyCode == Keycode.Enter)
                {
                    InputMethodManager imm = (InputMethodManager)GetSystemService(Context.InputMethodService); imm.HideSoftInputFromWindow(editTextAlarmStarve.WindowToken, 0);
                    e.Handled = true;
                }
            };
            EditText editTextCurrentFood = FindViewById<EditText>(Resource.Id.editTextCurrentFood);
            editTextCurrentFood.KeyPress += delegate (object sender, View.KeyEventArgs e)
            {
                e.Handled = false;
                if (e.Event.Action == KeyEventActions.Down && e.KeyCode == Keycode.Enter)
                {
                    InputMethodManager imm = (InputMethodManager)GetSystemService(Context.InputMethodService); imm.HideSoftInputFromWindow(editTextCurrentFood.WindowToken, 0);
                    e.Handled = true;
                }
            };
            EditText editTextMaxFood = FindViewById<EditText>(Resource.Id.editTextMaxFood);
            editTextMaxFood.KeyPress += delegate (object sender, View.KeyEventArgs e)
            {
                e.Handled = false;
                if (e.Event.Action == KeyEventActions.Down && e.KeyCode == Keycode.Enter)
                {
                    InputMethodManager imm = (InputMethodManager)GetSystemService(Context.InputMethodService); imm.HideSoftInputFromWindow(editTextMaxFood.WindowToken, 0);
                    e.Handled = true;
                }
            };

            // The current-food and max-food handlers are identical, so editing either field
            // refreshes the target value. Both fields must be non-empty, and nothing is recomputed
            // while Timerstarted2 is true.
            editTextCurrentFood.TextChanged += delegate
            {
                if (editTextCurrentFood.Text != "" && editTextMaxFood.Text != "" && !Timerstarted2)
                {
                    try
                    {
                        TextView starveresult = FindViewById<TextView>(Resource.Id.textViewTargetFoodValue);
                        newMaxFood = Convert.ToDouble(editTextMaxFood.Text);
                        newCurrentFood = Convert.ToDouble(editTextCurrentFood.Text);
                        newFoodTarget = newMaxFood - newTotalFood;
                        // Math.Round to two places rounds midpoints to even, and ToString uses the
                        // current culture, matching the separator used when parsing.
                        starveresult.Text = Math.Round(newFoodTarget, 2).ToString();
                    }
                    catch (Exception)
                    {

                    }
                }
            };
            // This duplicate handler lets a change to the max food field update the same target
            // text.
            editTextMaxFood.TextChanged += delegate
            {
                if (editTextCurrentFood.Text != "" && editTextMaxFood.Text != "" && !Timerstarted2)
                {
                    try
                    {
                        TextView starveresult = FindViewById<TextView>(Resource.Id.textViewTargetFoodValue);
                        newMaxFood = Convert.ToDouble(editTextMaxFood.Text);
                        newCurrentFood = Convert.ToDouble(editTextCurrentFood.Text);
                        newFoodTarget = newMaxFood - newTotalFood;
                        starveresult.Text = Math.Round(newFoodTarget, 2).ToString();
                    }
                    catch (Exception)
                    {

                    }
                }
            };
            // The alarm, give and torpor fields from here on only get the Enter handler that hides
            // the keyboard.
            EditText editTextAlarmNarco = FindViewById<EditText>(Resource.Id.editTextAlarmNarco);
            editTextAlarmNarco.KeyPress += delegate (object sender, View.KeyEventArgs e)
            {
                e.Handled = false;
                if (e.Event.Action == KeyEventActions.Down && e.KeyCode == Keycode.Enter)
                {
                    InputMethodManager imm = (InputMethodManager)GetSystemService(Context.InputMethodService); imm.HideSoftInputFromWindow(editTextAlarmNarco.WindowToken, 0);
                    e.Handled = true;
                }
            };
            EditText editTextGiveNacro = FindViewById<EditText>(Resource.Id.editTextGiveNacro);
            editTextGiveNacro.KeyPress += delegate (object sender, View.KeyEventArgs e)
            {
                e.Handled = false;
                if (e.Event.Action == KeyEventActions.Down && e.KeyCode == Keycode.Enter)
                {
                    InputMethodManager imm = (InputMethodManager)GetSystemService(Context.InputMethodService); imm.HideSoftInputFromWindow(editTextGiveNacro.WindowToken, 0);
                    e.Handled = true;
                }
            };

            EditText editTextCurrentTorpor = FindViewById<EditText>(Resource.Id.editTextCurrentTorpor);
            editTextCurrentTorpor.KeyPress += delegate (object sender, View.KeyEventArgs e)
            {
                e.Handled = false;
                if (e.Event.Action == KeyEventActions.Down && e.KeyCode == Keycode.Enter)
                {
                    InputMethodManager imm = (InputMethodManager)GetSystemService(Context.InputMethodService); imm.HideSoftInputFromWindow(editTextCurrentTorpor.WindowToken, 0);
                    e.Handled = true;
                }
            };
            #endregion


            // Affinity is stored as the string "yes" or "no". Every toggle also sets
            // startfoodswitcher and recalculates.
            CheckBox checkBoxAffinityboost = FindViewById<CheckBox>(Resource.Id.checkBoxAffinityboost);
            checkBoxAffinityboost.CheckedChange += (s, e) =>
            {
                if (checkBoxAffinityboost.Checked)
                {
                    Affinity = "yes";
                }
                else
                {
                    Affinity = "no";
                }
                startfoodswitcher = true;
                Berechnungen();
            };

            CheckBox checkBoxSingleplayer = FindViewById<CheckBox>(Resource.Id.checkBoxSinglePlayer);
            Spinner spinnersingleplayer = FindViewById<Spinner>(Resource.Id.spinner_single);
            // These look up the same ids as tamingenter and foodrateenter. Writing their Text
            // therefore fires the TextChanged handlers registered above, including their guards
            // and fallbacks.
            EditText editTexttamingmulti = FindViewById<EditText>(Resource.Id.tamingenter);
            EditText editTextfoodratemulti = FindViewById<EditText>(Resource.Id.foodrateenter);
            CheckBox checkBoxMobile = FindViewById<CheckBox>(Resource.Id.checkBoxMobile);
            CheckBox checkBoxSwitch = FindViewById<CheckBox>(Resource.Id.checkBoxSwitch);

            TextView textViewTamingSkill = FindViewById<TextView>(Resource.Id.textViewTamingSkill);
            Spinner spinnerTamingSkill = FindViewById<Spinner>(Resource.Id.tamingskillspinner);

            // Single, Mobile and Switch act as one exclusive choice. CompoundButton raises
            // CheckedChange only when the state actually flips, so clearing a box that is already
            // clear does nothing. Clearing a checked box runs that box's else branch before this
            // handler continues.
            checkBoxSingleplayer.CheckedChange += (s, e) =>
            {
                if (checkBoxSingleplayer.Checked)
                {
                    // If Mobile was checked, unchecking it here runs Mobile's else branch. That
                    // branch writes 1 to both multipliers, hides the taming skill views, and calls
                    // Foodnamen and Berechnungen, all before this branch goes on.
                    checkBoxMobile.Checked = false;
                    checkBoxSwitch.Checked = false;
                    // The taming skill views are hidden directly as well, which covers the case
                    // where Mobile was not checked and its handler did not fire.
                    textViewTamingSkill.Visibility = ViewStates.Gone;
                    spinnerTamingSkill.Visibility = ViewStates.Gone;
                    Single = "yes";
                    spinnersingleplayer.Visibility = ViewStates.Visible;
                }
                else
                {
                    // Leaving single player writes 1 to both multiplier fields, which runs their
                    // TextChanged handlers and Berechnungen. It then returns the spinner to its
                    // first entry and resets singleplayerdmgmulti to 1.
                    Single = "no";
                    spinnersingleplayer.Visibility = ViewStates.Gone;
                    editTexttamingmulti.Text = "1";
                    editTextfoodratemulti.Text = "1";
                    spinnersingleplayer.SetSelection(0);
                    singleplayerdmgmulti = 1;
                }
                // Whichever branch ran, the handler ends by setting startfoodswitcher and calling
                // Foodnamen and then Berechnungen. Together with the nested handlers and text
                // writes, this can recalculate several times for a single tap.
                startfoodswitcher = true;
                Foodnamen();
                Berechnungen();
            };
            checkBoxMobile.CheckedChange += (s, e) =>
            {
                if (checkBoxMobile.Checked)
                {
                    // Mobile is set to "yes" before the try. An exception inside it is dropped
                    // without undoing that flag.
                    Mobile = "yes";
                    try
                    {
                        checkBoxSwitch.Checked = false;
                        checkBoxSingleplayer.Checked = false;
                        spinnersingleplayer.Visibility = ViewStates.Gone;
                        textViewTamingSkill.Visibility = ViewStates.Visible;
                        spinnerTamingSkill.Visibility = ViewStates.Visible;
                        // The invariant culture writes a fractional value with a dot separator
                        // whatever the device locale. Only the taming field takes the mobile
                        // value; the food rate field keeps its current text. The write fires the
                        // taming field's TextChanged handler.
                        editTexttamingmulti.Text = MobileTamingMulti.ToString(System.Globalization.CultureInfo.InvariantCulture);
                    }
                    catch (Exception)
                    {

                    }
                }
                else
                {
                    // This branch also runs when the Single or Switch handler clears Mobile. It
                    // restores both multipliers to 1 and hides the taming skill row.
                    Mobile = "no";
                    try
                    {
                        editTexttamingmulti.Text = "1";
                        editTextfoodratemulti.Text = "1";
                        textViewTamingSkill.Visibility = ViewStates.Gone;
                        spinnerTamingSkill.Visibility = ViewStates.Gone;
                    }
                    catch (Exception)
                    {

                    }
                }
                // Same closing sequence as the single player handler: set the flag, call
                // Foodnamen, then Berechnungen.
                startfoodswitcher = true;
                Foodnamen();
                Berechnungen();
            };
            checkBoxSwitch.CheckedChange += (s, e) =>
            {
                if (checkBoxSwitch.Checked)
                {
                    SwitchConsole = "yes";
                    try
                    {
                        // Clearing the other two boxes runs their else branches first, if they
                        // were checked. Those branches reset the multiplier fields before the
                        // Switch value is written on the line after these.
                        checkBoxMobile.Checked = false;
                        checkBoxSingleplayer.Checked = false;
                        textViewTamingSkill.Visibility = ViewStates.Gone;
                        spinnerTamingSkill.Visibility = ViewStates.Gone;
                        spinnersingleplayer.Visibility = ViewStates.Gone;
                        // As with Mobile, only the taming field receives the platform value,
                        // written with the invariant culture.
                        editTexttamingmulti.Text = SwitchTamingMulti.ToString(System.Globalization.CultureInfo.InvariantCulture);
                    }
                    catch (Exception)
                    {

                    }
                }
                else
                {
                    // Unchecking resets both multipliers to 1 but leaves the visibility of the
                    // taming skill and single player views as it was.
                    SwitchConsole = "no";
                    editTexttamingmulti.Text = "1";
                    editTextfoodratemulti.Text = "1";
                }

                // The mode change finishes the same way as the other two platform boxes.
                startfoodswitcher = true;
                Foodnamen();
                Berechnungen();
            };
            CheckBox checkboxtorporx = FindViewById<CheckBox>(Resource.Id.checkBoxtorporx);
            checkboxtorporx.CheckedChange += (s, e) =>
            {
                if (checkboxtorporx.Checked)
                {
                    // Checking copies torporx into torporxbackup, and clearing writes 1.
                    // Berechnungen then runs without setting startfoodswitcher.
                    torporxbackup = torporx;
                }
                else
                {
                    torporxbackup = 1;
                }
                Berechnungen();
            };
            // The box with id checkBox1 starts no recalculation here. Its handler only calls
            // saveset, and only while otherSide is false.
            CheckBox spoiledfoodmode = FindViewById<CheckBox>(Resource.Id.checkBox1);
            spoiledfoodmode.CheckedChange += (s, e) =>
            {
                if (!otherSide)
                {
                    saveset();
                }
            };
        }
    }
}
