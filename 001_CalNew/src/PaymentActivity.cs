/*
 * Lets the user pick one payment option from a list of radio rows and returns the choice to the
 * activity that started it. OnCreate reads the current choice from the "Payment" intent extra
 * before BindControls sizes the layout and RadioTextViewStyling checks the row whose label matches
 * that choice. Clicks on a row or on its radio button leave the clicked row checked and uncheck
 * the others. Leaving through the back icon or system back reads the checked label with
 * GetExtraValue and returns it as the "Payment" extra with Result.Ok before finishing.
 */
using System;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.OS;
using Android.Util;
using Android.Views;
using Android.Widget;
using Android.Graphics.Drawables;
using VelbeVel;
using CalNew.Animations;

namespace CalNew
{
    /// <summary>
    /// Portrait only. SingleTask launch mode reuses an existing instance instead of stacking a new
    /// one, and up navigation leads to SettingsActivity.
    /// </summary>
    [Activity(Label = "PaymentActivity", Theme = "@style/AppThemeSettings", ScreenOrientation = ScreenOrientation.Portrait, ParentActivity = typeof(SettingsActivity),
    LaunchMode = Android.Content.PM.LaunchMode.SingleTask)]
    public class PaymentActivity : Activity
    {
        #region Private
        ImageButton BackImageBtn;
        LinearLayout LinPaymentsOut;
        TextView TextViewPayment;
        Space SpacePayBottom, SpaceBegPay;
        /// <summary>
        /// payment holds the value passed in; val holds the value sent back when leaving.
        /// </summary>
        string payment, val;
        #endregion
        #region Overrides
        /// <summary>
        /// Payment must be read before BindControls, because RadioTextViewStyling compares each row
        /// label with it to set the first check. An exception during setup opens the error dialog
        /// instead of ending the activity.
        /// </summary>
        protected override void OnCreate(Bundle savedInstanceState)
        {
            try
            {
                base.OnCreate(savedInstanceState);
                SetContentView(Resource.Layout.PaymentLayout);
                payment = Intent.GetStringExtra("Payment");
                BindControls();
                val = payment;
            }
            catch (Exception ex)
            {
                ShowErrorAlert(ex);
            }
        }
        #endregion
        #region Binding
        private void BindControls()
        {
            float fText = HomeActivity.configApp.fontSize;
            var screenHeight = HomeActivity.configApp.height;
            float scaleFactor = 1;
            int padding = Convert.ToInt32(HomeActivity.configApp.padding);
            //** FONT STYLING **//
            Typeface MediumR = Typeface.CreateFromAsset(this.Assets, "Roboto-Medium.ttf");
            Typeface BlackR = Typeface.CreateFromAsset(this.Assets, "Roboto-Black.ttf");
            Typeface LightR = Typeface.CreateFromAsset(this.Assets, "Roboto-Light.ttf");
            Typeface regularR = Typeface.CreateFromAsset(this.Assets, "Roboto-Regular.ttf");
            Typeface thinR = Typeface.CreateFromAsset(this.Assets, "Roboto-Thin.ttf");
            Typeface boldR = Typeface.CreateFromAsset(this.Assets, "Roboto-Bold.ttf");
            BackImageBtn = FindViewById<ImageButton>(Resource.Id.BackImageBtn);
            BackImageBtn.Click += BackImageBtn_Click;
            // The payment list height is the configured screen height times a fixed factor,
            // rounded to an int.
            int setPaymentHeight = Convert.ToInt32(screenHeight * 3.2413793103448274);
            LinPaymentsOut = FindViewById<LinearLayout>(Resource.Id.LinPaymentsOut);
            LinPaymentsOut.LayoutParameters.Height = setPaymentHeight;
            // The horizontal padding is 70% of the configured padding, so a padding of 40 gives 28
            // on each side.
            LinPaymentsOut.SetPadding(Convert.ToInt32(0.7f * padding), 0, Convert.ToInt32(0.7f * padding), 0);

            TextViewPayment = FindViewById<TextView>(Resource.Id.TextViewPayment);
            TextViewPayment.SetTextSize(ComplexUnitType.Dip, fText * scaleFactor);
            TextViewPayment.SetTextColor(Color.White);
            TextViewPayment.SetTypeface(regularR, TypefaceStyle.Normal);

            SpaceBegPay = FindViewById<Space>(Resource.Id.SpaceBegPay);
            ViewGroup.LayoutParams BegLayoutParams = new LinearLayout.LayoutParams(SpaceBegPay.LayoutParameters);
            BegLayoutParams.Width = ViewGroup.LayoutParams.MatchParent;
            // 2 / 43d forces floating-point division, whereas integer 2 / 43 would be 0. A height
            // of 860 gives a top spacer of 40.
            BegLayoutParams.Height = Convert.ToInt32(screenHeight * (2 / 43d));
            SpaceBegPay.LayoutParameters = BegLayoutParams;

            SpacePayBottom = FindViewById<Space>(Resource.Id.SpacePayBottom);
            // The bottom spacer is as tall as the configured font size value, rounded.
            SpacePayBottom.LayoutParameters.Height = Convert.ToInt32(fText);
            RadioTextViewStyling();
        }
        #endregion

