// Stand-in for Android's android.text and android.text.style (Xamarin Android.Text, Android.Text.Style), for running on net10.0.
using System;
using Android.Graphics;

namespace Android.Text
{
    [Flags]
    public enum SpanTypes
    {
    }

    public class TextChangedEventArgs : EventArgs
    {
    }

    public class SpannableString : Java.Lang.Object, Java.Lang.ICharSequence
    {
        readonly string text;

        public SpannableString(string source)
        {
            text = source;
        }

        // a span only changes how the text is drawn
        public void SetSpan(Java.Lang.Object what, int start, int end, SpanTypes flags)
        {
        }

        public int Length() => text.Length;

        public override string ToString() => text;
    }
}

namespace Android.Text.Style
{
    public class ForegroundColorSpan : Java.Lang.Object
    {
        public ForegroundColorSpan(Color color)
        {
        }
    }
}
