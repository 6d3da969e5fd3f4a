// Stand-in for the Android framework (Mono.Android): not Android itself, just what the app calls.
// The app's files name these namespaces in usings but call nothing in them; one type each (as
// Xamarin spells it) makes the namespace exist.

namespace Android.Hardware
{
    public class SensorManager : Java.Lang.Object
    {
        private SensorManager()
        {
        }
    }
}

namespace Android.Hardware.Display
{
    public class DisplayManager : Java.Lang.Object
    {
        private DisplayManager()
        {
        }
    }
}
