// Stand-in for the Android framework (Mono.Android): not Android itself, just what the app calls.
using System;
using Android.Content;
using Android.Content.PM;

namespace Android.App
{
    /// <summary>The app's process-wide context.</summary>
    public class Application : ContextWrapper
    {
        private static Application context;

        public Application() : base(null)
        {
        }

        public static Context Context
        {
            get { return context ?? (context = new Application()); }
        }

        internal static void Reset()
        {
            context = null;
        }
    }

    /// <summary>Declares an activity in the manifest, as the app's files write it.</summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = false)]
    public sealed class ActivityAttribute : Attribute
    {
        public string Label { get; set; }
        public bool MainLauncher { get; set; }
        public string Theme { get; set; }
        public ScreenOrientation ScreenOrientation { get; set; }
        public LaunchMode LaunchMode { get; set; }
        public Type ParentActivity { get; set; }
    }
}
