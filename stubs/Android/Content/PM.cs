// Stand-in for the Android framework (Mono.Android): not Android itself, just what the app calls.
namespace Android.Content.PM
{
    public enum ScreenOrientation
    {
        Portrait = 1,
    }

    public enum LaunchMode
    {
        Multiple = 0,
        SingleTop = 1,
        SingleTask = 2,
        SingleInstance = 3,
    }

    public enum Permission
    {
        Granted = 0,
        Denied = -1,
    }
}
