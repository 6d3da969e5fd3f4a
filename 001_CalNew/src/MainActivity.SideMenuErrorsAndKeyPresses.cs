/*
 * Handles the calculator screen's side-menu touches, its error display and its number and function
 * key input. Each menu entry's touch handler stores the finger's x position on Down and compares
 * it on Up. A leftward drag of more than 100 pixels toggles the menu; any other release saves
 * history and opens that entry's target. The x1 and x2 fields are shared by all these handlers and
 * are reset after every Up. The error helpers write a theme-coloured message into the main display
 * and set ErrorMsg and DigitsAddedCurrentOp, which NumKeyPress reads on the next digit to start
 * afresh.
 */
using System;
using Android.App;
using Android.Content;
using Android.Text;
using Android.Text.Style;
using Android.Views;
using Android.Views.Animations;
using Android.Widget;
using VelbeVel;

namespace CalNew
{
    public partial class MainActivity : Activity
    {
        /// <summary>
        /// Send-feedback entry: a tap saves history and then opens the store page with a view
        /// intent, and a leftward swipe only toggles the menu. Every exception is swallowed, so a
        /// failed StartActivity (for example, no app to handle the view intent) leaves the screen
        /// unchanged.
        /// </summary>
        private void LinSendFeedback_Touch(object sender, View.TouchEventArgs e)
        {
            try
            {

                // Only Up and Down are handled. Move and Cancel are ignored, so a cancelled
                // gesture leaves x1 set until the next Down overwrites it.
                switch (e.Event.Action)
                {
                    case MotionEventActions.Up:
                        x2 = e.Event.GetX();
                        // The delta is positive when the finger moved left. An x1 of 0 means no
                        // Down was recorded, so the delta is forced to 0 and the release counts as
                        // a tap; a Down at exactly x 0 is treated the same way. Example: Down at
                        // 400 and Up at 250 give 150, a swipe; Up at 350 gives 50, a tap.
                        float deltaX = (x1 == 0 ? 0 : (x1 - x2));

                        // Only a leftward drag over 100 pixels counts as a swipe. A rightward drag
                        // gives a negative delta and falls through to the tap action.
                        if (deltaX > 100)
                        {
                            HideTopMenu();
                            // Both coordinates are cleared so the next gesture, on this or any
                            // other menu entry, starts without a stale Down position.
                            x1 = 0;
                            x2 = 0;
                        }
                        else
                        {
                            x1 = 0;
                            x2 = 0;

                            // The in-memory history is written to file before this activity is
                            // left, and the write is skipped when the list is empty.
                            if (HomeActivity.calHistory.Count > 0)
                            HistoryItem.AddToHistoryFile(HomeActivity.calHistory, this);

                            string url = $"https://play.google.com/store/apps/details?id=net.android.pro";

                            Intent intent = new Intent(Intent.ActionView);
                            intent.SetData(Android.Net.Uri.Parse(url));
                            StartActivity(intent);
                        }


                        break;

                    case MotionEventActions.Down:
                        // The ripple shows as soon as the finger lands, before it is known whether
                        // the gesture will be a tap or a swipe.
                        ShowRippleEffect(LinSendFeedback);
                        x1 = e.Event.GetX();
                        break;
                }

            }
            catch (Exception)
            {
                //do nothing
            }
        }
        /// <summary>
        /// Rate entry: the same swipe-or-tap logic as the feedback entry, and the tap opens the
        /// same store page with a view intent. Exceptions are swallowed.
        /// </summary>
        private void LinRate_Touch(object sender, View.TouchEventArgs e)
        {
            try
            {

                switch (e.Event.Action)
                {
                    case MotionEventActions.Up:
                        x2 = e.Event.GetX();
                        float deltaX = (x1 == 0 ? 0 : (x1 - x2));

                        // The same 100-pixel leftward threshold as the other menu entries, so
                        // swiping across any entry behaves alike.
                        if (deltaX > 100)
                        {
                            HideTopMenu();
                            x1 = 0;
                            x2 = 0;
                        }
                        else
                        {
                            x1 = 0;
                            x2 = 0;

                            if (HomeActivity.calHistory.Count > 0)
                            HistoryItem.AddToHistoryFile(HomeActivity.calHistory, this);

                            string url = $"https://play.google.com/store/apps/details?id=net.android.pro";

                            Intent intent = new Intent(Intent.ActionView);
                            intent.SetData(Android.Net.Uri.Parse(url));
                            StartActivity(intent);
                        }


                        break;

                    case MotionEventActions.Down:
                        ShowRippleEffect(LinRate);
                        x1 = e.Event.GetX();
                        break;
                }

            }
            catch (Exception)
            {
                //do nothing
            }
        }

        /// <summary>
        /// Share entry: a tap sends the store link as plain text with a subject extra. Unlike the
        /// other menu handlers, a failure here is not swallowed but shown through ShowErrorAlert.
        /// </summary>
        private void LinShare_Touch(object sender, View.TouchEventArgs e)

