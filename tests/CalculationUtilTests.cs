using System;
using Android.Text;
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
        public void UnbalancedBracketsAreRefused()
        {
            Assert.False(CalculationUtil.ValidateBrackets(new SpannableString("(1+2")));
            Assert.True(CalculationUtil.ValidateBrackets(new SpannableString("(1+2)")));
        }

        [Fact]
        public void ErrorPaths()
        {
            Assert.Throws<DivideByZeroException>(() => CalculationUtil.BracketEvaluate("(1/0)", EnumTrigModes.Deg));
            Assert.Throws<ExceptionInvalidInput>(() => CalculationUtil.GetFactorial(-1m));
            Assert.Throws<OverflowException>(() => CalculationUtil.BracketEvaluate("(W2)", EnumTrigModes.Deg));
        }
    }
}
