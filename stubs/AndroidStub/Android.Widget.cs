// Stand-in for Android's android.widget views and adapters (Xamarin Android.Widget), for running on net10.0.
using System;
using System.Collections;
using System.Collections.Generic;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Text;
using Android.Views;
using AndroidStub;

namespace Android.Widget
{
    public enum ToastLength
    {
        Short = 0,
        Long = 1
    }

    public class Toast : Java.Lang.Object
    {
        readonly string text;

        Toast(string text)
        {
            this.text = text;
        }

        /// <summary>
        /// The duration is ignored, since nothing is ever shown for a span of time.
        /// </summary>
        public static Toast MakeText(Context context, string text, ToastLength duration) => new Toast(text);

        public virtual void Show()
        {
            // The text is only recorded, unlike Android, which draws the toast on the screen.
            Device.Record("toast: " + text);
        }
    }

    public class TextView : View
    {
        string text = "";
        internal string Hint;
        // the colour the app gave the text, if any
        internal Color? TextColor;

        public TextView(Context context) : base(context)
        {
        }

        // as on a device: never null, and every set raises TextChanged, also when the text stays the same
        public string Text
        {
            get => text;
            set
            {
                text = value ?? "";
                TextChanged?.Invoke(this, new TextChangedEventArgs());
            }
        }

        public event EventHandler<TextChangedEventArgs> TextChanged;

        public void SetTextColor(Color color)
        {
            TextColor = color;
        }
    }

    public class EditText : TextView
    {
        public EditText(Context context) : base(context)
        {
        }
    }

    public class Button : TextView
    {
        public Button(Context context) : base(context)
        {
        }
    }

    public class CheckBox : Button
    {
        bool isChecked;

        public CheckBox(Context context) : base(context)
        {
        }

        // CheckedChange only when the value changes
        public virtual bool Checked
        {
            get => isChecked;
            set
            {
                if (isChecked == value)
                    return;
                isChecked = value;
                CheckedChange?.Invoke(this, new CheckedChangeEventArgs());
            }
        }

        public event EventHandler<CheckedChangeEventArgs> CheckedChange;

        internal override void PerformClick()
        {
            Checked = !Checked;
            base.PerformClick();
        }

        public class CheckedChangeEventArgs : EventArgs
        {
        }
    }

    public class ImageView : View
    {
        // what the view shows: "drawable/NAME", or the URL an image loader put in
        internal string Source;
        // the tint the app gave the image, if any
        internal Color? ColorFilter;

        public ImageView(Context context) : base(context)
        {
        }

        public virtual void SetImageResource(int resId)
        {
            Source = ResourceTable.Name("Drawable", resId);
        }

        public void SetColorFilter(Color color)
        {
            ColorFilter = color;
        }
    }

    public class RatingBar : View
    {
        public RatingBar(Context context) : base(context)
        {
        }

        /// <summary>
        /// Any value is kept as it is given, unlike Android's RatingBar, which limits the rating to
        /// the range between zero and its number of stars.
        /// </summary>
        public virtual float Rating { get; set; }
    }

    public class FrameLayout : ViewGroup
    {
        public FrameLayout(Context context) : base(context)
        {
        }
    }

    public class LinearLayout : ViewGroup
    {
        public LinearLayout(Context context) : base(context)
        {
        }
    }

    public class RelativeLayout : ViewGroup
    {
        public RelativeLayout(Context context) : base(context)
        {
        }
    }

    public class TableLayout : LinearLayout
    {
        public TableLayout(Context context) : base(context)
        {
        }
    }

    public class TableRow : LinearLayout
    {
        public TableRow(Context context) : base(context)
        {
        }
    }

    public interface ISpinnerAdapter
    {
        int Count { get; }
        Java.Lang.Object GetItem(int position);
    }

    public class ArrayAdapter : Java.Lang.Object, ISpinnerAdapter
    {
        readonly IList items;

        public ArrayAdapter(Context context, int textViewResourceId, IList objects)
        {
            items = objects;
        }

        public int Count => items.Count;

        public Java.Lang.Object GetItem(int position) => new Java.Lang.Boxed(items[position]);

        // the look of the open list; the host lists the items as text
        public virtual void SetDropDownViewResource(int resource)
        {
        }
    }

    public class ArrayAdapter<T> : ArrayAdapter
    {
        public ArrayAdapter(Context context, int textViewResourceId, IList<T> objects)
            : base(context, textViewResourceId, objects as IList ?? new List<T>(objects))
        {
        }
    }

    public abstract class AdapterView : ViewGroup
    {
        ISpinnerAdapter adapter;
        int selection = -1;
        bool selectionChanged;

        protected AdapterView(Context context) : base(context)
        {
        }

        public event EventHandler<ItemSelectedEventArgs> ItemSelected;

        public virtual int SelectedItemPosition => selection;

        public Java.Lang.Object GetItemAtPosition(int position) => adapter.GetItem(position);

        public virtual ISpinnerAdapter Adapter
        {
            get => adapter;
            set
            {
                adapter = value;
                selection = value != null && value.Count > 0 ? 0 : -1;
                NotifySelectionLater();
            }
        }

        public virtual void SetSelection(int position)
        {
            if (position == selection)
                return;
            selection = position;
            NotifySelectionLater();
        }

        // one ItemSelected in the next layout pass that lays this view out (Activity.RequestLayout)
        void NotifySelectionLater()
        {
            selectionChanged = true;
            (context as Android.App.Activity)?.RequestLayout();
        }

        internal void NotifySelection()
        {
            if (!selectionChanged)
                return;
            selectionChanged = false;
            // A change to no selection (-1) raises nothing here, where Android calls
            // onNothingSelected.
            if (selection >= 0)
                ItemSelected?.Invoke(this, new ItemSelectedEventArgs(selection));
        }

        public class ItemSelectedEventArgs : EventArgs
        {
            public int Position { get; }

            public ItemSelectedEventArgs(int position)
            {
                Position = position;
            }
        }
    }

    public class Spinner : AdapterView
    {
        public Spinner(Context context) : base(context)
        {
        }
    }
}
