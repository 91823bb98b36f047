// Stand-in for Android's android.graphics Color (Xamarin Android.Graphics.Color), for running on net10.0:
// a colour is known by the name or "#RRGGBB" text it was made from, which the host prints.
using System;
using System.Globalization;

namespace Android.Graphics
{
    public readonly struct Color
    {
        readonly string name;

        Color(string name)
        {
            this.name = name;
        }

        public static Color Red => new Color("Red");
        public static Color Green => new Color("Green");
        public static Color White => new Color("White");
        public static Color Orange => new Color("Orange");
        public static Color OrangeRed => new Color("OrangeRed");

        // "#RRGGBB" or a colour name, as android.graphics.Color.parseColor takes them
        public static Color ParseColor(string colorString)
        {
            if (colorString == "red" || colorString == "green"
                || colorString.Length == 7 && colorString[0] == '#' && uint.TryParse(colorString.Substring(1), NumberStyles.HexNumber, null, out _))
                return new Color(colorString);
            throw new ArgumentException("Unknown color");
        }

        public override string ToString() => name;
    }
}
