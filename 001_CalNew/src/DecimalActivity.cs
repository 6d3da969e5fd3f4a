/*
 * Shows a list of decimal-place choices as radio rows and returns the chosen one to
 * SettingsActivity. OnCreate reads the current choice from the "Decimal" extra. BindControls and
 * RadioTextViewStyling then size the views from the static HomeActivity.configApp, which must
 * already be loaded, and wire the click handlers. Row clicks and radio clicks keep at most one
 * radio checked. Leaving by the back button or the system back key puts the checked row's label
 * into a "Decimal" extra with Result.Ok and finishes the activity.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Widget;
using Android.Views;
using System;
using Android.Graphics;
using Android.Graphics.Drawables;
using CalNew.Animations;

namespace CalNew
{
    [Activity(Label = "DecimalActivity", Theme = "@style/AppThemeSettings", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait, ParentActivity = typeof(SettingsActivity), LaunchMode = Android.Content.PM.LaunchMode.SingleTask)]
    public class DecimalActivity : Activity
    {
        ImageButton BackImageBtn;
        LinearLayout LinDecimalOut;
        TextView TextViewDecimal;
        Space SpaceBegDec;
        /// <summary>
        /// decNo is the choice passed in and decides which radio starts checked; val is the value
        /// sent back.
        /// </summary>
        string decNo;
        string val;
        protected override void OnCreate(Bundle savedInstanceState)
        {
            try
            {
                base.OnCreate(savedInstanceState);
                SetContentView(Resource.Layout.DecimalActivity);
                // A missing extra leaves decNo null, so no label matches it and no radio starts
                // checked.
                decNo = Intent.GetStringExtra("Decimal");
                BindControls();
                val = decNo;
            }
            catch (Exception ex)
            {
                // Any failure during setup, such as a missing view or a config that is not yet
                // loaded, is shown in an error dialog instead of escaping OnCreate.
                ShowErrorAlert(ex);
            }
        }
        private void BindControls()
        {
            float textsize = HomeActivity.configApp.fontSize;
            double height = HomeActivity.configApp.height;
            float scaleFactor = 1f;
            int padding = Convert.ToInt32(HomeActivity.configApp.padding);
            Typeface lTypemedium = Typeface.CreateFromAsset(Assets, "Roboto-Medium.ttf");
            Typeface lTypeblack = Typeface.CreateFromAsset(Assets, "Roboto-Black.ttf");
            Typeface lTypelight = Typeface.CreateFromAsset(Assets, "Roboto-Light.ttf");
            Typeface lTyperegular = Typeface.CreateFromAsset(Assets, "Roboto-Regular.ttf");
            Typeface lTypethin = Typeface.CreateFromAsset(Assets, "Roboto-Thin.ttf");
            Typeface lTypebold = Typeface.CreateFromAsset(Assets, "Roboto-Bold.ttf");

            BackImageBtn = FindViewById<ImageButton>(Resource.Id.imgbtnsettingsback); //for showing back button in actionbar.
            BackImageBtn.Click += BackImageBtn_Click;
            // The section height is a fixed fraction, about 0.6078, of the stored config height,
            // which holds the screen's shorter side. For 1080 this gives 656.38, which
            // Convert.ToInt32 rounds to 656.
            int layoutparam_height = Convert.ToInt32(height * (3.2413793103448274) * (.1875));
            LinDecimalOut = FindViewById<LinearLayout>(Resource.Id.cnstDecimalOut);
            LinDecimalOut.LayoutParameters.Height = layoutparam_height;
            // The side padding is 70% of the stored padding, for example 39 for a padding of 56.
            LinDecimalOut.SetPadding(Convert.ToInt32(0.7f * padding), 0, Convert.ToInt32(0.7f * padding), 0);

            TextViewDecimal = FindViewById<TextView>(Resource.Id.txtSettingsdecimals);
            TextViewDecimal.SetTextSize(Android.Util.ComplexUnitType.Sp, textsize * scaleFactor);
            TextViewDecimal.SetTextColor(Color.White);
            TextViewDecimal.SetTypeface(lTyperegular, TypefaceStyle.Normal);

            SpaceBegDec = FindViewById<Space>(Resource.Id.topmargin);
            // The Space's existing parameters are copied into LinearLayout parameters, and only
            // the width and height are changed; the height is about 4.65% of the config height,
            // which is 50 for 1080.
            ViewGroup.LayoutParams LParam = new LinearLayout.LayoutParams(SpaceBegDec.LayoutParameters);
            LParam.Width = LinearLayout.LayoutParams.MatchParent;
            LParam.Height = Convert.ToInt32(height * (0.046511627906976744));
            SpaceBegDec.LayoutParameters = LParam;

            RadioTextViewStyling();
        }
        private void BackImageBtn_Click(object sender, EventArgs e)
        {
            try
            {
                ShowRoundCircle(BackImageBtn);
                // The value is read from the radios at this moment, so a row chosen after OnCreate
                // wins over decNo; when nothing is checked, the value is an empty string.
                val = GetExtraValue();
                Intent resultIntent = new Intent(Android.App.Application.Context, typeof(SettingsActivity));
                resultIntent.PutExtra("Decimal", val);
                SetResult(Android.App.Result.Ok, resultIntent);
                Finish();
            }
            catch (Exception ex)
            {

            }
        }
        /// <summary>
        /// The base method is not called; this override sets the same result as the back button and
        /// then closes the activity with Finish.
        /// </summary>
        public override void OnBackPressed()
        {
            try
            {
                val = GetExtraValue();
                Intent resultIntent = new Intent(Android.App.Application.Context, typeof(SettingsActivity));
                resultIntent.PutExtra("Decimal", val);
                SetResult(Android.App.Result.Ok, resultIntent);
                Finish();
            }
            catch (Exception ex)
            {

            }
        }

        //For Showing the Alert messages to Users
        public void ShowErrorAlert(System.Exception ex)
        {
            DialogError error = new DialogError(this, this);
            DialogError.PositiveClick positiveClick = new DialogError.PositiveClick(QuitApp);
            error.positiveBtn = positiveClick;
            // Only the two email exceptions show their own message; every other exception shows
            // the generic text.
            if (ex is VelbeVel.ExceptionNoEmail || ex is VelbeVel.ExceptionEmailInvalid)
            {
                error.message = ex.Message;
            }
            else
            {
                error.message = "An unexpected error has occured. Please check settings, app permissions or device memory";
            }
            error.Show();
        }
        private void QuitApp()
        {
        }

        public void ShowRoundCircle(ImageButton lin)
        {
            // A new drawable is created and started on every click, replacing the button's
            // foreground.
            AnimationDrawable animationDrawable = new ActionBarBackBtnAnimationDrawable(this);
            lin.Foreground = animationDrawable;
            if (animationDrawable.IsRunning)
            {
                animationDrawable.Stop();
                animationDrawable.Start();
            }
            else
            {
                animationDrawable.Start();
            }
        }
        public void ShowRippleEffect(LinearLayout lin)
        {
            // Each call replaces the row's background with a newly started drawable.
            AnimationDrawable animationDrawable = new SideBarAnimationDrawable(this);
            lin.SetBackgroundDrawable(animationDrawable);
            if (animationDrawable.IsRunning)
            {
                animationDrawable.Stop();
                animationDrawable.Start();
            }
            else
            {
                animationDrawable.Start();
            }
        }
        private void RadioTextViewStyling()
        {

            float textsize = HomeActivity.configApp.fontSize;
            float resourceHeight = 26.3f;
            float scaleFactor = 0.9f;
            int paddingvalue = Convert.ToInt32(HomeActivity.configApp.padding);
            // The radio scale is 60% of the padding relative to a reference height of 26.3. A
            // padding of 56 gives 33.6/26.3, about 1.28, so the radio is enlarged and, because the
            // ratio exceeds 1, shifted right by the full 56.
            double ratio = paddingvalue * 0.60f / resourceHeight;
            Typeface lTypemedium = Typeface.CreateFromAsset(Assets, "Roboto-Medium.ttf");
            Typeface lTypeblack = Typeface.CreateFromAsset(Assets, "Roboto-Black.ttf");
            Typeface lTypelight = Typeface.CreateFromAsset(Assets, "Roboto-Light.ttf");
            Typeface lTyperegular = Typeface.CreateFromAsset(Assets, "Roboto-Regular.ttf");
            Typeface lTypethin = Typeface.CreateFromAsset(Assets, "Roboto-Thin.ttf");
            Typeface lTypebold = Typeface.CreateFromAsset(Assets, "Roboto-Bold.ttf");
            // Each child of LinDecimalOut must be a LinearLayout row whose child 0 is the
            // RadioButton and whose child 1 is a LinearLayout holding the label TextView first;
            // any other structure makes the casts throw.
            for (int i = 0; i <= LinDecimalOut.ChildCount - 1; i++)
            {
                LinearLayout linDec = (LinearLayout)LinDecimalOut.GetChildAt(i);
                linDec.Click += Lin_Click;
                LinearLayout linDecText = (LinearLayout)linDec.GetChildAt(1);
                TextView txtDec = (TextView)linDecText.GetChildAt(0);
                txtDec.SetTextSize(Android.Util.ComplexUnitType.Sp, textsize * scaleFactor);
                txtDec.SetTypeface(lTyperegular, TypefaceStyle.Normal);
                txtDec.SetTextColor(Color.DarkGray);
                txtDec.SetPadding(Convert.ToInt32(paddingvalue * 0.5f), 0, 0, 0);
                RadioButton radDec = (RadioButton)linDec.GetChildAt(0);
                radDec.ScaleX = Convert.ToSingle((ratio));
                radDec.ScaleY = Convert.ToSingle((ratio));
                radDec.SetHeight(2 * paddingvalue);
                radDec.SetWidth(2 * paddingvalue);
                radDec.TranslationX = (ratio > 1) ? paddingvalue : 0;
                radDec.Click += Radio_Click;
                // The initial check compares each label with the incoming value by exact string
                // equality.
                radDec.Checked = (txtDec.Text.Equals(decNo) ? true : false);
            }
        }
        /// <summary>
        /// When Click fires, Android has already checked the tapped radio, and this handler
        /// unchecks the rest. Rows are told apart by Id, so rows that share an Id would not uncheck
        /// each other.
        /// </summary>
        private void Radio_Click(object sender, EventArgs e)
        {
            try
            {
                RadioButton rad = (RadioButton)sender;
                LinearLayout linout = (LinearLayout)rad.Parent;
                ShowRippleEffect(linout);
                for (int i = 0; i <= LinDecimalOut.ChildCount - 1; i++)
                {
                    LinearLayout linDec = (LinearLayout)LinDecimalOut.GetChildAt(i);
                    if (linout.Id != linDec.Id)
                    {
                        RadioButton radDec = (RadioButton)linDec.GetChildAt(0);
                        radDec.Checked = false;
                    }
                }
            }
            catch (Exception ex)
            {

            }
        }
        private void Lin_Click(object sender, EventArgs e)
        {
            try
            {
                LinearLayout linout = (LinearLayout)sender;
                ShowRippleEffect(linout);
                // Tapping a row whose radio is already checked only plays the ripple; otherwise
                // the row's radio is checked and the others are cleared.
                if ((!(((RadioButton)linout.GetChildAt(0)).Checked)))
                {
                    ((RadioButton)linout.GetChildAt(0)).Checked = true;
                    for (int i = 0; i <= LinDecimalOut.ChildCount - 1; i++)
                    {
                        LinearLayout linDec = (LinearLayout)LinDecimalOut.GetChildAt(i);
                        if (linout.Id != linDec.Id)
                        {
                            RadioButton radDec = (RadioButton)linDec.GetChildAt(0);
                            radDec.Checked = false;
                        }
                    }
                }

            }
            catch (Exception ex)
            {

            }
        }
        /// <summary>
        /// Returns the label of the first checked row in list order, or an empty string when no row
        /// is checked.
        /// </summary>
        private string GetExtraValue()
        {
            string valuetoset = "";
            for (int i = 0; i <= LinDecimalOut.ChildCount - 1; i++)
            {
                LinearLayout lin = (LinearLayout)LinDecimalOut.GetChildAt(i);
                RadioButton rad = (RadioButton)lin.GetChildAt(0);
                if(rad.Checked)
                {
                    TextView txtDec = (TextView)((LinearLayout)lin.GetChildAt(1)).GetChildAt(0);
                    valuetoset = txtDec.Text;
                    break;
                }
            }
            return valuetoset;
        }
    }
}
