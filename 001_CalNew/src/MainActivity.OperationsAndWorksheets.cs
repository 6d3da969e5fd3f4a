/*
 * Runs the calculator's chained arithmetic and the storage behind the financial worksheets, as
 * part of MainActivity. Operator keys go through NumOperatorOrOperatorNum for binary operators or
 * FuncOperator2KeyPress for e^x and 10^x. Both extend the StandardExpression strip and then call
 * ArithmeticOp, which applies the pending LastOp to LastSummation and the number on display,
 * strictly left to right, and then makes the new key the pending operation. LastSummation, LastOp,
 * DigitsAddedCurrentOp and ComputedVal carry that state from one key press to the next. On the
 * worksheet side, the Fill*WorkSheet methods copy calculation objects into the ordered entries
 * store counted by currentIndex. EnterBtn_Click writes the displayed value back into the object
 * and its entry, and the RecordHistoryItem overloads append what Clone returns to
 * HomeActivity.calHistory.
 */
using System;
using Android.App;
using Android.Widget;
using VelbeVel;
using Android.Text;

namespace CalNew
{
    public partial class MainActivity : Activity
    {
        /// <summary>
        /// Handles the e^x and 10^x keys. It puts the function's result on display, adds the raised
        /// form to the expression strip, then lets ArithmeticOp fold that result into any pending
        /// binary operation.
        /// </summary>
        private void FuncOperator2KeyPress(CurrentOperation c)
        {
            decimal answer = 0M;
            SpannableString expressOperation = new SpannableString(string.Empty);

            // The key is accepted only while the display is not a just-computed value, or when a
            // new calculation has started. Otherwise an invalid-operation error is raised and no
            // state changes.
            if (!ComputedVal || NewCalculation)
            {
                string input = TextViewMain.Text;
                // input is the formatted copy used only for the strip. The answer below is
                // computed from the raw TextViewMain.Text. This call can also fill an empty
                // superscript slot in StandardExpression, so it must run before the strip is
                // extended.
                input = CheckDecimalCompleteOrNegativeValueBracketsOrPowerValue(input);

                #region power & roots
                if (c == CurrentOperation.E)
                {
                    // The power is computed in double and converted to decimal. A result beyond
                    // the decimal range throws OverflowException; e^100 is about 2.7e43, which
                    // exceeds decimal's maximum of about 7.9e28.
                    answer = Convert.ToDecimal(Math.Exp(double.Parse(SettingsUtil.ToNoThousandSeparator(TextViewMain.Text, HomeActivity.configApp))));

                    expressOperation = new SpannableString("e" + input);
                    // Both spans start at index 1 so that only the exponent after "e" is raised
                    // and shrunk. For a display of -2 the strip gets "e(-2)", with "(-2)" as a
                    // 0.75-size superscript.
                    expressOperation.SetSpan(new Android.Text.Style.SuperscriptSpan(), 1, expressOperation.Length(), SpanTypes.ExclusiveExclusive);
                    expressOperation.SetSpan(new Android.Text.Style.RelativeSizeSpan(0.75f), 1, expressOperation.Length(), SpanTypes.ExclusiveExclusive);

                    TextViewMain.Text = SettingsUtil.ToDisplayableResultString(answer.ToString(), HomeActivity.configApp);
                }
                else if (c == CurrentOperation.TENX)
                {
                    // Same pattern as e^x with base 10. For example, a display of 3 gives 1000 on
                    // display before ArithmeticOp runs.
                    answer = Convert.ToDecimal(Math.Pow(10, double.Parse(SettingsUtil.ToNoThousandSeparator(TextViewMain.Text, HomeActivity.configApp))));

                    expressOperation = new SpannableString("10" + input);
                    // The spans start at 2 to skip the two characters of "10".
                    expressOperation.SetSpan(new Android.Text.Style.SuperscriptSpan(), 2, expressOperation.Length(), SpanTypes.ExclusiveExclusive);
                    expressOperation.SetSpan(new Android.Text.Style.RelativeSizeSpan(0.75f), 2, expressOperation.Length(), SpanTypes.ExclusiveExclusive);

                    TextViewMain.Text = SettingsUtil.ToDisplayableResultString(answer.ToString(), HomeActivity.configApp);
                }
                #endregion

                // For any c other than E or TENX, expressOperation is still empty, so nothing
                // visible is added and only the pending operation runs.
                StandardExpression = SpannableStringUtil.AddToSpannableString(StandardExpression, expressOperation);
                TextViewExp.SetText(StandardExpression, TextView.BufferType.Spannable);

                // The display already holds the function's result here, so ArithmeticOp combines
                // it with the pending operation. Example: LastSummation 3, LastOp ADD, display 2,
                // press 10^x: the display becomes 100, ArithmeticOp gives 103, and LastOp becomes
                // TENX.
                PresentOp = c;
                ArithmeticOp(PresentOp);
            }
            else
            {
                RaiseError(new ExceptionInvalidOperation("invalid operation"));
            }
        }

        /// <summary>
        /// Handles a binary operator key: it writes the operand and operator into the strip, then
        /// runs the pending operation through ArithmeticOp. txt is the number on display.
        /// </summary>
        private void NumOperatorOrOperatorNum(string txt, CurrentOperation cp)
        {
            // Besides formatting txt, this can move the value into an empty superscript slot of
            // StandardExpression.
            txt = CheckDecimalCompleteOrNegativeValueBracketsOrPowerValue(txt);

            // After a closing bracket or a function key, the operand is already written in the
            // strip. Only the operator is added, padded by spaces, so the number does not appear
            // twice.
            if (IsLastClosingBracket(StandardExpression) || IsLastOperationFunc(LastOp))
            {
                StandardExpression = SpannableStringUtil.AddToSpannableString(StandardExpression, new SpannableString(" "));
                // The operator's character is the enum's underlying value taken as a character
                // code. This is the same mapping AdditionalOpExceptionHandler relies on when it
                // recognises a trailing operator.
                StandardExpression = SpannableStringUtil.AddToSpannableString(StandardExpression, new SpannableString(((char)cp.GetHashCode()).ToString()));
                StandardExpression = SpannableStringUtil.AddToSpannableString(StandardExpression, new SpannableString(" "));

                TextViewExp.SetText(StandardExpression, TextView.BufferType.Spannable);
                ArithmeticOp(cp);
            }
            else
            {
                // Otherwise the operand and operator are added together. A display of -5 is added
                // as "(-5)", because CheckDecimalCompleteOrNegativeValueBracketsOrPowerValue wraps
                // any text containing '-'.
                StandardExpression = SpannableStringUtil.AddToSpannableString(StandardExpression, new SpannableString(txt + " " + ((char)cp.GetHashCode()).ToString() + " "));
                TextViewExp.SetText(StandardExpression, TextView.BufferType.Spannable);
                ArithmeticOp(cp);
            }
        }

