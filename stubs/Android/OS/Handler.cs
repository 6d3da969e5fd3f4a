// Stand-in for the Android framework (Mono.Android): not Android itself, just what the app calls.
using System;
using Java.Lang;

namespace Android.OS
{
    /// <summary>The main thread's looper; there is only the one.</summary>
    public class Looper : Java.Lang.Object
    {
        private static readonly Looper main = new Looper();

        private Looper()
        {
        }

        public static Looper MainLooper
        {
            get { return main; }
        }
    }

    /// <summary>Posts to the UI message queue.</summary>
    public class Handler : Java.Lang.Object
    {
        public Handler()
        {
        }

        public Handler(Looper looper)
        {
        }

        public bool Post(Action action)
        {
            return PostDelayed(action, 0);
        }

        public bool PostDelayed(Action action, long delayMillis)
        {
            UiQueue.Post(action, action, delayMillis);
            return true;
        }

        public bool PostDelayed(IRunnable r, long delayMillis)
        {
            UiQueue.Post(r, r.Run, delayMillis);
            return true;
        }
    }

    /// <summary>
    /// AsyncTask's serial executor: each job runs after the ones before it, off the UI thread's
    /// current message (here: as a later message on the same queue, marked as background work).
    /// </summary>
    public abstract class AsyncTask : Java.Lang.Object
    {
        public static void Execute(IRunnable runnable)
        {
            UiQueue.Post(runnable, runnable.Run, 0, true);
        }
    }
}
