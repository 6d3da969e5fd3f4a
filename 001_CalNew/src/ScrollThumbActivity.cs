/*
 * Shows a list of radio rows for choosing a scroll setting and returns the chosen row's label text
 * to the caller. OnCreate reads the current value from the "Scroll" intent extra, BindControls
 * sizes the views from HomeActivity.configApp, and RadioTextViewStyling wires each row and checks
 * the one whose label matches that value. Radio_Click and Lin_Click uncheck every row whose Id
 * differs from the clicked row. Leaving through the back button or system back calls GetExtraValue
 * and sends its text back as the "Scroll" extra with Result.Ok. Every child of LinScrollOut must
 * be a LinearLayout holding a RadioButton at index 0 and, at index 1, a LinearLayout whose first
 * child is the label TextView.
 */
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Util;
using Android.Views;
using Android.Widget;
using System;
using CalNew.Animations;

namespace CalNew
{
    [Activity(Label = "ScrollThumbActivity", Theme = "@style/AppThemeSettings", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait, LaunchMode = Android.Content.PM.LaunchMode.SingleTop)]     
    public class ScrollThumbActivity : Activity
    {
        private ImageButton BackImageBtn;
        private LinearLayout LinScrollOut;
        private TextView TextViewScroll;
        private Space SpaceBegThumb;
        /// <summary>
        /// scrollThumb keeps the incoming value used only to preselect a row; val holds the value
        /// that is sent back on exit.
        /// </summary>
        private string scrollThumb, val;          

        protected override void OnCreate(Bundle savedInstanceState)
        {
            try
            {
                base.OnCreate(savedInstanceState);
                SetContentView(Resource.Layout.Scroll_Thumb);

                // With no "Scroll" extra this is null, so no row matches and every radio starts
                // unchecked.
                scrollThumb = Intent.GetStringExtra("Scroll");
                // Has to run after SetContentView, because FindViewById only finds views once the
                // layout is inflated.
                BindControls();
                val = scrollThumb;
                
            }
            catch (Exception ex)
            {
                // Any failure during setup, including a row cast that doesn't match the expected
                // layout, ends up in the error dialog instead of crashing.
                ShowErrorAlert(ex);
            }
        }

        private void BindControls()
        {
            //fetch configuration
            float fontSize = HomeActivity.configApp.fontSize;
            double height = HomeActivity.configApp.height;
            float percentage = 1;
            int padding = Convert.ToInt32(HomeActivity.configApp.padding);
            
            //Fonts
            Android.Graphics.Typeface tfMedium = Android.Graphics.Typeface.CreateFromAsset(Assets, "Roboto-Medium.ttf");
            Android.Graphics.Typeface tfBlack = Android.Graphics.Typeface.CreateFromAsset(Assets, "Roboto-Black.ttf");
            Android.Graphics.Typeface tfLight = Android.Graphics.Typeface.CreateFromAsset(Assets, "Roboto-Light.ttf");
            Android.Graphics.Typeface tfRegular = Android.Graphics.Typeface.CreateFromAsset(Assets, "Roboto-Regular.ttf");
            Android.Graphics.Typeface tfThin = Android.Graphics.Typeface.CreateFromAsset(Assets, "Roboto-Thin.ttf");
            Android.Graphics.Typeface tfBold = Android.Graphics.Typeface.CreateFromAsset(Assets, "Roboto-Bold.ttf");


            //TopPanel
            BackImageBtn = FindViewById<ImageButton>(Resource.Id.imageButtonScroll);
            BackImageBtn.Click += BackImageBtn_Click;

            //ScrollSwitchBorder
            int heightScrollSwitch = System.Convert.ToInt32(height * 3.2413793103448274 * 0.0625);
            LinScrollOut = FindViewById<LinearLayout>(Resource.Id.ScrollThumb);
            LinScrollOut.LayoutParameters.Height = heightScrollSwitch;
            // Only horizontal padding is set, at 70% of the configured padding, e.g. padding 20
            // gives 14 px on each side.
            LinScrollOut.SetPadding(System.Convert.ToInt32(0.7f * padding), 0, System.Convert.ToInt32(0.7f * padding), 0);

            //Thumb Heading
            TextViewScroll = FindViewById<TextView>(Resource.Id.TextView10);
            TextViewScroll.SetTextSize(ComplexUnitType.Px, fontSize * percentage);
            TextViewScroll.SetTextColor(Android.Graphics.Color.White);
            TextViewScroll.SetTypeface(tfRegular, TypefaceStyle.Normal);
            

            //Space
            SpaceBegThumb = FindViewById<Space>(Resource.Id.space1);
            // The existing layout params are copied into new LinearLayout params so that only
            // width and height change; e.g. height 1000 gives a spacer of 46.51, rounded to 47 px.
            ViewGroup.LayoutParams myParams = new LinearLayout.LayoutParams(SpaceBegThumb.LayoutParameters);
            myParams.Width = ViewGroup.LayoutParams.MatchParent;
            myParams.Height = System.Convert.ToInt32(height * 0.046511627906976744);
            SpaceBegThumb.LayoutParameters = myParams;

            // Runs last, because it walks the LinScrollOut children that were just looked up.
            RadioTextViewStyling();
        }

