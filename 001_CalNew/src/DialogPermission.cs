/*
 * Shows a modal, scrolling about-app statement with accept and decline buttons, with each
 * paragraph filled from AboutAppStatements.Statements. The constructor takes the text size and
 * padding from ConfigurationUtil. It derives a fixed body size from the display's shorter and
 * longer sides, so the box keeps its size across orientations. OnCreate runs on the first Show. It
 * inflates alert_permission, fixes the inner holder's size, styles the two buttons, and finds and
 * fills each paragraph view by a fixed key. Headings use 0.8 of the base text size and the other
 * paragraphs use 0.7. Each button runs its callback and then dismisses and disposes the dialog,
 * and only the accept path sets ok.
 */
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Views;
using Android.Widget;
using System;
using Android.Util;

namespace CalNew
{
    #region CUSTOM ALERT DIALOG

    public class DialogPermission : Dialog
    {
        /// <summary>
        /// Used for inflating the layout and loading font assets.
        /// </summary>
        private Context context;
        /// <summary>
        /// Used only for display metrics and resolution-based sizing.
        /// </summary>
        private Activity activity;
        public delegate void NegativeClick();
        public delegate void PositiveClick();
        /// <summary>
        /// Invoked by the OK button. It must be assigned before the dialog is shown, because the
        /// handler does not check for null.
        /// </summary>
        public PositiveClick positiveBtn;
        /// <summary>
        /// Invoked by the cancel button, with the same requirement as positiveBtn.
        /// </summary>
        public NegativeClick negativeBtn;
        public string message;
        /// <summary>
        /// Pixel width of the body box: 80% of the display's shorter side.
        /// </summary>
        public int width;
        /// <summary>
        /// Pixel height of the body box: 62% of the display's longer side.
        /// </summary>
        public int height;
        public float textsize;
        public float padding;
        public Color btncolor;
        public Color txtcolor;
        /// <summary>
        /// Set to true only on the accept path, after the callback and dismissal. Declining leaves
        /// it false.
        /// </summary>
        public bool ok = false;
        public int del;

        #region Alert Start
        /// <summary>
        /// The paragraph views are found and filled in OnCreate, so these fields stay null until
        /// the dialog is first shown.
        /// </summary>
        private TextView TextViewFirstPara;

        private TextView TextViewDefin;
        private TextView TextViewLicense;
        private TextView TextViewDisclaimer;
        private TextView TextViewHelp;
        private TextView TextViewPrivacy;
        private TextView TextViewIndemnity;
        private TextView TextViewIntellectual;
        private TextView TextViewAmendment;
        private TextView TextViewLastPara;

        /// <summary>
        /// Body text that sits under each heading, drawn smaller and lighter than the headings.
        /// </summary>
        private TextView TextViewDefinPoints;
        private TextView TextViewLicensePoints;
        private TextView TextViewDisclaimerPoints;
        private TextView TextViewHelpPoints;
        private TextView TextViewPrivacyPoints;
        private TextView TextViewIndemnityPoints;
        private TextView TextViewIntellectualPoints;
        private TextView TextViewAmendmentPoints;
        #endregion