        /// <summary>
        /// Applies the pending operation LastOp to LastSummation and the display value, shows the
        /// result and stores it back in LastSummation, then makes op pending. Results therefore
        /// build up left to right. For 2 + 3 × 4: at ×, 2+3 gives 5, and the next operator key with
        /// 4 on display gives 20. If LastOp has no branch here, all state stays unchanged.
        /// </summary>
        private void ArithmeticOp(CurrentOperation op)
        {
            decimal answer = 0M;

            // A display ending in "." gets "0" appended first, so that the decimal.Parse calls
            // below accept it.
            DecimalCompleteView(TextViewMain.Text);

            #region handling binary operations
            // Each of the four basic operators follows one pattern. It computes LastSummation op
            // display, stores the answer as both the display text and the new LastSummation,
            // resets the digit counter and sets ComputedVal, so the next digit starts a new
            // number.
            if (LastOp.Equals(CurrentOperation.MINUS))
            {
                // If there is no running value, or the new key opens a bracket, the display value
                // is taken alone and the pending subtraction is not applied.
                answer = ((LastSummation != string.Empty) && (op != CurrentOperation.BRACKETOPEN)) ?
                    decimal.Parse(LastSummation) - decimal.Parse(SettingsUtil.ToNoThousandSeparator(TextViewMain.Text, HomeActivity.configApp)) : decimal.Parse(SettingsUtil.ToNoThousandSeparator(TextViewMain.Text, HomeActivity.configApp));

                TextViewMain.Text = SettingsUtil.ToDisplayableResultString(answer.ToString(), HomeActivity.configApp);

                LastSummation = answer.ToString();
                LastOp = op;
                DigitsAddedCurrentOp = 0;
                ComputedVal = true;
            }
            else if (LastOp.Equals(CurrentOperation.ADD))
            {
                answer = (LastSummation != string.Empty && (op != CurrentOperation.BRACKETOPEN)) ?
                    decimal.Parse(LastSummation) + decimal.Parse(SettingsUtil.ToNoThousandSeparator(TextViewMain.Text, HomeActivity.configApp)) : decimal.Parse(SettingsUtil.ToNoThousandSeparator(TextViewMain.Text, HomeActivity.configApp));

                TextViewMain.Text = SettingsUtil.ToDisplayableResultString(answer.ToString(), HomeActivity.configApp);

                LastSummation = answer.ToString();
                LastOp = op;
                DigitsAddedCurrentOp = 0;
                ComputedVal = true;
            }
            else if (LastOp.Equals(CurrentOperation.DIVIDE))
            {
                // A display of 0 makes decimal division throw DivideByZeroException. In that case
                // none of the state below is updated.
                answer = (LastSummation != string.Empty && (op != CurrentOperation.BRACKETOPEN)) ?
                    decimal.Parse(LastSummation) / decimal.Parse(SettingsUtil.ToNoThousandSeparator(TextViewMain.Text, HomeActivity.configApp)) : decimal.Parse(SettingsUtil.ToNoThousandSeparator(TextViewMain.Text, HomeActivity.configApp));

                TextViewMain.Text = SettingsUtil.ToDisplayableResultString(answer.ToString(), HomeActivity.configApp);

                LastSummation = answer.ToString();
                LastOp = op;
                DigitsAddedCurrentOp = 0;
                ComputedVal = true;
            }
            else if (LastOp.Equals(CurrentOperation.MULTIPLY))
            {
                // A product beyond the decimal range throws OverflowException before the display
                // or state changes.
                answer = (LastSummation != string.Empty && (op != CurrentOperation.BRACKETOPEN)) ?
                    decimal.Parse(LastSummation) * decimal.Parse(SettingsUtil.ToNoThousandSeparator(TextViewMain.Text, HomeActivity.configApp)) : decimal.Parse(SettingsUtil.ToNoThousandSeparator(TextViewMain.Text, HomeActivity.configApp));

                TextViewMain.Text = SettingsUtil.ToDisplayableResultString(answer.ToString(), HomeActivity.configApp);

                LastSummation = answer.ToString();
                LastOp = op;
                DigitsAddedCurrentOp = 0;
                ComputedVal = true;
            }
            else if (LastOp.Equals(CurrentOperation.Xy))
            {
                // For x^y, the power is applied only if digits were typed since the operator was
                // pressed; otherwise the display is taken as is. Example: LastSummation 2, display
                // 10 gives 1024, computed in double and converted to decimal.
                answer = (DigitsAddedCurrentOp != 0 && LastSummation != string.Empty) ?
                    Convert.ToDecimal(Math.Pow(double.Parse(LastSummation), double.Parse(SettingsUtil.ToNoThousandSeparator(TextViewMain.Text, HomeActivity.configApp)))) : decimal.Parse(SettingsUtil.ToNoThousandSeparator(TextViewMain.Text, HomeActivity.configApp));

                TextViewExp.SetText(StandardExpression, TextView.BufferType.Spannable);
                TextViewMain.Text = SettingsUtil.ToDisplayableResultString(answer.ToString(), HomeActivity.configApp);

                LastSummation = answer.ToString();
                LastOp = op;
                DigitsAddedCurrentOp = 0;
                ComputedVal = true;
            }
            #endregion

            #region handling unory operations
            else if (LastOp.Equals(CurrentOperation.ROOT))
            {
                // This computes the display-th root of LastSummation as LastSummation raised to
                // 1/display, in double. For 27 and 3 the result is about 3. A negative
                // LastSummation throws ExceptionInvalidInput before Math.Pow runs.
                answer = (DigitsAddedCurrentOp != 0 && LastSummation != string.Empty) ?
                    Convert.ToDecimal(Math.Pow((double.Parse(LastSummation) < 0) ? throw new ExceptionInvalidInput("invalid input") : double.Parse(LastSummation), 1 / double.Parse(SettingsUtil.ToNoThousandSeparator(TextViewMain.Text, HomeActivity.configApp)))) : decimal.Parse(SettingsUtil.ToNoThousandSeparator(TextViewMain.Text, HomeActivity.configApp));

                TextViewExp.SetText(StandardExpression, TextView.BufferType.Spannable);
                TextViewMain.Text = SettingsUtil.ToDisplayableResultString(answer.ToString(), HomeActivity.configApp);

                LastSummation = answer.ToString();
                LastOp = op;
                DigitsAddedCurrentOp = 0;
                ComputedVal = true;
            }
            else if (LastOp.Equals(CurrentOperation.NULL))
            {
                // "|" marks an empty display. In that case LastSummation keeps its earlier value,
                // and only the pending operation and flags change.
                if (!TextViewMain.Text.Equals("|"))
                {
                    answer = decimal.Parse(SettingsUtil.ToNoThousandSeparator(TextViewMain.Text, HomeActivity.configApp));
                    TextViewMain.Text = SettingsUtil.ToDisplayableResultString(answer.ToString(), HomeActivity.configApp);
                    LastSummation = answer.ToString();
                }
                LastOp = op;
                DigitsAddedCurrentOp = 0;
                ComputedVal = true;
            }
            else if (LastOp.Equals(CurrentOperation.E))
            {
                // For this unary branch and all the ones that follow it, the function's result is
                // already on display. It becomes the running value without any arithmetic, stored
                // without thousand separators so that decimal.Parse can read it later.
                LastSummation = SettingsUtil.ToNoThousandSeparator(TextViewMain.Text, HomeActivity.configApp);
                LastOp = op;
                DigitsAddedCurrentOp = 0;
                ComputedVal = true;
            }
            else if (LastOp.Equals(CurrentOperation.Recpro))
            {
                LastSummation = SettingsUtil.ToNoThousandSeparator(TextViewMain.Text, HomeActivity.configApp);
                LastOp = op;
                DigitsAddedCurrentOp = 0;
                ComputedVal = true;
            }
            else if (LastOp.Equals(CurrentOperation.Ln))
            {
                LastSummation = SettingsUtil.ToNoThousandSeparator(TextViewMain.Text, HomeActivity.configApp);
                LastOp = op;
                DigitsAddedCurrentOp = 0;
                ComputedVal = true;
            }
            else if (LastOp.Equals(CurrentOperation.Lg))
            {
                LastSummation = SettingsUtil.ToNoThousandSeparator(TextViewMain.Text, HomeActivity.configApp);
                LastOp = op;
                DigitsAddedCurrentOp = 0;
                ComputedVal = true;
            }
            else if (LastOp.Equals(CurrentOperation.Per))
            {
                LastSummation = SettingsUtil.ToNoThousandSeparator(TextViewMain.Text, HomeActivity.configApp);
                LastOp = op;
                DigitsAddedCurrentOp = 0;
                ComputedVal = true;
            }
            else if (LastOp.Equals(CurrentOperation.FACT))
            {
                LastSummation = SettingsUtil.ToNoThousandSeparator(TextViewMain.Text, HomeActivity.configApp);
                LastOp = op;
                DigitsAddedCurrentOp = 0;
                ComputedVal = true;
            }
            else if (LastOp.Equals(CurrentOperation.Sqr))
            {
                LastSummation = SettingsUtil.ToNoThousandSeparator(TextViewMain.Text, HomeActivity.configApp);
                LastOp = op;
                DigitsAddedCurrentOp = 0;
                ComputedVal = true;
            }
            else if (LastOp.Equals(CurrentOperation.Sqrt))
            {
                LastSummation = SettingsUtil.ToNoThousandSeparator(TextViewMain.Text, HomeActivity.configApp);
                LastOp = op;
                DigitsAddedCurrentOp = 0;
                ComputedVal = true;
            }
            else if (LastOp.Equals(CurrentOperation.SIN))
            {
                LastSummation = SettingsUtil.ToNoThousandSeparator(TextViewMain.Text, HomeActivity.configApp);
                LastOp = op;
                DigitsAddedCurrentOp = 0;
                ComputedVal = true;
            }
            else if (LastOp.Equals(CurrentOperation.COS))
            {
                LastSummation = SettingsUtil.ToNoThousandSeparator(TextViewMain.Text, HomeActivity.configApp);
                LastOp = op;
                DigitsAddedCurrentOp = 0;
                ComputedVal = true;
            }
            else if (LastOp.Equals(CurrentOperation.TAN))
            {
                LastSummation = SettingsUtil.ToNoThousandSeparator(TextViewMain.Text, HomeActivity.configApp);
                LastOp = op;
                DigitsAddedCurrentOp = 0;
                ComputedVal = true;
            }
            else if (LastOp.Equals(CurrentOperation.ASIN))
            {
                LastSummation = SettingsUtil.ToNoThousandSeparator(TextViewMain.Text, HomeActivity.configApp);
                LastOp = op;
                DigitsAddedCurrentOp = 0;
                ComputedVal = true;
            }
            else if (LastOp.Equals(CurrentOperation.ACOS))
            {
                LastSummation = SettingsUtil.ToNoThousandSeparator(TextViewMain.Text, HomeActivity.configApp);
                LastOp = op;
                DigitsAddedCurrentOp = 0;
                ComputedVal = true;
            }
            else if (LastOp.Equals(CurrentOperation.ATAN))
            {
                LastSummation = SettingsUtil.ToNoThousandSeparator(TextViewMain.Text, HomeActivity.configApp);
                LastOp = op;
                DigitsAddedCurrentOp = 0;
                ComputedVal = true;
            }
            else if (LastOp.Equals(CurrentOperation.CUBE))
            {
                LastSummation = SettingsUtil.ToNoThousandSeparator(TextViewMain.Text, HomeActivity.configApp);
                LastOp = op;
                DigitsAddedCurrentOp = 0;
                ComputedVal = true;
            }
            else if (LastOp.Equals(CurrentOperation.CUBERT))
            {
                LastSummation = SettingsUtil.ToNoThousandSeparator(TextViewMain.Text, HomeActivity.configApp);
                LastOp = op;
                DigitsAddedCurrentOp = 0;
                ComputedVal = true;
            }
            else if (LastOp.Equals(CurrentOperation.TENX))
            {
                LastSummation = SettingsUtil.ToNoThousandSeparator(TextViewMain.Text, HomeActivity.configApp);
                LastOp = op;
                DigitsAddedCurrentOp = 0;
                ComputedVal = true;
            }
            #endregion

            #region brackets
            else if (LastOp.Equals(CurrentOperation.BRACKETOPEN))
            {
                // After an opening bracket, the display value becomes the new running value in the
                // same way as after a unary function.
                LastSummation = SettingsUtil.ToNoThousandSeparator(TextViewMain.Text, HomeActivity.configApp);
                LastOp = op;
                DigitsAddedCurrentOp = 0;
                ComputedVal = true;
            }
            else if (LastOp.Equals(CurrentOperation.BRACKETCLOSE))
            {
                // Only the pending op changes here; DigitsAddedCurrentOp and ComputedVal keep the
                // values they had.
                LastOp = op;
            }
            #endregion
        }

