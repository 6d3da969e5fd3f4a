// Stand-in for the Android framework (Mono.Android): not Android itself, just what the app calls.
namespace Android
{
    /// <summary>The manifest's permission names.</summary>
    public static class Manifest
    {
        public static class Permission
        {
            public const string GetAccounts = "android.permission.GET_ACCOUNTS";
        }
    }
}
