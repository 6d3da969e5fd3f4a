// Stand-in for the Android framework (Mono.Android): not Android itself, just what the app calls.
using System.Globalization;
using System.Xml.Linq;
using Android.Content;

namespace Android.Views.Animations
{
    /// <summary>Loads a view animation from the app's Resources/anim/NAME.xml.</summary>
    public static class AnimationUtils
    {
        private static readonly XNamespace AndroidNs = "http://schemas.android.com/apk/res/android";

        public static Animation LoadAnimation(Context context, int id)
        {
            return Create(context.Resources.GetXml("anim", id));
        }

        private static Animation Create(XElement element)
        {
            Animation animation;
            switch (element.Name.LocalName)
            {
                case "set":
                    AnimationSet set = new AnimationSet(Attr(element, "shareInterpolator") != "false");
                    foreach (XElement child in element.Elements())
                        set.AddAnimation(Create(child));
                    animation = set;
                    break;
                case "alpha":
                    animation = new AlphaAnimation(Float(element, "fromAlpha", 1), Float(element, "toAlpha", 1));
                    break;
                case "translate":
                    animation = new TranslateAnimation(Float(element, "fromXDelta", 0), Float(element, "toXDelta", 0), Float(element, "fromYDelta", 0), Float(element, "toYDelta", 0));
                    break;
                case "scale":
                    // The pivotX and pivotY attributes are ignored here and the pivot is always
                    // absolute 0, 0, whereas Android reads them from the XML.
                    animation = new ScaleAnimation(Float(element, "fromXScale", 1), Float(element, "toXScale", 1), Float(element, "fromYScale", 1), Float(element, "toYScale", 1), Dimension.Absolute, 0, Dimension.Absolute, 0);
                    break;
                // Tags that Android also accepts, such as rotate, throw here.
                default:
                    throw new Java.Lang.RuntimeException("Unknown animation name: " + element.Name.LocalName);
            }
            string value;
            if ((value = Attr(element, "duration")) != null)
                animation.Duration = long.Parse(value, CultureInfo.InvariantCulture);
            if ((value = Attr(element, "startOffset")) != null)
                animation.StartOffset = long.Parse(value, CultureInfo.InvariantCulture);
            if ((value = Attr(element, "repeatCount")) != null)
                animation.RepeatCount = value == "infinite" ? Animation.Infinite : int.Parse(value, CultureInfo.InvariantCulture);
            if ((value = Attr(element, "repeatMode")) != null)
                animation.RepeatMode = value == "reverse" ? RepeatMode.Reverse : RepeatMode.Restart;
            if ((value = Attr(element, "fillAfter")) != null)
                animation.FillAfter = value == "true";
            if ((value = Attr(element, "fillBefore")) != null)
                animation.FillBefore = value == "true";
            if ((value = Attr(element, "fillEnabled")) != null)
                animation.FillEnabled = value == "true";
            return animation;
        }

        private static string Attr(XElement element, string name)
        {
            return (string)element.Attribute(AndroidNs + name);
        }

        /// <summary>A number, or a percentage ("50%", "100%p") read as its number.</summary>
        private static float Float(XElement element, string name, float fallback)
        {
            string value = Attr(element, name);
            if (value == null)
                return fallback;
            // A percentage is read as a bare number, whereas Android takes "50%" as relative to
            // the view and "50%p" as relative to its parent.
            return float.Parse(value.TrimEnd('p').TrimEnd('%'), CultureInfo.InvariantCulture);
        }
    }
}