        {
            try
            {

                switch (e.Event.Action)
                {
                    case MotionEventActions.Up:
                        x2 = e.Event.GetX();
                        float deltaX = (x1 == 0 ? 0 : (x1 - x2));

                        if (deltaX > 100)
                        {
                            HideTopMenu();
                            x1 = 0;
                            x2 = 0;
                        }
                        else
                        {
                            x1 = 0;
                            x2 = 0;

                            // History is saved before the chooser opens, because the share target
                            // may take the user out of the app.
                            if (HomeActivity.calHistory.Count > 0)
                            HistoryItem.AddToHistoryFile(HomeActivity.calHistory, this);

                            Intent intent = new Intent(Intent.ActionSend);
                            intent.SetType("text/plain");
                            string url = $"https://play.google.com/store/apps/details?id=net.android.pro";
                            intent.PutExtra(Intent.ExtraSubject, "Net Pro");
                            intent.PutExtra(Intent.ExtraText, url);
                            // CreateChooser makes the system show the app picker every time
                            // instead of reusing a default share target.
                            StartActivity(Intent.CreateChooser(intent, "Share via"));
                        }


                        break;

                    case MotionEventActions.Down:
                        ShowRippleEffect(LinShare);
                        x1 = e.Event.GetX();
                        break;
                }

            }
            catch (Exception ex)
            {
                // The dialog's OK button is bound to QuitApp, so a share failure ends with the app
                // closing.
                ShowErrorAlert(ex);
            }
        }



        /// <summary>
        /// About entry: a tap saves history and opens AboutUsActivity inside the app. Swipes toggle
        /// the menu like the other entries, and exceptions are swallowed.
        /// </summary>
        private void LinAboutThisApp_Touch(object sender, View.TouchEventArgs e)
        {
            try
            {

                switch (e.Event.Action)
                {
                    case MotionEventActions.Up:
                        x2 = e.Event.GetX();
                        float deltaX = (x1 == 0 ? 0 : (x1 - x2));

                        if (deltaX > 100)
                        {
                            HideTopMenu();
                            x1 = 0;
                            x2 = 0;
                        }
                        else
                        {
                            x1 = 0;
                            x2 = 0;

                            // The history write happens here too, since the new activity covers
                            // this one.
                            if (HomeActivity.calHistory.Count > 0)
                            HistoryItem.AddToHistoryFile(HomeActivity.calHistory, this);

                            Intent intent = new Intent(this, typeof(AboutUsActivity));
                            StartActivity(intent);
                        }
                        break;

                    case MotionEventActions.Down:
                        x1 = e.Event.GetX();
                        ShowRippleEffect(LinAboutThisApp);
                        break;
                }

            }
            catch (Exception)
            {
                //do nothing
            }
        }

        /// <summary>
        /// Touch handler for the menu panel itself. Only the swipe test applies: a leftward drag
        /// anywhere on the panel toggles it, and a plain tap does nothing except reset the
        /// coordinates.
        /// </summary>
        private void LinSideMenu_Touch(object sender, View.TouchEventArgs e)
        {
            try
            {

                switch (e.Event.Action)
                {
                    case MotionEventActions.Up:
                        x2 = e.Event.GetX();
                        float deltaX = (x1 == 0 ? 0 : (x1 - x2));

                        if (deltaX > 100)
                        {
                            HideTopMenu();
                            x1 = 0;
                            x2 = 0;
                        }
                        else
                        {
                            x1 = 0;
                            x2 = 0;
                        }
                        break;

                    case MotionEventActions.Down:
                        // Only the Down position is stored here; unlike the entries, no ripple is
                        // shown.
                        x1 = e.Event.GetX();
                        break;
                }

            }
            catch (Exception)
            {
                //do nothing
            }
        }
        /// <summary>
        /// Maps the theme name to a hex colour for the top pad. Only the exact strings Black and
        /// White match, so any other name or casing returns an empty string, which Color.ParseColor
        /// would reject.
        /// </summary>
        private string GetTopPadColor(string themeName)
        {
            string topPadColorHex = string.Empty;

            if (themeName == "Black")
            {
                topPadColorHex =  "#F0F0F0";
            }
            else if (themeName == "White")
            {
                topPadColorHex = "#444444";
            }

            return topPadColorHex;
        }
        /// <summary>
        /// The same Black or White mapping for the number pad; any other theme gives an empty
        /// string.
        /// </summary>
        private string GetMatchingNumPadColor(string themeName)
        {
            string padColorHex = string.Empty;
            if (themeName == "Black")
            {
                padColorHex = "#B9B9B9";
            }
            else if (themeName == "White")
            {
                padColorHex = "#000000";
            }
            return padColorHex;
        }
        /// <summary>
        /// The same mapping for the arithmetic operator pad, with an empty string for unknown
        /// themes.
        /// </summary>
        private string GetMatchingArthPadColor(string themeName)
        {
            string padColorHex = string.Empty;
            if (themeName == "Black")
            {
                padColorHex = "#888888";
            }
            else if (themeName == "White")
            {
                padColorHex = "#444444";
            }
            return padColorHex;
        }
        /// <summary>
        /// The same mapping for the financial pad, with an empty string for unknown themes.
        /// </summary>
        private string GetMatchingFinPadColor(string themeName)
        {
            string padColorHex = string.Empty;
            if (themeName == "Black")
            {
                padColorHex = "#CF7600";
            }
            else if (themeName == "White")
            {
                padColorHex = "#F48E0B";
            }
            return padColorHex;
        }
        
