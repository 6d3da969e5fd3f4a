/*
 * Shows the depreciation options as rows of radio buttons and returns the chosen row's label to
 * SettingsActivity. OnCreate reads the incoming "Depreciation" extra before BindControls runs, so
 * RadioTextViewStyling can preselect the row whose label matches it and attach the click handlers.
 * Radio_Click and Lin_Click keep one row selected by clearing the button in every other row. On
 * leaving, through the toolbar button or the system back key, GetExtraValue finds the checked
 * label, which is sent back under the same key with Result.Ok.
 */
using Android.App;
using Android.OS;
using System;
using VelbeVel;
using Android.Util;
using Android.Graphics;
using Android.Widget;
using CalNew.Animations;
using Android.Content;
using Android.Graphics.Drawables;
using Android.Content.PM;

namespace CalNew
{
    [Activity(Label = "DepreciationActivity", Theme = "@style/AppThemeSettings", ScreenOrientation = ScreenOrientation.Portrait, ParentActivity = typeof(SettingsActivity), LaunchMode = LaunchMode.SingleTask)]
    public class DepreciationActivity : Activity
    {
        #region Widgets
        ImageButton BackImageBtn;
        LinearLayout LinDeprOut;
        TextView TextViewDepr;
        Space SpaceBegDep;
        #endregion
        /// <summary>
        /// depreciation keeps the value passed in, and RadioTextViewStyling compares row labels
        /// with it; val keeps the value that is sent back.
        /// </summary>
        private string depreciation;
        private string val;
        protected override void OnCreate(Bundle savedInstanceState)
        {
            try
            {
                base.OnCreate(savedInstanceState);
                SetContentView(Resource.Layout.DepreciationScreen);
                // This must run before BindControls, because the preselection reads this field. If
                // the extra is missing, the field is null and string.Equals(null) is false, so no
                // row starts checked.
                depreciation = Intent.GetStringExtra("Depreciation");

                BindControls();
                // This value is replaced by GetExtraValue when the activity exits.
                val = depreciation;
            }
            catch (Exception ex)
            {
                // An exception anywhere in setup, including a null configApp, ends up here and
                // shows the error dialog instead of crashing.
                ShowErrorAlert(ex);
            }
        }

        private void BindControls()
        {
            float fontSize = HomeActivity.configApp.fontSize;
            double height = HomeActivity.configApp.height;
            float scaleFactor;
            scaleFactor = 1f;
            int padding = Convert.ToInt32(HomeActivity.configApp.padding);
            Typeface robotoMedium = Typeface.CreateFromAsset(Assets, "Roboto-Medium.ttf");
            Typeface robotoBlack = Typeface.CreateFromAsset(Assets, "Roboto-Black.ttf");
            Typeface robotoLight = Typeface.CreateFromAsset(Assets, "Roboto-Light.ttf");
            Typeface robotoRegular = Typeface.CreateFromAsset(Assets, "Roboto-Regular.ttf");
            Typeface robotoThin = Typeface.CreateFromAsset(Assets, "Roboto-Thin.ttf");
            Typeface robotoBold = Typeface.CreateFromAsset(Assets, "Roboto-Bold.ttf");

            BackImageBtn = FindViewById<ImageButton>(Resource.Id.BackImageBtn);
            BackImageBtn.Click += BackImageBtn_Click;

            // The row container's height is the configured height times two constant factors,
            // whose product is about 0.4727. For example, a height of 1000 gives 472.70, and
            // Convert.ToInt32 rounds that to 473.
            int hLinDeprOut = Convert.ToInt32(height * 3.2413793103448274d * 0.14583333333333334d);
            LinDeprOut = FindViewById<LinearLayout>(Resource.Id.LinDeprOut);            
            LinDeprOut.LayoutParameters.Height = hLinDeprOut;
            // The left and right padding is 70% of the configured padding, so 20 becomes 14.
            LinDeprOut.SetPadding(Convert.ToInt32(0.7f * padding), 0, Convert.ToInt32(0.7f * padding), 0);

            TextViewDepr = FindViewById<TextView>(Resource.Id.TextViewDepr);
            TextViewDepr.SetTextSize(ComplexUnitType.Dip, fontSize * scaleFactor);
            TextViewDepr.SetTextColor(Color.White);
            TextViewDepr.SetTypeface(robotoRegular, TypefaceStyle.Normal);

            SpaceBegDep = FindViewById<Space>(Resource.Id.SpaceBegDep);
            // The current params are copied into new LinearLayout params, changed, and assigned
            // back. Changing the width and height has an effect only once the object is set again.
            Android.Views.ViewGroup.LayoutParams sbParams = new LinearLayout.LayoutParams(SpaceBegDep.LayoutParameters);
            sbParams.Width = LinearLayout.LayoutParams.MatchParent;
            // The spacer height for a height of 1000 is 46.51, which rounds to 47.
            sbParams.Height = Convert.ToInt32(height * 0.04651162790697674d); 
            SpaceBegDep.LayoutParameters = sbParams;
                       
            // This has to run after LinDeprOut has been found, because it walks that container's
            // children.
            RadioTextViewStyling();
        }

