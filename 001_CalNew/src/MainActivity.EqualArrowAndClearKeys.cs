/*
 * Handles the equals, up and down arrow, sign, decimal and clear keys of the calculator screen,
 * all working on state shared across the partial MainActivity class. Equals closes the typed
 * expression, evaluates it through CalculationUtil, shows the formatted result and adds a history
 * item. The arrow keys walk the worksheet entries dictionary with a 1-based currentIndex and keep
 * the CF, dataX and dataY counters in step; stepping down past a last cash flow or data entry
 * appends a new empty entry. The sign and decimal keys edit the number in TextViewMain under a
 * length guard. The clear key moves through three stages counted in CECAC: clearing the current
 * entry, then clearing the expression and rebuilding the active worksheet, then resetting every
 * calculator and the entries.
 */
using Android.App;
using Android.Widget;
using Android.Content.PM;
using System;
using Android.Text;
using Android.Graphics;
using Android.Media;
using Android.Content;
using System.Collections.Generic;
using Android.Views;
using Android.Views.Animations;
using VelbeVel;
using System.Linq;

namespace CalNew
{
    public partial class MainActivity : Activity
    {
        #region Click Clix Methods

        /// <summary>
        /// Evaluates the pending expression. Both try blocks send any exception to RaiseError, so
        /// the history item is added only when every step before it succeeds.
        /// </summary>
        private void EqualBtn_Click(object sender, EventArgs e)
        {
            try
            {
                ShowRoundCircle(EqualBtn);
                SettingsUtil.VibrateOnOff(this, HomeActivity.configApp);
                SettingsUtil.SoundOnOff(this, HomeActivity.configApp, EqualBtn);
                CEBtnTextRestore();
                try
                {
                    // An empty expression makes the key do nothing beyond its feedback, with no
                    // error raised.
                    if (StandardExpression.Length() > 0)
                    {
                        // The brackets are checked before the expression or any state is touched,
                        // so an unbalanced entry leaves everything as it was and only raises the
                        // invalid operation error.
                        if (CalculationUtil.ValidateBrackets(StandardExpression))                                             // very important
                        {
                            decimal result;
                            HistoryItem item = new HistoryItem();
                            // While ComputedVal is false, the number on screen was typed and is
                            // not yet in the expression. It is appended only when digits were
                            // entered after an add, minus, multiply or divide; otherwise an empty
                            // span is appended and the expression is unchanged. Example:
                            // expression "5+" with "6" typed becomes "5+6".
                            if (ComputedVal == false)                       // take into consideration the history
                            {
                                string mainTextStatement = TextViewMain.Text;
                                mainTextStatement = CheckDecimalCompleteOrNegativeValueBracketsOrPowerValue(mainTextStatement);
                                StandardExpression = SpannableStringUtil.AddToSpannableString(StandardExpression, new SpannableString(DigitsAddedCurrentOp > 0 && (LastOp == CurrentOperation.ADD || LastOp == CurrentOperation.MINUS || LastOp == CurrentOperation.MULTIPLY || LastOp == CurrentOperation.DIVIDE) ? new SpannableString(mainTextStatement) : new SpannableString(string.Empty)));
                                TextViewExp.SetText(StandardExpression, TextView.BufferType.Spannable);
                            }
                            // ArithmeticOp runs with EQUAL before evaluation, so its handling of
                            // the equals operation happens before the text is evaluated.
                            PresentOp = CurrentOperation.EQUAL;                                                 // EqualBtn sign is pressed.
                            ArithmeticOp(PresentOp);                                                       //excute the current operation
                            // The history item takes the expression, its text and its span indexes
                            // before AdditionalOpExceptionHandler and ReStandardExpression change
                            // anything. History therefore keeps the expression as it was on
                            // screen.
                            item.Date = DateTime.Now;                                                       // take date for the history
                            item.Spanstatement = StandardExpression;
                            item.Statement = StandardExpression.ToString();
                            item.Indexes = HistoryItem.GetSpannableIndexes(StandardExpression);
                            // StandardExpression itself is replaced here. If evaluation then
                            // fails, it keeps the handler's rewrite and no history item is added.
                            StandardExpression = AdditionalOpExceptionHandler(StandardExpression);          // deal with additional operator exception ex :- 5+ 6 * ¹ / - --> 2 then we need to add * - --> 1 they didn't take it into consideration.
                            string ExpressionContainer = CalculationUtil.ReStandardExpression(StandardExpression);      // we  are using a temp Exprsssion in order not to modify the standard Expression container, we just pass it the ReStandard expression, cause we need that in order to have a validation text for easy evaluation
                            // TrigMode is passed through so that trigonometric parts of the
                            // expression are evaluated in the current mode.
                            result = CalculationUtil.BracketEvaluate(ExpressionContainer,TrigMode);                        // so that all brackets placed are for a multiplication instruction
                            // The result grows from nothing to full size around the view's centre
                            // over 400 ms, after a 20 ms delay. RepeatCount is 0, so the Reverse
                            // repeat mode never takes effect.
                            scale = new ScaleAnimation(0.0f, 1.0f, 0.0f, 1.0f,Dimension.RelativeToSelf, 0.5f, Dimension.RelativeToSelf,0.5f);
                            scale.RepeatMode = RepeatMode.Reverse;
                            scale.Duration = 400;
                            scale.RepeatCount = 0;
                            scale.StartOffset = 20;
                            TextViewMain.StartAnimation(scale);
                            // The result string is formatted the same way for the screen and for
                            // the history answer, so the two always match.
                            TextViewMain.Text = SettingsUtil.ToDisplayableResultString(result.ToString(),HomeActivity.configApp);          // output result based on preferences (SettingsUtil.ToDisplayableResultString(result.ToString(),HomeActivity.configApp))
                            item.Answer = SettingsUtil.ToDisplayableResultString(result.ToString(), HomeActivity.configApp);
                            HomeActivity.calHistory.Add(item);
                            // Clearing the expression, LastSummation and LastOp, and setting
                            // NewCalculation, makes the next key start a fresh calculation rather
                            // than extend this one.
                            StandardExpression = new SpannableString(string.Empty);                        // clear out the Standard Expression
                            NewCalculation = true;                                                         // new calculation desision has to be made.
                            LastSummation = string.Empty;
                            LastOp = CurrentOperation.NULL;
                        }
                        else
                        {
                            // Reached when the brackets fail validation; the expression is left as
                            // it was.
                            RaiseError(new ExceptionInvalidOperation("invalid operation"));                        // exception for faulty entry.
                        }
                    }
                }
                catch (System.Exception ex)                                                                      // problem not due to user
                {
                    RaiseError(ex);
                }

            }
            catch (System.Exception ex)                                                                                       // general use exceptions
            {
                RaiseError(ex);
            }
        }

