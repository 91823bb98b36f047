/*
 * Runs two periodic countdowns and an update check for the activity. OnTimeEvent and OnTimeEvent2
 * are elapsed handlers of System.Timers timers, so each looks up its views and then does all its
 * work inside RunOnUiThread. The first moves a torpor level by newtoporrate each tick, or, while
 * GiveNacrosBool is set, raises it in steps for four supply kinds that take turns through the wait
 * flags; the second lowers a food level by newfoodrate times foodratemultisave. Both keep their
 * state in fields across ticks, and each stops its own timer and resets that state when its level
 * goes below zero. ForceUpdate downloads a flag and may call UpdateRoutine, which compares a
 * downloaded number with the built-in one and may show a dialog; the two helpers at the end turn
 * minutes into display strings.
 */
using Android.Content;
using Android.Media;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.App;
using AndroidX.DrawerLayout.Widget;
using Google.Android.Material.Navigation;
using ProgressBars;
using System;
using System.Net;
using System.Timers;

namespace ArkCalc
{
    public partial class MainActivity : AppCompatActivity
    {
        /// <summary>
        /// Runs once per tick of timer1, with state held in fields across ticks: newtoporges is the
        /// level, newtoporgesvergleich the upper bound it is clamped to, and newtoporrate the
        /// per-tick change. Outside give mode the level moves by newtoporrate. In give mode
        /// (GiveNacrosBool) the four blocks below add fixed steps instead. Every tick, in either
        /// mode, ends with the below-zero check, the progress bar update and the alarm check.
        /// </summary>
        private void OnTimeEvent(Object source, ElapsedEventArgs e)
        {



            // Only the view lookups run on the timer thread; every read or write of a view happens
            // inside the UI-thread lambda below.
            var textViewBufferTimer = FindViewById<TextView>(Resource.Id.textViewBufferTimer);
            var textViewNarcoGiveMax = FindViewById<TextView>(Resource.Id.textViewNarcoGiveMax);

            var editTextCurrentTorpor = FindViewById<EditText>(Resource.Id.editTextCurrentTorpor);
            var editTextGiveNacro = FindViewById<EditText>(Resource.Id.editTextGiveNacro);


            var progressBarNarco = FindViewById<NumberProgressBar>(Resource.Id.progressBarNarco);
            var checkBoxNarcotic = FindViewById<Android.Widget.CheckBox>(Resource.Id.checkBoxNarcotic);
            var checkBoxBioToxin = FindViewById<Android.Widget.CheckBox>(Resource.Id.checkBoxBioToxin);
            var checkBoxAscerbic = FindViewById<Android.Widget.CheckBox>(Resource.Id.checkBoxAscerbic);

            var btnAlarmNarco = FindViewById<Button>(Resource.Id.btnAlarmNarco);
            var editTextAlarmNarco = FindViewById<EditText>(Resource.Id.editTextAlarmNarco);

            RunOnUiThread(() =>
            {
                // In normal mode the text box is the source of the level, so a value the user
                // types between ticks is picked up here.
                if (!GiveNacrosBool)
                {
                    try
                    {
                        // Clamping first keeps a typed value above newtoporgesvergleich out of the
                        // calculation. A non-numeric entry throws here, and the catch stops the
                        // timer.
                        if (Convert.ToDouble(editTextCurrentTorpor.Text) > newtoporgesvergleich)
                        {
                            editTextCurrentTorpor.Text = newtoporgesvergleich.ToString();
                        }

                        newtoporges = Convert.ToDouble(editTextCurrentTorpor.Text);

                        // Subtracting the negated rate adds newtoporrate, so a negative rate
                        // lowers the level, e.g. level 1000 with rate -2 becomes 998.
                        newtoporges -= (-newtoporrate);

                        // TimeBuffer is the number of ticks left at the current rate: 998 / 2 =
                        // 499 for the example above. With a rate of 0, the double division gives
                        // infinity or NaN instead of throwing.
                        TimeBuffer = newtoporges / -newtoporrate;
                        // The hint is the room left below the upper bound, divided by a divisor
                        // chosen by the checkbox and rounded up. With bound 1200 and level 998, no
                        // box checked gives ceil(202 / 40) = 6, and checkBoxNarcotic alone gives
                        // ceil(202 / 7.5) = 27. Only a single checked box, or none, matches a
                        // branch; with two or more checked, the label keeps its previous text.
                        if (!checkBoxNarcotic.Checked && !checkBoxBioToxin.Checked && !checkBoxAscerbic.Checked)
                        {
                            suppliedmaxtorpor = Math.Ceiling((newtoporgesvergleich - newtoporges) / 40);
                            textViewNarcoGiveMax.Text = MaxNacros + suppliedmaxtorpor;
                        }
                        else
                        {
                            if (checkBoxNarcotic.Checked && !checkBoxBioToxin.Checked && !checkBoxAscerbic.Checked)
                            {
                                suppliedmaxtorpor = Math.Ceiling((newtoporgesvergleich - newtoporges) / 7.5);
                                textViewNarcoGiveMax.Text = MaxNacros + suppliedmaxtorpor;
                            }
                            else
                            {
                                if (!checkBoxNarcotic.Checked && checkBoxBioToxin.Checked && !checkBoxAscerbic.Checked)
                                {
                                    suppliedmaxtorpor = Math.Ceiling((newtoporgesvergleich - newtoporges) / 80);
                                    textViewNarcoGiveMax.Text = MaxNacros + suppliedmaxtorpor;
                                }
                                else
                                {
                                    if (!checkBoxNarcotic.Checked && !checkBoxBioToxin.Checked && checkBoxAscerbic.Checked)
                                    {
                                        suppliedmaxtorpor = Math.Ceiling((newtoporgesvergleich - newtoporges) / 25);
                                        textViewNarcoGiveMax.Text = MaxNacros + suppliedmaxtorpor;
                                    }
                                }
                            }
                        }

                        // The buffer text is rebuilt from TimeBuffer each tick. torporbuffertimer
                        // keeps the same string for the alarm comparison at the end of the tick.
                        torporbuffertimer = zeitdifferenz(TimeBuffer);
                        textViewBufferTimer.Text = lang.BufferText + torporbuffertimer;

                        // Rounding to two places keeps long binary fractions out of the text box,
                        // and the rounded text is what the next tick parses back.
                        newtoporges = Math.Round(newtoporges, 2);
                        editTextCurrentTorpor.Text = newtoporges.ToString();

                        // Normal mode clears all four mix flags on every tick, so a mixed split in
                        // give mode only happens once one of them is set again.
                        MixFlag1 = false;
                        MixFlag2 = false;
                        MixFlag3 = false;
                        MixFlag4 = false;
                    }
                    catch (Exception) 
                    {
                        // A parse or conversion failure halts the countdown instead of retrying on
                        // the next tick.
                        timer1.Stop();
                    }
                }
                else
                {
                    // Give mode. Each of the four blocks serves one supply kind, with its own
                    // counter, amount, step, supplied counter, wait flag and overmax flag. A block
                    // steps only while none of the other three wait flags is set, and stepping
                    // sets its own flag, so the kinds run one after another. Kind one runs while
                    // count <= GiveNacro2 * 8, which is 8 steps of 5, or 40 per unit, the same as
                    // the no-checkbox divisor. GiveNacro2 = 2 runs counts 1 to 16.
                    if (count <= GiveNacro2 * 8)
                    {
                        if (!wait2 && !wait3 && !wait4)
                        {
                            newtoporges += 5;

                            editTextCurrentTorpor.Text = newtoporges.ToString();

                            // currenttorpor is reused as scratch; here it is the level capped at
                            // newtoporgesvergleich.
                            currenttorpor = Math.Min(newtoporges, newtoporgesvergleich);

                            // Tests whether the level plus everything still pending from all four
                            // kinds (each supplied counter times its step) would pass the bound.
                            // For example, bound 1200, level 1150 and suppliedtorpor 12 give 60 +
                            // 1150 = 1210 > 1200.
                            if (suppliedtorpor * 5 + suppliedtorpor2 * 2.5 + suppliedtorpor3 * 5 + suppliedtorpor4 * 12.5 + currenttorpor > newtoporgesvergleich)
                            {
                                // The pending supply is recomputed as this kind alone if any of
                                // the other three has nothing pending, or if this kind's own share
                                // already overflows. The new value is the room left divided by
                                // this kind's step, and the others are dropped: in the example,
                                // 1200 - 1150 = 50, so suppliedtorpor becomes 10.
                                if (suppliedtorpor2 == 0 || suppliedtorpor3 == 0 || suppliedtorpor4 == 0 || suppliedtorpor * 5 + currenttorpor > newtoporgesvergleich)
                                {
                                    currenttorpor = newtoporgesvergleich - newtoporges;
                                    suppliedtorpor = currenttorpor / 5;
                                    suppliedtorpor2 = 0;
                                    suppliedtorpor3 = 0;
                                    suppliedtorpor4 = 0;
                                    Deduction = false;
                                }
                                else
                                {
                                    // If no mix flag is set, nothing is recomputed here and the
                                    // existing counters stay as they are.
                                    if (MixFlag2 || MixFlag3 || MixFlag4)
                                    {
                                        // Mixed case. The room left after this kind's own share is
                                        // split in three equal parts, one for each other kind, and
                                        // each part is counted in that kind's step size.
                                        // Deduction marks that this kind's counter still has to be
                                        // decremented.
                                        currenttorpor = (newtoporgesvergleich - newtoporges - (suppliedtorpor * 5)) / 3;
                                        suppliedtorpor2 = currenttorpor / 2.5;
                                        suppliedtorpor3 = currenttorpor / 5;
                                        suppliedtorpor4 = currenttorpor / 12.5;

                                        MixFlag2 = false;
                                        MixFlag3 = false;
                                        MixFlag4 = false;
                                        Deduction = true;
                                    }

                                }
                                // In the overflow case the buffer is counted from the bound rather
                                // than the level: newtoporgesvergleich / -newtoporrate plus the
                                // sum of the four supplied counters, added as counts and not
                                // multiplied by their steps. The hint drops to 0, and overmax
                                // keeps the plain branch below from running for this kind until a
                                // reset.
                                currenttorpor = newtoporgesvergleich;
                                currenttorpor = currenttorpor / -newtoporrate;
                                TimeBuffer = suppliedtorpor + suppliedtorpor2 + suppliedtorpor3 + suppliedtorpor4 + currenttorpor;
                                suppliedmaxtorpor = 0;
                                overmax = true;
                                wait1 = true;

                                textViewNarcoGiveMax.Text = MaxNacros + suppliedmaxtorpor;

                                torporbuffertimer = zeitdifferenz(TimeBuffer);
                                textViewBufferTimer.Text = lang.BufferText + torporbuffertimer;

                                // The counter is decremented only after a mixed split; after a
                                // single-kind recompute it keeps the value just computed.
                                if (Deduction)
                                {
                                    suppliedtorpor--;
                                }
                                count++;
                            }
                            else if (!overmax)
                            {
                                currenttorpor = newtoporges;
                                currenttorpor = currenttorpor / -newtoporrate;
                                TimeBuffer = suppliedtorpor + suppliedtorpor2 + suppliedtorpor3 + suppliedtorpor4 + currenttorpor;

                                torporbuffertimer = zeitdifferenz(TimeBuffer);
                                textViewBufferTimer.Text = lang.BufferText + torporbuffertimer;

                                suppliedtorpor--;
                                wait1 = true;
                                count++;
                            }
                        }
                    }
                    else 
                    { 
                        // This kind's amount is used up. Its counters are released unless all
                        // three other kinds are waiting; releasing clears wait1, so another kind
                        // can step on a later tick.
                        if (!wait2 || !wait3 || !wait4)
                        {
                            count = 1;
                            // A zero GiveNacro2 is one of the four conditions the all-zero check
                            // below needs before it ends give mode.
                            GiveNacro2 = 0;
                            suppliedtorpor = 0;
                            wait1 = false;
                        }
                    }


                    // Kind two: 3 steps of 2.5 per unit, or 7.5, the same as the checkBoxNarcotic
                    // divisor. It mirrors kind one, with suppliedtorpor2 as its own counter and
                    // MixFlag1, 3 and 4 as the flags that allow a mixed split.
                    if (count2 <= GiveNacro4 * 3)
                    {
                        if (!wait1 && !wait3 && !wait4)
                        {
                            newtoporges += 2.5;
                            editTextCurrentTorpor.Text = newtoporges.ToString();

                            currenttorpor = Math.Min(newtoporges, newtoporgesvergleich);

                            if (suppliedtorpor2 * 2.5 + suppliedtorpor * 5 + suppliedtorpor3 * 5 + suppliedtorpor4 * 12.5 + currenttorpor > newtoporgesvergleich)
                            {
                                if (suppliedtorpor == 0 || suppliedtorpor3 == 0 || suppliedtorpor4 == 0 || suppliedtorpor2 * 2.5 + currenttorpor > newtoporgesvergleich)
                                {
                                    currenttorpor = newtoporgesvergleich - newtoporges;
                                    suppliedtorpor2 = currenttorpor / 2.5;
                                    suppliedtorpor = 0;
                                    suppliedtorpor3 = 0;
                                    suppliedtorpor4 = 0;
                                    Deduction = false;
                                }
                                else
                                {
                                    if (MixFlag1 || MixFlag3 || MixFlag4)
                                    {
                                        // The room left after this kind's own share is split in
                                        // three. For example, bound 1200, level 1100 and
                                        // suppliedtorpor2 8 give (100 - 20) / 3 ≈ 26.67, so
                                        // suppliedtorpor becomes 5.33, suppliedtorpor3 5.33 and
                                        // suppliedtorpor4 2.13; the counters can therefore become
                                        // fractional.
                                        currenttorpor = (newtoporgesvergleich - newtoporges - (suppliedtorpor2 * 2.5)) / 3;
                                        suppliedtorpor = currenttorpor / 5;
                                        suppliedtorpor3 = currenttorpor / 5;
                                        suppliedtorpor4 = currenttorpor / 12.5;

                                        MixFlag1 = false;
                                        MixFlag3 = false;
                                        MixFlag4 = false;
                                        Deduction = true;
                                    }
                                }
                                currenttorpor = newtoporgesvergleich;
                                currenttorpor = currenttorpor / -newtoporrate;
                                TimeBuffer = suppliedtorpor2 + suppliedtorpor + suppliedtorpor3 + suppliedtorpor4 + currenttorpor;
                                suppliedmaxtorpor = 0;
                                overmax2 = true;
                                wait2 = true;

                                textViewNarcoGiveMax.Text = MaxNacros + suppliedmaxtorpor;

                                torporbuffertimer = zeitdifferenz(TimeBuffer);
                                textViewBufferTimer.Text = lang.BufferText + torporbuffertimer;

                                if (Deduction)
                                {
                                    suppliedtorpor2--;
                                }
                                count2++;
                            }
                            else if (!overmax2)
                            {
                                currenttorpor = newtoporges;
                                currenttorpor = currenttorpor / -newtoporrate;
                                TimeBuffer = suppliedtorpor + suppliedtorpor2 + suppliedtorpor3 + suppliedtorpor4 + currenttorpor;

                                torporbuffertimer = zeitdifferenz(TimeBuffer);
                                textViewBufferTimer.Text = lang.BufferText + torporbuffertimer;

                                suppliedtorpor2--;
                                wait2 = true;
                                count2++;
                            }
                        }
                    }
                    else 
                    { 
                        // Same release rule as kind one, applied to count2, GiveNacro4 and wait2.
                        if (!wait1 || !wait3 || !wait4)
                        {
                            count2 = 1;
                            GiveNacro4 = 0;
                            suppliedtorpor2 = 0;
                            wait2 = false;
                        }
                    }

                    // Kind three: 16 steps of 5 per unit, or 80, the same as the divisor used for
                    // checkBoxBioToxin. Its own counter is suppliedtorpor3.
                    if (count3 <= GiveNacro6 * 16)
                    {
                        if (!wait1 && !wait2 && !wait4)
                        {
                            newtoporges += 5;

                            editTextCurrentTorpor.Text = newtoporges.ToString();

                            currenttorpor = Math.Min(newtoporges, newtoporgesvergleich);

                            if (suppliedtorpor2 * 2.5 + suppliedtorpor * 5 + suppliedtorpor3 * 5 + suppliedtorpor4 * 12.5 + currenttorpor > newtoporgesvergleich)
                            {
                                if (suppliedtorpor == 0 || suppliedtorpor2 == 0 || suppliedtorpor4 == 0 || suppliedtorpor3 * 5 + currenttorpor > newtoporgesvergleich)
                                {
                                    currenttorpor = newtoporgesvergleich - newtoporges;
                                    suppliedtorpor3 = currenttorpor / 5;
                                    suppliedtorpor = 0;
                                    suppliedtorpor2 = 0;
                                    suppliedtorpor4 = 0;
                                    Deduction = false;
                                }
                                else
                                {
                                    if (MixFlag1 || MixFlag2 || MixFlag4)
                                    {
                                        currenttorpor = (newtoporgesvergleich - newtoporges - (suppliedtorpor3 * 5)) / 3;
                                        suppliedtorpor = currenttorpor / 5;
                                        suppliedtorpor2 = currenttorpor / 2.5;
                                        suppliedtorpor4 = currenttorpor / 12.5;

                                        MixFlag1 = false;
                                        MixFlag2 = false;
                                        MixFlag4 = false;
                                        Deduction = true;
                                    }
                                }

                                currenttorpor = newtoporgesvergleich;
                                currenttorpor = currenttorpor / -newtoporrate;
                                TimeBuffer = suppliedtorpor2 + suppliedtorpor + suppliedtorpor3 + suppliedtorpor4 + currenttorpor;
                                suppliedmaxtorpor = 0;
                                overmax3 = true;
                                wait3 = true;

                                textViewNarcoGiveMax.Text = MaxNacros + suppliedmaxtorpor;

                                torporbuffertimer = zeitdifferenz(TimeBuffer);
                                textViewBufferTimer.Text = lang.BufferText + torporbuffertimer;

                                if (Deduction)
                                {
                                    suppliedtorpor3--;
                                }
                                count3++;
                            }
                            else if (!overmax3)
                            {
                                currenttorpor = newtoporges;
                                currenttorpor = currenttorpor / -newtoporrate;
                                TimeBuffer = suppliedtorpor + suppliedtorpor2 + suppliedtorpor3 + suppliedtorpor4 + currenttorpor;

                                torporbuffertimer = zeitdifferenz(TimeBuffer);
                                textViewBufferTimer.Text = lang.BufferText + torporbuffertimer;

                                suppliedtorpor3--;
                                wait3 = true;
                                count3++;
                            }
                        }
                    }
                    else 
                    { 
                        // Same release rule, applied to count3, GiveNacro6 and wait3.
                        if (!wait1 || !wait2 || !wait4)
                        {
                            count3 = 1;
                            GiveNacro6 = 0;
                            suppliedtorpor3 = 0;
                            wait3 = false;
                        }
                    }

                    // Kind four: 2 steps of 12.5 per unit, or 25, the same as the divisor used for
                    // checkBoxAscerbic. Its own counter is suppliedtorpor4.
                    if (count4 <= GiveNacro8 * 2)
                    {
                        if (!wait1 && !wait2 && !wait3)
                        {
                            newtoporges += 12.5;

                            editTextCurrentTorpor.Text = newtoporges.ToString();

                            currenttorpor = Math.Min(newtoporges, newtoporgesvergleich);

                            if (suppliedtorpor2 * 2.5 + suppliedtorpor * 5 + suppliedtorpor3 * 5 + suppliedtorpor4 * 12.5 + currenttorpor > newtoporgesvergleich)
                            {
                                if (suppliedtorpor == 0 || suppliedtorpor2 == 0 || suppliedtorpor3 == 0 || suppliedtorpor4 * 12.5 + currenttorpor > newtoporgesvergleich)
                                {
                                    currenttorpor = newtoporgesvergleich - newtoporges;
                                    suppliedtorpor4 = currenttorpor / 12.5;
                                    suppliedtorpor = 0;
                                    suppliedtorpor2 = 0;
                                    suppliedtorpor3 = 0;
                                    Deduction = false;
                                }
                                else
                                {
                                    if (MixFlag1 || MixFlag2 || MixFlag3)
                                    {
                                        currenttorpor = (newtoporgesvergleich - newtoporges - (suppliedtorpor4 * 12.5)) / 3;
                                        suppliedtorpor = currenttorpor / 5;
                                        suppliedtorpor2 = currenttorpor / 2.5;
                                        suppliedtorpor3 = currenttorpor / 5;

                                        MixFlag1 = false;
                                        MixFlag2 = false;
                                        MixFlag3 = false;
                                        Deduction = true;
                                    }
                                }

                                currenttorpor = newtoporgesvergleich;
                                currenttorpor = currenttorpor / -newtoporrate;
                                TimeBuffer = suppliedtorpor2 + suppliedtorpor + suppliedtorpor3 + suppliedtorpor4 + currenttorpor;
                                suppliedmaxtorpor = 0;
                                overmax4 = true;
                                wait4 = true;

                                textViewNarcoGiveMax.Text = MaxNacros + suppliedmaxtorpor;

                                torporbuffertimer = zeitdifferenz(TimeBuffer);
                                textViewBufferTimer.Text = lang.BufferText + torporbuffertimer;

                                if (Deduction)
                                {
                                    suppliedtorpor4--;
                                }
                                count4++;
                            }
                            else if (!overmax4)
                            {
                                currenttorpor = newtoporges;
                                currenttorpor = currenttorpor / -newtoporrate;
                                TimeBuffer = suppliedtorpor + suppliedtorpor2 + suppliedtorpor3 + suppliedtorpor4 + currenttorpor;

                                torporbuffertimer = zeitdifferenz(TimeBuffer);
                                textViewBufferTimer.Text = lang.BufferText + torporbuffertimer;

                                suppliedtorpor4--;
                                wait4 = true;
                                count4++;
                            }
                        }
                    }
                    else 
                    { 
                        // Same release rule, applied to count4, GiveNacro8 and wait4.
                        if (!wait1 || !wait2 || !wait3)
                        {
                            count4 = 1;
                            GiveNacro8 = 0;
                            suppliedtorpor4 = 0;
                            wait4 = false;
                        }
                    }

                    // When every amount is zero, the give run is over. All counters go back to
                    // their starting value 1, pending supply and flags are cleared, and the next
                    // tick runs in normal mode.
                    if (GiveNacro2 == 0 && GiveNacro4 == 0 && GiveNacro6 == 0 && GiveNacro8 == 0)
                    {
                        count = 1;
                        count2 = 1;
                        count3 = 1;
                        count4 = 1;
                        GiveNacro2 = 0;
                        GiveNacro4 = 0;
                        GiveNacro6 = 0;
                        GiveNacro8 = 0;
                        suppliedtorpor = 0;
                        suppliedtorpor2 = 0;
                        suppliedtorpor3 = 0;
                        suppliedtorpor4 = 0;
                        suppliedmaxtorpor = 0;
                        wait1 = false;
                        wait2 = false;
                        wait3 = false;
                        wait4 = false;
                        overmax = false;
                        overmax2 = false;
                        overmax3 = false;
                        overmax4 = false;

                        GiveNacrosBool = false;
                    }

                    // In give mode the hint also subtracts everything still pending, so queued
                    // supply is not counted twice. For example, bound 1200, level 1000 and
                    // suppliedtorpor 10 leave 150, and with no box checked ceil(150 / 40) = 4.
                    try
                    {
                        if (!checkBoxNarcotic.Checked && !checkBoxBioToxin.Checked && !checkBoxAscerbic.Checked)
                        {
                            suppliedmaxtorpor = Math.Ceiling((newtoporgesvergleich - newtoporges - (suppliedtorpor * 5) - (suppliedtorpor2 * 2.5) - (suppliedtorpor3 * 5) - (suppliedtorpor4 * 12.5)) / 40);
                            textViewNarcoGiveMax.Text = MaxNacros + suppliedmaxtorpor;
                        }
                        else
                        {
                            if (checkBoxNarcotic.Checked && !checkBoxBioToxin.Checked && !checkBoxAscerbic.Checked)
                            {
                                suppliedmaxtorpor = Math.Ceiling((newtoporgesvergleich - newtoporges - (suppliedtorpor2 * 2.5) - (suppliedtorpor * 5) - (suppliedtorpor3 * 5) - (suppliedtorpor4 * 12.5)) / 7.5);
                                textViewNarcoGiveMax.Text = MaxNacros + suppliedmaxtorpor;
                            }
                            else
                            {
                                if (!checkBoxNarcotic.Checked && checkBoxBioToxin.Checked && !checkBoxAscerbic.Checked)
                                {
                                    suppliedmaxtorpor = Math.Ceiling((newtoporgesvergleich - newtoporges - (suppliedtorpor3 * 5) - (suppliedtorpor2 * 2.5) - (suppliedtorpor * 5) - (suppliedtorpor4 * 12.5)) / 80);
                                    textViewNarcoGiveMax.Text = MaxNacros + suppliedmaxtorpor;
                                }
                                else
                                {
                                    if (!checkBoxNarcotic.Checked && !checkBoxBioToxin.Checked && checkBoxAscerbic.Checked)
                                    {
                                        suppliedmaxtorpor = Math.Ceiling((newtoporgesvergleich - newtoporges - (suppliedtorpor4 * 12.5) - (suppliedtorpor2 * 2.5) - (suppliedtorpor * 5) - (suppliedtorpor3 * 5)) / 25);
                                        textViewNarcoGiveMax.Text = MaxNacros + suppliedmaxtorpor;
                                    }
                                }
                            }
                        }
                    }
                    catch (Exception) 
                    {
                        timer1.Stop();
                    }

                    

                    try
                    {
                        // If the text box now shows more than the bound, the box is set back to
                        // the bound and give mode ends with the same full reset as the all-zero
                        // case.
                        if (Convert.ToDouble(editTextCurrentTorpor.Text) > newtoporgesvergleich)
                        {
                            editTextCurrentTorpor.Text = newtoporgesvergleich.ToString();
                            count = 1;
                            count2 = 1;
                            count3 = 1;
                            count4 = 1;
                            GiveNacro2 = 0;
                            GiveNacro4 = 0;
                            GiveNacro6 = 0;
                            GiveNacro8 = 0;
                            suppliedtorpor = 0;
                            suppliedtorpor2 = 0;
                            suppliedtorpor3 = 0;
                            suppliedtorpor4 = 0;
                            suppliedmaxtorpor = 0;
                            wait1 = false;
                            wait2 = false;
                            wait3 = false;
                            wait4 = false;
                            overmax = false;
                            overmax2 = false;
                            overmax3 = false;
                            overmax4 = false;

                            GiveNacrosBool = false;
                        }
                    }
                    catch (Exception) 
                    {
                        timer1.Stop();
                    }
                }
                // This check runs in both modes. A level below zero ends the countdown: the timer
                // stops, the box, hint, give amount and buffer text return to their starting
                // values, the bar is refilled to the bound, and the give, wait, overmax and alarm
                // state is cleared so that a new start begins from scratch.
                try
                {
                    if (Convert.ToDouble(editTextCurrentTorpor.Text) < 0)
                    {
                        timer1.Stop();
                        RunOnUiThread(() => { Toast.MakeText(this, lang.CurrentTorpornull, ToastLength.Long).Show(); });

                        editTextCurrentTorpor.Text = newtoporgesvergleich.ToString();
                        // The level goes back too, or the bar update below empties the bar again.
                        newtoporges = newtoporgesvergleich;

                        textViewNarcoGiveMax.Text = MaxNacros + "0";

                        editTextGiveNacro.Text = "0";
                        textViewBufferTimer.Text = lang.BufferText + newbuffervergleich;

                        // Convert.ToInt32 rounds to the nearest integer, with halves going to
                        // even, so a bound of 1200.5 gives a bar maximum of 1200.
                        progressBarNarco.Max = Convert.ToInt32(newtoporgesvergleich);
                        progressBarNarco.Progress = Convert.ToInt32(newtoporgesvergleich);

                        count = 1;
                        count2 = 1;
                        count3 = 1;
                        count4 = 1;
                        GiveNacro2 = 0;
                        GiveNacro4 = 0;
                        GiveNacro6 = 0;
                        GiveNacro8 = 0;
                        suppliedtorpor = 0;
                        suppliedtorpor2 = 0;
                        suppliedtorpor3 = 0;
                        suppliedtorpor4 = 0;
                        suppliedmaxtorpor = 0;
                        wait1 = false;
                        wait2 = false;
                        wait3 = false;
                        wait4 = false;
                        overmax = false;
                        overmax2 = false;
                        overmax3 = false;
                        overmax4 = false;

                        Timerstarted = false;
                        GiveNacrosBool = false;

                        // The alarm lead value goes back to 1, and the button text colour goes
                        // back to white.
                        AlarmNarcoStart = false;
                        btnAlarmNarco.SetTextColor(Android.Graphics.Color.White);
                        editTextAlarmNarco.Text = "1";
                        AlarmNarco = 1;
                    }
                }
                catch (Exception)
                {
                }

                try
                {
                    // The bar follows newtoporges after every tick. A NaN or infinite level makes
                    // Convert.ToInt32 throw; the exception is ignored, so the bar keeps its last
                    // value.
                    progressBarNarco.Progress = Convert.ToInt32(newtoporges);
                }
                catch (Exception) 
                {
                   
                }

                // AlarmNarco goes through the same zeitdifferenz call as TimeBuffer, so both are
                // compared in the same form.
                if (AlarmNarcoStart)
                {
                    try
                    {
                        // The alarm fires when the formatted lead time equals the formatted buffer
                        // text. Because the match is on the formatted strings, it only sounds on
                        // the tick where they are identical, and only then is a player created.
                        if (zeitdifferenz(AlarmNarco) == torporbuffertimer)
                        {
                            // A new player is created for each match, and the field keeps only the
                            // most recent one.
                            _player = MediaPlayer.Create(this, Resource.Raw.alarm);
                            _player.Start();
                        }
                    }
                    catch (Exception) { }
                }
            });
        }