        /// <summary>
        /// Returns true for 19 operations, including Xy and ROOT. NumOperatorOrOperatorNum uses it
        /// to decide that the operand is already written in the strip.
        /// </summary>
        private bool IsLastOperationFunc(CurrentOperation operation)
        {
            if (operation == CurrentOperation.Sqr || operation == CurrentOperation.CUBE || operation == CurrentOperation.Xy || operation == CurrentOperation.Sqrt ||
                operation == CurrentOperation.CUBERT || operation == CurrentOperation.ROOT || operation == CurrentOperation.TENX || operation == CurrentOperation.E ||
                operation == CurrentOperation.Per || operation == CurrentOperation.FACT || operation == CurrentOperation.ACOS || operation == CurrentOperation.ASIN ||
                operation == CurrentOperation.ATAN || operation == CurrentOperation.COS || operation == CurrentOperation.SIN || operation == CurrentOperation.TAN ||
                operation == CurrentOperation.Lg || operation == CurrentOperation.Ln || operation == CurrentOperation.Recpro)
                return true;
            return false;
        }

        /// <summary>
        /// Prepares the display text for the expression strip and returns the formatted text. As a
        /// side effect it may rewrite StandardExpression, so every call can change the strip.
        /// </summary>
        private string CheckDecimalCompleteOrNegativeValueBracketsOrPowerValue(string textMain)
        {
            // The empty-display marker "|" adds no text.
            if (textMain.Equals("|")) return string.Empty;

            // "5." becomes "5.0" before formatting.
            textMain = DecimalComplete(textMain);
            textMain = SettingsUtil.ToDisplayableResultString(textMain, HomeActivity.configApp);

            // Text containing '-' anywhere is bracketed, so "-5" becomes "(-5)" and stays readable
            // after an operator.
            if ((textMain.IndexOf('-') >= 0)) textMain = "(" + textMain + ")";

            // When EmptySquareIndex reports an index in StandardExpression, what sits there is
            // removed and this value is inserted in its place as a 0.75-size superscript.
            int power2Index = CalculationUtil.EmptySquareIndex(StandardExpression);
            if (power2Index >= 0)
            {
                SpannableString powerVal = new SpannableString(textMain);
                powerVal.SetSpan(new Android.Text.Style.SuperscriptSpan(), 0, powerVal.Length(), SpanTypes.ExclusiveExclusive);
                powerVal.SetSpan(new Android.Text.Style.RelativeSizeSpan(0.75f), 0, powerVal.Length(), SpanTypes.ExclusiveExclusive);

                StandardExpression = SpannableStringUtil.RemoveAtSpannableString(StandardExpression, power2Index);
                StandardExpression = SpannableStringUtil.InsertAtSpannableString(StandardExpression, powerVal, power2Index);
            }

            return textMain;
        }

