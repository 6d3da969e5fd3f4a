// Stand-in for the Android framework (Mono.Android): not Android itself, just what the app calls.
using System.Collections.Generic;
using System.Reflection;

namespace Android.Host
{
    /// <summary>The installed app and what the device holds for it.</summary>
    public static class AppPackage
    {
        /// <summary>The app's assembly (its Resource class and activities).</summary>
        public static Assembly Assembly { get; set; }

        /// <summary>The folder holding the app's Resources/ and Assets/.</summary>
        public static string Dir { get; set; }

        /// <summary>The app's private files folder (Context.FilesDir).</summary>
        public static string FilesDir { get; set; }

        /// <summary>The Google accounts signed in on the device (AccountManager, type com.google).</summary>
        public static List<string> GoogleAccounts { get; } = new List<string>();

        /// <summary>The runtime permissions the user has granted the app.</summary>
        public static HashSet<string> GrantedPermissions { get; } = new HashSet<string>();

        /// <summary>Where the phone keeps the granted permissions between runs, beside the app's files.</summary>
        public static string PermissionsFile
        {
            get { return System.IO.Path.Combine(FilesDir, ".granted-permissions"); }
        }
    }
}
