// Stand-in for the Android framework (Mono.Android): not Android itself, just what the app calls.
using System;
using System.Collections.Generic;

namespace Android.Text
{
    /// <summary>A text change: at Start, BeforeCount characters were (or are about to be) replaced by AfterCount.</summary>
    public class TextChangedEventArgs : EventArgs
    {
        public TextChangedEventArgs(IEnumerable<char> text, int start, int beforeCount, int afterCount)
        {
            BeforeCount = beforeCount;
            AfterCount = afterCount;
        }

        public int BeforeCount { get; }

        public int AfterCount { get; }
    }
}