        /// <summary>
        /// Drops a trailing binary operator and its following space from the strip text. For "2 + "
        /// it removes the last two characters and leaves "2 ". Text that ends in a space must be at
        /// least two characters long, and empty text throws IndexOutOfRangeException.
        /// </summary>
        private SpannableString AdditionalOpExceptionHandler(SpannableString s)
        {
            var origin = s.ToString();
            if (origin[origin.Length - 1].ToString().Equals(" "))
            {
                if (origin[origin.Length - 2].ToString().Equals(((char)CurrentOperation.ADD.GetHashCode()).ToString()) ||
                    origin[origin.Length - 2].ToString().Equals(((char)CurrentOperation.DIVIDE.GetHashCode()).ToString()) ||
                    origin[origin.Length - 2].ToString().Equals(((char)CurrentOperation.MINUS.GetHashCode()).ToString()) ||
                    origin[origin.Length - 2].ToString().Equals(((char)CurrentOperation.MULTIPLY.GetHashCode()).ToString()))

                    origin = origin.Remove(origin.Length - 2, 2);
            }

            return SpannableStringUtil.ToSpannableString(origin, s);
        }

        /// <summary>
        /// Checks only the plain text; spans have no effect on the result.
        /// </summary>
        private bool IsLastClosingBracket(SpannableString expression)
        {
            return expression.ToString().EndsWith(")");
        }

        private bool IsLastOpeningBracket(SpannableString expression)
        {
            return expression.ToString().EndsWith("(");
        }

        /// <summary>
        /// Appends "0" only when the text ends in "." ("7." becomes "7.0"). Any other text,
        /// including empty text, is returned unchanged.
        /// </summary>
        private string DecimalComplete(string text)
        {
            if (text.EndsWith("."))
            {
                text += "0";
                return text;
            }
            return text;
        }

        /// <summary>
        /// Checks the given text but appends "0" to TextViewMain itself, so text must be the display
        /// text.
        /// </summary>
        private void DecimalCompleteView(string text)
        {
            if (text.EndsWith("."))
            {
                TextViewMain.Text += "0";
            }
        }

        #region record-entry methods

        /// <summary>
        /// Stores value under key in the entries store. An existing key is overwritten in place; a
        /// new key is added and advances currentIndex.
        /// </summary>
        private void RecordEntry(string key, string value)
        {
            if (entries.ContainsKey(key))
            {
                entries[key] = value;
            }
            else
            {
                entries.Add(key, value);
                // currentIndex counts the keys added here. Overwriting a key never moves it.
                currentIndex++;
            }
        }