        /// <summary>
        /// Turns a calculation exception into a short message in the main display. The four custom
        /// exception types carry their own text, division by zero shows infinity and a non-finite
        /// number shows not a number. Every other exception, including OverflowException from a
        /// decimal conversion, falls back to a generic arithmetic message.
        /// </summary>
        private void RaiseError(Exception ex)
        {
            string message = string.Empty;
            if (ex is ExceptionDouble || ex is ExceptionInvalidInput || ex is ExceptionInfinity || ex is ExceptionNotInRange)
            {
                message = ex.Message;
            }
            else if (ex is DivideByZeroException)
            {
                message = "infinity";
            }

            else if (ex is NotFiniteNumberException)
            { message = "not a number"; }
            else
                message = "arithmatic error";

            // Resetting the digit count and setting ErrorMsg make the next NumKeyPress replace the
            // message and clear the expression line, instead of appending digits to the error
            // text.
            DigitsAddedCurrentOp = 0;
            ErrorMsg = true;
            SpannableString s = new SpannableString(message);
            Android.Graphics.Color color;

            // Only the Black theme gets the first shade; every other theme value gets the second.
            if (HomeActivity.configApp.theme == "Black")
            {
                color = Android.Graphics.Color.ParseColor("#6B2712");
            }
            else
            {
                color = Android.Graphics.Color.ParseColor("#8B3318");
            }


            // The span runs from index 0 to the message length, so every character is tinted.
            // ExclusiveExclusive keeps text inserted at either edge uncoloured.
            s.SetSpan(new ForegroundColorSpan(color), 0, s.Length(), SpanTypes.ExclusiveExclusive);
            TextViewMain.SetText(s, TextView.BufferType.Spannable);
        }
        /// <summary>
        /// Error display for the financial functions: the same mapping as RaiseError plus
        /// ExceptionTimeout, whose message is passed through. The fallback text names a missing or
        /// invalid variable instead of an arithmetic error.
        /// </summary>
        private void RaiseErrorFin(Exception ex)
        {
            string message = string.Empty;
            if (ex is ExceptionDouble || ex is ExceptionInvalidInput || ex is ExceptionInfinity || ex is ExceptionNotInRange)
            {
                message = ex.Message;
            }
            else if (ex is DivideByZeroException)
            {
                message = "infinity";
            }

            else if (ex is NotFiniteNumberException)
            { message = "not a number"; }
            else if(ex is ExceptionTimeout)
            {
                message = ex.Message;
            }
            else
                message = "variable missing / invalid";

            DigitsAddedCurrentOp = 0;
            ErrorMsg = true;
            SpannableString s = new SpannableString(message);
            Android.Graphics.Color color;

            if (HomeActivity.configApp.theme == "Black")
            {
                color = Android.Graphics.Color.ParseColor("#6B2712");
            }
            else
            {
                color = Android.Graphics.Color.ParseColor("#8B3318");
            }

            s.SetSpan(new ForegroundColorSpan(color), 0, s.Length(), SpanTypes.ExclusiveExclusive);
            TextViewMain.SetText(s, TextView.BufferType.Spannable);
        }
        /// <summary>
        /// Ignores the exception and always shows the word error, with the same state reset and
        /// theme colouring as the other two error helpers.
        /// </summary>
        private void RaiseErrorOther(Exception ex)
        {
            string message = "error";

            DigitsAddedCurrentOp = 0;
            ErrorMsg = true;
            SpannableString s = new SpannableString(message);
            Android.Graphics.Color color;

            if (HomeActivity.configApp.theme == "Black")
            {
                color = Android.Graphics.Color.ParseColor("#6B2712");
            }
            else
            {
                color = Android.Graphics.Color.ParseColor("#8B3318");
            }

            s.SetSpan(new ForegroundColorSpan(color), 0, s.Length(), SpanTypes.ExclusiveExclusive);
            
            TextViewMain.SetText(s, TextView.BufferType.Spannable);
        }