        /// <summary>
        /// Runs once per tick of timer2 and lowers newCurrentFood by newfoodrate *
        /// foodratemultisave. It then derives the time to starvation, the target value and the bar
        /// position from newCurrentFood, newMaxFood and newTotalFood.
        /// </summary>
        private void OnTimeEvent2(Object source, ElapsedEventArgs e)
        {

            var editTextCurrentFood = FindViewById<EditText>(Resource.Id.editTextCurrentFood);
            var textViewTargetFoodValue = FindViewById<TextView>(Resource.Id.textViewTargetFoodValue);
            var textViewStarvedInValue = FindViewById<TextView>(Resource.Id.textViewStarvedInValue);
            var progressBarStarve = FindViewById<NumberProgressBar>(Resource.Id.progressBarStarve);

            var btnStarveAlarm = FindViewById<Button>(Resource.Id.btnAlarmStarve);
            var editTextAlarmStarve = FindViewById<EditText>(Resource.Id.editTextAlarmStarve);

            // Declared outside the lambda so the UI-thread code can set and read it. It holds
            // newTotalFood, capped at newMaxFood.
            double timedfoodamount = 0;

            RunOnUiThread(() =>
            {
                try
                {
                    timedfoodamount = Math.Min(newTotalFood, newMaxFood);

                }
                catch (Exception)
                {
                    timedfoodamount = 0;
                }

                // Clamping before the subtraction means a value above the maximum first loses its
                // excess, and this tick then lowers it from the maximum.
                if (newCurrentFood > newMaxFood)
                {
                    newCurrentFood = newMaxFood;
                }

                newCurrentFood -= newfoodrate * foodratemultisave;
                // The value is rounded to two places and written back. The below-zero check
                // further down parses this text, not the field.
                newCurrentFood = Math.Round(newCurrentFood, 2);
                editTextCurrentFood.Text = newCurrentFood.ToString();

                // Counts how much of timedfoodamount is still unused, in ticks. With total 500,
                // maximum 1000, 900 left after this tick, rate 2 and multiplier 1, the result is
                // (500 - (1000 - 900)) / 2 / 1 = 200. Values below zero are clamped, so the
                // display never shows negative time.
                newStarve = (timedfoodamount - (newMaxFood - newCurrentFood)) / newfoodrate / foodratemultisave;
                if (newStarve < 0)
                {
                    newStarve = 0;
                }
                textViewStarvedInValue.Text = zeitdifferenz(newStarve);

                // The target is the maximum minus the total, e.g. 1000 - 500 = 500. The bar below
                // shows the part of the current value above this target.
                newFoodTarget = newMaxFood - newTotalFood;
                textViewTargetFoodValue.Text = Math.Round(newFoodTarget, 2).ToString();


                try
                {
                    // A negative value and text that cannot be parsed take the same path: timer2
                    // stops, lang.CurrentFoodnull is shown, the box and bar are zeroed, and the
                    // alarm state returns to its starting value.
                    if (Convert.ToDouble(editTextCurrentFood.Text) < 0)
                    {
                        timer2.Stop();
                        RunOnUiThread(() => { Toast.MakeText(this, lang.CurrentFoodnull, ToastLength.Long).Show(); });
                        editTextCurrentFood.Text = "0";
                        progressBarStarve.Max = 0;
                        progressBarStarve.Progress = 0;

                        Timerstarted2 = false;

                        AlarmStarveStart = false;
                        btnStarveAlarm.SetTextColor(Android.Graphics.Color.White);
                        editTextAlarmStarve.Text = "1";
                        AlarmStarve = 1;
                    }
                }
                catch (Exception)
                {
                    timer2.Stop();
                    RunOnUiThread(() => { Toast.MakeText(this, lang.CurrentFoodnull, ToastLength.Long).Show(); });
                    editTextCurrentFood.Text = "0";
                    progressBarStarve.Max = 0;
                    progressBarStarve.Progress = 0;

                    Timerstarted2 = false;

                    AlarmStarveStart = false;
                    btnStarveAlarm.SetTextColor(Android.Graphics.Color.White);
                    editTextAlarmStarve.Text = "1";
                    AlarmStarve = 1;
                }


                // With a negative target the bar shows the whole current value; otherwise it shows
                // only the part above the target, e.g. 900 - 500 = 400. Each conversion rounds
                // halves to even, and a value out of range falls back to 0.
                if (newFoodTarget < 0)
                {
                    try
                    {
                        progressBarStarve.Progress = Convert.ToInt32(newCurrentFood);
                    }
                    catch (Exception)
                    {
                        progressBarStarve.Progress = 0;
                    }
                }
                else
                {
                    try
                    {
                        progressBarStarve.Progress = Convert.ToInt32(newCurrentFood) - Convert.ToInt32(newFoodTarget);
                    }
                    catch (Exception)
                    {
                        progressBarStarve.Progress = 0;
                    }

                    // FeedTime limits this toast to one showing when the value drops under the
                    // target. It is cleared here, so later ticks stay silent until it is set
                    // again.
                    if (newCurrentFood < newFoodTarget && FeedTime)
                    {
                        RunOnUiThread(() => { Toast.MakeText(this, lang.CurrentFoodnull, ToastLength.Long).Show(); });
                        FeedTime = false;
                    }
                }

                if (AlarmStarveStart)
                {
                    try
                    {
                        // Like the torpor alarm, this one matches on the string. It compares with
                        // the text written to textViewStarvedInValue earlier in this tick.
                        if (zeitdifferenz(AlarmStarve) ==  textViewStarvedInValue.Text)
                        {
                            _player = MediaPlayer.Create(this, Resource.Raw.alarm);
                            _player.Start();
                        }
                    }
                    catch (Exception) { }
                }
            });
        }



