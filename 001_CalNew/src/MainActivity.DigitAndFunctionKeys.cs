/*
 * Handles touch and key input for the calculator screen: dragging in a side strip of the key pad,
 * keeping the expression view scrolled to its last lines, resizing the main display font as its
 * text grows or shrinks, and the click handlers for digit, operator, function, angle-mode and
 * bracket keys. Most key handlers follow one pattern: draw the press effect, vibrate and play a
 * sound according to HomeActivity.configApp, pass a key code to NumKeyPress,
 * BasicOperatorKeyPress, FuncOperatorKeyPress or FuncOperator2KeyPress, then call
 * CEBtnTextRestore. The bracket handlers instead append to StandardExpression themselves, copy it
 * into TextViewExp, set PresentOp and call ArithmeticOp. State shared across calls includes
 * fontChangeTimes, lineCountTextExp, TrigMode, ComputedVal and StandardExpression.
 */
using System;
using Android.App;
using Android.Content.PM;
using Android.Media;
using Android.OS;
using Android.Text;
using Android.Views;
using Android.Widget;
using VelbeVel;
using static Android.Widget.TextView;

namespace CalNew
{
    public partial class MainActivity : Activity
    {
        #region "Events"
        /// <summary>
        /// Splits pad touches in two. A strip padding * 2.5 wide on the edge chosen by
        /// configApp.thumbPresent works as a drag-to-scroll bar. Touches anywhere else go to the
        /// scroll view's own handling. Any exception raised here is caught and dropped, so a failed
        /// touch changes nothing.
        /// </summary>
        private void ScrollViewPad_Touch(object sender, View.TouchEventArgs e)
        {
            try
            {
                float touchX = e.Event.GetX();
                float touchY = e.Event.GetY();



                bool isInScrollBar = false;

                // With thumb none, no touch counts as in the strip. Example with width 1080 and
                // padding 40: on the right the strip is x >= 980, on the left x <= 100.
                if (HomeActivity.configApp.thumbPresent == CalNew.Config.thumb.none)
                {
                    isInScrollBar = false;
                }
                else if (HomeActivity.configApp.thumbPresent == CalNew.Config.thumb.right)
                {
                    isInScrollBar = touchX >= (HomeActivity.configApp.width - padding * 2.5f);
                }
                else if (HomeActivity.configApp.thumbPresent == CalNew.Config.thumb.left)
                {
                    isInScrollBar = touchX <= (padding * 2.5f);
                }

                if (isInScrollBar)
                {

                    // Inside the strip, only Move events that carry more than one historical
                    // sample can scroll. Down and Up events there are not forwarded to the scroll
                    // view.
                    if (e.Event.Action == MotionEventActions.Move)
                    {
                        if (e.Event.HistorySize > 1)
                        {
                            // H1 is the height unit for the bands tested below, taken from the
                            // screen height and the padding. Example with height 1900 and padding
                            // 40: 1900 / 38 = 50, × 20 = 1000, × 0.7253885865211487 ≈ 725.39,
                            // minus 20 ≈ 705.39.
                            float H1 = Convert.ToSingle(HomeActivity.configApp.height / 38d * 20 * 0.7253885865211487) - padding / 2f;

                            // Walks the batched positions of this move event. A scroll can start
                            // only from the sample at index 0, and the break after it ends the
                            // loop, so a move event scrolls at most once.
                            for (int i = 0; i < e.Event.HistorySize; i++)
                            {
                                float historicalX = e.Event.GetHistoricalX(i);

                                // The historical sample must also lie in the strip, by the same
                                // edge rule as the current touch. Otherwise a drag that entered
                                // the strip from outside would scroll the pad.
                                bool isInScrollBarNew = false;

                                if (HomeActivity.configApp.thumbPresent == CalNew.Config.thumb.none)
                                {
                                    isInScrollBarNew = false;
                                }
                                else if (HomeActivity.configApp.thumbPresent == CalNew.Config.thumb.right)
                                {
                                    isInScrollBarNew = historicalX >= (HomeActivity.configApp.width - padding * 2.5f);
                                }
                                else if (HomeActivity.configApp.thumbPresent == CalNew.Config.thumb.left)
                                {
                                    isInScrollBarNew = historicalX <= (padding * 2.5f);
                                }

                                if (isInScrollBarNew)
                                {
                                    float historicalY = e.Event.GetHistoricalY(i);
                                    // The limits sit 15% of H1 on either side of the historical Y.
                                    // With H1 ≈ 705.39 that is about ±105.8 px around the sample.
                                    float upperLimit = historicalY - .15f * H1;
                                    float lowerLimit = historicalY + .15f * H1;
                                    // The finger moved down since the sample. deltaY is positive,
                                    // so ScrollY grows by that distance. Example: sample at 300,
                                    // touch at 340 gives deltaY 40.
                                    if (historicalY < touchY)
                                    {
                                        int deltaY = Convert.ToInt32(touchY - historicalY);


                                        if (i == 0)
                                        {
                                            // ScrollY is tested per band: [0, H1), [H1, 2H1) and
                                            // [2H1, 3H1]. In the second band the tested value is
                                            // ScrollY − H1 + H1/3, in the third ScrollY − 2H1 +
                                            // 2H1/3. Example with H1 ≈ 705.39 and ScrollY 800: 800
                                            // − 705.39 + 235.13 ≈ 329.74. When ScrollY is above
                                            // 3H1, no band matches and this drag does not scroll.
                                            if ((ScrollViewPad.ScrollY == 0 && (ScrollViewPad.ScrollY <= lowerLimit || ScrollViewPad.ScrollY >= upperLimit)) ||
                                                    (ScrollViewPad.ScrollY < H1 && (ScrollViewPad.ScrollY <= lowerLimit || ScrollViewPad.ScrollY >= upperLimit)) ||
                                                    (ScrollViewPad.ScrollY >= 1 * H1 && ScrollViewPad.ScrollY < (2 * H1) && ((ScrollViewPad.ScrollY - H1 + .33333333f * H1) <= lowerLimit || (ScrollViewPad.ScrollY - H1 + .33333333f * H1) >= upperLimit)) ||
                            (ScrollViewPad.ScrollY >= 2 * H1 && ScrollViewPad.ScrollY <= 3 * H1 && ((ScrollViewPad.ScrollY - 2 * H1 + .66666666f * H1) <= lowerLimit || (ScrollViewPad.ScrollY - 2 * H1 + .66666666f * H1) >= upperLimit)))
                                            {
                                                // Post queues the smooth scroll on the view's
                                                // message queue, so it runs after the current touch
                                                // dispatch returns rather than inside it.
                                                ScrollViewPad.Post(() => ScrollViewPad.SmoothScrollBy(0, deltaY));

                                                break;
                                            }



                                        }

                                    }
                                    else if (historicalY > touchY)
                                    {
                                        // The finger moved up since the sample, so deltaY is
                                        // negative and ScrollY shrinks. Example: sample at 400,
                                        // touch at 350 gives −50. The band test and the queued
                                        // scroll match the downward case.
                                        int deltaY = Convert.ToInt32(touchY - historicalY);


                                        if (i == 0)
                                        {
                                            if ((ScrollViewPad.ScrollY == 0 && (ScrollViewPad.ScrollY <= lowerLimit || ScrollViewPad.ScrollY >= upperLimit)) ||
                            (ScrollViewPad.ScrollY < H1 && (ScrollViewPad.ScrollY <= lowerLimit || ScrollViewPad.ScrollY >= upperLimit)) ||
                            (ScrollViewPad.ScrollY >= 1 * H1 && ScrollViewPad.ScrollY < (2 * H1) && ((ScrollViewPad.ScrollY - H1 + .33333333f * H1) <= lowerLimit || (ScrollViewPad.ScrollY - H1 + .33333333f * H1) >= upperLimit)) ||
                            (ScrollViewPad.ScrollY >= 2 * H1 && ScrollViewPad.ScrollY <= 3 * H1 && ((ScrollViewPad.ScrollY - 2 * H1 + .66666666f * H1) <= lowerLimit || (ScrollViewPad.ScrollY - 2 * H1 + .66666666f * H1) >= upperLimit)))
                                            {
                                                ScrollViewPad.Post(() => ScrollViewPad.SmoothScrollBy(0, deltaY));
                                                break;

                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                else
                {
                    // Touches outside the strip are passed straight to ScrollViewPad, so ordinary
                    // swipes on the pad keep its normal scrolling.
                    ScrollViewPad.OnTouchEvent(e.Event);
                }
            }
            catch (Exception ex)
            {

            }


        }

        /// <summary>
        /// Keeps the tail of the expression text in view once it is taller than the view. The first
        /// overflow stores in lineCountTextExp how many lines to keep visible, and later changes
        /// scroll to (last line index − lineCountTextExp) × lineHeight. Exceptions, such as a
        /// Layout not built yet, are caught and dropped.
        /// </summary>
        private void TextViewExp_TextChanged(object sender, Android.Text.TextChangedEventArgs e)
        {
            try
            {


                // posY is the top pixel of the last laid-out line. Adding one lineHeight gives the
                // text's bottom, which is compared with the view height.
                int posY = ((TextView)sender).Layout.GetLineTop(((TextView)sender).Layout.LineCount - 1);
                int height = ((TextView)sender).Height;
                // This is the height of one line in pixels. All scroll offsets below are
                // multiples of it.
                int lineHeight = ((TextView)sender).LineHeight;


                // exclute lines below visiable height
                int diff = (posY + lineHeight) - height;

                // lc is the zero-based index of the last line, the base for the scroll targets
                // below.
                int lc = ((TextView)sender).Layout.LineCount - 1;

                int scrollY = ((TextView)sender).ScrollY;


                // On the first overflow, while nothing is scrolled and no count is stored, it
                // keeps LineCount − 2 lines visible and scrolls down one line. Example: lineHeight
                // 50, view height 120, 3 lines: diff = 100 + 50 − 120 = 30 > 0, so
                // lineCountTextExp becomes 1 and ScrollY 50. The later branches realign on each
                // change. With 5 lines, lc = 4 and the target is (4 − 1) × 50 = 150.
                if (diff > 0 && scrollY == 0 && lineCountTextExp == 0)
                {
                    // The value stays set after this, so the first branch never runs again while
                    // it is above zero.
                    lineCountTextExp = (((TextView)sender).Layout.LineCount) - 2;
                    ((TextView)sender).ScrollTo(0, lineHeight);
                }
                else if (diff > 0 && lineCountTextExp > 0 && scrollY != (lc - lineCountTextExp) * lineHeight)
                {
                    ((TextView)sender).ScrollTo(0, (lc - lineCountTextExp) * lineHeight);
                }
                else if (lineCountTextExp > 0 && (lineCountTextExp + scrollY / lineHeight) != lc)
                {
                    ((TextView)sender).ScrollTo(0, (lc - lineCountTextExp) * lineHeight);
                }



            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// Resizes the main display before its text changes. Width is estimated as character count
        /// × 0.75 × text size. The paint size shrinks in steps of × 0.8 while the text grows and
        /// grows by ÷ 0.8 while it shrinks. fontChangeTimes counts the steps below the base size,
        /// down to a floor of −3, which is 0.8³ ≈ 0.512 of the start size.
        /// </summary>
        private void TextViewMain_BeforeTextChanged(object sender, Android.Text.TextChangedEventArgs e)
        {
            try
            {
                // When the display holds only "|", its running animation is cleared before the new
                // text arrives.
                if (TextViewMain.Text.Equals("|"))
                {
                    TextViewMain.ClearAnimation();
                }
                var originalSize = TextViewMain.TextSize;
                // Each character is estimated at three quarters of the text size. For example,
                // size 80 gives 60 px per character.
                var originalItemWidth = originalSize * 0.75f;

                // AfterCount is the number of characters about to replace the changed range. When
                // the whole text is replaced, that is the new display length.
                var insertedCount = e.AfterCount;

                // The first estimate counts one character fewer. Example: 18 characters at size 80
                // gives 18 × 60 − 60 = 1020 px.
                float measuredWidth = insertedCount * originalItemWidth - originalItemWidth;



                float viewWidth = TextViewMain.Width;

                // Shrinks only when the estimate reaches the view width and more characters are
                // coming in than going out.
                if (measuredWidth >= viewWidth && e.AfterCount > e.BeforeCount)
                {
                    if (this.fontChangeTimes > -3)
                    {
                        float current = originalSize;

                        var itemWidth = current * 0.75f;

                        var measuredWidth2 = insertedCount * itemWidth;

                        if (LinTele.Visibility == ViewStates.Visible)
                        {
                            // Each pass cuts the size by 20% and measures all characters again.
                            // Example: width 1000, 18 characters, size 80. The first pass gives
                            // size 64, 18 × 48 = 864 < 1000, so the loop stops with
                            // fontChangeTimes one lower.
                            while (fontChangeTimes > -3 && measuredWidth2 >= viewWidth)
                            {
                                current *= 0.8f;

                                itemWidth = current * 0.75f;

                                measuredWidth2 = insertedCount * itemWidth;

                                // Sets the paint's size directly. TextView.TextSize reads back the
                                // paint size, so the next call starts from this reduced value.
                                TextViewMain.Paint.TextSize = current;

                                fontChangeTimes--;
                            }
                        }
                        else
                        {
                            while (fontChangeTimes > -3 && measuredWidth2 >= viewWidth)
                            {
                                current *= 0.8f;

                                itemWidth = current * 0.75f;

                                measuredWidth2 = insertedCount * itemWidth;

                                TextViewMain.Paint.TextSize = current;

                                fontChangeTimes--;
                            }
                        }

                    }
                }
                else if ((measuredWidth + (float)(2d * originalItemWidth)) < viewWidth && e.AfterCount < e.BeforeCount)
                {
                    // Grows again only after an earlier shrink. The branch above also requires
                    // that the text is losing characters and the estimate plus two characters fits
                    // the view.
                    if (this.fontChangeTimes < 0)
                    {
                        float current = originalSize;

                        var itemWidth = current * 0.75f;

                        var measuredWidth2 = insertedCount * itemWidth;

                        if (LinTele.Visibility == ViewStates.Visible)
                        {
                            // While LinTele is visible, growth stops at fontChangeTimes −1, one
                            // step below the base. Example: at −2 with size 64, 10 characters and
                            // width 1000, one pass gives 80 and −1, and the loop ends.
                            while (fontChangeTimes < -1 && measuredWidth2 < viewWidth)
                            {
                                current /= 0.8f;

                                itemWidth = current * 0.75f;

                                measuredWidth2 = insertedCount * itemWidth;

                                TextViewMain.Paint.TextSize = current;

                                fontChangeTimes++;
                            }
                        }
                        else
                        {
                            // While LinTele is hidden, growth can return fully to step 0. Each
                            // pass multiplies the size by 1.25 while the estimate stays under the
                            // width.
                            while (fontChangeTimes < 0 && measuredWidth2 < viewWidth)
                            {
                                current /= 0.8f;

                                itemWidth = current * 0.75f;

                                measuredWidth2 = insertedCount * itemWidth;

                                TextViewMain.Paint.TextSize = current;

                                fontChangeTimes++;

                            }
                        }

                    }
                }
            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// Opens or closes the side menu, then restores the clear key text. Exceptions are dropped.
        /// </summary>
        private void TextViewTrigram_Click(object sender, EventArgs e)
        {
            try
            {
                SlideSideMenu();

                CEBtnTextRestore();
            }
            catch (Exception ex)
            {

            }


        }

        /// <summary>
        /// Digit keys share one sequence: the press circle with flag false, vibration and sound as
        /// configApp sets, the key code to NumKeyPress, then CEBtnTextRestore. These handlers have
        /// no try block, so exceptions propagate to the caller.
        /// </summary>
        public void ZeroZeroBtn_Click(object sender, EventArgs e)
        {
            ShowRoundCircle(ZeroZeroBtn, false);

            SettingsUtil.VibrateOnOff(this, HomeActivity.configApp);

            SettingsUtil.SoundOnOff(this, HomeActivity.configApp, ZeroZeroBtn);

            // Enters two zeros with one press through the same NumKeyPress path as the single
            // digits.
            NumKeyPress(NumKeys.DOUBLEZERO);

            CEBtnTextRestore();
        }

        private void ZeroBtn_Click(object sender, EventArgs e)
        {
            ShowRoundCircle(ZeroBtn, false);

            SettingsUtil.VibrateOnOff(this, HomeActivity.configApp);

            SettingsUtil.SoundOnOff(this, HomeActivity.configApp, ZeroBtn);

            NumKeyPress(NumKeys.ZERO);

            CEBtnTextRestore();


        }

        private void NineBtn_Click(object sender, EventArgs e)
        {
            ShowRoundCircle(NineBtn, false);

            SettingsUtil.VibrateOnOff(this, HomeActivity.configApp);

            SettingsUtil.SoundOnOff(this, HomeActivity.configApp, NineBtn);

            NumKeyPress(NumKeys.NINE);
            CEBtnTextRestore();
        }

        private void EightBtn_Click(object sender, EventArgs e)
        {
            ShowRoundCircle(EightBtn, false);

            SettingsUtil.VibrateOnOff(this, HomeActivity.configApp);

            SettingsUtil.SoundOnOff(this, HomeActivity.configApp, EightBtn);

            NumKeyPress(NumKeys.EIGHT);
            CEBtnTextRestore();
        }

        private void SevenBtn_Click(object sender, EventArgs e)
        {
            ShowRoundCircle(SevenBtn, false);

            SettingsUtil.VibrateOnOff(this, HomeActivity.configApp);

            SettingsUtil.SoundOnOff(this, HomeActivity.configApp, SevenBtn);

            NumKeyPress(NumKeys.SEVEN);
            CEBtnTextRestore();
        }

        private void SixBtn_Click(object sender, EventArgs e)
        {
            ShowRoundCircle(SixBtn, false);

            SettingsUtil.VibrateOnOff(this, HomeActivity.configApp);

            SettingsUtil.SoundOnOff(this, HomeActivity.configApp, SixBtn);

            NumKeyPress(NumKeys.SIX);
            CEBtnTextRestore();
        }

        private void FiveBtn_Click(object sender, EventArgs e)
        {
            ShowRoundCircle(FiveBtn, false);

            SettingsUtil.VibrateOnOff(this, HomeActivity.configApp);

            SettingsUtil.SoundOnOff(this, HomeActivity.configApp, FiveBtn);

            NumKeyPress(NumKeys.FIVE);
            CEBtnTextRestore();
        }

        private void FourBtn_Click(object sender, EventArgs e)
        {
            ShowRoundCircle(FourBtn, false);

            SettingsUtil.VibrateOnOff(this, HomeActivity.configApp);

            SettingsUtil.SoundOnOff(this, HomeActivity.configApp, FourBtn);

            NumKeyPress(NumKeys.FOUR);
            CEBtnTextRestore();
        }

        private void ThreeBtn_Click(object sender, EventArgs e)
        {
            ShowRoundCircle(ThreeBtn, false);

            SettingsUtil.VibrateOnOff(this, HomeActivity.configApp);

            SettingsUtil.SoundOnOff(this, HomeActivity.configApp, ThreeBtn);

            NumKeyPress(NumKeys.THREE);
            CEBtnTextRestore();
        }

        private void TwoBtn_Click(object sender, EventArgs e)
        {
            ShowRoundCircle(TwoBtn, false);

            SettingsUtil.VibrateOnOff(this, HomeActivity.configApp);

            SettingsUtil.SoundOnOff(this, HomeActivity.configApp, TwoBtn);

            NumKeyPress(NumKeys.TWO);
            CEBtnTextRestore();
        }

        private void OneBtn_Click(object sender, EventArgs e)
        {
            ShowRoundCircle(OneBtn, false);

            // This handler sends the digit to NumKeyPress before the vibration and sound, the
            // reverse of the other digit keys.
            NumKeyPress(NumKeys.ONE);

            SettingsUtil.VibrateOnOff(this, HomeActivity.configApp);
            SettingsUtil.SoundOnOff(this, HomeActivity.configApp, OneBtn);
            CEBtnTextRestore();

        }

        /// <summary>
        /// Arithmetic operator keys run inside a try block and report failures through RaiseError.
        /// Add passes flag true to ShowRoundCircle.
        /// </summary>
        private void AddBtn_Click(object sender, EventArgs e)
        {
            try
            {
                ShowRoundCircle(AddBtn, true);

                SettingsUtil.VibrateOnOff(this, HomeActivity.configApp);

                SettingsUtil.SoundOnOff(this, HomeActivity.configApp, AddBtn);
                // The four arithmetic keys go through BasicOperatorKeyPress. Function keys use
                // FuncOperatorKeyPress or FuncOperator2KeyPress.
                BasicOperatorKeyPress(CurrentOperation.ADD);
                CEBtnTextRestore();
            }
            catch (Exception ex)
            {
                RaiseError(ex);
            }
        }

        private void MinusBtn_Click(object sender, EventArgs e)
        {
            try
            {
                ShowRoundCircle(MinusBtn, true);

                SettingsUtil.VibrateOnOff(this, HomeActivity.configApp);

                SettingsUtil.SoundOnOff(this, HomeActivity.configApp, MinusBtn);
                BasicOperatorKeyPress(CurrentOperation.MINUS);
                CEBtnTextRestore();
            }
            catch (Exception ex)
            {
                RaiseError(ex);
            }


        }

        private void MultBtn_Click(object sender, EventArgs e)
        {
            try
            {
                ShowRoundCircle(MultBtn, true);

                SettingsUtil.VibrateOnOff(this, HomeActivity.configApp);

                SettingsUtil.SoundOnOff(this, HomeActivity.configApp, MultBtn);
                BasicOperatorKeyPress(CurrentOperation.MULTIPLY);
                CEBtnTextRestore();
            }
            catch (Exception ex)
            {
                RaiseError(ex);
            }


        }

        private void DivBtn_Click(object sender, EventArgs e)
        {
            try
            {
                // Unlike the other three arithmetic keys, divide passes flag false to
                // ShowRoundCircle, the same value the digit keys use.
                ShowRoundCircle(DivBtn, false);

                SettingsUtil.VibrateOnOff(this, HomeActivity.configApp);

                SettingsUtil.SoundOnOff(this, HomeActivity.configApp, DivBtn);
                BasicOperatorKeyPress(CurrentOperation.DIVIDE);
                CEBtnTextRestore();
            }
            catch (Exception ex)
            {
                RaiseError(ex);
            }

        }

        /// <summary>
        /// Only draws the press circle and restores the clear key. No vibration, sound or key code
        /// is issued here.
        /// </summary>
        private void SumBtn_Click(object sender, EventArgs e)
        {
            try
            {
                ShowRoundCircle(SumBtn, true);

                CEBtnTextRestore();
            }
            catch (Exception ex)
            {
                RaiseError(ex);
            }


        }

        private void ExBtn_Click(object sender, EventArgs e)
        {
            try
            {
                ShowRoundCircle(ExBtn, true);

                SettingsUtil.VibrateOnOff(this, HomeActivity.configApp);

                SettingsUtil.SoundOnOff(this, HomeActivity.configApp, ExBtn);
                // E and TENX go through FuncOperator2KeyPress. Every other function key in this
                // group uses FuncOperatorKeyPress.
                FuncOperator2KeyPress(CurrentOperation.E);
                CEBtnTextRestore();
            }
            catch (Exception ex)
            {
                RaiseError(ex);
            }


        }

        private void TenxBtn_Click(object sender, EventArgs e)
        {
            try
            {
                ShowRoundCircle(TenxBtn, true);

                SettingsUtil.VibrateOnOff(this, HomeActivity.configApp);

                SettingsUtil.SoundOnOff(this, HomeActivity.configApp, TenxBtn);
                FuncOperator2KeyPress(CurrentOperation.TENX);
                CEBtnTextRestore();
            }
            catch (Exception ex)
            {
                RaiseError(ex);
            }


        }

        private void XyBtn_Click(object sender, EventArgs e)
        {
            try
            {
                ShowRoundCircle(XyBtn, true);

                SettingsUtil.VibrateOnOff(this, HomeActivity.configApp);

                SettingsUtil.SoundOnOff(this, HomeActivity.configApp, XyBtn);
                // From here on, each function key sends its own CurrentOperation code through
                // FuncOperatorKeyPress. Errors go to RaiseError.
                FuncOperatorKeyPress(CurrentOperation.Xy);
                CEBtnTextRestore();
            }
            catch (Exception ex)
            {
                RaiseError(ex);
            }

        }

        private void RTBtn_Click(object sender, EventArgs e)
        {
            try
            {

                ShowRoundCircle(RTBtn, true);

                SettingsUtil.VibrateOnOff(this, HomeActivity.configApp);

                SettingsUtil.SoundOnOff(this, HomeActivity.configApp, RTBtn);
                FuncOperatorKeyPress(CurrentOperation.ROOT);
                CEBtnTextRestore();
            }
            catch (Exception ex)
            {
                RaiseError(ex);
            }
        }

        private void SqBtn_Click(object sender, EventArgs e)
        {
            try
            {
                ShowRoundCircle(SqBtn, true);

                SettingsUtil.VibrateOnOff(this, HomeActivity.configApp);

                SettingsUtil.SoundOnOff(this, HomeActivity.configApp, SqBtn);
                FuncOperatorKeyPress(CurrentOperation.Sqr);
                CEBtnTextRestore();
            }
            catch (Exception ex)
            {
                RaiseError(ex);
            }


        }

        private void CubeBtn_Click(object sender, EventArgs e)
        {
            try
            {
                ShowRoundCircle(CubeBtn, true);

                SettingsUtil.VibrateOnOff(this, HomeActivity.configApp);

                SettingsUtil.SoundOnOff(this, HomeActivity.configApp, CubeBtn);
                FuncOperatorKeyPress(CurrentOperation.CUBE);
                CEBtnTextRestore();
            }
            catch (Exception ex)
            {
                RaiseError(ex);
            }


        }

        private void SqrtBtn_Click(object sender, EventArgs e)
        {
            try
            {
                ShowRoundCircle(SqrtBtn, true);

                SettingsUtil.VibrateOnOff(this, HomeActivity.configApp);

                SettingsUtil.SoundOnOff(this, HomeActivity.configApp, SqrtBtn);
                FuncOperatorKeyPress(CurrentOperation.Sqrt);
                CEBtnTextRestore();
            }
            catch (Exception ex)
            {
                RaiseError(ex);
            }
        }

        private void CubeRtBtn_Click(object sender, EventArgs e)
        {
            try
            {
                ShowRoundCircle(CubeRtBtn, true);

                SettingsUtil.VibrateOnOff(this, HomeActivity.configApp);

                SettingsUtil.SoundOnOff(this, HomeActivity.configApp, CubeRtBtn);
                FuncOperatorKeyPress(CurrentOperation.CUBERT);
                CEBtnTextRestore();
            }
            catch (Exception ex)
            {
                RaiseError(ex);
            }


        }

        private void LogBtn_Click(object sender, EventArgs e)
        {
            try
            {
                ShowRoundCircle(LogBtn, true);

                SettingsUtil.VibrateOnOff(this, HomeActivity.configApp);

                SettingsUtil.SoundOnOff(this, HomeActivity.configApp, LogBtn);
                FuncOperatorKeyPress(CurrentOperation.Lg);
                CEBtnTextRestore();
            }
            catch (Exception ex)
            {
                RaiseError(ex);
            }


        }

        private void LnBtn_Click(object sender, EventArgs e)
        {
            try
            {
                ShowRoundCircle(LnBtn, true);

                SettingsUtil.VibrateOnOff(this, HomeActivity.configApp);

                SettingsUtil.SoundOnOff(this, HomeActivity.configApp, LnBtn);
                FuncOperatorKeyPress(CurrentOperation.Ln);
                CEBtnTextRestore();
            }
            catch (Exception ex)
            {
                RaiseError(ex);
            }

        }

        private void TanInvBtn_Click(object sender, EventArgs e)
        {
            try
            {
                ShowRoundCircle(TanInvBtn, true);

                SettingsUtil.VibrateOnOff(this, HomeActivity.configApp);

                SettingsUtil.SoundOnOff(this, HomeActivity.configApp, TanInvBtn);
                FuncOperatorKeyPress(CurrentOperation.ATAN);
                CEBtnTextRestore();
            }
            catch (Exception ex)
            {
                RaiseError(ex);
            }



        }

        private void CosInvBtn_Click(object sender, EventArgs e)
        {
            try
            {
                ShowRoundCircle(CosInvBtn, true);

                SettingsUtil.VibrateOnOff(this, HomeActivity.configApp);

                SettingsUtil.SoundOnOff(this, HomeActivity.configApp, CosInvBtn);
                FuncOperatorKeyPress(CurrentOperation.ACOS);
                CEBtnTextRestore();
            }
            catch (Exception ex)
            {
                RaiseError(ex);
            }


        }

        private void SinInvBtn_Click(object sender, EventArgs e)
        {
            try
            {
                ShowRoundCircle(SinInvBtn, true);

                SettingsUtil.VibrateOnOff(this, HomeActivity.configApp);

                SettingsUtil.SoundOnOff(this, HomeActivity.configApp, SinInvBtn);
                FuncOperatorKeyPress(CurrentOperation.ASIN);
                CEBtnTextRestore();
            }
            catch (Exception ex)
            {
                RaiseError(ex);
            }

        }

        private void TanBtn_Click(object sender, EventArgs e)
        {
            try
            {
                ShowRoundCircle(TanBtn, true);

                SettingsUtil.VibrateOnOff(this, HomeActivity.configApp);

                SettingsUtil.SoundOnOff(this, HomeActivity.configApp, TanBtn);
                FuncOperatorKeyPress(CurrentOperation.TAN);
                CEBtnTextRestore();

            }
            catch (Exception ex)
            {
                RaiseError(ex);
            }
        }

        private void CosBtn_Click(object sender, EventArgs e)
        {
            try
            {
                ShowRoundCircle(CosBtn, true);

                SettingsUtil.VibrateOnOff(this, HomeActivity.configApp);

                SettingsUtil.SoundOnOff(this, HomeActivity.configApp, CosBtn);
                FuncOperatorKeyPress(CurrentOperation.COS);
                CEBtnTextRestore();
            }
            catch (Exception ex)
            {
                RaiseError(ex);
            }


        }

        private void SinBtn_Click(object sender, EventArgs e)
        {
            try
            {
                ShowRoundCircle(SinBtn, true);

                SettingsUtil.VibrateOnOff(this, HomeActivity.configApp);

                SettingsUtil.SoundOnOff(this, HomeActivity.configApp, SinBtn);
                FuncOperatorKeyPress(CurrentOperation.SIN);
                CEBtnTextRestore();
            }
            catch (Exception ex)
            {
                RaiseError(ex);
            }


        }

        private void FactBtn_Click(object sender, EventArgs e)
        {
            try
            {
                ShowRoundCircle(FactBtn, true);

                SettingsUtil.VibrateOnOff(this, HomeActivity.configApp);

                SettingsUtil.SoundOnOff(this, HomeActivity.configApp, FactBtn);
                FuncOperatorKeyPress(CurrentOperation.FACT);
                CEBtnTextRestore();
            }
            catch (Exception ex)
            {
                RaiseError(ex);
            }


        }

        private void PercentBtn_Click(object sender, EventArgs e)
        {
            try
            {
                // Percent passes flag false to ShowRoundCircle, like divide and the digit keys.
                ShowRoundCircle(PercentBtn, false);

                SettingsUtil.VibrateOnOff(this, HomeActivity.configApp);

                SettingsUtil.SoundOnOff(this, HomeActivity.configApp, PercentBtn);
                FuncOperatorKeyPress(CurrentOperation.Per);
                CEBtnTextRestore();
            }
            catch (Exception ex)
            {
                RaiseError(ex);
            }


        }

        private void InvBtn_Click(object sender, EventArgs e)
        {
            try
            {
                ShowRoundCircle(InvBtn, true);

                SettingsUtil.VibrateOnOff(this, HomeActivity.configApp);

                SettingsUtil.SoundOnOff(this, HomeActivity.configApp, InvBtn);
                FuncOperatorKeyPress(CurrentOperation.Recpro);
                CEBtnTextRestore();
            }
            catch (Exception ex)
            {
                RaiseError(ex);
            }


        }

        private void VarIBtn_Click(object sender, EventArgs e)
        {
            try
            {
                // Only draws the press circle and restores the clear key. Any exception is dropped
                // without a report.
                ShowRoundCircle(VarIBtn, true); 
                CEBtnTextRestore();
            }
            catch (Exception ex)
            {

            }

            
        }

        private void DegBtn_Click(object sender, EventArgs e)
        {
            try
            {
                ShowRoundCircle(DegBtn, true);

                SettingsUtil.VibrateOnOff(this, HomeActivity.configApp);

                SettingsUtil.SoundOnOff(this, HomeActivity.configApp, DegBtn);
                CEBtnTextRestore();
                // Toggles between degrees and radians. TextViewDeg shows the new mode, and DegBtn
                // shows the mode one more press would switch back to. Example: in Deg, a press
                // sets TrigMode to Rad, TextViewDeg to "RAD" and the button to "DEG". Errors here
                // go to RaiseErrorOther, not RaiseError.
                if (TrigMode == EnumTrigModes.Deg)
                {
                    TextViewDeg.Text = EnumTrigModes.Rad.ToString().ToUpper();
                    DegBtn.Text = EnumTrigModes.Deg.ToString().ToUpper();
                    TrigMode = EnumTrigModes.Rad;
                }
                else if (TrigMode == EnumTrigModes.Rad)
                {
                    TextViewDeg.Text = EnumTrigModes.Deg.ToString().ToUpper();
                    DegBtn.Text = EnumTrigModes.Rad.ToString().ToUpper();
                    TrigMode = EnumTrigModes.Deg;
                }

            }
            catch (Exception ex)
            {
                RaiseErrorOther(ex);
            }


        }

        private void OpenBracketBtn_Click(object sender, EventArgs e)
        {
            try
            {
                // The bracket keys use ShowTopButtonRipple rather than the round press circle.
                ShowTopButtonRipple(OpenBracketBtn);

                SettingsUtil.VibrateOnOff(this, HomeActivity.configApp);

                SettingsUtil.SoundOnOff(this, HomeActivity.configApp, OpenBracketBtn);
                CEBtnTextRestore();

                string value = TextViewMain.Text;
                value = CheckDecimalCompleteOrNegativeValueBracketsOrPowerValue(value);

                // Characters are matched against operation codes: an enum's GetHashCode is its
                // underlying value, and cast to char it gives the symbol written into the
                // expression. In the test below, && binds tighter than ||, so a trailing closing
                // bracket refuses the "(" whatever the digit checks return.
                if (StandardExpression.ToString().Length > 0)
                {
                    // A "(" directly after a number or a closing bracket is refused.
                    if (Char.IsDigit(StandardExpression.ToString()[StandardExpression.Length() - 1]) && !(StandardExpression.ToString()[StandardExpression.Length() - 1].Equals((char)CurrentOperation.Per.GetHashCode())) &&
                        !StandardExpression.ToString()[StandardExpression.Length() - 1].Equals((char)CurrentOperation.FACT.GetHashCode()) || IsLastClosingBracket(StandardExpression))
                    {
                        RaiseError(new ExceptionInvalidOperation("invalid operation"));
                        return;
                    }

                    // A "(" is accepted only while ComputedVal is true. Otherwise the press is
                    // refused and the expression stays unchanged.
                    if (ComputedVal)
                    {
                        StandardExpression = SpannableStringUtil.AddToSpannableString(StandardExpression, new SpannableString(((char)CurrentOperation.BRACKETOPEN.GetHashCode()).ToString()));
                    }
                    else
                    {
                        RaiseError(new ExceptionInvalidOperation("invalid operation"));
                        return;
                    }

                    // Setting the text as Spannable keeps the spans carried by StandardExpression.
                    TextViewExp.SetText(StandardExpression, BufferType.Spannable);

                    // PresentOp is set first because ArithmeticOp then processes the bracket just
                    // appended.
                    PresentOp = CurrentOperation.BRACKETOPEN;
                    ArithmeticOp(PresentOp);
                }
                else
                {
                    // With an empty expression, the same ComputedVal rule decides whether "(" may
                    // start it.
                    if (ComputedVal)
                    {
                        StandardExpression = SpannableStringUtil.AddToSpannableString(StandardExpression, new SpannableString(((char)CurrentOperation.BRACKETOPEN.GetHashCode()).ToString()));
                        TextViewExp.SetText(StandardExpression, BufferType.Spannable);

                        PresentOp = CurrentOperation.BRACKETOPEN;
                        ArithmeticOp(PresentOp);

                    }
                    else
                    {
                        RaiseError(new ExceptionInvalidOperation("invalid operation"));
                        return;
                    }
                }
            }
            catch (Exception ex)
            {

                RaiseError(ex);
            }

        }

        private void CloseBracketBtn_Click(object sender, EventArgs e)
        {
            try
            {


                ShowTopButtonRipple(CloseBracketBtn);

                SettingsUtil.VibrateOnOff(this, HomeActivity.configApp);

                SettingsUtil.SoundOnOff(this, HomeActivity.configApp, CloseBracketBtn);
                CEBtnTextRestore();


                // Checked before this press changes anything: whether
                // CalculationUtil.EmptySquareIndex finds an index of zero or more in the current
                // expression.
                bool isWPrev = CalculationUtil.EmptySquareIndex(StandardExpression) >= 0;

                string value = TextViewMain.Text;
                // value is the display text passed through
                // CheckDecimalCompleteOrNegativeValueBracketsOrPowerValue. It is written into the
                // expression only in the branches below that append it.
                value = CheckDecimalCompleteOrNegativeValueBracketsOrPowerValue(value);


                if (StandardExpression.ToString().Length > 0)
                {
                    // When ComputedVal is true, only ")" is appended, and it is refused right
                    // after an opening bracket.
                    if (ComputedVal)
                    {
                        if (IsLastOpeningBracket(StandardExpression))
                        {
                            RaiseError(new ExceptionInvalidOperation("invalid operation"));
                            return;
                        }

                        StandardExpression = SpannableStringUtil.AddToSpannableString(StandardExpression, new SpannableString(((char)CurrentOperation.BRACKETCLOSE.GetHashCode()).ToString()));
                    }
                    else
                    {
                        if (IsLastOpeningBracket(StandardExpression))
                        {
                            // When ComputedVal is false, a ")" right after "(" takes the displayed
                            // value inside it. Example: expression "2×(" with display 5 becomes
                            // "2×(5)".
                            StandardExpression = SpannableStringUtil.AddToSpannableString(StandardExpression, new SpannableString(value + ((char)CurrentOperation.BRACKETCLOSE.GetHashCode()).ToString()));

                        }
                        else if (isWPrev)
                        {
                            // If that index was found, only ")" is appended and the displayed
                            // value is left out.
                            StandardExpression = SpannableStringUtil.AddToSpannableString(StandardExpression, new SpannableString(((char)CurrentOperation.BRACKETCLOSE.GetHashCode()).ToString()));
                        }
                        else
                        {
                            // Otherwise the displayed value and ")" are appended together, closing
                            // the open group with the number being typed.
                            StandardExpression = SpannableStringUtil.AddToSpannableString(StandardExpression, new SpannableString(value + ((char)CurrentOperation.BRACKETCLOSE.GetHashCode()).ToString()));
                        }


                    }
                }
                else
                {
                    // With an empty expression there is nothing to close, so the press is refused
                    // before TextViewExp or PresentOp change.
                    RaiseError(new ExceptionInvalidOperation("invalid operation"));
                    return;
                }

                TextViewExp.SetText(StandardExpression, BufferType.Spannable);

                // As with "(", PresentOp is set before ArithmeticOp so that it handles the ")"
                // just appended.
                PresentOp = CurrentOperation.BRACKETCLOSE;
                ArithmeticOp(PresentOp);
            }
            catch (Exception ex)
            {
                RaiseError(ex);
            }





        }
        #endregion
    }
}
