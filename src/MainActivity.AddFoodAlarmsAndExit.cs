/*
 * Handles taps for eight "add food" buttons, two alarm toggle buttons and the back key. Each food
 * button adds its customfood value to the number in its own box, writes the total back, then calls
 * Berechnungen and food_verstecken. The two alarm buttons share one pattern: they hide the
 * keyboard, then switch their own Start flag and counter between running and stopped. Back either
 * returns from the other screen to the main layout or asks, through AlertAsyncExit, whether to
 * close the activity.
 */
using Android.Content;
using Android.Graphics;
using Android.Views;
using Android.Views.InputMethods;
using Android.Widget;
using AndroidX.AppCompat.App;
using System;
using System.Threading.Tasks;

namespace ArkCalc
{
    public partial class MainActivity : AppCompatActivity
    {
        /// <summary>
        /// Only the customfood field and the box change between btnAddFood1 and btnAddFood8. Both
        /// values go through Convert.ToInt32 and are added as ints, so the text shown is a whole
        /// number.
        /// </summary>
        [Java.Interop.Export("btnAddFood1")]
        public void btnAddFood1(View v)
        {
            EditText multipleFood = FindViewById<EditText>(Resource.Id.editText1_1);
            double food = 0;

            // An empty box, or one that does not hold a whole number, counts as 0 and is written
            // back as "0" before adding, so the sum always starts from a number. Example: box "3"
            // plus a stack of 5 shows "8".
            if (int.TryParse(multipleFood.Text, out _))
            {
                food = Convert.ToInt32(multipleFood.Text) + Convert.ToInt32(customfood1);
            }
            else
            {
                multipleFood.Text = "0";
                food = Convert.ToInt32(multipleFood.Text) + Convert.ToInt32(customfood1);
            }
            // The total is written back before Berechnungen and food_verstecken run, so both are
            // called with the new value already in the box.
            multipleFood.Text = food.ToString();
            Berechnungen();
            food_verstecken();
        }

        /// <summary>
        /// Uses the same steps as btnAddFood1, with the second box and customfood2.
        /// </summary>
        [Java.Interop.Export("btnAddFood2")]
        public void btnAddFood2(View v)
        {
            EditText multipleFood = FindViewById<EditText>(Resource.Id.editText1_2);
            double food = 0;

            if (int.TryParse(multipleFood.Text, out _))
            {
                food = Convert.ToInt32(multipleFood.Text) + Convert.ToInt32(customfood2);
            }
            else
            {
                multipleFood.Text = "0";
                food = Convert.ToInt32(multipleFood.Text) + Convert.ToInt32(customfood2);
            }
            multipleFood.Text = food.ToString();
            Berechnungen();
            food_verstecken();
        }

        [Java.Interop.Export("btnAddFood3")]
        public void btnAddFood3(View v)
        {
            EditText multipleFood = FindViewById<EditText>(Resource.Id.editText1_3);
            double food = 0;

            if (int.TryParse(multipleFood.Text, out _))
            {
                food = Convert.ToInt32(multipleFood.Text) + Convert.ToInt32(customfood3);
            }
            else
            {
                multipleFood.Text = "0";
                food = Convert.ToInt32(multipleFood.Text) + Convert.ToInt32(customfood3);
            }
            multipleFood.Text = food.ToString();
            Berechnungen();
            food_verstecken();
        }

        [Java.Interop.Export("btnAddFood4")]
        public void btnAddFood4(View v)
        {
            EditText multipleFood = FindViewById<EditText>(Resource.Id.editText1_4);
            double food = 0;

            if (int.TryParse(multipleFood.Text, out _))
            {
                food = Convert.ToInt32(multipleFood.Text) + Convert.ToInt32(customfood4);
            }
            else
            {
                multipleFood.Text = "0";
                food = Convert.ToInt32(multipleFood.Text) + Convert.ToInt32(customfood4);
            }
            multipleFood.Text = food.ToString();
            Berechnungen();
            food_verstecken();
        }

        [Java.Interop.Export("btnAddFood5")]
        public void btnAddFood5(View v)
        {
            EditText multipleFood = FindViewById<EditText>(Resource.Id.editText1_5);
            double food = 0;

            if (int.TryParse(multipleFood.Text, out _))
            {
                food = Convert.ToInt32(multipleFood.Text) + Convert.ToInt32(customfood5);
            }
            else
            {
                multipleFood.Text = "0";
                food = Convert.ToInt32(multipleFood.Text) + Convert.ToInt32(customfood5);
            }
            multipleFood.Text = food.ToString();
            Berechnungen();
            food_verstecken();
        }

