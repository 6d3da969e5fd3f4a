/*
 * Builds and edits the calculator's expression text as Android SpannableStrings, where raised
 * marks such as exponents are superscript runs paired with a RelativeSizeSpan of 0.75.
 * EnclosedSingleOperatorString wraps the operand that ends an expression in a unary operation's
 * notation. It inserts a prefix where CalculationUtil.BracketPairBackward points and appends a
 * suffix at the end. A SpannableString's text cannot change, so the insert, add and remove helpers
 * build a new one from the edited text and re-apply the source's superscript runs at shifted
 * offsets, found by walking NextSpanTransition. Each run is re-created with a new SuperscriptSpan
 * and RelativeSizeSpan, and no other span is copied.
 */
using Android.Text;
using Android.Text.Style;

namespace CalNew
{
    public static class SpannableStringUtil
    {
        /// <summary>
        /// Works with UNARY/BINARY operations only like Sq, cu, square root etc
        /// </summary>
        /// <param name="s"></param>
        /// <param name="c"></param>
        /// <returns></returns>
        public static SpannableString EnclosedSingleOperatorString(SpannableString s, CurrentOperation c, double textm = 0)
        {
            SpannableString enclose;
            int index;
            //Show sign of some square and cube etc etc 
            string square_root = MainActivity.ROOT;
            string cube_root = $"3{MainActivity.ROOT}";
            // The superscript digits are built on each call and appended as suffixes. Each
            // superscript run also gets the 0.75 size span, the pairing that every method here
            // keeps.
            SpannableString square = new SpannableString("2");
            square.SetSpan(new SuperscriptSpan(), 0, square.Length(), SpanTypes.ExclusiveExclusive);
            square.SetSpan(new RelativeSizeSpan(0.75f), 0, square.Length(), SpanTypes.ExclusiveExclusive);
            SpannableString cube = new SpannableString("3");
            cube.SetSpan(new SuperscriptSpan(), 0, cube.Length(), SpanTypes.ExclusiveExclusive);
            cube.SetSpan(new RelativeSizeSpan(0.75f), 0, cube.Length(), SpanTypes.ExclusiveExclusive);
            string xy = MainActivity.EMPTYSQUARE;
            SpannableString close_bracket = new SpannableString(")");

            // The lower-case enum name, "e", goes in front of the operand, and everything after it
            // is made superscript, so operand 2 shows as e raised to 2.
            if (c == CurrentOperation.E)
            {
                enclose = new SpannableString(c.ToString().ToLower());
                index = CalculationUtil.BracketPairBackward(s.ToString(), s.ToString().Length - 1);
                enclose = InsertAtSpannableString(s, enclose, index);
                enclose.SetSpan(new SuperscriptSpan(), index + 1, enclose.Length(), SpanTypes.ExclusiveExclusive);
                enclose.SetSpan(new RelativeSizeSpan(0.75f), index + 1, enclose.Length(), SpanTypes.ExclusiveExclusive);
            }
            else if (c == CurrentOperation.TENX)
            {
                // "10" is inserted in front of the operand, and everything after it becomes
                // superscript, so the operand is shown as its exponent.
                index = CalculationUtil.BracketPairBackward(s.ToString(), s.ToString().Length - 1);
                enclose = InsertAtSpannableString(s, new SpannableString("10"), index);
                enclose.SetSpan(new SuperscriptSpan(), index + 2, enclose.Length(), SpanTypes.ExclusiveExclusive);
                enclose.SetSpan(new RelativeSizeSpan(0.75f), index + 2, enclose.Length(), SpanTypes.ExclusiveExclusive);
            }
            else if (c == CurrentOperation.Sqr)
            {
                enclose = new SpannableString("(");
                index = CalculationUtil.BracketPairBackward(s.ToString(), s.ToString().Length - 1);
                enclose = InsertAtSpannableString(s, enclose, index);
                enclose = AddToSpannableString(enclose, close_bracket);
                enclose = AddToSpannableString(enclose, square);
            }
            else if (c == CurrentOperation.CUBE)
            {
                enclose = new SpannableString("(");
                index = CalculationUtil.BracketPairBackward(s.ToString(), s.ToString().Length - 1);
                enclose = InsertAtSpannableString(s, enclose, index);
                enclose = AddToSpannableString(enclose, close_bracket);
                enclose = AddToSpannableString(enclose, cube);
            }
            else if (c == CurrentOperation.Xy)
            {
                // The operand is bracketed, and the MainActivity.EMPTYSQUARE text is appended
                // after the closing bracket as a superscript.
                enclose = new SpannableString("(");
                SpannableString variable = new SpannableString(xy);
                variable.SetSpan(new SuperscriptSpan(), 0, variable.Length(), SpanTypes.ExclusiveExclusive);
                variable.SetSpan(new RelativeSizeSpan(0.75f), 0, variable.Length(), SpanTypes.ExclusiveExclusive);
                index = CalculationUtil.BracketPairBackward(s.ToString(), s.ToString().Length - 1);
                enclose = InsertAtSpannableString(s, enclose, index);
                enclose = AddToSpannableString(enclose, close_bracket);
                enclose = AddToSpannableString(enclose, variable);
            }
            else if (c == CurrentOperation.ROOT)
            {
                // The prefix is MainActivity.EMPTYSQUARE, the ROOT sign and "(". Only its first
                // character is made superscript.
                enclose = new SpannableString(xy + square_root + "(");
                enclose.SetSpan(new SuperscriptSpan(), 0, 1, SpanTypes.ExclusiveExclusive);
                enclose.SetSpan(new RelativeSizeSpan(0.75f), 0, 1, SpanTypes.ExclusiveExclusive);
                index = CalculationUtil.BracketPairBackward(s.ToString(), s.ToString().Length - 1);
                enclose = InsertAtSpannableString(s, enclose, index);
                enclose = AddToSpannableString(enclose, close_bracket);
            }
            else if (c == CurrentOperation.Sqrt)
            {
                enclose = new SpannableString(square_root + "(");
                index = CalculationUtil.BracketPairBackward(s.ToString(), s.ToString().Length - 1);
                enclose = InsertAtSpannableString(s, enclose, index);
                enclose = AddToSpannableString(enclose, close_bracket);
            }
            else if (c == CurrentOperation.CUBERT)
            {
                // The "3" in front of MainActivity.ROOT is the only superscript character, so it
                // sits raised before the root sign.
                enclose = new SpannableString(cube_root + "(");
                enclose.SetSpan(new SuperscriptSpan(), 0, 1, SpanTypes.ExclusiveExclusive);
                enclose.SetSpan(new RelativeSizeSpan(0.75f), 0, 1, SpanTypes.ExclusiveExclusive);
                index = CalculationUtil.BracketPairBackward(s.ToString(), s.ToString().Length - 1);
                enclose = InsertAtSpannableString(s, enclose, index);
                enclose = AddToSpannableString(enclose, close_bracket);
            }
            else if (c == CurrentOperation.Recpro)
            {
                // Reciprocal: "(1/" goes before the operand and ")" after it, so an operand 4 at
                // position 0 becomes "(1/4)".
                enclose = new SpannableString("(1/");
                index = CalculationUtil.BracketPairBackward(s.ToString(), s.ToString().Length - 1);
                enclose = InsertAtSpannableString(s, enclose, index);
                enclose = AddToSpannableString(enclose, close_bracket);
            }
            else if (c == CurrentOperation.FACT)
            {
                enclose = new SpannableString("(");
                index = CalculationUtil.BracketPairBackward(s.ToString(), s.ToString().Length - 1);
                enclose = InsertAtSpannableString(s, enclose, index);
                enclose = AddToSpannableString(enclose, close_bracket);
                enclose = AddToSpannableString(enclose, new SpannableString("!"));
            }
            else if (c == CurrentOperation.Per)
            {
                enclose = new SpannableString("(");
                index = CalculationUtil.BracketPairBackward(s.ToString(), s.ToString().Length - 1);
                enclose = InsertAtSpannableString(s, enclose, index);
                enclose = AddToSpannableString(enclose, close_bracket);
                enclose = AddToSpannableString(enclose, new SpannableString("%"));
            }
            else
            {
                // Other operations use the enum member's name in lower case as a function prefix,
                // so the operand becomes name(operand).
                enclose = new SpannableString(c.ToString().ToLower() + "(");
                index = CalculationUtil.BracketPairBackward(s.ToString(), s.ToString().Length - 1);
                enclose = InsertAtSpannableString(s, enclose, index);
                enclose = AddToSpannableString(enclose, close_bracket);
            }

            return enclose;
        }

