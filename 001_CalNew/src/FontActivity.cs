/*
 * Lets the user pick one font name from a list of radio rows and returns the choice to the screen
 * that started it. OnCreate reads the current name from the "Font" extra. BindControls sizes the
 * header and list from HomeActivity.configApp, and RadioTextViewStyling styles every row of
 * LinFontOut, checks the row whose label equals that name and wires the click handlers. Row and
 * radio clicks uncheck the other rows. The back button and system back both read the checked row's
 * label through GetExtraValue and return it under "Font" with Result.Ok.
 */
using System;
using VelbeVel;
using Android.App;
using Android.OS;
using Android.Content;
using Android.Content.PM;
using Android.Views;
using Android.Widget;
using Android.Graphics;
using Android.Graphics.Drawables;
using CalNew.Animations;

namespace CalNew
{
    [Activity(Label = "FontActivity", Theme = "@style/AppThemeSettings", ScreenOrientation = ScreenOrientation.Portrait, LaunchMode = LaunchMode.SingleTask)]
    /// <summary>
    /// Font activity.
    /// </summary>
    public class FontActivity : Activity
    {
        /// <summary>
        /// The back image button.
        /// </summary>
        ImageButton BackImageBtn;
        /// <summary>
        /// The lin font out.
        /// </summary>
        LinearLayout LinFontOut;
        /// <summary>
        /// The text view font.
        /// </summary>
        TextView TextViewFont;
        /// <summary>
        /// The space beg font.
        /// </summary>
        Space SpaceBegFont;

        /// <summary>
        /// The font inc.
        /// </summary>
        string fontInc;
        /// <summary>
        /// The value.
        /// </summary>
        string val;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            try
            {
                base.OnCreate(savedInstanceState);
                SetContentView(Resource.Layout.Font);
                // This must run before BindControls, because RadioTextViewStyling compares each
                // row label with fontInc. If the extra is absent, fontInc is null, Equals returns
                // false for every row, and no radio starts checked.
                fontInc = Intent.GetStringExtra("Font");
                BindControls();
                val = fontInc;
            }
            catch (Exception ex)
            {
                // The positive button is wired to QuitApp. Only the two email exception types show
                // their own message; any other failure shows a generic text.
                ShowErrorAlert(ex);
            }
        }

        /// <summary>
        /// Binds the controls.
        /// </summary>
        void BindControls()
        {
            float textsize = HomeActivity.configApp.fontSize;
            double configHeight = HomeActivity.configApp.height;

            // At 1.0 the header text uses the configured font size unchanged. The list rows use
            // 0.9 instead.
            float scaleFactor = 1.0f;
            int padding = Convert.ToInt32(HomeActivity.configApp.padding);

            Typeface roboMedium = Typeface.CreateFromAsset(Assets, "Roboto-Medium.ttf");
            Typeface roboBlack = Typeface.CreateFromAsset(Assets, "Roboto-Black.ttf");
            Typeface roboLight = Typeface.CreateFromAsset(Assets, "Roboto-Light.ttf");
            Typeface roboRegular = Typeface.CreateFromAsset(Assets, "Roboto-Regular.ttf");
            Typeface roboThin = Typeface.CreateFromAsset(Assets, "Roboto-Thin.ttf");
            Typeface roboBold = Typeface.CreateFromAsset(Assets, "Roboto-Bold.ttf");

            BackImageBtn = FindViewById<ImageButton>(Resource.Id.BackImageBtn);
            BackImageBtn.Click += BackImageBtn_Click;

            // The row container's height is derived from screen height. For example, configHeight
            // 1920 gives 1920 × (23.5 / 7.25) / 9.6 ≈ 648.3, which rounds to 648 px.
            int linFontHeight = Convert.ToInt32(configHeight * (23.5 / 7.25) * (1 / 9.6));

            LinFontOut = FindViewById<LinearLayout>(Resource.Id.LinFontOut);
            LinFontOut.LayoutParameters.Height = linFontHeight;
            // Only horizontal padding is set, at 70% of the configured padding. A padding of 40
            // gives 28 px on each side.
            LinFontOut.SetPadding(Convert.ToInt32(0.7f * padding), 0, Convert.ToInt32(0.7f * padding), 0);

            TextViewFont = FindViewById<TextView>(Resource.Id.TextViewFont);
            // The size is given in raw pixels (Px), so configApp.fontSize is treated as a pixel
            // value rather than scaled sp.
            TextViewFont.SetTextSize(Android.Util.ComplexUnitType.Px, textsize * scaleFactor);
            TextViewFont.SetTextColor(Color.White);
            TextViewFont.SetTypeface(roboRegular, TypefaceStyle.Normal);

            SpaceBegFont = FindViewById<Space>(Resource.Id.SpaceBegFont);
            // The spacer gets new LinearLayout parameters copied from its current ones. It spans
            // the full width, and its height is configHeight / 21.5, so 1920 gives 89 px.
            ViewGroup.LayoutParams spcBegFontParam = new LinearLayout.LayoutParams(SpaceBegFont.LayoutParameters);
            spcBegFontParam.Width = ViewGroup.LayoutParams.MatchParent;
            spcBegFontParam.Height = Convert.ToInt32(configHeight / 21.5);
            SpaceBegFont.LayoutParameters = spcBegFontParam;

            RadioTextViewStyling();
        }

