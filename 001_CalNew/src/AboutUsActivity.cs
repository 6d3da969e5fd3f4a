/*
 * Shows an information screen with three collapsible sections (about text, terms text and usage
 * tips), filled with strings from AboutAppStatements and sized from the shared
 * HomeActivity.configApp values. OnCreate inflates the layout and then calls BindControls, which
 * fills the statement tables when empty, looks up the views, applies size, color and typeface, and
 * wires the click handlers. Each section header toggles its body between Gone and Visible and
 * swaps its arrow image. A menu button opens or closes a popup whose four items close it and then
 * open a store page or a share chooser. The back image button and the system back key both finish
 * the activity.
 */
using System;
using Android.Util;
using Android.Widget;
using Android.Views;
using Android.Content;
using Android.App;
using VelbeVel;
using CalNew.Animations;
using Android.Content.PM;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Net;

namespace CalNew
{
    /// <summary>
    /// Locked to portrait, with MainActivity as the parent for up navigation; SingleTop means a
    /// launch while this activity is already on top reuses the existing instance instead of
    /// stacking a second one.
    /// </summary>
    [Activity(Label = "AboutUsActivity", Theme = "@style/AppThemeSettings",ScreenOrientation=ScreenOrientation.Portrait,ParentActivity =typeof(MainActivity),LaunchMode=LaunchMode.SingleTop)]
    public class AboutUsActivity : Activity
    {
        /// <summary>
        /// Headings, paragraph bodies and the four popup menu items; all are assigned by
        /// FindViewById in BindControls or StyleTextView, so they are null until those run.
        /// </summary>
        private TextView TextViewActionBar, TextViewTerms, TextViewFirstPara, TextViewDefin, TextViewLicense,TextViewDisclaimer,TextViewHelp,TextViewPrivacy,TextViewIndemnity,TextViewIntellectual, TextViewAmendment, TextViewLastPara,TextViewDefinPoints,TextViewLicensePoints,TextViewDisclaimerPoints,TextViewHelpPoints,TextViewPrivacyPoints,TextViewIndemnityPoints,TextViewIntellectualPoints,TextViewAmendmentPoints,txt1,txt2,txt3,txt4,TextViewAboutUs,TextViewUsageTips,TextViewAboutUsPara,TextViewUsageTipsPara;
        /// <summary>
        /// Header rows, collapsible bodies and the outer containers of the three sections; the
        /// header rows get click handlers and the "All" layouts are the bodies being shown or
        /// hidden.
        /// </summary>
        private LinearLayout LinAboutMain,LinImg,LinText,LinAboutTop,LinAboutThis,LinAboutThisAll, LinAboutTerm, LinAboutTermAll,LinAboutUsage,LinAboutUsageAll, LinAboutOut,LinAboutTermOut, LinAboutUsageOut;
        private Button TrigramBtn;
        /// <summary>
        /// Holds the open menu popup; null means the menu is closed, and every path that closes it
        /// also sets it back to null so the next menu press builds a new one.
        /// </summary>
        private PopupWindow popupWindow;
        private ImageButton BackImageBtn;
        /// <summary>
        /// Arrow images beside the three section headers, swapped between a down arrow (open) and a
        /// forward arrow (closed) by the toggle handlers.
        /// </summary>
        private ImageView ImageAboutArrow, ImageTermArrow,ImageUsageArrow;
        /// <summary>
        /// Loaded from asset font files in BindControls; StyleTextView also uses roboRegular, so it
        /// depends on BindControls having run first.
        /// </summary>
        private Android.Graphics.Typeface roboMedium, roboBlack, roboLight, roboRegular, roboThin, roboBold;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            try
            {
                // The base call must come before SetContentView, and the layout must be set before
                // BindControls, because FindViewById searches the content view.
                base.OnCreate(savedInstanceState);

                // Create your application here
                SetContentView(Resource.Layout.AboutUsActivityLayout);
                // Any exception thrown while binding, such as a NullReferenceException from a view
                // id missing in the layout, ends up in the catch below instead of crashing the
                // activity.
                BindControls();
            }
            catch (Exception ex)
            {
                // The user then sees a dialog, and the screen may be only partly bound depending
                // on where the exception was thrown.
                ShowErrorAlert(ex);
            }
        }