        /// <summary>
        /// Builds the same result as OnBackPressed; if anything throws, the exception is swallowed
        /// and the activity stays open with no result set.
        /// </summary>
        private void BackImageBtn_Click(object sender, EventArgs e)
        {
            try
            {
                ShowRoundCircle(BackImageBtn);
                val = GetExtraValue();
                Intent intent = new Intent(Application.Context, typeof(SettingsActivity));
                intent.PutExtra("Scroll", val);
                SetResult(Result.Ok, intent);
                this.Finish();
            }
            catch (Exception ex) { }
        }

        /// <summary>
        /// Replaces the default back behaviour so that the selection is always returned as the
        /// result instead of the activity just closing.
        /// </summary>
        public override void OnBackPressed()
        {
            try
            {
                val = GetExtraValue();
                Intent intent = new Intent(Application.Context, typeof(SettingsActivity));
                intent.PutExtra("Scroll", val);
                SetResult(Result.Ok, intent);
                this.Finish();
            }
            catch (Exception) { }
        }

        public void ShowRoundCircle(ImageButton current)
        {
            Android.Graphics.Drawables.AnimationDrawable animDrawable = new CalNew.Animations.ActionBarBackBtnAnimationDrawable(this);
            current.Foreground = animDrawable;

            if (animDrawable.IsRunning)
            {
                animDrawable.Stop();
                animDrawable.Start();
            }
            else
                animDrawable.Start();
        }

        public void ShowRippleEffect(LinearLayout currentRadio)
        {
            // A new drawable is created and set as the row background on each click, so every
            // click starts its own ripple animation.
            SideBarAnimationDrawable animDrawable = new SideBarAnimationDrawable(this);
            currentRadio.SetBackgroundDrawable(animDrawable);

            if (animDrawable.IsRunning)
            {
                animDrawable.Stop();
                animDrawable.Start();
            }
            else
                animDrawable.Start();
        }

        private void RadioTextViewStyling()
        {
            //Font sizes and styles;            
            float fontSize = HomeActivity.configApp.fontSize;
            float resourceHeight = 26.3f;
            float percentage = 0.9f;
            int padding = System.Convert.ToInt32(HomeActivity.configApp.padding);
            // Radio scale is 60% of the padding divided by 26.3, e.g. padding 20 gives 12 / 26.3 ≈
            // 0.456, so the radio shrinks to about 46% with no shift, while padding 50 gives about
            // 1.14 and the radio is also moved right by 50 px.
            double scalewidth = (padding * 0.6f) / resourceHeight;

            Android.Graphics.Typeface tfMedium = Android.Graphics.Typeface.CreateFromAsset(Assets, "Roboto-Medium.ttf");
            Android.Graphics.Typeface tfBlack = Android.Graphics.Typeface.CreateFromAsset(Assets, "Roboto-Black.ttf");
            Android.Graphics.Typeface tfLight = Android.Graphics.Typeface.CreateFromAsset(Assets, "Roboto-Light.ttf");
            Android.Graphics.Typeface tfRegular = Android.Graphics.Typeface.CreateFromAsset(Assets, "Roboto-Regular.ttf");
            Android.Graphics.Typeface tfThin = Android.Graphics.Typeface.CreateFromAsset(Assets, "Roboto-Thin.ttf");
            Android.Graphics.Typeface tfBold = Android.Graphics.Typeface.CreateFromAsset(Assets, "Roboto-Bold.ttf");

            for (int i = 0; i <= LinScrollOut.ChildCount - 1; i++)
            {
                LinearLayout linRadioAndText = (LinearLayout)LinScrollOut.GetChildAt(i);
                // Both the row and its radio get click handlers, so tapping the label area also
                // selects the row.
                linRadioAndText.Click += Lin_Click;
                //Linear layout containing the text views
                LinearLayout linTextViews = (LinearLayout)linRadioAndText.GetChildAt(1);

                TextView txtMeta = (TextView)linTextViews.GetChildAt(0);                
                txtMeta.SetTextSize(ComplexUnitType.Px, fontSize * percentage);
                txtMeta.SetTypeface(tfRegular, TypefaceStyle.Normal);
                txtMeta.SetTextColor(Color.DarkGray);
                txtMeta.SetPadding(System.Convert.ToInt32(padding * 0.5f), 0, 0, 0);

                RadioButton rdbtn = (RadioButton)linRadioAndText.GetChildAt(0);
                rdbtn.ScaleX = System.Convert.ToSingle(scalewidth);
                rdbtn.ScaleY = System.Convert.ToSingle(scalewidth);
                // Width and height are set to twice the padding before scaling, so the visible
                // size is 2 × padding × scalewidth.
                rdbtn.SetHeight(padding*2);
                rdbtn.SetWidth(padding*2);
                rdbtn.TranslationX = scalewidth > 1 ? padding : 0;
                rdbtn.Click += Radio_Click;

                //if meta tag value = scroll value selected by user                
                rdbtn.Checked = txtMeta.Text.Equals(scrollThumb) ? true : false;
            }
        }
          
