/*
 * Shows a modal two-button alert whose message, width, text size and callbacks the caller sets
 * through public fields before the dialog is first shown. The constructor sets default colours and
 * blocks dismissal by the back key or an outside touch, so the dialog closes only through its
 * buttons. OnCreate runs on the first Show. It inflates alert_custom, reads padding from
 * HomeActivity.configApp, and sizes the title, message and buttons relative to textsize. Each
 * button runs its callback, then dismisses and disposes the dialog, and only the OK path sets ok.
 */
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Views;
using Android.Widget;
using Android.Util;
using System;
namespace CalNew
{
    #region CUSTOM ALERT DIALOG

    public class DialogCustom : Dialog
    {
        private Context context;
        public delegate void NegativeClick();
        public delegate void PositiveClick();
        /// <summary>
        /// Invoked by the OK button before the dialog closes.
        /// </summary>
        public PositiveClick positiveBtn;
        /// <summary>
        /// Invoked by the cancel button before the dialog closes.
        /// </summary>
        public NegativeClick negativeBtn;
        public string message;
        /// <summary>
        /// Pixel width given to the outer holder. OnCreate is the only place it is read, so it must
        /// be set before the first Show.
        /// </summary>
        public int width;
        public int height;
        /// <summary>
        /// Base text size in dip. The title uses it as is, and the message and buttons use 0.8 of
        /// it, so 20 gives 16 dip.
        /// </summary>
        public float textsize;
        public Color btncolor;
        public Color txtcolor;
        /// <summary>
        /// Becomes true only after the OK handler has run positiveBtn. The cancel path leaves it
        /// false.
        /// </summary>
        public bool ok = false;
        public int del;

        public DialogCustom(Context context) : base(context)
        {
            this.context = context;
            this.txtcolor = Color.Gray;
            this.btncolor = Color.ParseColor("#F48E0B");

            /* Setting Focus to False */
            this.SetCancelable(false);
            /* Coustom touch event is true and if false then touch is not allowed on dialog  */
            this.SetCanceledOnTouchOutside(false);
        }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            // The no-title feature has to be requested before SetContentView, which is called at
            // the end of this method.
            this.RequestWindowFeature(Convert.ToInt32(WindowFeatures.NoTitle));
            LayoutInflater inflater = LayoutInflater.From(context);
            // Inflating with no parent drops the root's layout parameters, so the holder's size is
            // set in code below and handed to SetContentView.
            View view = inflater.Inflate(Resource.Layout.alert_custom, null, false);

            // Fonts are loaded by file name from the app's assets, once each time the dialog is
            // created.
            Typeface typeMedium = Typeface.CreateFromAsset(context.Assets, "Roboto-Medium.ttf");
            Typeface typeBlack = Typeface.CreateFromAsset(context.Assets, "Roboto-Black.ttf");
            Typeface typeLight = Typeface.CreateFromAsset(context.Assets, "Roboto-Light.ttf");
            Typeface typeRegular = Typeface.CreateFromAsset(context.Assets, "Roboto-Regular.ttf");
            Typeface typeThin = Typeface.CreateFromAsset(context.Assets, "Roboto-Thin.ttf");
            Typeface typeBold = Typeface.CreateFromAsset(context.Assets, "Roboto-Bold.ttf");


            // Custom padding and border 
            float padding = HomeActivity.configApp.padding;
            GradientDrawable btnbackground = new GradientDrawable();
            btnbackground.SetShape(ShapeType.Rectangle);
            btnbackground.SetColor(Color.ParseColor("#ffffff").ToArgb());
            // The corner radius is a third of the shared padding, so padding 30 gives a radius of
            // 10.
            btnbackground.SetCornerRadius(padding / 3);

            LinearLayout mainHolder = view.FindViewById<LinearLayout>(Resource.Id.mainHolderAlert);
            mainHolder.LayoutParameters = new ViewGroup.LayoutParams(width, ViewGroup.LayoutParams.WrapContent);
            mainHolder.SetBackgroundDrawable(btnbackground);
            // Convert.ToInt32 rounds to the nearest integer with ties to even, so padding 25 gives
            // 12. The bottom inset is zero so the buttons sit at the lower edge.
            mainHolder.SetPadding(Convert.ToInt32(padding / 2), Convert.ToInt32(padding / 2), Convert.ToInt32(padding / 2), 0);

            /* Custome Title and alert message  */
            TextView title = view.FindViewById<TextView>(Resource.Id.title_template);
            title.SetTextColor(Color.LightGray);
            title.SetTextSize(ComplexUnitType.Dip, textsize * 1);
            title.SetTypeface(typeRegular, TypefaceStyle.Bold);
            title.SetPadding(Convert.ToInt32(padding / 2), 0, 0, Convert.ToInt32(padding / 4));

            /* Custome Dialog Button and its touch event click  */
            Button btnCANCEL = (Button)view.FindViewById(Resource.Id.btn_cancel);
            btnCANCEL.Click += new System.EventHandler(this.btnCancel_Click);
            btnCANCEL.SetTextSize(ComplexUnitType.Dip, textsize * 0.8f);
            btnCANCEL.SetPadding(0, Convert.ToInt32(padding / 2), 0, Convert.ToInt32(padding / 2));
            btnCANCEL.SetTextColor(this.btncolor);
            btnCANCEL.SetTypeface(typeRegular, TypefaceStyle.Bold);

            Button btnOK = (Button)view.FindViewById(Resource.Id.btn_ok);
            btnOK.Click += new System.EventHandler(this.btnOk_Click);
            btnOK.SetTextSize(ComplexUnitType.Dip, textsize * 0.8f);
            btnOK.SetPadding(0, Convert.ToInt32(padding / 2), 0, Convert.ToInt32(padding / 2));
            btnOK.SetTextColor(this.btncolor);
            btnOK.SetTypeface(typeRegular, TypefaceStyle.Bold);


            TextView messageView = view.FindViewById<TextView>(Resource.Id.message_template);
            // A Spannable buffer lets spans be attached to the message after it is set.
            messageView.SetText(message, TextView.BufferType.Spannable);
            messageView.SetTextSize(ComplexUnitType.Dip, textsize * 0.8f);
            messageView.SetTextColor(txtcolor);
            messageView.SetPadding(Convert.ToInt32(padding / 2), 0, 0, Convert.ToInt32(padding / 4));
            // Passing the holder's parameters keeps the caller's width, with the height wrapping
            // the content.
            this.SetContentView(view, mainHolder.LayoutParameters);
        }

        /// <summary>
        /// The callback runs while the dialog is still showing. The dialog is then dismissed and
        /// its native peer disposed.
        /// </summary>
        private void btnOk_Click(Object sender, EventArgs e)
        {

            // positiveBtn is invoked with no null check, so it must be assigned before OK can be
            // tapped.
            this.positiveBtn();
            this.Dismiss();
            this.Dispose();
            this.ok = true;
        }

        private void btnCancel_Click(Object sender, EventArgs e)
        {
            // negativeBtn is invoked with no null check, so it must be assigned before cancel can
            // be tapped.
            this.negativeBtn();
            this.Dismiss();
            this.Dispose();

        }

    }
    #endregion
}