        /// <summary>
        /// Shows an error dialog whose OK button closes the app through QuitApp. Only the two
        /// email-related exception types show their own message; every other exception gets a fixed
        /// text pointing at settings, permissions or memory.
        /// </summary>
        public void ShowErrorAlert(Exception ex)
        {
            DialogError dialog = new DialogError(this, this);
            DialogError.PositiveClick ok = new DialogError.PositiveClick(QuitApp);
            dialog.positiveBtn = ok;
            if (ex is ExceptionNoEmail || ex is ExceptionEmailInvalid)
            {
                dialog.message = ex.Message;
            }
            else
                dialog.message = "An unexpected error has occured. Please check settings, app permissions or device memory";

            dialog.Show();
        }
        /// <summary>
        /// Forces a garbage collection, then finishes the activity and removes its task from the
        /// recent-tasks list, so the app leaves the screen entirely.
        /// </summary>
        private void QuitApp()
        {
            GC.Collect();
            FinishAndRemoveTask();
        }
        /// <summary>
        /// Menu button handler: fades the side menu in when it is Gone and out otherwise, then
        /// flips the shade overlay.
        /// </summary>
        private void BackTopMenu_Click(object sender, EventArgs e)
        {
            try
            {
                if (LinSideMenu.Visibility == ViewStates.Gone)
                {
                    Animation animFadein = AnimationUtils.LoadAnimation(this, Resource.Animation.fade_in);

                    LinSideMenu.Animation = animFadein;
                    LinSideMenu.Animate();
                    LinSideMenu.Visibility = ViewStates.Visible;
                }
                else
                {

                    Animation animFadeOut = AnimationUtils.LoadAnimation(this, Resource.Animation.fade_out);
                    LinSideMenu.Animation = animFadeOut;
                    LinSideMenu.Animate();
                    LinSideMenu.Visibility = ViewStates.Gone;
                }

                // The shade is flipped on its own instead of being set from the menu state. The
                // two therefore stay paired only while they start paired, both hidden or both
                // shown.
                LinShadeMenu.Visibility = LinShadeMenu.Visibility == ViewStates.Visible ? ViewStates.Gone : ViewStates.Visible;
            }
            catch (Exception)
            {
                //do nothing
            }
        }

        /// <summary>
        /// Toggles rather than only hides: a Gone menu fades in, a visible one fades out, and the
        /// shade flips either way. It is called from the swipe branch of the menu touch handlers,
        /// which receive touches only while the menu is shown, so there it closes the menu.
        /// </summary>
        void HideTopMenu()
        {
            // There is no try/catch here, so exceptions propagate to the calling touch handler,
            // which swallows them.
            if (LinSideMenu.Visibility == ViewStates.Gone)
            {
                Animation animFadein = AnimationUtils.LoadAnimation(this, Resource.Animation.fade_in);

                LinSideMenu.Animation = animFadein;
                LinSideMenu.Animate();
                LinSideMenu.Visibility = ViewStates.Visible;
            }
            else
            {

                Animation animFadeOut = AnimationUtils.LoadAnimation(this, Resource.Animation.fade_out);
                LinSideMenu.Animation = animFadeOut;
                LinSideMenu.Animate();
                LinSideMenu.Visibility = ViewStates.Gone;
            }

            LinShadeMenu.Visibility = LinShadeMenu.Visibility == ViewStates.Visible ? ViewStates.Gone : ViewStates.Visible;
        }

        private void LinTopMenu_Click(object sender, EventArgs e)
        {
            //do nothing
        }