        #region Constructor
        public DialogPermission(Context context, Activity mactivity) : base(context)
        {
            this.context = context;
            this.activity = mactivity;
            this.btncolor = Color.ParseColor("#F48E0B");
            this.txtcolor = Color.Gray;
            // Both sizing values come from the activity's resolution, so the caller does not set
            // them.
            this.textsize = ConfigurationUtil.GetTextSizeForResolution(this.activity);
            this.padding = ConfigurationUtil.GetPaddingForResolution(this.activity);
            /* Setting Focus to False */
            this.SetCancelable(false);
            /* Coustom touch event is true and if false then touch is not allowed on dialog  */
            this.SetCanceledOnTouchOutside(false);

            var displayMetrics = new DisplayMetrics();
            // GetRealMetrics reports the full physical display, including areas taken by system
            // bars.
            this.activity.WindowManager.DefaultDisplay.GetRealMetrics(displayMetrics);
            int height = displayMetrics.HeightPixels;
            int width = displayMetrics.WidthPixels;

            // The sides are swapped so that width is always the shorter one, which keeps the box
            // the same in both orientations.
            if (width > height)
            {
                var temp = height;
                height = width;
                width = temp;
            }

            // Integer division happens before scaling. A side of 1920 gives 1920 / 10 = 192, times
            // 6.2 = 1190.4, which Convert.ToInt32 rounds to 1190 pixels.
            this.height = Convert.ToInt32((height / 10) * 6.2);
            // A shorter side of 1080 gives 108 * 8 = 864 pixels.
            this.width = (width / 10) * 8;
        }
        #endregion
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            this.RequestWindowFeature(Convert.ToInt32(WindowFeatures.NoTitle));
            LayoutInflater inflater = LayoutInflater.From(context);
            // Inflated without a parent, so the outer root carries no layout parameters from the
            // file.
            View view = inflater.Inflate(Resource.Layout.alert_permission, null, false);

            // Fonts are loaded by file name from the app's assets every time the dialog is
            // created.
            Typeface typeMedium = Typeface.CreateFromAsset(context.Assets, "Roboto-Medium.ttf");
            Typeface typeBlack = Typeface.CreateFromAsset(context.Assets, "Roboto-Black.ttf");
            Typeface typeLight = Typeface.CreateFromAsset(context.Assets, "Roboto-Light.ttf");
            Typeface typeRegular = Typeface.CreateFromAsset(context.Assets, "Roboto-Regular.ttf");
            Typeface typeThin = Typeface.CreateFromAsset(context.Assets, "Roboto-Thin.ttf");
            Typeface typeBold = Typeface.CreateFromAsset(context.Assets, "Roboto-Bold.ttf");

            // These multipliers apply to the base text size. 0.7 goes to the opening paragraph,
            // the closing paragraph and every body paragraph, and 0.8 goes to the section
            // headings. A base of 20 gives 14 dip and 16 dip.
            float textsizeTitle = 0.7f;
            float textsizeMessage = 0.8f;
            // Custom padding and border 
            GradientDrawable btnbackground = new GradientDrawable();
            btnbackground.SetShape(ShapeType.Rectangle);
            btnbackground.SetColor(Color.ParseColor("#ffffff").ToArgb());
            // The corner radius is a third of the padding, so padding 30 gives 10.
            btnbackground.SetCornerRadius(this.padding / 3);

            LinearLayout mainHolder = view.FindViewById<LinearLayout>(Resource.Id.mainHolderAlert);
            // The outer holder gets no size here. The inner holder below carries the fixed size
            // instead.
            mainHolder.SetBackgroundDrawable(btnbackground);
            mainHolder.SetPadding(Convert.ToInt32(this.padding / 2), Convert.ToInt32(this.padding / 2), Convert.ToInt32(this.padding / 2), 0);

            /* Custome Title and alert message  */
            TextView title = view.FindViewById<TextView>(Resource.Id.title_aboutApp);
            title.SetTextColor(Color.LightGray);
            // The title uses the full base size, the largest text in the dialog.
            title.SetTextSize(ComplexUnitType.Dip, this.textsize * 1);
            title.SetTypeface(typeRegular, TypefaceStyle.Bold);
            // The title gets full padding above and below and half padding on the left.
            title.SetPadding(Convert.ToInt32(this.padding / 2), Convert.ToInt32(this.padding), 0, Convert.ToInt32(this.padding));

            LinearLayout mainHolderAlert = view.FindViewById<LinearLayout>(Resource.Id.mainHolderLayoutAlert);
            // Fixes the body box to the size computed in the constructor, so a 1080 by 1920
            // display gives 864 by 1190 pixels.
            mainHolderAlert.LayoutParameters.Height = this.height;
            mainHolderAlert.LayoutParameters.Width = this.width;
            // The left inset is padding / 1.5, so padding 30 gives 20. There is no right or top
            // inset.
            mainHolderAlert.SetPadding(Convert.ToInt32(this.padding / 1.5f), 0, 0, Convert.ToInt32(this.padding / 4));