        /// <summary>
        /// Counts superscript span transitions after startindex and before the end of s, and
        /// returns true only when none is found. NextSpanTransition returns the limit when nothing
        /// is left, which ends the loop. A boundary exactly at startindex is not seen, because the
        /// search starts after it.
        /// </summary>
        public static bool IsSimpleExpression(SpannableString s, int startindex)
        {
            int i = startindex;
            int count = 0;
            while (i <= s.Length() - 1)
            {
                int start = s.NextSpanTransition(i, s.Length(), new SuperscriptSpan().Class);
                int end = s.NextSpanTransition(start, s.Length(), new SuperscriptSpan().Class);
                i = end;
                if (start <= s.Length() - 1)
                {
                    count++;
                }
            }
            if (count > 0) return false;
            else return true;
        }
        /// <summary>
        /// Convert the normal string to Spannable string, copying the superscripts of x
        /// </summary>
        /// <param name="s"></param>
        /// <param name="x"></param>
        /// <returns></returns>
        public static SpannableString ToSpannableString(string s, SpannableString x)
        {
            // Applies x's superscript runs to plain text s at the same offsets, so s must keep x's
            // character positions for the runs to land on the right characters. Starting j at -1
            // lets a run that begins at index 0 be found.
            SpannableString enclose = new SpannableString(s);

            int j = -1;
            while (j <= s.Length - 1)
            {
                int start = x.NextSpanTransition(j, x.Length(), new SuperscriptSpan().Class);
                int end = x.NextSpanTransition(start, x.Length(), new SuperscriptSpan().Class);
                j = end;
                if (start <= x.Length() - 1)  //if declator exists
                {

                    enclose.SetSpan(new SuperscriptSpan(), start, end, SpanTypes.ExclusiveExclusive);
                    enclose.SetSpan(new RelativeSizeSpan(0.75f), start, end, SpanTypes.ExclusiveExclusive);
                }
                else
                {
                    // When no run is left, start and end both equal x's length. Adding end then
                    // pushes j past s's last index when x is not empty and s is no longer than x,
                    // which ends the loop.
                    j += end;
                }
            }

            return enclose;
        }

