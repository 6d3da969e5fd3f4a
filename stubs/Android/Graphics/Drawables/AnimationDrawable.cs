// Stand-in for the Android framework (Mono.Android): not Android itself, just what the app calls.
using System.Collections.Generic;
using Android.OS;

namespace Android.Graphics.Drawables
{
    /// <summary>
    /// Frames shown one after another, each for its duration, on the UI thread's clock. It moves
    /// on only while a shown view holds it; a one-shot animation stays on its last frame (still
    /// reported running, as on Android), another starts over.
    /// </summary>
    public class AnimationDrawable : Drawable
    {
        private readonly List<Drawable> frames = new List<Drawable>();
        private readonly List<int> durations = new List<int>();
        private int currentFrame;
        private bool running;
        private int generation;

        public AnimationDrawable()
        {
        }

        public bool OneShot { get; set; }

        public bool IsRunning
        {
            get { return running; }
        }

        public void AddFrame(Drawable frame, int duration)
        {
            frames.Add(frame);
            durations.Add(duration);
        }

        public void Start()
        {
            if (!running)
                SetFrame(0, frames.Count > 1 || !OneShot);
        }

        public void Stop()
        {
            if (running)
            {
                currentFrame = 0;
                Unschedule();
            }
        }

        private void Unschedule()
        {
            running = false;
            generation++;
        }

        private void SetFrame(int frame, bool animate)
        {
            if (frame >= frames.Count)
                return;
            currentFrame = frame;
            if (animate)
            {
                Unschedule();
                running = true;
                int scheduled = generation;
                new Handler(Looper.MainLooper).PostDelayed(() =>
                {
                    if (scheduled == generation)
                        NextFrame();
                }, durations[frame]);
            }
        }

        private void NextFrame()
        {
            if (callback == null || !callback.IsShown)
            {
                Unschedule();
                return;
            }
            int next = currentFrame + 1;
            bool isLastFrame = OneShot && next >= frames.Count - 1;
            if (!OneShot && next >= frames.Count)
                next = 0;
            SetFrame(next, !isLastFrame);
        }
    }
}