        /// <summary>
        /// Looks up and styles every view of the screen and attaches the click handlers; it reads
        /// sizes from HomeActivity.configApp, so that static configuration must already be filled
        /// when this activity starts.
        /// </summary>
        private void BindControls()
        {
            // Scale factors applied to the configured base font size: paragraphs use 0.7, headings
            // use 0.8 and the action bar and menu button use 1.0. With a base size of 20,
            // paragraphs are 14 dip, headings 16 dip and the title 20 dip.
            float titleFontSize = 0.7f;
            float headingFontSize = 0.8f;
            float fontNormal = 1.0f;
            // Convert.ToInt32 rounds to the nearest integer, using banker's rounding on exact
            // halves, rather than truncating.
            float fontSize = HomeActivity.configApp.fontSize;
            int padding = HomeActivity.configApp.padding;
            int height = Convert.ToInt32(HomeActivity.configApp.height);
            int width = Convert.ToInt32(HomeActivity.configApp.width);

            // Fills the statement tables only on first use; the check looks only at Statements,
            // while AboutUs and Usage are read further down without a check of their own.
            if (AboutAppStatements.Statements.Count == 0)
                AboutAppStatements.InitializeStatements();

            //typeface init
            roboMedium = Typeface.CreateFromAsset(Assets, "Roboto-Medium.ttf");
            // Each CreateFromAsset call reads its font file from the APK assets; a missing file
            // makes it throw, and OnCreate catches that.
            roboBlack = Typeface.CreateFromAsset(Assets, "Roboto-Black.ttf");
            roboLight = Typeface.CreateFromAsset(Assets, "Roboto-Light.ttf");
            roboRegular = Typeface.CreateFromAsset(Assets, "Roboto-Regular.ttf");
            roboThin = Typeface.CreateFromAsset(Assets, "Roboto-Thin.ttf");
            roboBold = Typeface.CreateFromAsset(Assets, "Roboto-Bold.ttf");

            LinAboutMain = FindViewById<LinearLayout>(Resource.Id.LinAboutMain);

            LinAboutTop = FindViewById<LinearLayout>(Resource.Id.LinAboutTop);

            LinImg = FindViewById<LinearLayout>(Resource.Id.LinImg);
            // The image band takes 0.2857143 of the configured height, so a height of 1400 gives a
            // band 400 pixels tall; layout parameter heights are in pixels.
            LinImg.LayoutParameters.Height = Convert.ToInt32(height * 0.2857143f);
            // The same configured padding is applied on all four sides of the image band.
            LinImg.SetPadding(padding, padding, padding, padding);

            LinText = FindViewById<LinearLayout>(Resource.Id.LinText);
            // The text column gets 1.3 times the base padding on the left and right only, so a
            // padding of 30 becomes 39 pixels on each side.
            LinText.SetPadding(Convert.ToInt32(padding * 1.3f), 0, Convert.ToInt32(padding * 1.3f), 0);

            LinAboutOut = FindViewById<LinearLayout>(Resource.Id.LinAboutOut);

            LinAboutThis = FindViewById<LinearLayout>(Resource.Id.LinAboutThis);
            // Each clickable header row is made twice the base padding tall, so a padding of 30
            // gives a 60-pixel touch row. The two other headers repeat this below.
            LinAboutThis.LayoutParameters.Height = Convert.ToInt32(padding * 2.0f);
            // Tapping the header row toggles the about body; the terms and usage headers are wired
            // the same way below.
            LinAboutThis.Click += LinAboutThis_Click;

            LinAboutThisAll = FindViewById<LinearLayout>(Resource.Id.LinAboutThisAll);


            ImageAboutArrow = FindViewById<ImageView>(Resource.Id.ImageAboutArrow);

            LinAboutTermOut = FindViewById<LinearLayout>(Resource.Id.LinAboutTermOut);

            LinAboutTerm = FindViewById<LinearLayout>(Resource.Id.LinAboutTerm);
            LinAboutTerm.LayoutParameters.Height = Convert.ToInt32(padding * 2.0f);
            LinAboutTerm.Click += LinAboutTerm_Click;

            LinAboutTermAll = FindViewById<LinearLayout>(Resource.Id.LinAboutTermAll);

            ImageTermArrow = FindViewById<ImageView>(Resource.Id.ImageTermArrow);

            LinAboutUsageOut = FindViewById<LinearLayout>(Resource.Id.LinAboutUsageOut);

            LinAboutUsage = FindViewById<LinearLayout>(Resource.Id.LinAboutUsage);
            LinAboutUsage.LayoutParameters.Height = Convert.ToInt32(padding * 2.0f);
            LinAboutUsage.Click += LinAboutUsage_Click;

            LinAboutUsageAll = FindViewById<LinearLayout>(Resource.Id.LinAboutUsageAll);

            ImageUsageArrow = FindViewById<ImageView>(Resource.Id.ImageUsageArrow);

            TextViewActionBar = FindViewById<TextView>(Resource.Id.TextViewActionBar);
            // The Dip unit makes the size density-independent, unlike the TextSize property used
            // in StyleTextView, which Android treats as scaled pixels.
            TextViewActionBar.SetTextSize(Android.Util.ComplexUnitType.Dip, fontSize * fontNormal);
            TextViewActionBar.SetTextColor(Android.Graphics.Color.White);
            TextViewActionBar.SetTypeface(roboRegular, Android.Graphics.TypefaceStyle.Normal);

            TextViewTerms = FindViewById<TextView>(Resource.Id.TextViewTerms);
            TextViewTerms.SetTextSize(Android.Util.ComplexUnitType.Dip, fontSize * headingFontSize);
            TextViewTerms.SetTextColor(Android.Graphics.Color.DarkGray);
            TextViewTerms.SetTypeface(roboRegular, Android.Graphics.TypefaceStyle.Normal);
            // The three heading labels are set here in code; the section bodies take their text
            // from AboutAppStatements.
            TextViewTerms.Text = "Terms & Conditions";

            TextViewAboutUs = FindViewById<TextView>(Resource.Id.TextViewAboutUs);
            TextViewAboutUs.SetTextSize(Android.Util.ComplexUnitType.Dip, fontSize * headingFontSize);
            TextViewAboutUs.SetTextColor(Android.Graphics.Color.DarkGray);
            TextViewAboutUs.SetTypeface(roboRegular, Android.Graphics.TypefaceStyle.Normal);
            TextViewAboutUs.Text ="About this app";

            TextViewUsageTips = FindViewById<TextView>(Resource.Id.TextViewUsageTips);
            TextViewUsageTips.SetTextSize(Android.Util.ComplexUnitType.Dip, fontSize * headingFontSize);
            TextViewUsageTips.SetTextColor(Android.Graphics.Color.DarkGray);
            TextViewUsageTips.SetTypeface(roboRegular, Android.Graphics.TypefaceStyle.Normal);
            TextViewUsageTips.Text = "Usage Tips";

            TextViewAboutUsPara = FindViewById<TextView>(Resource.Id.TextViewAboutUsPara);
            TextViewAboutUsPara.SetTextSize(Android.Util.ComplexUnitType.Dip, fontSize * titleFontSize);
            TextViewAboutUsPara.SetTextColor(Android.Graphics.Color.Gray);
            TextViewAboutUsPara.SetTypeface(roboRegular, Android.Graphics.TypefaceStyle.Normal);
            // Reads the entry keyed "AboutUs" from the AboutUs table, which must already have been
            // filled when the check above ran.
            TextViewAboutUsPara.Text = AboutAppStatements.AboutUs["AboutUs"];

            TextViewUsageTipsPara = FindViewById<TextView>(Resource.Id.TextViewUsageTipsPara);
            TextViewUsageTipsPara.SetTextSize(Android.Util.ComplexUnitType.Dip, fontSize * titleFontSize);
            TextViewUsageTipsPara.SetTextColor(Android.Graphics.Color.Gray);
            TextViewUsageTipsPara.SetTypeface(roboRegular, Android.Graphics.TypefaceStyle.Normal);
            // Body text for the usage section, read from the Usage table under the "Paras" key.
            TextViewUsageTipsPara.Text = AboutAppStatements.Usage["Paras"];

            TextViewDefin = FindViewById<TextView>(Resource.Id.TextViewDefin);
            TextViewDefin.SetTextSize(Android.Util.ComplexUnitType.Dip, fontSize * headingFontSize);
            TextViewDefin.SetTextColor(Android.Graphics.Color.DarkGray);
            TextViewDefin.SetTypeface(roboRegular, Android.Graphics.TypefaceStyle.Normal);
            // Each terms subheading and its matching "...Points" body below are read from
            // Statements by paired keys; a key that is missing from the table throws, and OnCreate
            // catches it.
            TextViewDefin.Text = AboutAppStatements.Statements["Defin"];

            TextViewLicense = FindViewById<TextView>(Resource.Id.TextViewLicense);
            TextViewLicense.SetTextSize(Android.Util.ComplexUnitType.Dip, fontSize * headingFontSize);
            TextViewLicense.SetTextColor(Android.Graphics.Color.DarkGray);
            TextViewLicense.SetTypeface(roboRegular, Android.Graphics.TypefaceStyle.Normal);
            TextViewLicense.Text = AboutAppStatements.Statements["License"];

            TextViewPrivacy = FindViewById<TextView>(Resource.Id.TextViewPrivacy);
            TextViewPrivacy.SetTextSize(Android.Util.ComplexUnitType.Dip, fontSize * headingFontSize);
            TextViewPrivacy.SetTextColor(Android.Graphics.Color.DarkGray);
            TextViewPrivacy.SetTypeface(roboRegular, Android.Graphics.TypefaceStyle.Normal);
            TextViewPrivacy.Text = AboutAppStatements.Statements["Privacy"];

            TextViewIntellectual = FindViewById<TextView>(Resource.Id.TextViewIntellectual);
            TextViewIntellectual.SetTextSize(Android.Util.ComplexUnitType.Dip, fontSize * headingFontSize);
            TextViewIntellectual.SetTextColor(Android.Graphics.Color.DarkGray);
            TextViewIntellectual.SetTypeface(roboRegular, Android.Graphics.TypefaceStyle.Normal);
            TextViewIntellectual.Text = AboutAppStatements.Statements["Intellectual"];

            TextViewHelp = FindViewById<TextView>(Resource.Id.TextViewHelp);
            TextViewHelp.SetTextSize(Android.Util.ComplexUnitType.Dip, fontSize * headingFontSize);
            TextViewHelp.SetTextColor(Android.Graphics.Color.DarkGray);
            TextViewHelp.SetTypeface(roboRegular, Android.Graphics.TypefaceStyle.Normal);
            TextViewHelp.Text = AboutAppStatements.Statements["Help"];

            TextViewDisclaimer = FindViewById<TextView>(Resource.Id.TextViewDisclaimer);
            TextViewDisclaimer.SetTextSize(Android.Util.ComplexUnitType.Dip, fontSize * headingFontSize);
            TextViewDisclaimer.SetTextColor(Android.Graphics.Color.DarkGray);
            TextViewDisclaimer.SetTypeface(roboRegular, Android.Graphics.TypefaceStyle.Normal);
            TextViewDisclaimer.Text = AboutAppStatements.Statements["Disclaimer"];

            TextViewIndemnity = FindViewById<TextView>(Resource.Id.TextViewIndemnity);
            TextViewIndemnity.SetTextSize(Android.Util.ComplexUnitType.Dip, fontSize * headingFontSize);
            TextViewIndemnity.SetTextColor(Android.Graphics.Color.DarkGray);
            TextViewIndemnity.SetTypeface(roboRegular, Android.Graphics.TypefaceStyle.Normal);
            TextViewIndemnity.Text = AboutAppStatements.Statements["Indemnity"];

            TextViewAmendment = FindViewById<TextView>(Resource.Id.TextViewAmendment);
            TextViewAmendment.SetTextSize(Android.Util.ComplexUnitType.Dip, fontSize * headingFontSize);
            TextViewAmendment.SetTextColor(Android.Graphics.Color.DarkGray);
            TextViewAmendment.SetTypeface(roboRegular, Android.Graphics.TypefaceStyle.Normal);
            TextViewAmendment.Text = AboutAppStatements.Statements["Amendment"];

            TextViewFirstPara = FindViewById<TextView>(Resource.Id.TextViewFirstPara);
            TextViewFirstPara.SetTextSize(Android.Util.ComplexUnitType.Dip, fontSize * titleFontSize);
            TextViewFirstPara.SetTextColor(Android.Graphics.Color.Gray);
            TextViewFirstPara.SetTypeface(roboRegular, Android.Graphics.TypefaceStyle.Normal);
            // The opening and closing paragraphs of the terms section use the smaller paragraph
            // scale, not the heading scale.
            TextViewFirstPara.Text = AboutAppStatements.Statements["FirstPara"];

            TextViewDefinPoints = FindViewById<TextView>(Resource.Id.TextViewDefinPoints);
            TextViewDefinPoints.SetTextSize(Android.Util.ComplexUnitType.Dip, fontSize * titleFontSize);
            TextViewDefinPoints.SetTextColor(Android.Graphics.Color.Gray);
            TextViewDefinPoints.SetTypeface(roboRegular, Android.Graphics.TypefaceStyle.Normal);
            TextViewDefinPoints.Text = AboutAppStatements.Statements["DefinPoints"];

            TextViewLicensePoints = FindViewById<TextView>(Resource.Id.TextViewLicensePoints);
            TextViewLicensePoints.SetTextSize(Android.Util.ComplexUnitType.Dip, fontSize * titleFontSize);
            TextViewLicensePoints.SetTextColor(Android.Graphics.Color.Gray);
            TextViewLicensePoints.SetTypeface(roboRegular, Android.Graphics.TypefaceStyle.Normal);
            TextViewLicensePoints.Text = AboutAppStatements.Statements["LicensePoints"];

            TextViewDisclaimerPoints = FindViewById<TextView>(Resource.Id.TextViewDisclaimerPoints);
            TextViewDisclaimerPoints.SetTextSize(Android.Util.ComplexUnitType.Dip, fontSize * titleFontSize);
            TextViewDisclaimerPoints.SetTextColor(Android.Graphics.Color.Gray);
            TextViewDisclaimerPoints.SetTypeface(roboRegular, Android.Graphics.TypefaceStyle.Normal);
            TextViewDisclaimerPoints.Text = AboutAppStatements.Statements["DisclaimerPoints"];

            TextViewHelpPoints = FindViewById<TextView>(Resource.Id.TextViewHelpPoints);
            TextViewHelpPoints.SetTextSize(Android.Util.ComplexUnitType.Dip, fontSize * titleFontSize);
            TextViewHelpPoints.SetTextColor(Android.Graphics.Color.Gray);
            TextViewHelpPoints.SetTypeface(roboRegular, Android.Graphics.TypefaceStyle.Normal);
            TextViewHelpPoints.Text = AboutAppStatements.Statements["HelpPoints"];

            TextViewPrivacyPoints = FindViewById<TextView>(Resource.Id.TextViewPrivacyPoints);
            TextViewPrivacyPoints.SetTextSize(Android.Util.ComplexUnitType.Dip, fontSize * titleFontSize);
            TextViewPrivacyPoints.SetTextColor(Android.Graphics.Color.Gray);
            TextViewPrivacyPoints.SetTypeface(roboRegular, Android.Graphics.TypefaceStyle.Normal);
            TextViewPrivacyPoints.Text = AboutAppStatements.Statements["PrivacyPoints"];

            TextViewIndemnityPoints = FindViewById<TextView>(Resource.Id.TextViewIndemnityPoints);
            TextViewIndemnityPoints.SetTextSize(Android.Util.ComplexUnitType.Dip, fontSize * titleFontSize);
            TextViewIndemnityPoints.SetTextColor(Android.Graphics.Color.Gray);
            TextViewIndemnityPoints.SetTypeface(roboRegular, Android.Graphics.TypefaceStyle.Normal);
            TextViewIndemnityPoints.Text = AboutAppStatements.Statements["IndemnityPoints"];

            TextViewIntellectualPoints = FindViewById<TextView>(Resource.Id.TextViewIntellectualPoints);
            TextViewIntellectualPoints.SetTextSize(Android.Util.ComplexUnitType.Dip, fontSize * titleFontSize);
            TextViewIntellectualPoints.SetTextColor(Android.Graphics.Color.Gray);
            TextViewIntellectualPoints.SetTypeface(roboRegular, Android.Graphics.TypefaceStyle.Normal);
            TextViewIntellectualPoints.Text = AboutAppStatements.Statements["IntellectualPoints"];

            TextViewAmendmentPoints = FindViewById<TextView>(Resource.Id.TextViewAmendmentPoints);
            TextViewAmendmentPoints.SetTextSize(Android.Util.ComplexUnitType.Dip, fontSize * titleFontSize);
            TextViewAmendmentPoints.SetTextColor(Android.Graphics.Color.Gray);
            TextViewAmendmentPoints.SetTypeface(roboRegular, Android.Graphics.TypefaceStyle.Normal);
            TextViewAmendmentPoints.Text = AboutAppStatements.Statements["AmendmentPoints"];

            TextViewLastPara = FindViewById<TextView>(Resource.Id.TextViewLastPara);
            TextViewLastPara.SetTextSize(Android.Util.ComplexUnitType.Dip, fontSize * titleFontSize);
            TextViewLastPara.SetTextColor(Android.Graphics.Color.Gray);
            TextViewLastPara.SetTypeface(roboRegular, Android.Graphics.TypefaceStyle.Normal);
            TextViewLastPara.Text = AboutAppStatements.Statements["LastPara"];

            TrigramBtn = FindViewById<Button>(Resource.Id.TrigramBtn);
            TrigramBtn.SetTextSize(ComplexUnitType.Dip, fontSize * fontNormal);
            TrigramBtn.SetTextColor(Android.Graphics.Color.White);
            // The menu button is the only text in the screen drawn in bold; everything else uses
            // the regular face in normal style.
            TrigramBtn.SetTypeface(roboRegular, Android.Graphics.TypefaceStyle.Bold);
            // The label is a single character built from a Unicode code point rather than taken
            // from a string resource.
            TrigramBtn.Text = Char.ConvertFromUtf32(0x22ee);
            TrigramBtn.Click += TrigramBtn_Click;

            BackImageBtn = FindViewById<ImageButton>(Resource.Id.BackImageBtn);
            // The back image button plays its own animation before finishing; see
            // BackImageBtn_Click.
            BackImageBtn.Click += BackImageBtn_Click;
        }

