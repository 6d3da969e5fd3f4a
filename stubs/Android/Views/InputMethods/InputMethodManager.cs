// Stand-in for the Android framework (Mono.Android): not Android itself, just what the app calls.
namespace Android.Views.InputMethods
{
    /// <summary>The soft keyboard's manager; the phone here has no soft keyboard to show.</summary>
    public class InputMethodManager : Java.Lang.Object
    {
        private InputMethodManager()
        {
        }
    }
}
