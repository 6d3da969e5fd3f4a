/*
 * Shows a modal single-button error alert that sizes itself from the device rather than from
 * values the caller supplies. The constructor takes the text size and padding from
 * ConfigurationUtil for the given activity. It sets the width to 80% of the display's shorter
 * side, so the dialog keeps the same width in portrait and landscape. OnCreate runs on the first
 * Show, inflates alert_error, and styles the title, message and OK button from those values. The
 * caller sets message and positiveBtn beforehand. Tapping OK runs the callback, dismisses and
 * disposes the dialog, and sets ok.
 */
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Views;
using Android.Widget;
using System;
using static Android.Widget.TextView;
using Android.Util;

namespace CalNew
{
    #region CUSTOM ALERT DIALOG

    public class DialogError : Dialog
    {
        private Context context;
        /// <summary>
        /// Kept so the constructor can query resolution-based sizes and display metrics.
        /// </summary>
        private Activity activity;
        public delegate void PositiveClick();
        /// <summary>
        /// Invoked by the OK button. It must be assigned before the dialog is shown, because the
        /// handler calls it with no null check.
        /// </summary>
        public PositiveClick positiveBtn;
        /// <summary>
        /// Read once in OnCreate, so changes after the first Show are not displayed.
        /// </summary>
        public string message;
        public int width;
        public int height;
        public float textsize;
        /// <summary>
        /// Pixel padding from ConfigurationUtil. The holder, title, message and button insets, and
        /// the corner radius, are all fractions of it.
        /// </summary>
        public float padding;
        public Color btncolor;
        public Color txtcolor;
        /// <summary>
        /// Set to true only after the OK callback has run and the dialog has been dismissed.
        /// </summary>
        public bool ok = false;
        public int del;
        #region Constructor
        public DialogError(Context context, Activity mactivity) : base(context)
        {
            this.context = context;
            this.activity = mactivity;
            this.btncolor = Color.ParseColor("#F48E0B");
            this.txtcolor = Color.Gray;
            // The text size is fixed at construction from the activity's resolution, so callers do
            // not set it.
            this.textsize = ConfigurationUtil.GetTextSizeForResolution(this.activity);
            this.padding = ConfigurationUtil.GetPaddingForResolution(this.activity);
            /* Setting Focus to False */
            this.SetCancelable(false);
            /* Coustom touch event is true and if false then touch is not allowed on dialog  */
            this.SetCanceledOnTouchOutside(false);

            var displayMetrics = new DisplayMetrics();
            // GetRealMetrics reports the full physical display size, including areas taken by
            // system bars.
            this.activity.WindowManager.DefaultDisplay.GetRealMetrics(displayMetrics);
            int height = displayMetrics.HeightPixels;
            int width = displayMetrics.WidthPixels;

            // The two sides are swapped so that width always holds the shorter one, whatever the
            // current orientation.
            if (width > height)
            {
                var temp = height;
                height = width;
                width = temp;
            }

            // Integer division truncates before scaling. A 1080 by 1920 display gives 1080 / 10 =
            // 108, times 8 = 864 pixels, and a width of 1085 gives the same 864.
            this.width = (width / 10) * 8;
        }
        #endregion

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            this.RequestWindowFeature(Convert.ToInt32(WindowFeatures.NoTitle));
            LayoutInflater inflater = LayoutInflater.From(context);
            // Inflated without a parent, so the holder's parameters are set in code and passed to
            // SetContentView.
            View view = inflater.Inflate(Resource.Layout.alert_error, null, false);

            Typeface typeMedium = Typeface.CreateFromAsset(context.Assets, "Roboto-Medium.ttf");
            Typeface typeBlack = Typeface.CreateFromAsset(context.Assets, "Roboto-Black.ttf");
            Typeface typeLight = Typeface.CreateFromAsset(context.Assets, "Roboto-Light.ttf");
            Typeface typeRegular = Typeface.CreateFromAsset(context.Assets, "Roboto-Regular.ttf");
            Typeface typeThin = Typeface.CreateFromAsset(context.Assets, "Roboto-Thin.ttf");
            Typeface typeBold = Typeface.CreateFromAsset(context.Assets, "Roboto-Bold.ttf");

            // Custom padding and border 
            
            GradientDrawable btnbackground = new GradientDrawable();
            btnbackground.SetShape(ShapeType.Rectangle);
            btnbackground.SetColor(Color.ParseColor("#ffffff").ToArgb());
            // The corner radius is a third of the padding, so padding 30 gives 10.
            btnbackground.SetCornerRadius(this.padding / 3);

            LinearLayout mainHolder = view.FindViewById<LinearLayout>(Resource.Id.mainHolderAlert);
            // Only the width is fixed. The height wraps the content, so a longer message makes the
            // dialog taller.
            mainHolder.LayoutParameters = new ViewGroup.LayoutParams(this.width, ViewGroup.LayoutParams.WrapContent);
            mainHolder.SetBackgroundDrawable(btnbackground);
            // Each inset is half the padding, rounded to the nearest integer with ties to even,
            // and there is no bottom inset.
            mainHolder.SetPadding(Convert.ToInt32(this.padding/2), Convert.ToInt32(this.padding/2), Convert.ToInt32(this.padding /2), 0);

            /* Custome Title and alert message  */
            TextView title = view.FindViewById<TextView>(Resource.Id.title_template);
            title.SetTextColor(Color.LightGray);
            title.SetTextSize(ComplexUnitType.Dip, this.textsize * 1);
            title.SetTypeface(typeRegular, TypefaceStyle.Bold);
            title.SetPadding(Convert.ToInt32(this.padding / 2), 0, 0, Convert.ToInt32(this.padding / 4));

            /* Custome Dialog Button and its touch event click  */
            Button btnOK = (Button)view.FindViewById(Resource.Id.btn_ok);
            btnOK.Click += new System.EventHandler(this.btnOk_Click);
            btnOK.SetTextSize(ComplexUnitType.Dip, this.textsize * 0.8f);
            btnOK.SetTextColor(this.btncolor);
            btnOK.SetTypeface(typeRegular, TypefaceStyle.Bold);
            // padding here is the same field as this.padding, so the button gets half-padding
            // above and below.
            btnOK.SetPadding(0, Convert.ToInt32(padding / 2), 0, Convert.ToInt32(padding / 2));

            TextView messageView = view.FindViewById<TextView>(Resource.Id.message_template);
            messageView.SetText(message, BufferType.Spannable);
            // The message uses 0.9 of the base size, while the OK button uses 0.8. A base of 20
            // gives 18 dip and 16 dip.
            messageView.SetTextSize(ComplexUnitType.Dip, this.textsize * 0.9f);
            messageView.SetTextColor(this.txtcolor);
            messageView.SetPadding(Convert.ToInt32((padding / 2)), 0, 0, Convert.ToInt32(padding / 4));

            // The holder's parameters keep the computed 80% width when the view becomes the
            // dialog's content.
            this.SetContentView(view, mainHolder.LayoutParameters);

        }

        /// <summary>
        /// The callback runs first, while the dialog is still showing. The dialog is then dismissed
        /// and disposed, and ok is set last.
        /// </summary>
        private void btnOk_Click(Object sender, EventArgs e)
        {

            this.positiveBtn();
            this.Dismiss();
            this.Dispose();
            this.ok = true;
        }

    }
    #endregion
}