        /// <summary>
        /// Opens the about body when it is Gone and closes it otherwise, so a body set to Invisible
        /// is treated as open and the next tap hides it. The arrow image is changed together with
        /// the visibility so both always match.
        /// </summary>
        private void LinAboutThis_Click(object sender, EventArgs e)
        {
            if (LinAboutThisAll.Visibility == Android.Views.ViewStates.Gone)
            {
                ImageAboutArrow.SetImageResource(Resource.Drawable.downarrow);
                LinAboutThisAll.Visibility = Android.Views.ViewStates.Visible;
            }
            else
            {
                ImageAboutArrow.SetImageResource(Resource.Drawable.arrowfoward);
                LinAboutThisAll.Visibility = Android.Views.ViewStates.Gone;
            }
        }

        /// <summary>
        /// Same toggle as the about section, applied to the usage body and its arrow image.
        /// </summary>
        private void LinAboutUsage_Click(object sender, EventArgs e)
        {
            if (LinAboutUsageAll.Visibility == Android.Views.ViewStates.Gone)
            {
                ImageUsageArrow.SetImageResource(Resource.Drawable.downarrow);
                LinAboutUsageAll.Visibility = Android.Views.ViewStates.Visible;
            }
            else
            {
                ImageUsageArrow.SetImageResource(Resource.Drawable.arrowfoward);
                LinAboutUsageAll.Visibility = Android.Views.ViewStates.Gone;
            }
        }

