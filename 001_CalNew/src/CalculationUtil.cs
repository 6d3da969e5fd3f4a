/*
 * Turns an arithmetic expression held as Android styled text into a flat string, and evaluates
 * such strings to a decimal. ReStandardExpression rewrites superscript runs as power, exponent or
 * root operators, brackets each power and root, moves postfix FACT and Per marks in front of their
 * operands, swaps spelled-out function names for single characters and wraps everything in
 * brackets. BracketEvaluate reduces a bracketed string one innermost group at a time. Each group
 * goes through StandardCal and StandardReplacement, which apply one operator per pass from the
 * left using GetNumOfExpression, GetMultiOperandOfExpression and CalculateSingleOperation. The
 * backward and forward bracket scanners find where an operand starts or ends, so that inserted
 * brackets and moved marks land around the right text. No state is kept between calls; only
 * constants from MainActivity and CurrentOperation are read.
 */
using System;
using System.Globalization;
using System.Linq;
using Android.Text;
using Android.Text.Style;

namespace CalNew
{
    /// <summary>
    /// Every member is static and works only on its arguments plus constants read from MainActivity
    /// and CurrentOperation.
    /// </summary>
    public static class CalculationUtil
    {
        /// <summary>
        /// Scans left from startindex and returns the index where the operand ending there begins.
        /// What it looks for depends on the character at startindex: a closing bracket, the Per
        /// mark, the FACT mark, or anything else. If the loop runs past index 0 without a break,
        /// the result is -1. startindex must be a valid index, because expression[startindex] is
        /// read on every pass.
        /// </summary>
        public static int BracketPairBackward(string expression, int startindex)
        {
            // m is the bracket depth: one up for each closing bracket met, one down for each
            // opening bracket. Once m is above zero, the first branch handles every later
            // character, whatever startindex holds.
            int m = 0;
            // Compared as a one-character string against single characters, so only a
            // one-character root symbol can match.
            string root = MainActivity.ROOT;
            var backIndex = startindex;
            for (; backIndex >= 0; backIndex--)
            {
                // Closing-bracket mode: pair brackets leftwards, then extend over whatever is
                // attached in front of the matching opening bracket.
                if (expression[startindex].ToString().Equals(((Char)CurrentOperation.BRACKETCLOSE).ToString()) || m > 0)
                {
                    if (expression[backIndex].ToString().Equals(((Char)CurrentOperation.BRACKETCLOSE).ToString()))
                    {
                        m++;
                    }
                    else if (expression[backIndex].ToString().Equals(((Char)CurrentOperation.BRACKETOPEN).ToString()))
                    {
                        m--;
                        // Depth is back to zero, so backIndex sits on the opening bracket that
                        // pairs with the one at startindex. In "12(3+4)" with startindex 6, this
                        // point is reached at index 2.
                        if (m == 0)
                        {

                            // Enum ToString gives the member name, so this tests for a four-letter
                            // lower-case acos, asin or atan directly before the bracket. That name
                            // belongs to the operand, so the scan steps back over it.
                            if (backIndex - CurrentOperation.ACOS.ToString().Length >= 0
                                   && (expression.Substring(backIndex - CurrentOperation.ACOS.ToString().Length, CurrentOperation.ACOS.ToString().Length)
                               .Equals(CurrentOperation.ACOS.ToString().ToLower())
                                || expression.Substring(backIndex - CurrentOperation.ACOS.ToString().Length, CurrentOperation.ACOS.ToString().Length)
                               .Equals(CurrentOperation.ASIN.ToString().ToLower())
                                || expression.Substring(backIndex - CurrentOperation.ACOS.ToString().Length, CurrentOperation.ACOS.ToString().Length)
                               .Equals(CurrentOperation.ATAN.ToString().ToLower())))
                            {
                                backIndex -= CurrentOperation.ACOS.ToString().Length;
                                // m is zero inside this block, so this break is always taken, and
                                // the shorter-name checks below are not reached after a
                                // four-letter match.
                                if (backIndex == 0 || m == 0)
                                {
                                    break;
                                }
                            }
                            // Three-letter names in front of the bracket: backIndex moves onto
                            // their first letter. For "sin(30)" from index 6, the match is found
                            // at 0 and 0 is returned.
                            if (backIndex - CurrentOperation.COS.ToString().Length >= 0
                            && (expression.Substring(backIndex - CurrentOperation.COS.ToString().Length, CurrentOperation.COS.ToString().Length)
                            .Equals(CurrentOperation.COS.ToString().ToLower()) || expression.Substring(backIndex - CurrentOperation.COS.ToString().Length, CurrentOperation.COS.ToString().Length)
                            .Equals(CurrentOperation.SIN.ToString().ToLower()) || expression.Substring(backIndex - CurrentOperation.COS.ToString().Length, CurrentOperation.COS.ToString().Length)
                            .Equals(CurrentOperation.TAN.ToString().ToLower()) ||
                             expression.Substring(backIndex - CurrentOperation.COS.ToString().Length, CurrentOperation.COS.ToString().Length)
                             .Equals(CurrentOperation.Lg.ToString().ToLower())))
                            {
                                // The break that follows is always taken for the same reason as
                                // above, since m is still zero.
                                backIndex -= CurrentOperation.COS.ToString().Length;
                                if (backIndex == 0 || m == 0)
                                {
                                    break;
                                }
                            }
                            else if (backIndex - CurrentOperation.Ln.ToString().Length >= 0
                            && (expression.Substring(backIndex - CurrentOperation.Ln.ToString().Length, CurrentOperation.Ln.ToString().Length)
                            .Equals(CurrentOperation.Ln.ToString().ToLower()) ||
                            expression.Substring(backIndex - CurrentOperation.Ln.ToString().Length, CurrentOperation.Lg.ToString().Length)
                            .Equals(CurrentOperation.Lg.ToString().ToLower())))
                            {
                                // Two-letter names ln or lg: step back two characters onto the
                                // first letter.
                                backIndex -= CurrentOperation.Lg.ToString().Length;
                                if (backIndex == 0 || m == 0)
                                {
                                    break;
                                }
                            }
                            else if (backIndex - 1 >= 0
                            && (Char.IsDigit(expression[backIndex - 1]) || expression[backIndex - 1].ToString().Equals(((Char)CurrentOperation.Per.GetHashCode()).ToString()) || expression[backIndex - 1].ToString().Equals(((Char)CurrentOperation.FACT).ToString())))
                            {
                                // A number, or a Per or FACT mark, written directly before the
                                // bracket joins the operand. The walk goes left over digits, '.',
                                // ',', 'e', minus and the marks until the character before is
                                // something else, so "12(3+4)" from index 6 returns 0.
                                backIndex--;
                                while (backIndex > 0 && (Char.IsDigit(expression[backIndex - 1]) ||
                                 expression[backIndex - 1].Equals((Char)CurrentOperation.Per.GetHashCode()) ||
                                 expression[backIndex - 1].Equals((Char)CurrentOperation.FACT.GetHashCode()) ||
                                 expression[backIndex - 1].ToString().Equals(".") ||
                                 expression[backIndex - 1].ToString().Equals(",") ||
                                 expression[backIndex - 1].ToString().Equals(((Char)CurrentOperation.E).ToString().ToLower()) ||
                                 expression[backIndex - 1].Equals((Char)CurrentOperation.MINUS.GetHashCode())))
                                {
                                    backIndex--;
                                }
                                break;
                            }
                            else if (backIndex - 1 >= 0 && expression[backIndex - 1].ToString().Equals(((Char)CurrentOperation.BRACKETCLOSE).ToString()))
                            {
                                // Another closing bracket right before: step onto it, then over
                                // any opening brackets that come directly before it.
                                backIndex--;
                                while (backIndex > 0 && expression[backIndex - 1].ToString().Equals(((Char)CurrentOperation.BRACKETOPEN).ToString()))
                                {
                                    backIndex--;
                                }
                                break;
                            }
                            else if (backIndex - 1 >= 0 && expression[backIndex - 1].ToString().Equals(((Char)CurrentOperation.E).ToString().ToLower()))
                            {
                                // A lower-case e just before the bracket is taken into the operand
                                // as one extra character.
                                backIndex--;
                                break;
                            }
                            else if (backIndex - 1 >= 0 && expression[backIndex - 1].ToString().Equals(root))
                            {
                                // A root symbol before the bracket: include it, together with the
                                // index written before it (digits, separators, minus and
                                // brackets). For "3√(8)" from index 4, the walk ends at 0.
                                backIndex--;
                                while (backIndex > 0 && (Char.IsDigit(expression[backIndex - 1]) ||
                                    expression[backIndex - 1].ToString().Equals(".") ||
                                    expression[backIndex - 1].ToString().Equals(",") ||
                                    expression[backIndex - 1].Equals((Char)CurrentOperation.MINUS.GetHashCode()) ||
                                    expression[backIndex - 1].Equals((Char)CurrentOperation.BRACKETCLOSE.GetHashCode()) ||
                                    expression[backIndex - 1].Equals((Char)CurrentOperation.BRACKETOPEN.GetHashCode())))
                                {
                                    backIndex--;
                                }
                                break;
                            }
                            // Nothing recognised is attached, so the result is the opening bracket
                            // itself.
                            break;
                        }
                    }
                }
                else if (expression[startindex].ToString().Equals(((Char)CurrentOperation.Per.GetHashCode()).ToString()))
                {
                    // Per mark at startindex: as soon as a closing bracket to the left raises m
                    // above zero, the first branch takes over. So "(2+3)%" from index 5 resolves
                    // to 0 through the closing-bracket logic. With no closing bracket to the left,
                    // the loop runs out and -1 is returned.
                    if (expression[backIndex].ToString().Equals(((Char)CurrentOperation.BRACKETCLOSE).ToString()))
                    {
                        m++;
                    }
                    else if (expression[backIndex].ToString().Equals(((Char)CurrentOperation.BRACKETOPEN).ToString()))
                    {
                        m--;
                        if (m == 0)
                        {
                            break;
                        }
                    }
                }
                else if (expression[startindex].ToString().Equals(((Char)CurrentOperation.FACT.GetHashCode()).ToString()))
                {
                    // FACT mark at startindex: handled exactly like the Per mark, so "(2+3)!"
                    // (writing ! for FACT) from index 5 also gives 0.
                    if (expression[backIndex].ToString().Equals(((Char)CurrentOperation.BRACKETCLOSE).ToString()))
                    {
                        m++;
                    }
                    else if (expression[backIndex].ToString().Equals(((Char)CurrentOperation.BRACKETOPEN).ToString()))
                    {
                        m--;
                        if (m == 0)
                        {
                            break;
                        }
                    }
                }
                else
                {
                    // Any other start character: m never changes here. The loop keeps stepping
                    // left until the character before backIndex is a digit, Per or FACT, then
                    // walks over the whole number, this time also over root symbols and brackets.
                    // For "5+12" from index 3, the walk stops on the '1' and returns 2.
                    if (backIndex - 1 >= 0 && (Char.IsDigit(expression[backIndex - 1]) || expression[backIndex - 1].ToString().Equals(((Char)CurrentOperation.Per.GetHashCode()).ToString()) || expression[backIndex - 1].ToString().Equals(((Char)CurrentOperation.FACT.GetHashCode()).ToString())))
                    {
                        backIndex--;
                        while (backIndex > 0 && (Char.IsDigit(expression[backIndex - 1]) || expression[backIndex - 1].ToString().Equals(((Char)CurrentOperation.Per.GetHashCode()).ToString()) || expression[backIndex - 1].ToString().Equals(((Char)CurrentOperation.FACT.GetHashCode()).ToString()) ||
                            expression[backIndex - 1].ToString().Equals(".") || expression[backIndex - 1].ToString().Equals(",") || expression[backIndex - 1].ToString().Equals(((Char)CurrentOperation.E).ToString().ToLower()) || expression[backIndex - 1].ToString().Equals(((Char)CurrentOperation.MINUS.GetHashCode()).ToString()) || expression[backIndex - 1].ToString().Equals(root) || expression[backIndex - 1].ToString().Equals(((Char)CurrentOperation.BRACKETCLOSE.GetHashCode()).ToString().ToLower()) || expression[backIndex - 1].ToString().Equals(((Char)CurrentOperation.BRACKETOPEN.GetHashCode()).ToString().ToLower())))
                        {
                            backIndex--;
                        }
                        break;
                    }
                }
            }
            return backIndex;
        }