        /// <summary>
        /// Moves the worksheet one entry down and shows that entry's prompt and value. When already
        /// on the last entry, it may instead append a new empty cash flow or data entry.
        /// </summary>
        private void DownBtn_Click(object sender, EventArgs e)
        {
            try
            {
                ShowTopButtonRipple(DownBtn);
                SettingsUtil.VibrateOnOff(this, HomeActivity.configApp);
                SettingsUtil.SoundOnOff(this, HomeActivity.configApp, DownBtn);
                CEBtnTextRestore();
                // CopyTo needs room for every entry, so these fixed arrays hold at most 100
                // worksheet entries.
                string[] keys = new string[100];
                string[] vals = new string[100];
                if (entries.Count > 0)
                {
                    // A Dictionary enumerates Keys and Values in matching order, so keys[i] and
                    // vals[i] stay paired.
                    entries.Keys.CopyTo(keys, 0);
                    entries.Values.CopyTo(vals, 0);
                    // currentIndex is 1-based: keys[currentIndex - 1] is the entry on display.
                    // Example: with 3 entries and currentIndex 2, it becomes 3 and the third entry
                    // is shown; once it equals 3, the else branch runs instead.
                    if (currentIndex < entries.Count&&currentIndex >= 1) currentIndex += 1;        // the max index has not been reached yet
                    else                                                                        // index has reached the last value
                    {
                        // At the last entry, only a cash flow, x or y key makes the list grow; any
                        // other entry leaves the index and the display unchanged.
                        if (keys[currentIndex - 1].Contains(EnumFinFunctions.Cf.ToString().ToLower()))
                        {
                            // CF is read before the postfix increment. Example: with CF at 3, the
                            // prompt shows 3, the key "cf3" is recorded and CF becomes 4, one
                            // ahead of the new entry.
                            TextViewTele.Text = FinTeleTextStatements.Statements[EnumFinFunctions.Cf.ToString()] + CF.ToString() + HISTORYEQUAL;
                            InitializeFormulaCalc();
                            RecordEntry(EnumFinFunctions.Cf.ToString().ToLower() + CF++, string.Empty);
                            FinFunction = EnumFinFunctions.Cf;
                            return;
                        }
                        else if (keys[currentIndex - 1].Contains(char.ConvertFromUtf32(EnumFinFunctions.DataX.GetHashCode())))
                        {
                            TextViewTele.Text = FinTeleTextStatements.Statements[EnumFinFunctions.DataY.GetHashCode().ToString()] + dataY.ToString() + HISTORYEQUAL;
                            InitializeFormulaCalc();
                            RecordEntry(char.ConvertFromUtf32(EnumFinFunctions.DataY.GetHashCode()) + dataY++, string.Empty);
                            FinFunction = EnumFinFunctions.DataY;
                            return;
                        }
                        else if (keys[currentIndex - 1].Contains(char.ConvertFromUtf32(EnumFinFunctions.DataY.GetHashCode())))
                        {
                            TextViewTele.Text = FinTeleTextStatements.Statements[EnumFinFunctions.DataX.GetHashCode().ToString()] + dataX.ToString() + HISTORYEQUAL;
                            InitializeFormulaCalc();
                            RecordEntry(char.ConvertFromUtf32(EnumFinFunctions.DataX.GetHashCode()) + dataX++, string.Empty);
                            FinFunction = EnumFinFunctions.DataX;
                            return;
                        }
                        return;
                    }
                    // the max value has not been reached yet.
                    if (keys[currentIndex - 1].Contains(EnumFinFunctions.Cf.ToString().ToLower()))
                    {
                        // Substring(2) drops the two-letter "cf" prefix and leaves the cash flow
                        // number; an empty value is shown as "0" on the main display.
                        TextViewTele.Text = FinTeleTextStatements.Statements[EnumFinFunctions.Cf.ToString()] + keys[currentIndex - 1].Substring(2) + HISTORYEQUAL + vals[currentIndex - 1];
                        ComputedVal = true;
                        TextViewMain.Text = vals[currentIndex - 1] == string.Empty ? "0" : SettingsUtil.ToDisplayableResultString(vals[currentIndex - 1],HomeActivity.configApp);
                        FinFunction = EnumFinFunctions.Cf;
                        // CF is kept one ahead of the cash flow on display, matching what
                        // UpBtn_Click undoes.
                        CF++;
                    }
                    else if (keys[currentIndex - 1].Contains(char.ConvertFromUtf32(EnumFinFunctions.DataX.GetHashCode())))
                    {
                        // Substring(1) drops the one-character x marker and leaves the pair
                        // number.
                        TextViewTele.Text = FinTeleTextStatements.Statements[EnumFinFunctions.DataX.GetHashCode().ToString()] + keys[currentIndex - 1].Substring(1) + HISTORYEQUAL + vals[currentIndex - 1];
                        ComputedVal = true;
                        TextViewMain.Text = vals[currentIndex - 1] == string.Empty ? "0" : SettingsUtil.ToDisplayableResultString(vals[currentIndex - 1],HomeActivity.configApp);
                        FinFunction = EnumFinFunctions.DataX;
                        dataX++;
                    }
                    else if (keys[currentIndex - 1].Contains(char.ConvertFromUtf32(EnumFinFunctions.DataY.GetHashCode())))
                    {
                        TextViewTele.Text = FinTeleTextStatements.Statements[EnumFinFunctions.DataY.GetHashCode().ToString()] + keys[currentIndex - 1].Substring(1) + HISTORYEQUAL + vals[currentIndex - 1];
                        ComputedVal = true;
                        TextViewMain.Text = vals[currentIndex - 1] == string.Empty ? "0" : SettingsUtil.ToDisplayableResultString(vals[currentIndex - 1],HomeActivity.configApp);
                        FinFunction = EnumFinFunctions.DataY;
                        // When both counters are 0, landing on a y entry raises both to 1;
                        // otherwise only dataY moves on.
                        if (dataY == 0 && dataX == 0)
                        {
                            dataY++;
                            dataX++;
                        }
                        else
                        {
                            dataY++;
                        }
                    }
                    else if (keys[currentIndex - 1].Equals(EnumFinFunctions.DeprDateOfPurchase.GetHashCode().ToString()))
                    {
                        // vals[currentIndex - 2] is the entry before the date of purchase. When it
                        // holds the DayConverting convention, the date is skipped: the entry after
                        // it is shown as DeprYearToCompute and currentIndex moves on one more.
                        if (vals[currentIndex - 2] == EnumDeprConvention.DayConverting.ToString())
                        {
                            // This relies on the convention, the date of purchase and the year to
                            // compute being recorded as consecutive entries. Example: with those
                            // at positions 4, 5 and 6, stepping down from 4 lands on 6.
                            TextViewTele.Text = FinTeleTextStatements.Statements[keys[currentIndex]] + HISTORYEQUAL + vals[currentIndex];
                        ComputedVal = true;
                        TextViewMain.Text = vals[currentIndex];
                        Showtooltip(FinTeleTextStatements.Descriptions[keys[currentIndex]]);
                            FinFunction = EnumFinFunctions.DeprYearToCompute;
                            currentIndex++;
                        }
                        else { 
                            // With any other convention, the date of purchase is shown as a normal
                            // entry.
                            TextViewTele.Text = FinTeleTextStatements.Statements[keys[currentIndex - 1]] + HISTORYEQUAL + vals[currentIndex - 1];
                            ComputedVal = true;
                            TextViewMain.Text = vals[currentIndex - 1];
                            Showtooltip(FinTeleTextStatements.Descriptions[keys[currentIndex - 1]]);
                            FinFunction = EnumFinFunctions.DeprDateOfPurchase;
                        }
                    }
                    // other FV worksheet functions.
                    else if (keys[currentIndex - 1].Equals(EnumFinFunctions.BondSDT.GetHashCode().ToString()) ||
                        keys[currentIndex - 1].Equals(EnumFinFunctions.BondRDT.GetHashCode().ToString()) ||
                        keys[currentIndex-1].Equals(EnumFinFunctions.BondCompoundType.GetHashCode().ToString()) ||
                         keys[currentIndex-1].Equals(EnumFinFunctions.BondPeriodType.GetHashCode().ToString()) ||
                         keys[currentIndex-1].Equals(EnumFinFunctions.DeprDateOfPurchase.GetHashCode().ToString()) ||
                         keys[currentIndex-1].Equals(EnumFinFunctions.DeprConv.GetHashCode().ToString()) ||
                        keys[currentIndex-1].Equals(EnumFinFunctions.DeprMethod.GetHashCode().ToString()))
                    {
                        // Dates, bond compounding and period types, and depreciation convention
                        // and method are shown as stored, without number formatting. The keys are
                        // enum values written as numbers, which Enum.Parse accepts, and
                        // FinFunction is set from them.
                        TextViewTele.Text = FinTeleTextStatements.Statements[keys[currentIndex - 1]]
                            + HISTORYEQUAL + vals[currentIndex - 1];
                        ComputedVal = true;
                        TextViewMain.Text = vals[currentIndex - 1];
                        Showtooltip(FinTeleTextStatements.Descriptions[keys[currentIndex - 1]]);
                        FinFunction = (EnumFinFunctions)System.Enum.Parse(FinFunction.GetType(), keys[currentIndex - 1]);
                    }
                    else
                    {
                        // Any other entry is numeric, so its value goes through the result
                        // formatting before it is shown.
                        TextViewTele.Text = FinTeleTextStatements.Statements[keys[currentIndex - 1]]
                            + HISTORYEQUAL + vals[currentIndex - 1];
                        ComputedVal = true;
                        TextViewMain.Text = SettingsUtil.ToDisplayableResultString(vals[currentIndex - 1],HomeActivity.configApp);
                        Showtooltip(FinTeleTextStatements.Descriptions[keys[currentIndex - 1]]);
                        FinFunction = (EnumFinFunctions)System.Enum.Parse(FinFunction.GetType(), keys[currentIndex - 1]);
                    }
                }
            }
            catch (System.Exception ex)
            {
                // Any failure here, such as a key missing from the statement tables, is reported
                // through RaiseErrorOther.
                RaiseErrorOther(ex);
            }
        }

