// Stand-in for the Android framework (Mono.Android): not Android itself, just what the app calls.
namespace Android.Views
{
    public enum MotionEventActions
    {
        Down = 0,
        Up = 1,
        Move = 2,
        Cancel = 3
    }

    /// <summary>A touch event at a point of the view (no history: the device's taps do not move).</summary>
    public sealed class MotionEvent : Java.Lang.Object
    {
        private readonly float x, y;

        internal MotionEvent(MotionEventActions action, float x, float y)
        {
            Action = action;
            this.x = x;
            this.y = y;
        }

        public MotionEventActions Action { get; }

        public float GetX()
        {
            return x;
        }

        public float GetY()
        {
            return y;
        }

        public int HistorySize
        {
            get { return 0; }
        }

        public float GetHistoricalX(int pos)
        {
            throw new Java.Lang.IllegalArgumentException("historyPos out of range");
        }

        public float GetHistoricalY(int pos)
        {
            throw new Java.Lang.IllegalArgumentException("historyPos out of range");
        }
    }
}
