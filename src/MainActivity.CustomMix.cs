/*
 * Keeps eight numeric input fields, each limited by its own max field, consistent with each other
 * as the user types. ChangeLookerEditText must run once to attach a TextChanged handler to each
 * field, and each handler forwards to the matching TextChangeN method. That method acts only while
 * its field has focus. It clamps the typed value to the field's max, and when the value is exactly
 * the max and above zero it sets the other seven fields to "0" and calls food_verstecken. It then
 * sets the shared customcalc flag to false and calls Berechnungen.
 */
using System;
using Android.Widget;
using AndroidX.AppCompat.App;

namespace ArkCalc
{
    public partial class MainActivity : AppCompatActivity
    {
        /// <summary>
        /// Attaches one TextChanged handler per field, so it should run only once per layout; each
        /// extra call adds another handler, and one keystroke would then run the same TextChangeN
        /// several times.
        /// </summary>
        public void ChangeLookerEditText()
        {
            // Each field is looked up once here so its handler can be attached; the TextChangeN
            // methods look the fields up again on every change rather than using these locals.
            EditText strom1 = FindViewById<EditText>(Resource.Id.Strom1EditText);
            EditText strom2 = FindViewById<EditText>(Resource.Id.Strom2EditText);
            EditText strom3 = FindViewById<EditText>(Resource.Id.Strom3EditText);
            EditText strom4 = FindViewById<EditText>(Resource.Id.Strom4EditText);
            EditText strom5 = FindViewById<EditText>(Resource.Id.Strom5EditText);
            EditText strom6 = FindViewById<EditText>(Resource.Id.Strom6EditText);
            EditText strom7 = FindViewById<EditText>(Resource.Id.Strom7EditText);
            EditText strom8 = FindViewById<EditText>(Resource.Id.Strom8EditText);

            // The anonymous delegate discards the event arguments, since TextChange1 reads the
            // current text straight from the view.
            strom1.TextChanged += delegate
            {
                TextChange1();
            };

            strom2.TextChanged += delegate
            {
                TextChange2();
            };

            strom3.TextChanged += delegate
            {
                TextChange3();
            };

            strom4.TextChanged += delegate
            {
                TextChange4();
            };

            strom5.TextChanged += delegate
            {
                TextChange5();
            };

            strom6.TextChanged += delegate
            {
                TextChange6();
            };

            strom7.TextChanged += delegate
            {
                TextChange7();
            };

            strom8.TextChanged += delegate
            {
                TextChange8();
            };
        }

