// Stand-in for the Android framework (Mono.Android): not Android itself, just what the app calls.
using Android.Content.Res;

namespace Android.Graphics
{
    public enum TypefaceStyle
    {
        Normal = 0,
        Bold = 1
    }

    /// <summary>A font: the asset file it came from.</summary>
    public class Typeface : Java.Lang.Object
    {
        private readonly string path;

        private Typeface(string path)
        {
            this.path = path;
        }

        /// <summary>Opens the font file in the app's assets, so a missing font throws.</summary>
        public static Typeface CreateFromAsset(AssetManager mgr, string path)
        {
            using (mgr.Open(path))
            {
            }
            return new Typeface(path);
        }
    }
}
