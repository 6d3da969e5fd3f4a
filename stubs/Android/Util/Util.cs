// Stand-in for the Android framework (Mono.Android): not Android itself, just what the app calls.

namespace Android.Util
{
    /// <summary>The attributes a view is inflated with (the stand-in's inflater passes none).</summary>
    public interface IAttributeSet
    {
    }

    public enum DisplayMetricsDensity
    {
        Xxhigh = 480,
    }

    /// <summary>A display's size and density. New ones are empty until a display fills them.</summary>
    public class DisplayMetrics : Java.Lang.Object
    {
        public int WidthPixels { get; set; }
        public int HeightPixels { get; set; }
        public float Density { get; set; }
        public DisplayMetricsDensity DensityDpi { get; set; }
        public float ScaledDensity { get; set; }
        public float Xdpi { get; set; }
        public float Ydpi { get; set; }

        public void SetTo(DisplayMetrics o)
        {
            WidthPixels = o.WidthPixels;
            HeightPixels = o.HeightPixels;
            Density = o.Density;
            DensityDpi = o.DensityDpi;
            ScaledDensity = o.ScaledDensity;
            Xdpi = o.Xdpi;
            Ydpi = o.Ydpi;
        }

        /// <summary>The stand-in phone's display: 1080 x 1920 px portrait, density 3 (480 dpi).</summary>
        internal static DisplayMetrics Phone()
        {
            return new DisplayMetrics
            {
                WidthPixels = 1080,
                HeightPixels = 1920,
                Density = 3f,
                DensityDpi = DisplayMetricsDensity.Xxhigh,
                ScaledDensity = 3f,
                Xdpi = 480f,
                Ydpi = 480f,
            };
        }
    }

    public enum ComplexUnitType
    {
        Px = 0,
        Dip = 1,
        Sp = 2,
        Pt = 3,
        In = 4,
        Mm = 5,
    }

    public class TypedValue : Java.Lang.Object
    {
        /// <summary>A size in the unit, in pixels on the display.</summary>
        public static float ApplyDimension(ComplexUnitType unit, float value, DisplayMetrics metrics)
        {
            switch (unit)
            {
                case ComplexUnitType.Dip:
                    return value * metrics.Density;
                case ComplexUnitType.Sp:
                    return value * metrics.ScaledDensity;
                case ComplexUnitType.Pt:
                    return value * metrics.Xdpi / 72f;
                case ComplexUnitType.In:
                    return value * metrics.Xdpi;
                case ComplexUnitType.Mm:
                    return value * metrics.Xdpi / 25.4f;
                default:
                    return value;
            }
        }
    }

    /// <summary>The log: written to the debug output, not recorded.</summary>
    public static class Log
    {
        public static int Info(string tag, string msg)
        {
            System.Diagnostics.Debug.WriteLine("I/" + tag + ": " + msg);
            return 0;
        }
    }
}