        private void Radio_Click(object sender, EventArgs e)
        {
            try
            {
                // Get Clicked Radio Button...
                RadioButton radio = (RadioButton)sender;               
                // The radio's parent is the row itself, which is the same object Lin_Click
                // receives as sender.
                LinearLayout linRdoAndTxt = (LinearLayout)radio.Parent;

                ShowRippleEffect(linRdoAndTxt);

                for (int i = 0; i <= LinScrollOut.ChildCount - 1; i++)
                {
                    LinearLayout l1 = (LinearLayout)LinScrollOut.GetChildAt(i);

                    // Rows are told apart only by Id, so each row needs its own Id; a row that
                    // shares the clicked row's Id is left as it is.
                    if (linRdoAndTxt.Id != l1.Id)
                    {
                        RadioButton radio1 = (RadioButton)l1.GetChildAt(0);
                        radio1.Checked = false;
                    }
                }                
            }
            catch (Exception ex) { }
        }

        private void Lin_Click(object sender, EventArgs e)
        {
            try
            {
                // Get Clicked LinearLayout...
                LinearLayout lin = (LinearLayout)sender;

                ShowRippleEffect(lin);

                // A tap on a row that is already checked only plays the ripple; the selection does
                // not change.
                if (((RadioButton)lin.GetChildAt(0)).Checked != true)
                {
                    (((RadioButton)lin.GetChildAt(0))).Checked = true;
                    for (int i = 0; i <= LinScrollOut.ChildCount - 1; i++)
                    {
                        LinearLayout l1 = (LinearLayout)LinScrollOut.GetChildAt(i);

                        if (lin.Id != l1.Id)
                        {
                            RadioButton radio1 = (RadioButton)l1.GetChildAt(0);
                            radio1.Checked = false;
                        }
                    }
                }
            }
            catch (Exception ex) { }
        }

        public void ShowErrorAlert(Exception ex)
        {
            DialogError dialog = new DialogError(this, this);

            DialogError.PositiveClick positiveButtonAction = new DialogError.PositiveClick(QuitApp);

            dialog.positiveBtn = positiveButtonAction;

            // Only these two exception types show their own message; every other error gets the
            // generic text.
            if (ex is VelbeVel.ExceptionNoEmail || ex is VelbeVel.ExceptionEmailInvalid)
                dialog.message = ex.Message;
            else
                dialog.message = "An unexpected error has occured. Please check settings, app permissions or device memory";
            
            dialog.Show();
        }

        private void QuitApp()
        {            
        }

        /// <summary>
        /// Returns the label of the first checked row in child order, or an empty string when no
        /// row is checked.
        /// </summary>
        private string GetExtraValue()
        {
            string scrollDir = string.Empty;            
            
            for (int i = 0; i <= LinScrollOut.ChildCount - 1; i++)
            {
                var lin1 = (LinearLayout)LinScrollOut.GetChildAt(i);
                RadioButton rdbtn = (RadioButton)lin1.GetChildAt(0);

                if (rdbtn.Checked)
                {
                    TextView txtScroll = (TextView)((LinearLayout)lin1.GetChildAt(1)).GetChildAt(0);
                    scrollDir = txtScroll.Text;
                    break;
                }                
            }
            return scrollDir;
        }
    }
}