        private bool IsInRecordEntry(string key)
        {
            if (entries.ContainsKey(key))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns the 1-based position of key among the entries' keys. If key is absent, it adds a
        /// fresh entry for the current worksheet mode and returns the entry count. If key is
        /// present, it resets that mode's counters.
        /// </summary>
        private int GetCurrentIndex(string key)
        {
            string[] keyList = new string[100];
            int i = 0;

            // The keys are copied into a fixed 100-slot array. With more than 100 keys, CopyTo
            // throws ArgumentException.
            entries.Keys.CopyTo(keyList, 0);

            // Slots past the number of keys stay null and are skipped. For keys cf0 and cf1 and
            // the key "cf1", i ends as 2.
            for (int z = 0; z <= (keyList.Length - 1); z++)
            {
                if (keyList[z] != null)
                    if (keyList[z].Equals(key))
                    {
                        i = z + 1;
                    }
            }

            // The added entry is keyed by the current dataX or CF counter, not by key. In any
            // other mode nothing is added.
            if (i == 0)
            {
                if (WorkSheetMode == EnumWorkSheetModes.Data)
                {
                    RecordEntry(char.ConvertFromUtf32(EnumFinFunctions.DataX.GetHashCode()) + dataX.ToString(), string.Empty);
                }
                else if (WorkSheetMode == EnumWorkSheetModes.Cashflows)
                {
                    RecordEntry(EnumFinFunctions.Cf.ToString().ToLower() + CF.ToString(), string.Empty);
                }

                // After an append, the count equals the new entry's 1-based position. If the built
                // key already existed, RecordEntry only clears its value and the count stays the
                // same.
                return entries.Count;
            }
            else
            {
                // A found key resets the data counters, or the cash-flow counter, to 0.
                if (WorkSheetMode == EnumWorkSheetModes.Data)
                {
                    dataX = 0;
                    dataY = 0;
                }
                else if (WorkSheetMode == EnumWorkSheetModes.Cashflows)
                {
                    CF = 0;
                }

                return i;
            }
        }

        #endregion

        /// <summary>
        /// Switches the pending operation to FORMULA and resets the digit count. EnterBtn_Click
        /// calls it last, after storing an entry.
        /// </summary>
        private void InitializeFormulaCalc()
        {
            CurrSumOpp = CurrentOperation.FORMULA;
            DigitsAddedCurrentOp = 0;
        }


        #region history-record methods

        /// <summary>
        /// Appends a history item holding what Clone returns, rather than the object passed in,
        /// together with the answer, date and variable name. Each overload fills only its own
        /// calculation slot.
        /// </summary>
        private void RecordHistoryItem(FinancialCalulation finob, string answer, DateTime date, string variable)
        {
            HistoryItem item = new HistoryItem();
            item.FinCal = (FinancialCalulation)finob.Clone();
            item.Answer = answer;
            item.Date = date;
            item.Variable = variable;
            HomeActivity.calHistory.Add(item);
        }

        /// <summary>
        /// Same steps for a break-even calculation, stored in BreakEvenCal.
        /// </summary>
        private void RecordHistoryItem(BreakEvenCalculation breakob, string answer, DateTime date, string variable)
        {
            HistoryItem item = new HistoryItem();
            item.BreakEvenCal = (BreakEvenCalculation)breakob.Clone();
            item.Answer = answer;
            item.Date = date;
            item.Variable = variable;
            HomeActivity.calHistory.Add(item);
        }

        /// <summary>
        /// Same steps for a depreciation calculation, stored in DepreCal.
        /// </summary>
        private void RecordHistoryItem(DepreciationCalculation deprob, string answer, DateTime date, string variable)
        {
            HistoryItem item = new HistoryItem();
            item.DepreCal = (DepreciationCalculation)deprob.Clone();
            item.Answer = answer;
            item.Date = date;
            item.Variable = variable;
            HomeActivity.calHistory.Add(item);
        }

        /// <summary>
        /// Same steps for a data calculation, stored in DataCal.
        /// </summary>
        private void RecordHistoryItem(DataCalculation dataob, string answer, DateTime date, string variable)
        {
            HistoryItem item = new HistoryItem();
            item.DataCal = (DataCalculation)dataob.Clone();
            item.Answer = answer;
            item.Date = date;
            item.Variable= variable;
            HomeActivity.calHistory.Add(item);
        }

        /// <summary>
        /// Same steps for a bond calculation, stored in BondCal.
        /// </summary>
        private void RecordHistoryItem(BondCalculation bondob, string answer, DateTime date, string variable)
        {
            HistoryItem item = new HistoryItem();
            item.BondCal = (BondCalculation)bondob.Clone();
            item.Answer = answer;
            item.Date = date;
            item.Variable = variable;
            HomeActivity.calHistory.Add(item);
        }

        #endregion

        #region financial-functions methods

        /// <summary>
        /// Copies the current amortization period's five values into entries, in order: period,
        /// payment, interest, principal repaid, balance. The loop and switch amount to five calls
        /// in that order. Each entry is keyed by the item's enum value as a string and formatted
        /// for display.
        /// </summary>
        private void FillAmortWorkSheet()
        {
            for (int i = 0; i <= 4; i++)
            {
                switch (i)
                {
                    case 0:
                        RecordEntry(EnumFinFunctions.AmrtP.GetHashCode().ToString(), SettingsUtil.ToDisplayableResultString(FinanceCal.Amortize.periodData.period.ToString(), HomeActivity.configApp));
                        break;

                    case 1:
                        RecordEntry(EnumFinFunctions.AmrtPay.GetHashCode().ToString(), SettingsUtil.ToDisplayableResultString(FinanceCal.Amortize.periodData.payment.ToString(), HomeActivity.configApp));
                        break;

                    case 2:
                        RecordEntry(EnumFinFunctions.AmrtInter.GetHashCode().ToString(), SettingsUtil.ToDisplayableResultString(FinanceCal.Amortize.periodData.interest.ToString(), HomeActivity.configApp));
                        break;

                    case 3:
                        RecordEntry(EnumFinFunctions.AmrtPrin.GetHashCode().ToString(), SettingsUtil.ToDisplayableResultString(FinanceCal.Amortize.periodData.principalrepaid.ToString(), HomeActivity.configApp));
                        break;

                    case 4:
                        RecordEntry(EnumFinFunctions.AmrtBal.GetHashCode().ToString(), SettingsUtil.ToDisplayableResultString(FinanceCal.Amortize.periodData.balance.ToString(), HomeActivity.configApp));
                        break;
                }
            }
        }

        /// <summary>
        /// Returns the next method in the cycle SL → DB → SYD → SL; any other value starts over at
        /// SL.
        /// </summary>
        private VelbeVel.EnumDeprMethods GetDepreciationMethod(EnumDeprMethods deprmethod)
        {
            if (deprmethod == EnumDeprMethods.SL) return EnumDeprMethods.DB;
            else if (deprmethod == EnumDeprMethods.DB) return EnumDeprMethods.SYD;
            else if (deprmethod == EnumDeprMethods.SYD) return EnumDeprMethods.SL;

            else return VelbeVel.EnumDeprMethods.SL;
        }

        /// <summary>
        /// Steps the depreciation convention through a seven-value cycle, Ey → Hyfco → Hyrfs →
        /// Mmfco → Mmrfs → Fcqyco → Fcqycoact → Ey. Any other value restarts at Ey.
        /// </summary>
        private VelbeVel.EnumDeprConvention GetDepreciationConvention(EnumDeprConvention deprconv)
        {
            if (deprconv == EnumDeprConvention.Ey) return EnumDeprConvention.Hyfco;
            else if (deprconv == EnumDeprConvention.Hyfco) return EnumDeprConvention.Hyrfs;
            else if (deprconv == EnumDeprConvention.Hyrfs) return EnumDeprConvention.Mmfco;
            else if (deprconv == EnumDeprConvention.Mmfco) return EnumDeprConvention.Mmrfs;
            else if (deprconv == EnumDeprConvention.Mmrfs) return EnumDeprConvention.Fcqyco;
            else if (deprconv == EnumDeprConvention.Fcqyco) return EnumDeprConvention.Fcqycoact;
            else if (deprconv == EnumDeprConvention.Fcqycoact) return EnumDeprConvention.Ey;

            else return VelbeVel.EnumDeprConvention.Ey;
        }

        /// <summary>
        /// Toggles between one and two coupons a year; any other value gives OneCoupon.
        /// </summary>
        private VelbeVel.EnumBondCompunding GetBondCompounding(EnumBondCompunding bondcomp)
        {
            if (bondcomp == EnumBondCompunding.OneCoupon) return EnumBondCompunding.SemiAnnual;
            else if (bondcomp == EnumBondCompunding.SemiAnnual) return EnumBondCompunding.OneCoupon;
            else return VelbeVel.EnumBondCompunding.OneCoupon;
        }

        /// <summary>
        /// Toggles between the actual and the 360-day count; any other value gives ActualCountYear.
        /// </summary>
        private VelbeVel.EnumBondPeriod GetBondPeriod(EnumBondPeriod bondPeriod)
        {
            if (bondPeriod == EnumBondPeriod.ActualCountYear) return EnumBondPeriod.T360;
            else if (bondPeriod == EnumBondPeriod.T360) return EnumBondPeriod.ActualCountYear;
            else return VelbeVel.EnumBondPeriod.ActualCountYear;
        }

        /// <summary>
        /// The enter key. It stores the number on display into the item FinFunction points at, or
        /// steps an option item to its next choice, records the entry under the item's key, shows
        /// "label = value" in the strip and puts the entry on display as ▼/▲ do. Dates are typed as
        /// dd.mm.yyyy. currentIndex does not move, and a compute-only item takes nothing, as CPT
        /// does nothing for an item it has no branch for.
        /// </summary>
        private void EnterBtn_Click(object sender, EventArgs e)
        {
            try
            {
                ShowTopButtonRipple(EnterBtn);
                SettingsUtil.VibrateOnOff(this, HomeActivity.configApp);
                SettingsUtil.SoundOnOff(this, HomeActivity.configApp, EnterBtn);
                CEBtnTextRestore();
                // By default the entry key is FinFunction's underlying value as a string, and
                // index stays empty. Only cash flows and data points replace both.
                string key = FinFunction.GetHashCode().ToString(), index = string.Empty, value, shown;

                if (FinFunction == EnumFinFunctions.DeprMethod || FinFunction == EnumFinFunctions.BondCompoundType || FinFunction == EnumFinFunctions.BondPeriodType)
                {
                    // An option is stored by name, as the worksheet fills store it, and shown by its
                    // label in Statements, with its own help text.
                    Enum option;
                    // The chained assignment stores the next choice on the calculation object and
                    // also keeps it in option for the lookups below.
                    if (FinFunction == EnumFinFunctions.DeprMethod) option = DeprecCal.DeprMethod = GetDepreciationMethod(DeprecCal.DeprMethod);
                    else if (FinFunction == EnumFinFunctions.BondCompoundType) option = BondCal.CompoundingType = GetBondCompounding(BondCal.CompoundingType);
                    else option = BondCal.PeriodType = GetBondPeriod(BondCal.PeriodType);
                    value = option.ToString();
                    // A label or description missing from the dictionaries throws
                    // KeyNotFoundException, which the catch passes on. By then the option on the
                    // object has already moved to its new value.
                    shown = FinTeleTextStatements.Statements[option.GetHashCode().ToString()];
                    Showtooltip(FinTeleTextStatements.Descriptions[option.GetHashCode().ToString()]);
                }
                else if (FinFunction == EnumFinFunctions.DeprConv)
                {
                    // The conventions have no label in Statements, so they are shown by name.
                    DeprecCal.DepreConvention = GetDepreciationConvention(DeprecCal.DepreConvention);
                    value = shown = DeprecCal.DepreConvention.ToString();
                }
                else if (FinFunction == EnumFinFunctions.BondSDT || FinFunction == EnumFinFunctions.BondRDT || FinFunction == EnumFinFunctions.DeprDateOfPurchase)
                {
                    // The parse is exact and culture-independent. Any text that does not match the
                    // pattern throws FormatException, which goes to RaiseErrorFin, and no date
                    // changes.
                    DateTime date = DateTime.ParseExact(TextViewMain.Text, "dd.MM.yyyy", System.Globalization.CultureInfo.InvariantCulture);
                    if (FinFunction == EnumFinFunctions.BondSDT) BondCal.SettlementDate = date;
                    else if (FinFunction == EnumFinFunctions.BondRDT) BondCal.RedemptionDate = date;
                    else DeprecCal.DeprDateOfPurchase = date;
                    value = shown = date.ToString("dd.MM.yyyy");
                }
                else
                {
                    // The display is parsed without thousand separators. Convert.ToInt32 and
                    // Convert.ToInt64 round half to even, so 12.5 is stored as 12 and 13.5 as 14,
                    // and that rounded number is what gets shown.
                    decimal number = decimal.Parse(SettingsUtil.ToNoThousandSeparator(TextViewMain.Text, HomeActivity.configApp));
                    // Whole-number items keep the rounded value, and that value is recorded.
                    if (FinFunction == EnumFinFunctions.N) FinanceCal.N = number;
                    else if (FinFunction == EnumFinFunctions.IYr) FinanceCal.IY = number;
                    else if (FinFunction == EnumFinFunctions.Pv) FinanceCal.PV = number;
                    else if (FinFunction == EnumFinFunctions.Pmt) FinanceCal.PMT = number;
                    else if (FinFunction == EnumFinFunctions.Fv) FinanceCal.FV = number;
                    else if (FinFunction == EnumFinFunctions.PYr) number = FinanceCal.PY = Convert.ToInt32(number);
                    else if (FinFunction == EnumFinFunctions.CYr) number = FinanceCal.CY = Convert.ToInt32(number);
                    else if (FinFunction == EnumFinFunctions.Nom) FinanceCal.NOM = number;
                    else if (FinFunction == EnumFinFunctions.Eff) FinanceCal.EFF = number;
                    else if (FinFunction == EnumFinFunctions.AmrtP) number = FinanceCal.Amortize.periodData.period = Convert.ToInt32(number);
                    else if (FinFunction == EnumFinFunctions.BreakEvenVc) BreakEvenCal.VariableCost = number;
                    else if (FinFunction == EnumFinFunctions.BreakEvenFCost) BreakEvenCal.FixedCost = number;
                    else if (FinFunction == EnumFinFunctions.BreakEvenP) BreakEvenCal.UnitPrice = number;
                    else if (FinFunction == EnumFinFunctions.BreakEvenQ) number = BreakEvenCal.Quantity = Convert.ToInt64(number);
                    else if (FinFunction == EnumFinFunctions.BreakEvenPft) BreakEvenCal.ProfitTotal = number;
                    else if (FinFunction == EnumFinFunctions.BondCPN) BondCal.CouponRate = number;
                    else if (FinFunction == EnumFinFunctions.BondRV) BondCal.RedemptionValue = number;
                    else if (FinFunction == EnumFinFunctions.BondYield) BondCal.Yield = number;
                    else if (FinFunction == EnumFinFunctions.DeprCost) DeprecCal.DepreCost = number;
                    else if (FinFunction == EnumFinFunctions.DeprSalvage) DeprecCal.DepreSalvageValue = number;
                    else if (FinFunction == EnumFinFunctions.DeprLife) DeprecCal.DepreLife = number;
                    else if (FinFunction == EnumFinFunctions.DeprYearToCompute) number = DeprecCal.DeprYearToCompute = Convert.ToInt32(number);
                    else if (FinFunction == EnumFinFunctions.Cf || FinFunction == EnumFinFunctions.DataX || FinFunction == EnumFinFunctions.DataY)
                    {
                        // A cash flow or data point is the entry on display, keys[currentIndex - 1]:
                        // "cf" or the DataX/DataY character, then its index. Those not entered yet
                        // count as 0, as ▼/▲ show an empty entry.
                        string[] keys = new string[100];
                        // Like GetCurrentIndex, this copy fits at most 100 keys.
                        entries.Keys.CopyTo(keys, 0);
                        // With currentIndex at 0, this index is -1 and throws
                        // IndexOutOfRangeException, which the catch handles.
                        key = keys[currentIndex - 1];
                        // The prefix is stripped to leave the index text, so "cf3" gives "3".
                        index = key.Substring(FinFunction == EnumFinFunctions.Cf ? 2 : 1);
                        System.Collections.Generic.List<decimal> list = FinFunction == EnumFinFunctions.Cf ? FinanceCal.CF : (FinFunction == EnumFinFunctions.DataX ? DataCal.X : DataCal.Y);
                        while (list.Count <= Convert.ToInt32(index)) list.Add(0.0m);
                        // The list is padded with zeros up to the index. For an empty list and
                        // index 3, four zeros are added and then list[3] is set.
                        list[Convert.ToInt32(index)] = number;
                    }
                    else return;
                    // value uses the main display format and is what gets stored and put on
                    // display; shown uses the strip's format.
                    value = SettingsUtil.ToDisplayableResultString(number.ToString(), HomeActivity.configApp);
                    shown = SettingsUtil.ToDisplayableResultStringTeleFin(number.ToString(), HomeActivity.configApp);
                }

                // For cash flows and data points, key is the entry's own key, so the existing
                // entry is updated rather than a new one added.
                RecordEntry(key, value);
                // Cf's label is keyed by its name, the others by their number.
                TextViewTele.Text = FinTeleTextStatements.Statements[FinFunction == EnumFinFunctions.Cf ? EnumFinFunctions.Cf.ToString() : FinFunction.GetHashCode().ToString()] + index + HISTORYEQUAL + shown;
                TextViewMain.Text = value;
                // As after CPT, the next digit starts a new number.
                ComputedVal = true;
                // Must follow the store, so that later digit entry starts a fresh formula count.
                InitializeFormulaCalc();
            }
            catch (Exception ex)
            {
                // Any failure, whether from parsing, a key lookup or the index, lands here.
                // Assignments made before the throw are kept.
                RaiseErrorFin(ex);
            }
        }

        /// <summary>
        /// Records the depreciation worksheet's inputs and results as ten entries in this order.
        /// Method and convention are stored by enum name, life and year as plain numbers, and the
        /// purchase date as dd.MM.yyyy; money values use display formatting.
        /// </summary>
        private void FillDepreciationWorkSheet()
        {
            for (int i = 0; i <= 13; i++)
            {
                switch (i)
                {
                    case 0:
                        RecordEntry(EnumFinFunctions.DeprMethod.GetHashCode().ToString(), DeprecCal.DeprMethod.ToString());
                        break;

                    case 1:
                        RecordEntry(EnumFinFunctions.DeprCost.GetHashCode().ToString(), SettingsUtil.ToDisplayableResultString(DeprecCal.DepreCost.ToString(), HomeActivity.configApp));
                        break;

                    case 2:
                        RecordEntry(EnumFinFunctions.DeprSalvage.GetHashCode().ToString(), SettingsUtil.ToDisplayableResultString(DeprecCal.DepreSalvageValue.ToString(), HomeActivity.configApp));
                        break;

                    case 3:
                        RecordEntry(EnumFinFunctions.DeprLife.GetHashCode().ToString(), DeprecCal.DepreLife.ToString());
                        break;

                    case 4:
                        RecordEntry(EnumFinFunctions.DeprConv.GetHashCode().ToString(), DeprecCal.DepreConvention.ToString());
                        break;

                    case 9:
                        RecordEntry(EnumFinFunctions.DeprDateOfPurchase.GetHashCode().ToString(), (DeprecCal.DeprDateOfPurchase).ToString("dd.MM.yyyy"));
                        break;

                    case 10:
                        RecordEntry(EnumFinFunctions.DeprYearToCompute.GetHashCode().ToString(), DeprecCal.DeprYearToCompute.ToString());
                        break;

                    case 11:
                        RecordEntry(EnumFinFunctions.Depr.GetHashCode().ToString(), SettingsUtil.ToDisplayableResultString(DeprecCal.DeprValue.ToString(), HomeActivity.configApp));
                        break;

                    case 12:
                        RecordEntry(EnumFinFunctions.DeprRBV.GetHashCode().ToString(), SettingsUtil.ToDisplayableResultString(DeprecCal.DeprRemainingBookValue.ToString(), HomeActivity.configApp));
                        break;

                    case 13:
                        RecordEntry(EnumFinFunctions.DeprRDV.GetHashCode().ToString(), SettingsUtil.ToDisplayableResultString(DeprecCal.DeprRemainingDeprValue.ToString(), HomeActivity.configApp));
                        break;

                }
            }
        }

        #endregion

        #region break-even methods

        /// <summary>
        /// Records the five break-even values in order: variable cost, fixed cost, unit price,
        /// quantity and profit, each formatted for display and keyed by its enum value.
        /// </summary>
        private void FillBreakEvenWorkSheet()
        {
            for (int i = 0; i <= 4; i++)
            {
                switch (i)
                {
                    case 0:
                        RecordEntry(EnumFinFunctions.BreakEvenVc.GetHashCode().ToString(), SettingsUtil.ToDisplayableResultString(BreakEvenCal.VariableCost.ToString(), HomeActivity.configApp));
                        break;

                    case 1:
                        RecordEntry(EnumFinFunctions.BreakEvenFCost.GetHashCode().ToString(), SettingsUtil.ToDisplayableResultString(BreakEvenCal.FixedCost.ToString(), HomeActivity.configApp));
                        break;

                    case 2:
                        RecordEntry(EnumFinFunctions.BreakEvenP.GetHashCode().ToString(), SettingsUtil.ToDisplayableResultString(BreakEvenCal.UnitPrice.ToString(), HomeActivity.configApp));
                        break;

                    case 3:
                        RecordEntry(EnumFinFunctions.BreakEvenQ.GetHashCode().ToString(), SettingsUtil.ToDisplayableResultString(BreakEvenCal.Quantity.ToString(), HomeActivity.configApp));
                        break;

                    case 4:
                        RecordEntry(EnumFinFunctions.BreakEvenPft.GetHashCode().ToString(), SettingsUtil.ToDisplayableResultString(BreakEvenCal.ProfitTotal.ToString(), HomeActivity.configApp));
                        break;
                }
            }
        }

        #endregion

        #region data-entry methods

        /// <summary>
        /// Uses ToDisplayableResultStringTeleFin instead of the formatter the other worksheets
        /// use.
        /// </summary>
        private void FillDataStatsWorkSheet()
        {
            // The seven statistics are recorded in a fixed order: both means, both variances, both
            // standard deviations, then the covariance. That order decides their positions in
            // entries.
            for (int i = 0; i <= 6; i++)
            {
                switch (i)
                {
                    case 0:
                        RecordEntry(EnumFinFunctions.DataXMean.GetHashCode().ToString(), SettingsUtil.ToDisplayableResultStringTeleFin(DataCal.Meanx.ToString(), HomeActivity.configApp));
                        break;

                    case 1:
                        RecordEntry(EnumFinFunctions.DataYMean.GetHashCode().ToString(), SettingsUtil.ToDisplayableResultStringTeleFin(DataCal.MeanY.ToString(), HomeActivity.configApp));
                        break;

                    case 2:
                        RecordEntry(EnumFinFunctions.DataXVar.GetHashCode().ToString(), SettingsUtil.ToDisplayableResultStringTeleFin(DataCal.Varx.ToString(), HomeActivity.configApp));
                        break;

                    case 3:
                        RecordEntry(EnumFinFunctions.DataYVar.GetHashCode().ToString(), SettingsUtil.ToDisplayableResultStringTeleFin(DataCal.Vary.ToString(), HomeActivity.configApp));
                        break;

                    case 4:
                        RecordEntry(EnumFinFunctions.DataXStd.GetHashCode().ToString(), SettingsUtil.ToDisplayableResultStringTeleFin(DataCal.Stdx.ToString(), HomeActivity.configApp));
                        break;

                    case 5:
                        RecordEntry(EnumFinFunctions.DataYStd.GetHashCode().ToString(), SettingsUtil.ToDisplayableResultStringTeleFin(DataCal.Stdy.ToString(), HomeActivity.configApp));
                        break;

                    case 6:
                        RecordEntry(EnumFinFunctions.DataCoXY.GetHashCode().ToString(), SettingsUtil.ToDisplayableResultStringTeleFin(DataCal.Covarxy.ToString(), HomeActivity.configApp));
                        break;
                }
            }
        }

        #endregion
    }
}
