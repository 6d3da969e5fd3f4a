// Stand-in for the Android framework (Mono.Android): not Android itself, just what the app calls.
using System;
using System.Collections.Generic;
using Android.Views;

namespace Android.Host
{
    /// <summary>The windows on the display, bottom to top, and what the device records.</summary>
    public static class Screen
    {
        private class Window
        {
            public object Owner;
            public View Root;
        }

        private static readonly List<Window> windows = new List<Window>();

        /// <summary>Something the device recorded: an intent for another app, a vibration, a sound.</summary>
        public static event Action<string> Recorded;

        /// <summary>
        /// A window (activity, dialog, popup window) comes on top. One already shown keeps its
        /// place and takes the new root. An activity's own window goes below the windows already
        /// shown from it (a dialog shown in its OnCreate stays above it), as on Android.
        /// </summary>
        public static void Show(object owner, View root)
        {
            Window w = windows.Find(x => x.Owner == owner);
            if (w != null)
            {
                w.Root = root;
                return;
            }
            int index = windows.FindIndex(x => owner is Android.Content.Context && x.Root != null && x.Root.Context == owner);
            windows.Insert(index < 0 ? windows.Count : index, new Window { Owner = owner, Root = root });
        }

        /// <summary>
        /// The window goes away. An activity's going takes the windows shown from it (its dialogs
        /// and popups) along, as Android removes an ended activity's windows.
        /// </summary>
        public static void Hide(object owner)
        {
            windows.RemoveAll(x => x.Owner == owner || (owner is Android.Content.Context && x.Root != null && x.Root.Context == owner));
        }

        internal static bool IsShown(object owner)
        {
            return windows.Exists(x => x.Owner == owner);
        }

        /// <summary>The root view of the top window, null when nothing is shown.</summary>
        public static View Top
        {
            get { return windows.Count > 0 ? windows[windows.Count - 1].Root : null; }
        }

        /// <summary>What shows the top window: an activity, a dialog, a popup window or the permission request.</summary>
        internal static object TopOwner
        {
            get { return windows.Count > 0 ? windows[windows.Count - 1].Owner : null; }
        }

        /// <summary>The shown windows, bottom to top, as owner and root view.</summary>
        internal static List<KeyValuePair<object, View>> Windows
        {
            get { return windows.ConvertAll(w => new KeyValuePair<object, View>(w.Owner, w.Root)); }
        }

        public static void Record(string what)
        {
            Recorded?.Invoke(what);
        }

        internal static void Reset()
        {
            windows.Clear();
            Recorded = null;
        }
    }
}
