// Stand-in for the Android framework (Mono.Android): not Android itself, just what the app calls.
// The app's files name this namespace in a using but call nothing in it; one type (as Xamarin
// spells it) makes the namespace exist.

namespace Android.Webkit
{
    public class URLUtil : Java.Lang.Object
    {
        private URLUtil()
        {
        }
    }
}
