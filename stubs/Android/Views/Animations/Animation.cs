// Stand-in for the Android framework (Mono.Android): not Android itself, just what the app calls.
using System;
using System.Collections.Generic;
using Android.OS;

namespace Android.Views.Animations
{
    public enum RepeatMode
    {
        Restart = 1,
        Reverse = 2
    }

    public enum Dimension
    {
        Absolute = 0,
        RelativeToSelf = 1
    }

    /// <summary>
    /// A view animation on the UI thread's clock: it starts with the view's next frame and ends
    /// StartOffset + Duration × (RepeatCount + 1) later (one repeating forever never ends), as long
    /// as the view still holds it. Nothing moves on the screen; only the events and state change.
    /// </summary>
    public abstract class Animation : Java.Lang.Object
    {
        public const int Infinite = -1;

        private View view;
        private int generation;
        private bool started, ended;

        protected Animation()
        {
            RepeatMode = RepeatMode.Restart;
            FillBefore = true;
        }

        public virtual long Duration { get; set; }

        public long StartOffset { get; set; }

        public int RepeatCount { get; set; }

        public RepeatMode RepeatMode { get; set; }

        public bool FillAfter { get; set; }

        public bool FillBefore { get; set; }

        public bool FillEnabled { get; set; }

        public bool HasEnded
        {
            get { return ended; }
        }

        public event EventHandler<AnimationEndEventArgs> AnimationEnd;

        /// <summary>The time from its start to its end; -1 when it repeats forever.</summary>
        internal virtual long TotalTime()
        {
            if (RepeatCount < 0)
                return -1;
            return StartOffset + Duration * (RepeatCount + 1L);
        }

        internal void StartOn(View target)
        {
            view = target;
            started = ended = false;
            int run = ++generation;
            Handler handler = new Handler(Looper.MainLooper);
            handler.Post(() =>
            {
                if (run != generation || view.Animation != this)
                    return;
                started = true;
            });
            long total = TotalTime();
            if (total < 0)
                return;
            handler.PostDelayed(() =>
            {
                if (run != generation || view.Animation != this)
                    return;
                Finish();
                view.AnimationEnded(this);
            }, total);
        }

        /// <summary>The view lets go of it (ClearAnimation): one that started and has not ended ends now.</summary>
        internal void Detach()
        {
            generation++;
            if (started && !ended)
                Finish();
        }

        private void Finish()
        {
            ended = true;
            AnimationEnd?.Invoke(this, new AnimationEndEventArgs(this));
        }

        public class AnimationStartEventArgs : EventArgs
        {
        }

        public class AnimationEndEventArgs : EventArgs
        {
            public AnimationEndEventArgs(Animation animation)
            {
                Animation = animation;
            }

            public Animation Animation { get; }
        }
    }

    public class AlphaAnimation : Animation
    {
        public AlphaAnimation(float fromAlpha, float toAlpha)
        {
        }
    }

    public class TranslateAnimation : Animation
    {
        public TranslateAnimation(float fromXDelta, float toXDelta, float fromYDelta, float toYDelta)
        {
        }
    }

    public class ScaleAnimation : Animation
    {
        public ScaleAnimation(float fromX, float toX, float fromY, float toY, Dimension pivotXType, float pivotXValue, Dimension pivotYType, float pivotYValue)
        {
        }
    }

    /// <summary>Animations run together; a duration set on the set is theirs, else the longest of theirs.</summary>
    public class AnimationSet : Animation
    {
        private readonly List<Animation> animations = new List<Animation>();
        private long duration;
        private bool durationSet;

        public AnimationSet(bool shareInterpolator)
        {
        }

        public void AddAnimation(Animation a)
        {
            animations.Add(a);
        }

        public override long Duration
        {
            get
            {
                if (durationSet)
                    return duration;
                long longest = 0;
                foreach (Animation a in animations)
                    longest = Math.Max(longest, a.Duration);
                return longest;
            }
            set
            {
                duration = value;
                durationSet = true;
            }
        }

        internal override long TotalTime()
        {
            if (durationSet)
                return base.TotalTime();
            long longest = 0;
            foreach (Animation a in animations)
            {
                long t = a.TotalTime();
                if (t < 0)
                    return -1;
                longest = Math.Max(longest, t);
            }
            return StartOffset + longest;
        }
    }
}
