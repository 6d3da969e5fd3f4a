using Android.Animation;
using Android.App;
using Android.Widget;

namespace CalNew
{
    /// <summary>
    /// Animates the layout_weight of a strip (the calculator's teletext, between 0 hidden and 2.5
    /// shown). The caller sets the values, duration and target, adds the animator itself as its
    /// update listener and starts it; each update writes the weight and lays the strip out again.
    /// </summary>
    public class CustomValueAnimator : ValueAnimator, ValueAnimator.IAnimatorUpdateListener
    {
        private LinearLayout layout;
        private Activity activity;

        public CustomValueAnimator(LinearLayout layout, Activity activity)
        {
            this.layout = layout;
            this.activity = activity;
        }

        public void OnAnimationUpdate(ValueAnimator animation)
        {
            ((LinearLayout.LayoutParams)layout.LayoutParameters).Weight = (float)animation.AnimatedValue;
            layout.RequestLayout();
        }
    }
}
