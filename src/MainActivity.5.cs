using System;
using Android.Widget;
using AndroidX.AppCompat.App;

namespace ArkCalc
{
    public partial class MainActivity : AppCompatActivity
    {
        /// <summary>
        /// Wires each of the eight Strom fields to its own handler. Each call adds another
        /// subscription with +=, so calling this twice makes every edit run its handler twice.
        /// </summary>
        public void ChangeLookerEditText()
        {
            EditText a = FindViewById<EditText>(Resource.Id.Strom1EditText);
            EditText e = FindViewById<EditText>(Resource.Id.Strom2EditText);
            EditText f = FindViewById<EditText>(Resource.Id.Strom3EditText);
            EditText i = FindViewById<EditText>(Resource.Id.Strom4EditText);
            EditText p = FindViewById<EditText>(Resource.Id.Strom5EditText);
            EditText s = FindViewById<EditText>(Resource.Id.Strom6EditText);
            EditText u = FindViewById<EditText>(Resource.Id.Strom7EditText);
            EditText v = FindViewById<EditText>(Resource.Id.Strom8EditText);

            // Any change to the text fires this, whether the user typed it or code set it. The
            // handler's focus check is what tells the two apart.
            a.TextChanged += delegate
            {
                TextChange1();
            };

            e.TextChanged += delegate
            {
                TextChange2();
            };

            f.TextChanged += delegate
            {
                TextChange3();
            };

            i.TextChanged += delegate
            {
                TextChange4();
            };

            p.TextChanged += delegate
            {
                TextChange5();
            };

            s.TextChanged += delegate
            {
                TextChange6();
            };

            u.TextChanged += delegate
            {
                TextChange7();
            };

            v.TextChanged += delegate
            {
                TextChange8();
            };
        }