        /// <summary>
        /// Backs the image button click.
        /// </summary>
        void BackImageBtn_Click(object sender, EventArgs e)
        {
            try
            {
                ShowRoundCircle(BackImageBtn);             
                // The result is whatever row is checked at the moment of the tap, not the value
                // received at start. If no row is checked, an empty string is returned.
                val = GetExtraValue();
                Intent data = new Intent(Application.Context, typeof(SettingsActivity));
                data.PutExtra("Font", val);
                // Any exception in this block is ignored. In that case Finish is not reached and
                // the screen stays open.
                SetResult(Result.Ok, data);
                this.Finish();
            }
            catch (Exception) { }
        }

        public override void OnBackPressed()
        {
            try
            {                              
                // This follows the same path as the back button, without the circle animation, so
                // both ways of leaving return the same "Font" result.
                val = GetExtraValue();
                Intent data = new Intent(Application.Context, typeof(SettingsActivity));
                data.PutExtra("Font", val);
                SetResult(Result.Ok, data);
                this.Finish();
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Shows the error alert.
        /// </summary>
        /// <param name="ex">Ex.</param>
        public void ShowErrorAlert(Exception ex)
        {
            DialogError error = new DialogError(this, this);
            DialogError.PositiveClick handler = new DialogError.PositiveClick(QuitApp);
            error.positiveBtn = handler;

            if (ex is ExceptionNoEmail || ex is ExceptionEmailInvalid)
            {
                error.message = ex.Message;
            }
            else
                error.message = "An unexpected error has occured. Please check settings, app permissions or device memory";
            error.Show();
        }

        /// <summary>
        /// Handles the error dialog's positive button.
        /// </summary>
        void QuitApp()
        {
        }

        /// <summary>
        /// Shows the round circle drawable.
        /// Called from own back image button
        /// </summary>
        /// <param name="imgBtn">Img button.</param>
        public void ShowRoundCircle(ImageButton imgBtn)
        {
            // A new drawable is created on every call and set as the foreground before it starts,
            // so each tap plays the animation from its first frame.
            AnimationDrawable annim = new ActionBarBackBtnAnimationDrawable(this);
            imgBtn.Foreground = annim;
            if (annim.IsRunning)
            {
                annim.Stop();
                annim.Start();
            }
            else
                annim.Start();
        }

        /// <summary>
        /// Shows the ripple effect togrey.
        /// </summary>
        /// <param name="linLayout">Lin layout.</param>
        public void ShowRippleEffect(LinearLayout linLayout)
        {
            // This works like ShowRoundCircle, but the animation is set as the row's background
            // rather than its foreground.
            AnimationDrawable annim = new SideBarAnimationDrawable(this);
            linLayout.SetBackgroundDrawable(annim);
            if (annim.IsRunning)
            {
                annim.Stop();
                annim.Start();
            }
            else
                annim.Start();
        }

        /// <summary>
        /// Radios the text view styling.
        /// </summary>
        void RadioTextViewStyling()
        {
            float textsize = HomeActivity.configApp.fontSize;
            float resourceHeight = 26.3f;
            float scaleFactor = 0.9f;
            int padding = Convert.ToInt32(HomeActivity.configApp.padding);
            // The radio scale maps 60% of the padding onto a resource height of 26.3. Padding 40
            // gives 24 / 26.3 ≈ 0.91. Padding 50 gives 30 / 26.3 ≈ 1.14.
            double radioScale = ((padding * 0.6f) / resourceHeight);

            Typeface roboMedium = Typeface.CreateFromAsset(Assets, "Roboto-Medium.ttf");
            Typeface roboBlack = Typeface.CreateFromAsset(Assets, "Roboto-Black.ttf");
            Typeface roboLight = Typeface.CreateFromAsset(Assets, "Roboto-Light.ttf");
            Typeface roboRegular = Typeface.CreateFromAsset(Assets, "Roboto-Regular.ttf");
            Typeface roboThin = Typeface.CreateFromAsset(Assets, "Roboto-Thin.ttf");
            Typeface roboBold = Typeface.CreateFromAsset(Assets, "Roboto-Bold.ttf");

            // Each row must be a LinearLayout whose child 0 is a RadioButton and whose child 1 is
            // a LinearLayout with a TextView first. Any other shape makes the casts throw, and
            // that exception is caught in OnCreate.
            for (int i = 0; i <= LinFontOut.ChildCount - 1; i++)
            {
                LinearLayout child = (LinearLayout)LinFontOut.GetChildAt(i);
                child.Click += Lin_Click;

                LinearLayout textLayout = (LinearLayout)child.GetChildAt(1);
                TextView txtView = (TextView)textLayout.GetChildAt(0);
                txtView.SetTextSize(Android.Util.ComplexUnitType.Px, textsize * scaleFactor);
                txtView.SetTypeface(roboRegular, TypefaceStyle.Normal);
                txtView.SetTextColor(Color.DarkGray);
                txtView.SetPadding(Convert.ToInt32(0.5f * padding), 0, 0, 0);

                RadioButton radButton = (RadioButton)child.GetChildAt(0);
                radButton.ScaleX = Convert.ToSingle(radioScale);
                radButton.ScaleY = Convert.ToSingle(radioScale);
                // The radio's box is 2 × padding on each side before scaling.
                radButton.SetHeight(2 * padding);
                radButton.SetWidth(2 * padding);
                // The radio is shifted right by one padding only when it is enlarged. With padding
                // 50 the scale is about 1.14, so it moves 50 px. With padding 40 the scale is
                // about 0.91, so it stays in place.
                radButton.TranslationX = (radioScale > 1 ? padding : 0);
                radButton.Click += Radio_Click;
                // The comparison is exact and case-sensitive against the incoming font name.
                radButton.Checked = (txtView.Text.Equals(fontInc) ? true : false);
            }
        }

        /// <summary>
        /// Handles the Radio Button click event.
        /// Finds out which radiobutton was clicked and
        /// initializes others to false
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">E.</param>
        void Radio_Click(object sender, EventArgs e)
        {
            try
            {
                RadioButton radButton = (RadioButton)sender;
                // The radio's parent is the row itself, so the row's Id is what gets compared
                // against the other rows below.
                LinearLayout par = (LinearLayout)radButton.Parent;                
                ShowRippleEffect(par);

                for (int i = 0; i <= LinFontOut.ChildCount - 1; i++)
                {
                    LinearLayout child = (LinearLayout)LinFontOut.GetChildAt(i);
                    // Rows are matched by view Id. Rows that share an Id with the clicked row are
                    // left unchanged.
                    if (par.Id != child.Id)
                    {
                        RadioButton unChkdRadBtn = (RadioButton)child.GetChildAt(0);
                        unChkdRadBtn.Checked = false;                        
                    }
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Handles the Linear Layout click event.
        /// If radio button is not checked it finds
        /// out which layout was clicked and checks it on and
        /// initializes others to false
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">E.</param>
        void Lin_Click(object sender, EventArgs e)
        {
            try
            {
                LinearLayout childLin = (LinearLayout)sender;                
                ShowRippleEffect(childLin);

                // When the row's radio is already checked, the click only plays the ripple.
                // Otherwise the row's radio is checked and every row with a different Id is
                // unchecked.
                if (((RadioButton)childLin.GetChildAt(0)).Checked == false)
                {
                    ((RadioButton)childLin.GetChildAt(0)).Checked = true;
                    for (int i = 0; i <= LinFontOut.ChildCount - 1; i++)
                    {
                        LinearLayout child = (LinearLayout)LinFontOut.GetChildAt(i);
                        if (childLin.Id != child.Id)
                        {
                            RadioButton radButton = (RadioButton)child.GetChildAt(0);
                            radButton.Checked = false;                            
                        }
                    }
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Gets the extra value.
        /// Get the checked radio button inside the
        /// linear layout - find out name string
        /// </summary>
        /// <returns>The extra value.</returns>
        string GetExtraValue()
        {
            string retStr = string.Empty;
            // The loop stops at the first checked row. If several are checked, the earliest child
            // wins. If none is checked, the result stays empty.
            for (int i = 0; i <= LinFontOut.ChildCount - 1; i++)
            {
                LinearLayout child = (LinearLayout)LinFontOut.GetChildAt(i);
                RadioButton radButton = (RadioButton)child.GetChildAt(0);
                if (radButton.Checked)
                {
                    // The label is read from the same child positions that RadioTextViewStyling
                    // compares against fontInc, so a returned value matches that row on the next
                    // launch.
                    LinearLayout dwnLayout = (LinearLayout)child.GetChildAt(1);
                    TextView txtView = (TextView)dwnLayout.GetChildAt(0);
                    retStr = txtView.Text;
                    break;
                }
            }
            return retStr;
        }
    }
}