        #region Functions

        /// <summary>
        /// Plays the back icon animation and then returns the checked row's label. If anything
        /// throws, no result is set and the activity stays open.
        /// </summary>
        private void BackImageBtn_Click(object sender, EventArgs e)
        {
            try
            {
                ShowRoundCircle(BackImageBtn);
                val = GetExtraValue();
                Intent intent = new Intent(Android.App.Application.Context, typeof(SettingsActivity));
                intent.PutExtra("Payment", val);
                SetResult(Result.Ok, intent);
                Finish();
            }
            catch (Exception ex) { }
        }
        /// <summary>
        /// The base back handling is not called, so the activity ends only through Finish here,
        /// after the result has been set.
        /// </summary>
        public override void OnBackPressed()
        {
            try
            {
                val = GetExtraValue();
                Intent intent = new Intent(Android.App.Application.Context, typeof(SettingsActivity));
                intent.PutExtra("Payment", val);
                SetResult(Result.Ok, intent);
                Finish();
            }
            catch (Exception ex) { }
        }
        /// <summary>
        /// Each call attaches a new animation drawable as the button's foreground and starts it,
        /// restarting it if it already reports running.
        /// </summary>
        public void ShowRoundCircle(ImageButton v)
        {
            Android.Graphics.Drawables.AnimationDrawable myDrawable = new ActionBarBackBtnAnimationDrawable(this);
            v.Foreground = myDrawable;
            if (myDrawable.IsRunning)
            {
                myDrawable.Stop();
                myDrawable.Start();
            }
            else
            {
                myDrawable.Start();
            }
        }
        /// <summary>
        /// Works like ShowRoundCircle, but sets the drawable as the row's background.
        /// </summary>
        public void ShowRippleEffect(LinearLayout v)
        {
            AnimationDrawable myDrawable = new SideBarAnimationDrawable(this);
            v.SetBackgroundDrawable(myDrawable);
            if (myDrawable.IsRunning)
            {
                myDrawable.Stop();
                myDrawable.Start();
            }
            else
            {
                myDrawable.Start();
            }
        }
        /// <summary>
        /// Treats every child of LinPaymentsOut except the last as a row: child 0 is the
        /// RadioButton and child 1 is a LinearLayout whose first child is the label. Click handlers
        /// are attached on every call.
        /// </summary>
        private void RadioTextViewStyling()
        {
            float fText = HomeActivity.configApp.fontSize;
            float resourceHeight = 26.3f;
            float scaleFactor = 0.9f;
            int padding = Convert.ToInt32(HomeActivity.configApp.padding);
            // With a padding of 44 this gives 26.4 / 26.3, about 1.004, so the radio is shifted
            // right by the padding. A padding of 40 gives about 0.91, and the radio is not
            // shifted.
            double BtnScale = padding * 0.6f / resourceHeight;
            //** FONT STYLING **//
            Typeface MediumR = Typeface.CreateFromAsset(this.Assets, "Roboto-Medium.ttf");
            Typeface BlackR = Typeface.CreateFromAsset(this.Assets, "Roboto-Black.ttf");
            Typeface LightR = Typeface.CreateFromAsset(this.Assets, "Roboto-Light.ttf");
            Typeface regularR = Typeface.CreateFromAsset(this.Assets, "Roboto-Regular.ttf");
            Typeface thinR = Typeface.CreateFromAsset(this.Assets, "Roboto-Thin.ttf");
            Typeface boldR = Typeface.CreateFromAsset(this.Assets, "Roboto-Bold.ttf");
            // An upper bound of ChildCount - 2 leaves out the last child. Every loop here uses the
            // same bound, so all of them treat the same children as rows.
            for (int i = 0; i <= LinPaymentsOut.ChildCount - 2; i++)
            {
                LinearLayout LinLayout = (LinearLayout)LinPaymentsOut.GetChildAt(i);
                LinLayout.Click += Lin_Click;
                LinearLayout linLayoutChild = (LinearLayout)LinLayout.GetChildAt(1);
                TextView textChild = (TextView)linLayoutChild.GetChildAt(0);
                textChild.SetTextSize(ComplexUnitType.Dip, fText * scaleFactor);
                textChild.SetTypeface(LightR, TypefaceStyle.Normal);
                textChild.SetTextColor(Color.DarkGray);
                textChild.SetPadding(Convert.ToInt32(padding * 0.5f), 0, 0, 0);

                RadioButton radioChild = (RadioButton)LinLayout.GetChildAt(0);
                radioChild.ScaleX = Convert.ToSingle(BtnScale);
                radioChild.ScaleY = Convert.ToSingle(BtnScale);
                radioChild.SetHeight(2 * padding);
                radioChild.SetWidth(2 * padding);
                radioChild.TranslationX = (BtnScale > 1) ? padding : 0;
                radioChild.Click += Radio_Click;
                // The check comes from an exact, case-sensitive match with the incoming payment.
                // If nothing matches, for example when the extra is absent, no row starts checked.
                radioChild.Checked = textChild.Text.Equals(payment);
            }
        }
        /// <summary>
        /// The RadioButton checks itself when clicked; this handler only plays the ripple on its
        /// row and unchecks the other rows.
        /// </summary>
        private void Radio_Click(object sender, EventArgs e)
        {
            try
            {
                RadioButton radioChild = (RadioButton)sender;
                LinearLayout linLayout = (LinearLayout)radioChild.Parent;
                ShowRippleEffect(linLayout);
                for (int i = 0; i <= LinPaymentsOut.ChildCount - 2; i++)
                {
                    LinearLayout linLayoutChild = (LinearLayout)LinPaymentsOut.GetChildAt(i);
                    // Rows are told apart by view Id, so a row sharing the clicked row's Id would
                    // be skipped and keep its check.
                    if (linLayout.Id != linLayoutChild.Id)
                    {
                        RadioButton RadBtnChild = (RadioButton)linLayoutChild.GetChildAt(0);
                        RadBtnChild.Checked = false;
                    }
                }
            }
            catch (Exception ex) { }
        }
        /// <summary>
        /// Clicking a row that is already checked only plays the ripple. Otherwise the row's radio
        /// is checked and all other rows are cleared.
        /// </summary>
        private void Lin_Click(object sender, EventArgs e)
        {
            try
            {
                LinearLayout linLayout = (LinearLayout)sender;
                ShowRippleEffect(linLayout);
                if (!((RadioButton)linLayout.GetChildAt(0)).Checked)
                {
                    ((RadioButton)linLayout.GetChildAt(0)).Checked = true;
                    for (int i = 0; i <= LinPaymentsOut.ChildCount - 2; i++)
                    {
                        LinearLayout linLayoutChild = (LinearLayout)LinPaymentsOut.GetChildAt(i);
                        if (linLayout.Id != linLayoutChild.Id)
                        {
                            RadioButton RadBtnChild = (RadioButton)linLayoutChild.GetChildAt(0);
                            RadBtnChild.Checked = false;
                        }
                    }
                }
            }
            catch (Exception ex) { }
        }
        /// <summary>
        /// Only ExceptionNoEmail and ExceptionEmailInvalid show their own message; every other
        /// exception shows a fixed generic text. The OK button is wired to QuitApp.
        /// </summary>
        public void ShowErrorAlert(Exception ex)
        {
            DialogError dialogError = new DialogError(this, this);
            DialogError.PositiveClick DialogOkEvent = new DialogError.PositiveClick(QuitApp);
            dialogError.positiveBtn = DialogOkEvent;
            if (ex is ExceptionNoEmail || ex is ExceptionEmailInvalid)
            {
                dialogError.message = ex.Message;
            }
            else
                dialogError.message = "An unexpected error has occured. Please check settings, app permissions or device memory";
            dialogError.Show();
        }
        private void QuitApp()
        {
        }
        public void ModifyList(int textsize)
        {
        }
        /// <summary>
        /// Returns the label of the first checked row in list order, or an empty string when no row
        /// is checked. The local val hides the field of the same name.
        /// </summary>
        private string GetExtraValue()
        {
            LinearLayout linLayout;
            RadioButton RadioChild;
            TextView textChild;
            string val = string.Empty;
            for (int i = 0; i <= LinPaymentsOut.ChildCount - 2; i++)
            {
                linLayout = (LinearLayout)LinPaymentsOut.GetChildAt(i);
                RadioChild = (RadioButton)linLayout.GetChildAt(0);
                if (RadioChild.Checked)
                {
                    textChild = (TextView)((LinearLayout)linLayout.GetChildAt(1)).GetChildAt(0);
                    val = textChild.Text;
                    // Stopping at the first match means that if several rows are checked, the
                    // earliest one wins.
                    break;
                }
            }
            return val;
        }
        #endregion
    }
}
