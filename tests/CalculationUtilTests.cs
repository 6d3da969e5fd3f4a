/*
 * Checks the CalNew evaluator and the VelbeVel spannable helpers on fixed inputs, with no device
 * involved. BracketEvaluate takes an angle mode and returns a decimal. The superscript tests read
 * span positions back through NextSpanTransition.
 */
using System;
using System.Collections.Generic;
using Android.Text;
using Android.Text.Style;
using CalNew;
using VelbeVel;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The app's expression evaluator, on expressions as ReStandardExpression hands them over:
    /// fully bracketed, functions as their one-letter codes before the operand.
    /// </summary>
    public class CalculationUtilTests
    {
        /// <summary>
        /// Inside one bracket the operators run left to right with no precedence, so (1+2x3) is
        /// (1+2)×3 = 9. Inner brackets go first, so 1+(2x3) = 7 and 5−(1−3) = 7. "!" and "%" come
        /// before their operand: 5! = 120 and 50% = 0.5.
        /// </summary>
        [Theory]
        [InlineData("(1+(2x3))", "7")]
        [InlineData("(1+2x3)", "9")]
        [InlineData("(5-(1-3))", "7")]
        [InlineData("(3~8)", "2")]
        [InlineData("(2^10)", "1024")]
        [InlineData("(!5)", "120")]
        [InlineData("(%50)", "0.5")]
        public void EvaluatesBracketsLeftToRight(string expression, string expected)
        {
            Assert.Equal(decimal.Parse(expected), CalculationUtil.BracketEvaluate(expression, EnumTrigModes.Deg));
        }

        [Fact]
        public void TrigonometryFollowsTheMode()
        {
            // Rounding to 10 places absorbs the inexact decimal results of the trigonometry. The
            // same code gives different results under Deg and Rad.
            Assert.Equal(0.5m, Math.Round(CalculationUtil.BracketEvaluate("(N30)", EnumTrigModes.Deg), 10));
            Assert.Equal(45m, Math.Round(CalculationUtil.BracketEvaluate("(U1)", EnumTrigModes.Deg), 10));
            Assert.Equal(0m, Math.Round(CalculationUtil.BracketEvaluate("(N0)", EnumTrigModes.Rad), 10));
        }

        [Fact]
        public void ExpressionOfTheDisplayIsBracketedForEvaluation()
        {
            string expression = CalculationUtil.ReStandardExpression(new SpannableString("1+(2x3)"));
            Assert.Equal(7m, CalculationUtil.BracketEvaluate(expression, EnumTrigModes.Deg));
        }

        [Fact]
        public void OperandsAndValuesInExponentForm()
        {
            // Operands in exponent form are read as numbers: 0.002 × 1000 = 2 and 1 + 200 = 201.
            // ConvertToDecimal writes 1e-7 positionally rather than in exponent form.
            Assert.Equal(2m, CalculationUtil.BracketEvaluate("(2E-3x1000)", EnumTrigModes.Deg));
            Assert.Equal(201m, CalculationUtil.BracketEvaluate("(1+2E+2)", EnumTrigModes.Deg));
            Assert.Equal("0.0000001", CalculationUtil.ConvertToDecimal(1e-7));
        }

        [Fact]
        public void SuperscriptsKeepTheirPlaceWhenTheExpressionChanges()
        {
            // Removing index 0 of "1+23x4" shifts the raised "3" from [3,4) to [2,3). Removing or
            // inserting after the run leaves it at [1,2).
            Assert.Equal(new[] { 2, 3 }, Transitions(SpannableStringUtil.RemoveAtSpannableString(Raised("1+2", "3", "x4"), 0)));
            Assert.Equal(new[] { 1, 2 }, Transitions(SpannableStringUtil.RemoveAtSpannableString(Raised("2", "3", "x4"), 2)));
            Assert.Equal(new[] { 1, 2 }, Transitions(SpannableStringUtil.InsertAtSpannableString(Raised("2", "3", ""), new SpannableString("+1"), 2)));
            var operand = new SpannableString("1+(2)");
            Assert.Equal(new[] { 4, 7 }, Transitions(SpannableStringUtil.EnclosedSingleOperatorString(operand, CurrentOperation.TENX)));
            // The original operand still has no spans, so the method did not add its superscript
            // to its input.
            Assert.Empty(Transitions(operand));
        }

        static SpannableString Raised(string before, string raised, string after)
        {
            var text = new SpannableString(before + raised + after);
            // ExclusiveExclusive keeps text inserted at either edge of the run from being raised.
            text.SetSpan(new SuperscriptSpan(), before.Length, before.Length + raised.Length, SpanTypes.ExclusiveExclusive);
            return text;
        }

        /// <summary>Where superscript runs begin or end.</summary>
        static List<int> Transitions(SpannableString text)
        {
            var found = new List<int>();
            // Starting at −1 finds a run beginning at 0. With limit one past the length, a run
            // ending at the last index is counted, and the end of the search is still marked by
            // limit.
            int limit = text.Length() + 1;
            for (int i = text.NextSpanTransition(-1, limit, new SuperscriptSpan().Class); i < limit; i = text.NextSpanTransition(i, limit, new SuperscriptSpan().Class))
                found.Add(i);
            return found;
        }

        [Fact]
        public void UnbalancedBracketsAreRefused()
        {
            Assert.False(CalculationUtil.ValidateBrackets(new SpannableString("(1+2")));
            Assert.True(CalculationUtil.ValidateBrackets(new SpannableString("(1+2)")));
        }

        [Fact]
        public void ErrorPaths()
        {
            // BracketEvaluate throws on division by zero, though the app displays "infinity". A
            // negative factorial is refused as invalid input.
            Assert.Throws<DivideByZeroException>(() => CalculationUtil.BracketEvaluate("(1/0)", EnumTrigModes.Deg));
            Assert.Throws<ExceptionInvalidInput>(() => CalculationUtil.GetFactorial(-1m));
            Assert.Throws<OverflowException>(() => CalculationUtil.BracketEvaluate("(W2)", EnumTrigModes.Deg));
        }
    }
}
