// Stand-in for the Android framework (Mono.Android): not Android itself, just what the app calls.
using System;
using System.Collections.Generic;
using Android.OS;

namespace Android.Animation
{
    /// <summary>Something that animates over time.</summary>
    public abstract class Animator : Java.Lang.Object
    {
        public virtual void SetTarget(Java.Lang.Object target)
        {
        }

        public abstract void Start();
    }

    /// <summary>A property's values over an animation (from, through, to).</summary>
    public class PropertyValuesHolder : Java.Lang.Object
    {
        private readonly float[] values;

        private PropertyValuesHolder(string propertyName, float[] values)
        {
            this.values = values;
        }

        public static PropertyValuesHolder OfFloat(string propertyName, params float[] values)
        {
            return new PropertyValuesHolder(propertyName, values);
        }

        /// <summary>The value at a fraction of the way through the values.</summary>
        internal float ValueAt(float fraction)
        {
            if (values.Length == 1)
                return values[0];
            float position = fraction * (values.Length - 1);
            int segment = Math.Min((int)position, values.Length - 2);
            return values[segment] + (values[segment + 1] - values[segment]) * (position - segment);
        }
    }

    /// <summary>
    /// Runs its values over Duration on the UI thread's clock, easing in and out: an update at the
    /// start, a few along the way and the end value at Duration, each to the update listeners.
    /// </summary>
    public class ValueAnimator : Animator
    {
        private const int Steps = 4;

        private PropertyValuesHolder[] values = new PropertyValuesHolder[0];
        private readonly List<IAnimatorUpdateListener> updateListeners = new List<IAnimatorUpdateListener>();
        private long duration = 300;
        private float animatedFraction;
        private int generation;

        public ValueAnimator()
        {
        }

        public interface IAnimatorUpdateListener
        {
            void OnAnimationUpdate(ValueAnimator animation);
        }

        public void SetValues(params PropertyValuesHolder[] values)
        {
            this.values = values;
        }

        public ValueAnimator SetDuration(long duration)
        {
            if (duration < 0)
                throw new Java.Lang.IllegalArgumentException("Animators cannot have negative duration: " + duration);
            this.duration = duration;
            return this;
        }

        public void AddUpdateListener(IAnimatorUpdateListener listener)
        {
            updateListeners.Add(listener);
        }

        /// <summary>The first values holder's current value.</summary>
        public Java.Lang.Object AnimatedValue
        {
            get { return values.Length > 0 ? new Java.Lang.Float(values[0].ValueAt(Interpolate(animatedFraction))) : null; }
        }

        public override void Start()
        {
            int run = ++generation;
            AnimateValue(0);
            Handler handler = new Handler(Looper.MainLooper);
            for (int step = 1; step <= Steps; step++)
            {
                float fraction = step / (float)Steps;
                handler.PostDelayed(() =>
                {
                    if (run == generation)
                        AnimateValue(fraction);
                }, (long)(duration * fraction));
            }
        }

        private void AnimateValue(float fraction)
        {
            animatedFraction = fraction;
            foreach (IAnimatorUpdateListener listener in updateListeners.ToArray())
                listener.OnAnimationUpdate(this);
        }

        /// <summary>The default interpolator: accelerates, then decelerates.</summary>
        private static float Interpolate(float input)
        {
            return (float)(Math.Cos((input + 1) * Math.PI) / 2.0) + 0.5f;
        }
    }
}
