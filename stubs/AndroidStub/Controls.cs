// Stand-in for the SearchableSpinner.Droid controls and the NumberProgressBar view (ProgressBars), for running on net10.0.
using System.Collections.Generic;
using Android.Content;
using Android.Views;
using Android.Widget;

namespace SearchableSpinner.Droid.Interfaces
{
    public interface ISearchableSpinnerListener
    {
    }
}

namespace SearchableSpinner.Droid.Controls
{
    public class SpinnerItem
    {
        public long Id { get; set; }
        public string Name { get; set; }
        internal bool IsSelected;
    }

    // a spinner showing the selected item; a tap opens a search dialog over Items
    public class SpinnerSearch : Spinner
    {
        public SpinnerSearch(Context context) : base(context)
        {
        }

        public List<SpinnerItem> Items { get; set; }

        public void SetItems(List<SpinnerItem> items, int position, Interfaces.ISearchableSpinnerListener listener)
        {
            Items = items;
            SetSelected(position);
        }

        public SpinnerItem GetSelectedItem() => Items?.Find(i => i.IsSelected);

        // also a pick in the search dialog: exactly this item is left selected
        public void SetSelected(int position)
        {
            Items.ForEach(i => i.IsSelected = false);
            Items[position].IsSelected = true;
            Adapter = new ArrayAdapter(context, Android.Resource.Layout.SimpleSpinnerItem, new[] { Items[position].Name });
        }
    }
}

namespace ProgressBars
{
    public class NumberProgressBar : View
    {
        public NumberProgressBar(Context context) : base(context)
        {
        }

        public int Max { get; set; } = 100;
        public int Progress { get; set; }
    }
}