        [Java.Interop.Export("btnAddFood6")]
        public void btnAddFood6(View v)
        {
            EditText multipleFood = FindViewById<EditText>(Resource.Id.editText1_6);
            double food = 0;

            if (int.TryParse(multipleFood.Text, out _))
            {
                food = Convert.ToInt32(multipleFood.Text) + Convert.ToInt32(customfood6);
            }
            else
            {
                multipleFood.Text = "0";
                food = Convert.ToInt32(multipleFood.Text) + Convert.ToInt32(customfood6);
            }
            multipleFood.Text = food.ToString();
            Berechnungen();
            food_verstecken();
        }

        [Java.Interop.Export("btnAddFood7")]
        public void btnAddFood7(View v)
        {
            EditText multipleFood = FindViewById<EditText>(Resource.Id.editText1_7);
            double food = 0;

            if (int.TryParse(multipleFood.Text, out _))
            {
                food = Convert.ToInt32(multipleFood.Text) + Convert.ToInt32(customfood7);
            }
            else
            {
                multipleFood.Text = "0";
                food = Convert.ToInt32(multipleFood.Text) + Convert.ToInt32(customfood7);
            }
            multipleFood.Text = food.ToString();
            Berechnungen();
            food_verstecken();
        }

        /// <summary>
        /// This is the last of the eight food handlers and follows the same steps, with the eighth
        /// box and customfood8.
        /// </summary>
        [Java.Interop.Export("btnAddFood8")]
        public void btnAddFood8(View v)
        {
            EditText multipleFood = FindViewById<EditText>(Resource.Id.editText1_8);
            double food = 0;

            if (int.TryParse(multipleFood.Text, out _))
            {
                food = Convert.ToInt32(multipleFood.Text) + Convert.ToInt32(customfood8);
            }
            else
            {
                multipleFood.Text = "0";
                food = Convert.ToInt32(multipleFood.Text) + Convert.ToInt32(customfood8);
            }
            multipleFood.Text = food.ToString();
            Berechnungen();
            food_verstecken();
        }

        /// <summary>
        /// Toggles the Narco alarm with each tap. A stopped alarm with a number in the box starts
        /// with that number times 60 (box "5" gives AlarmNarco 300) and the button text turns red.
        /// Any other tap stops it, and the box and counter go back to "1" and 60.
        /// </summary>
        [Java.Interop.Export("btnAlarmNarco")]
        public void btnAlarmNarco(View v)
        {
            EditText AlarmNarcoEditText = FindViewById<EditText>(Resource.Id.editTextAlarmNarco);
            Button AlarmNarcoBtn = FindViewById<Button>(Resource.Id.btnAlarmNarco);
            InputMethodManager imm = (InputMethodManager)GetSystemService(Context.InputMethodService);
            // The keyboard is closed first through the button's window token, so a value typed
            // just before the tap does not leave the keyboard open.
            imm.HideSoftInputFromWindow(AlarmNarcoBtn.WindowToken, 0);
            try
            {
                // An empty box does not start the alarm. It falls through to the reset branch, so
                // tapping with an empty box never starts the alarm.
                if (AlarmNarcoEditText.Text != "" && AlarmNarcoStart == false)
                {
                    // Convert.ToInt32 throws on text that is not a whole number or is too large
                    // for an int. That happens before AlarmNarcoStart changes, so the catch block
                    // sees the same flag value.
                    AlarmNarco = Convert.ToInt32(AlarmNarcoEditText.Text) * 60;
                    AlarmNarcoStart = true;
                    AlarmNarcoBtn.SetTextColor(Color.Red);
                }
                else
                {
                    AlarmNarcoEditText.Text = "1";
                    AlarmNarco = 60;
                    AlarmNarcoBtn.SetTextColor(Color.White);
                    AlarmNarcoStart = false;
                }
            }
            catch (Exception)
            {
                // A bad number on a stopped alarm still starts it, but with the default 60 and the
                // box reset to "1". For example, box "abc" gives the text "1", AlarmNarco 60 and a
                // red button.
                if (AlarmNarcoEditText.Text != "" && AlarmNarcoStart == false)
                {
                    AlarmNarcoEditText.Text = "1";
                    AlarmNarco = 60;
                    AlarmNarcoStart = true;
                    AlarmNarcoBtn.SetTextColor(Color.Red);
                }
                else
                {
                    AlarmNarcoEditText.Text = "1";
                    AlarmNarco = 60;
                    AlarmNarcoBtn.SetTextColor(Color.White);
                    AlarmNarcoStart = false;
                }
            }
        }

