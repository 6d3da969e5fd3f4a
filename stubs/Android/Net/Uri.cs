// Stand-in for the Android framework (Mono.Android): not Android itself, just what the app calls.
namespace Android.Net
{
    /// <summary>A URI, kept as its text.</summary>
    public class Uri : Java.Lang.Object
    {
        private readonly string text;

        private Uri(string text)
        {
            this.text = text;
        }

        public static Uri Parse(string uriString)
        {
            return new Uri(uriString);
        }

        public override string ToString()
        {
            return text;
        }
    }
}