        /// <summary>
        /// Same toggle again, for the terms body; the starting state of all three bodies comes from
        /// the layout.
        /// </summary>
        private void LinAboutTerm_Click(object sender, EventArgs e)
        {
            if (LinAboutTermAll.Visibility == Android.Views.ViewStates.Gone)
            {
                ImageTermArrow.SetImageResource(Resource.Drawable.downarrow);
                LinAboutTermAll.Visibility = Android.Views.ViewStates.Visible;
            }
            else
            {
                ImageTermArrow.SetImageResource(Resource.Drawable.arrowfoward);
                LinAboutTermAll.Visibility = Android.Views.ViewStates.Gone;
            }
        }
        /// <summary>
        /// The animation is started just before Finish, so how much of it the user sees depends on
        /// how fast the activity closes; any exception is ignored and the activity may then stay
        /// open.
        /// </summary>
        private void BackImageBtn_Click(object sender, EventArgs e)
        {
            try
            {
                ShowRoundCircle(BackImageBtn);
                Finish();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Finishes directly without calling the base implementation, so system back always closes
        /// this screen.
        /// </summary>
        public override void OnBackPressed()
        {
            try
            {
                Finish();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Overload for image buttons: the animation is placed in the foreground so the button's
        /// own image stays visible underneath. C# overload resolution picks this version for
        /// BackImageBtn and the Button version for TrigramBtn.
        /// </summary>
        public void ShowRoundCircle(ImageButton imgbutton)
        {
            AnimationDrawable animDrawable = new ActionBarBackBtnAnimationDrawable(this);
            imgbutton.Foreground = animDrawable;

            //always set before statring
            if (animDrawable.IsRunning)
            {
                // A running drawable is stopped and then started again so the animation always
                // plays from its first frame.
                animDrawable.Stop();
                animDrawable.Start();
            }
            else
            {
                animDrawable.Start();
            }
        }

        /// <summary>
        /// Works as a toggle. When no popup exists it builds and shows one; when one exists it
        /// dismisses, disposes and clears it. The button animation plays in both cases.
        /// </summary>
        private void TrigramBtn_Click(object sender, EventArgs e)
        {
            try
            {
                ShowRoundCircle(TrigramBtn);
               
                LayoutInflater layoutInflater = LayoutInflater.From(this);
                if (popupWindow == null)
                {
                    // The x offset equals 0.425 of the configured width (0.925 minus 0.5), so with
                    // a width of 1080 the popup is shifted about 459 pixels right of the header's
                    // left edge, which puts its right edge near 92.5 percent of the width.
                    int TrigramMenuXCoord = Convert.ToInt32(HomeActivity.configApp.width * 0.925000011920929 - HomeActivity.configApp.width * 0.5);
                    // The y offset is 6 percent of the configured height; with a height of 1920
                    // this gives about 115 pixels.
                    int TrigramMenuYCoord = Convert.ToInt32(HomeActivity.configApp.height * 0.05999999865889549);
                    // The animation style is set through AnimationStyle, so the open and close
                    // animations come from that style resource.
                    popupWindow = new PopupWindow(this, null, 0);
                    popupWindow.AnimationStyle = Resource.Style.TrigramMenuAnimationStyle;
                    popupWindow.ContentView = layoutInflater.Inflate(Resource.Layout.TrigramMenuPopUP, null);
                    // The item handlers are attached to the views of this newly inflated layout,
                    // so each popup gets exactly one handler per item.
                    StyleTextView(popupWindow.ContentView);

                    popupWindow.OverlapAnchor = true;
                    // The popup is sized at 32 percent of the height and half the width, so 1920
                    // by 1080 gives 614 by 540 pixels.
                    popupWindow.Height = Convert.ToInt32(HomeActivity.configApp.height * 0.32);
                    popupWindow.Width = Convert.ToInt32(HomeActivity.configApp.width * 0.5);

                    // Anchored to the top bar; OverlapAnchor lets the popup cover the anchor
                    // instead of opening below it.
                    popupWindow.ShowAsDropDown(LinAboutTop, TrigramMenuXCoord, TrigramMenuYCoord);
                    popupWindow.Focusable = true;
                    popupWindow.Touchable = true;
                    popupWindow.OutsideTouchable = false;
                }
                else
                {
                    // Dispose releases the native peer after Dismiss, and clearing the field makes
                    // the next press take the creation branch.
                    popupWindow.Dismiss();
                    popupWindow.Dispose();
                    popupWindow = null;
                }

            }
            catch (Exception)
            { }
        }
        /// <summary>
        /// Styles the four popup items and attaches their click handlers. It needs roboRegular, so
        /// BindControls must have run before it.
        /// </summary>
        private void StyleTextView(View view)
        {
            float fontSize = HomeActivity.configApp.fontSize;
            float headingFontSize = 0.8f;
            int padding = HomeActivity.configApp.padding;

            txt1 = view.FindViewById<TextView>(Resource.Id.txt1);
            // Setting TextSize directly uses Android's default unit of scaled pixels, so these
            // items follow the user's font scale, unlike the Dip sizes used on the main screen.
            txt1.TextSize = fontSize * headingFontSize;
            txt1.SetTextColor(Android.Graphics.Color.DarkGray);
            txt1.SetTypeface(roboRegular, Android.Graphics.TypefaceStyle.Normal);
            // Only a left padding is applied, which indents the item text from the popup edge.
            txt1.SetPadding(padding, 0, 0, 0);
            txt1.Click += Txt1_Click;

            txt2 = view.FindViewById<TextView>(Resource.Id.txt2);
            txt2.TextSize = fontSize * headingFontSize;
            txt2.SetTextColor(Android.Graphics.Color.DarkGray);
            txt2.SetTypeface(roboRegular, Android.Graphics.TypefaceStyle.Normal);
            txt2.SetPadding(padding, 0, 0, 0);
            txt2.Click += Txt2_Click;

            txt3 = view.FindViewById<TextView>(Resource.Id.txt3);
            txt3.TextSize = fontSize * headingFontSize;
            txt3.SetTextColor(Android.Graphics.Color.DarkGray);
            txt3.SetTypeface(roboRegular, Android.Graphics.TypefaceStyle.Normal);
            txt3.SetPadding(padding, 0, 0, 0);
            txt3.Click += Txt3_Click;

            txt4 = view.FindViewById<TextView>(Resource.Id.txt4);
            txt4.TextSize = fontSize * headingFontSize;
            txt4.SetTextColor(Android.Graphics.Color.DarkGray);
            txt4.SetTypeface(roboRegular, Android.Graphics.TypefaceStyle.Normal);
            txt4.SetPadding(padding, 0, 0, 0);
            txt4.Click += Txt4_Click;

        }
        /// <summary>
        /// Like the other items, it closes and clears the popup before acting, so the menu button
        /// creates a new popup afterwards. If no app can handle the view intent, StartActivity
        /// throws and the catch ignores it.
        /// </summary>
        private void Txt4_Click(object sender, EventArgs e)
        {
            try
            {
                popupWindow.Dismiss();
                popupWindow.Dispose();
                popupWindow = null;

                // Items 1, 2 and 4 all open this same store page through a view intent.
                string url = "https://play.google.com/store/apps/details?id=net.android.pro";
                Intent i = new Intent(Intent.ActionView);
                i.SetData(Android.Net.Uri.Parse(url));
                StartActivity(i);

            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// Shares the store link as plain text: the subject and text extras are sent, and the
        /// chooser lets the user pick the receiving app.
        /// </summary>
        private void Txt3_Click(object sender, EventArgs e)
        {
            try
            {
                popupWindow.Dismiss();
                popupWindow.Dispose();
                popupWindow = null;


                Intent sendIntent = new Intent(Intent.ActionSend);
                // With EXTRA TEXT 
                sendIntent.SetType("text/plain");
                var subject = "Net Pro";
                string text = "https://play.google.com/store/apps/details?id=net.android.pro";
                sendIntent.PutExtra(Intent.ExtraSubject, subject);
                sendIntent.PutExtra(Intent.ExtraText, text);
                // Wrapping the intent in a chooser makes the picker appear each time instead of
                // going to a default app.
                StartActivity(Intent.CreateChooser(sendIntent, "Share via"));
            }
            catch (Exception)
            { }
        }

        private void Txt2_Click(object sender, EventArgs e)
        {
            try
            {
                popupWindow.Dismiss();
                popupWindow.Dispose();
                popupWindow = null;

                string url = "https://play.google.com/store/apps/details?id=net.android.pro";
                Intent i = new Intent(Intent.ActionView);
                i.SetData(Android.Net.Uri.Parse(url));
                StartActivity(i);
            }
            catch (Exception)
            { }
        }

       

        private void Txt1_Click(object sender, EventArgs e)
        {
            try
            {
                popupWindow.Dismiss();
                popupWindow.Dispose();
                popupWindow = null;

                string url = "https://play.google.com/store/apps/details?id=net.android.pro";
                Intent i = new Intent(Intent.ActionView);
                i.SetData(Android.Net.Uri.Parse(url));
                StartActivity(i);
            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// Builds an error dialog. Only the two email exception types show their own message; every
        /// other exception shows a fixed generic text. The positive button is set to the QuitApp
        /// delegate.
        /// </summary>
        public void ShowErrorAlert(Exception ex)
        {
            DialogError dialogErr = new DialogError(this, this);
            DialogError.PositiveClick posBtn = QuitApp;
            dialogErr.positiveBtn = posBtn;
            if (ex is ExceptionNoEmail || ex is ExceptionEmailInvalid)
            {
                dialogErr.message = ex.Message;
            }
            else
            {

                dialogErr.message = "An unexpected error has occured. Please check settings, app permissions or device memory";
            }

            dialogErr.Show();
        }

        private void QuitApp()
        {

        }

        /// <summary>
        /// Sets a side bar animation as the background of a text view and starts it from the
        /// beginning, following the same stop-then-start pattern as ShowRoundCircle.
        /// </summary>
        public void ShowRippleEffect(TextView txtView)
        {
            AnimationDrawable animDrawable = new SideBarAnimationDrawable(this);
            txtView.SetBackgroundDrawable(animDrawable);
            //always set before statring
            if (animDrawable.IsRunning)
            {
                animDrawable.Stop();
                animDrawable.Start();
            }
            else
            {
                animDrawable.Start();
            }
        }

        /// <summary>
        /// Overload for text buttons. Unlike the image-button version, it replaces the background
        /// with the animation, so the button's previous background is lost afterwards.
        /// </summary>
        public void ShowRoundCircle(Button Btn)
        {
            AnimationDrawable animDrawable = new ActionBarBtnAnimationDrawable(this);
            Btn.SetBackgroundDrawable(animDrawable);
            //always set before statring
            if (animDrawable.IsRunning)
            {
                animDrawable.Stop();
                animDrawable.Start();
            }
            else
            {
                animDrawable.Start();
            }
        }
    }
}
