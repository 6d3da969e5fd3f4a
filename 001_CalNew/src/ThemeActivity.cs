/*
 * Android screen that lets the user pick a theme from a list of rows and sends the chosen row's
 * label back to the settings screen. OnCreate reads the current theme name from the launching
 * intent. BindControls then sizes the layout from the shared HomeActivity.configApp values, and
 * RadioTextViewStyling wires up each row and checks the one whose text matches that name. Clicking
 * a row or its radio button unchecks the other rows' buttons. Leaving through the back button or
 * the back key reads the checked row's text through GetExtraValue and returns it as the "Theme"
 * extra with Result.Ok.
 */
using System;

using Android.App;
using Android.OS;
using Android.Views;
using Android.Widget;
using Android.Graphics;
using Android.Content;
using Android.Content.PM;
using CalNew.Animations;
using VelbeVel;

namespace CalNew
{
    [Activity(Label = "ThemeActivity", Theme = "@style/AppThemeSettings", ScreenOrientation = ScreenOrientation.Portrait, LaunchMode = LaunchMode.SingleTop)]
    public class ThemeActivity : Activity
    {
        private ImageButton BackImageBtn;
        private LinearLayout LinThemeOut;
        private TextView TextViewTheme;
        private Space SpaceBegTheme;
        /// <summary>
        /// themeName is the caller's theme and is used only to pre-check the matching row; val
        /// starts as that name and is overwritten with the selected label on exit.
        /// </summary>
        private string themeName;
        private string val;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            try
            {
                base.OnCreate(savedInstanceState);
                SetContentView(Resource.Layout.Theme);

                // If the intent has no "Theme" extra this is null, so no row's text equals it and
                // every radio button starts unchecked.
                themeName = Intent.GetStringExtra("Theme");

                BindControls();

                // Set only after BindControls succeeds, so if binding throws, val keeps its
                // default and the error dialog is shown instead.
                val = themeName;
            }
            catch (Exception ex)
            {
                // Layout, cast or font-loading failures during setup end up here and show the
                // error dialog rather than crashing the activity.
                ShowErrorAlert(ex);
            }
        }
        private void BindControls()
        {
            float fontSize = HomeActivity.configApp.fontSize;
            double heightScreen = HomeActivity.configApp.height;
            float scaleFactor = 1f;
            int padd = Convert.ToInt32(HomeActivity.configApp.padding);

            Typeface RobotoMedium = Typeface.CreateFromAsset(Assets, "Roboto-Medium.ttf");
            Typeface RobotoBlack = Typeface.CreateFromAsset(Assets, "Roboto-Black.ttf");
            Typeface RobotoLight = Typeface.CreateFromAsset(Assets, "Roboto-Light.ttf");
            Typeface RobotoRegular = Typeface.CreateFromAsset(Assets, "Roboto-Regular.ttf");
            Typeface RobotoThin = Typeface.CreateFromAsset(Assets, "Roboto-Thin.ttf");
            Typeface RobotoBold = Typeface.CreateFromAsset(Assets, "Roboto-Bold.ttf");

            BackImageBtn = FindViewById<ImageButton>(Resource.Id.backImageBtn);
            BackImageBtn.Click += BackImageBtn_Click;

            // The row container's height comes from the stored screen height; for example, a
            // height of 1920 gives 1920 * 94 / 29 / 24 ≈ 259.3, which rounds to 259.
            int linItemHeight = Convert.ToInt32((heightScreen * (94d / 29d)) * (1d / 24d));
            LinThemeOut = FindViewById<LinearLayout>(Resource.Id.linThemeOut);
            LinThemeOut.LayoutParameters.Height = linItemHeight;
            // Only horizontal padding is applied, at 0.7 of the configured padding; for example, a
            // padding of 20 gives 14 on each side.
            LinThemeOut.SetPadding(Convert.ToInt32(0.7f * padd), 0, Convert.ToInt32(0.7f * padd), 0);

            TextViewTheme = FindViewById<TextView>(Resource.Id.textViewTheme);
            TextViewTheme.SetTextSize(Android.Util.ComplexUnitType.Dip, fontSize * scaleFactor);
            TextViewTheme.SetTextColor(Color.White);
            TextViewTheme.SetTypeface(RobotoRegular, Android.Graphics.TypefaceStyle.Normal);

            SpaceBegTheme = FindViewById<Space>(Resource.Id.spaceBegTheme);
            // Copies the spacer's current parameters into a LinearLayout.LayoutParams so that
            // width and height can be overridden without losing the rest.
            ViewGroup.LayoutParams bgSpacelp = new LinearLayout.LayoutParams(SpaceBegTheme.LayoutParameters);
            bgSpacelp.Width = ViewGroup.LayoutParams.MatchParent;
            // For example, a height of 1920 gives 1920 * 2 / 43 ≈ 89.3, so the spacer is 89 tall.
            bgSpacelp.Height = Convert.ToInt32(heightScreen * (2d / 43d));
            SpaceBegTheme.LayoutParameters = bgSpacelp;

            // Must run after LinThemeOut is bound, because the styling walks its children.
            RadioTextViewStyling();
        }
        private void BackImageBtn_Click(object sender, EventArgs e)
        {
            try
            {
                ShowRoundCircle(BackImageBtn);
                // Any exception here is swallowed, in which case no result is set and the activity
                // stays open.
                val = GetExtraValue();
                var intent = new Intent(Android.App.Application.Context, typeof(SettingsActivity));
                intent.PutExtra("Theme", val);
                SetResult(Result.Ok, intent);
                Finish();
            }
            catch (Exception)
            {

            }
        }
        public override void OnBackPressed()
        {
            try
            {
                val = GetExtraValue();
                var intent = new Intent(Android.App.Application.Context, typeof(SettingsActivity));
                intent.PutExtra("Theme", val);
                SetResult(Result.Ok, intent);
                Finish();
            }
            catch (Exception)
            {

            }
        }
        /// <summary>
        /// A new animation drawable is set as the button's foreground on each call and then
        /// started, after being stopped first if it reports running.
        /// </summary>
        public void ShowRoundCircle(ImageButton anView)
        {
            Android.Graphics.Drawables.AnimationDrawable rippleAnimationDrawable = new ActionBarBackBtnAnimationDrawable(this);
            anView.Foreground = rippleAnimationDrawable;
            if (rippleAnimationDrawable.IsRunning)
            {
                rippleAnimationDrawable.Stop();
                rippleAnimationDrawable.Start();
            }
            else
                rippleAnimationDrawable.Start();
        }
        public void ShowRippleEffect(LinearLayout anView)
        {
            Android.Graphics.Drawables.AnimationDrawable rippleAnimationDrawable = new SideBarAnimationDrawable(this);
            anView.SetBackgroundDrawable(rippleAnimationDrawable);
            if (rippleAnimationDrawable.IsRunning)
            {
                rippleAnimationDrawable.Stop();
                rippleAnimationDrawable.Start();
            }
            else
                rippleAnimationDrawable.Start();
        }
        private void RadioTextViewStyling()
        {
            float fontSize = HomeActivity.configApp.fontSize;
            float resourceHeight = 26.3f;
            float textRate = 0.9f;
            int padd = Convert.ToInt32(HomeActivity.configApp.padding);
            // Scales the radio drawable relative to a base of 26.3; for example, a padding of 20
            // gives 12 / 26.3 ≈ 0.46, and a padding of 50 gives 30 / 26.3 ≈ 1.14.
            double radioScaleVal = ((padd * 0.6f) / resourceHeight);

            Typeface RobotoMedium = Typeface.CreateFromAsset(Assets, "Roboto-Medium.ttf");
            Typeface RobotoBlack = Typeface.CreateFromAsset(Assets, "Roboto-Black.ttf");
            Typeface RobotoLight = Typeface.CreateFromAsset(Assets, "Roboto-Light.ttf");
            Typeface RobotoRegular = Typeface.CreateFromAsset(Assets, "Roboto-Regular.ttf");
            Typeface RobotoThin = Typeface.CreateFromAsset(Assets, "Roboto-Thin.ttf");
            Typeface RobotoBold = Typeface.CreateFromAsset(Assets, "Roboto-Bold.ttf");
            // Each child of LinThemeOut must be a LinearLayout with a RadioButton at index 0 and a
            // LinearLayout at index 1 whose first child is the label TextView; any other shape
            // throws an InvalidCastException.
            for (int i = 0; i <= LinThemeOut.ChildCount - 1; i++)
            {
                LinearLayout linItem = (LinearLayout)LinThemeOut.GetChildAt(i);
                linItem.Click += Lin_Click;

                LinearLayout linContent = (LinearLayout)linItem.GetChildAt(1);
                TextView radioText = (TextView)linContent.GetChildAt(0);
                radioText.SetTextSize(Android.Util.ComplexUnitType.Dip, fontSize * textRate);
                radioText.SetTypeface(RobotoRegular, Android.Graphics.TypefaceStyle.Normal);
                radioText.SetTextColor(Color.DarkGray);
                radioText.SetPadding(Convert.ToInt32(padd * 0.5f), 0, 0, 0);

                RadioButton radioButton = (RadioButton)linItem.GetChildAt(0);
                radioButton.SetHeight(2 * padd);
                radioButton.SetWidth(2 * padd);
                radioButton.ScaleX = Convert.ToSingle(radioScaleVal);
                radioButton.ScaleY = Convert.ToSingle(radioScaleVal);
                // Shifts the button right by one padding only when the scale exceeds 1, so with a
                // padding of 50 it moves 50, and with a padding of 20 it stays in place.
                radioButton.TranslationX = radioScaleVal > 1 ? padd : 0;
                radioButton.Click += Radio_Click;
                // Pre-checks every row whose label equals the incoming theme name exactly,
                // including case.
                radioButton.Checked = radioText.Text.Equals(themeName)?true:false;

            }
        }
        private void Radio_Click(object sender, EventArgs e)
        {
            try
            {
                RadioButton anView = (RadioButton)sender;
                // The clicked button's parent is treated as its row.
                LinearLayout anViewPar = (LinearLayout)anView.Parent;
                ShowRippleEffect(anViewPar);
                for (int i = 0; i <= LinThemeOut.ChildCount - 1; i++)
                {
                    LinearLayout linItem = (LinearLayout)LinThemeOut.GetChildAt(i);
                    // Rows are matched by view Id, so rows must have distinct Ids or sibling rows
                    // sharing the clicked Id would stay checked.
                    if (!(anViewPar.Id == linItem.Id))
                    {
                        RadioButton radioButton = (RadioButton)linItem.GetChildAt(0);
                        radioButton.Checked = false;
                    }
                }

            }
            catch (Exception)
            {

            }
        }
        private void Lin_Click(object sender, EventArgs e)
        {
            try
            {
                LinearLayout anView = (LinearLayout)sender;
                ShowRippleEffect(anView);
                // Acts only when the row's button is not already checked; clicking a checked row
                // only plays the ripple.
                if (((RadioButton)anView.GetChildAt(0)).Checked != true)
                {
                    ((RadioButton)anView.GetChildAt(0)).Checked = true;
                    for (int i = 0; i <= LinThemeOut.ChildCount - 1; i++)
                    {
                        LinearLayout linItem = (LinearLayout)LinThemeOut.GetChildAt(i);
                        if (!(anView.Id == linItem.Id))
                        {
                            RadioButton radioButton = (RadioButton)linItem.GetChildAt(0);
                            radioButton.Checked = false;
                        }
                    }
                }
            }
            catch (Exception)
            {

            }
        }
        public void ShowErrorAlert(Exception ex)
        {
            DialogError alertDialog = new DialogError(this, this);
            DialogError.PositiveClick positiveClick = new DialogError.PositiveClick(QuitApp);
            alertDialog.positiveBtn = positiveClick;
            // Only the two email-related exception types show their own message; every other error
            // gets the generic text.
            if (ex is ExceptionNoEmail || ex is ExceptionEmailInvalid)
            {
                alertDialog.message = ex.Message;
            }
            else
            {
                alertDialog.message = "An unexpected error has occured. Please check settings, app permissions or device memory";
            }
            alertDialog.Show();
        }
        /// <summary>
        /// Has an empty body, so the dialog's positive button triggers no further action from this
        /// activity.
        /// </summary>
        private void QuitApp()
        {
        }
        /// <summary>
        /// Returns the label of the first row whose radio button is checked, or an empty string
        /// when none is, which is then sent back as the theme.
        /// </summary>
        private string GetExtraValue()
        {
            string radioText = string.Empty;
            for (int i = 0; i <= LinThemeOut.ChildCount - 1; i++)
            {
                LinearLayout linItem = (LinearLayout)LinThemeOut.GetChildAt(i);
                RadioButton radioButton = (RadioButton)linItem.GetChildAt(0);
                if (radioButton.Checked)
                {
                    TextView textViewRl = (TextView)((LinearLayout)linItem.GetChildAt(1)).GetChildAt(0);
                    radioText = textViewRl.Text;
                    break;
                }
            }
            return radioText;
        }
    }
}
