/*
 * Handles the ends of the display animations and the delete key. When the set or translate
 * animation on the main display ends, the display is reset to "|" and the blink animation is
 * posted to start 100 ms later. When the telescope animation ends, the history text is trimmed
 * after its equal marker, and the main text size is restored if that panel is hidden. The delete
 * handler removes the last character of an uncomputed entry, falling back to "0". Every handler
 * swallows its exceptions.
 */
using System;
using Android.App;
using Android.Content.PM;
using Android.Content.Res;
using Android.OS;
using Android.Util;
using Android.Views;
using Android.Views.Animations;
using Android.Widget;

namespace CalNew
    {
    public partial class MainActivity : Activity
        {
        private void AnimSet2_AnimationEnd(object sender, Animation.AnimationEndEventArgs e)
            {
            try {
                TextViewTele.Animation = null;

                // Text will be "1234.5 + =1234.5" Animation done, remove "=1234.5" Sohuld be like "1234.5 + ="
                string strTele = TextViewTele.Text;
                int nIndex = strTele.IndexOf(HISTORYEQUAL);
                // Keeps the text up to and including the first HISTORYEQUAL and drops everything
                // after it.
                TextViewTele.Text = strTele.Substring(0, nIndex + HISTORYEQUAL.Length);

                // Orientation change not possible when telescope shown.
                // Reset when OK pressed
                if (LinTele.Visibility == ViewStates.Invisible) {
                    // The size is rebuilt from textsize times mainFactor, and fontChangeTimes is
                    // cleared so font changes count from zero again.
                    TextViewMain.SetTextSize(ComplexUnitType.Sp, textsize * mainFactor);
                    fontChangeTimes = 0;
                    }
                }
            catch (Exception ex) {
                }
            }

        private void AnimSet_AnimationEnd(object sender, Animation.AnimationEndEventArgs e)
            {
            try {
                TextViewMain.Text = "|";
                TextViewMain.Animation = null;

                // The blink is posted to the current thread's message queue and starts 100 ms
                // after this callback returns, not inside it.
                Handler handler = new Handler();
                handler.PostDelayed(() =>
                {
                    TextViewMain.StartAnimation(blink);
                }, 100);
                }
            catch (Exception ex) {
                }
            }
        public void SetBlinkText(TextView txt)
            {
            // The animation starts only if none is attached, so repeated calls never restart a
            // running one.
            if (txt.Animation == null) {
                txt.StartAnimation(blink);
                }
            }

        public void SetTranslateText(TextView txt)
            {
            if (txt.Animation == null) {
                txt.StartAnimation(translate);
                }
            }

        private void Translate_AnimationEnd(object sender, Animation.AnimationEndEventArgs e)
            {
            try {
                // The reset runs only if the ending animation reports HasEnded.
                if (e.Animation.HasEnded) {
                    TextViewMain.Text = "|";
                    TextViewMain.Animation = null;

                    Handler handler = new Handler();
                    handler.PostDelayed(() =>
                    {
                        TextViewMain.StartAnimation(blink);
                    }, 100);
                    }
                }
            catch (Exception ex) {
                }
            }

        private void DelBtn_Click(object sender, EventArgs e)
            {

            try {
                // Ripple, vibration and sound feedback run before any edit, even when nothing is
                // deleted.
                ShowTopButtonRipple(DelBtn);

                SettingsUtil.VibrateOnOff(this, HomeActivity.configApp);
                SettingsUtil.SoundOnOff(this, HomeActivity.configApp, DelBtn);

                CEBtnTextRestore();

                // A computed result is never trimmed; only an entry being typed is edited.
                if (ComputedVal == false) {
                    string del = TextViewMain.Text.Substring(0,
                        (TextViewMain.Text.Length - 1));
                    // Deleting the only character, or the only digit of a negative number, falls
                    // back to "0" and resets the digit count for the current operand.
                    if (del.Length == 0) {
                        TextViewMain.Text = "0";
                        DigitsAddedCurrentOp = 0;
                        }
                    else if (del.Length == 1 && Convert.ToDecimal(TextViewMain.Text) < 0) {
                        TextViewMain.Text = "0";
                        DigitsAddedCurrentOp = 0;
                        }
                    else
                        TextViewMain.Text = del;
                    }
                }
            catch (Exception ex) {
                }
            }
        }
    }
