// Stand-in for the Android framework (Mono.Android): not Android itself, just what the app calls.
using Android.Graphics;

namespace Android.Text
{
    /// <summary>The lines of a text view's text: one per line break, each LineHeight tall.</summary>
    public class Layout : Java.Lang.Object
    {
        private readonly int lineCount;
        private readonly int lineHeight;

        internal Layout(string text, int lineHeight)
        {
            lineCount = text.Split('\n').Length;
            this.lineHeight = lineHeight;
        }

        public int LineCount
        {
            get { return lineCount; }
        }

        public int GetLineTop(int line)
        {
            return line * lineHeight;
        }
    }

    public class TextPaint : Paint
    {
        public TextPaint()
        {
        }
    }
}
