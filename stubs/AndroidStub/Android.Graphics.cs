// Stand-in for Android's android.graphics Color (Xamarin Android.Graphics.Color), for running on net10.0.
using System;
using System.Globalization;

namespace Android.Graphics
{
    public struct Color
    {
        public byte A, R, G, B;

        public Color(int r, int g, int b, int a = 255)
        {
            R = (byte)r;
            G = (byte)g;
            B = (byte)b;
            A = (byte)a;
        }

        public static Color Red => new Color(255, 0, 0);
        public static Color Green => new Color(0, 128, 0);
        public static Color White => new Color(255, 255, 255);
        public static Color Orange => new Color(255, 165, 0);
        public static Color OrangeRed => new Color(255, 69, 0);

        // "#RRGGBB", "#AARRGGBB" or a colour name, as android.graphics.Color.parseColor takes them
        public static Color ParseColor(string colorString)
        {
            switch (colorString.ToLowerInvariant())
            {
                case "red": return new Color(255, 0, 0);
                case "green": return new Color(0, 255, 0);
            }
            if (!colorString.StartsWith("#") || (colorString.Length != 7 && colorString.Length != 9))
                throw new ArgumentException("Unknown color");
            var v = uint.Parse(colorString.Substring(1), NumberStyles.HexNumber);
            return new Color((int)(v >> 16) & 255, (int)(v >> 8) & 255, (int)v & 255, colorString.Length == 9 ? (int)(v >> 24) : 255);
        }

        public override string ToString() => $"#{A:X2}{R:X2}{G:X2}{B:X2}";
    }
}
