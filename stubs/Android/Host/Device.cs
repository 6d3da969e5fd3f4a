// Stand-in for the Android framework (Mono.Android): not Android itself, just what the app calls.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Android.App;
using Android.Content;
using Android.Content.Res;
using Android.OS;
using Android.Views;
using Android.Widget;

namespace Android.Host
{
    /// <summary>
    /// The phone, driven from the host: it starts an app's launcher activity, taps views by their
    /// id names, presses back, runs the UI thread until it is idle, and reads the top window and
    /// what was recorded (intents for other apps, vibrations, sounds).
    /// </summary>
    public class Device
    {
        private readonly Assembly app;

        /// <summary>
        /// A fresh phone for the app (its Resources/ and Assets/ beside its assembly), with the app's
        /// files folder (created if missing, and holding the permissions granted on an earlier run) and
        /// the Google accounts signed in on it. All of the
        /// stand-in's state starts over; the app's own statics do not.
        /// </summary>
        public Device(Assembly app, string filesDir, params string[] googleAccounts)
        {
            this.app = app;
            UiQueue.Reset();
            ActivityStack.Reset();
            Android.Host.Screen.Reset();
            Resources.Reset();
            AssetManager.Reset();
            Application.Reset();
            AppPackage.Assembly = app;
            AppPackage.Dir = System.IO.Path.GetDirectoryName(app.Location);
            AppPackage.FilesDir = System.IO.Path.GetFullPath(filesDir);
            Directory.CreateDirectory(AppPackage.FilesDir);
            AppPackage.GoogleAccounts.Clear();
            AppPackage.GoogleAccounts.AddRange(googleAccounts);
            AppPackage.GrantedPermissions.Clear();
            if (File.Exists(AppPackage.PermissionsFile))
                AppPackage.GrantedPermissions.UnionWith(File.ReadAllLines(AppPackage.PermissionsFile));
            Android.Host.Screen.Recorded += line =>
            {
                RecordedLines.Add(line);
                Recorded?.Invoke(line);
            };
        }

        /// <summary>Everything recorded (intents for other apps, vibrations, sounds), in order.</summary>
        public List<string> RecordedLines { get; } = new List<string>();

        /// <summary>Raised as each line is recorded.</summary>
        public event Action<string> Recorded;

        /// <summary>No activity is left (the app has closed).</summary>
        public bool Closed
        {
            get { return ActivityStack.Activities.Count == 0; }
        }

        /// <summary>What shows the top window: the activity's, dialog's or popup's class name, or "permission".</summary>
        public string TopWindow
        {
            get
            {
                object owner = Android.Host.Screen.TopOwner;
                return owner == null ? null : owner is PermissionRequest ? "permission" : owner.GetType().Name;
            }
        }

        /// <summary>Starts the class with [Activity(MainLauncher = true)] and runs until idle.</summary>
        public void Start()
        {
            Type launcher = app.GetTypes().FirstOrDefault(t => typeof(Activity).IsAssignableFrom(t) && t.GetCustomAttribute<ActivityAttribute>()?.MainLauncher == true);
            if (launcher == null)
                throw new InvalidOperationException("The app has no activity with [Activity(MainLauncher = true)]");
            Intent intent = new Intent(Application.Context, launcher);
            intent.Action = Intent.ActionMain;
            ActivityStack.Start(null, intent, -1);
            RunUntilIdle();
        }

        /// <summary>
        /// Taps the first shown view with that id name, looking in the top window and, through a
        /// popup that is not focusable (a touch outside it reaches the window below, as on
        /// Android), in the windows below it; then runs until idle.
        /// </summary>
        public void Tap(string idName)
        {
            int id;
            try
            {
                id = Resources.IdOf("Id", idName);
            }
            catch (Resources.NotFoundException)
            {
                throw new InvalidOperationException("No id named '" + idName + "' in the app's Resource.Id");
            }
            View view = Touchable().AsEnumerable().Reverse().SelectMany(w => Walk(w.Value)).FirstOrDefault(v => v.Id == id);
            if (view == null)
                throw new InvalidOperationException("No shown view '" + idName + "' on the top window (" + (TopWindow ?? "nothing shown") + ")");
            view.PerformTap();
            RunUntilIdle();
        }

        /// <summary>
        /// Back goes to the topmost window that takes focus: the permission window answers deny; a
        /// dialog is cancelled if it is cancelable (one that is not keeps the press, as on
        /// Android); a focusable popup is dismissed; otherwise the top activity's OnBackPressed.
        /// Then runs until idle.
        /// </summary>
        public void Back()
        {
            object owner = Touchable().Select(w => w.Key).FirstOrDefault();
            if (owner is PermissionRequest request)
                request.Answer(false);
            else if (owner is Dialog dialog)
                dialog.OnBackPressed();
            else if (owner is PopupWindow popup && popup.WindowFocusable)
                popup.Dismiss();
            else
                ActivityStack.Top?.OnBackPressed();
            RunUntilIdle();
        }

        /// <summary>
        /// Runs the UI thread's messages (and the background work posted to it) in time order,
        /// moving the virtual clock, until none is left; bounded, so a repeating animation cannot
        /// hang it.
        /// </summary>
        public void RunUntilIdle()
        {
            UiQueue.RunUntilIdle();
        }

        /// <summary>
        /// The top window's shown views that have an id, in tree order: id name and text (a
        /// TextView's text, with " [x]" or " [ ]" for a CompoundButton's state; a NumberPicker's
        /// value as its wheel shows it; "" for others).
        /// Above an activity, dialog or focusable popup, popups that are not focusable (a tooltip,
        /// a busy overlay) leave it in view: then its views come first, theirs after.
        /// </summary>
        public List<KeyValuePair<string, string>> Screen()
        {
            List<KeyValuePair<string, string>> shown = new List<KeyValuePair<string, string>>();
            foreach (View v in Touchable().SelectMany(w => Walk(w.Value)))
            {
                if (v.Id == View.NoId || v.Id == 0)
                    continue;
                string text = "";
                if (v is TextView tv)
                    text = tv.Text ?? "";
                if (v is CompoundButton cb)
                    text += cb.Checked ? " [x]" : " [ ]";
                if (v is NumberPicker picker)
                    text = picker.ShownValue;
                shown.Add(new KeyValuePair<string, string>(Resources.NameOf(v.Id) ?? v.Id.ToString(), text));
            }
            return shown;
        }

        /// <summary>
        /// The windows in view, bottom to top: the topmost one that takes focus (activity, dialog,
        /// focusable popup, permission request) and the popups above it that do not.
        /// </summary>
        private static List<KeyValuePair<object, View>> Touchable()
        {
            List<KeyValuePair<object, View>> windows = Android.Host.Screen.Windows;
            int focus = windows.FindLastIndex(w => !(w.Key is PopupWindow popup) || popup.WindowFocusable);
            return windows.Skip(Math.Max(focus, 0)).Where(w => w.Value != null).ToList();
        }

        /// <summary>The shown views under root (itself first), in tree order.</summary>
        private static IEnumerable<View> Walk(View root)
        {
            if (root.Visibility != ViewStates.Visible)
                yield break;
            yield return root;
            if (root is ViewGroup group)
            {
                for (int i = 0; i < group.ChildCount; i++)
                {
                    foreach (View v in Walk(group.GetChildAt(i)))
                        yield return v;
                }
            }
        }
    }
}