        /// <summary>
        /// Public toggle for the side menu. It first dismisses a tooltip that is showing, so the
        /// tooltip does not stay over the menu; tip may be null, hence the null test before
        /// isTooltipShown.
        /// </summary>
        public void SlideSideMenu()
        {
            if (!(tip is null) && tip.isTooltipShown())
                tip.dismissTooltip();

            if (LinSideMenu.Visibility == ViewStates.Gone)
            {
                Animation animFadein = AnimationUtils.LoadAnimation(this, Resource.Animation.fade_in);

                LinSideMenu.Animation = animFadein;
                LinSideMenu.Animate();
                LinSideMenu.Visibility = ViewStates.Visible;
            }
            else
            {

                Animation animFadeOut = AnimationUtils.LoadAnimation(this, Resource.Animation.fade_out);
                LinSideMenu.Animation = animFadeOut;
                LinSideMenu.Animate();
                LinSideMenu.Visibility = ViewStates.Gone;
            }

            LinShadeMenu.Visibility = LinShadeMenu.Visibility == ViewStates.Visible ? ViewStates.Gone : ViewStates.Visible;
        }
                
        
        /// <summary>
        /// Handles a digit or double-zero key. A digit is accepted while the display holds fewer
        /// than 16 characters, while a computed result is showing, or after Xy; after ROOT it is
        /// always accepted. Example: 16 typed characters, no result and LastOp NULL cause the key
        /// to be ignored.
        /// </summary>
        private void NumKeyPress(NumKeys num)
        {
            if(!(TextViewMain.Text.Length >= 16 && !ComputedVal && LastOp != CurrentOperation.Xy)|| LastOp == CurrentOperation.ROOT)
            {
                float viewPortWidth = TextViewMain.Width;
                float textSize = TextViewMain.TextSize;
                // The width is estimated, not measured: each character counts as three quarters of
                // the text size. Example: 20 characters at text size 40 give 600, which blocks a
                // further digit in a view 560 wide, but only once fontChangeTimes equals -3.
                float estimatedTextWidth = TextViewMain.Text.Length * (textSize * 0.75f);

                // This check and the one below differ only in the thousandSeparator flag, so
                // together they ignore the key whichever setting is on. The first digit of an
                // operand (DigitsAddedCurrentOp 0) is never blocked by width.
                if (!(fontChangeTimes == -3 && estimatedTextWidth >= viewPortWidth && HomeActivity.configApp.thousandSeparator && DigitsAddedCurrentOp != 0))
                {
                    if (!(fontChangeTimes == -3 && estimatedTextWidth >= viewPortWidth && !HomeActivity.configApp.thousandSeparator && DigitsAddedCurrentOp != 0))
                    {
                        // The display is replaced rather than appended to when no digit has been
                        // typed for the current operand, or when CECAC is positive.
                        if (DigitsAddedCurrentOp == 0 || CECAC > 0)
                        {
                            // After an error, the expression line, last operator and last
                            // summation are cleared along with the flag, so the digit starts a
                            // fresh calculation.
                            if (ErrorMsg == true)
                            {
                                StandardExpression = new SpannableString(string.Empty);
                                TextViewExp.SetText(StandardExpression, TextView.BufferType.Spannable);
                                LastOp = CurrentOperation.NULL;
                                LastSummation = string.Empty;
                                ErrorMsg = false;
                                // A DOUBLEZERO key at the start of an operand writes a single
                                // ZERO. Other keys write the enum's integer value as text, so each
                                // digit key's enum value must equal its digit.
                                TextViewMain.Text = num.Equals(NumKeys.DOUBLEZERO) ? ZERO : Convert.ToInt32(num).ToString();
                                DigitsAddedCurrentOp += 1;
                            }
                            else
                            {
                                // Any running animation on the display is stopped before its text
                                // is replaced.
                                if (!(TextViewMain.Animation is null))
                                    TextViewMain.ClearAnimation();
                                // The digit is written only when the display holds some text. An
                                // empty display is left as it is, and the digit count does not
                                // advance.
                                if (TextViewMain.Text.Equals("|") || TextViewMain.Text.Length > 0)
                                {
                                    TextViewMain.Text = num.Equals(NumKeys.DOUBLEZERO) ? ZERO : Convert.ToInt32(num).ToString();
                                    DigitsAddedCurrentOp += 1;
                                    // Clearing ComputedVal makes the 16-character limit apply
                                    // again from this digit on.
                                    ComputedVal = false;
                                }
                            }
                        }
                        else
                        {

                            if (HomeActivity.configApp.thousandSeparator == true)
                            {

                                // Blocks leading zeros: when the operand is one digit long and
                                // that digit is the zero key's value (compared through the text of
                                // ZERO's hash code), a 0 or 00 key is dropped. Example: with 0
                                // displayed, pressing 00 does nothing.
                                if (!(DigitsAddedCurrentOp == 1 && NumKeys.ZERO.GetHashCode().ToString().Equals(TextViewMain.Text) && (NumKeys.ZERO.Equals(num) || NumKeys.DOUBLEZERO.Equals(num))))
                                {
                                    // The new digits are appended to the current display text,
                                    // which may already contain separators; the 00 key adds two
                                    // zeros.
                                    string value = TextViewMain.Text + (NumKeys.DOUBLEZERO.Equals(num) ? "00" : Convert.ToInt32(num).ToString());

                                    // These three FinFunction values keep the raw digits with no
                                    // grouping. Every other input is reformatted as a whole
                                    // through ToThousandSeparator.
                                    if (FinFunction == EnumFinFunctions.BondSDT || FinFunction == EnumFinFunctions.BondRDT || FinFunction == EnumFinFunctions.DeprDateOfPurchase)
                                    {
                                        TextViewMain.Text = value;
                                    }
                                    else
                                        TextViewMain.Text = SettingsUtil.ToThousandSeparator(value, HomeActivity.configApp);




                                }
                            }
                            else
                            {
                                // The same leading-zero guard without grouping: digits are
                                // appended exactly as typed.
                                if (!(DigitsAddedCurrentOp == 1 && NumKeys.ZERO.GetHashCode().ToString().Equals(TextViewMain.Text) && (NumKeys.ZERO.Equals(num) || NumKeys.DOUBLEZERO.Equals(num))))
                                {
                                    string value = TextViewMain.Text + (NumKeys.DOUBLEZERO.Equals(num) ? "00" : Convert.ToInt32(num).ToString());
                                    TextViewMain.Text = value;
                                }
                            }
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Binary operator key: reads the display as shown, separators included, records the
        /// operator in PresentOp and passes both to NumOperatorOrOperatorNum. NewCalculation is
        /// cleared afterwards.
        /// </summary>
        private void BasicOperatorKeyPress(CurrentOperation c)
        {
                        
            string number = TextViewMain.Text;
            PresentOp = c;
            NumOperatorOrOperatorNum(number, PresentOp);
            NewCalculation = false;
        }

        /// <summary>
        /// Applies a one-operand function, or starts Xy or ROOT, on the displayed number. It builds
        /// the expression fragment s; for the immediate functions it computes the result, converts
        /// it to decimal and shows it through ToDisplayableResultString. It then updates the
        /// expression line and calls ArithmeticOp.
        /// </summary>
        private void FuncOperatorKeyPress(CurrentOperation c)
        {
            string number = TextViewMain.Text;
            // number is the normalised text for the expression line. The calculations reparse
            // TextViewMain.Text with its separators removed instead.
            number = CheckDecimalCompleteOrNegativeValueBracketsOrPowerValue(number);
            SpannableString s = new SpannableString(string.Empty);
            decimal result = 0.0m;

            // Xy computes nothing yet. It appends an EMPTYSQUARE placeholder as a smaller
            // superscript for the exponent still to be typed, and the display keeps the base.
            if (c == CurrentOperation.Xy)
            {
                s = new SpannableString($"{number}{EMPTYSQUARE}");
                s.SetSpan(new SuperscriptSpan(), s.Length() - 1, s.Length(), SpanTypes.ExclusiveExclusive);
                s.SetSpan(new RelativeSizeSpan(0.75f), s.Length() - 1, s.Length(), SpanTypes.ExclusiveExclusive);
            }
            else if (c == CurrentOperation.ROOT)
            {

                // A negative radicand throws before any state changes, so the display and the
                // expression stay as they were.
                if (decimal.Parse(SettingsUtil.ToNoThousandSeparator(TextViewMain.Text, HomeActivity.configApp)) < 0m)
                {
                    throw new ExceptionInvalidInput("invalid input");
                }

                // The placeholder for the root's degree goes in front, superscripted and shrunk to
                // 0.75 size over its single character.
                s = new SpannableString($"{EMPTYSQUARE}{ROOT}{number}");
                s.SetSpan(new SuperscriptSpan(), 0, 1, SpanTypes.ExclusiveExclusive);
                s.SetSpan(new RelativeSizeSpan(0.75f), 0, 1, SpanTypes.ExclusiveExclusive);
            }
            else if (c == CurrentOperation.Sqr)
            {
                // Convert.ToDecimal throws OverflowException for a double that is NaN, infinite or
                // outside decimal range, so very large squares fail at this step.
                result = Convert.ToDecimal(Math.Pow(double.Parse(SettingsUtil.ToNoThousandSeparator(TextViewMain.Text,HomeActivity.configApp)), 2));
                // Example: 5 gives 52 in the expression with the final 2 superscripted, and 25 in
                // the display.
                s = new SpannableString($"{number}2");
                s.SetSpan(new SuperscriptSpan(), s.Length() - 1, s.Length(), SpanTypes.ExclusiveExclusive);
                s.SetSpan(new RelativeSizeSpan(0.75f), s.Length() - 1, s.Length(), SpanTypes.ExclusiveExclusive);
                TextViewMain.Text = SettingsUtil.ToDisplayableResultString(result.ToString(), HomeActivity.configApp);
            }
            else if (c == CurrentOperation.CUBE)
            {
                result = Convert.ToDecimal(Math.Pow(double.Parse(SettingsUtil.ToNoThousandSeparator(TextViewMain.Text,HomeActivity.configApp)), 3));
                s = new SpannableString($"{number}3");
                s.SetSpan(new SuperscriptSpan(), s.Length() - 1, s.Length(), SpanTypes.ExclusiveExclusive);
                s.SetSpan(new RelativeSizeSpan(0.75f), s.Length() - 1, s.Length(), SpanTypes.ExclusiveExclusive);
                TextViewMain.Text = SettingsUtil.ToDisplayableResultString(result.ToString(), HomeActivity.configApp);
            }

            else if (c == CurrentOperation.Sqrt)
            {

                if ((decimal.Parse(SettingsUtil.ToNoThousandSeparator(TextViewMain.Text, HomeActivity.configApp))) < 0m)
                {
                    throw new ExceptionInvalidInput("invalid input");
                }

                // Example: 16 gives 4. The negative check above keeps Math.Sqrt from producing
                // NaN.
                result = Convert.ToDecimal(Math.Sqrt(double.Parse(SettingsUtil.ToNoThousandSeparator(TextViewMain.Text,HomeActivity.configApp))));
                s = new SpannableString($"{ROOT}{number}");
                TextViewMain.Text = SettingsUtil.ToDisplayableResultString(result.ToString(), HomeActivity.configApp);
            }
            else if (c == CurrentOperation.CUBERT)
            {
                if (decimal.Parse(SettingsUtil.ToNoThousandSeparator(TextViewMain.Text, HomeActivity.configApp)) < 0m)
                {
                    throw new ExceptionInvalidInput("invalid input");
                }
                 // The power used is 0.3333333333333333 in double, so a perfect cube such as 27
                 // may come back with a tiny rounding error instead of an exact whole number.
                 result = Convert.ToDecimal(Math.Pow(double.Parse(SettingsUtil.ToNoThousandSeparator(TextViewMain.Text,HomeActivity.configApp)), 0.3333333333333333));
                s = new SpannableString($"3{ROOT}{number}");
                s.SetSpan(new SuperscriptSpan(), 0, 1, SpanTypes.ExclusiveExclusive);
                s.SetSpan(new RelativeSizeSpan(0.75f), 0, 1, SpanTypes.ExclusiveExclusive);
                TextViewMain.Text = SettingsUtil.ToDisplayableResultString(result.ToString(), HomeActivity.configApp);

            }

            else if (c == CurrentOperation.Lg)
            {
                if (decimal.Parse(SettingsUtil.ToNoThousandSeparator(TextViewMain.Text, HomeActivity.configApp)) < 0m)
                {
                    throw new ExceptionInvalidInput("invalid input");
                }
                // Zero passes the negative check, but Math.Log10(0) is negative infinity, which
                // Convert.ToDecimal rejects with an OverflowException. Example: 100 gives 2.
                result = Convert.ToDecimal(Math.Log10(double.Parse(SettingsUtil.ToNoThousandSeparator(TextViewMain.Text, HomeActivity.configApp))));
                // The label is the enum name lower-cased with the operand in brackets, for example
                // lg(100).
                s = new SpannableString($"{CurrentOperation.Lg.ToString().ToLower()}({number})");
                TextViewMain.Text = SettingsUtil.ToDisplayableResultString(result.ToString(), HomeActivity.configApp);
            }

            else if (c == CurrentOperation.Ln)
            {
                if (decimal.Parse(SettingsUtil.ToNoThousandSeparator(TextViewMain.Text, HomeActivity.configApp)) < 0m)
                {
                    throw new ExceptionInvalidInput("invalid input");
                }
                // Natural logarithm through Math.Log with base Math.E. As with Lg, an input of
                // zero overflows in the conversion.
                result = Convert.ToDecimal(Math.Log(double.Parse(SettingsUtil.ToNoThousandSeparator(TextViewMain.Text, HomeActivity.configApp)),Math.E));
                s = new SpannableString($"{CurrentOperation.Ln.ToString().ToLower()}({number})");
                TextViewMain.Text = SettingsUtil.ToDisplayableResultString(result.ToString(), HomeActivity.configApp);
            }

            else if (c == CurrentOperation.ATAN)
            {
                // Inverse trig returns radians, so in Deg mode the result is scaled by 180 over
                // pi. Example: 1 in Deg gives about 45.
                result = TrigMode == EnumTrigModes.Deg ? Convert.ToDecimal(Math.Atan(double.Parse(SettingsUtil.ToNoThousandSeparator(TextViewMain.Text, HomeActivity.configApp))) / Math.PI * 180) :
                    Convert.ToDecimal(Math.Atan(double.Parse(SettingsUtil.ToNoThousandSeparator(TextViewMain.Text, HomeActivity.configApp))));
                s = new SpannableString($"{CurrentOperation.ATAN.ToString().ToLower()}({number})");

                TextViewMain.Text = SettingsUtil.ToDisplayableResultString(result.ToString(), HomeActivity.configApp);
            }

            else if (c == CurrentOperation.ACOS)
            {
                // An input outside -1 to 1 makes Math.Acos return NaN, and the decimal conversion
                // then throws; ASIN behaves the same way.
                result = TrigMode == EnumTrigModes.Deg ? Convert.ToDecimal(Math.Acos(double.Parse(SettingsUtil.ToNoThousandSeparator(TextViewMain.Text, HomeActivity.configApp))) / Math.PI * 180) :
                    Convert.ToDecimal(Math.Acos(double.Parse(SettingsUtil.ToNoThousandSeparator(TextViewMain.Text, HomeActivity.configApp))));
                s = new SpannableString($"{CurrentOperation.ACOS.ToString().ToLower()}({number})");

                TextViewMain.Text = SettingsUtil.ToDisplayableResultString(result.ToString(), HomeActivity.configApp);
            }

            else if (c == CurrentOperation.ASIN)
            {
                result = TrigMode == EnumTrigModes.Deg ? Convert.ToDecimal(Math.Asin(double.Parse(SettingsUtil.ToNoThousandSeparator(TextViewMain.Text, HomeActivity.configApp))) / Math.PI * 180) :
                    Convert.ToDecimal(Math.Asin(double.Parse(SettingsUtil.ToNoThousandSeparator(TextViewMain.Text, HomeActivity.configApp))));
                s = new SpannableString($"{CurrentOperation.ASIN.ToString().ToLower()}({number})");

                TextViewMain.Text = SettingsUtil.ToDisplayableResultString(result.ToString(), HomeActivity.configApp);
            }

            else if (c == CurrentOperation.TAN)
            {
                // Forward trig takes radians, so in Deg mode the input is scaled by pi over 180
                // first. Example: 30 in Deg for SIN gives about 0.5, with double rounding.
                result = TrigMode == EnumTrigModes.Deg ? Convert.ToDecimal(Math.Tan((double.Parse(SettingsUtil.ToNoThousandSeparator(TextViewMain.Text, HomeActivity.configApp)) / 180 * Math.PI))) :
                    Convert.ToDecimal(Math.Tan(double.Parse(SettingsUtil.ToNoThousandSeparator(TextViewMain.Text, HomeActivity.configApp))));
                s = new SpannableString($"{CurrentOperation.TAN.ToString().ToLower()}({number})");

                TextViewMain.Text = SettingsUtil.ToDisplayableResultString(result.ToString(), HomeActivity.configApp);
            }

            else if (c == CurrentOperation.COS)
            {
                result = TrigMode == EnumTrigModes.Deg ? Convert.ToDecimal(Math.Cos((double.Parse(SettingsUtil.ToNoThousandSeparator(TextViewMain.Text, HomeActivity.configApp)) / 180 * Math.PI))) :
                    Convert.ToDecimal(Math.Cos(double.Parse(SettingsUtil.ToNoThousandSeparator(TextViewMain.Text, HomeActivity.configApp))));
                s = new SpannableString($"{CurrentOperation.COS.ToString().ToLower()}({number})");

                TextViewMain.Text = SettingsUtil.ToDisplayableResultString(result.ToString(), HomeActivity.configApp);
            }

            else if (c == CurrentOperation.SIN)
            {
                result = TrigMode == EnumTrigModes.Deg ? Convert.ToDecimal(Math.Sin((double.Parse(SettingsUtil.ToNoThousandSeparator(TextViewMain.Text, HomeActivity.configApp)) / 180 * Math.PI))) :
                    Convert.ToDecimal(Math.Sin(double.Parse(SettingsUtil.ToNoThousandSeparator(TextViewMain.Text, HomeActivity.configApp))));
                s = new SpannableString($"{CurrentOperation.SIN.ToString().ToLower()}({number})");

                TextViewMain.Text = SettingsUtil.ToDisplayableResultString(result.ToString(), HomeActivity.configApp);
            }

            else if (c == CurrentOperation.FACT)
            {                
                // Negative input throws. Other values, any fractional part included, go to
                // CalculationUtil.GetFactorial unchanged.
                if (decimal.Parse(SettingsUtil.ToNoThousandSeparator(TextViewMain.Text, HomeActivity.configApp)) < 0m)
                {
                    throw new ExceptionInvalidInput("invalid input");
                }


                result = CalculationUtil.GetFactorial(decimal.Parse(SettingsUtil.ToNoThousandSeparator(TextViewMain.Text,HomeActivity.configApp)));
                s = new SpannableString($"({number})!");

                TextViewMain.Text = SettingsUtil.ToDisplayableResultString(result.ToString(), HomeActivity.configApp);
            }
            else if (c == CurrentOperation.Per)
            {
                // Per divides by 100 in decimal; for example, 50 becomes 0.5.
                result = decimal.Parse(SettingsUtil.ToNoThousandSeparator(TextViewMain.Text, HomeActivity.configApp)) / 100.0m;
                s = new SpannableString($"({number})%");

                TextViewMain.Text = SettingsUtil.ToDisplayableResultString(result.ToString(), HomeActivity.configApp);
            }
            else if (c == CurrentOperation.Recpro)
            {
                // Decimal division by zero throws DivideByZeroException, which RaiseError shows as
                // infinity. Example: 4 becomes 0.25.
                result = 1m / decimal.Parse(SettingsUtil.ToNoThousandSeparator(TextViewMain.Text, HomeActivity.configApp));
                s = new SpannableString($"(1/{number})");

                TextViewMain.Text = SettingsUtil.ToDisplayableResultString(result.ToString(), HomeActivity.configApp);
            }
            
            // When the expression ends in a closing bracket or the previous step was a function,
            // the existing expression and c go to EnclosedSingleOperatorString and s is not used.
            // Otherwise s is appended to the expression.
            StandardExpression = (IsLastClosingBracket(StandardExpression) || IsLastOperationFunc(LastOp)) ?
                SpannableStringUtil.EnclosedSingleOperatorString(StandardExpression, c, 0.0d) : SpannableStringUtil.AddToSpannableString(StandardExpression, s);


            TextViewExp.SetText(StandardExpression, TextView.BufferType.Spannable);
            // PresentOp records c before ArithmeticOp receives it. By this point the display
            // already holds the function's result, or the unchanged base for Xy and ROOT.
            PresentOp = c;
            ArithmeticOp(PresentOp);
        }
    }
}