        public static SpannableString AddToSpannableString(SpannableString x, SpannableString a)
        {
            // Concatenates the texts and re-applies the superscripts. For x "(5)" with no runs and
            // a "²" with its run at 0–1, the result is "(5)²" with the run moved to 3–4, because
            // position equals x's length, 3, when a's run is copied.
            SpannableString enclose = new SpannableString(x.ToString() + a.ToString());

            int position = -1;
            int aPosition = -1;
            // The first branch copies x's superscript runs. Once x has none left, the second
            // branch copies a's runs, shifted by x's length, which position holds at that
            // point.
            while (position <= enclose.Length() - 1)
            {
                int aStart = x.NextSpanTransition(position, x.Length(), new SuperscriptSpan().Class);
                int aEnd = x.NextSpanTransition(aStart, x.Length(), new SuperscriptSpan().Class);
                position = aEnd;
                if (aStart <= x.Length() - 1)  //if declator exists
                {

                    enclose.SetSpan(new SuperscriptSpan(), aStart, aEnd, SpanTypes.ExclusiveExclusive);
                    enclose.SetSpan(new RelativeSizeSpan(0.75f), aStart, aEnd, SpanTypes.ExclusiveExclusive);
                }
                else
                {
                    aStart = a.NextSpanTransition(aPosition, a.Length(), new SuperscriptSpan().Class);
                    aEnd = a.NextSpanTransition(aStart, a.Length(), new SuperscriptSpan().Class);
                    aPosition = aEnd;

                    if (aStart <= a.Length() - 1)
                    {
                        enclose.SetSpan(new SuperscriptSpan(), position + aStart, position + aEnd, SpanTypes.ExclusiveExclusive);
                        enclose.SetSpan(new RelativeSizeSpan(0.75f), position + aStart, position + aEnd, SpanTypes.ExclusiveExclusive);
                        // position moves past the copied run; once it passes enclose's last index,
                        // the loop ends.
                        position += aEnd;
                        aPosition = aEnd;
                    }
                    else
                    {
                        aPosition = aEnd;
                        position += aPosition;
                    }
                }
            }

            return enclose;
        }