        /// <summary>
        /// Moves the worksheet one entry up and shows it. The counters are stepped back so they
        /// stay consistent with DownBtn_Click.
        /// </summary>
        private void UpBtn_Click(object sender, EventArgs e)
        {
            try
            {
                ShowTopButtonRipple(UpBtn);
                SettingsUtil.VibrateOnOff(this, HomeActivity.configApp);
                SettingsUtil.SoundOnOff(this, HomeActivity.configApp, UpBtn);
                CEBtnTextRestore();
                string[] keys = new string[100];
                string[] vals = new string[100];
                if (entries.Count > 0)
                {
                    entries.Keys.CopyTo(keys, 0);
                    entries.Values.CopyTo(vals, 0);
                    // Example: with currentIndex 3 it becomes 2 and the second entry is shown; at
                    // 1 the key does nothing.
                    if (currentIndex <= entries.Count&&currentIndex >= 2) currentIndex -= 1;        // the index has not reached the first value yet
                    else return;                                                            // the index has reached the first value
                    if (keys[currentIndex - 1].Contains(EnumFinFunctions.Cf.ToString().ToLower()))
                    {
                        // Unlike the down key, an empty cash flow shows "0" on both the tele line
                        // and the main display.
                        TextViewTele.Text = FinTeleTextStatements.Statements[EnumFinFunctions.Cf.ToString()] + keys[currentIndex - 1].Substring(2) + HISTORYEQUAL + (vals[currentIndex - 1] == string.Empty ? "0" : vals[currentIndex - 1]);
                        ComputedVal = true;
                        TextViewMain.Text = vals[currentIndex - 1] == string.Empty ? "0" : SettingsUtil.ToDisplayableResultString(vals[currentIndex - 1],HomeActivity.configApp);
                        FinFunction = EnumFinFunctions.Cf;
                        // While stepping down, CF is kept one ahead of the cash flow on display, so
                        // stepping up takes it back by one. Example: from cf3 with CF at 4, cf2 is
                        // shown and CF becomes 3.
                        CF = CF - 1;        // setting the CF back, one ahead of the cash flow on display
                    }
                    else if (keys[currentIndex - 1].Contains(char.ConvertFromUtf32(EnumFinFunctions.DataX.GetHashCode())))
                    {
                        TextViewTele.Text = FinTeleTextStatements.Statements[EnumFinFunctions.DataX.GetHashCode().ToString()] + keys[currentIndex - 1].Substring(1) + HISTORYEQUAL + vals[currentIndex - 1];
                        ComputedVal = true;
                        TextViewMain.Text = vals[currentIndex - 1] == string.Empty ? "0" :SettingsUtil.ToDisplayableResultString(vals[currentIndex - 1],HomeActivity.configApp);
                        FinFunction = EnumFinFunctions.DataX;
                        // Stepping up from a y entry undoes the dataY++ that stepping down onto it
                        // made, so both counters stay one ahead of the entries shown.
                        dataY--;
                    }
                    else if (keys[currentIndex - 1].Contains(char.ConvertFromUtf32(EnumFinFunctions.DataY.GetHashCode())))
                    {
                        TextViewTele.Text = FinTeleTextStatements.Statements[EnumFinFunctions.DataY.GetHashCode().ToString()]+ keys[currentIndex - 1].Substring(1) + HISTORYEQUAL + vals[currentIndex - 1];
                        ComputedVal = true;
                        TextViewMain.Text = vals[currentIndex - 1] == string.Empty ? "0" : SettingsUtil.ToDisplayableResultString(vals[currentIndex - 1],HomeActivity.configApp);
                        FinFunction = EnumFinFunctions.DataY;
                        // Stepping onto a y entry from below takes dataX back one.
                        dataX--;
                    }
                    else if (keys[currentIndex].Equals(EnumFinFunctions.DeprYearToCompute.GetHashCode().ToString()))
                    {
                        // With the DayConverting convention the date was skipped, so the
                        // convention entry two places up is shown and currentIndex moves back
                        // again. Example: from position 6 it lands on 4.
                        if (vals[currentIndex - 2] == EnumDeprConvention.DayConverting.ToString())
                        {
                            TextViewTele.Text = FinTeleTextStatements.Statements[EnumFinFunctions.DeprConv.GetHashCode().ToString()] + HISTORYEQUAL + vals[currentIndex - 2];
                            ComputedVal = true;
                            TextViewMain.Text = vals[currentIndex - 2];
                            FinFunction = EnumFinFunctions.DeprConv;
                            currentIndex--;
                        }
                        else
                        {
                            // Otherwise the date of purchase directly above is shown.
                            TextViewTele.Text = FinTeleTextStatements.Statements[EnumFinFunctions.DeprDateOfPurchase.GetHashCode().ToString()] + HISTORYEQUAL + vals[currentIndex - 1];
                            ComputedVal = true;
                            TextViewMain.Text = vals[currentIndex-1];
                            FinFunction = EnumFinFunctions.DeprDateOfPurchase;
                        }
                    }
                    // other FV worksheet functions
                    else if (keys[currentIndex - 1].Equals(EnumFinFunctions.BondSDT.GetHashCode().ToString()) ||
                        keys[currentIndex - 1].Equals(EnumFinFunctions.BondRDT.GetHashCode().ToString()) ||
                        keys[currentIndex-1].Equals(EnumFinFunctions.BondCompoundType.GetHashCode().ToString()) ||
                         keys[currentIndex-1].Equals(EnumFinFunctions.BondPeriodType.GetHashCode().ToString()) ||
                         keys[currentIndex-1].Equals(EnumFinFunctions.DeprDateOfPurchase.GetHashCode().ToString()) ||
                         keys[currentIndex-1].Equals(EnumFinFunctions.DeprConv.GetHashCode().ToString())||
                        keys[currentIndex-1].Equals(EnumFinFunctions.DeprMethod.GetHashCode().ToString()))
                    {
                        // Same raw display as the down key for dates, types, convention and
                        // method.
                        TextViewTele.Text = FinTeleTextStatements.Statements[keys[currentIndex - 1]]
                            + HISTORYEQUAL + vals[currentIndex - 1];
                        ComputedVal = true;
                        TextViewMain.Text = vals[currentIndex - 1];
                        Showtooltip(FinTeleTextStatements.Descriptions[keys[currentIndex - 1]]);
                        FinFunction = (EnumFinFunctions)System.Enum.Parse(FinFunction.GetType(), keys[currentIndex - 1]);
                    }
                    else
                    {
                        // Numeric entries are shown with the result formatting.
                        TextViewTele.Text = FinTeleTextStatements.Statements[keys[currentIndex - 1]]
                            + HISTORYEQUAL + vals[currentIndex - 1];
                        ComputedVal = true;
                        TextViewMain.Text = SettingsUtil.ToDisplayableResultString(vals[currentIndex - 1],HomeActivity.configApp);
                        Showtooltip(FinTeleTextStatements.Descriptions[keys[currentIndex - 1]]);
                        FinFunction = (EnumFinFunctions)System.Enum.Parse(FinFunction.GetType(), keys[currentIndex - 1]);
                    }
                }
            }
            catch (System.Exception ex)
            {
                RaiseErrorOther(ex);
            }
        }
        /// <summary>
        /// Toggles the sign of the number being typed, or starts a new operand with a lone minus.
        /// </summary>
        private void SignBtn_Click(object sender, EventArgs e)
        {
            try
            {
                // Sign changes are refused while a typed number already has 16 or more characters,
                // unless a computed value is on screen or the last operation is Xy. After ROOT
                // they are always allowed.
                if (!((TextViewMain.Text.Length >= 16) && ComputedVal == false && LastOp != CurrentOperation.Xy) || LastOp == CurrentOperation.ROOT)
                {
                    ShowRoundCircle(SignBtn,false);
                    SettingsUtil.VibrateOnOff(this, HomeActivity.configApp);
                    SettingsUtil.SoundOnOff(this, HomeActivity.configApp, SignBtn);
                    CEBtnTextRestore();
                    // If an operation is pending and no digit has been typed yet, the display
                    // becomes just "-", which counts as a typed character. Otherwise the minus is
                    // toggled; removal drops the first character, so it relies on the minus being
                    // the leading one.
                    if (CurrSumOpp != CurrentOperation.NULL && DigitsAddedCurrentOp == 0)           // negative sign has not been added
                    {
                        TextViewMain.Text = "-";
                        ++DigitsAddedCurrentOp;
                    }
                    else if (!TextViewMain.Text.Contains("-")) TextViewMain.Text = "-" + TextViewMain.Text;                    // concatenate "-" sign
                    else if (TextViewMain.Text.Contains("-")) TextViewMain.Text = TextViewMain.Text.Substring(1);           // removed "-" sign
                }
            }
            catch (System.Exception ex)
            {
                RaiseErrorOther(ex);
            }
        }

