// Stand-in for the Android framework (Mono.Android): not Android itself, just what the app calls.
using System;
using System.Collections.Generic;

namespace Android.OS
{
    /// <summary>
    /// The one UI thread: a message queue on a virtual clock. A message runs when the device runs
    /// the queue; a delayed one moves the clock forward to its time. Background work (AsyncTask)
    /// runs on it too, marked so that RunOnUiThread posts rather than runs at once.
    /// </summary>
    internal static class UiQueue
    {
        private class Message
        {
            public long When;
            public long Seq;
            public Action Action;
            public bool Background;
        }

        private static readonly List<Message> messages = new List<Message>();
        private static long seq;

        /// <summary>Virtual milliseconds since the device started.</summary>
        public static long Now { get; private set; }

        /// <summary>True while a background job (AsyncTask) runs.</summary>
        public static bool InBackground { get; private set; }

        public static void Reset()
        {
            messages.Clear();
            seq = 0;
            Now = 0;
            InBackground = false;
        }

        public static void Post(object token, Action action, long delayMillis, bool background = false)
        {
            messages.Add(new Message { When = Now + Math.Max(0, delayMillis), Seq = seq++, Action = action, Background = background });
        }

        /// <summary>
        /// Runs messages in time order until none is left. Bounded, so that a repeating animation
        /// cannot hang it: it stops after maxMessages, or before a message due more than horizon
        /// virtual milliseconds after the start (that message stays queued).
        /// </summary>
        public static void RunUntilIdle(int maxMessages = 100000, long horizon = 60000)
        {
            long end = Now + horizon;
            for (int count = 0; count < maxMessages && messages.Count > 0; count++)
            {
                Message next = messages[0];
                foreach (Message m in messages)
                {
                    if (m.When < next.When || (m.When == next.When && m.Seq < next.Seq))
                        next = m;
                }
                if (next.When > end)
                    return;
                messages.Remove(next);
                if (next.When > Now)
                    Now = next.When;
                bool wasBackground = InBackground;
                InBackground = next.Background;
                try
                {
                    next.Action();
                }
                finally
                {
                    InBackground = wasBackground;
                }
            }
        }
    }
}
