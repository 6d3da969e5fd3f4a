// Stand-in for the Android framework (Mono.Android): not Android itself, just what the app calls.
using System.Collections.Generic;
using Java.Lang;

namespace Android.Text
{
    public enum SpanTypes
    {
        InclusiveExclusive = 17,
        ExclusiveExclusive = 33
    }

    public interface ISpanned : ICharSequence
    {
    }

    public interface ISpannable : ISpanned
    {
    }

    /// <summary>Text with markup objects (spans) attached to ranges of it; the text never changes.</summary>
    public class SpannableString : Object, ISpannable
    {
        private class Span
        {
            public Object What;
            public int Start, End;
            public SpanTypes Flags;
        }

        private readonly string text;
        private readonly List<Span> spans = new List<Span>();

        public SpannableString(string source)
        {
            text = source ?? string.Empty;
        }

        /// <summary>Copies the text and, when the source is spanned text, its spans.</summary>
        public SpannableString(ICharSequence source)
        {
            text = source?.ToString() ?? string.Empty;
            if (source is SpannableString spanned)
            {
                foreach (Span s in spanned.spans)
                    spans.Add(new Span { What = s.What, Start = s.Start, End = s.End, Flags = s.Flags });
            }
        }

        public int Length()
        {
            return text.Length;
        }

        public char CharAt(int index)
        {
            if (index < 0 || index >= text.Length)
                throw new StringIndexOutOfBoundsException("index=" + index + " length=" + text.Length);
            return text[index];
        }

        public override string ToString()
        {
            return text;
        }

        /// <summary>Attaches a span to [start, end); setting a span already attached moves it.</summary>
        public void SetSpan(Object what, int start, int end, SpanTypes flags)
        {
            if (end < start)
                throw new IndexOutOfBoundsException("setSpan (" + start + " ... " + end + ") has end before start");
            if (start > text.Length || end > text.Length)
                throw new IndexOutOfBoundsException("setSpan (" + start + " ... " + end + ") ends beyond length " + text.Length);
            if (start < 0 || end < 0)
                throw new IndexOutOfBoundsException("setSpan (" + start + " ... " + end + ") starts before 0");
            foreach (Span s in spans)
            {
                if (s.What == what)
                {
                    s.Start = start;
                    s.End = end;
                    s.Flags = flags;
                    return;
                }
            }
            spans.Add(new Span { What = what, Start = start, End = end, Flags = flags });
        }

        /// <summary>
        /// The first offset after start and before limit where a span of the given kind (any when
        /// null) begins or ends; limit when there is none.
        /// </summary>
        public int NextSpanTransition(int start, int limit, Class type)
        {
            foreach (Span s in spans)
            {
                if (type != null && !type.IsInstance(s.What))
                    continue;
                if (s.Start > start && s.Start < limit)
                    limit = s.Start;
                if (s.End > start && s.End < limit)
                    limit = s.End;
            }
            return limit;
        }
    }
}