        /// <summary>
        /// Adds a decimal point to the number being typed, within the same 16-character guard as
        /// the sign key.
        /// </summary>
        private void DecBtn_Click(object sender, EventArgs e)
        {
            try
            {
                if (!((TextViewMain.Text.Length >= 16) && ComputedVal == false && LastOp != CurrentOperation.Xy) || LastOp == CurrentOperation.ROOT)
                {
                    ShowRoundCircle(DecBtn,false);
                    SettingsUtil.VibrateOnOff(this, HomeActivity.configApp);
                    SettingsUtil.SoundOnOff(this, HomeActivity.configApp, DecBtn);
                    CEBtnTextRestore();
                    // The width test takes the character count times the text size, compared
                    // against 2.4 times the view width converted by ConfigurationUtil. It only
                    // blocks the point once the font has been changed three steps in either
                    // direction and digits have been typed.
                    float viewWidthDP = ConfigurationUtil.GetTextSizeInDP(this, Convert.ToSingle(TextViewMain.Width));
                    float mDigitTextSize = TextViewMain.TextSize;
                    float textWidth = TextViewMain.Text.Length * mDigitTextSize;  // max characters in TextViewMain should be 2.3, due to width constrain we only consider 2.4 to be safe
                    if ((fontChangeTimes == 3 || fontChangeTimes == -3) && textWidth >= (viewWidthDP * 2.4f) && DigitsAddedCurrentOp != 0)
                    {
                        // max digits reached, the decimal point is ignored
                    }
                    else
                    {
                        // Bond settlement and redemption dates and the depreciation purchase date
                        // are typed with several points as separators, so a point is always
                        // appended here, even if one is already present.
                        if(FinFunction==EnumFinFunctions.BondSDT|| FinFunction == EnumFinFunctions.BondRDT|| FinFunction == EnumFinFunctions.DeprDateOfPurchase)
                        {
                            ++DigitsAddedCurrentOp;
                            TextViewMain.Text = TextViewMain.Text + ".";
                        }
                        else
                        if (DigitsAddedCurrentOp == 0 || ComputedVal == true)
                        {
                            // For a new number, or when a computed value is on display, typing
                            // starts from "0.", and the display becomes an entry being typed.
                            TextViewMain.Text = "0" + ".";
                            ++DigitsAddedCurrentOp;
                            ComputedVal = false;
                        }
                        else if (!TextViewMain.Text.Contains(".")) TextViewMain.Text = TextViewMain.Text + ".";
                    }
                }
            }
            catch (System.Exception ex)
            {
                RaiseErrorOther(ex);
            }
        }