        /// <summary>
        /// Works the same way as btnAlarmNarco, using the Starve box, button, AlarmStarve counter
        /// and AlarmStarveStart flag.
        /// </summary>
        [Java.Interop.Export("btnAlarmStarve")]
        public void btnAlarmStarve(View v)
        {
            EditText AlarmStarveEditText = FindViewById<EditText>(Resource.Id.editTextAlarmStarve);
            Button AlarmStarveBtn = FindViewById<Button>(Resource.Id.btnAlarmStarve);
            InputMethodManager imm = (InputMethodManager)GetSystemService(Context.InputMethodService);
            imm.HideSoftInputFromWindow(AlarmStarveBtn.WindowToken, 0);
            try
            {
                if (AlarmStarveEditText.Text != "" && AlarmStarveStart == false)
                {
                    AlarmStarve = Convert.ToInt32(AlarmStarveEditText.Text) * 60;
                    AlarmStarveStart = true;
                    AlarmStarveBtn.SetTextColor(Color.Red);
                }
                else
                {
                    AlarmStarveEditText.Text = "1";
                    AlarmStarve = 60;
                    AlarmStarveBtn.SetTextColor(Color.White);
                    AlarmStarveStart = false;
                }
            }
            catch (Exception)
            {
                // As with Narco, invalid text on a stopped alarm starts it at 60 with the box set
                // to "1". A running alarm is stopped and reset.
                if (AlarmStarveEditText.Text != "" && AlarmStarveStart == false)
                {
                    AlarmStarveEditText.Text = "1";
                    AlarmStarve = 60;
                    AlarmStarveStart = true;
                    AlarmStarveBtn.SetTextColor(Color.Red);
                }
                else
                {
                    AlarmStarveEditText.Text = "1";
                    AlarmStarve = 60;
                    AlarmStarveBtn.SetTextColor(Color.White);
                    AlarmStarveStart = false;
                }
            }
        }

        /// <summary>
        /// Turns a two-button AlertDialog into a Task that callers can await. It resolves to true
        /// for the positive button and false for the negative one.
        /// </summary>
        public Task<bool> AlertAsyncExit(Context context, string title, string message, string positiveButton, string negativeButton)
        {
            // The TaskCompletionSource links the button callbacks to the returned task. If the
            // dialog is closed without either button, nothing sets a result and the task stays
            // pending.
            var tcs = new TaskCompletionSource<bool>();

            using (var builder = new AlertDialog.Builder(context))
            {
                builder.SetTitle(title);
                builder.SetMessage(message);
                builder.SetPositiveButton(positiveButton, (sender, args) =>
                {
                    // TrySetResult is used so that a second callback after the task has a result
                    // does nothing instead of throwing.
                    tcs.TrySetResult(true);
                });
                builder.SetNegativeButton(negativeButton, (sender, args) =>
                {
                    tcs.TrySetResult(false);
                });
                // Show displays the dialog before the using block disposes the builder. The method
                // returns at once and does not wait for a choice.
                builder.Show();
            }

            return tcs.Task;
        }

        public override async void OnBackPressed()
        {
            // The otherSide flag means a secondary screen is showing, so Back returns to the main
            // layout instead of offering to exit.
            if (otherSide == true)
            {
                try
                {
                    // Setting the layout again replaces every view, so the menu, page switch,
                    // styling and ads setup calls are run again on the new views. Any exception
                    // from these steps is swallowed, which can leave the screen only partly
                    // restored.
                    SetContentView(Resource.Layout.activity_scrolling);
                    Menu_laden();
                    Site_Switch();
                    ChangeLooker();
                    ChangeLookerEditText();
                    // The flag is cleared and nav_id is set to 1 only after the setup calls before
                    // them have finished without an exception.
                    otherSide = false;
                    nav_id = 1;
                    Native_Ads_laden();
                }
                catch (Exception) { }
            }
            else
            {
                // Because OnBackPressed is async void, the key press returns at once while the
                // dialog waits. The activity closes only when the "Yes" button gives true.
                var result = await AlertAsyncExit(this, "A-Calc Taming Calculator", "Are you sure you want to exit?", "Yes", "No");
                if (result == true)
                {
                    try
                    {
                        Finish();
                    }
                    catch (Exception) { }
                }
            }
        }
    }
}
