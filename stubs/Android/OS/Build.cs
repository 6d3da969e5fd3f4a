// Stand-in for the Android framework (Mono.Android): not Android itself, just what the app calls.
using Android.Content;
using Android.Host;

namespace Android.OS
{
    public enum BuildVersionCodes
    {
        M = 23,
        NMr1 = 25,
    }

    /// <summary>
    /// The phone's system: Android 7.1 (API 25), where runtime permissions govern what
    /// AccountManager answers.
    /// </summary>
    public static class Build
    {
        public static class VERSION
        {
            public static BuildVersionCodes SdkInt
            {
                get { return BuildVersionCodes.NMr1; }
            }
        }
    }

    /// <summary>The phone's vibrator: a vibration is recorded, nothing moves.</summary>
    public class Vibrator : Java.Lang.Object
    {
        internal static readonly Vibrator Device = new Vibrator();

        private Vibrator()
        {
        }

        public static Vibrator FromContext(Context context)
        {
            return Device;
        }

        public void Vibrate(long milliseconds)
        {
            Screen.Record("vibrate " + milliseconds + " ms");
        }
    }
}