        private void BackImageBtn_Click(object sender, EventArgs e)
        {
            try
            {
                ShowRoundCircle(BackImageBtn);
                // GetExtraValue returns an empty string when no row is checked, and that empty
                // value is what gets sent back.
                val = GetExtraValue();
                var newIntent = new Intent(Application.Context, typeof(SettingsActivity));
                newIntent.PutExtra("Depreciation", val);
                SetResult(Result.Ok, newIntent);
                this.Finish();
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// The system back key does the same as the toolbar back button, only without the circle
        /// animation.
        /// </summary>
        public override void OnBackPressed()
        {
            try
            {                
                val = GetExtraValue();
                var newIntent = new Intent(Application.Context, typeof(SettingsActivity));
                newIntent.PutExtra("Depreciation", val);
                SetResult(Result.Ok, newIntent);
                this.Finish();
            }
            catch (Exception ex)
            {
            }
        }

        public void ShowErrorAlert(Exception ex)
        {
            DialogError dialogError = new DialogError(this, this);
            DialogError.PositiveClick positiveClick = new DialogError.PositiveClick(QuitApp);
            dialogError.positiveBtn = positiveClick;
            // Only the two email exception types show their own message; every other exception
            // shows the generic text.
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

        /// <summary>
        /// The drawable becomes the button's foreground and starts running, drawn over the icon.
        /// </summary>
        public void ShowRoundCircle(ImageButton ibtn)
        {
            AnimationDrawable animation = new ActionBarBackBtnAnimationDrawable(this);
            ibtn.Foreground = animation;
            if (animation.IsRunning)
            {
                animation.Stop();
                animation.Start();
            }
            else
                animation.Start();
        }

        public void ShowRippleEffect(LinearLayout linB)
        {
            // The drawable replaces the row's background for the ripple animation.
            AnimationDrawable animation = new SideBarAnimationDrawable(this);
            linB.SetBackgroundDrawable(animation);
            if (animation.IsRunning)
            {
                animation.Stop();
                animation.Start();
            }
            else
                animation.Start();
        }

        /// <summary>
        /// Every child of LinDeprOut must be a LinearLayout with a RadioButton at index 0 and, at
        /// index 1, a LinearLayout that holds the label TextView at index 0. Any other layout makes
        /// these casts throw, and the exception reaches OnCreate's catch.
        /// </summary>
        private void RadioTextViewStyling()
        {
            float fSize = HomeActivity.configApp.fontSize;
            float resourceHeight = 26.3f;
            float fScale = 0.9f;
            int padding = Convert.ToInt32(HomeActivity.configApp.padding);
            // The radio button is scaled by 60% of the padding divided by 26.3. For example,
            // padding 20 gives 12/26.3, about 0.456.
            double rdRatio = (padding * 0.6f) / resourceHeight;
            Typeface robotoMedium = Typeface.CreateFromAsset(Assets, "Roboto-Medium.ttf");
            Typeface robotoBlack = Typeface.CreateFromAsset(Assets, "Roboto-Black.ttf");
            Typeface robotoLight = Typeface.CreateFromAsset(Assets, "Roboto-Light.ttf");
            Typeface robotoRegular = Typeface.CreateFromAsset(Assets, "Roboto-Regular.ttf");
            Typeface robotoThin = Typeface.CreateFromAsset(Assets, "Roboto-Thin.ttf");
            Typeface robotoBold = Typeface.CreateFromAsset(Assets, "Roboto-Bold.ttf");

            for (int i = 0; i <= LinDeprOut.ChildCount - 1; i++)
            {
                LinearLayout linOut = (LinearLayout)LinDeprOut.GetChildAt(i);
                linOut.Click += Lin_Click;
                LinearLayout lin = (LinearLayout)linOut.GetChildAt(1);
                TextView txtV = (TextView)lin.GetChildAt(0);
                txtV.SetTextSize(ComplexUnitType.Dip, fSize * fScale);
                txtV.SetTypeface(robotoRegular, TypefaceStyle.Normal);
                txtV.SetTextColor(Color.DarkGray);
                txtV.SetPadding(Convert.ToInt32(padding * 0.5f), 0, 0, 0);

                RadioButton rdBtn = (RadioButton)linOut.GetChildAt(0);
                rdBtn.ScaleX = Convert.ToSingle(rdRatio);
                rdBtn.ScaleY = Convert.ToSingle(rdRatio);

                rdBtn.SetHeight(2 * padding);
                rdBtn.SetWidth(2 * padding);
                // The button shifts right only when the ratio is above 1, which needs a padding of
                // at least 44: 44 × 0.6 = 26.4, and 26.4 > 26.3.
                rdBtn.TranslationX = rdRatio > 1d ? padding : 0;
                rdBtn.Click += Radio_Click;
                // The label must match exactly and case-sensitively. If several labels equal the
                // incoming value, all of those rows start checked.
                rdBtn.Checked = txtV.Text.Equals(depreciation) ? true : false;
            }
        }

        /// <summary>
        /// The platform has already checked the clicked button. This handler clears the others,
        /// matching rows by view Id, so each row needs its own Id.
        /// </summary>
        private void Radio_Click(object sender, EventArgs e)
        {
            try
            {
                RadioButton rBtn = (RadioButton)sender;
                LinearLayout lin1 = (LinearLayout)rBtn.Parent;
                ShowRippleEffect(lin1);

                for (int i = 0; i <= LinDeprOut.ChildCount - 1; i++)
                {
                    LinearLayout lin = (LinearLayout)LinDeprOut.GetChildAt(i);
                    if (lin1.Id != lin.Id)
                    {
                        RadioButton childRBtn = (RadioButton)lin.GetChildAt(0);
                        childRBtn.Checked = false;

                    }
                }
            }
            catch(Exception ex)
            {
            }
        }

        /// <summary>
        /// A tap on a row checks its button and clears the others. Tapping a row that is already
        /// selected changes nothing, apart from the ripple.
        /// </summary>
        private void Lin_Click(object sender, EventArgs e)
        {
            try
            {
                LinearLayout lin = (LinearLayout)sender;
                ShowRippleEffect(lin);
                if (!((RadioButton)lin.GetChildAt(0)).Checked)
                {
                    ((RadioButton)lin.GetChildAt(0)).Checked = true;
                    for (int i = 0; i <= LinDeprOut.ChildCount - 1; i++)
                    {
                        LinearLayout linChild = (LinearLayout)LinDeprOut.GetChildAt(i);
                        if (lin.Id != linChild.Id)
                        {
                            RadioButton childRBtn = (RadioButton)linChild.GetChildAt(0);
                            childRBtn.Checked = false;
                        }
                    }
                }
            }
            catch(Exception ex)
            {
            }
        }

        /// <summary>
        /// The rows are scanned in order and the first checked label wins. A local val hides the
        /// field of the same name, so the field changes only when a caller assigns the result to
        /// it.
        /// </summary>
        private string GetExtraValue()
        {
            string val = string.Empty;
            for (int i = 0; i <= LinDeprOut.ChildCount - 1; i++)
            {
                LinearLayout lin = (LinearLayout)LinDeprOut.GetChildAt(i);
                RadioButton rdBtn = (RadioButton)lin.GetChildAt(0);
                if (rdBtn.Checked)
                {
                    TextView txtV = (TextView)((LinearLayout)lin.GetChildAt(1)).GetChildAt(0);
                    val = txtV.Text;
                    break;
                }
            }
            return val;
        }
    }
}
