// Stand-in for the Android framework (Mono.Android): not Android itself, just what the app calls.
using Android.Graphics;

namespace Android.Text.Style
{
    /// <summary>Markup for a range of characters; spans here only mark text, nothing draws them.</summary>
    public abstract class CharacterStyle : Java.Lang.Object
    {
    }

    public class SuperscriptSpan : CharacterStyle
    {
        public SuperscriptSpan()
        {
        }
    }

    public class RelativeSizeSpan : CharacterStyle
    {
        public RelativeSizeSpan(float proportion)
        {
        }
    }

    public class ForegroundColorSpan : CharacterStyle
    {
        public ForegroundColorSpan(Color color)
        {
        }
    }

    public class UnderlineSpan : CharacterStyle
    {
        public UnderlineSpan()
        {
        }
    }
}
