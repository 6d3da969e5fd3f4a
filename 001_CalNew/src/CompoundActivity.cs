/*
 * Shows the compounding options as rows of radio buttons and checks the row whose label matches
 * the incoming "Compound" extra. On leaving, it hands the checked row's label back as a "Compound"
 * result with Result.Ok. OnCreate reads the extra, then BindControls sizes the views from
 * HomeActivity.configApp and finishes with RadioTextViewStyling, so configApp must be populated
 * before this screen opens. Taps clear every other row's radio by hand, and both exit paths read
 * the current choice through GetExtraValue.
 */
using Android.App;
using Android.OS;
using Android.Views;
using Android.Widget;
using Android.Util;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using VelbeVel;
using CalNew.Animations;
using System;


namespace CalNew
{
    /// <summary>
    /// Portrait-only, single-instance activity whose Up navigation targets SettingsActivity; the
    /// chosen value goes back through SetResult rather than through shared state.
    /// </summary>
    [Activity(Label = "CompoundActivity",Theme = "@style/AppThemeSettings",ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait, ParentActivity = typeof(SettingsActivity), LaunchMode =Android.Content.PM.LaunchMode.SingleInstance)]


    public class CompoundActivity : Activity
    {
        ImageButton BackImageBtn;
        LinearLayout LinCompoundOut;
        TextView TextViewCompound;
        Space SpaceCompBottom, SpaceBegComp;

        /// <summary>
        /// compounding is the value received on entry and sets the initial check state; val is the
        /// value returned, overwritten from the checked row just before finishing.
        /// </summary>
        string compounding, val;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            try
            {
                base.OnCreate(savedInstanceState);
                SetContentView(Resource.Layout.compoundingLayout);

                // GetStringExtra yields null when the extra is absent. In that case no radio
                // starts checked, and leaving without a tap returns an empty string.
                compounding = Intent.GetStringExtra("Compound");

                BindControls();

                val = compounding;
            }
            catch (Exception e) { ShowErrorAlert(e); }
        }

        private void BindControls()
        {
            float fontSize = HomeActivity.configApp.fontSize;
            var heightNum = HomeActivity.configApp.height;

            float fontTweak = 1.0f;

            int padding = System.Convert.ToInt32(HomeActivity.configApp.padding);

            Typeface tfMedium = Typeface.CreateFromAsset(Assets, "Roboto-Medium.ttf");
            Typeface tfBlack = Typeface.CreateFromAsset(Assets, "Roboto-Black.ttf");
            Typeface tfLight = Typeface.CreateFromAsset(Assets, "Roboto-Light.ttf");
            Typeface tfRegular = Typeface.CreateFromAsset(Assets, "Roboto-Regular.ttf");
            Typeface tfThin = Typeface.CreateFromAsset(Assets, "Roboto-Thin.ttf");
            Typeface tfBold = Typeface.CreateFromAsset(Assets, "Roboto-Bold.ttf");


            BackImageBtn = FindViewById<ImageButton>(Resource.Id.backImageBtn);
            BackImageBtn.Click += BackImageBtn_Click;


            // Outer container height scales with the configured height. For example, a height of
            // 100 gives 100 x 3.2414 = 324.14, which Convert.ToInt32 rounds to 324 pixels.
            int newHeight = System.Convert.ToInt32(heightNum * 3.2413793103448274);

            LinCompoundOut = FindViewById<LinearLayout>(Resource.Id.compoundingOuterLin);
            LinCompoundOut.LayoutParameters.Height = newHeight;
            // Horizontal padding is 70% of the configured padding, so 20 becomes 14 on each side;
            // there is none above or below.
            LinCompoundOut.SetPadding(System.Convert.ToInt32(0.7F * padding), 0, System.Convert.ToInt32(0.7F * padding), 0);

            TextViewCompound = FindViewById<TextView>(Resource.Id.compoundingTextView);
            TextViewCompound.SetTextSize(ComplexUnitType.Sp, fontSize * fontTweak);
            TextViewCompound.SetTextColor(Color.White);
            TextViewCompound.SetTypeface(tfRegular, TypefaceStyle.Normal);

            SpaceBegComp = FindViewById<Space>(Resource.Id.spaceBegComp);
            // The top spacer gets a fresh LinearLayout.LayoutParams copied from its current one,
            // forced to full width and assigned back. Its height is heightNum x 0.0465, so 100
            // gives about 4.65, rounded to 5.
            ViewGroup.LayoutParams spaceParams = new LinearLayout.LayoutParams(SpaceBegComp.LayoutParameters);
            spaceParams.Width = ViewGroup.LayoutParams.MatchParent;
            spaceParams.Height = System.Convert.ToInt32(heightNum * 0.046511627906976744);
            SpaceBegComp.LayoutParameters = spaceParams;

            SpaceCompBottom = FindViewById<Space>(Resource.Id.spaceCompBottom);
            // The bottom spacer height reuses the font size number directly as pixels, not as sp.
            SpaceCompBottom.LayoutParameters.Height = System.Convert.ToInt32(fontSize);

            RadioTextViewStyling();

        }