        /// <summary>
        /// Handles edits to field 1, which is capped by Strommax1. If the value is over the cap, it
        /// is cut down to the cap. If it then equals a cap above zero, the other seven fields are
        /// set to "0" and the food section is hidden. The calculation then reruns. TextChange2 to
        /// TextChange8 follow the same rule for their own field and cap.
        /// </summary>
        private void TextChange1()
        {
            EditText a = FindViewById<EditText>(Resource.Id.Strom1EditText);
            EditText e = FindViewById<EditText>(Resource.Id.Strom2EditText);
            EditText f = FindViewById<EditText>(Resource.Id.Strom3EditText);
            EditText i = FindViewById<EditText>(Resource.Id.Strom4EditText);
            EditText p = FindViewById<EditText>(Resource.Id.Strom5EditText);
            EditText s = FindViewById<EditText>(Resource.Id.Strom6EditText);
            EditText u = FindViewById<EditText>(Resource.Id.Strom7EditText);
            EditText v = FindViewById<EditText>(Resource.Id.Strom8EditText);
            EditText x = FindViewById<EditText>(Resource.Id.Strommax1EditText);


            // Convert.ToInt32 throws on an empty field, a non-number or a value outside the int
            // range, and this catch swallows it. So while field 1 or its cap is blank or too big,
            // nothing is clamped or reset and Berechnungen is not called.
            try
            {
                // Only the field the user is editing acts. When the code below sets the other
                // fields to "0", their handlers fire too, but those fields lack focus and return
                // at once. Without this check, every reset would start another round of resets.
                if (a.HasFocus)
                {
                    // This compares numbers, not text. With a cap of 50, typing 73 gives 73 > 50,
                    // so the field becomes "50".
                    if (Convert.ToInt32(a.Text) > Convert.ToInt32(x.Text))
                    {
                        // Setting Text here fires TextChange1 again straight away, and field 1
                        // still has focus. That inner call sees 50 > 50 as false, does the reset
                        // and the calculation, and returns. Then this call goes on and does both
                        // again.
                        a.Text = x.Text;
                    }
                    // This compares strings, so the field must match the cap text exactly. With a
                    // cap of "10", typing "010" is not clamped (10 > 10 is false) and does not
                    // equal "10", so the other fields are not reset. The > 0 part keeps a cap of
                    // "0" from wiping the other fields when 0 is typed.
                    if (a.Text==x.Text && Convert.ToInt32(a.Text) > 0)
                    {
                        // Each of these assignments fires that field's handler, which the focus
                        // check turns into a no-op.
                        e.Text = "0";
                        f.Text = "0";
                        i.Text = "0";
                        p.Text = "0";
                        s.Text = "0";
                        u.Text = "0";
                        v.Text = "0";

                        food_verstecken();
                    }

                    // Cleared before every recalculation started by one of these fields.
                    customcalc = false;
                    Berechnungen();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Same rule for field 2, capped by Strommax2.
        /// </summary>
        private void TextChange2()
        {
            EditText a = FindViewById<EditText>(Resource.Id.Strom1EditText);
            EditText e = FindViewById<EditText>(Resource.Id.Strom2EditText);
            EditText f = FindViewById<EditText>(Resource.Id.Strom3EditText);
            EditText i = FindViewById<EditText>(Resource.Id.Strom4EditText);
            EditText p = FindViewById<EditText>(Resource.Id.Strom5EditText);
            EditText s = FindViewById<EditText>(Resource.Id.Strom6EditText);
            EditText u = FindViewById<EditText>(Resource.Id.Strom7EditText);
            EditText v = FindViewById<EditText>(Resource.Id.Strom8EditText);
            EditText x = FindViewById<EditText>(Resource.Id.Strommax2EditText);


            try
            {
                // Stops the cascade when another handler sets this field to "0".
                if (e.HasFocus)
                {
                    if (Convert.ToInt32(e.Text) > Convert.ToInt32(x.Text))
                    {
                        e.Text = x.Text;
                    }
                    // Exact text match with a cap above zero; see TextChange1 for the "010" case.
                    if (e.Text == x.Text && Convert.ToInt32(e.Text) > 0)
                    {

                        a.Text = "0";
                        f.Text = "0";
                        i.Text = "0";
                        p.Text = "0";
                        s.Text = "0";
                        u.Text = "0";
                        v.Text = "0";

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
        /// Same rule for field 3, capped by Strommax3.
        /// </summary>
        private void TextChange3()
        {
            EditText a = FindViewById<EditText>(Resource.Id.Strom1EditText);
            EditText e = FindViewById<EditText>(Resource.Id.Strom2EditText);
            EditText f = FindViewById<EditText>(Resource.Id.Strom3EditText);
            EditText i = FindViewById<EditText>(Resource.Id.Strom4EditText);
            EditText p = FindViewById<EditText>(Resource.Id.Strom5EditText);
            EditText s = FindViewById<EditText>(Resource.Id.Strom6EditText);
            EditText u = FindViewById<EditText>(Resource.Id.Strom7EditText);
            EditText v = FindViewById<EditText>(Resource.Id.Strom8EditText);
            EditText x = FindViewById<EditText>(Resource.Id.Strommax3EditText);



            try
            {
                // Stops the cascade when another handler sets this field to "0".
                if (f.HasFocus)
                {
                    if (Convert.ToInt32(f.Text) > Convert.ToInt32(x.Text))
                    {
                        f.Text = x.Text;
                    }
                    if (f.Text == x.Text && Convert.ToInt32(f.Text) > 0)
                    {
                        a.Text = "0";
                        e.Text = "0";
                        i.Text = "0";
                        p.Text = "0";
                        s.Text = "0";
                        u.Text = "0";
                        v.Text = "0";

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
        /// Same rule for field 4, capped by Strommax4.
        /// </summary>
        private void TextChange4()
        {
            EditText a = FindViewById<EditText>(Resource.Id.Strom1EditText);
            EditText e = FindViewById<EditText>(Resource.Id.Strom2EditText);
            EditText f = FindViewById<EditText>(Resource.Id.Strom3EditText);
            EditText i = FindViewById<EditText>(Resource.Id.Strom4EditText);
            EditText p = FindViewById<EditText>(Resource.Id.Strom5EditText);
            EditText s = FindViewById<EditText>(Resource.Id.Strom6EditText);
            EditText u = FindViewById<EditText>(Resource.Id.Strom7EditText);
            EditText v = FindViewById<EditText>(Resource.Id.Strom8EditText);
            EditText x = FindViewById<EditText>(Resource.Id.Strommax4EditText);


            try
            {
                // Stops the cascade when another handler sets this field to "0".
                if (i.HasFocus)
                {
                    if (Convert.ToInt32(i.Text) > Convert.ToInt32(x.Text))
                    {
                        i.Text = x.Text;
                    }
                    if (i.Text == x.Text && Convert.ToInt32(i.Text) > 0)
                    {
                        a.Text = "0";
                        e.Text = "0";
                        f.Text = "0";
                        p.Text = "0";
                        s.Text = "0";
                        u.Text = "0";
                        v.Text = "0";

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
        /// Same rule for field 5, capped by Strommax5.
        /// </summary>
        private void TextChange5()
        {
            EditText a = FindViewById<EditText>(Resource.Id.Strom1EditText);
            EditText e = FindViewById<EditText>(Resource.Id.Strom2EditText);
            EditText f = FindViewById<EditText>(Resource.Id.Strom3EditText);
            EditText i = FindViewById<EditText>(Resource.Id.Strom4EditText);
            EditText p = FindViewById<EditText>(Resource.Id.Strom5EditText);
            EditText s = FindViewById<EditText>(Resource.Id.Strom6EditText);
            EditText u = FindViewById<EditText>(Resource.Id.Strom7EditText);
            EditText v = FindViewById<EditText>(Resource.Id.Strom8EditText);
            EditText x = FindViewById<EditText>(Resource.Id.Strommax5EditText);


            try
            {
                // Stops the cascade when another handler sets this field to "0".
                if (p.HasFocus)
                {
                    if (Convert.ToInt32(p.Text) > Convert.ToInt32(x.Text))
                    {
                        p.Text = x.Text;
                    }
                    if (p.Text == x.Text && Convert.ToInt32(p.Text) > 0)
                    {
                        a.Text = "0";
                        e.Text = "0";
                        f.Text = "0";
                        i.Text = "0";
                        s.Text = "0";
                        u.Text = "0";
                        v.Text = "0";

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
        /// Same rule for field 6, capped by Strommax6.
        /// </summary>
        private void TextChange6()
        {
            EditText a = FindViewById<EditText>(Resource.Id.Strom1EditText);
            EditText e = FindViewById<EditText>(Resource.Id.Strom2EditText);
            EditText f = FindViewById<EditText>(Resource.Id.Strom3EditText);
            EditText i = FindViewById<EditText>(Resource.Id.Strom4EditText);
            EditText p = FindViewById<EditText>(Resource.Id.Strom5EditText);
            EditText s = FindViewById<EditText>(Resource.Id.Strom6EditText);
            EditText u = FindViewById<EditText>(Resource.Id.Strom7EditText);
            EditText v = FindViewById<EditText>(Resource.Id.Strom8EditText);
            EditText x = FindViewById<EditText>(Resource.Id.Strommax6EditText);


            try
            {
                // Stops the cascade when another handler sets this field to "0".
                if (s.HasFocus)
                {
                    if (Convert.ToInt32(s.Text) > Convert.ToInt32(x.Text))
                    {
                        s.Text = x.Text;
                    }
                    if (s.Text == x.Text && Convert.ToInt32(s.Text) > 0)
                    {
                        a.Text = "0";
                        e.Text = "0";
                        f.Text = "0";
                        i.Text = "0";
                        p.Text = "0";
                        u.Text = "0";
                        v.Text = "0";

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
        /// Same rule for field 7, capped by Strommax7.
        /// </summary>
        private void TextChange7()
        {
            EditText a = FindViewById<EditText>(Resource.Id.Strom1EditText);
            EditText e = FindViewById<EditText>(Resource.Id.Strom2EditText);
            EditText f = FindViewById<EditText>(Resource.Id.Strom3EditText);
            EditText i = FindViewById<EditText>(Resource.Id.Strom4EditText);
            EditText p = FindViewById<EditText>(Resource.Id.Strom5EditText);
            EditText s = FindViewById<EditText>(Resource.Id.Strom6EditText);
            EditText u = FindViewById<EditText>(Resource.Id.Strom7EditText);
            EditText v = FindViewById<EditText>(Resource.Id.Strom8EditText);
            EditText x = FindViewById<EditText>(Resource.Id.Strommax7EditText);


            try
            {
                // Stops the cascade when another handler sets this field to "0".
                if (u.HasFocus)
                {
                    if (Convert.ToInt32(u.Text) > Convert.ToInt32(x.Text))
                    {
                        u.Text = x.Text;
                    }
                    if (u.Text == x.Text && Convert.ToInt32(u.Text) > 0)
                    {
                        a.Text = "0";
                        e.Text = "0";
                        f.Text = "0";
                        i.Text = "0";
                        p.Text = "0";
                        s.Text = "0";
                        v.Text = "0";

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
        /// Same rule for field 8, capped by Strommax8.
        /// </summary>
        private void TextChange8()
        {
            EditText a = FindViewById<EditText>(Resource.Id.Strom1EditText);
            EditText e = FindViewById<EditText>(Resource.Id.Strom2EditText);
            EditText f = FindViewById<EditText>(Resource.Id.Strom3EditText);
            EditText i = FindViewById<EditText>(Resource.Id.Strom4EditText);
            EditText p = FindViewById<EditText>(Resource.Id.Strom5EditText);
            EditText s = FindViewById<EditText>(Resource.Id.Strom6EditText);
            EditText u = FindViewById<EditText>(Resource.Id.Strom7EditText);
            EditText v = FindViewById<EditText>(Resource.Id.Strom8EditText);
            EditText x = FindViewById<EditText>(Resource.Id.Strommax8EditText);


            try
            {
                // Stops the cascade when another handler sets this field to "0".
                if (v.HasFocus)
                {
                    if (Convert.ToInt32(v.Text) > Convert.ToInt32(x.Text))
                    {
                        v.Text = x.Text;
                    }
                    // Exact text match with a cap above zero; see TextChange1 for the "010" case.
                    if (v.Text == x.Text && Convert.ToInt32(v.Text) > 0)
                    {
                        a.Text = "0";
                        e.Text = "0";
                        f.Text = "0";
                        i.Text = "0";
                        p.Text = "0";
                        s.Text = "0";
                        u.Text = "0";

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
    }
}
