// Stand-in for the Android framework (Mono.Android): not Android itself, just what the app calls.
// The app's files name these namespaces in usings but call nothing in them; one type each (as
// Xamarin spells it) makes the namespace exist.

namespace Android.Icu.Util
{
    public class ULocale : Java.Lang.Object
    {
        private ULocale()
        {
        }
    }
}

namespace Android.Provider
{
    public class Settings : Java.Lang.Object
    {
        private Settings()
        {
        }
    }
}

namespace Android.Telephony
{
    public class TelephonyManager : Java.Lang.Object
    {
        private TelephonyManager()
        {
        }
    }
}