            ScrollView scrollAlert = view.FindViewById<ScrollView>(Resource.Id.scrollAlert);
            scrollAlert.SmoothScrollingEnabled = true;
            scrollAlert.FullScroll(FocusSearchDirection.Down);

            /* Custome Dialog Button and its touch event click  */
            Button btnCANCEL = (Button)view.FindViewById(Resource.Id.btn_cancel);
            // Declining is wired to btnCancel_Click, which runs negativeBtn.
            btnCANCEL.Click += new System.EventHandler(this.btnCancel_Click);
            btnCANCEL.SetTextSize(ComplexUnitType.Dip, this.textsize * 0.8f);
            // Decline is drawn gray and OK in btncolor, both in normal weight rather than bold.
            btnCANCEL.SetTextColor(Color.Gray);
            // The bottom inset is the full padding, twice the top one, which leaves space under
            // the buttons.
            btnCANCEL.SetPadding(0, Convert.ToInt32(this.padding / 2), 0, Convert.ToInt32(this.padding));
            btnCANCEL.SetTypeface(typeRegular, TypefaceStyle.Normal);

            Button btnOK = (Button)view.FindViewById(Resource.Id.btn_ok);
            btnOK.Click += new System.EventHandler(this.btnOk_Click);
            // Both buttons use 0.8 of the base size, the same as the section headings.
            btnOK.SetTextSize(ComplexUnitType.Dip, this.textsize * 0.8f);
            btnOK.SetTextColor(this.btncolor);
            btnOK.SetPadding(0, Convert.ToInt32(this.padding / 2), 0, Convert.ToInt32(this.padding));
            btnOK.SetTypeface(typeRegular, TypefaceStyle.Normal);

            this.TextViewFirstPara = (TextView)view.FindViewById(Resource.Id.TextViewFirstPara);
            // The opening paragraph uses the smaller body size and the lighter gray.
            this.TextViewFirstPara.SetTextSize(ComplexUnitType.Dip, this.textsize * textsizeTitle);
            this.TextViewFirstPara.SetTextColor(Color.Gray);
            this.TextViewFirstPara.SetTypeface(typeRegular, TypefaceStyle.Normal);
            // Each text is looked up by its fixed key in AboutAppStatements.Statements.
            this.TextViewFirstPara.Text = AboutAppStatements.Statements["FirstPara"];

            // The section headings from here through Amendment use textsizeMessage and DarkGray.
            this.TextViewDefin = (TextView)view.FindViewById(Resource.Id.TextViewDefin);
            this.TextViewDefin.SetTextSize(ComplexUnitType.Dip, this.textsize * textsizeMessage);
            this.TextViewDefin.SetTextColor(Color.DarkGray);
            this.TextViewDefin.SetTypeface(typeRegular, TypefaceStyle.Normal);
            this.TextViewDefin.Text = AboutAppStatements.Statements["Defin"];

            this.TextViewLicense = (TextView)view.FindViewById(Resource.Id.TextViewLicense);
            this.TextViewLicense.SetTextSize(ComplexUnitType.Dip, this.textsize * textsizeMessage);
            this.TextViewLicense.SetTextColor(Color.DarkGray);
            this.TextViewLicense.SetTypeface(typeRegular, TypefaceStyle.Normal);
            this.TextViewLicense.Text = AboutAppStatements.Statements["License"];

            this.TextViewPrivacy = (TextView)view.FindViewById(Resource.Id.TextViewPrivacy);
            this.TextViewPrivacy.SetTextSize(ComplexUnitType.Dip, this.textsize * textsizeMessage);
            this.TextViewPrivacy.SetTextColor(Color.DarkGray);
            this.TextViewPrivacy.SetTypeface(typeRegular, TypefaceStyle.Normal);
            this.TextViewPrivacy.Text = AboutAppStatements.Statements["Privacy"];

