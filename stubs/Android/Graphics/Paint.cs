// Stand-in for the Android framework (Mono.Android): not Android itself, just what the app calls.
namespace Android.Graphics
{
    /// <summary>How to draw: here the text size (in pixels) a text view measures with.</summary>
    public class Paint : Java.Lang.Object
    {
        public Paint()
        {
        }

        public float TextSize { get; set; }
    }
}