        /// <summary>
        /// Deletes the character at index and rebuilds the superscripts. Runs that end at or before
        /// index keep their offsets, runs that start after it move one place left, and the run
        /// containing index is not re-applied, so its remaining characters become normal text.
        /// index must be a valid position in x, or string.Remove throws.
        /// </summary>
        public static SpannableString RemoveAtSpannableString(SpannableString x, int index)
        {
            string str = x.ToString();
            str = str.Remove(index, 1);
            SpannableString enclose = new SpannableString(str);
            int j = 0;
            while (j <= x.Length() - 1)
            {
                if (j == 0) j = -1; //this makes it possible to also do indexing for 0th element
                int start = x.NextSpanTransition(j, x.Length(), new SuperscriptSpan().Class);
                int end = x.NextSpanTransition(start, x.Length(), new SuperscriptSpan().Class);
                if (j == -1) j = 0;
                if (start <= x.Length() - 1)  //if declator exists
                {
                    //if the string did not have a superscript from before it will have atleast have 2 span transition ([0, length)) 
                    //and NextSpanTransition is exclusive on end so basically it would be a neverending loop here

                    if (index >= start && index < end)
                    {
                        j = end - 1;
                    }
                    else if (index < start)
                    {
                        // Removing index 1 from "ab²", whose run is at 2–3, moves the run to 1–2,
                        // over the "²" that shifted left.
                        enclose.SetSpan(new SuperscriptSpan(), start - 1, end - 1, SpanTypes.ExclusiveExclusive);
                        enclose.SetSpan(new RelativeSizeSpan(0.75f), start - 1, end - 1, SpanTypes.ExclusiveExclusive);
                        j = end - 1;
                    }
                    else
                    {
                        enclose.SetSpan(new SuperscriptSpan(), start, end, SpanTypes.ExclusiveExclusive);
                        enclose.SetSpan(new RelativeSizeSpan(0.75f), start, end, SpanTypes.ExclusiveExclusive);
                        j = end - 1;
                    }
                }
                j++;
            }

            return enclose;
        }

        /// <summary>
        /// Inserts a's text at index and rebuilds the superscripts in two passes. First, each run
        /// of x is kept in place when it ends at or before index and is otherwise shifted whole by
        /// a's length. Then a's own runs are placed at index plus their offsets.
        /// </summary>
        public static SpannableString InsertAtSpannableString(SpannableString x, SpannableString a, int index)
        {
            string xstr = x.ToString();
            string astr = a.ToString();
            xstr = xstr.Insert(index, astr);
            SpannableString enclose = new SpannableString(xstr);
            int start, end;

            for (int j = 0; j <= enclose.Length() - 1;)
            {
                if (j == 0) j = -1; //this makes it possible to also do indexing for 0th element
                start = x.NextSpanTransition(j, x.Length(), new SuperscriptSpan().Class);
                end = x.NextSpanTransition(start, x.Length(), new SuperscriptSpan().Class);
                if (j == -1) j = 0;

                if (start <= x.Length() - 1)
                {
                    // For x "2³" with its run at 1–2 and "(" inserted at index 0, the run does not
                    // start before index, so it moves to 2–3 in "(2³".
                    if (start < index && end <= index)
                    {
                        enclose.SetSpan(new SuperscriptSpan(), start, end, SpanTypes.ExclusiveExclusive);
                        enclose.SetSpan(new RelativeSizeSpan(0.75f), start, end, SpanTypes.ExclusiveExclusive);
                        j = end - 1;
                    }
                    else
                    {
                        enclose.SetSpan(new SuperscriptSpan(), start + a.Length(), end + a.Length(), SpanTypes.ExclusiveExclusive);
                        enclose.SetSpan(new RelativeSizeSpan(0.75f), start + a.Length(), end + a.Length(), SpanTypes.ExclusiveExclusive);
                        j = end - 1;
                    }
                }

                j++;
            }

            for (int j = 0; j <= a.Length() - 1;)
            {
                if (j == 0) j = -1; //this makes it possible to also do indexing for 0th element
                start = a.NextSpanTransition(j, a.Length(), new SuperscriptSpan().Class);
                end = a.NextSpanTransition(start, a.Length(), new SuperscriptSpan().Class);
                if (j == -1) j = 0;

                if (start <= a.Length() - 1)
                {
                    // a's runs land at index plus their own offsets, so a prefix whose first
                    // character is superscript, inserted at 4, gets a run at 4–5.
                    enclose.SetSpan(new SuperscriptSpan(), index + start, index + end, SpanTypes.ExclusiveExclusive);
                    enclose.SetSpan(new RelativeSizeSpan(0.75f), index + start, index + end, SpanTypes.ExclusiveExclusive);
                    // For the first run, j equals end after the increment below, which moves the
                    // scan past the run just copied.
                    j += end - 1;
                }

                j++;
            }

            return enclose;
        }
    }
}
