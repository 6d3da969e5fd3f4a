// Stand-in for the Android framework (Mono.Android): not Android itself, just what the app calls.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.OS;

namespace Android.Content
{
    [Flags]
    public enum ActivityFlags
    {
        NewTask = 0x10000000,
    }

    /// <summary>
    /// What to start: one of the app's activities (a class), or an action for another app (with
    /// data, type and extras), which the device records.
    /// </summary>
    public class Intent : Java.Lang.Object
    {
        public const string ActionMain = "android.intent.action.MAIN";
        public const string ActionView = "android.intent.action.VIEW";
        public const string ActionSend = "android.intent.action.SEND";
        public const string ActionChooser = "android.intent.action.CHOOSER";
        public const string ExtraSubject = "android.intent.extra.SUBJECT";
        public const string ExtraText = "android.intent.extra.TEXT";
        public const string ExtraTitle = "android.intent.extra.TITLE";

        private Bundle extras;
        private Intent chooserTarget;

        public Intent()
        {
        }

        public Intent(string action)
        {
            Action = action;
        }

        public Intent(Context packageContext, Type type)
        {
            ComponentType = type;
        }

        /// <summary>The app's class the intent names, if any.</summary>
        internal Type ComponentType { get; private set; }

        public string Action { get; set; }

        public Android.Net.Uri Data { get; private set; }

        public string Type { get; private set; }

        /// <summary>A copy of the extras, null when there are none.</summary>
        public Bundle Extras
        {
            get { return extras == null ? null : new Bundle(extras); }
        }

        public Intent SetClass(Context packageContext, Type type)
        {
            ComponentType = type;
            return this;
        }

        public Intent SetData(Android.Net.Uri data)
        {
            Data = data;
            Type = null;
            return this;
        }

        public Intent SetType(string type)
        {
            Type = type;
            Data = null;
            return this;
        }

        public Intent SetFlags(ActivityFlags flags)
        {
            return this;
        }

        public Intent PutExtra(string name, string value)
        {
            (extras ?? (extras = new Bundle())).PutString(name, value);
            return this;
        }

        public string GetStringExtra(string name)
        {
            return extras?.GetString(name);
        }

        public static Intent CreateChooser(Intent target, string title)
        {
            Intent chooser = new Intent(ActionChooser);
            chooser.chooserTarget = target;
            chooser.PutExtra(ExtraTitle, title);
            return chooser;
        }

        /// <summary>A readable line: action, data, type, extras, and a chooser's target.</summary>
        internal string Describe()
        {
            List<string> parts = new List<string>();
            if (ComponentType != null)
                parts.Add(ComponentType.FullName);
            if (Action != null)
                parts.Add(Action);
            if (Data != null)
                parts.Add(Data.ToString());
            if (Type != null)
                parts.Add("type=" + Type);
            if (extras != null)
                parts.AddRange(extras.Keys.Select(k => k + "=" + extras.Describe(k)));
            if (chooserTarget != null)
                parts.Add("[" + chooserTarget.Describe() + "]");
            return string.Join(" ", parts);
        }
    }
}
