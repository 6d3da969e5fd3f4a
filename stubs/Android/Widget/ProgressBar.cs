// Stand-in for the Android framework (Mono.Android): not Android itself, just what the app calls.
using Android.Content;
using Android.Views;

namespace Android.Widget
{
    /// <summary>A bar showing progress between 0 and its maximum (100); progress is kept within them.</summary>
    public class ProgressBar : View
    {
        private int progress;
        private readonly int max = 100;

        public ProgressBar(Context context) : base(context)
        {
        }

        public int Progress
        {
            get { return progress; }
            set { progress = System.Math.Max(0, System.Math.Min(value, max)); }
        }
    }
}
