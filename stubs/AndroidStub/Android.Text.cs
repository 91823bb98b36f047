// Stand-in for Android's android.text and android.text.style (Xamarin Android.Text, Android.Text.Style), for running on net10.0.
using System;
using System.Collections.Generic;
using Android.Graphics;

namespace Android.Text
{
    [Flags]
    public enum SpanTypes
    {
        InclusiveExclusive = 0
    }

    public class TextChangedEventArgs : EventArgs
    {
    }

    public class SpannableString : Java.Lang.Object, Java.Lang.ICharSequence
    {
        readonly string text;
        internal readonly List<(Java.Lang.Object What, int Start, int End)> Spans = new List<(Java.Lang.Object, int, int)>();

        public SpannableString(string source)
        {
            text = source;
        }

        public void SetSpan(Java.Lang.Object what, int start, int end, SpanTypes flags)
        {
            Spans.Add((what, start, end));
        }

        public int Length() => text.Length;

        public override string ToString() => text;
    }
}

namespace Android.Text.Style
{
    public class ForegroundColorSpan : Java.Lang.Object
    {
        internal readonly Color Color;

        public ForegroundColorSpan(Color color)
        {
            Color = color;
        }
    }
}
