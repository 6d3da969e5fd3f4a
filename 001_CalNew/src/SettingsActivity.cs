/*
 * Shows the settings screen and writes the chosen settings back to both the shared
 * HomeActivity.configApp object and a config.xml file. BindControls copies the current configApp
 * values into fields, sizes and styles each row from configApp.fontSize, height and padding, and
 * wires the handlers. Value rows start a picker activity with StartActivityForResult and a request
 * code, and OnActivityResult copies the returned string into the matching field and label;
 * checkbox rows toggle their box in place. Nothing is saved until the back arrow or the system
 * back button calls UpdateSettings, which rewrites the file and configApp before Finish closes the
 * screen. A trigram button toggles a popup menu that opens other screens.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Text;
using Android.Views;
using Android.Views.Animations;
using Android.Webkit;
using Android.Widget;
using Java.IO;
using CalNew.Animations;
using VelbeVel;
using ComplexUnitType = Android.Util.ComplexUnitType;

namespace CalNew
{
    /// <summary>
    /// SingleTask keeps one instance of this screen in its task, the screen is locked to portrait,
    /// and MainActivity is declared as its parent for up navigation.
    /// </summary>
    [Activity(Label = "SettingsActivity", ScreenOrientation = ScreenOrientation.Portrait, Theme = "@style/AppThemeSettings", ParentActivity = typeof(MainActivity), LaunchMode = LaunchMode.SingleTask)]
    public class SettingsActivity : Activity
    {
        #region Variable Declaration

        /// <summary>
        /// Each row layout is clickable; its Click handler either opens a picker activity or
        /// toggles the checkbox inside it.
        /// </summary>
        LinearLayout LinSettingsOut, LinSettingsTop, LinSettingsTheme, LinSettingsFont, LinSettingsDecimal, LinSettingsScroll, LinSettingsSeparator, LinSettingsVibrate, LinSettingsSound, LinSettingsPayment, LinSettingsCompound, LinSettingsDepr, LinSettingsAcc, LinSettingsToolTip;
        /// <summary>
        /// The *Sel text views show the current value of a row and are rewritten in
        /// OnActivityResult; txt1 to txt4 belong to the popup layout and are looked up again each
        /// time the popup is built.
        /// </summary>
        TextView TextViewColor, TextViewFont, TextViewDecimal, TextViewScroll, TextViewSeparator, TextVibrate, TextSound, TextPayment, TextCompound, TextDepr, TextAcc, TextToolTip, TextViewColorDesc, TextViewFontDesc, TextViewDecimalDesc, TextViewScrollDesc, TextViewSeparatorDesc, TextVibrateDesc, TextSoundDesc, TextPaymentDesc, TextCompoundDesc, TextDeprDesc, TextAccDesc, TextToolTipDesc, TextActionBar, TextAccSel, TextThemeSel, TextFontSel, TextDecSel, TextScrollSel, TextPaymentSel, TextCompoundSel, TextDeprSel, txt1, txt2, txt3, txt4;
        Space SpaceBeg, SpaceEnd;
        Button TrigramBtn;
        ImageButton BackImgBtn;
        CheckBox SeparatorCheck, VibrateCheck, SoundCheck, TooltipCheck;
        /// <summary>
        /// Pending values edited on this screen. They are loaded from configApp in BindControls and
        /// only reach configApp and config.xml when UpdateSettings runs.
        /// </summary>
        string themeName, fontInc, decNo, scrollThumb, depreciation, accYear;
        /// <summary>
        /// Held as ints here but passed to and returned from the pickers as strings.
        /// </summary>
        int payment, compounding;
        /// <summary>
        /// Null means no popup is showing; TrigramBtn_Click and the popup item handlers use this to
        /// toggle it.
        /// </summary>
        PopupWindow popupWindow;
        
        Typeface roboMedium, roboBlack, roboLight, roboRegular, roboThin, roboBold;
        /// <summary>
        /// Multipliers applied to configApp.fontSize for each kind of text; textsize holds that
        /// base size.
        /// </summary>
        float actionBarFactor, normalTextFactor, descFactor, valTextFactor, buttonTextFactor, textsize;

        #endregion

        #region Owerriding Metods

        /// <summary>
        /// Inflates the Settings layout and binds it; any exception from binding is shown in the
        /// error dialog instead of ending the activity.
        /// </summary>
        protected override void OnCreate(Bundle savedInstanceState)
        {
            try
            {
                base.OnCreate(savedInstanceState);
                SetContentView(Resource.Layout.Settings);
                // Sets a static flag on HomeActivity recording that this screen has been opened.
                HomeActivity.settingVisit = true;

                // Must run after SetContentView, because every FindViewById in BindControls
                // searches the layout set there.
                BindControls();
            }
            catch (Exception ex)
            {
                ShowErrorAlert(ex);
            }
        }

        /// <summary>
        /// Loads the current settings, finds each view, sizes and styles it, and attaches handlers.
        /// Checkbox states are set before their CheckedChange handlers are attached, so loading
        /// does not start a ripple animation.
        /// </summary>
        private void BindControls()
        {
            // With a fontSize of 20, the action bar text is 20 dip, row titles 18, descriptions
            // 14, value texts 16 and button text 14.
            actionBarFactor = 1f; normalTextFactor = .9f; descFactor = .7f;
            valTextFactor = .8f; buttonTextFactor = .7f;
            textsize = HomeActivity.configApp.fontSize;
            var _height = HomeActivity.configApp.height;
            var padding = HomeActivity.configApp.padding;

            // Typefaces are loaded from files in the app's assets; only roboRegular is used by the
            // views styled in this class.
            roboMedium = Typeface.CreateFromAsset(Assets, "Roboto-Medium.ttf");
            roboBlack = Typeface.CreateFromAsset(Assets, "Roboto-Black.ttf");
            roboLight = Typeface.CreateFromAsset(Assets, "Roboto-Light.ttf");
            roboRegular = Typeface.CreateFromAsset(Assets, "Roboto-Regular.ttf");
            roboThin = Typeface.CreateFromAsset(Assets, "Roboto-Thin.ttf");
            roboBold = Typeface.CreateFromAsset(Assets, "Roboto-Bold.ttf");

            themeName = HomeActivity.configApp.theme;
            fontInc = HomeActivity.configApp.fontIncrement;
            decNo = HomeActivity.configApp.noOfDecimals;
            // Enum settings are kept as their member names; UpdateSettings converts them back with
            // Enum.Parse.
            scrollThumb = HomeActivity.configApp.thumbPresent.ToString();
            depreciation = HomeActivity.configApp.depreciationConv.ToString();
            accYear = HomeActivity.configApp.accountingYear;
            payment = HomeActivity.configApp.payment;
            compounding = HomeActivity.configApp.compounding;

            // FindViewById returns null when the id is not in the Settings layout, and the next use
            // then throws.
            LinSettingsTop = FindViewById<LinearLayout>(Resource.Id.settingsTop);

            LinSettingsOut = FindViewById<LinearLayout>(Resource.Id.settingsOut);
            // The outer list is sized from the configured screen height; a height of 600 gives 860
            // pixels. The divider drawable is shown only between children, inset by the configured
            // padding.
            LinSettingsOut.LayoutParameters.Height = Convert.ToInt32(_height * 1.4333333333333333);
            LinSettingsOut.SetDividerDrawable(GetDrawable(Resource.Drawable.line));
            LinSettingsOut.ShowDividers = ShowDividers.Middle;
            LinSettingsOut.DividerPadding = padding;

            SpaceBeg = FindViewById<Space>(Resource.Id.SpaceBeg);
            // Copies the existing layout params into a new LinearLayout.LayoutParams so only width
            // and height change.
            ViewGroup.LayoutParams spaceBeg = new LinearLayout.LayoutParams(SpaceBeg.LayoutParameters);
            spaceBeg.Width = ViewGroup.LayoutParams.MatchParent;
            // A height of 600 gives 600 * 0.0465... = 27.9, which Convert.ToInt32 rounds to 28
            // pixels; the end spacer uses the same value.
            spaceBeg.Height = Convert.ToInt32(_height * 0.046511627906976744);
            SpaceBeg.LayoutParameters = spaceBeg;

            SpaceEnd = FindViewById<Space>(Resource.Id.SpaceEnd);
            ViewGroup.LayoutParams spaceEnd = new LinearLayout.LayoutParams(SpaceEnd.LayoutParameters);
            spaceEnd.Width = ViewGroup.LayoutParams.MatchParent;
            spaceEnd.Height = Convert.ToInt32(_height * 0.046511627906976744);
            SpaceEnd.LayoutParameters = spaceEnd;

            LinSettingsTheme = FindViewById<LinearLayout>(Resource.Id.settingsTheme);
            // Every row gets the same horizontal padding of 1.3 times the configured padding, so a
            // padding of 20 gives 26 on each side and none on top or bottom.
            LinSettingsTheme.SetPadding(Convert.ToInt32(padding * 1.3f), 0, Convert.ToInt32(padding * 1.3f), 0);
            LinSettingsTheme.Click += LinSettingsTheme_Click;

            LinSettingsFont = FindViewById<LinearLayout>(Resource.Id.settingsFont);
            LinSettingsFont.SetPadding(Convert.ToInt32(padding * 1.3f), 0, Convert.ToInt32(padding * 1.3f), 0);
            LinSettingsFont.Click += LinSettingsFont_Click;

            LinSettingsDecimal = FindViewById<LinearLayout>(Resource.Id.settingsDecimal);
            LinSettingsDecimal.SetPadding(Convert.ToInt32(padding * 1.3f), 0, Convert.ToInt32(padding * 1.3f), 0);
            LinSettingsDecimal.Click += LinSettingsDecimal_Click;

            LinSettingsScroll = FindViewById<LinearLayout>(Resource.Id.settingsScroll);
            LinSettingsScroll.SetPadding(Convert.ToInt32(padding * 1.3f), 0, Convert.ToInt32(padding * 1.3f), 0);
            LinSettingsScroll.Click += LinSettingsScroll_Click;

            LinSettingsSeparator = FindViewById<LinearLayout>(Resource.Id.settingsSeparator);
            LinSettingsSeparator.SetPadding(Convert.ToInt32(padding * 1.3f), 0, Convert.ToInt32(padding * 1.3f), 0);
            LinSettingsSeparator.Click += LinSettingsSeparator_Click;

            LinSettingsVibrate = FindViewById<LinearLayout>(Resource.Id.settingsVibrate);
            LinSettingsVibrate.SetPadding(Convert.ToInt32(padding * 1.3f), 0, Convert.ToInt32(padding * 1.3f), 0);
            LinSettingsVibrate.Click += LinSettingsVibrate_Click;

            LinSettingsSound = FindViewById<LinearLayout>(Resource.Id.settingsSound);
            LinSettingsSound.SetPadding(Convert.ToInt32(padding * 1.3f), 0, Convert.ToInt32(padding * 1.3f), 0);
            LinSettingsSound.Click += LinSettingsSound_Click;

            LinSettingsPayment = FindViewById<LinearLayout>(Resource.Id.settingsPayment);
            LinSettingsPayment.SetPadding(Convert.ToInt32(padding * 1.3f), 0, Convert.ToInt32(padding * 1.3f), 0);
            LinSettingsPayment.Click += LinSettingsPayment_Click;

            LinSettingsCompound = FindViewById<LinearLayout>(Resource.Id.settingsCompound);
            LinSettingsCompound.SetPadding(Convert.ToInt32(padding * 1.3f), 0, Convert.ToInt32(padding * 1.3f), 0);
            LinSettingsCompound.Click += LinSettingsCompound_Click;

            LinSettingsDepr = FindViewById<LinearLayout>(Resource.Id.settingsDepr);
            LinSettingsDepr.SetPadding(Convert.ToInt32(padding * 1.3f), 0, Convert.ToInt32(padding * 1.3f), 0);
            LinSettingsDepr.Click += LinSettingsDepr_Click;

            LinSettingsAcc = FindViewById<LinearLayout>(Resource.Id.settingsAcc);
            LinSettingsAcc.SetPadding(Convert.ToInt32(padding * 1.3f), 0, Convert.ToInt32(padding * 1.3f), 0);
            LinSettingsAcc.Click += LinSettingsAcc_Click;

            LinSettingsToolTip = FindViewById<LinearLayout>(Resource.Id.settingsTooltip);
            LinSettingsToolTip.SetPadding(Convert.ToInt32(padding * 1.3f), 0, Convert.ToInt32(padding * 1.3f), 0);
            LinSettingsToolTip.Click += LinSettingsToolTip_Click;

            // Title text in the action bar, sized by actionBarFactor.
            TextActionBar = FindViewById<TextView>(Resource.Id.textActionbar);
            TextActionBar.SetTextSize(ComplexUnitType.Dip, textsize * actionBarFactor);
            TextActionBar.SetTextColor(Color.White);
            TextActionBar.SetTypeface(roboRegular, TypefaceStyle.Normal);

            // Each setting row has a title in black at normalTextFactor and a description in gray
            // at descFactor; the pattern repeats for all twelve rows.
            TextViewColor = FindViewById<TextView>(Resource.Id.textSettingsTheme);
            TextViewColor.SetTextSize(ComplexUnitType.Dip, textsize * normalTextFactor);
            TextViewColor.SetTextColor(Color.Black);
            TextViewColor.SetTypeface(roboRegular, TypefaceStyle.Normal);

            TextViewColorDesc = FindViewById<TextView>(Resource.Id.textSettingsThemeDesc);
            TextViewColorDesc.SetTextSize(ComplexUnitType.Dip, textsize * descFactor);
            TextViewColorDesc.SetTextColor(Color.Gray);
            TextViewColorDesc.SetTypeface(roboRegular, TypefaceStyle.Normal);

            TextViewFont = FindViewById<TextView>(Resource.Id.textSettingsFont);
            TextViewFont.SetTextSize(ComplexUnitType.Dip, textsize * normalTextFactor);
            TextViewFont.SetTextColor(Color.Black);
            TextViewFont.SetTypeface(roboRegular, TypefaceStyle.Normal);

            TextViewFontDesc = FindViewById<TextView>(Resource.Id.textSettingsFontDesc);
            TextViewFontDesc.SetTextSize(ComplexUnitType.Dip, textsize * descFactor);
            TextViewFontDesc.SetTextColor(Color.Gray);
            TextViewFontDesc.SetTypeface(roboRegular, TypefaceStyle.Normal);

            TextViewDecimal = FindViewById<TextView>(Resource.Id.textSettingsDecimal);
            TextViewDecimal.SetTextSize(ComplexUnitType.Dip, textsize * normalTextFactor);
            TextViewDecimal.SetTextColor(Color.Black);
            TextViewDecimal.SetTypeface(roboRegular, TypefaceStyle.Normal);

            TextViewDecimalDesc = FindViewById<TextView>(Resource.Id.textSettingsDecimalDesc);
            TextViewDecimalDesc.SetTextSize(ComplexUnitType.Dip, textsize * descFactor);
            TextViewDecimalDesc.SetTextColor(Color.Gray);
            TextViewDecimalDesc.SetTypeface(roboRegular, TypefaceStyle.Normal);

            TextViewScroll = FindViewById<TextView>(Resource.Id.textSettingsScroll);
            TextViewScroll.SetTextSize(ComplexUnitType.Dip, textsize * normalTextFactor);
            TextViewScroll.SetTextColor(Color.Black);
            TextViewScroll.SetTypeface(roboRegular, TypefaceStyle.Normal);

            TextViewScrollDesc = FindViewById<TextView>(Resource.Id.textSettingsScrollDesc);
            TextViewScrollDesc.SetTextSize(ComplexUnitType.Dip, textsize * descFactor);
            TextViewScrollDesc.SetTextColor(Color.Gray);
            TextViewScrollDesc.SetTypeface(roboRegular, TypefaceStyle.Normal);

            TextViewSeparator = FindViewById<TextView>(Resource.Id.textSettingsSeparator);
            TextViewSeparator.SetTextSize(ComplexUnitType.Dip, textsize * normalTextFactor);
            TextViewSeparator.SetTextColor(Color.Black);
            TextViewSeparator.SetTypeface(roboRegular, TypefaceStyle.Normal);

            TextViewSeparatorDesc = FindViewById<TextView>(Resource.Id.textSettingsSeparatorDesc);
            TextViewSeparatorDesc.SetTextSize(ComplexUnitType.Dip, textsize * descFactor);
            TextViewSeparatorDesc.SetTextColor(Color.Gray);
            TextViewSeparatorDesc.SetTypeface(roboRegular, TypefaceStyle.Normal);

            TextVibrate = FindViewById<TextView>(Resource.Id.textSettingsVibrate);
            TextVibrate.SetTextSize(ComplexUnitType.Dip, textsize * normalTextFactor);
            TextVibrate.SetTextColor(Color.Black);
            TextVibrate.SetTypeface(roboRegular, TypefaceStyle.Normal);

            TextVibrateDesc = FindViewById<TextView>(Resource.Id.textSettingsVibrateDesc);
            TextVibrateDesc.SetTextSize(ComplexUnitType.Dip, textsize * descFactor);
            TextVibrateDesc.SetTextColor(Color.Gray);
            TextVibrateDesc.SetTypeface(roboRegular, TypefaceStyle.Normal);

            TextSound = FindViewById<TextView>(Resource.Id.textSettingsSound);
            TextSound.SetTextSize(ComplexUnitType.Dip, textsize * normalTextFactor);
            TextSound.SetTextColor(Color.Black);
            TextSound.SetTypeface(roboRegular, TypefaceStyle.Normal);

            TextSoundDesc = FindViewById<TextView>(Resource.Id.textSettingsSoundDesc);
            TextSoundDesc.SetTextSize(ComplexUnitType.Dip, textsize * descFactor);
            TextSoundDesc.SetTextColor(Color.Gray);
            TextSoundDesc.SetTypeface(roboRegular, TypefaceStyle.Normal);

            TextPayment = FindViewById<TextView>(Resource.Id.textSettingsPayment);
            TextPayment.SetTextSize(ComplexUnitType.Dip, textsize * normalTextFactor);
            TextPayment.SetTextColor(Color.Black);
            TextPayment.SetTypeface(roboRegular, TypefaceStyle.Normal);

            TextPaymentDesc = FindViewById<TextView>(Resource.Id.textSettingsPaymentDesc);
            TextPaymentDesc.SetTextSize(ComplexUnitType.Dip, textsize * descFactor);
            TextPaymentDesc.SetTextColor(Color.Gray);
            TextPaymentDesc.SetTypeface(roboRegular, TypefaceStyle.Normal);

            TextCompound = FindViewById<TextView>(Resource.Id.textSettingsCompound);
            TextCompound.SetTextSize(ComplexUnitType.Dip, textsize * normalTextFactor);
            TextCompound.SetTextColor(Color.Black);
            TextCompound.SetTypeface(roboRegular, TypefaceStyle.Normal);

            TextCompoundDesc = FindViewById<TextView>(Resource.Id.textSettingsCompoundDesc);
            TextCompoundDesc.SetTextSize(ComplexUnitType.Dip, textsize * descFactor);
            TextCompoundDesc.SetTextColor(Color.Gray);
            TextCompoundDesc.SetTypeface(roboRegular, TypefaceStyle.Normal);

            TextDepr = FindViewById<TextView>(Resource.Id.textSettingsDepr);
            TextDepr.SetTextSize(ComplexUnitType.Dip, textsize * normalTextFactor);
            TextDepr.SetTextColor(Color.Black);
            TextDepr.SetTypeface(roboRegular, TypefaceStyle.Normal);

            TextDeprDesc = FindViewById<TextView>(Resource.Id.textSettingsDeprDesc);
            TextDeprDesc.SetTextSize(ComplexUnitType.Dip, textsize * descFactor);
            TextDeprDesc.SetTextColor(Color.Gray);
            TextDeprDesc.SetTypeface(roboRegular, TypefaceStyle.Normal);

            TextAcc = FindViewById<TextView>(Resource.Id.textSettingsAcc);
            TextAcc.SetTextSize(ComplexUnitType.Dip, textsize * normalTextFactor);
            TextAcc.SetTextColor(Color.Black);
            TextAcc.SetTypeface(roboRegular, TypefaceStyle.Normal);

            TextAccDesc = FindViewById<TextView>(Resource.Id.textSettingsAccDesc);
            TextAccDesc.SetTextSize(ComplexUnitType.Dip, textsize * descFactor);
            TextAccDesc.SetTextColor(Color.Gray);
            TextAccDesc.SetTypeface(roboRegular, TypefaceStyle.Normal);

            TextToolTip = FindViewById<TextView>(Resource.Id.textSettingsToolTip);
            TextToolTip.SetTextSize(ComplexUnitType.Dip, textsize * normalTextFactor);
            TextToolTip.SetTextColor(Color.Black);
            TextToolTip.SetTypeface(roboRegular, TypefaceStyle.Normal);

            TextToolTipDesc = FindViewById<TextView>(Resource.Id.textSettingsToolTipDesc);
            TextToolTipDesc.SetTextSize(ComplexUnitType.Dip, textsize * descFactor);
            TextToolTipDesc.SetTextColor(Color.Gray);
            TextToolTipDesc.SetTypeface(roboRegular, TypefaceStyle.Normal);

            // Value labels use valTextFactor, bold, and an accent color, and start out with the
            // values copied from configApp above.
            TextThemeSel = FindViewById<TextView>(Resource.Id.textThemeSel);
            TextThemeSel.SetTextSize(ComplexUnitType.Dip, textsize * valTextFactor);
            TextThemeSel.SetTextColor(Color.ParseColor("#F0952E"));
            TextThemeSel.SetTypeface(roboRegular, TypefaceStyle.Bold);
            TextThemeSel.SetText(themeName, TextView.BufferType.Normal);

            TextFontSel = FindViewById<TextView>(Resource.Id.textFontSel);
            TextFontSel.SetTextSize(ComplexUnitType.Dip, textsize * valTextFactor);
            TextFontSel.SetTextColor(Color.ParseColor("#F0952E"));
            TextFontSel.SetTypeface(roboRegular, TypefaceStyle.Bold);
            TextFontSel.SetText(fontInc, TextView.BufferType.Normal);

            TextDecSel = FindViewById<TextView>(Resource.Id.textDecimalSel);
            TextDecSel.SetTextSize(ComplexUnitType.Dip, textsize * valTextFactor);
            TextDecSel.SetTextColor(Color.ParseColor("#F0952E"));
            TextDecSel.SetTypeface(roboRegular, TypefaceStyle.Bold);
            TextDecSel.SetText(decNo, TextView.BufferType.Normal);

            TextScrollSel = FindViewById<TextView>(Resource.Id.textSettingsScrollSel);
            TextScrollSel.SetTextSize(ComplexUnitType.Dip, textsize * valTextFactor);
            TextScrollSel.SetTextColor(Color.ParseColor("#F0952E"));
            TextScrollSel.SetTypeface(roboRegular, TypefaceStyle.Bold);
            TextScrollSel.SetText(scrollThumb, TextView.BufferType.Normal);

            TextPaymentSel = FindViewById<TextView>(Resource.Id.textSettingsPaymentSel);
            TextPaymentSel.SetTextSize(ComplexUnitType.Dip, textsize * valTextFactor);
            TextPaymentSel.SetTextColor(Color.ParseColor("#F0952E"));
            TextPaymentSel.SetTypeface(roboRegular, TypefaceStyle.Bold);
            // The int settings are shown through ToString, which is also the form sent to and read
            // back from their pickers.
            TextPaymentSel.SetText(payment.ToString(), TextView.BufferType.Normal);

            TextCompoundSel = FindViewById<TextView>(Resource.Id.textSettingsCompoundSel);
            TextCompoundSel.SetTextSize(ComplexUnitType.Dip, textsize * valTextFactor);
            TextCompoundSel.SetTextColor(Color.ParseColor("#F0952E"));
            TextCompoundSel.SetTypeface(roboRegular, TypefaceStyle.Bold);
            TextCompoundSel.SetText(compounding.ToString(), TextView.BufferType.Normal);

            TextDeprSel = FindViewById<TextView>(Resource.Id.textSettingsDeprSel);
            TextDeprSel.SetTextSize(ComplexUnitType.Dip, textsize * valTextFactor);
            TextDeprSel.SetTextColor(Color.ParseColor("#F0952E"));
            TextDeprSel.SetTypeface(roboRegular, TypefaceStyle.Bold);
            TextDeprSel.SetText(depreciation, TextView.BufferType.Normal);

            TextAccSel = FindViewById<TextView>(Resource.Id.textSettingsAccSel);
            TextAccSel.SetTextSize(ComplexUnitType.Dip, textsize * valTextFactor);
            TextAccSel.SetTextColor(Color.ParseColor("#F0952E"));
            TextAccSel.SetTypeface(roboRegular, TypefaceStyle.Bold);
            TextAccSel.SetText(accYear, TextView.BufferType.Normal);

            SeparatorCheck = FindViewById<CheckBox>(Resource.Id.checkSettingsSeparator);
            // Each checkbox gets its own CheckboxDrawableCustom built from padding / 2.4; a
            // padding of 24 passes 10.
            CheckboxDrawableCustom checkboxSeparator = new CheckboxDrawableCustom(this, padding / 2.4f);
            SeparatorCheck.SetButtonDrawable(checkboxSeparator);
            // The initial state comes from configApp; the handler is attached on the next line so
            // this assignment fires no event.
            SeparatorCheck.Checked = HomeActivity.configApp.thousandSeparator;
            SeparatorCheck.CheckedChange += SeparatorCheck_CheckedChange;

            VibrateCheck = FindViewById<CheckBox>(Resource.Id.checkSettingsVibrate);
            CheckboxDrawableCustom checkboxVibrate = new CheckboxDrawableCustom(this, padding / 2.4f);
            VibrateCheck.SetButtonDrawable(checkboxVibrate);
            VibrateCheck.Checked = HomeActivity.configApp.vibrate;
            VibrateCheck.CheckedChange += VibrateCheck_CheckedChange;

            SoundCheck = FindViewById<CheckBox>(Resource.Id.checkSettingsSound);
            CheckboxDrawableCustom checkboxSound = new CheckboxDrawableCustom(this, padding / 2.4f);
            SoundCheck.SetButtonDrawable(checkboxSound);
            SoundCheck.Checked = HomeActivity.configApp.sound;
            SoundCheck.CheckedChange += SoundCheck_CheckedChange;
            
            TooltipCheck = FindViewById<CheckBox>(Resource.Id.checkSettingsToolTip);
            CheckboxDrawableCustom checkboxTooltip = new CheckboxDrawableCustom(this, padding / 2.4f);
            TooltipCheck.SetButtonDrawable(checkboxTooltip);
            TooltipCheck.Checked = HomeActivity.configApp.tooltip;
            TooltipCheck.CheckedChange += TooltipCheck_CheckedChange;

            BackImgBtn = FindViewById<ImageButton>(Resource.Id.ImgBackBtn);
            // The back arrow saves the settings and closes the screen, the same as the system back
            // button.
            BackImgBtn.Click += ImgBackBtn_Click;

            // Opens or closes the popup menu; its text is set from a single Unicode code point.
            TrigramBtn = FindViewById<Button>(Resource.Id.TrigramBtn);
            TrigramBtn.SetTextSize(ComplexUnitType.Dip, textsize * actionBarFactor);
            TrigramBtn.SetTextColor(Color.White);
            TrigramBtn.SetTypeface(roboRegular, TypefaceStyle.Bold);
            TrigramBtn.Text = Char.ConvertFromUtf32(0x22ee);
            TrigramBtn.Click += TrigramBtn_Click;
        }
        
        /// <summary>
        /// Runs both when the checkbox itself is tapped and when the row handler toggles it. The
        /// sender's grandparent is cast to LinearLayout and given the ripple; if that cast fails
        /// the exception is swallowed and nothing else happens.
        /// </summary>
        private void TooltipCheck_CheckedChange(object sender, CompoundButton.CheckedChangeEventArgs e)
        {
            try
            {
                var ltooltip = (LinearLayout)((CheckBox)sender).Parent.Parent;
                ShowRippleEffect(ltooltip);
            }
            catch (Exception ex) { }
        }

        /// <summary>
        /// Same as the tooltip handler: ripples the sound checkbox's grandparent layout whenever
        /// its state changes.
        /// </summary>
        private void SoundCheck_CheckedChange(object sender, CompoundButton.CheckedChangeEventArgs e)
        {
            try
            {
                var lsound = (LinearLayout)((CheckBox)sender).Parent.Parent;
                ShowRippleEffect(lsound);
            }
            catch (Exception ex) { }
        }

        /// <summary>
        /// Same pattern for the vibrate checkbox.
        /// </summary>
        private void VibrateCheck_CheckedChange(object sender, CompoundButton.CheckedChangeEventArgs e)
        {
            try
            {
                var lvibrate = (LinearLayout)((CheckBox)sender).Parent.Parent;
                ShowRippleEffect(lvibrate);
            }
            catch (Exception ex) { }
        }

        /// <summary>
        /// Same pattern for the thousand separator checkbox.
        /// </summary>
        private void SeparatorCheck_CheckedChange(object sender, CompoundButton.CheckedChangeEventArgs e)
        {
            try
            {
                var lseparator = (LinearLayout)((CheckBox)sender).Parent.Parent;
                ShowRippleEffect(lseparator);
            }
            catch (Exception ex) { }
        }

        /// <summary>
        /// Row click for a checkbox setting: ripples the row and flips the box. Flipping fires
        /// TooltipCheck_CheckedChange, which starts the ripple again on the checkbox's grandparent.
        /// The new state is read only by UpdateSettings.
        /// </summary>
        private void LinSettingsToolTip_Click(object sender, EventArgs e)
        {
            try
            {
                ShowRippleEffect(LinSettingsToolTip);
                // Equivalent to negating Checked.
                TooltipCheck.Checked = TooltipCheck.Checked ? false : true;
            }
            catch (Exception ex) { }
        }

        /// <summary>
        /// Picker rows share one pattern: ripple, put the current value in an extra, and start the
        /// picker with a request code. The extra key and request code here must match the
        /// requestCode 9 branch of OnActivityResult, which reads the same "AccountingYear" key
        /// back.
        /// </summary>
        private void LinSettingsAcc_Click(object sender, EventArgs e)
        {
            try
            {
                ShowRippleEffect(LinSettingsAcc);
                Intent intent = new Intent();
                intent.SetClass(this, typeof(AccountingYearActivity));
                intent.PutExtra("AccountingYear", accYear);
                // Request code 9 selects the accounting year branch in OnActivityResult.
                StartActivityForResult(intent, 9);
            }
            catch (Exception ex) { }
        }

        private void LinSettingsDepr_Click(object sender, EventArgs e)
        {
            try
            {
                ShowRippleEffect(LinSettingsDepr);
                Intent intent = new Intent();
                intent.SetClass(this, typeof(DepreciationActivity));
                intent.PutExtra("Depreciation", depreciation);
                // Request code 8 selects the depreciation branch; the extra holds the enum member
                // name.
                StartActivityForResult(intent, 8);
            }
            catch (Exception ex) { }
        }

        private void LinSettingsCompound_Click(object sender, EventArgs e)
        {
            try
            {
                ShowRippleEffect(LinSettingsCompound);
                Intent intent = new Intent();
                intent.SetClass(this, typeof(CompoundActivity));
                // The int is sent as a string; OnActivityResult converts the returned string back
                // with Convert.ToInt32 under request code 7.
                intent.PutExtra("Compound", compounding.ToString());
                StartActivityForResult(intent, 7);
            }
            catch (Exception ex) { }
        }

        private void LinSettingsPayment_Click(object sender, EventArgs e)
        {
            try
            {
                ShowRippleEffect(LinSettingsPayment);
                Intent intent = new Intent();
                intent.SetClass(this, typeof(PaymentActivity));
                intent.PutExtra("Payment", payment.ToString());
                // Request code 6 pairs with the payment branch, which also parses the returned
                // string to an int.
                StartActivityForResult(intent, 6);
            }
            catch (Exception ex) { }
        }

        /// <summary>
        /// Toggles the sound checkbox, which in turn fires SoundCheck_CheckedChange.
        /// </summary>
        private void LinSettingsSound_Click(object sender, EventArgs e)
        {
            try
            {
                ShowRippleEffect(LinSettingsSound);
                SoundCheck.Checked = SoundCheck.Checked ? false : true;
            }
            catch (Exception ex) { }
        }

        /// <summary>
        /// Toggles the vibrate checkbox, which in turn fires VibrateCheck_CheckedChange.
        /// </summary>
        private void LinSettingsVibrate_Click(object sender, EventArgs e)
        {
            try
            {
                ShowRippleEffect(LinSettingsVibrate);
                VibrateCheck.Checked = VibrateCheck.Checked ? false : true;
            }
            catch (Exception ex) { }
        }

        /// <summary>
        /// Toggles the separator checkbox, which in turn fires SeparatorCheck_CheckedChange.
        /// </summary>
        private void LinSettingsSeparator_Click(object sender, EventArgs e)
        {
            try
            {
                ShowRippleEffect(LinSettingsSeparator);
                SeparatorCheck.Checked = SeparatorCheck.Checked ? false : true;
            }
            catch (Exception ex) { }
        }

        private void LinSettingsScroll_Click(object sender, EventArgs e)
        {
            try
            {
                ShowRippleEffect(LinSettingsScroll);
                Intent intent = new Intent();
                intent.SetClass(this, typeof(ScrollThumbActivity));
                intent.PutExtra("Scroll", scrollThumb);
                // Request code 3 pairs with the scroll branch; the value is an enum member name.
                StartActivityForResult(intent, 3);
            }
            catch (Exception ex) { }
        }

        private void LinSettingsDecimal_Click(object sender, EventArgs e)
        {
            try
            {
                ShowRippleEffect(LinSettingsDecimal);
                Intent intent = new Intent();
                intent.SetClass(this, typeof(DecimalActivity));
                intent.PutExtra("Decimal", decNo);
                // Request code 2 pairs with the decimal branch.
                StartActivityForResult(intent, 2);
            }
            catch (Exception ex) { }
        }

        private void LinSettingsFont_Click(object sender, EventArgs e)
        {
            try
            {
                ShowRippleEffect(LinSettingsFont);
                Intent intent = new Intent();
                intent.SetClass(this, typeof(FontActivity));
                intent.PutExtra("Font", fontInc);
                // Request code 1 pairs with the font branch.
                StartActivityForResult(intent, 1);
            }
            catch (Exception ex) { }
        }

        private void LinSettingsTheme_Click(object sender, EventArgs e)
        {
            try
            {
                ShowRippleEffect(LinSettingsTheme);
                Intent intent = new Intent();
                intent.SetClass(this, typeof(ThemeActivity));
                intent.PutExtra("Theme", themeName);
                // Request code 0 pairs with the theme branch.
                StartActivityForResult(intent, 0);
            }
            catch (Exception ex) { }
        }

        /// <summary>
        /// Saves then closes. If UpdateSettings throws, Finish is skipped, the screen stays open
        /// and the error dialog is shown.
        /// </summary>
        private void ImgBackBtn_Click(object sender, EventArgs e)
        {
            try
            {
                ShowRoundCircle(BackImgBtn);
                UpdateSettings();
                Finish();
            }
            catch (Exception ex)
            {
                ShowErrorAlert(ex);
            }
        }

        /// <summary>
        /// Replaces the default back handling: the base method is not called, so the screen closes
        /// only through Finish after a successful save.
        /// </summary>
        public override void OnBackPressed() //android Back Button overriding method 
        {
            try
            {
                UpdateSettings();
                Finish();
            }
            catch (Exception ex)
            {
                ShowErrorAlert(ex);
            }
        }

        /// <summary>
        /// Copies a picker's returned value into the pending field and its label, chosen by request
        /// code. Only Result.Ok is handled, so a cancelled picker leaves the value as it was. Any
        /// exception, such as missing extras or a non-numeric payment or compounding string, is
        /// swallowed; the field and label then keep their old values. Request codes 4 and 5 have no
        /// branch.
        /// </summary>
        protected override void OnActivityResult(int requestCode, Result resultCode, Intent data)
        {
            try
            {
                base.OnActivityResult(requestCode, resultCode, data);
                if(requestCode == 0 && resultCode == Result.Ok)
                {
                    themeName = data.Extras.GetString("Theme");
                    TextThemeSel.SetText(data.Extras.GetString("Theme"), TextView.BufferType.Normal);
                }
                else if (requestCode == 1 && resultCode == Result.Ok)
                {
                    fontInc = data.Extras.GetString("Font");
                    TextFontSel.SetText(data.Extras.GetString("Font"), TextView.BufferType.Normal);
                }
                else if (requestCode == 2 && resultCode == Result.Ok)
                {
                    decNo = data.Extras.GetString("Decimal");
                    TextDecSel.SetText(data.Extras.GetString("Decimal"), TextView.BufferType.Normal);
                }
                else if (requestCode == 3 && resultCode == Result.Ok)
                {
                    scrollThumb = data.Extras.GetString("Scroll");
                    TextScrollSel.SetText(data.Extras.GetString("Scroll"), TextView.BufferType.Normal);
                }
                else if (requestCode == 6 && resultCode == Result.Ok)
                {
                    // Convert.ToInt32 returns 0 for a null string and throws FormatException for
                    // text that is not a number, in which case the label is not updated either.
                    payment = Convert.ToInt32(data.Extras.GetString("Payment"));
                    TextPaymentSel.SetText(data.Extras.GetString("Payment"), TextView.BufferType.Normal);
                }
                else if (requestCode == 7 && resultCode == Result.Ok)
                {
                    compounding = Convert.ToInt32(data.Extras.GetString("Compound"));
                    TextCompoundSel.SetText(data.Extras.GetString("Compound"), TextView.BufferType.Normal);
                }
                else if (requestCode == 8 && resultCode == Result.Ok)
                {
                    depreciation = data.Extras.GetString("Depreciation");
                    TextDeprSel.SetText(data.Extras.GetString("Depreciation"), TextView.BufferType.Normal);
                }
                else if (requestCode == 9 && resultCode == Result.Ok)
                {
                    accYear = data.Extras.GetString("AccountingYear");
                    TextAccSel.SetText(data.Extras.GetString("AccountingYear"), TextView.BufferType.Normal);
                }
            }
            catch (Exception ex) { }
        }
        #endregion

        #region Popup Metods
        /// <summary>
        /// Toggles the popup menu. The first click builds and shows it below LinSettingsTop; the
        /// next click dismisses and disposes it and clears the field so the following click builds
        /// a new one.
        /// </summary>
        private void TrigramBtn_Click(object sender, EventArgs e)
        {
            try
            {
                ShowRoundCircle(TrigramBtn);
                LayoutInflater inflater = LayoutInflater.From(this);
                if (popupWindow == null)
                {
                    // With a configured width of 1000 this gives 925 - 500 = 425 pixels of
                    // horizontal offset, and with a height of 1000 the vertical offset is 60.
                    var x = Convert.ToInt32(HomeActivity.configApp.width * .925000011920929 - HomeActivity.configApp.width * 0.5);
                    var y = Convert.ToInt32(HomeActivity.configApp.height * 0.05999999865889549);
                    popupWindow = new PopupWindow(this, null, Resource.Style.MyActionBar);
                    popupWindow.ContentView = inflater.Inflate(Resource.Layout.Popup, null);
                    // Styling attaches the item click handlers to the freshly inflated content
                    // view, so each built popup gets one handler per item.
                    StyleTextView(popupWindow.ContentView);
                    popupWindow.OverlapAnchor = true;
                    // The popup is 0.32 of the configured height and half the configured width;
                    // half of 1000 is 500 pixels.
                    popupWindow.Height = Convert.ToInt32(HomeActivity.configApp.height * 0.32);
                    popupWindow.Width = Convert.ToInt32(HomeActivity.configApp.width * 0.5);
                    // Focus and touch settings are applied after the popup is shown.
                    popupWindow.ShowAsDropDown(LinSettingsTop, x, y);
                    popupWindow.Focusable = true;
                    popupWindow.Touchable = true;
                    popupWindow.OutsideTouchable = false;
                    return;
                }
                if (popupWindow != null)
                {
                    popupWindow.Dismiss();
                    popupWindow.Dispose();
                    popupWindow = null;
                    return;
                }
            }
            catch (Exception ex) { }
        }

        /// <summary>
        /// Finds the four popup items in the given view, styles them and attaches their click
        /// handlers. Each lookup throws if the view lacks the id.
        /// </summary>
        private void StyleTextView(View view)
        {
            var fontSize = HomeActivity.configApp.fontSize;
            var textfactor = .8f;
            var padding = HomeActivity.configApp.padding;

            txt1 = view.FindViewById<TextView>(Resource.Id.txtSettingsAbout);
            // The TextSize property is in scaled pixels, unlike the dip sizes set in BindControls;
            // a fontSize of 20 gives 16.
            txt1.TextSize = fontSize * textfactor;
            txt1.SetTextColor(Color.DarkGray);
            txt1.SetTypeface(roboRegular, TypefaceStyle.Normal);
            txt1.SetPadding(padding, 0, 0, 0);
            txt1.Click += Txt1_Click;

            txt2 = view.FindViewById<TextView>(Resource.Id.txtSettingsHistory);
            txt2.TextSize = fontSize * textfactor;
            txt2.SetTextColor(Color.DarkGray);
            txt2.SetTypeface(roboRegular, TypefaceStyle.Normal);
            txt2.SetPadding(padding, 0, 0, 0);
            txt2.Click += Txt2_Click;

            txt3 = view.FindViewById<TextView>(Resource.Id.txtSettingsFbk);
            txt3.TextSize = fontSize * textfactor;
            txt3.SetTextColor(Color.DarkGray);
            txt3.SetTypeface(roboRegular, TypefaceStyle.Normal);
            txt3.SetPadding(padding, 0, 0, 0);
            txt3.Click += Txt3_Click;

            txt4 = view.FindViewById<TextView>(Resource.Id.txtSettingsRate);
            txt4.TextSize = fontSize * textfactor;
            txt4.SetTextColor(Color.DarkGray);
            txt4.SetTypeface(roboRegular, TypefaceStyle.Normal);
            txt4.SetPadding(padding, 0, 0, 0);
            txt4.Click += Txt4_Click;
        }

        /// <summary>
        /// Each popup item closes and clears the popup first, so the trigram button builds a new
        /// one next time, then starts its target.
        /// </summary>
        private void Txt4_Click(object sender, EventArgs e)
        {
            try
            {
                popupWindow.Dismiss();
                popupWindow.Dispose();
                popupWindow = null;
                // Opens this web address with a view intent, handled by whatever app the system
                // resolves for it; Txt3_Click opens the same address.
                var uri = "https://play.google.com/store/apps/details?id=net.android.pro";
                var intent = new Intent(Intent.ActionView);
                intent.SetData(Android.Net.Uri.Parse(uri));
                this.StartActivity(intent);
            }
            catch (Exception ex) { }
        }

        private void Txt3_Click(object sender, EventArgs e)
        {
            try
            {
                popupWindow.Dismiss();
                popupWindow.Dispose();
                popupWindow = null;
                var uri = "https://play.google.com/store/apps/details?id=net.android.pro";
                var intent = new Intent(Intent.ActionView);
                intent.SetData(Android.Net.Uri.Parse(uri));
                this.StartActivity(intent);
            }
            catch (Exception ex) { }
        }

        /// <summary>
        /// Closes the popup and opens HistoryActivity.
        /// </summary>
        private void Txt2_Click(object sender, EventArgs e)
        {
            try
            {
                popupWindow.Dismiss();
                popupWindow.Dispose();
                popupWindow = null;
                Intent intent = new Intent(this, typeof(HistoryActivity));
                this.StartActivity(intent);
            }
            catch (Exception ex) { }
        }

        /// <summary>
        /// Closes the popup and opens AboutUsActivity.
        /// </summary>
        private void Txt1_Click(object sender, EventArgs e)
        {
            try
            {
                popupWindow.Dismiss();
                popupWindow.Dispose();
                popupWindow = null;
                Intent intent = new Intent(this, typeof(AboutUsActivity));
                this.StartActivity(intent);
            }
            catch (Exception ex) { }
        }
        #endregion

        #region User Defined Metods
        /// <summary>
        /// Reads config.xml from the Net folder under the app's files directory, updates each known
        /// child of the root element with the pending value, mirrors the same value into
        /// HomeActivity.configApp, and writes the document back. A setting whose element is missing
        /// from the file is not copied to configApp either, and elements with other names are left
        /// unchanged. Exceptions are not caught here: a missing file, bad XML or an enum that fails
        /// to parse propagates to the caller.
        /// </summary>
        public void UpdateSettings()
        {
            XmlDocument xmlDoc = new XmlDocument();
            String directoryName = "Net", fileName = "config.xml";
            String xml = string.Empty;
            var filePath = this.FilesDir.AbsolutePath + "/" + directoryName + "/" + fileName;
            // Opened with FileShare.None, so no other stream can hold the file while it is read.
            System.IO.FileStream fileInput = System.IO.File.Open(filePath, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.None);
            InputStreamReader inputStreamReader = new InputStreamReader(fileInput, "utf-8");
            char[] inputStreamReaderBytes = new char[100];
            String str;
            int numCharsRead = 0;
            // The reader returns -1 at end of stream, which ends the loop. A 250-character file is
            // read as 100, 100 and 50 characters, then -1.
            while (numCharsRead != -1)
            {
                numCharsRead = inputStreamReader.Read(inputStreamReaderBytes);
                // Math.Max turns the final -1 into 0, so the last pass appends an empty string
                // instead of throwing on a negative count.
                str = new String(inputStreamReaderBytes, 0, Math.Max(numCharsRead, 0));
                xml += str;
                inputStreamReaderBytes = new char[100];
            }
            fileInput.Close(); inputStreamReader.Close(); fileInput.Dispose(); inputStreamReader.Dispose();

            // The whole text is parsed at once; the element names below must match the file's
            // child element names exactly.
            xmlDoc.LoadXml(xml);
            // Only direct children of the root element are visited.
            foreach (XmlNode node in xmlDoc.DocumentElement.ChildNodes)
            {
                switch (node.Name)
                {
                    case "theme":
                        node.InnerText = themeName;
                        HomeActivity.configApp.theme = themeName;
                        break;
                    case "fontIncrement":
                        node.InnerText = fontInc;
                        HomeActivity.configApp.fontIncrement = fontInc;
                        break;
                    case "noOfDecimals":
                        node.InnerText = decNo;
                        HomeActivity.configApp.noOfDecimals = decNo;
                        break;
                    case "thousandSeparator":
                        // Booleans are stored as bool.ToString() text, "True" or "False".
                        node.InnerText = SeparatorCheck.Checked.ToString();
                        HomeActivity.configApp.thousandSeparator = SeparatorCheck.Checked;
                        break;
                    case "thumbPresent":
                        node.InnerText = scrollThumb;
                        // Enum.Parse throws for a string that is not a Config.thumb member name;
                        // by then this node's text has already been changed in memory, but the
                        // file is not rewritten because the exception stops the method.
                        HomeActivity.configApp.thumbPresent = (Config.thumb)Enum.Parse(typeof(Config.thumb), scrollThumb);
                        break;
                    case "payment":
                        // Ints are written as their decimal text; payment + "" gives the same
                        // string as payment.ToString().
                        node.InnerText = payment + "";
                        HomeActivity.configApp.payment = payment;
                        break;
                    case "compounding":
                        node.InnerText = compounding + "";
                        HomeActivity.configApp.compounding = compounding;
                        break;
                    case "vibrate":
                        node.InnerText = VibrateCheck.Checked.ToString();
                        HomeActivity.configApp.vibrate = VibrateCheck.Checked;
                        break;
                    case "sound":
                        node.InnerText = SoundCheck.Checked.ToString();
                        HomeActivity.configApp.sound = SoundCheck.Checked;
                        break;
                    case "tooltip":
                        node.InnerText = TooltipCheck.Checked.ToString();
                        HomeActivity.configApp.tooltip = TooltipCheck.Checked;
                        break;
                    case "accountingYear":
                        node.InnerText = accYear;
                        HomeActivity.configApp.accountingYear = accYear;
                        break;
                    case "depreciation":
                        node.InnerText = depreciation;
                        // Like thumbPresent, this throws for a string that is not a
                        // VelbeVel.EnumDeprConvention member. The XML node has already been set by
                        // then.
                        HomeActivity.configApp.depreciationConv = (VelbeVel.EnumDeprConvention)Enum.Parse(typeof(VelbeVel.EnumDeprConvention), depreciation);
                        break;
                }
            }
            
            // Truncate empties the existing file before the new XML is written, so a failure after
            // this point can leave the file short or empty.
            fileInput = System.IO.File.Open(filePath, System.IO.FileMode.Truncate, System.IO.FileAccess.Write, System.IO.FileShare.None);
            OutputStreamWriter outputWriter = new OutputStreamWriter(fileInput, "utf-8");
            // InnerXml is written in UTF-8, matching the encoding used for reading.
            outputWriter.Write(xmlDoc.InnerXml); outputWriter.Flush(); outputWriter.Close(); outputWriter.Dispose();
            fileInput.Close(); fileInput.Dispose();
        }
        
        /// <summary>
        /// Linear search of the spinner with the given id for an item equal to value. Returns the
        /// first matching index, or 0 when nothing matches, so a miss looks the same as a match at
        /// position 0. Throws if no spinner has that id.
        /// </summary>
        public int GetSpinnerValuePosition(int resid, string value)
        {
            Spinner MySpinner = FindViewById<Spinner>(resid);
            for (int i = 0; i < MySpinner.Count; i++)
            {
                if (MySpinner.GetItemAtPosition(i).Equals((Java.Lang.Object)value))
                    return i;
            }
            return 0;
        }

        /// <summary>
        /// Puts a new ActionBarBackBtnAnimationDrawable in the image button's foreground and starts
        /// it; if the drawable already reports running it is stopped and started again.
        /// </summary>
        public void ShowRoundCircle(ImageButton view)
        {
            AnimationDrawable roundAnimation = new ActionBarBackBtnAnimationDrawable(this);
            view.Foreground = roundAnimation;
            if (roundAnimation.IsRunning)
            {
                roundAnimation.Stop(); roundAnimation.Start();
                return;
            }
            else roundAnimation.Start();
        }

        /// <summary>
        /// Same as the image button overload, but for a plain button it replaces the background
        /// with an ActionBarBtnAnimationDrawable.
        /// </summary>
        public void ShowRoundCircle(Button view)
        {
            AnimationDrawable roundAnimation = new ActionBarBtnAnimationDrawable(this);
            view.SetBackgroundDrawable(roundAnimation);
            if (roundAnimation.IsRunning)
            {
                roundAnimation.Stop(); roundAnimation.Start();
                return;
            }
            else roundAnimation.Start();
        }

        /// <summary>
        /// Appends "1" to "48" to the given list without clearing it first, so calling it twice
        /// gives 96 entries.
        /// </summary>
        public void FillList(List<string> x)
        {
            for (int i = 1; i <= 48; i++)
                x.Add(i.ToString());
        }

        /// <summary>
        /// Clears the list, then fills it with "1" to "n"; n defaults to 31, and n of 0 or less
        /// leaves it empty.
        /// </summary>
        public void FillDate(List<string> x, int n = 31)
        {
            x.Clear();
            for (int i = 1; i <= n; i++)
                x.Add(i.ToString());
        }

        /// <summary>
        /// Shows the error dialog. The exception's own message is shown only for ExceptionNoEmail
        /// and ExceptionEmailInvalid; any other exception gets a fixed general message.
        /// </summary>
        public void ShowErrorAlert(System.Exception ex)
        {
            DialogError dialog = new DialogError(this, this);
            // The positive button is wired to QuitApp.
            DialogError.PositiveClick pc = new DialogError.PositiveClick(QuitApp);
            dialog.positiveBtn = pc;

            if (ex is ExceptionNoEmail || ex is ExceptionEmailInvalid)
            {
                dialog.message = ex.Message;
            }
            else
                dialog.message = "An unexpected error has occured. Please check settings, app permissions or device memory";

            dialog.Show();
        }

        /// <summary>
        /// Called by the error dialog's positive button; its body takes no action.
        /// </summary>
        private void QuitApp()
        {
        }
        /// <summary>
        /// Replaces the view's background with a new SideBarAnimationDrawable and starts it,
        /// restarting it if it already reports running. The background stays replaced after the
        /// animation.
        /// </summary>
        public void ShowRippleEffect(TextView textView)
        {
            SideBarAnimationDrawable sideBarAnimation = new SideBarAnimationDrawable(this);
            textView.SetBackgroundDrawable(sideBarAnimation);
            if (sideBarAnimation.IsRunning)
            {
                sideBarAnimation.Stop(); sideBarAnimation.Start();
                return;
            }
            else sideBarAnimation.Start();
        }
        /// <summary>
        /// Same as the TextView overload, for a row layout; the row's background is replaced by the
        /// animation drawable.
        /// </summary>
        public void ShowRippleEffect(LinearLayout lineButton)
        {
            SideBarAnimationDrawable sideBarAnimation = new SideBarAnimationDrawable(this);
            lineButton.SetBackgroundDrawable(sideBarAnimation);
            if (sideBarAnimation.IsRunning)
            {
                sideBarAnimation.Stop(); sideBarAnimation.Start();
                return;
            }
            else sideBarAnimation.Start();
        }       
        #endregion
    }
}