            this.TextViewIntellectual = (TextView)view.FindViewById(Resource.Id.TextViewIntellectual);
            this.TextViewIntellectual.SetTextSize(ComplexUnitType.Dip, this.textsize * textsizeMessage);
            this.TextViewIntellectual.SetTextColor(Color.DarkGray);
            this.TextViewIntellectual.SetTypeface(typeRegular, TypefaceStyle.Normal);
            this.TextViewIntellectual.Text = AboutAppStatements.Statements["Intellectual"];

            this.TextViewHelp = (TextView)view.FindViewById(Resource.Id.TextViewHelp);
            this.TextViewHelp.SetTextSize(ComplexUnitType.Dip, this.textsize * textsizeMessage);
            this.TextViewHelp.SetTextColor(Color.DarkGray);
            this.TextViewHelp.SetTypeface(typeRegular, TypefaceStyle.Normal);
            this.TextViewHelp.Text = AboutAppStatements.Statements["Help"];

            this.TextViewDisclaimer = (TextView)view.FindViewById(Resource.Id.TextViewDisclaimer);
            this.TextViewDisclaimer.SetTextSize(ComplexUnitType.Dip, this.textsize * textsizeMessage);
            this.TextViewDisclaimer.SetTextColor(Color.DarkGray);
            this.TextViewDisclaimer.SetTypeface(typeRegular, TypefaceStyle.Normal);
            this.TextViewDisclaimer.Text = AboutAppStatements.Statements["Disclaimer"];

            this.TextViewIndemnity = (TextView)view.FindViewById(Resource.Id.TextViewIndemnity);
            this.TextViewIndemnity.SetTextSize(ComplexUnitType.Dip, this.textsize * textsizeMessage);
            this.TextViewIndemnity.SetTextColor(Color.DarkGray);
            this.TextViewIndemnity.SetTypeface(typeRegular, TypefaceStyle.Normal);
            this.TextViewIndemnity.Text = AboutAppStatements.Statements["Indemnity"];

            this.TextViewAmendment = (TextView)view.FindViewById(Resource.Id.TextViewAmendment);
            this.TextViewAmendment.SetTextSize(ComplexUnitType.Dip, this.textsize * textsizeMessage);
            this.TextViewAmendment.SetTextColor(Color.DarkGray);
            this.TextViewAmendment.SetTypeface(typeRegular, TypefaceStyle.Normal);
            this.TextViewAmendment.Text = AboutAppStatements.Statements["Amendment"];

            // The body paragraphs from here on use textsizeTitle and Gray, matching the opening
            // paragraph.
            this.TextViewDefinPoints = (TextView)view.FindViewById(Resource.Id.TextViewDefinPoints);
            this.TextViewDefinPoints.SetTextSize(ComplexUnitType.Dip, this.textsize * textsizeTitle);
            this.TextViewDefinPoints.SetTextColor(Color.Gray);
            this.TextViewDefinPoints.SetTypeface(typeRegular, TypefaceStyle.Normal);
            this.TextViewDefinPoints.Text = AboutAppStatements.Statements["DefinPoints"];

            this.TextViewLicensePoints = (TextView)view.FindViewById(Resource.Id.TextViewLicensePoints);
            this.TextViewLicensePoints.SetTextSize(ComplexUnitType.Dip, this.textsize * textsizeTitle);
            this.TextViewLicensePoints.SetTextColor(Color.Gray);
            this.TextViewLicensePoints.SetTypeface(typeRegular, TypefaceStyle.Normal);
            this.TextViewLicensePoints.Text = AboutAppStatements.Statements["LicensePoints"];

            this.TextViewDisclaimerPoints = (TextView)view.FindViewById(Resource.Id.TextViewDisclaimerPoints);
            this.TextViewDisclaimerPoints.SetTextSize(ComplexUnitType.Dip, this.textsize * textsizeTitle);
            this.TextViewDisclaimerPoints.SetTextColor(Color.Gray);
            this.TextViewDisclaimerPoints.SetTypeface(typeRegular, TypefaceStyle.Normal);
            this.TextViewDisclaimerPoints.Text = AboutAppStatements.Statements["DisclaimerPoints"];