        /// <summary>
        /// Variant of BracketPairBackward with the same branch layout. After stepping onto a
        /// number, its walks test expression[backIndex] itself. So they stop on the first character
        /// outside the number rather than on its first digit, unless they reach index 0. In
        /// "5+12(3)" from index 6, the result is 1, the '+'.
        /// </summary>
        public static int BracketPairBackwardCopies2(string expression, int startindex)
        {
            int m = 0;
            // Counts closing brackets met while pairing in the first branch.
            int count2 = 0;
            string root = MainActivity.ROOT;
            var backIndex = startindex;
            for (; backIndex >= 0; backIndex--)
            {
                if (expression[startindex].ToString().Equals(((Char)CurrentOperation.BRACKETCLOSE).ToString()) || m > 0)
                {
                    if (expression[backIndex].ToString().Equals(((Char)CurrentOperation.BRACKETCLOSE).ToString()))
                    {
                        m++;
                        count2++;
                    }
                    else if (expression[backIndex].ToString().Equals(((Char)CurrentOperation.BRACKETOPEN).ToString()))
                    {
                        m--;
                        if (m == 0)
                        {
                            // When the brackets pair up, the same name checks as in
                            // BracketPairBackward run, with four-letter names first.
                            if (count2 >= 1)
                            {
                                if (backIndex - CurrentOperation.ACOS.ToString().Length >= 0
                                   && (expression.Substring(backIndex - CurrentOperation.ACOS.ToString().Length, CurrentOperation.ACOS.ToString().Length)
                               .Equals(CurrentOperation.ACOS.ToString().ToLower())
                                || expression.Substring(backIndex - CurrentOperation.ACOS.ToString().Length, CurrentOperation.ACOS.ToString().Length)
                               .Equals(CurrentOperation.ASIN.ToString().ToLower())
                                || expression.Substring(backIndex - CurrentOperation.ACOS.ToString().Length, CurrentOperation.ACOS.ToString().Length)
                               .Equals(CurrentOperation.ATAN.ToString().ToLower())))
                                {
                                    backIndex -= CurrentOperation.ACOS.ToString().Length;
                                    if (backIndex == 0 || m == 0)
                                    {
                                        break;
                                    }
                                }
                                if (backIndex - CurrentOperation.COS.ToString().Length >= 0
                                && (expression.Substring(backIndex - CurrentOperation.COS.ToString().Length, CurrentOperation.COS.ToString().Length)
                                .Equals(CurrentOperation.COS.ToString().ToLower()) ||
                                 expression.Substring(backIndex - CurrentOperation.COS.ToString().Length, CurrentOperation.COS.ToString().Length)
                                 .Equals(CurrentOperation.SIN.ToString().ToLower()) ||
                                 expression.Substring(backIndex - CurrentOperation.COS.ToString().Length, CurrentOperation.COS.ToString().Length)
                                 .Equals(CurrentOperation.TAN.ToString().ToLower()) ||
                                 expression.Substring(backIndex - CurrentOperation.COS.ToString().Length, CurrentOperation.COS.ToString().Length)
                                 .Equals(CurrentOperation.Lg.ToString().ToLower())))
                                {
                                    backIndex -= CurrentOperation.COS.ToString().Length;
                                    if (backIndex == 0 || m == 0)
                                    {
                                        break;
                                    }
                                }
                                else if (backIndex - CurrentOperation.Ln.ToString().Length >= 0
                                && (expression.Substring(backIndex - CurrentOperation.Ln.ToString().Length, CurrentOperation.Ln.ToString().Length)
                                .Equals(CurrentOperation.Ln.ToString().ToLower()) ||
                                expression.Substring(backIndex - CurrentOperation.Ln.ToString().Length, CurrentOperation.Lg.ToString().Length)
                                .Equals(CurrentOperation.Lg.ToString().ToLower())))
                                {
                                    backIndex -= CurrentOperation.Lg.ToString().Length;
                                    if (backIndex == 0 || m == 0)
                                    {
                                        break;
                                    }
                                }
                                else if (backIndex - 1 >= 0 && (Char.IsDigit(expression[backIndex - 1])))
                                {
                                    backIndex--;
                                    while (backIndex > 0 && (Char.IsDigit(expression[backIndex]) ||
                                     expression[backIndex].Equals('.') ||
                                     expression[backIndex].Equals(',') ||
                                     expression[backIndex].Equals(',') ||
                                     expression[backIndex].ToString().Equals(((Char)CurrentOperation.E).ToString().ToLower()) ||
                                     expression[backIndex].Equals((Char)CurrentOperation.MINUS.GetHashCode())))
                                    {
                                        backIndex--;
                                    }
                                    break;
                                }
                                else if (backIndex - 1 >= 0 && expression[backIndex - 1].ToString().Equals(((Char)CurrentOperation.E).ToString().ToLower()))
                                {
                                    backIndex--;
                                    break;
                                }
                                else if (backIndex - 1 >= 0 && expression[backIndex - 1].ToString().Equals(root))
                                {
                                    backIndex--;
                                    while (backIndex > 0 && (Char.IsDigit(expression[backIndex]) ||
                                        expression[backIndex].Equals('.') ||
                                        expression[backIndex].Equals(',') ||
                                        expression[backIndex].Equals(',') ||
                                        expression[backIndex].Equals((Char)CurrentOperation.MINUS.GetHashCode())))
                                    {
                                        backIndex--;
                                    }
                                    // If a closing bracket precedes the index, walk left to the
                                    // nearest opening bracket, so a bracketed group written before
                                    // the root is taken in as well.
                                    if (backIndex > 0)
                                    {
                                        if (expression[backIndex - 1].ToString().Equals(((Char)CurrentOperation.BRACKETCLOSE).ToString()))
                                        {
                                            while (!expression[backIndex].ToString().Equals(((Char)CurrentOperation.BRACKETOPEN).ToString()))
                                            {
                                                backIndex--;
                                            }
                                        }
                                    }
                                    break;
                                }
                                break;
                            }
                            if (backIndex - 1 >= 0 && (Char.IsDigit(expression[backIndex - 1])))
                            {
                                backIndex--;
                                while (backIndex > 0 && (Char.IsDigit(expression[backIndex]) ||
                                    expression[backIndex].Equals('.') ||
                                    expression[backIndex].ToString().Equals(((Char)CurrentOperation.E).ToString().ToLower()) ||
                                    expression[backIndex].Equals((Char)CurrentOperation.MINUS.GetHashCode())))
                                {
                                    backIndex--;
                                }
                                break;
                            }
                            else if (backIndex - 1 >= 0 && expression[backIndex - 1].ToString().Equals(((Char)CurrentOperation.BRACKETCLOSE).ToString()))
                            {
                                backIndex--;
                                while (backIndex > 0 && expression[backIndex].ToString().Equals(((Char)CurrentOperation.BRACKETOPEN).ToString()))
                                {
                                    backIndex--;
                                }
                                break;
                            }
                            else if (backIndex - 1 >= 0 && expression[backIndex - 1].ToString().Equals(((Char)CurrentOperation.E).ToString()))
                            {
                                backIndex--;
                                break;
                            }
                            else if (backIndex - 1 >= 0 && expression[backIndex - 1].ToString().Equals(root))
                            {
                                backIndex--;
                                while (backIndex > 0 && (Char.IsDigit(expression[backIndex]) ||
                                   expression[backIndex].Equals('.') ||
                                   expression[backIndex].ToString().Equals(((Char)CurrentOperation.MINUS.GetHashCode()).ToString())))
                                {
                                    backIndex--;
                                }
                                break;
                            }
                            break;
                        }
                    }
                }
                else if (expression[startindex].ToString().Equals(((Char)CurrentOperation.Per.GetHashCode()).ToString()))
                {
                    if (expression[backIndex].ToString().Equals(((Char)CurrentOperation.BRACKETCLOSE).ToString()))
                    {
                        m++;
                    }
                    else if (expression[backIndex].ToString().Equals(((Char)CurrentOperation.BRACKETOPEN).ToString()))
                    {
                        m--;
                        if (m == 0)
                        {
                            break;
                        }
                    }
                }
                else if (expression[startindex].ToString().Equals(((Char)CurrentOperation.FACT.GetHashCode()).ToString()))
                {
                    if (expression[backIndex].ToString().Equals(((Char)CurrentOperation.BRACKETCLOSE).ToString()))
                    {
                        m++;
                    }
                    else if (expression[backIndex].ToString().Equals(((Char)CurrentOperation.BRACKETOPEN).ToString()))
                    {
                        m--;
                        if (m == 0)
                        {
                            break;
                        }
                    }
                }
                else
                {
                    // Fallback branch: m stays zero, so the scan moves left until a digit, 'e' or
                    // root symbol comes just before backIndex. The digit walk here also accepts
                    // root symbols and brackets, and stops one character past the number unless it
                    // reaches 0.
                    if (backIndex - 1 >= 0 && (Char.IsDigit(expression[backIndex - 1])))
                    {
                        backIndex--;
                        while (backIndex > 0 && (Char.IsDigit(expression[backIndex]) ||
                            expression[backIndex].ToString().Equals(".") ||
                            expression[backIndex].ToString().Equals(((Char)CurrentOperation.E).ToString().ToLower()) ||
                            expression[backIndex].ToString().Equals(((Char)CurrentOperation.MINUS.GetHashCode()).ToString()) ||
                            expression[backIndex].ToString().Equals(root) ||
                            expression[backIndex].ToString().Equals(((Char)CurrentOperation.BRACKETCLOSE.GetHashCode()).ToString().ToLower()) || expression[backIndex].ToString().Equals(((Char)CurrentOperation.BRACKETOPEN.GetHashCode()).ToString().ToLower())))
                        {
                            backIndex--;
                        }
                        break;
                    }
                    else if (backIndex - 1 >= 0 && expression[backIndex - 1].ToString().Equals(((Char)CurrentOperation.E).ToString().ToLower()))
                    {
                        backIndex--;
                        break;
                    }
                    else if (backIndex - 1 >= 0 && expression[backIndex - 1].ToString().Equals(root))
                    {
                        backIndex--;
                        break;
                    }
                }
            }
            return backIndex;
        }
        /// <summary>
        /// A second variant without count2. Its number walks test the current character, as in
        /// BracketPairBackwardCopies2. Its root case also takes in a bracketed group before the
        /// index, and its fallback branch checks the character at backIndex rather than the one
        /// before it.
        /// </summary>
        public static int BracketPairBackwardCopied1(string expression, int startindex)
        {
            int m = 0;
            string root = MainActivity.ROOT;
            var backIndex = startindex;
            for (; backIndex >= 0; backIndex--)
            {
                if (expression[startindex].ToString().Equals(((Char)CurrentOperation.BRACKETCLOSE).ToString()) || m > 0)
                {
                    if (expression[backIndex].ToString().Equals(((Char)CurrentOperation.BRACKETCLOSE).ToString()))
                    {
                        m++;
                    }
                    else if (expression[backIndex].ToString().Equals(((Char)CurrentOperation.BRACKETOPEN).ToString()))
                    {
                        m--;
                        if (m == 0)
                        {

                            if (backIndex - CurrentOperation.ACOS.ToString().Length >= 0
                                && (expression.Substring(backIndex - CurrentOperation.ACOS.ToString().Length, CurrentOperation.ACOS.ToString().Length)
                                .Equals(CurrentOperation.ACOS.ToString().ToLower()) ||
                                 expression.Substring(backIndex - CurrentOperation.ACOS.ToString().Length, CurrentOperation.ACOS.ToString().Length)
                                 .Equals(CurrentOperation.ASIN.ToString().ToLower()) ||
                                 expression.Substring(backIndex - CurrentOperation.ACOS.ToString().Length, CurrentOperation.ACOS.ToString().Length)
                                 .Equals(CurrentOperation.ATAN.ToString().ToLower())))
                            {
                                backIndex -= CurrentOperation.ACOS.ToString().Length;
                                if (backIndex == 0 || m == 0)
                                {
                                    break;
                                }
                            }
                            if (backIndex - CurrentOperation.COS.ToString().Length >= 0
                            && (expression.Substring(backIndex - CurrentOperation.COS.ToString().Length, CurrentOperation.COS.ToString().Length)
                            .Equals(CurrentOperation.COS.ToString().ToLower()) ||
                             expression.Substring(backIndex - CurrentOperation.COS.ToString().Length, CurrentOperation.COS.ToString().Length)
                             .Equals(CurrentOperation.SIN.ToString().ToLower()) ||
                             expression.Substring(backIndex - CurrentOperation.COS.ToString().Length, CurrentOperation.COS.ToString().Length)
                             .Equals(CurrentOperation.TAN.ToString().ToLower()) ||
                             expression.Substring(backIndex - CurrentOperation.COS.ToString().Length, CurrentOperation.COS.ToString().Length)
                             .Equals(CurrentOperation.Lg.ToString().ToLower())))
                            {
                                backIndex -= CurrentOperation.COS.ToString().Length;
                                if (backIndex == 0 || m == 0)
                                {
                                    break;
                                }
                            }
                            else if (backIndex - CurrentOperation.Ln.ToString().Length >= 0
                            && (expression.Substring(backIndex - CurrentOperation.Ln.ToString().Length, CurrentOperation.Ln.ToString().Length)
                            .Equals(CurrentOperation.Ln.ToString().ToLower()) ||
                            expression.Substring(backIndex - CurrentOperation.Ln.ToString().Length, CurrentOperation.Lg.ToString().Length)
                            .Equals(CurrentOperation.Lg.ToString().ToLower())))
                            {
                                backIndex -= CurrentOperation.Lg.ToString().Length;
                                if (backIndex == 0 || m == 0)
                                {
                                    break;
                                }
                            }
                            else if (backIndex - 1 >= 0 && (Char.IsDigit(expression[backIndex - 1])))
                            {
                                backIndex--;
                                while (backIndex > 0 && (Char.IsDigit(expression[backIndex]) ||
                                    expression[backIndex].Equals('.') ||
                                    expression[backIndex].Equals(',') ||
                                    expression[backIndex].ToString().Equals(((Char)CurrentOperation.E).ToString().ToLower()) ||
                                    expression[backIndex].Equals((Char)CurrentOperation.MINUS.GetHashCode())))
                                {
                                    backIndex--;
                                }
                                break;
                            }
                            else if (backIndex - 1 >= 0 && expression[backIndex - 1].ToString().Equals(((Char)CurrentOperation.E).ToString().ToLower()))
                            {
                                backIndex--;
                                break;
                            }
                            else if (backIndex - 1 >= 0 && expression[backIndex - 1].ToString().Equals(root))
                            {
                                backIndex--;
                                while (backIndex > 0 && (Char.IsDigit(expression[backIndex]) ||
                                    expression[backIndex].Equals('.') ||
                                    expression[backIndex].Equals(',') ||
                                    expression[backIndex].Equals((Char)CurrentOperation.MINUS.GetHashCode())))
                                {
                                    backIndex--;
                                }
                                // As in BracketPairBackwardCopies2, a closing bracket before the
                                // root index makes the scan run back to the nearest opening
                                // bracket.
                                if (backIndex > 0)
                                {
                                    if (expression[backIndex - 1].ToString().Equals(((Char)CurrentOperation.BRACKETCLOSE).ToString()))
                                    {
                                        while (!expression[backIndex].ToString().Equals(((Char)CurrentOperation.BRACKETOPEN).ToString()))
                                        {
                                            backIndex--;
                                        }
                                    }
                                }
                                break;
                            }
                            break;
                        }
                    }
                }
                else if (expression[startindex].ToString().Equals(((Char)CurrentOperation.Per.GetHashCode()).ToString()))
                {
                    if (expression[backIndex].ToString().Equals(((Char)CurrentOperation.BRACKETCLOSE).ToString()))
                    {
                        m++;
                    }
                    else if (expression[backIndex].ToString().Equals(((Char)CurrentOperation.BRACKETOPEN).ToString()))
                    {
                        m--;
                        if (m == 0)
                        {
                            break;
                        }
                    }
                }
                else if (expression[startindex].ToString().Equals(((Char)CurrentOperation.FACT.GetHashCode()).ToString()))
                {
                    if (expression[backIndex].ToString().Equals(((Char)CurrentOperation.BRACKETCLOSE).ToString()))
                    {
                        m++;
                    }
                    else if (expression[backIndex].ToString().Equals(((Char)CurrentOperation.BRACKETOPEN).ToString()))
                    {
                        m--;
                        if (m == 0)
                        {
                            break;
                        }
                    }
                }
                else
                {
                    // On the first pass this reads the character at startindex itself. The walk
                    // that follows accepts digits, '.', ',', 'e' and root symbols.
                    if (backIndex - 1 >= 0 && (Char.IsDigit(expression[backIndex])))
                    {
                        backIndex--;
                        while (backIndex > 0 && (Char.IsDigit(expression[backIndex]) ||
                            expression[backIndex].ToString().Equals(".") ||
                            expression[backIndex].ToString().Equals(",") ||
                            expression[backIndex].ToString().Equals(((Char)CurrentOperation.E).ToString().ToLower()) ||
                            expression[backIndex].ToString().Equals(root)))
                        {
                            backIndex--;
                        }
                        break;
                    }
                }
            }
            return backIndex;
        }
        /// <summary>
        /// Scans right from startindex and returns the index where the bracket depth first returns
        /// to zero, or -1 if it never does. Closing brackets add one and opening ones subtract one,
        /// so starting on an opening bracket yields its partner. In "(1+(2))" from 0, m goes -1,
        /// -2, -1, 0, and 6 is returned.
        /// </summary>
        public static int BracketPairForward(string expression, int startindex)
        {

            int m = 0;
            for (int index = startindex; index <= expression.Length - 1; index++)
            {
                if (expression[index].ToString().Equals(((Char)CurrentOperation.BRACKETCLOSE).ToString()))
                {
                    m++;
                    if (m == 0)
                    {
                        return index;
                    }

                }
                else if (expression[index].ToString().Equals(((Char)CurrentOperation.BRACKETOPEN).ToString()))
                {
                    m--;
                    if (m == 0)
                    {
                        return index;
                    }
                }
            }
            return -1;
        }
        /// <summary>
        /// Index of the first EMPTYSQUARE placeholder in the plain text, or -1 when there is none.
        /// Spans play no part, because only ToString() is searched.
        /// </summary>
        public static int EmptySquareIndex(SpannableString expression)
        {
            string s = expression.ToString();
            return s.IndexOf(MainActivity.EMPTYSQUARE);
        }
        /// <summary>
        /// Counts literal '(' and ')' over the plain text and compares the totals. "(()" gives 2
        /// against 1 and returns false.
        /// </summary>
        public static bool ValidateBrackets(SpannableString s)
        {
            string st = s.ToString();
            int countOpenB = 0;
            int countCloseB = 0;
            for (int i = 0; i <= st.Length - 1; i++)
            {
                if (st[i].Equals('('))
                    countOpenB++;
                if (st[i].Equals(')'))
                    countCloseB++;
            }
            return countOpenB == countCloseB;
        }
        /// <summary>
        /// Flattens styled text into a plain expression by turning each superscript run into an
        /// operator. After a lower-case e it becomes the E character. When a root symbol follows,
        /// it becomes a root index followed by the ROOT character. Otherwise it becomes an Xy
        /// power. Text outside superscripts is copied unchanged.
        /// </summary>
        public static string FromSpannableToString(SpannableString s)
        {
            string sn = string.Empty;
            // Starts at -1 because Android's NextSpanTransition returns the first transition
            // greater than its start, so a superscript beginning at index 0 is still found.
            // current is set to 0 before any text is sliced.
            int current = -1;
            while (current <= s.Length() - 1)
            {
                int start;
                int end;
                string root = MainActivity.ROOT;
                // The new span object only supplies the Java class used to filter span types.
                // start is where the next superscript begins and end where it stops; with none
                // left, both equal the length.
                start = s.NextSpanTransition(current, s.Length(), new SuperscriptSpan().Class);
                end = s.NextSpanTransition(start, s.Length(), new SuperscriptSpan().Class);
                if (start <= s.Length() - 1)
                {
                    string x = s.ToString().Substring(start, end - start);

                    if (current == -1)
                        ++current;
                    // Exponent case: "2e" with superscript "5" becomes "2", the E character and
                    // "5". The slice ends one character early, which drops the e itself.
                    if (start - 1 < s.Length() && start - 1 >= 0 && s.CharAt(start - 1).ToString().Equals(CurrentOperation.E.ToString().ToLower()))
                    {
                        sn += s.ToString().Substring(current, start - current - 1) + ((Char)CurrentOperation.E).ToString() + x;
                        current = end;
                    }
                    else if (end < s.Length() && s.CharAt(end).ToString().Equals(root))
                    {
                        // Root-index case: superscript "3" followed by the root symbol is copied
                        // as plain "3", then the ROOT character is appended. The symbol is skipped
                        // with end + 1, so the index becomes the left operand of the operator.
                        sn += s.ToString().Substring(current, end - current) + ((Char)CurrentOperation.ROOT).ToString();
                        current = end + 1;
                    }
                    else
                    {
                        // Power case: "2" with superscript "3" becomes "2", the Xy character and
                        // "3".
                        sn += s.ToString().Substring(current, start - current) + ((Char)CurrentOperation.Xy).ToString() + x;
                        current = end;
                    }
                }

                else
                {
                    // No superscript remains after current, so one character is copied per pass.
                    // The span search repeats each pass but keeps returning the length, so this
                    // branch finishes the text.
                    if (current == -1)
                        ++current;
                    sn += s.CharAt(current).ToString();
                    ++current;
                }
            }
            return sn;
        }
        /// <summary>
        /// Builds the evaluable form of a styled expression. It first flattens superscripts exactly
        /// like FromSpannableToString. It then brackets every power and root, turns plain root
        /// symbols and postfix FACT and Per marks into prefixes, replaces function names with
        /// single characters, removes spaces and adds an outer bracket pair.
        /// </summary>
        public static string ReStandardExpression(SpannableString s)
        {
            string sn = string.Empty;
            int current = -1;
            while (current <= s.Length() - 1)
            {
                int start;
                int end;
                string root = MainActivity.ROOT;
                start = s.NextSpanTransition(current, s.Length(), new SuperscriptSpan().Class);
                end = s.NextSpanTransition(start, s.Length(), new SuperscriptSpan().Class);
                if (start <= s.Length() - 1)
                {
                    string x = s.ToString().Substring(start, end - start);

                    if (current == -1)
                        ++current;
                    if (start - 1 < s.Length() && start - 1 >= 0 && s.CharAt(start - 1).ToString().Equals(CurrentOperation.E.ToString().ToLower()))
                    {
                        sn += s.ToString().Substring(current, start - current - 1) + ((Char)CurrentOperation.E).ToString() + x;
                        current = end;
                    }
                    else if (end < s.Length() && s.CharAt(end).ToString().Equals(root))
                    {
                        if (end >= 0 && end < s.Length())
                            sn += s.ToString().Substring(current, end - current) + ((Char)CurrentOperation.ROOT).ToString();
                        current = end + 1;
                    }
                    else
                    {
                        sn += s.ToString().Substring(current, start - current) + ((Char)CurrentOperation.Xy).ToString() + x;
                        current = end;
                    }
                }

                else
                {
                    if (current == -1)
                        ++current;
                    sn += s.CharAt(current).ToString();
                    ++current;
                }
            }
            // Commas are dropped before bracketing because the digit walks below accept only
            // digits and '.'. Otherwise "1,000" raised to a power would get its bracket after the
            // comma.
            sn = sn.Replace(",", "");
            // Second pass: give each power and root its own brackets. innerIndex is advanced after
            // every insertion to its left, so it keeps pointing at the same operator.
            for (int innerIndex = 0; innerIndex <= sn.Length - 1; innerIndex++)
            {

                if (sn[innerIndex].ToString().Equals(((Char)CurrentOperation.Xy).ToString()))
                {
                    int n;
                    // Base is a bracketed group: an extra opening bracket goes where
                    // BracketPairBackward says the group, with any function name in front, begins.
                    // Writing ^ for the Xy character, "(1+2)^3" becomes "((1+2)^3".
                    if (sn[innerIndex - 1].ToString().Equals(((Char)CurrentOperation.BRACKETCLOSE).ToString()))
                    {
                        n = BracketPairBackward(sn, innerIndex - 1);
                        sn = sn.Insert(n, ((Char)CurrentOperation.BRACKETOPEN).ToString());
                        innerIndex++;
                    }
                    else
                    {
                        // Base is a plain number: walk left over digits and '.', then insert after
                        // the first character outside it. When the walk reaches 0, the bracket
                        // goes at 0, in front of whatever is there. So "12^3" becomes "(12^3" and
                        // "5+12^3" becomes "5+(12^3".
                        n = innerIndex - 1;
                        while (n > 0 && (Char.IsDigit(sn[n]) || sn[n].Equals('.')))
                        {
                            n--;
                        }
                        sn = sn.Insert(n == 0 ? n : n + 1, ((Char)CurrentOperation.BRACKETOPEN).ToString());
                        innerIndex++;
                    }

                    // Exponent is a bracketed group: BracketPairForward returns its closing
                    // partner, and a second closing bracket is inserted just before that partner.
                    // This still closes the base bracket after the whole group: "(2^(3)" becomes
                    // "(2^(3))".
                    if (sn[innerIndex + 1].ToString().Equals(((Char)CurrentOperation.BRACKETOPEN).ToString()))
                    {
                        n = BracketPairForward(sn, innerIndex + 1);
                        sn = sn.Insert(n, ((Char)CurrentOperation.BRACKETCLOSE).ToString());
                        innerIndex++;
                    }
                    else
                    {
                        // Exponent is a plain number: walk right over digits and '.' and close
                        // after them, so "(2^3" becomes "(2^3)".
                        n = innerIndex + 1;
                        while (n <= sn.Length - 1)
                        {
                            if (Char.IsDigit(sn[n]) || sn[n].Equals('.'))
                                ++n;
                            else
                                break;
                        }
                        sn = sn.Insert(n, ((Char)CurrentOperation.BRACKETCLOSE).ToString());
                    }
                }
                else if (sn[innerIndex].ToString().Equals(((Char)CurrentOperation.ROOT).ToString()))
                {
                    int n;
                    // Root operator: bracketed in the same way as the power above, with the index
                    // on the left and the radicand on the right.
                    if (sn[innerIndex - 1].ToString().Equals(((Char)CurrentOperation.BRACKETCLOSE).ToString()))
                    {
                        n = BracketPairBackward(sn, innerIndex - 1);
                        sn = sn.Insert(n, ((Char)CurrentOperation.BRACKETOPEN).ToString());
                        innerIndex++;
                    }
                    else
                    {
                        n = innerIndex - 1;
                        while (n > 0 && (Char.IsDigit(sn[n]) || sn[n].Equals('.')))
                        {
                            n--;
                        }
                        sn = sn.Insert(n == 0 ? n : n + 1, ((Char)CurrentOperation.BRACKETOPEN).ToString());
                        innerIndex++;
                    }


                    if (sn[innerIndex + 1].ToString().Equals(((Char)CurrentOperation.BRACKETOPEN).ToString()))
                    {
                        n = BracketPairForward(sn, innerIndex + 1);
                        sn = sn.Insert(n, ((Char)CurrentOperation.BRACKETCLOSE).ToString());
                        innerIndex++;
                    }
                    else
                    {
                        n = innerIndex + 1;
                        while (n <= sn.Length - 1)
                        {
                            if (Char.IsDigit(sn[n]) || sn[n].Equals('.'))
                                ++n;
                            else
                                break;
                        }
                        sn = sn.Insert(n, ((Char)CurrentOperation.BRACKETCLOSE).ToString());
                        innerIndex++;
                    }
                }
            }
            // Third pass: root symbols still present are plain square roots. One at index 0, or
            // after a character that is not a single digit, is replaced by the Sqrt character. One
            // directly after a digit is left as it is.
            string sqrt = MainActivity.ROOT;
            for (int j = 0; j <= sn.Length - 1; j++)
            {
                if (sn[j].ToString().Equals(sqrt))
                {
                    if (j == 0)
                    {
                        // IndexOf from j finds the symbol at j itself, since sn[j] just matched,
                        // so the swap happens in place.
                        sn = sn.Remove(sn.IndexOf(sqrt, j), 1);
                        sn = sn.Insert(j, ((Char)CurrentOperation.Sqrt).ToString());
                    }
                    else
                    {
                        int t;
                        // int.TryParse of one character succeeds only for a digit. In "2√9" the
                        // symbol stays; in "+√9" it becomes Sqrt.
                        bool isNumeric = int.TryParse(sn[sn.IndexOf(sqrt, j) - 1].ToString(), out t);
                        if (!isNumeric)
                        {
                            sn = sn.Remove(sn.IndexOf(sqrt, j), 1);
                            sn = sn.Insert(j, ((Char)CurrentOperation.Sqrt).ToString());
                        }
                    }
                }
                else if (sn[j].ToString().Equals(((Char)CurrentOperation.FACT.GetHashCode()).ToString()))
                {

                    // FACT after a bracketed group: BracketPairBackward, started on the FACT mark,
                    // finds where the group begins. The mark is then moved there, so "(2+3)!"
                    // (writing ! for FACT) becomes "!(2+3)". Removing at j before inserting at n
                    // keeps both indices valid. Since the mark moves to the left of j, the loop
                    // does not meet it again.
                    if (sn[j - 1].ToString().Equals(((Char)CurrentOperation.BRACKETCLOSE).ToString()))
                    {
                        int n = BracketPairBackward(sn, j);
                        sn = sn.Remove(j, 1);
                        sn = sn.Insert(n, ((Char)CurrentOperation.FACT.GetHashCode()).ToString());
                    }
                    else
                    {
                        // FACT after a number: n walks left over digits and '.', then steps
                        // forward onto the first digit. If it reaches index 0 it stays there. So
                        // "5+12!" becomes "5+!12" and "12!" becomes "!12".
                        int n = j - 1;
                        while (n >= 0)
                        {
                            if (Char.IsDigit(sn[n]) || sn[n].Equals('.'))
                            {
                                if (n == 0)
                                {
                                    break;
                                }
                                n--;
                            }
                            else
                            {
                                n++;
                                break;
                            }

                        }
                        sn = sn.Remove(j, 1);
                        sn = sn.Insert(n, ((Char)CurrentOperation.FACT.GetHashCode()).ToString());
                    }
                }
                else if (sn[j].ToString().Equals(((Char)CurrentOperation.Per.GetHashCode()).ToString()))
                {

                    // Per marks are moved in front of their operand by the same two rules as FACT.
                    if (sn[j - 1].ToString().Equals(((Char)CurrentOperation.BRACKETCLOSE).ToString()))
                    {
                        int n = BracketPairBackward(sn, j);
                        sn = sn.Remove(j, 1);
                        sn = sn.Insert(n, ((Char)CurrentOperation.Per.GetHashCode()).ToString());
                    }
                    else
                    {
                        int n = j - 1;
                        while (n >= 0)
                        {
                            if (Char.IsDigit(sn[n]) || sn[n].Equals('.'))
                            {
                                if (n == 0)
                                {
                                    break;
                                }
                                n--;
                            }
                            else
                            {
                                n++;
                                break;
                            }
                        }
                        sn = sn.Remove(j, 1);
                        sn = sn.Insert(n, ((Char)CurrentOperation.Per.GetHashCode()).ToString());
                    }
                }
            }
            // Function names are replaced only after the bracket and prefix passes, because
            // BracketPairBackward recognises them only while they are spelled out. Each name
            // becomes one character whose code is the enum value.
            if (sn.Contains(CurrentOperation.Ln.ToString().ToLower()))
                sn = sn.Replace(CurrentOperation.Ln.ToString().ToLower(), ((Char)CurrentOperation.Ln.GetHashCode()).ToString());
            if (sn.Contains(CurrentOperation.Lg.ToString().ToLower()))
                sn = sn.Replace(CurrentOperation.Lg.ToString().ToLower(), ((Char)CurrentOperation.Lg.GetHashCode()).ToString());

            // The inverse names go before sin, cos and tan; replacing "cos" first would leave an
            // "a" in front of the COS character.
            if (sn.Contains(CurrentOperation.ACOS.ToString().ToLower()))
                sn = sn.Replace(CurrentOperation.ACOS.ToString().ToLower(), ((Char)CurrentOperation.ACOS.GetHashCode()).ToString());
            if (sn.Contains(CurrentOperation.ASIN.ToString().ToLower()))
                sn = sn.Replace(CurrentOperation.ASIN.ToString().ToLower(), ((Char)CurrentOperation.ASIN.GetHashCode()).ToString());
            if (sn.Contains(CurrentOperation.ATAN.ToString().ToLower()))
                sn = sn.Replace(CurrentOperation.ATAN.ToString().ToLower(), ((Char)CurrentOperation.ATAN.GetHashCode()).ToString());
            if (sn.Contains(CurrentOperation.SIN.ToString().ToLower()))
                sn = sn.Replace(CurrentOperation.SIN.ToString().ToLower(), ((Char)CurrentOperation.SIN.GetHashCode()).ToString());
            if (sn.Contains(CurrentOperation.COS.ToString().ToLower()))
                sn = sn.Replace(CurrentOperation.COS.ToString().ToLower(), ((Char)CurrentOperation.COS.GetHashCode()).ToString());
            if (sn.Contains(CurrentOperation.TAN.ToString().ToLower()))
                sn = sn.Replace(CurrentOperation.TAN.ToString().ToLower(), ((Char)CurrentOperation.TAN.GetHashCode()).ToString());

            sn = sn.Replace(" ", string.Empty);

            // The outer pair turns the top level into one more bracket group, the shape
            // BracketEvaluate reduces group by group.
            sn = "(" + sn + ")";
            return sn;
        }
        /// <summary>
        /// Collapses each adjacent pair of signs into one, consuming both characters: "--" and "++"
        /// give "+", while "-+" and "+-" give "-". Pairs are taken left to right in a single pass,
        /// so "2--3" becomes "2+3". The last character must not be '+' or '-', because the pair
        /// test then reads s[j + 1] beyond the string.
        /// </summary>
        public static string DetectConsecutiveSigns(string s)
        {
            string temp = string.Empty;
            int j = 0;
            while (j <= s.Length - 1)
            {
                if (s[j] == '-' && s[j + 1] == '-')
                {
                    temp += "+"; j = j + 1;
                }
                else if (s[j] == '-' && s[j + 1] == '+')
                {
                    temp += "-"; j = j + 1;
                }
                else if (s[j] == '+' && s[j + 1] == '-')
                {
                    temp += "-"; j = j + 1;
                }
                else if (s[j] == '+' && s[j + 1] == '+')
                {
                    temp += "+"; j = j + 1;
                }
                else
                {
                    temp += s[j].ToString();
                };
                j = j + 1;
            }
            return temp;
        }
        /// <summary>
        /// Evaluates a bracketed expression by reducing the innermost group again and again. Each
        /// pass finds the first closing bracket, collects the text back to the nearest opening
        /// bracket, evaluates it with StandardCal and splices the result in. "((2+3)x4)" becomes
        /// "(5x4)", then "20", then the bracket-free 20.
        /// </summary>
        public static decimal BracketEvaluate(string input, EnumTrigModes trigMode)
        {
            string localinput = input;
            for (int i = 0; i < localinput.Length; i++)
            {
                string s1 = localinput.Substring(i, 1);
                if (s1.Equals(")"))
                {

                    int backIndex1 = i - 1;
                    string match = string.Empty;
                    // Collects characters leftwards until an opening bracket. Index 0 is never
                    // read, which matches an outermost opening bracket sitting there.
                    while (backIndex1 > 0)
                    {
                        if (localinput[backIndex1].ToString().Equals("("))
                            break;
                        match += localinput[backIndex1].ToString();
                        backIndex1 = backIndex1 - 1;
                    }
                    // The characters were gathered right to left, so they are reversed.
                    match = new string(match.Reverse().ToArray());
                    decimal result1 = StandardCal(match, trigMode);
                    // Only the first occurrence of the bracketed text is replaced; an identical
                    // group further right is reduced on a later pass.
                    localinput = ReplaceStringWithResult("(" + match + ")", localinput, result1.ToString());
                    // Splicing in a negative result can create a sign pair. "(2-(0-3))" becomes
                    // "(2--3)", which is collapsed here to "(2+3)".
                    localinput = DetectConsecutiveSigns(localinput);
                    // If nothing but brackets remains besides digits and '.', the brackets are
                    // dropped and the loop ends.
                    if (!IsAnyOperatorPresent(localinput))
                    {
                        localinput = localinput.Replace("(", string.Empty);
                        localinput = localinput.Replace(")", string.Empty);
                        break;
                    }
                    decimal temp = 0.0m;
                    // A signed result such as "-5" already parses as a decimal, which also ends
                    // the loop.
                    if (decimal.TryParse(localinput, out temp)) break;
                    // Otherwise rescan from the start; the loop's i++ turns -1 into 0.
                    i = -1;
                }

            }
            // Parses with the current culture; any leftover text that is not a number throws
            // FormatException.
            return Convert.ToDecimal(localinput);
        }
        /// <summary>
        /// Reduces a bracket-free expression to a single number string and parses it.
        /// </summary>
        public static decimal StandardCal(string s, EnumTrigModes trigMode)
        {
            s = StandardReplacement(s, trigMode);
            return Convert.ToDecimal(s);
        }
        /// <summary>
        /// Evaluates a bracket-free expression one operation at a time, always from the left, with
        /// no precedence between operators: "2+3x4" becomes "5x4" and then "20". A string that
        /// already parses as a decimal is returned unchanged.
        /// </summary>
        public static string StandardReplacement(string s, EnumTrigModes trigMode)
        {
            decimal num = 0.0m;
            if (decimal.TryParse(s, out num))
                return s;
            // The loop step resets outerIndex to 0, so every pass starts on the leftmost operand
            // of the rewritten string. The loop ends when s parses as a decimal, or when it
            // becomes empty.
            for (int outerIndex = 0; outerIndex <= s.Length - 1; outerIndex = 0)
            {
                string y;
                string x = string.Empty;
                string y1 = string.Empty;
                string y2 = string.Empty;
                string result = string.Empty;
                CurrentOperation operation;
                decimal num1 = 0.0m;
                decimal num2 = 0.0m;
                // A prefix character applies to the number right after it: for "%50", y is "50",
                // num1 becomes 0.5 and x holds "%".
                if (IsSingleOperandPresent(s[outerIndex]))
                {
                    y = GetNumOfExpression(outerIndex + 1, s);
                    num1 = decimal.Parse(y, NumberStyles.Number | NumberStyles.AllowExponent);
                    num1 = CalculateSingleOperation(s[outerIndex], num1, trigMode);
                    x = s[outerIndex].ToString();
                }
                else
                {
                    y = GetNumOfExpression(outerIndex, s);
                    num1 = decimal.Parse(y, NumberStyles.Number | NumberStyles.AllowExponent);
                }
                // Moves past the first operand and its prefix, onto the operator.
                outerIndex = outerIndex + y.Length + x.Length;
                // Room remains for an operator and a second operand. If not, the lone operand's
                // text is replaced by its value, so "%50" becomes "0.5".
                if (outerIndex < s.Length - 1)
                {
                    // The operator is the first one at or after outerIndex; outerIndex then steps
                    // onto the second operand, which may carry its own prefix.
                    operation = GetMultiOperandOfExpression(outerIndex, s);
                    outerIndex++;
                    if (IsSingleOperandPresent(s[outerIndex]))
                    {
                        y1 = GetNumOfExpression(outerIndex + 1, s);
                        num2 = decimal.Parse(y1, NumberStyles.Number | NumberStyles.AllowExponent);
                        num2 = CalculateSingleOperation(s[outerIndex], num2, trigMode);
                        y2 = s[outerIndex].ToString();
                    }
                    else
                    {
                        y1 = GetNumOfExpression(outerIndex, s);
                        num2 = decimal.Parse(y1, NumberStyles.Number | NumberStyles.AllowExponent);
                    }

                    // Decimal division by zero throws DivideByZeroException. ROOT takes num1 as
                    // the index and num2 as the radicand, so "3~8" gives 8 to the power 1/3, about
                    // 2. Xy raises num1 to num2. Both go through double.
                    switch (operation)
                    {
                        case CurrentOperation.DIVIDE:
                            result = (num1 / num2).ToString();
                            break;
                        case CurrentOperation.MULTIPLY:
                            result = (num1 * num2).ToString();
                            break;
                        case CurrentOperation.ADD:
                            result = (num1 + num2).ToString();
                            break;
                        case CurrentOperation.MINUS:
                            result = (num1 - num2).ToString();
                            break;
                        case CurrentOperation.ROOT:
                            result = Convert.ToDecimal(Math.Pow(Convert.ToDouble(num2), Convert.ToDouble((new decimal(1) / num1)))).ToString();
                            break;
                        case CurrentOperation.Xy:
                            result = Convert.ToDecimal(Math.Pow((double)(num1), Convert.ToDouble(num2))).ToString();
                            break;
                    }

                    // Rebuilds the operand-operator-operand text from the pieces just read and
                    // replaces its first occurrence with the result. This needs the rebuilt text,
                    // including the operator character cast from the enum, to appear in s exactly.
                    s = ReplaceStringWithResult((x == string.Empty ? y : x + y) + ((Char)operation).ToString() + (y2 == string.Empty ? y1 : y2 + y1), s, result);
                }

                else
                    s = s.Replace((x == string.Empty ? y : x + y), (num1).ToString());
                decimal tt = 0.0m;
                // Stops once the whole string is one number.
                if (decimal.TryParse(s, out tt)) break;


            }
            return s;
        }
        /// <summary>
        /// Replaces the first occurrence of sub in ex with result. sub must occur in ex: otherwise
        /// IndexOf returns -1 and Remove throws ArgumentOutOfRangeException.
        /// </summary>
        public static string ReplaceStringWithResult(string sub, string ex, string result)
        {
            int index = ex.IndexOf(sub);
            ex = ex.Remove(index, sub.Length);
            ex = ex.Insert(index, result);
            return ex;
        }
        /// <summary>
        /// Returns true at the first character, other than a digit or '.', whose code names a
        /// CurrentOperation member other than the two brackets. A string of digits, dots and
        /// brackets gives false.
        /// </summary>
        public static bool IsAnyOperatorPresent(string expression)
        {
            foreach (char c in expression.ToCharArray())
            {
                if (!Char.IsDigit(c) && c != '.')
                {
                    if (Enum.IsDefined(typeof(CurrentOperation), Enum.GetName(typeof(CurrentOperation), c)))
                    {
                        if ((CurrentOperation)Enum.Parse(typeof(CurrentOperation), Enum.GetName(typeof(CurrentOperation), c)) != CurrentOperation.BRACKETCLOSE && (CurrentOperation)Enum.Parse(typeof(CurrentOperation), Enum.GetName(typeof(CurrentOperation), c)) != CurrentOperation.BRACKETOPEN)
                        {
                            return true;
                        }
                    }
                }
            }
            return false;
        }
        /// <summary>
        /// Applies the prefix operation named by singleOper to oper. In Deg mode, trigonometric
        /// inputs are read as degrees (30 becomes 30/180·π) and inverse results are converted back
        /// to degrees; any other mode works in radians. An unrecognised character gives 0.
        /// </summary>
        public static decimal CalculateSingleOperation(char singleOper, decimal oper, EnumTrigModes trigMode)
        {
            switch (singleOper)
            {
                case 'I':
                    // Reciprocal: 4 gives 0.25, and 0 throws DivideByZeroException.
                    oper = Decimal.One / oper;
                    break;
                case 'L':
                    // Natural logarithm through double. Zero or a negative input yields a
                    // non-finite double, and Convert.ToDecimal then throws OverflowException.
                    oper = Convert.ToDecimal(Math.Log((double)oper, Math.E));
                    break;
                case 'O':
                    oper = Convert.ToDecimal(Math.Log10(Convert.ToDouble(oper)));
                    break;
                // 'y' leaves the value unchanged.
                case 'y':
                    break;
                case 'E':
                    oper = Convert.ToDecimal(Math.Exp(Convert.ToDouble(oper)));
                    break;
                case 'R':
                    // Square root computed as the power 0.5, so 9 gives 3.
                    oper = Convert.ToDecimal(Math.Pow(Convert.ToDouble(oper), 0.5));
                    break;
                case '-':
                    oper = -oper;
                    break;
                case 'T':
                    oper = (Decimal)(trigMode == EnumTrigModes.Deg ? Math.Tan(Convert.ToDouble(oper) / 180 * Math.PI) : Math.Tan(Convert.ToDouble(oper)));
                    break;
                case 'C':
                    oper = (decimal)(trigMode == EnumTrigModes.Deg ? Math.Cos(Convert.ToDouble(oper) / 180 * Math.PI) : Math.Cos(Convert.ToDouble(oper)));
                    break;
                case 'N':
                    oper = (decimal)(trigMode == EnumTrigModes.Deg ? Math.Sin(Convert.ToDouble(oper) / 180 * Math.PI) : Math.Sin(Convert.ToDouble(oper)));
                    break;
                case 'U':
                    // Inverse results are scaled by 180/π in Deg mode, so an input of 1 gives 45.
                    oper = (decimal)(trigMode == EnumTrigModes.Deg ? (Math.Atan(Convert.ToDouble(oper)) / Math.PI) * 180 : Math.Atan(Convert.ToDouble(oper)));
                    break;
                case 'V':
                    // Math.Acos and Math.Asin return NaN outside -1..1, and the cast to decimal
                    // then throws OverflowException.
                    oper = (decimal)(trigMode == EnumTrigModes.Deg ? (Math.Acos(Convert.ToDouble(oper)) / Math.PI) * 180 : Math.Acos(Convert.ToDouble(oper)));
                    break;
                case 'W':
                    oper = (decimal)(trigMode == EnumTrigModes.Deg ? (Math.Asin(Convert.ToDouble(oper)) / Math.PI) * 180 : Math.Asin(Convert.ToDouble(oper)));
                    break;
                case '!':
                    {
                        oper = GetFactorial(oper);
                        break;
                    }
                case '%':
                    {

                        // Percent: 50 becomes 0.5.
                        oper = oper / 100.0m;
                        break;
                    }
                default:
                    oper = 0.0m;
                    break;
            }
            return oper;
        }
        /// <summary>
        /// Returns the operand text that starts at index: everything up to the next '+', '-', '/',
        /// 'x', '^' or '~', or to the end. An empty expression gives an empty string, which
        /// decimal.Parse in StandardReplacement rejects.
        /// </summary>
        public static string GetNumOfExpression(int index, string expression)
        {
            if (expression.Length > 0)
            {
                int end = 0;
                int ind = expression.IndexOfAny(new char[] { '+', '-', '/', 'x', '^', '~' }, index);
                if (ind == -1)
                    end = expression.Length - index;
                else
                {
                    // An operator right at index is a sign belonging to the number, so the search
                    // resumes one place further. In "-5+2" from 0, the result is "-5".
                    if (ind == index)
                    {
                        ind = expression.IndexOfAny(new char[] { '+', '-', '/', 'x', '^', '~' }, index + 1);
                        if (ind == -1)
                            end = expression.Length - index;
                        else
                            end = ind - index;
                    }
                    else if ((expression[ind].Equals('-') || expression[ind].Equals('+')) && expression[ind - 1].Equals('E'))
                    {
                        // A sign directly after 'E' is part of scientific notation, so the search
                        // continues past it. "1E-5x2" from 0 gives "1E-5". Here ind is greater
                        // than index, so ind - 1 is always a valid position.
                        ind = expression.IndexOfAny(new char[] { '+', '-', '/', 'x', '^', '~' }, ind + 1);
                        // With no operator after the exponent, the operand runs to the end.
                        end = ind == -1 ? expression.Length - index : ind - index;
                    }
                    else
                    {
                        // Plain case: "12+3" from 0 gives "12".
                        end = ind - index;
                    }

                }
                return expression.Substring(index, end);
            }
            return string.Empty;

        }
        /// <summary>
        /// True for the characters StandardReplacement treats as a prefix applied to the following
        /// number. '-' is among them, so a minus at the start of an operand is applied as negation
        /// rather than read as a binary operator.
        /// </summary>
        public static bool IsSingleOperandPresent(char a)
        {
            switch (a)
            {
                case 'I':
                    return true;
                case 'L':
                    return true;
                case 'O':
                    return true;
                case 'E':
                    return true;
                case 'P':
                    return true;
                case 'R':
                    return true;
                case '-':
                    return true;
                case 'T':
                    return true;
                case 'C':
                    return true;
                case 'N':
                    return true;
                case 'U':
                    return true;
                case 'V':
                    return true;
                case 'W':
                    return true;
                case '!':
                    return true;
                case '%':
                    return true;
                default:
                    return false;
            }
        }
        /// <summary>
        /// Maps the first operator at or after index to its CurrentOperation. Every character the
        /// search can return has a case, so NULL stays only for an empty expression. If no operator
        /// follows index, ind is -1 and the lookup throws IndexOutOfRangeException.
        /// </summary>
        public static CurrentOperation GetMultiOperandOfExpression(int index, string expression)
        {
            CurrentOperation ope = CurrentOperation.NULL;
            if (expression.Length > 0)
            {
                int ind = expression.IndexOfAny(new char[] { '+', '-', '/', 'x', '^', '~' }, index);
                char oper = expression[ind];
                switch (oper)
                {
                    case '/':
                        ope = CurrentOperation.DIVIDE;
                        break;
                    case 'x':
                        ope = CurrentOperation.MULTIPLY;
                        break;
                    case '+':
                        ope = CurrentOperation.ADD;
                        break;
                    case '-':
                        ope = CurrentOperation.MINUS;
                        break;
                    case '^':
                        ope = CurrentOperation.Xy;
                        break;
                    case '~':
                        ope = CurrentOperation.ROOT;
                        break;
                }
            }
            return ope;
        }
        /// <summary>
        /// True when the text contains '.', as in "2.5"; "25" and "1E5" give false.
        /// </summary>
        public static bool IsDouble(string text)
        {
            return text.Contains(".");
        }
        /// <summary>
        /// Rounds a double to 11 significant digits and returns it as plain decimal text. 0.1 + 0.2
        /// (0.30000000000000004) gives "0.3", and 1e-5 formats as "1E-05" and comes back as
        /// "0.00001". Values beyond the decimal range throw OverflowException, and NaN or infinity
        /// fails to parse.
        /// </summary>
        public static string ConvertToDecimal(double num)
        {
            string val = num.ToString("G11");
            return decimal.Parse(val, NumberStyles.Number | NumberStyles.AllowExponent).ToString();
        }
        /// <summary>
        /// Computes n! for whole numbers by direct product, and Γ(a + 1) for fractional a through a
        /// gamma series, so 0.5 gives about 0.886. Negative input throws ExceptionInvalidInput.
        /// </summary>
        public static decimal GetFactorial(decimal a)
        {
            if (a < 0)
            {
                throw new VelbeVel.ExceptionInvalidInput("invalid input");
            }
            // Convert.ToInt32 rounds to the nearest integer, so the difference is zero only for
            // whole numbers: 2.5 rounds to 2 and goes to the series. Values above int.MaxValue
            // throw OverflowException here.
            if ((a - Convert.ToInt32(a)) == 0)
            {
                decimal fact = 1;
                // 5 gives 5·4·3·2·1 = 120, and 0 skips the loop and gives 1. From 28 on, the
                // product leaves the decimal range (27! is about 1.09e28), and the multiplication
                // throws OverflowException.
                for (int i = Convert.ToInt32(a); i >= 1; i--)
                {
                    fact = fact * i;
                }

                return fact;
            }
            else
            {
                // f and the nine values in p are the series' fixed parameters. y adds p[n]/(a + n)
                // for n = 1 to 8 onto p[0].
                int f = 7;
                double[] p = {0.99999999999980993, 676.5203681218851, -1259.1392167224028,
         771.32342877765313, -176.61502916214059, 12.507343278686905,
         -0.13857109526572012, 9.9843695780195716e-6, 1.5056327351493116e-7 };

                double y = p[0];
                for (int n = 1; n < f + 2; n++)
                    y += p[n] / Convert.ToDouble(a + n);
                // t = a + f + 0.5, and the result is √(2π)·t^(a+0.5)·e^(−t)·y, computed in double
                // and converted back to decimal.
                decimal t = a + f + 0.5m;
                return Convert.ToDecimal(Math.Sqrt(2 * Math.PI) * Math.Pow((double)t, Convert.ToDouble(a + 0.5m)) * Math.Exp((double)-t) * y);
            }
        }
    }
}