        /// <summary>
        /// Handles edits to the first field, bounded by Strommax1EditText; TextChange2 through
        /// TextChange8 repeat the same steps, each for its own field and its own max field.
        /// </summary>
        private void TextChange1()
        {
            EditText strom1 = FindViewById<EditText>(Resource.Id.Strom1EditText);
            EditText strom2 = FindViewById<EditText>(Resource.Id.Strom2EditText);
            EditText strom3 = FindViewById<EditText>(Resource.Id.Strom3EditText);
            EditText strom4 = FindViewById<EditText>(Resource.Id.Strom4EditText);
            EditText strom5 = FindViewById<EditText>(Resource.Id.Strom5EditText);
            EditText strom6 = FindViewById<EditText>(Resource.Id.Strom6EditText);
            EditText strom7 = FindViewById<EditText>(Resource.Id.Strom7EditText);
            EditText strom8 = FindViewById<EditText>(Resource.Id.Strom8EditText);
            // Each field is paired with the max field carrying the same number, so the limit for
            // field 1 comes from Strommax1EditText.
            EditText stromMax = FindViewById<EditText>(Resource.Id.Strommax1EditText);


            // Convert.ToInt32 throws on empty, non-numeric or out-of-range text, such as a field
            // the user has just cleared; the empty catch then drops the whole update, so
            // customcalc stays as it was and Berechnungen is not called.
            try
            {
                // Only a focused field is processed, so text that other handlers write into this
                // field (such as the "0" from a full allocation) does not start a chain of
                // updates.
                if (strom1.HasFocus)
                {
                    // The clamp runs before the equality check so that an overshoot also takes the
                    // full-allocation path: with max "10" and input "12", the text becomes "10",
                    // then "10" equals "10" and 10 > 0, so the other fields are set to "0".
                    // Because this field has focus, assigning Text raises TextChanged again and
                    // the handler runs once more with the clamped value.
                    if (Convert.ToInt32(strom1.Text) > Convert.ToInt32(stromMax.Text))
                    {
                        strom1.Text = stromMax.Text;
                    }
                    // The check compares the text, not the number: with max "5", the input "05"
                    // passes the clamp (5 is not greater than 5) but is not equal to "5", so the
                    // other fields keep their values. The "> 0" part means a max of "0" never
                    // clears the other fields.
                    if (strom1.Text==stromMax.Text && Convert.ToInt32(strom1.Text) > 0)
                    {
                        // These seven fields do not have focus, so their own handlers return at
                        // the HasFocus check and do not recalculate.
                        strom2.Text = "0";
                        strom3.Text = "0";
                        strom4.Text = "0";
                        strom5.Text = "0";
                        strom6.Text = "0";
                        strom7.Text = "0";
                        strom8.Text = "0";

                        // Called only on the full-allocation path, after the other fields are
                        // already zeroed.
                        food_verstecken();
                    }

                    // customcalc is reset and Berechnungen is called on every successful edit of a
                    // focused field, whether or not the value was clamped or the other fields were
                    // zeroed.
                    customcalc = false;
                    Berechnungen();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Same steps as TextChange1 for the second field, using Strommax2EditText as its limit.
        /// </summary>
        private void TextChange2()
        {
            EditText strom1 = FindViewById<EditText>(Resource.Id.Strom1EditText);
            EditText strom2 = FindViewById<EditText>(Resource.Id.Strom2EditText);
            EditText strom3 = FindViewById<EditText>(Resource.Id.Strom3EditText);
            EditText strom4 = FindViewById<EditText>(Resource.Id.Strom4EditText);
            EditText strom5 = FindViewById<EditText>(Resource.Id.Strom5EditText);
            EditText strom6 = FindViewById<EditText>(Resource.Id.Strom6EditText);
            EditText strom7 = FindViewById<EditText>(Resource.Id.Strom7EditText);
            EditText strom8 = FindViewById<EditText>(Resource.Id.Strom8EditText);
            EditText stromMax = FindViewById<EditText>(Resource.Id.Strommax2EditText);


            try
            {
                // Returns without doing anything while the change comes from code that writes into
                // this field when it lacks focus, as TextChange1 does on a full allocation.
                if (strom2.HasFocus)
                {
                    if (Convert.ToInt32(strom2.Text) > Convert.ToInt32(stromMax.Text))
                    {
                        strom2.Text = stromMax.Text;
                    }
                    // Same text comparison as in TextChange1: the other fields are cleared only
                    // when the clamped text matches the max text exactly and is above zero.
                    if (strom2.Text == stromMax.Text && Convert.ToInt32(strom2.Text) > 0)
                    {

                        strom1.Text = "0";
                        strom3.Text = "0";
                        strom4.Text = "0";
                        strom5.Text = "0";
                        strom6.Text = "0";
                        strom7.Text = "0";
                        strom8.Text = "0";

                        food_verstecken();
                    }

                    customcalc = false;
                    Berechnungen();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Third field: the clamp uses Strommax3EditText, and a full allocation zeroes fields 1, 2
        /// and 4 to 8.
        /// </summary>
        private void TextChange3()
        {
            EditText strom1 = FindViewById<EditText>(Resource.Id.Strom1EditText);
            EditText strom2 = FindViewById<EditText>(Resource.Id.Strom2EditText);
            EditText strom3 = FindViewById<EditText>(Resource.Id.Strom3EditText);
            EditText strom4 = FindViewById<EditText>(Resource.Id.Strom4EditText);
            EditText strom5 = FindViewById<EditText>(Resource.Id.Strom5EditText);
            EditText strom6 = FindViewById<EditText>(Resource.Id.Strom6EditText);
            EditText strom7 = FindViewById<EditText>(Resource.Id.Strom7EditText);
            EditText strom8 = FindViewById<EditText>(Resource.Id.Strom8EditText);
            EditText stromMax = FindViewById<EditText>(Resource.Id.Strommax3EditText);



            try
            {
                if (strom3.HasFocus)
                {
                    if (Convert.ToInt32(strom3.Text) > Convert.ToInt32(stromMax.Text))
                    {
                        strom3.Text = stromMax.Text;
                    }
                    // Equal text and a value above zero mean this field holds its whole max, so
                    // every other field is set to "0".
                    if (strom3.Text == stromMax.Text && Convert.ToInt32(strom3.Text) > 0)
                    {
                        strom1.Text = "0";
                        strom2.Text = "0";
                        strom4.Text = "0";
                        strom5.Text = "0";
                        strom6.Text = "0";
                        strom7.Text = "0";
                        strom8.Text = "0";

                        food_verstecken();
                    }

                    customcalc = false;
                    Berechnungen();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Fourth field, limited by Strommax4EditText; the steps match TextChange1.
        /// </summary>
        private void TextChange4()
        {
            EditText strom1 = FindViewById<EditText>(Resource.Id.Strom1EditText);
            EditText strom2 = FindViewById<EditText>(Resource.Id.Strom2EditText);
            EditText strom3 = FindViewById<EditText>(Resource.Id.Strom3EditText);
            EditText strom4 = FindViewById<EditText>(Resource.Id.Strom4EditText);
            EditText strom5 = FindViewById<EditText>(Resource.Id.Strom5EditText);
            EditText strom6 = FindViewById<EditText>(Resource.Id.Strom6EditText);
            EditText strom7 = FindViewById<EditText>(Resource.Id.Strom7EditText);
            EditText strom8 = FindViewById<EditText>(Resource.Id.Strom8EditText);
            EditText stromMax = FindViewById<EditText>(Resource.Id.Strommax4EditText);


            try
            {
                if (strom4.HasFocus)
                {
                    if (Convert.ToInt32(strom4.Text) > Convert.ToInt32(stromMax.Text))
                    {
                        strom4.Text = stromMax.Text;
                    }
                    // With max "7", typing "9" is clamped to "7", which then matches here, and
                    // fields 1 to 3 and 5 to 8 are set to "0".
                    if (strom4.Text == stromMax.Text && Convert.ToInt32(strom4.Text) > 0)
                    {
                        strom1.Text = "0";
                        strom2.Text = "0";
                        strom3.Text = "0";
                        strom5.Text = "0";
                        strom6.Text = "0";
                        strom7.Text = "0";
                        strom8.Text = "0";

                        food_verstecken();
                    }


                    customcalc = false;
                    Berechnungen();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Fifth field, limited by Strommax5EditText; a parse failure in either field is swallowed
        /// by the catch below.
        /// </summary>
        private void TextChange5()
        {
            EditText strom1 = FindViewById<EditText>(Resource.Id.Strom1EditText);
            EditText strom2 = FindViewById<EditText>(Resource.Id.Strom2EditText);
            EditText strom3 = FindViewById<EditText>(Resource.Id.Strom3EditText);
            EditText strom4 = FindViewById<EditText>(Resource.Id.Strom4EditText);
            EditText strom5 = FindViewById<EditText>(Resource.Id.Strom5EditText);
            EditText strom6 = FindViewById<EditText>(Resource.Id.Strom6EditText);
            EditText strom7 = FindViewById<EditText>(Resource.Id.Strom7EditText);
            EditText strom8 = FindViewById<EditText>(Resource.Id.Strom8EditText);
            EditText stromMax = FindViewById<EditText>(Resource.Id.Strommax5EditText);


            try
            {
                if (strom5.HasFocus)
                {
                    if (Convert.ToInt32(strom5.Text) > Convert.ToInt32(stromMax.Text))
                    {
                        strom5.Text = stromMax.Text;
                    }
                    // The other fields are cleared only when this field exactly matches its max
                    // and that max is above zero.
                    if (strom5.Text == stromMax.Text && Convert.ToInt32(strom5.Text) > 0)
                    {
                        strom1.Text = "0";
                        strom2.Text = "0";
                        strom3.Text = "0";
                        strom4.Text = "0";
                        strom6.Text = "0";
                        strom7.Text = "0";
                        strom8.Text = "0";

                        food_verstecken();
                    }


                    customcalc = false;
                    Berechnungen();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Sixth field, limited by Strommax6EditText; the steps match TextChange1.
        /// </summary>
        private void TextChange6()
        {
            EditText strom1 = FindViewById<EditText>(Resource.Id.Strom1EditText);
            EditText strom2 = FindViewById<EditText>(Resource.Id.Strom2EditText);
            EditText strom3 = FindViewById<EditText>(Resource.Id.Strom3EditText);
            EditText strom4 = FindViewById<EditText>(Resource.Id.Strom4EditText);
            EditText strom5 = FindViewById<EditText>(Resource.Id.Strom5EditText);
            EditText strom6 = FindViewById<EditText>(Resource.Id.Strom6EditText);
            EditText strom7 = FindViewById<EditText>(Resource.Id.Strom7EditText);
            EditText strom8 = FindViewById<EditText>(Resource.Id.Strom8EditText);
            EditText stromMax = FindViewById<EditText>(Resource.Id.Strommax6EditText);


            try
            {
                if (strom6.HasFocus)
                {
                    if (Convert.ToInt32(strom6.Text) > Convert.ToInt32(stromMax.Text))
                    {
                        strom6.Text = stromMax.Text;
                    }
                    // The fields written here lack focus, so their handlers skip their own
                    // clamping and recalculation.
                    if (strom6.Text == stromMax.Text && Convert.ToInt32(strom6.Text) > 0)
                    {
                        strom1.Text = "0";
                        strom2.Text = "0";
                        strom3.Text = "0";
                        strom4.Text = "0";
                        strom5.Text = "0";
                        strom7.Text = "0";
                        strom8.Text = "0";

                        food_verstecken();
                    }


                    customcalc = false;
                    Berechnungen();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Seventh field, limited by Strommax7EditText; the steps match TextChange1.
        /// </summary>
        private void TextChange7()
        {
            EditText strom1 = FindViewById<EditText>(Resource.Id.Strom1EditText);
            EditText strom2 = FindViewById<EditText>(Resource.Id.Strom2EditText);
            EditText strom3 = FindViewById<EditText>(Resource.Id.Strom3EditText);
            EditText strom4 = FindViewById<EditText>(Resource.Id.Strom4EditText);
            EditText strom5 = FindViewById<EditText>(Resource.Id.Strom5EditText);
            EditText strom6 = FindViewById<EditText>(Resource.Id.Strom6EditText);
            EditText strom7 = FindViewById<EditText>(Resource.Id.Strom7EditText);
            EditText strom8 = FindViewById<EditText>(Resource.Id.Strom8EditText);
            EditText stromMax = FindViewById<EditText>(Resource.Id.Strommax7EditText);


            try
            {
                if (strom7.HasFocus)
                {
                    if (Convert.ToInt32(strom7.Text) > Convert.ToInt32(stromMax.Text))
                    {
                        strom7.Text = stromMax.Text;
                    }
                    // The same full-allocation rule: an exact text match with the max and a value
                    // above zero clears the other seven fields.
                    if (strom7.Text == stromMax.Text && Convert.ToInt32(strom7.Text) > 0)
                    {
                        strom1.Text = "0";
                        strom2.Text = "0";
                        strom3.Text = "0";
                        strom4.Text = "0";
                        strom5.Text = "0";
                        strom6.Text = "0";
                        strom8.Text = "0";

                        food_verstecken();
                    }

                    customcalc = false;
                    Berechnungen();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Eighth field, limited by Strommax8EditText; the steps match TextChange1.
        /// </summary>
        private void TextChange8()
        {
            EditText strom1 = FindViewById<EditText>(Resource.Id.Strom1EditText);
            EditText strom2 = FindViewById<EditText>(Resource.Id.Strom2EditText);
            EditText strom3 = FindViewById<EditText>(Resource.Id.Strom3EditText);
            EditText strom4 = FindViewById<EditText>(Resource.Id.Strom4EditText);
            EditText strom5 = FindViewById<EditText>(Resource.Id.Strom5EditText);
            EditText strom6 = FindViewById<EditText>(Resource.Id.Strom6EditText);
            EditText strom7 = FindViewById<EditText>(Resource.Id.Strom7EditText);
            EditText strom8 = FindViewById<EditText>(Resource.Id.Strom8EditText);
            EditText stromMax = FindViewById<EditText>(Resource.Id.Strommax8EditText);


            try
            {
                // The focus guard again stops updates that code writes while this field is not
                // being edited.
                if (strom8.HasFocus)
                {
                    if (Convert.ToInt32(strom8.Text) > Convert.ToInt32(stromMax.Text))
                    {
                        strom8.Text = stromMax.Text;
                    }
                    // A value that was clamped down to the max also satisfies this check, so an
                    // overshoot clears fields 1 to 7.
                    if (strom8.Text == stromMax.Text && Convert.ToInt32(strom8.Text) > 0)
                    {
                        strom1.Text = "0";
                        strom2.Text = "0";
                        strom3.Text = "0";
                        strom4.Text = "0";
                        strom5.Text = "0";
                        strom6.Text = "0";
                        strom7.Text = "0";

                        food_verstecken();
                    }


                    // This is reached only when both texts parse as Int32; an empty or invalid
                    // field skips the flag reset and the recalculation.
                    customcalc = false;
                    Berechnungen();
                }
            }
            catch
            {
            }
        }
    }
}