        /// <summary>
        /// Each press moves one stage on, shown by the button text: "ce" clears the current entry,
        /// "c" clears the expression and rebuilds the worksheet, and "ac" resets everything.
        /// </summary>
        private void CEBtn_Click(object sender, EventArgs e)
        {
            try
            {
                string key;
                // Filled only when entries exist; the fixed size limits the worksheet to 100
                // entries, as in the arrow keys.
                string[] keys = new string[100];
                string[] vals = new string[100];
                ShowTopButtonRipple(CEBtn);
                SettingsUtil.VibrateOnOff(this, HomeActivity.configApp);
                SettingsUtil.SoundOnOff(this, HomeActivity.configApp, CEBtn);
                if (entries.Count > 0)
                {
                    entries.Keys.CopyTo(keys, 0);
                    entries.Values.CopyTo(vals, 0);
                }
                // First stage: the main display slides up by 75% of its height and fades over 400
                // ms. With all fill flags false, the view returns to its normal state when the
                // animation ends.
                if (CECAC == 0)
                {
                    ++CECAC;
                    CEBtn.Text = "c";
                    translate = new TranslateAnimation(0, 0, 0, -0.75f * TextViewMain.Height);
                    alpha = new AlphaAnimation(1.0f, 0.0f);
                    AnimationSet AnimSet = new AnimationSet(false);
                    AnimSet.AddAnimation(translate);
                    AnimSet.AddAnimation(alpha);
                    AnimSet.RepeatMode = RepeatMode.Reverse;
                    AnimSet.Duration = 400;
                    AnimSet.RepeatCount = 0;
                    AnimSet.FillAfter = false;
                    AnimSet.FillBefore = false;
                    AnimSet.FillEnabled = false;
                    AnimSet.AnimationEnd += AnimSet_AnimationEnd;
                    TextViewMain.StartAnimation(AnimSet);
                    // Tele text means a worksheet entry is on display, so that text is animated
                    // away too and the entry's stored value is emptied.
                    if (TextViewTele.Text.Length > 0)
                    {
                        translate = new TranslateAnimation(0, 0, 0, -0.75f * TextViewTele.Height);
                        alpha = new AlphaAnimation(1.0f, 0.0f);
                        AnimationSet AnimSet2 = new AnimationSet(false);
                        AnimSet2.AddAnimation(translate);
                        AnimSet2.AddAnimation(alpha);
                        AnimSet2.RepeatMode = RepeatMode.Reverse;
                        AnimSet2.Duration = 400;
                        AnimSet2.RepeatCount = 0;
                        AnimSet2.FillAfter = false;
                        AnimSet2.FillBefore = false;
                        AnimSet2.FillEnabled = false;
                        AnimSet2.AnimationEnd += AnimSet2_AnimationEnd;
                        TextViewTele.StartAnimation(AnimSet2);
                        if (entries.Count > 0)
                        {
                            // This test is the same as currentIndex <= entries.Count, so only an
                            // existing entry is cleared.
                            if (!(currentIndex - 1 > entries.Count - 1))
                            {
                                key = keys[currentIndex - 1];
                                entries[key] = string.Empty;
                            }
                        }
                    }
                }
                else if (CECAC == 1)
                {
                    // Second stage: the pending operation, the running sum and the typed digit
                    // count are reset, and the expression view fades up. Its text is cleared when
                    // that animation ends.
                    ++CECAC;
                    CEBtn.Text = "ac";
                    LastOp = CurrentOperation.NULL;
                    LastSummation = string.Empty;
                    DigitsAddedCurrentOp = 0;
                    translate = new TranslateAnimation(0, 0, 0, -0.75f * TextViewExp.Height);
                    alpha = new AlphaAnimation(1.0f, 0.0f);
                    AnimationSet AnimSet3 = new AnimationSet(false);
                    AnimSet3.AddAnimation(translate);
                    AnimSet3.AddAnimation(alpha);
                    AnimSet3.RepeatMode = RepeatMode.Reverse;
                    AnimSet3.Duration = 400;
                    AnimSet3.RepeatCount = 0;
                    AnimSet3.FillAfter = false;
                    AnimSet3.FillBefore = false;
                    AnimSet3.FillEnabled = false;
                    AnimSet3.AnimationEnd += AnimSet3_AnimationEnd;
                    TextViewExp.StartAnimation(AnimSet3);
                    // Scrolling and the line counter are reset along with the expression, so the
                    // next expression is laid out from the top.
                    TextViewExp.ScrollY = 0;
                    lineCountTextExp = 0;
                    StandardExpression = new SpannableString(string.Empty);
                    ComputedVal = true;
                    // Only the calculator for the active worksheet is rebuilt and its worksheet
                    // refilled. The stored entries and currentIndex are kept.
                    if (WorkSheetMode == EnumWorkSheetModes.Amortization)
                    {
                        // Amortization needs a new FinancialCalulation with BEG and the financial
                        // variables filled before the Amortization object is built from it.
                        FinanceCal = new FinancialCalulation();
                        FinanceCal.BEG = BEG;
                        this.FillFinVariables();
                        FinanceCal.Amortize = new Amortization(FinanceCal);
                        FillAmortWorkSheet();
                    }
                    else if (WorkSheetMode == EnumWorkSheetModes.Bond)
                    {
                        BondCal = new BondCalculation();
                        FillBondWorkSheet();
                    }
                    else if (WorkSheetMode == EnumWorkSheetModes.BreakEven)
                    {
                        BreakEvenCal = new BreakEvenCalculation();
                        this.FillBreakEvenWorkSheet();
                    }
                    else if (WorkSheetMode == EnumWorkSheetModes.Cashflows)
                    {
                        // For cash flows only the list and the CF counter are reset; the other
                        // values in FinanceCal stay.
                        FinanceCal.CF = new System.Collections.Generic.List<decimal>();
                        CF = 0;
                    }
                    else if (WorkSheetMode == EnumWorkSheetModes.Data)
                    {
                        // The data worksheet is rebuilt and both pair counters start again from 0.
                        DataCal = new DataCalculation();
                        this.FillDataStatsWorkSheet();
                        dataX = 0;
                        dataY = 0;
                    }
                    else if (WorkSheetMode == EnumWorkSheetModes.Depreciation)
                    {
                        // The depreciation calculator is rebuilt from the app configuration's
                        // accounting year and convention.
                        DeprecCal = new DepreciationCalculation(HomeActivity.configApp.accountingYear);
                        DeprecCal.DepreConvention = HomeActivity.configApp.depreciationConv;
                        FillDepreciationWorkSheet();
                    }
                    else if (WorkSheetMode == EnumWorkSheetModes.Null)
                    {
                        // don't do anythng
                    }
                }
                else if (CECAC == 2)
                {
                    // Third stage: the tooltip and tele line are hidden, every calculator is
                    // recreated from the configuration, and the entries and all counters are
                    // emptied. The next press starts again at the first stage.
                    CECAC = 0;
                    CEBtn.Text = "ce";
                    Hidetooltip();
                    if (LinTele.Visibility == ViewStates.Visible) HideTeletxt();
                    FinanceCal = new FinancialCalulation();
                    FinanceCal.BEG = BEG;
                    FinanceCal.PY = HomeActivity.configApp.payment;
                    FinanceCal.CY = HomeActivity.configApp.compounding;
                    DeprecCal = new DepreciationCalculation(HomeActivity.configApp.accountingYear);
                    DeprecCal.DepreConvention = HomeActivity.configApp.depreciationConv;
                    DataCal = new DataCalculation();
                    BondCal = new BondCalculation();
                    BreakEvenCal = new BreakEvenCalculation();
                    CF = 0;
                    // With a new empty dictionary and currentIndex at 0, the arrow keys do nothing
                    // until entries are recorded again.
                    entries = new Dictionary<string, string>();
                    currentIndex = 0;
                    ComputedVal = true;
                    dataX = 0;
                    dataY = 0;
                }
            }
            catch (System.Exception ex)
            {
                RaiseErrorOther(ex);
            }
        }
        /// <summary>
        /// Runs when the expression view's fade ends. Its text is cleared only then, so it stays
        /// visible while the animation plays.
        /// </summary>
        private void AnimSet3_AnimationEnd(object sender, Animation.AnimationEndEventArgs e)
        {
            try
            {
                this.TextViewExp.Text = string.Empty;
                // Removing the finished animation leaves the view in its normal state; any
                // exception while clearing is ignored.
                this.TextViewExp.Animation = null;
            }
            catch (System.Exception)
            {

                // do nothing
            }
        }
        #endregion
    }
}