        private void BackImageBtn_Click(object sender, EventArgs e)
        {
            try
            {
                ShowRoundCircle(BackImageBtn);

                // The result is recomputed from the radios at exit, so it reflects taps made on
                // this screen rather than the extra that was received.
                val = GetExtraValue();

                // The intent only carries the extra. SetResult hands it to whichever activity
                // started this one for a result, and Finish then closes this screen.
                Intent resultIntent = new Intent(Android.App.Application.Context, typeof(SettingsActivity));
                resultIntent.PutExtra("Compound", val);
                SetResult(Result.Ok, resultIntent);
                Finish();
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Mirrors the back button so that the system Back key also returns the selection.
        /// base.OnBackPressed is not called, so Finish is what closes the screen.
        /// </summary>
        public override void OnBackPressed()
        {
            try
            {
                val = GetExtraValue();

                Intent resultIntent = new Intent(Android.App.Application.Context, typeof(SettingsActivity));
                resultIntent.PutExtra("Compound", val);
                SetResult(Result.Ok, resultIntent);
                Finish();
            }
            catch (Exception) { }
        }

        /// <summary>
        /// A new animation drawable is created on every tap and set as the button's foreground,
        /// replacing any earlier one.
        /// </summary>
        public void ShowRoundCircle(ImageButton a)
        {
            AnimationDrawable ActionBarBackBtnAnim = new ActionBarBackBtnAnimationDrawable(this);
            a.Foreground = ActionBarBackBtnAnim;

            if (!ActionBarBackBtnAnim.IsRunning)
                ActionBarBackBtnAnim.Start();
            else
            {
                ActionBarBackBtnAnim.Stop();
                ActionBarBackBtnAnim.Start();
            }
        }

        public void ShowRippleEffect(LinearLayout a)
        {

            SideBarAnimationDrawable sideBarAnimation = new SideBarAnimationDrawable(this);

            a.SetBackgroundDrawable(sideBarAnimation);

            if (!sideBarAnimation.IsRunning)
                sideBarAnimation.Start();
            else
            {
                sideBarAnimation.Stop();
                sideBarAnimation.Start();
            }
        }

        public void ShowErrorAlert(Exception ex)
        {
            DialogError MyErrorAlert = new DialogError(this, this);

            DialogError.PositiveClick clickMethod = new DialogError.PositiveClick(QuitApp);
            MyErrorAlert.positiveBtn = clickMethod;

            // Only the two email-related exception types show their own message; every other
            // exception gets the fixed generic text.
            if(ex is ExceptionNoEmail || ex is ExceptionEmailInvalid)
            {
                MyErrorAlert.message = ex.Message;
            }
            else
            MyErrorAlert.message = "An unexpected error has occured. Please check settings, app permissions or device memory";

            MyErrorAlert.Show();
        }

        private void QuitApp()
        {
        }

       

        /// <summary>
        /// Expects every child of LinCompoundOut except the last to be a row: a RadioButton at
        /// index 0 and a LinearLayout holding the label TextView at index 1. Any other shape fails
        /// the casts, and the exception reaches OnCreate's error alert.
        /// </summary>
        private void RadioTextViewStyling()
        {
            float fontSize = HomeActivity.configApp.fontSize;
            float resourceHeight = 26.3f;
            float CompFontfactor = 0.9F;
            int padding = System.Convert.ToInt32(HomeActivity.configApp.padding);
            // The radio scale is 60% of the padding divided by the 26.3 reference height. Padding
            // 20 gives 12 / 26.3 = 0.456, which shrinks the radios.
            double radioScale = padding * 0.6f / resourceHeight;

            Typeface tfMedium = Typeface.CreateFromAsset(Assets, "Roboto-Medium.ttf");
            Typeface tfBlack = Typeface.CreateFromAsset(Assets, "Roboto-Black.ttf");
            Typeface tfLight = Typeface.CreateFromAsset(Assets, "Roboto-Light.ttf");
            Typeface tfRegular = Typeface.CreateFromAsset(Assets, "Roboto-Regular.ttf");
            Typeface tfThin = Typeface.CreateFromAsset(Assets, "Roboto-Thin.ttf");
            Typeface tfBold = Typeface.CreateFromAsset(Assets, "Roboto-Bold.ttf");

            for (int i = 0; i <= LinCompoundOut.ChildCount - 2; i++)
            {
                LinearLayout linout = (LinearLayout)LinCompoundOut.GetChildAt(i);
                linout.Click += Lin_Click;


                LinearLayout lintext = (LinearLayout)linout.GetChildAt(1);
                TextView textview = (TextView)lintext.GetChildAt(0);
                textview.SetTextSize(ComplexUnitType.Sp, fontSize * CompFontfactor);
                textview.SetTypeface(tfRegular, TypefaceStyle.Normal);
                textview.SetTextColor(Color.DarkGray);
                textview.SetPadding(System.Convert.ToInt32(padding*0.5F), 0, 0, 0);

                RadioButton radiobtn = (RadioButton)linout.GetChildAt(0);

                radiobtn.ScaleX = System.Convert.ToSingle(radioScale);
                radiobtn.ScaleY = System.Convert.ToSingle(radioScale);
                radiobtn.SetHeight(2 * padding);
                radiobtn.SetWidth(2 * padding);
                // Radios shift right by one padding only when the scale is above 1, which needs
                // padding above 26.3 / 0.6 = 43.8. Padding 44 gives a scale of about 1.004 and a
                // shift of 44.
                radiobtn.TranslationX = radioScale > 1 ? padding : 0;
                radiobtn.Click += Radio_Click;

                // A row starts checked only when its label equals the received value exactly,
                // using ordinal, case-sensitive string comparison.
                radiobtn.Checked = (textview.Text == compounding);

            }
        }
        /// <summary>
        /// The radios sit in separate row layouts instead of one RadioGroup, so exclusivity is kept
        /// here by unchecking every other row's radio. Rows are told apart by Id, so rows that
        /// share an Id would not clear each other.
        /// </summary>
        private void Radio_Click(object sender, EventArgs e)
        {
            try
            {
                RadioButton a = (RadioButton)sender;
                LinearLayout lin = (LinearLayout)a.Parent;
                ShowRippleEffect(lin);
                for (int i = 0; i <= LinCompoundOut.ChildCount - 2; i++)
                {
                    LinearLayout compoundlin = (LinearLayout)LinCompoundOut.GetChildAt(i);
                    if (!(lin.Id == compoundlin.Id))
                    {
                        RadioButton radio = (RadioButton)compoundlin.GetChildAt(0);
                        radio.Checked = false;
                    }
                }
            }
            catch (Exception) { }
        }
        private void Lin_Click(object sender, EventArgs e)
        {
            try
            {
                LinearLayout a = (LinearLayout)sender;
                ShowRippleEffect(a);
                // A tap on an already checked row changes nothing. Otherwise the row's radio is
                // checked and the others are cleared, the same outcome as Radio_Click.
                if (!((RadioButton)a.GetChildAt(0)).Checked)
                {
                    ((RadioButton)a.GetChildAt(0)).Checked = true;
                    for (int i = 0; i <= LinCompoundOut.ChildCount - 2; i++)
                    {
                        LinearLayout compoundlin = (LinearLayout)LinCompoundOut.GetChildAt(i);
                        if (!(a.Id == compoundlin.Id))
                        {
                            RadioButton radio = (RadioButton)compoundlin.GetChildAt(0);
                            radio.Checked = false;
                        }
                    }
                }

            }
            catch (Exception) { }

        }
        /// <summary>
        /// Returns the label of the first checked row in layout order, or an empty string when no
        /// row is checked.
        /// </summary>
        private string GetExtraValue()
        {
            LinearLayout lin;
            RadioButton radio;
            TextView  text;
            string result = string.Empty;

            for (int i = 0; i <= LinCompoundOut.ChildCount - 2; i++)
            {
                lin = (LinearLayout)LinCompoundOut.GetChildAt(i);
                radio = (RadioButton)lin.GetChildAt(0);
                if (radio.Checked)
                {
                    text = (TextView)((LinearLayout)lin.GetChildAt(1)).GetChildAt(0);
                    result = text.Text;
                    break;
                }
            }
            return result;
        }
    }
}