        /// <summary>
        /// Compares the built-in VersionsNummer with a number downloaded as text. A failed download
        /// shows "update error" and leaves SourceCode empty, so the online number stays 0 and "no
        /// update found" is shown as well. Text that is not an integer also counts as 0.
        /// </summary>
        public async void UpdateRoutine()
        {
            string SourceCode = "";
            int VersionsNummer = 2;
            string Link = "";
           
        
            try
            {
                using WebClient WebclientCheck = new WebClient();
                // Both strings come from one client. If the first call throws, the second is never
                // made and Link stays empty.
                SourceCode = await WebclientCheck.DownloadStringTaskAsync("https://updates.example/apps/update/version.html");
                Link = await WebclientCheck.DownloadStringTaskAsync("https://updates.example/apps/update/link.html");
            }
            catch (Exception) 
            {
                RunOnUiThread(() => { Toast.MakeText(this, "update error", ToastLength.Long).Show(); });
            }
            int VersionsNummerOnline = 0;
            if (SourceCode != "")
            {
                try
                {
                    VersionsNummerOnline = Convert.ToInt32(SourceCode);
                }
                catch (Exception) 
                {
                   
                }
            }
            // A higher online number hides the level bar, toolbar, drawer and navigation view, so
            // the dialog is the only thing left on screen. Yes opens the downloaded link in a
            // viewing activity; No finishes this activity.
            if (VersionsNummer < VersionsNummerOnline)
            {
                var Layout = FindViewById<RelativeLayout>(Resource.Id.relativeLayoutLevelUpBar);
                var Toolbar = FindViewById<AndroidX.AppCompat.Widget.Toolbar>(Resource.Id.toolbar);

                drawerLayout = (DrawerLayout)FindViewById(Resource.Id.drawerlayout);
                navigationView = (NavigationView)drawerLayout.FindViewById(Resource.Id.nav_view);

                Layout.Visibility = ViewStates.Gone;
                Toolbar.Visibility = ViewStates.Gone;
                drawerLayout.Visibility = ViewStates.Gone;
                navigationView.Visibility = ViewStates.Gone;


                new Android.App.AlertDialog.Builder(this).SetPositiveButton("Yes", (sender, args) =>
                {
                    try
                    {
                        Intent iLinkIntent = new Intent(Intent.ActionView, Android.Net.Uri.Parse(Link));
                        // NewTask is required here because the activity is started from the
                        // application context, not from this activity.
                        iLinkIntent.AddFlags(ActivityFlags.NewTask);
                        Android.App.Application.Context.StartActivity(iLinkIntent);
                    }
                    catch (ActivityNotFoundException)
                    {

                    }
                 })
                        .SetNegativeButton("No", ((sender, args) => 
                        { 
                            try
                            { 
                            
                            Finish(); 
                            }
                            catch (Exception)
                            {

                            }

                        }))
                        .SetMessage("The old A-Calc app is no longer supported, thanks.").SetTitle("You want more informations?").Show();
            }
            else
            {
                RunOnUiThread(() => { Toast.MakeText(this, "no update found", ToastLength.Long).Show(); });
            }
        }
        /// <summary>
        /// Downloads a single integer and runs UpdateRoutine only when it equals 2. Any other
        /// value, an empty answer or text that cannot be parsed does nothing, and a failed download
        /// shows "update error".
        /// </summary>
        public async void ForceUpdate()
        {
            using WebClient WebClientUpdate = new WebClient();
            string SourceUpdate="";
            int ForceUpdate = 0;
            try
            {
                SourceUpdate = await WebClientUpdate.DownloadStringTaskAsync("https://updates.example/apps/update/force.html");
                if (SourceUpdate != "")
                {
                    try
                    {
                        ForceUpdate = Convert.ToInt32(SourceUpdate);
                    }
                    catch (Exception) 
                    {
                        
                    }
                }
                if (ForceUpdate == 2)
                {
                    
                    // UpdateRoutine is async void, so this call starts it and returns without
                    // waiting for it to finish.
                    UpdateRoutine();
                }
            }
            catch (Exception) 
            {
                RunOnUiThread(() => { Toast.MakeText(this, "update error", ToastLength.Long).Show(); });
            }
        }

        //date display
        private string zeitdifferenzBreeding(double intime)
        {
            // Minutes become days, hours and minutes, each padded to at least two digits: 1500
            // minutes give "01d 01h 00m". Seconds are dropped, not rounded.
            TimeSpan ts = TimeSpan.FromMinutes(intime);
            return String.Format("{0:00}d {1:00}h {2:00}m", ts.Days,ts.Hours,ts.Minutes);
        }
        /// <summary>
        /// Shows total hours with no decimals, rounded by the format string: 100 minutes are about
        /// 1.67 hours and give "~02h".
        /// </summary>
        private string zeitdifferenzMaturation(double intime)
        {
            TimeSpan ts = TimeSpan.FromMinutes(intime);
            return String.Format("~{0:00}h", ts.TotalHours);
        }

    }
}
