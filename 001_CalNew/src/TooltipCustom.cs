using Android.App;
using Android.Content;
using Android.Util;
using Android.Views;
using Android.Widget;

namespace CalNew
{
    /// <summary>
    /// The help text shown under the calculator's display. It is a runnable, so the caller can post
    /// it with a delay; running it shows the tooltip. tiptext holds the text from construction on,
    /// whether or not the tooltip is shown yet.
    /// </summary>
    public class TooltipCustom : Java.Lang.Object, Java.Lang.IRunnable
    {
        private Activity activity;
        private View anchor;
        private View tipView;
        private PopupWindow popup;
        public TextView tiptext;

        public TooltipCustom(Context context, Activity activity, View anchor, string text)
        {
            this.activity = activity;
            this.anchor = anchor;
            // tooltipw is the layout of the White theme.
            tipView = LayoutInflater.From(activity).Inflate(HomeActivity.configApp.theme.Equals("White") ? Resource.Layout.tooltipw : Resource.Layout.tooltip, null);
            tiptext = tipView.FindViewById<TextView>(Resource.Id.textViewTooltip);
            tiptext.SetTextSize(ComplexUnitType.Dip, HomeActivity.configApp.fontSize * 0.7f);
            tiptext.Text = text;
        }

        public void Run()
        {
            showToolTip();
        }

        public bool isTooltipShown()
        {
            return popup != null && popup.IsShowing;
        }

        /// <summary>
        /// Shows the tooltip as wide as the anchor, just below it.
        /// </summary>
        public void showToolTip()
        {
            popup = new PopupWindow(tipView, anchor.Width, ViewGroup.LayoutParams.WrapContent);
            popup.ShowAsDropDown(anchor);
        }

        public void dismissTooltip()
        {
            if (popup != null)
                popup.Dismiss();
            popup = null;
        }
    }
}
