// Stand-in for the Android framework (Mono.Android): not Android itself, just what the app calls.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Android.Content;
using Android.Content.PM;
using Android.Host;
using Android.OS;

namespace Android.App
{
    /// <summary>
    /// The app's one task: its activities bottom to top. Starting, finishing and recreating are
    /// requests that take effect when the UI thread next runs (Settle), as on Android: the top
    /// activity is created (OnCreate, OnStart, OnResume) and its window shown; one that comes back
    /// gets its results (OnActivityResult) before OnResume; the others are paused and stopped; a
    /// finished one is paused, stopped, destroyed and its windows go.
    /// </summary>
    internal static class ActivityStack
    {
        private static readonly List<Activity> stack = new List<Activity>();
        private static readonly HashSet<Activity> recreating = new HashSet<Activity>();
        private static bool settlePosted;

        public static IReadOnlyList<Activity> Activities
        {
            get { return stack; }
        }

        public static void Reset()
        {
            stack.Clear();
            recreating.Clear();
            settlePosted = false;
        }

        /// <summary>The activity that is (or is about to be) on top.</summary>
        public static Activity Top
        {
            get { return stack.LastOrDefault(a => !a.finishing); }
        }

        /// <summary>
        /// An intent for one of the app's activities starts it (launch mode as its [Activity]
        /// says, for a plain start); any other intent is meant for another app and is recorded.
        /// </summary>
        public static void Start(Activity from, Intent intent, int requestCode)
        {
            Type type = intent.ComponentType;
            if (type == null || !typeof(Activity).IsAssignableFrom(type))
            {
                // Only recorded: the intent is not resolved, whereas on Android it goes to another
                // app that handles it, or startActivity throws ActivityNotFoundException when none
                // does.
                Screen.Record("intent " + intent.Describe());
                return;
            }
            ActivityAttribute declared = type.GetCustomAttribute<ActivityAttribute>();
            LaunchMode mode = declared != null ? declared.LaunchMode : LaunchMode.Multiple;
            if (requestCode < 0)
            {
                Activity top = Top;
                Activity existing = null;
                // SingleInstance is handled like SingleTask inside this one stack; on Android a
                // singleInstance activity lives alone in a task of its own.
                if (mode == LaunchMode.SingleTop && top != null && top.GetType() == type)
                    existing = top;
                else if (mode == LaunchMode.SingleTask || mode == LaunchMode.SingleInstance)
                    existing = stack.LastOrDefault(a => !a.finishing && a.GetType() == type);
                if (existing != null)
                {
                    foreach (Activity above in stack.Skip(stack.IndexOf(existing) + 1).ToList())
                        Finish(above);
                    existing.pendingResults.Add(() => existing.PerformNewIntent(intent));
                    PostSettle();
                    return;
                }
            }
            Activity activity = (Activity)Activator.CreateInstance(type);
            activity.Intent = intent;
            if (requestCode >= 0)
            {
                activity.resultTo = from;
                activity.requestCode = requestCode;
            }
            stack.Add(activity);
            PostSettle();
        }

        public static void Finish(Activity activity)
        {
            if (activity.finishing)
                return;
            activity.finishing = true;
            Activity to = activity.resultTo;
            if (to != null && activity.requestCode >= 0)
            {
                int request = activity.requestCode;
                Result result = activity.resultCode;
                Intent data = activity.resultData;
                to.pendingResults.Add(() => to.PerformActivityResult(request, result, data));
            }
            PostSettle();
        }

        public static void FinishAll()
        {
            foreach (Activity a in stack.ToList())
                Finish(a);
        }

        public static void Recreate(Activity activity)
        {
            recreating.Add(activity);
            PostSettle();
        }

        public static void PostSettle()
        {
            if (settlePosted)
                return;
            settlePosted = true;
            UiQueue.Post(null, Settle, 0);
        }

        private static void Settle()
        {
            settlePosted = false;

            // A recreated activity: a new instance of its class in its place.
            foreach (Activity old in recreating.ToList())
            {
                recreating.Remove(old);
                int index = stack.IndexOf(old);
                if (index < 0 || old.finishing)
                    continue;
                // The new instance gets no saved state: its OnCreate runs with a null Bundle,
                // while Android's recreate hands the new instance the state saved from the old
                // one.
                Activity fresh = (Activity)Activator.CreateInstance(old.GetType());
                fresh.Intent = old.Intent;
                fresh.resultTo = old.resultTo;
                fresh.requestCode = old.requestCode;
                foreach (Activity a in stack.Where(a => a.resultTo == old))
                    a.resultTo = fresh;
                stack[index] = fresh;
                TearDown(old);
            }

            Activity top = Top;
            foreach (Activity a in stack.AsEnumerable().Reverse().ToList())
            {
                if (a.resumed && (a != top || a.asking || a.pendingResults.Count > 0))
                {
                    a.resumed = false;
                    a.PerformPause();
                }
            }

            if (top != null && !top.asking)
            {
                if (!top.created)
                {
                    top.created = true;
                    top.PerformCreate();
                    if (!top.finishing)
                    {
                        top.started = true;
                        top.PerformStart();
                        RunPending(top);
                        top.resumed = true;
                        top.PerformResume();
                        Screen.Show(top, top.Window.DecorView);
                    }
                }
                else if (!top.resumed)
                {
                    if (!top.started)
                    {
                        top.PerformRestart();
                        top.started = true;
                        top.PerformStart();
                    }
                    RunPending(top);
                    top.resumed = true;
                    top.PerformResume();
                }
            }

            foreach (Activity a in stack.ToList())
            {
                if (a.finishing)
                {
                    stack.Remove(a);
                    TearDown(a);
                }
                else if (a != top && a.started)
                {
                    // Every activity below the top is stopped, whatever its Theme; on Android one
                    // under a translucent or dialog-themed activity stays visible and is only
                    // paused.
                    a.started = false;
                    a.PerformStop();
                }
            }
        }

        private static void RunPending(Activity activity)
        {
            List<Action> pending = activity.pendingResults.ToList();
            activity.pendingResults.Clear();
            foreach (Action p in pending)
                p();
        }

        private static void TearDown(Activity a)
        {
            if (a.resumed)
            {
                a.resumed = false;
                a.PerformPause();
            }
            if (a.started)
            {
                a.started = false;
                a.PerformStop();
            }
            if (a.created && !a.destroyed)
            {
                a.destroyed = true;
                a.PerformDestroy();
            }
            Screen.Hide(a);
        }
    }
}