            this.TextViewHelpPoints = (TextView)view.FindViewById(Resource.Id.TextViewHelpPoints);
            this.TextViewHelpPoints.SetTextSize(ComplexUnitType.Dip, this.textsize * textsizeTitle);
            this.TextViewHelpPoints.SetTextColor(Color.Gray);
            this.TextViewHelpPoints.SetTypeface(typeRegular, TypefaceStyle.Normal);
            this.TextViewHelpPoints.Text = AboutAppStatements.Statements["HelpPoints"];

            this.TextViewPrivacyPoints = (TextView)view.FindViewById(Resource.Id.TextViewPrivacyPoints);
            this.TextViewPrivacyPoints.SetTextSize(ComplexUnitType.Dip, this.textsize * textsizeTitle);
            this.TextViewPrivacyPoints.SetTextColor(Color.Gray);
            this.TextViewPrivacyPoints.SetTypeface(typeRegular, TypefaceStyle.Normal);
            this.TextViewPrivacyPoints.Text = AboutAppStatements.Statements["PrivacyPoints"];

            this.TextViewIndemnityPoints = (TextView)view.FindViewById(Resource.Id.TextViewIndemnityPoints);
            this.TextViewIndemnityPoints.SetTextSize(ComplexUnitType.Dip, this.textsize * textsizeTitle);
            this.TextViewIndemnityPoints.SetTextColor(Color.Gray);
            this.TextViewIndemnityPoints.SetTypeface(typeRegular, TypefaceStyle.Normal);
            this.TextViewIndemnityPoints.Text = AboutAppStatements.Statements["IndemnityPoints"];

            this.TextViewIntellectualPoints = (TextView)view.FindViewById(Resource.Id.TextViewIntellectualPoints);
            this.TextViewIntellectualPoints.SetTextSize(ComplexUnitType.Dip, this.textsize * textsizeTitle);
            this.TextViewIntellectualPoints.SetTextColor(Color.Gray);
            this.TextViewIntellectualPoints.RequestFocus(FocusSearchDirection.Down);
            this.TextViewIntellectualPoints.SetTypeface(typeRegular, TypefaceStyle.Normal);
            // The trailing newline adds one blank line after this paragraph's text.
            this.TextViewIntellectualPoints.Text = AboutAppStatements.Statements["IntellectualPoints"] + "\n";

            this.TextViewAmendmentPoints = (TextView)view.FindViewById(Resource.Id.TextViewAmendmentPoints);
            this.TextViewAmendmentPoints.SetTextSize(ComplexUnitType.Dip, this.textsize * textsizeTitle);
            this.TextViewAmendmentPoints.SetTextColor(Color.Gray);
            this.TextViewAmendmentPoints.SetTypeface(typeRegular, TypefaceStyle.Normal);
            this.TextViewAmendmentPoints.Text = AboutAppStatements.Statements["AmendmentPoints"];

            // The closing paragraph shares the body paragraphs' style.
            this.TextViewLastPara = (TextView)view.FindViewById(Resource.Id.TextViewLastPara);
            this.TextViewLastPara.SetTextSize(ComplexUnitType.Dip, this.textsize * textsizeTitle);
            this.TextViewLastPara.SetTextColor(Color.Gray);
            this.TextViewLastPara.SetTypeface(typeRegular, TypefaceStyle.Normal);
            this.TextViewLastPara.Text = AboutAppStatements.Statements["LastPara"];

            // Set without explicit parameters. The dialog's size follows from the inner holder's
            // fixed width and height.
            this.SetContentView(view);

        }

        /// <summary>
        /// Runs the accept callback while the dialog is still showing, then dismisses and disposes
        /// the dialog, and sets ok last.
        /// </summary>
        private void btnOk_Click(Object sender, EventArgs e)
        {

            this.positiveBtn();
            this.Dismiss();
            this.Dispose();
            this.ok = true;
        }
        /// <summary>
        /// Runs the decline callback, then dismisses and disposes the dialog, leaving ok unchanged.
        /// </summary>
        private void btnCancel_Click(Object sender, EventArgs e)
        {
            this.negativeBtn();
            this.Dismiss();
            this.Dispose();

        }

    }
    #endregion
}
