// Stand-in for the Android framework (Mono.Android): not Android itself, just what the app calls.
using System.Collections.Generic;
using System.Globalization;

namespace Android.Graphics
{
    /// <summary>An ARGB colour; the named colours are .NET's known colours, as in Xamarin.</summary>
    public struct Color
    {
        /// <summary>
        /// Holds a colour as one int laid out 0xAARRGGBB, which A, R, G and B unpack by shifting
        /// and masking and which Argb packs. ParseColor reads "#" plus 6 or 9 hex digits or a name
        /// from the table into the same form, adding full alpha to #rrggbb, so "#ff0000" gives
        /// 0xFFFF0000.
        /// </summary>
        private readonly int argb;

        public Color(int argb)
        {
            this.argb = argb;
        }

        public byte A
        {
            get { return (byte)((argb >> 24) & 0xff); }
        }

        public byte R
        {
            get { return (byte)((argb >> 16) & 0xff); }
        }

        public byte G
        {
            get { return (byte)((argb >> 8) & 0xff); }
        }

        public byte B
        {
            get { return (byte)(argb & 0xff); }
        }

        public int ToArgb()
        {
            return argb;
        }

        public override string ToString()
        {
            return "Color [A=" + A + ", R=" + R + ", G=" + G + ", B=" + B + "]";
        }

        public static Color Argb(int alpha, int red, int green, int blue)
        {
            return new Color((alpha & 0xff) << 24 | (red & 0xff) << 16 | (green & 0xff) << 8 | (blue & 0xff));
        }

        public static Color Transparent
        {
            get { return new Color(0); }
        }

        public static Color Black
        {
            get { return new Color(unchecked((int)0xFF000000)); }
        }

        public static Color White
        {
            get { return new Color(unchecked((int)0xFFFFFFFF)); }
        }

        public static Color Gray
        {
            get { return new Color(unchecked((int)0xFF808080)); }
        }

        public static Color DarkGray
        {
            get { return new Color(unchecked((int)0xFFA9A9A9)); }
        }

        public static Color LightGray
        {
            get { return new Color(unchecked((int)0xFFD3D3D3)); }
        }

        private static readonly Dictionary<string, uint> names = new Dictionary<string, uint>
        {
            { "black", 0xFF000000 }, { "darkgray", 0xFF444444 }, { "gray", 0xFF888888 },
            { "lightgray", 0xFFCCCCCC }, { "white", 0xFFFFFFFF }, { "red", 0xFFFF0000 },
            { "green", 0xFF00FF00 }, { "blue", 0xFF0000FF }, { "yellow", 0xFFFFFF00 },
            { "cyan", 0xFF00FFFF }, { "magenta", 0xFFFF00FF }, { "aqua", 0xFF00FFFF },
            { "fuchsia", 0xFFFF00FF }, { "darkgrey", 0xFF444444 }, { "grey", 0xFF888888 },
            { "lightgrey", 0xFFCCCCCC }, { "lime", 0xFF00FF00 }, { "maroon", 0xFF800000 },
            { "navy", 0xFF000080 }, { "olive", 0xFF808000 }, { "purple", 0xFF800080 },
            { "silver", 0xFFC0C0C0 }, { "teal", 0xFF008080 }
        };

        /// <summary>#RRGGBB, #AARRGGBB or one of Android's colour names; anything else throws.</summary>
        public static Color ParseColor(string colorString)
        {
            if (colorString.Length == 0)
                throw new Java.Lang.StringIndexOutOfBoundsException("length=0; index=0");
            if (colorString[0] == '#')
            {
                long color;
                if (!long.TryParse(colorString.Substring(1), NumberStyles.AllowHexSpecifier, CultureInfo.InvariantCulture, out color))
                    throw new Java.Lang.NumberFormatException("For input string: \"" + colorString.Substring(1) + "\"");
                if (colorString.Length == 7)
                    color |= 0xff000000;
                else if (colorString.Length != 9)
                    throw new Java.Lang.IllegalArgumentException("Unknown color");
                return new Color(unchecked((int)color));
            }
            uint named;
            if (names.TryGetValue(colorString.ToLowerInvariant(), out named))
                return new Color(unchecked((int)named));
            throw new Java.Lang.IllegalArgumentException("Unknown color");
        }
    }
}
