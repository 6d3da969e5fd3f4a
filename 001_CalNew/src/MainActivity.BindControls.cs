/*
 * Builds the calculator screen once its layout is loaded: BindControls looks up each view by
 * resource id, keeps it in a MainActivity field, then sizes, styles and wires it. Screen height
 * and width, padding, font size and theme come from the static HomeActivity.configApp. They are
 * turned into a few shared values (height, lw, padding, textsize and the roboRegular typeface).
 * These values then set the pixel heights and margins of the layout regions, the Dip text size of
 * every label and key, and the theme colour returned by the GetTopPadColor /
 * GetMatching...PadColor helpers. Order matters in a few places: LinUpper's height must be set
 * before the lb rows read it, and the initial text of TextViewExp and TextViewMain is set before
 * their change handlers are attached.
 */
using System;
using Android.App;
using Android.Content.PM;
using Android.Graphics;
using Android.Text;
using Android.Text.Method;
using Android.Text.Style;
using Android.Util;
using Android.Views;
using Android.Views.Animations;
using Android.Widget;

namespace CalNew
{
    public partial class MainActivity : Activity
    {
        /// <summary>
        /// Looks up and configures every view of the calculator screen and attaches its event
        /// handlers; returns nothing. FindViewById searches the activity's current content view, so
        /// the layout holding all these ids must already be set, or a lookup yields null and the
        /// first member access on it throws. Calling it twice would attach each handler a second
        /// time, so one tap would run its handler twice.
        /// </summary>
        void BindControls()
        {
            // Writes to a TextView that HomeActivity exposes statically. This is the one place
            // where this activity touches another screen's view, marking loading as finished once
            // binding begins.
            HomeActivity.TextViewLoading.Text = "done";
            // height and lw are used as pixel sizes for the layout below. Whatever type configApp
            // holds them in must convert to an int; a non-numeric string would throw here, before
            // any view is bound.
            int height = Convert.ToInt32(HomeActivity.configApp.height);
            int lw = Convert.ToInt32(HomeActivity.configApp.width);
            // padding is an int field and feeds every SetPadding and SetMargins call below. Halved
            // values are computed in floating point and then rounded by Convert.ToInt32, which
            // rounds halves to even: padding 15 gives 7.5 and then 8, padding 13 gives 6.5 and
            // then 6.
            padding = HomeActivity.configApp.padding;

            // roboRegular is stored in a class field, so it stays available beyond this call.
            // roboLight is a local used only by the side-menu items and the tele line below. Both
            // asset files must exist in the APK's assets, or typeface creation fails before any
            // key is styled.
            roboRegular = Typeface.CreateFromAsset(this.Assets, "Roboto-Regular.ttf");
            Typeface roboLight = Typeface.CreateFromAsset(this.Assets, "Roboto-Light.ttf");

            // Base text size for the whole screen, in Dip units as used by the SetTextSize calls
            // below. For example, fontSize 16 with fontIncrement 2 gives textsize 18, and every
            // key then scales this by its own factor field.
            textsize = HomeActivity.configApp.fontSize + Convert.ToSingle(HomeActivity.configApp.fontIncrement);

            // Side-menu rows respond to Touch rather than Click, so each handler receives the raw
            // motion events and must decide itself which action (down, up, and so on) triggers its
            // behaviour.
            LinAboutThisApp = FindViewById<LinearLayout>(Resource.Id.LinAboutThisApp);
            LinAboutThisApp.Touch += LinAboutThisApp_Touch;

            
            // LinShadeMenu gets no handler or sizing here; the field only holds the view so other
            // members of the class can reach it.
            LinShadeMenu = FindViewById<LinearLayout>(Resource.Id.LinShadeMenu);
            

            LinShare = FindViewById<LinearLayout>(Resource.Id.LinShare);
            LinShare.Touch += LinShare_Touch;

            LinRate = FindViewById<LinearLayout>(Resource.Id.LinRate);
            LinRate.Touch += LinRate_Touch;

            LinSendFeedback = FindViewById<LinearLayout>(Resource.Id.LinSendFeedback);
            LinSendFeedback.Touch += LinSendFeedback_Touch;

            LinSettings = FindViewById<LinearLayout>(Resource.Id.LinSettings);
            LinSettings.Touch += LinSettings_Touch;
            LinHistory = FindViewById<LinearLayout>(Resource.Id.LinHistory);
            LinHistory.Touch += LinHistory_Touch;
            LinUpdateToPro = FindViewById<LinearLayout>(Resource.Id.LinUpdateToPro);
            LinUpdateToPro.Touch += LinUpdateToPro_Touch;

            LinQuit = FindViewById<LinearLayout>(Resource.Id.LinQuit);
            LinQuit.Touch += LinQuit_Touch;

            LinSideMenu = FindViewById<LinearLayout>(Resource.Id.LinSideMenu);
            // Side menu takes three quarters of the screen width using integer arithmetic, which
            // truncates: lw 1080 gives 810, lw 1081 gives 3243 / 4 = 810.
            LinSideMenu.LayoutParameters.Width = lw * 3 / 4;
            LinSideMenu.Touch += LinSideMenu_Touch;

            LinUpper = FindViewById<LinearLayout>(Resource.Id.LinUpper);
            // The screen height is split in 38 parts: 18 go to the upper area and 20 to the lower
            // one, so together they fill the full height. With height 1900, one part is 50 px,
            // LinUpper gets 900 and LinLower gets 1000.
            LinUpper.LayoutParameters.Height = Convert.ToInt32((height / 38f) * 18);
            LinLower = FindViewById<LinearLayout>(Resource.Id.LinLower);
            LinLower.LayoutParameters.Height = Convert.ToInt32((height / 38f) * 20);

            LinTopSubMenu = FindViewById<LinearLayout>(Resource.Id.LinTopSubMenu);
            LinTopSubMenu.SetPadding(padding, Convert.ToInt32(padding / 2f), padding, Convert.ToInt32(padding / 2f));
            // The top sub-menu and the text-view block share LinUpper's 18 parts. Their two
            // multipliers add up to 1, so the pair fills the upper area. With an upper height of
            // 900, the sub-menu gets about 158.8, rounded to 159, and the text block gets about
            // 741.2, rounded to 741.
            LinTopSubMenu.LayoutParameters.Height = Convert.ToInt32(((height / 38f) * 18) * 0.1764706f);
            LinTextViews = FindViewById<LinearLayout>(Resource.Id.LinTextViews);
            LinTextViews.LayoutParameters.Height = Convert.ToInt32(((height / 38f) * 18) * 0.8235294f);

            LinTele = FindViewById<LinearLayout>(Resource.Id.LinTele);
            // LinTele gets only horizontal padding of half the base padding. Both sides round the
            // same value, so they come out equal.
            LinTele.SetPadding(Convert.ToInt32(padding / 2d), 0, Convert.ToInt32(padding / 2f), 0);
            LinFinMain = FindViewById<LinearLayout>(Resource.Id.linFinMain);
            // A fresh LinearLayout.LayoutParams is built from the view's current ones, so the
            // layout's existing values carry over. It is then assigned back as a whole, so the
            // view sees the new margins, size and weight.
            LinearLayout.LayoutParams linLayoutFin = new LinearLayout.LayoutParams(LinFinMain.LayoutParameters);
            linLayoutFin.SetMargins(Convert.ToInt32(padding / 2f), 0, Convert.ToInt32(padding / 2f), 0);
            linLayoutFin.Width = ViewGroup.LayoutParams.MatchParent;
            linLayoutFin.Height = 0;
            // Height 0 with a weight makes the enclosing LinearLayout hand out its leftover height
            // by weight. The three regions here use weights 24, 1.5 and 70, 95.5 in total, so they
            // get about 25.1%, 1.6% and 73.3% of that space.
            linLayoutFin.Weight = 24;
            LinFinMain.LayoutParameters = linLayoutFin;

            LinHorzMain = FindViewById<LinearLayout>(Resource.Id.linHorzMain);
            LinearLayout.LayoutParams linLayoutHorz = new LinearLayout.LayoutParams(LinHorzMain.LayoutParameters);
            linLayoutHorz.SetMargins(Convert.ToInt32(padding / 2f), 0, Convert.ToInt32(padding / 2f), 0);
            linLayoutHorz.Width = ViewGroup.LayoutParams.MatchParent;
            linLayoutHorz.Height = 0;
            linLayoutHorz.Weight = 1.5f;
            LinHorzMain.LayoutParameters = linLayoutHorz;

            LinScroll = FindViewById<LinearLayout>(Resource.Id.LinScroll);
            LinearLayout.LayoutParams linLayoutScroll = new LinearLayout.LayoutParams(LinScroll.LayoutParameters);
            // Unlike the two regions above, the scroll region also gets a bottom margin of half
            // the padding, so the key pad stops short of the bottom edge.
            linLayoutScroll.SetMargins(Convert.ToInt32(padding / 2f), 0, Convert.ToInt32(padding / 2f), Convert.ToInt32(padding / 2f));
            linLayoutScroll.Width = ViewGroup.LayoutParams.MatchParent;
            linLayoutScroll.Height = 0;
            linLayoutScroll.Weight = 70;
            LinScroll.LayoutParameters = linLayoutScroll;

            // ScrollViewPad holds the scrollable key pad; its scrollbar behaviour depends on
            // configApp.thumbPresent below.
            ScrollViewPad = FindViewById<ScrollView>(Resource.Id.ScrollViewPad);

            // Three thumb settings are handled: none hides both scrollbars, right or left shows
            // only the vertical bar on that side, drawn outside the content inset. Any other value
            // matches no branch and leaves the layout's scrollbar settings as they were.
            if (HomeActivity.configApp.thumbPresent == Config.thumb.none)
            {
                ScrollViewPad.VerticalScrollBarEnabled = false;
                ScrollViewPad.HorizontalScrollBarEnabled = false;
            }
            else if (HomeActivity.configApp.thumbPresent == Config.thumb.right)
            {
                ScrollViewPad.VerticalScrollBarEnabled = true;
                ScrollViewPad.HorizontalScrollBarEnabled = false;
                ScrollViewPad.ScrollBarStyle = ScrollbarStyles.OutsideInset;
                ScrollViewPad.VerticalScrollbarPosition = ScrollbarPosition.Right;
            }
            else if (HomeActivity.configApp.thumbPresent == Config.thumb.left)
            {
                ScrollViewPad.VerticalScrollBarEnabled = true;
                ScrollViewPad.HorizontalScrollBarEnabled = false;
                ScrollViewPad.ScrollBarStyle = ScrollbarStyles.OutsideInset;
                ScrollViewPad.VerticalScrollbarPosition = ScrollbarPosition.Left;
            }
                // Disable fade in and out when scrolling
                ScrollViewPad.ScrollbarFadingEnabled = false;
            // Scrollbar thickness follows the text size: textsize 18 gives 9 px, and 17 gives 8.5,
            // which rounds to the even 8.
            ScrollViewPad.ScrollBarSize = Convert.ToInt32(textsize / 2f);
            
            // Marks the view as a scroll container for the window and keeps smooth scrolling on
            // for programmatic scrolls. The Touch handler then sees every touch on the pad.
            ScrollViewPad.SetScrollContainer(true);
            ScrollViewPad.SmoothScrollingEnabled = true;
            ScrollViewPad.Touch += ScrollViewPad_Touch;

            ScrollViewPad.FullScroll(FocusSearchDirection.Forward);

            lb1 = FindViewById<LinearLayout>(Resource.Id.lb1);
            // Each of the four lb rows gets the same height, derived from the space left below
            // LinUpper. This reads LinUpper's height assigned above, so that assignment must come
            // first. With height 1900 and LinUpper 900, the row height is 1000 × 0.7253886 × 3,
            // about 2176.17, rounded to 2176 px. The bracketing differs between lb1 and the
            // others, but the product is the same.
            lb1.LayoutParameters.Height = Convert.ToInt32(((height - LinUpper.LayoutParameters.Height) * 0.7253886010362695) * 3d);
            lb2 = FindViewById<LinearLayout>(Resource.Id.lb2);
            lb2.LayoutParameters.Height = Convert.ToInt32(((height - LinUpper.LayoutParameters.Height) * 0.7253886010362695 * 3d));
            lb3 = FindViewById<LinearLayout>(Resource.Id.lb3);
            lb3.LayoutParameters.Height = Convert.ToInt32(((height - LinUpper.LayoutParameters.Height) * 0.7253886010362695 * 3d));
            lb4 = FindViewById<LinearLayout>(Resource.Id.lb4);
            lb4.LayoutParameters.Height = Convert.ToInt32(((height - LinUpper.LayoutParameters.Height) * 0.7253886010362695 * 3d));

            LinHoriz = FindViewById<LinearLayout>(Resource.Id.linHoriz);
            TextViewTrigram = FindViewById<TextView>(Resource.Id.TextViewTrigram);
            // The trigram label draws a single glyph, built from a Unicode code point by
            // ConvertFromUtf32, in the top-pad theme colour. It is scaled by trigramFactor and
            // reacts to Click rather than Touch.
            TextViewTrigram.SetTextSize(ComplexUnitType.Dip, (textsize * trigramFactor));
            TextViewTrigram.SetTextColor(Color.ParseColor(GetTopPadColor(HomeActivity.configApp.theme)));
            TextViewTrigram.Text = char.ConvertFromUtf32(0x2630);
            TextViewTrigram.Click += TextViewTrigram_Click;
            TextViewTrigram.SetTypeface(roboRegular, TypefaceStyle.Bold);
            TextViewMenu = FindViewById<TextView>(Resource.Id.TextViewMenu);
            // TextViewMenu gets a size and colour here but no typeface, so it keeps whatever
            // typeface the layout gives it.
            TextViewMenu.SetTextSize(ComplexUnitType.Dip, (textsize * indFactor));
            TextViewMenu.SetTextColor(Color.ParseColor(GetMatchingNumPadColor(HomeActivity.configApp.theme)));

            // The two indicator labels, TextViewDeg and TextViewBegEnd, share indFactor sizing,
            // top-pad colour and bold regular weight. Their text is not set here.
            TextViewDeg = FindViewById<TextView>(Resource.Id.TextViewDeg);
            TextViewDeg.SetTextSize(ComplexUnitType.Dip, (textsize * indFactor));
            TextViewDeg.SetTextColor(Color.ParseColor(GetTopPadColor(HomeActivity.configApp.theme)));
            TextViewDeg.SetTypeface(roboRegular, TypefaceStyle.Bold);
            TextViewBegEnd = FindViewById<TextView>(Resource.Id.TextViewBegEnd);
            TextViewBegEnd.SetTextSize(ComplexUnitType.Dip, (textsize * indFactor));
            TextViewBegEnd.SetTextColor(Color.ParseColor(GetTopPadColor(HomeActivity.configApp.theme)));
            TextViewBegEnd.SetTypeface(roboRegular, TypefaceStyle.Bold);

            TextViewRegister = FindViewById<TextView>(Resource.Id.TextViewRegister);
            TextViewRegister.SetTextSize(ComplexUnitType.Dip, (textsize * sideTitleFactor));
            TextViewRegister.SetTextColor(Color.Gray);
            // BufferType.Spannable stores the text as a spannable buffer, so styling spans can be
            // applied to it later without replacing the text.
            TextViewRegister.SetText("Net Pro licensed to:", TextView.BufferType.Spannable);
            TextViewRegister.SetTypeface(roboRegular, TypefaceStyle.Normal);
            TextViewEmail = FindViewById<TextView>(Resource.Id.TextViewEmail);
            TextViewEmail.SetTextSize(ComplexUnitType.Dip, (textsize * sideTitleFactor));
            TextViewEmail.SetTextColor(Color.Gray);
            // Email and name are copied once from the config at bind time. Later changes to
            // configApp will not show until this text is set again.
            TextViewEmail.Text = HomeActivity.configApp.email;
            TextViewEmail.SetTypeface(roboRegular, TypefaceStyle.Normal);
            TextViewHi = FindViewById<TextView>(Resource.Id.TextViewHi);
            TextViewHi.SetTextSize(ComplexUnitType.Dip, (textsize * sideHiFactor));
            TextViewHi.SetTextColor(Color.DarkGray);
            TextViewHi.SetTypeface(roboRegular, TypefaceStyle.Normal);
            TextViewName = FindViewById<TextView>(Resource.Id.TextViewName);
            TextViewName.SetTextSize(ComplexUnitType.Dip, (textsize * sideNameFactor));
            TextViewName.SetTextColor(Color.DarkGray);
            TextViewName.Text = HomeActivity.configApp.name;
            TextViewName.SetTypeface(roboRegular, TypefaceStyle.Normal);
            // The side-menu entries from TextViewAbout to TextViewUpgrade all use the light
            // typeface, black text and sideMenuFactor sizing. This sets them apart from the grey
            // and dark-grey header labels above.
            TextViewAbout = FindViewById<TextView>(Resource.Id.TextViewAbout);
            TextViewAbout.SetTextSize(ComplexUnitType.Dip, (textsize * sideMenuFactor));
            TextViewAbout.SetTextColor(Color.Black);
            TextViewAbout.SetTypeface(roboLight, TypefaceStyle.Normal);
            TextViewHistory = FindViewById<TextView>(Resource.Id.TextViewHistory);
            TextViewHistory.SetTextSize(ComplexUnitType.Dip, (textsize * sideMenuFactor));
            TextViewHistory.SetTextColor(Color.Black);
            TextViewHistory.SetTypeface(roboLight, TypefaceStyle.Normal);
            TextViewContact = FindViewById<TextView>(Resource.Id.TextViewContact);
            TextViewContact.SetTextSize(ComplexUnitType.Dip, (textsize * sideMenuFactor));
            TextViewContact.SetTextColor(Color.Black);
            TextViewContact.SetTypeface(roboLight, TypefaceStyle.Normal);
            TextViewOn = FindViewById<TextView>(Resource.Id.TextViewOn);
            TextViewOn.SetTextSize(ComplexUnitType.Dip, (textsize * sideMenuFactor));
            TextViewOn.SetTextColor(Color.Black);
            TextViewOn.SetTypeface(roboLight, TypefaceStyle.Normal);

            TextViewRate = FindViewById<TextView>(Resource.Id.TextViewRate);
            TextViewRate.SetTextSize(ComplexUnitType.Dip, (textsize * sideMenuFactor));
            TextViewRate.SetTextColor(Color.Black);
            TextViewRate.SetTypeface(roboLight, TypefaceStyle.Normal);
            TextViewSetting = FindViewById<TextView>(Resource.Id.TextViewSetting);
            TextViewSetting.SetTextSize(ComplexUnitType.Dip, (textsize * sideMenuFactor));
            TextViewSetting.SetTextColor(Color.Black);
            TextViewSetting.SetTypeface(roboLight, TypefaceStyle.Normal);
            TextViewShare = FindViewById<TextView>(Resource.Id.TextViewShare);
            TextViewShare.SetTextSize(ComplexUnitType.Dip, (textsize * sideMenuFactor));
            TextViewShare.SetTextColor(Color.Black);
            TextViewShare.SetTypeface(roboLight, TypefaceStyle.Normal);
            TextViewUpgrade = FindViewById<TextView>(Resource.Id.TextViewUpgrade);
            TextViewUpgrade.SetTextSize(ComplexUnitType.Dip, (textsize * sideMenuFactor));
            TextViewUpgrade.SetTextColor(Color.Black);
            TextViewUpgrade.SetTypeface(roboLight, TypefaceStyle.Normal);

            TextViewExp = FindViewById<TextView>(Resource.Id.TextViewExp);
            // TextViewExp is the expression line. ScrollingMovementMethod lets its content scroll
            // inside the view when it outgrows it. The text is cleared before TextChanged is
            // attached, so clearing it here does not run TextViewExp_TextChanged.
            TextViewExp.SetTextSize(ComplexUnitType.Dip, (textsize * expFormFactor));
            TextViewExp.SetTextColor(Color.ParseColor(GetMatchingNumPadColor(HomeActivity.configApp.theme)));
            TextViewExp.SetTypeface(roboRegular, TypefaceStyle.Normal);
            TextViewExp.SetPadding(padding, 0, padding * 2, 0);
            TextViewExp.MovementMethod = new ScrollingMovementMethod();
            TextViewExp.Text = string.Empty;
            TextViewExp.TextChanged += TextViewExp_TextChanged;
            // OverScrollMode.Always allows the over-scroll effect even when the content fits
            // inside the view.
            TextViewExp.OverScrollMode = OverScrollMode.Always;
            TextViewErr = FindViewById<TextView>(Resource.Id.TextViewErr);
            // The error line uses errFormFactor for its size and the same padding on both sides as
            // the main line below.
            TextViewErr.SetTextSize(ComplexUnitType.Dip, (textsize * errFormFactor));
            TextViewErr.SetTextColor(HomeActivity.configApp.theme == Color.ParseColor(this.Resources.GetString(Resource.Color.blueTheme)).ToString() ? Color.ParseColor("#ff0000") : Color.ParseColor("#ff0000"));
            TextViewErr.SetTypeface(roboRegular, TypefaceStyle.Normal);
            TextViewErr.SetPadding(padding, 0, padding, 0);

            TextViewMain = FindViewById<TextView>(Resource.Id.TextViewMain);
            TextViewMain.SetTextSize(ComplexUnitType.Dip, (textsize * mainFactor));
            TextViewMain.SetTextColor(Color.ParseColor(GetMatchingNumPadColor(HomeActivity.configApp.theme)));
            TextViewMain.SetTypeface(roboRegular, TypefaceStyle.Normal);
            TextViewMain.SetPadding(padding, 0, padding, 0);
            // TextViewMain starts with a lone "|", which the blink animation below fades in and
            // out. BeforeTextChanged is attached only after this assignment, so this first text
            // does not reach TextViewMain_BeforeTextChanged.
            TextViewMain.Text = "|";
            TextViewMain.BeforeTextChanged += TextViewMain_BeforeTextChanged;
            // The alpha runs from fully transparent to fully opaque over 800 ms, then jumps back
            // to transparent because RepeatMode is Restart, after a 20 ms start offset.
            blink = new AlphaAnimation(0, 1);
            blink.RepeatMode = RepeatMode.Restart;

            blink.Duration = 800;
            // RepeatCount int.MaxValue at 800 ms per cycle is about 1.7 billion seconds, so in
            // practice the blinking never stops on its own.
            blink.RepeatCount = int.MaxValue;
            blink.StartOffset = 20;
            // The animation is attached to the TextViewMain view itself, so whatever text the view
            // holds fades in and out with it.
            TextViewMain.StartAnimation(blink);
            TextViewTele = FindViewById<TextView>(Resource.Id.TextViewTele);
            TextViewTele.SetTextSize(ComplexUnitType.Dip, (textsize * teleFactor));
            // The tele line uses a fixed grey that ignores the theme, plus half padding and the
            // bold light typeface.
            TextViewTele.SetTextColor(Color.ParseColor("#888888"));
            TextViewTele.SetPadding(Convert.ToInt32(padding / 2f), 0, Convert.ToInt32(padding / 2f), 0);
            TextViewTele.SetTypeface(roboLight, TypefaceStyle.Bold);
            CPTBtn = FindViewById<Button>(Resource.Id.CPTBtn);
            CPTBtn.Click += CPTBtn_Click;
            // SetSpan takes a start index and an end index that is not included.
            // ExclusiveExclusive means text inserted at either edge later does not join the span.
            SpannableString cpt = new SpannableString("cpt");
            cpt.SetSpan(new UnderlineSpan(), 0, 2, SpanTypes.ExclusiveExclusive);
            CPTBtn.SetText(cpt, TextView.BufferType.Spannable);
            CPTBtn.SetTextSize(ComplexUnitType.Dip, (textsize * topFactor));
            // The top-row command keys, from CPTBtn through DownBtn and UpBtn, use topFactor
            // sizing and the financial-pad colour, in bold.
            CPTBtn.SetTextColor(Color.ParseColor(GetMatchingFinPadColor(HomeActivity.configApp.theme)));
            CPTBtn.SetTypeface(roboRegular, TypefaceStyle.Bold);
            EnterBtn = FindViewById<Button>(Resource.Id.EnterBtn);
            EnterBtn.Click += EnterBtn_Click;
            SpannableString enter = new SpannableString("enter");
            enter.SetSpan(new UnderlineSpan(), 0, 4, SpanTypes.ExclusiveExclusive);
            EnterBtn.SetText(enter, TextView.BufferType.Spannable);
            EnterBtn.SetTextSize(ComplexUnitType.Dip, (textsize * topFactor));
            EnterBtn.SetTextColor(Color.ParseColor(GetMatchingFinPadColor(HomeActivity.configApp.theme)));
            EnterBtn.SetTypeface(roboRegular, TypefaceStyle.Bold);
            DownBtn = FindViewById<Button>(Resource.Id.DownBtn);
            DownBtn.Click += DownBtn_Click;
            // DownBtn and UpBtn are labelled with triangle glyphs built from Unicode code points
            // rather than with letters.
            DownBtn.SetText(char.ConvertFromUtf32(0x25BC), TextView.BufferType.Spannable);
            DownBtn.SetTextSize(ComplexUnitType.Dip, (textsize * topFactor));
            DownBtn.SetTextColor(Color.ParseColor(GetMatchingFinPadColor(HomeActivity.configApp.theme)));
            DownBtn.SetTypeface(roboRegular, TypefaceStyle.Bold);
            UpBtn = FindViewById<Button>(Resource.Id.UpBtn);
            UpBtn.Click += UpBtn_Click;
            UpBtn.SetText(char.ConvertFromUtf32(0x25B2), TextView.BufferType.Spannable);
            UpBtn.SetTextSize(ComplexUnitType.Dip, (textsize * topFactor));
            UpBtn.SetTextColor(Color.ParseColor(GetMatchingFinPadColor(HomeActivity.configApp.theme)));
            UpBtn.SetTypeface(roboRegular, TypefaceStyle.Bold);
            DelBtn = FindViewById<Button>(Resource.Id.DelBtn);
            DelBtn.Click += DelBtn_Click;
            DelBtn.SetTextSize(ComplexUnitType.Dip, (textsize * delFactor));
            // The theme is compared as an exact, case-sensitive string: only "Black" selects the
            // darker delete colour, and any other theme string, including null, gets the brighter
            // one.
            if (HomeActivity.configApp.theme == "Black")
                DelBtn.SetTextColor(Color.ParseColor("#6B2712"));
            else
                DelBtn.SetTextColor(Color.ParseColor("#DF4312"));
            DelBtn.SetTypeface(roboRegular, TypefaceStyle.Bold);
            // The delete key shows a single erase-symbol glyph built from its code point, sized by
            // delFactor instead of topFactor.
            DelBtn.Text = char.ConvertFromUtf32(0x232B);
            CEBtn = FindViewById<Button>(Resource.Id.CEBtn);
            CEBtn.Click += CEBtn_Click;
            // CE and the two bracket keys use topFactor sizing like the top row, but take the
            // number-pad colour instead of the financial-pad colour.
            CEBtn.SetTextSize(ComplexUnitType.Dip, (textsize * topFactor));
            CEBtn.SetTextColor(Color.ParseColor(GetMatchingNumPadColor(HomeActivity.configApp.theme)));
            CEBtn.SetTypeface(roboRegular, TypefaceStyle.Bold);
            OpenBracketBtn = FindViewById<Button>(Resource.Id.OpenBracketBtn);
            OpenBracketBtn.Click += OpenBracketBtn_Click;
            OpenBracketBtn.SetTextSize(ComplexUnitType.Dip, (textsize * topFactor));
            OpenBracketBtn.SetTextColor(Color.ParseColor(GetMatchingNumPadColor(HomeActivity.configApp.theme)));
            OpenBracketBtn.SetTypeface(roboRegular, TypefaceStyle.Bold);
            CloseBracketBtn = FindViewById<Button>(Resource.Id.CloseBracketBtn);
            CloseBracketBtn.Click += CloseBracketBtn_Click;
            CloseBracketBtn.SetTextSize(ComplexUnitType.Dip, (textsize * topFactor));
            CloseBracketBtn.SetTextColor(Color.ParseColor(GetMatchingNumPadColor(HomeActivity.configApp.theme)));
            CloseBracketBtn.SetTypeface(roboRegular, TypefaceStyle.Bold);
            // Financial keys from NBtn to DataBtn share one pattern: Click handler, arthfinFactor
            // sizing, financial-pad colour and the normal regular typeface.
            NBtn = FindViewById<Button>(Resource.Id.NBtn);
            NBtn.Click += NBtn_Click;
            NBtn.SetTextSize(ComplexUnitType.Dip, (textsize * arthfinFactor));
            NBtn.SetTextColor(Color.ParseColor(GetMatchingFinPadColor(HomeActivity.configApp.theme)));
            NBtn.SetTypeface(roboRegular, TypefaceStyle.Normal);
            IBtn = FindViewById<Button>(Resource.Id.IBtn);
            IBtn.Click += IBtn_Click;
            IBtn.SetTextSize(ComplexUnitType.Dip, (textsize * arthfinFactor));
            IBtn.SetTextColor(Color.ParseColor(GetMatchingFinPadColor(HomeActivity.configApp.theme)));
            IBtn.SetTypeface(roboRegular, TypefaceStyle.Normal);
            PVBtn = FindViewById<Button>(Resource.Id.PVBtn);
            PVBtn.Click += PVBtn_Click;
            PVBtn.SetTextSize(ComplexUnitType.Dip, (textsize * arthfinFactor));
            PVBtn.SetTextColor(Color.ParseColor(GetMatchingFinPadColor(HomeActivity.configApp.theme)));
            PVBtn.SetTypeface(roboRegular, TypefaceStyle.Normal);
            FVBtn = FindViewById<Button>(Resource.Id.FVBtn);
            FVBtn.Click += FVBtn_Click;
            FVBtn.SetTextSize(ComplexUnitType.Dip, (textsize * arthfinFactor));
            FVBtn.SetTextColor(Color.ParseColor(GetMatchingFinPadColor(HomeActivity.configApp.theme)));
            FVBtn.SetTypeface(roboRegular, TypefaceStyle.Normal);
            PMTBtn = FindViewById<Button>(Resource.Id.PMTBtn);
            PMTBtn.Click += PMTBtn_Click;
            PMTBtn.SetTextSize(ComplexUnitType.Dip, (textsize * arthfinFactor));
            PMTBtn.SetTextColor(Color.ParseColor(GetMatchingFinPadColor(HomeActivity.configApp.theme)));
            PMTBtn.SetTypeface(roboRegular, TypefaceStyle.Normal);
            PYBtn = FindViewById<Button>(Resource.Id.PYBtn);
            PYBtn.Click += PYBtn_Click;
            PYBtn.SetTextSize(ComplexUnitType.Dip, (textsize * arthfinFactor));
            PYBtn.SetTextColor(Color.ParseColor(GetMatchingFinPadColor(HomeActivity.configApp.theme)));
            PYBtn.SetTypeface(roboRegular, TypefaceStyle.Normal);
            CYBtn = FindViewById<Button>(Resource.Id.CYBtn);
            CYBtn.Click += CYBtn_Click;
            CYBtn.SetTextSize(ComplexUnitType.Dip, (textsize * arthfinFactor));
            CYBtn.SetTextColor(Color.ParseColor(GetMatchingFinPadColor(HomeActivity.configApp.theme)));
            CYBtn.SetTypeface(roboRegular, TypefaceStyle.Normal);
            IRRBtn = FindViewById<Button>(Resource.Id.IRRBtn);
            IRRBtn.Click += IRRBtn_Click;
            IRRBtn.SetTextSize(ComplexUnitType.Dip, (textsize * arthfinFactor));
            IRRBtn.SetTextColor(Color.ParseColor(GetMatchingFinPadColor(HomeActivity.configApp.theme)));
            IRRBtn.SetTypeface(roboRegular, TypefaceStyle.Normal);
            NPVBtn = FindViewById<Button>(Resource.Id.NPVBtn);
            NPVBtn.Click += NPVBtn_Click;
            NPVBtn.SetTextSize(ComplexUnitType.Dip, (textsize * arthfinFactor));
            NPVBtn.SetTextColor(Color.ParseColor(GetMatchingFinPadColor(HomeActivity.configApp.theme)));
            NPVBtn.SetTypeface(roboRegular, TypefaceStyle.Normal);
            CFBtn = FindViewById<Button>(Resource.Id.CFBtn);
            CFBtn.Click += CFBtn_Click;
            CFBtn.SetTextSize(ComplexUnitType.Dip, (textsize * arthfinFactor));
            CFBtn.SetTextColor(Color.ParseColor(GetMatchingFinPadColor(HomeActivity.configApp.theme)));
            CFBtn.SetTypeface(roboRegular, TypefaceStyle.Normal);
            EFFBtn = FindViewById<Button>(Resource.Id.EFFBtn);
            EFFBtn.Click += EFFBtn_Click;
            EFFBtn.SetTextSize(ComplexUnitType.Dip, (textsize * arthfinFactor));
            EFFBtn.SetTextColor(Color.ParseColor(GetMatchingFinPadColor(HomeActivity.configApp.theme)));
            EFFBtn.SetTypeface(roboRegular, TypefaceStyle.Normal);
            MIRRBtn = FindViewById<Button>(Resource.Id.MIRRBtn);
            MIRRBtn.Click += MIRRBtn_Click;
            MIRRBtn.SetTextSize(ComplexUnitType.Dip, (textsize * arthfinFactor));
            MIRRBtn.SetTextColor(Color.ParseColor(GetMatchingFinPadColor(HomeActivity.configApp.theme)));
            MIRRBtn.SetTypeface(roboRegular, TypefaceStyle.Normal);

            BEGBtn = FindViewById<Button>(Resource.Id.BEGBtn);
            BEGBtn.Click += BEGBtn_Click;
            // BEGBtn uses a factor 0.1 smaller than its neighbours: with textsize 18 and a factor
            // of 0.8, it gets 12.6 instead of 14.4.
            BEGBtn.SetTextSize(ComplexUnitType.Dip, (textsize * (arthfinFactor - 0.1f)));
            BEGBtn.SetTextColor(Color.ParseColor(GetMatchingFinPadColor(HomeActivity.configApp.theme)));
            BEGBtn.SetTypeface(roboRegular, TypefaceStyle.Normal);
            NomBtn = FindViewById<Button>(Resource.Id.NomBtn);
            NomBtn.Click += NomBtn_Click;
            NomBtn.SetTextSize(ComplexUnitType.Dip, (textsize * arthfinFactor));
            NomBtn.SetTextColor(Color.ParseColor(GetMatchingFinPadColor(HomeActivity.configApp.theme)));
            NomBtn.SetTypeface(roboRegular, TypefaceStyle.Normal);
            BondBtn = FindViewById<Button>(Resource.Id.BondBtn);
            BondBtn.Click += BondBtn_Click;
            BondBtn.SetTextSize(ComplexUnitType.Dip, (textsize * arthfinFactor));
            BondBtn.SetTextColor(Color.ParseColor(GetMatchingFinPadColor(HomeActivity.configApp.theme)));
            BondBtn.SetTypeface(roboRegular, TypefaceStyle.Normal);
            AmrtBtn = FindViewById<Button>(Resource.Id.AmrtBtn);
            AmrtBtn.Click += AmrtBtn_Click;
            AmrtBtn.SetTextSize(ComplexUnitType.Dip, (textsize * arthfinFactor));
            AmrtBtn.SetTextColor(Color.ParseColor(GetMatchingFinPadColor(HomeActivity.configApp.theme)));
            AmrtBtn.SetTypeface(roboRegular, TypefaceStyle.Normal);
            DeprBtn = FindViewById<Button>(Resource.Id.DeprBtn);
            DeprBtn.Click += DeprBtn_Click;
            DeprBtn.SetTextSize(ComplexUnitType.Dip, (textsize * arthfinFactor));
            DeprBtn.SetTextColor(Color.ParseColor(GetMatchingFinPadColor(HomeActivity.configApp.theme)));
            DeprBtn.SetTypeface(roboRegular, TypefaceStyle.Normal);
            BreakEvnBtn = FindViewById<Button>(Resource.Id.BreakEvenBtn);
            BreakEvnBtn.Click += BreakEvnBtn_Click;
            BreakEvnBtn.SetTextSize(ComplexUnitType.Dip, (textsize * arthfinFactor));
            BreakEvnBtn.SetTextColor(Color.ParseColor(GetMatchingFinPadColor(HomeActivity.configApp.theme)));
            BreakEvnBtn.SetTypeface(roboRegular, TypefaceStyle.Normal);

            VarIBtn = FindViewById<Button>(Resource.Id.VarIBtn);
            VarIBtn.Click += VarIBtn_Click;
            VarIBtn.SetTextSize(ComplexUnitType.Dip, (textsize * arthfinFactor));
            VarIBtn.SetTextColor(Color.ParseColor(GetMatchingFinPadColor(HomeActivity.configApp.theme)));
            VarIBtn.SetTypeface(roboRegular, TypefaceStyle.Normal);
            DataBtn = FindViewById<Button>(Resource.Id.DataBtn);
            DataBtn.Click += DataBtn_Click;
            DataBtn.SetTextSize(ComplexUnitType.Dip, (textsize * arthfinFactor));
            DataBtn.SetTextColor(Color.ParseColor(GetMatchingFinPadColor(HomeActivity.configApp.theme)));
            DataBtn.SetTypeface(roboRegular, TypefaceStyle.Normal);
            // From InvBtn on, the scientific keys switch to the arithmetic-pad colour, still sized
            // by arthfinFactor.
            InvBtn = FindViewById<Button>(Resource.Id.InvBtn);
            InvBtn.Click += InvBtn_Click;
            InvBtn.SetTextSize(ComplexUnitType.Dip, (textsize * arthfinFactor));
            InvBtn.SetTextColor(Color.ParseColor(GetMatchingArthPadColor(HomeActivity.configApp.theme)));
            InvBtn.SetTypeface(roboRegular, TypefaceStyle.Normal);
            LnBtn = FindViewById<Button>(Resource.Id.LnBtn);
            LnBtn.Click += LnBtn_Click;
            LnBtn.SetTextSize(ComplexUnitType.Dip, (textsize * arthfinFactor));
            LnBtn.SetTextColor(Color.ParseColor(GetMatchingArthPadColor(HomeActivity.configApp.theme)));
            LnBtn.SetTypeface(roboRegular, TypefaceStyle.Normal);
            LogBtn = FindViewById<Button>(Resource.Id.LogBtn);
            LogBtn.Click += LogBtn_Click;
            LogBtn.SetTextSize(ComplexUnitType.Dip, (textsize * arthfinFactor));
            LogBtn.SetTextColor(Color.ParseColor(GetMatchingArthPadColor(HomeActivity.configApp.theme)));
            LogBtn.SetTypeface(roboRegular, TypefaceStyle.Normal);

            SqBtn = FindViewById<Button>(Resource.Id.SqBtn);
            SqBtn.Click += SqBtn_Click;
            // Power labels are built as spannable strings: the character from index 1 up to, but
            // not including, index 2 (the "2" of "x2") is raised as a superscript and drawn at 75%
            // size.
            SpannableString sq = new SpannableString("x2");
            sq.SetSpan(new SuperscriptSpan(), 1, 2, SpanTypes.ExclusiveExclusive);
            sq.SetSpan(new RelativeSizeSpan(0.75f), 1, 2, SpanTypes.ExclusiveExclusive);
            SqBtn.SetText(sq, TextView.BufferType.Spannable);
            SqBtn.SetTextSize(ComplexUnitType.Dip, (textsize * arthfinFactor));
            SqBtn.SetTextColor(Color.ParseColor(GetMatchingArthPadColor(HomeActivity.configApp.theme)));
            SqBtn.SetTypeface(roboRegular, TypefaceStyle.Normal);
            TenxBtn = FindViewById<Button>(Resource.Id.TenxBtn);
            TenxBtn.Click += TenxBtn_Click;
            // In "10x" the span covers index 2 up to, but not including, 3, the "x", so the
            // exponent sits after the two-digit base.
            SpannableString tenx = new SpannableString("10x");
            tenx.SetSpan(new SuperscriptSpan(), 2, 3, SpanTypes.ExclusiveExclusive);
            tenx.SetSpan(new RelativeSizeSpan(0.75f), 2, 3, SpanTypes.ExclusiveExclusive);
            TenxBtn.SetText(tenx, TextView.BufferType.Spannable);
            TenxBtn.SetTextSize(ComplexUnitType.Dip, (textsize * arthfinFactor));
            TenxBtn.SetTextColor(Color.ParseColor(GetMatchingArthPadColor(HomeActivity.configApp.theme)));
            TenxBtn.SetTypeface(roboRegular, TypefaceStyle.Normal);
            XyBtn = FindViewById<Button>(Resource.Id.XyBtn);
            XyBtn.Click += XyBtn_Click;
            // In "yx" the superscript span falls on the second character, the "x".
            SpannableString xy = new SpannableString("yx");
            xy.SetSpan(new SuperscriptSpan(), 1, 2, SpanTypes.ExclusiveExclusive);
            xy.SetSpan(new RelativeSizeSpan(0.75f), 1, 2, SpanTypes.ExclusiveExclusive);
            XyBtn.SetText(xy, TextView.BufferType.Spannable);
            XyBtn.SetTextSize(ComplexUnitType.Dip, (textsize * arthfinFactor));
            XyBtn.SetTextColor(Color.ParseColor(GetMatchingArthPadColor(HomeActivity.configApp.theme)));
            XyBtn.SetTypeface(roboRegular, TypefaceStyle.Normal);
            RTBtn = FindViewById<Button>(Resource.Id.RTBtn);
            RTBtn.Click += RTBtn_Click;
            // The root label joins "x", the ROOT string and "y". Only index 0, the leading "x", is
            // raised and shrunk, as the index of the root. This assumes ROOT is defined elsewhere
            // in the class.
            SpannableString rt = new SpannableString("x" + ROOT + "y");
            rt.SetSpan(new SuperscriptSpan(), 0, 1, SpanTypes.ExclusiveExclusive);
            rt.SetSpan(new RelativeSizeSpan(0.75f), 0, 1, SpanTypes.ExclusiveExclusive);
            RTBtn.SetText(rt, TextView.BufferType.Spannable);
            RTBtn.SetTextSize(ComplexUnitType.Dip, (textsize * arthfinFactor));
            RTBtn.SetTextColor(Color.ParseColor(GetMatchingArthPadColor(HomeActivity.configApp.theme)));
            RTBtn.SetTypeface(roboRegular, TypefaceStyle.Normal);

            SqrtBtn = FindViewById<Button>(Resource.Id.SqrtBtn);
            SqrtBtn.Click += SqrtBtn_Click;
            SqrtBtn.SetTextSize(ComplexUnitType.Dip, (textsize * arthfinFactor));
            SqrtBtn.SetTextColor(Color.ParseColor(GetMatchingArthPadColor(HomeActivity.configApp.theme)));
            SqrtBtn.SetTypeface(roboRegular, TypefaceStyle.Normal);
            ExBtn = FindViewById<Button>(Resource.Id.ExBtn);
            ExBtn.Click += ExBtn_Click;
            SpannableString ex = new SpannableString("ex");
            ex.SetSpan(new SuperscriptSpan(), 1, 2, SpanTypes.ExclusiveExclusive);
            ex.SetSpan(new RelativeSizeSpan(0.75f), 1, 2, SpanTypes.ExclusiveExclusive);
            ExBtn.SetText(ex, TextView.BufferType.Spannable);
            ExBtn.SetTextSize(ComplexUnitType.Dip, (textsize * arthfinFactor));
            ExBtn.SetTextColor(Color.ParseColor(GetMatchingArthPadColor(HomeActivity.configApp.theme)));
            ExBtn.SetTypeface(roboRegular, TypefaceStyle.Normal);
            DegBtn = FindViewById<Button>(Resource.Id.DegBtn);
            DegBtn.Click += DegBtn_Click;
            // DegBtn, like BEGBtn, uses arthfinFactor minus 0.1, so its label is drawn smaller
            // than those of the other scientific keys.
            DegBtn.SetTextSize(ComplexUnitType.Dip, (textsize * (arthfinFactor - 0.1f)));
            DegBtn.SetTextColor(Color.ParseColor(GetMatchingArthPadColor(HomeActivity.configApp.theme)));
            DegBtn.SetTypeface(roboRegular, TypefaceStyle.Normal);
            FactBtn = FindViewById<Button>(Resource.Id.FactBtn);
            FactBtn.Click += FactBtn_Click;
            FactBtn.SetTextSize(ComplexUnitType.Dip, (textsize * arthfinFactor));
            FactBtn.SetTextColor(Color.ParseColor(GetMatchingArthPadColor(HomeActivity.configApp.theme)));
            FactBtn.SetTypeface(roboRegular, TypefaceStyle.Normal);
            SumBtn = FindViewById<Button>(Resource.Id.SumBtn);
            SumBtn.Click += SumBtn_Click;
            SumBtn.SetTextSize(ComplexUnitType.Dip, (textsize * arthfinFactor));
            SumBtn.SetTextColor(Color.ParseColor(GetMatchingArthPadColor(HomeActivity.configApp.theme)));
            SumBtn.SetTypeface(roboRegular, TypefaceStyle.Normal);
            CubeBtn = FindViewById<Button>(Resource.Id.CubeBtn);
            CubeBtn.Click += CubeBtn_Click;
            SpannableString cube = new SpannableString("x3");
            cube.SetSpan(new SuperscriptSpan(), 1, 2, SpanTypes.ExclusiveExclusive);
            cube.SetSpan(new RelativeSizeSpan(0.75f), 1, 2, SpanTypes.ExclusiveExclusive);
            CubeBtn.SetText(cube, TextView.BufferType.Spannable);
            CubeBtn.SetTextSize(ComplexUnitType.Dip, (textsize * arthfinFactor));
            CubeBtn.SetTextColor(Color.ParseColor(GetMatchingArthPadColor(HomeActivity.configApp.theme)));
            CubeBtn.SetTypeface(roboRegular, TypefaceStyle.Normal);
            CubeRtBtn = FindViewById<Button>(Resource.Id.CubeRtBtn);
            CubeRtBtn.Click += CubeRtBtn_Click;
            // The cube-root label is "3" followed by ROOT, and only the leading "3" at index 0 is
            // superscripted and scaled.
            SpannableString crt = new SpannableString("3" + ROOT);
            crt.SetSpan(new SuperscriptSpan(), 0, 1, SpanTypes.ExclusiveExclusive);
            crt.SetSpan(new RelativeSizeSpan(0.75f), 0, 1, SpanTypes.ExclusiveExclusive);
            CubeRtBtn.SetText(crt, TextView.BufferType.Spannable);
            CubeRtBtn.SetTextSize(ComplexUnitType.Dip, (textsize * arthfinFactor));
            CubeRtBtn.SetTextColor(Color.ParseColor(GetMatchingArthPadColor(HomeActivity.configApp.theme)));
            CubeRtBtn.SetTypeface(roboRegular, TypefaceStyle.Normal);

            // The six trigonometric keys, three direct and three inverse, follow the same
            // arithmetic-pad styling, with one Click handler each.
            SinBtn = FindViewById<Button>(Resource.Id.SinBtn);
            SinBtn.Click += SinBtn_Click;
            SinBtn.SetTextSize(ComplexUnitType.Dip, (textsize * arthfinFactor));
            SinBtn.SetTextColor(Color.ParseColor(GetMatchingArthPadColor(HomeActivity.configApp.theme)));
            SinBtn.SetTypeface(roboRegular, TypefaceStyle.Normal);
            CosBtn = FindViewById<Button>(Resource.Id.CosBtn);
            CosBtn.Click += CosBtn_Click;
            CosBtn.SetTextSize(ComplexUnitType.Dip, (textsize * arthfinFactor));
            CosBtn.SetTextColor(Color.ParseColor(GetMatchingArthPadColor(HomeActivity.configApp.theme)));
            CosBtn.SetTypeface(roboRegular, TypefaceStyle.Normal);
            TanBtn = FindViewById<Button>(Resource.Id.TanBtn);
            TanBtn.Click += TanBtn_Click;
            TanBtn.SetTextSize(ComplexUnitType.Dip, (textsize * arthfinFactor));
            TanBtn.SetTextColor(Color.ParseColor(GetMatchingArthPadColor(HomeActivity.configApp.theme)));
            TanBtn.SetTypeface(roboRegular, TypefaceStyle.Normal);
            SinInvBtn = FindViewById<Button>(Resource.Id.SinInvBtn);
            SinInvBtn.Click += SinInvBtn_Click;
            SinInvBtn.SetTextSize(ComplexUnitType.Dip, (textsize * arthfinFactor));
            SinInvBtn.SetTextColor(Color.ParseColor(GetMatchingArthPadColor(HomeActivity.configApp.theme)));
            SinInvBtn.SetTypeface(roboRegular, TypefaceStyle.Normal);
            CosInvBtn = FindViewById<Button>(Resource.Id.CosInvBtn);
            CosInvBtn.Click += CosInvBtn_Click;
            CosInvBtn.SetTextSize(ComplexUnitType.Dip, (textsize * arthfinFactor));
            CosInvBtn.SetTextColor(Color.ParseColor(GetMatchingArthPadColor(HomeActivity.configApp.theme)));
            CosInvBtn.SetTypeface(roboRegular, TypefaceStyle.Normal);
            TanInvBtn = FindViewById<Button>(Resource.Id.TanInvBtn);
            TanInvBtn.Click += TanInvBtn_Click;
            TanInvBtn.SetTextSize(ComplexUnitType.Dip, (textsize * arthfinFactor));
            TanInvBtn.SetTextColor(Color.ParseColor(GetMatchingArthPadColor(HomeActivity.configApp.theme)));
            TanInvBtn.SetTypeface(roboRegular, TypefaceStyle.Normal);

            // The operator and digit keys from PercentBtn down use textsize unscaled, so they stay
            // the largest keys on screen, in the number-pad colour.
            PercentBtn = FindViewById<Button>(Resource.Id.PcBtn);
            PercentBtn.Click += PercentBtn_Click;
            PercentBtn.SetTextSize(ComplexUnitType.Dip, textsize);
            PercentBtn.SetTextColor(Color.ParseColor(GetMatchingNumPadColor(HomeActivity.configApp.theme)));
            PercentBtn.SetTypeface(roboRegular, TypefaceStyle.Normal);
            SignBtn = FindViewById<Button>(Resource.Id.SignBtn);
            SignBtn.Click += SignBtn_Click;
            // SignBtn's label is the plus-minus sign, built from its code point.
            SignBtn.SetText(char.ConvertFromUtf32(0xB1), TextView.BufferType.Spannable);
            SignBtn.SetTextSize(ComplexUnitType.Dip, textsize);
            SignBtn.SetTextColor(Color.ParseColor(GetMatchingNumPadColor(HomeActivity.configApp.theme)));
            SignBtn.SetTypeface(roboRegular, TypefaceStyle.Normal);
            DivBtn = FindViewById<Button>(Resource.Id.DivBtn);
            DivBtn.Click += DivBtn_Click;
            DivBtn.SetTextSize(ComplexUnitType.Dip, textsize);
            DivBtn.SetTextColor(Color.ParseColor(GetMatchingNumPadColor(HomeActivity.configApp.theme)));
            DivBtn.SetTypeface(roboRegular, TypefaceStyle.Normal);
            MultBtn = FindViewById<Button>(Resource.Id.MultBtn);
            MultBtn.Click += MultBtn_Click;
            // MultBtn shows the multiplication sign and MinusBtn the Unicode minus sign rather
            // than the ASCII letters x and hyphen. These are only labels; what each key inserts is
            // decided by its Click handler.
            MultBtn.SetText(char.ConvertFromUtf32(0xD7), TextView.BufferType.Spannable);
            MultBtn.SetTextSize(ComplexUnitType.Dip, textsize);
            MultBtn.SetTextColor(Color.ParseColor(GetMatchingNumPadColor(HomeActivity.configApp.theme)));
            MultBtn.SetTypeface(roboRegular, TypefaceStyle.Normal);
            AddBtn = FindViewById<Button>(Resource.Id.AddBtn);
            AddBtn.Click += AddBtn_Click;
            AddBtn.SetTextSize(ComplexUnitType.Dip, textsize);
            AddBtn.SetTextColor(Color.ParseColor(GetMatchingNumPadColor(HomeActivity.configApp.theme)));
            AddBtn.SetTypeface(roboRegular, TypefaceStyle.Normal);
            MinusBtn = FindViewById<Button>(Resource.Id.MinusBtn);
            MinusBtn.Click += MinusBtn_Click;
            MinusBtn.SetText(char.ConvertFromUtf32(0x2212), TextView.BufferType.Spannable);
            MinusBtn.SetTextSize(ComplexUnitType.Dip, textsize);
            MinusBtn.SetTextColor(Color.ParseColor(GetMatchingNumPadColor(HomeActivity.configApp.theme)));
            MinusBtn.SetTypeface(roboRegular, TypefaceStyle.Normal);
            // The digit keys follow, in the row order 7-8-9, 4-5-6, 1-2-3, and each has its own
            // Click handler.
            SevenBtn = FindViewById<Button>(Resource.Id.SevenBtn);
            SevenBtn.Click += SevenBtn_Click;
            SevenBtn.SetTextSize(ComplexUnitType.Dip, textsize);
            SevenBtn.SetTextColor(Color.ParseColor(GetMatchingNumPadColor(HomeActivity.configApp.theme)));
            SevenBtn.SetTypeface(roboRegular, TypefaceStyle.Normal);
            EightBtn = FindViewById<Button>(Resource.Id.EightBtn);
            EightBtn.Click += EightBtn_Click;
            EightBtn.SetTextSize(ComplexUnitType.Dip, textsize);
            EightBtn.SetTextColor(Color.ParseColor(GetMatchingNumPadColor(HomeActivity.configApp.theme)));
            EightBtn.SetTypeface(roboRegular, TypefaceStyle.Normal);
            NineBtn = FindViewById<Button>(Resource.Id.NineBtn);
            NineBtn.Click += NineBtn_Click;
            NineBtn.SetTextSize(ComplexUnitType.Dip, textsize);
            NineBtn.SetTextColor(Color.ParseColor(GetMatchingNumPadColor(HomeActivity.configApp.theme)));
            NineBtn.SetTypeface(roboRegular, TypefaceStyle.Normal);
            FourBtn = FindViewById<Button>(Resource.Id.FourBtn);
            FourBtn.Click += FourBtn_Click;
            FourBtn.SetTextSize(ComplexUnitType.Dip, textsize);
            FourBtn.SetTextColor(Color.ParseColor(GetMatchingNumPadColor(HomeActivity.configApp.theme)));
            FourBtn.SetTypeface(roboRegular, TypefaceStyle.Normal);
            FiveBtn = FindViewById<Button>(Resource.Id.FiveBtn);
            FiveBtn.Click += FiveBtn_Click;
            FiveBtn.SetTextSize(ComplexUnitType.Dip, textsize);
            FiveBtn.SetTextColor(Color.ParseColor(GetMatchingNumPadColor(HomeActivity.configApp.theme)));
            FiveBtn.SetTypeface(roboRegular, TypefaceStyle.Normal);
            SixBtn = FindViewById<Button>(Resource.Id.SixBtn);
            SixBtn.Click += SixBtn_Click;
            SixBtn.SetTextSize(ComplexUnitType.Dip, textsize);
            SixBtn.SetTextColor(Color.ParseColor(GetMatchingNumPadColor(HomeActivity.configApp.theme)));
            SixBtn.SetTypeface(roboRegular, TypefaceStyle.Normal);
            OneBtn = FindViewById<Button>(Resource.Id.OneBtn);
            OneBtn.Click += OneBtn_Click;
            OneBtn.SetTextSize(ComplexUnitType.Dip, textsize);
            OneBtn.SetTextColor(Color.ParseColor(GetMatchingNumPadColor(HomeActivity.configApp.theme)));
            OneBtn.SetTypeface(roboRegular, TypefaceStyle.Normal);
            TwoBtn = FindViewById<Button>(Resource.Id.TwoBtn);
            TwoBtn.Click += TwoBtn_Click;
            TwoBtn.SetTextSize(ComplexUnitType.Dip, textsize);
            TwoBtn.SetTextColor(Color.ParseColor(GetMatchingNumPadColor(HomeActivity.configApp.theme)));
            TwoBtn.SetTypeface(roboRegular, TypefaceStyle.Normal);
            ThreeBtn = FindViewById<Button>(Resource.Id.ThreeBtn);
            ThreeBtn.Click += ThreeBtn_Click;
            ThreeBtn.SetTextSize(ComplexUnitType.Dip, textsize);
            ThreeBtn.SetTextColor(Color.ParseColor(GetMatchingNumPadColor(HomeActivity.configApp.theme)));
            ThreeBtn.SetTypeface(roboRegular, TypefaceStyle.Normal);
            EqualBtn = FindViewById<Button>(Resource.Id.EqualsBtn);
            EqualBtn.Click += EqualBtn_Click;
            // EqualBtn's code point is the ASCII equals sign, passed through the same
            // ConvertFromUtf32 route as the other symbol labels.
            EqualBtn.SetText(char.ConvertFromUtf32(0x3D), TextView.BufferType.Spannable);
            EqualBtn.SetTextSize(ComplexUnitType.Dip, textsize);
            EqualBtn.SetTextColor(Color.ParseColor(GetMatchingNumPadColor(HomeActivity.configApp.theme)));
            EqualBtn.SetTypeface(roboRegular, TypefaceStyle.Normal);
            ZeroBtn = FindViewById<Button>(Resource.Id.ZeroBtn);
            ZeroBtn.Click += ZeroBtn_Click;
            ZeroBtn.SetTextSize(ComplexUnitType.Dip, textsize);
            ZeroBtn.SetTextColor(Color.ParseColor(GetMatchingNumPadColor(HomeActivity.configApp.theme)));
            // Asks for input focus on the zero key, so a focus-based input such as a keyboard or
            // D-pad starts on it.
            ZeroBtn.RequestFocus(FocusSearchDirection.Down);
            ZeroBtn.SetTypeface(roboRegular, TypefaceStyle.Normal);
            ZeroZeroBtn = FindViewById<Button>(Resource.Id.ZeroZeroBtn);
            ZeroZeroBtn.Click += ZeroZeroBtn_Click;
            ZeroZeroBtn.SetTextSize(ComplexUnitType.Dip, textsize);
            ZeroZeroBtn.SetTextColor(Color.ParseColor(GetMatchingNumPadColor(HomeActivity.configApp.theme)));
            ZeroZeroBtn.SetTypeface(roboRegular, TypefaceStyle.Normal);
            // DecBtn is the last view bound. Once this line has run, every key named in this
            // method has its handler and style.
            DecBtn = FindViewById<Button>(Resource.Id.DecBtn);
            DecBtn.Click += DecBtn_Click;
            DecBtn.SetTextSize(ComplexUnitType.Dip, textsize);
            DecBtn.SetTextColor(Color.ParseColor(GetMatchingNumPadColor(HomeActivity.configApp.theme)));
            DecBtn.SetTypeface(roboRegular, TypefaceStyle.Normal);

        }
    }
}
