// Stand-in for the Android framework (Mono.Android): not Android itself, just what the app calls.
using System;
using Android.Content;
using Android.Graphics;
using Android.Text;
using Android.Text.Method;
using Android.Util;
using Android.Views;
using Java.Lang;

namespace Android.Widget
{
    /// <summary>
    /// A view showing text: its text (plain or spanned, copied on set), size in pixels (default
    /// 14 sp), colour and typeface. Setting the text raises BeforeTextChanged and TextChanged.
    /// </summary>
    public class TextView : View
    {
        private string text = string.Empty;
        private SpannableString spanned;
        private readonly TextPaint paint = new TextPaint();

        public TextView(Context context) : base(context)
        {
            paint.TextSize = TypedValue.ApplyDimension(ComplexUnitType.Sp, 14, context.Resources.DisplayMetrics);
        }

        public enum BufferType
        {
            Normal = 0,
            Spannable = 1
        }

        public event EventHandler<TextChangedEventArgs> BeforeTextChanged;

        public event EventHandler<TextChangedEventArgs> TextChanged;

        public string Text
        {
            get { return spanned != null ? spanned.ToString() : text; }
            set { SetText(value, BufferType.Normal); }
        }

        public void SetText(string text, BufferType type)
        {
            Change(text ?? string.Empty, null);
        }

        public void SetText(ICharSequence text, BufferType type)
        {
            if (text == null)
                Change(string.Empty, null);
            else
                Change(null, new SpannableString(text));
        }

        private void Change(string newText, SpannableString newSpanned)
        {
            string before = Text;
            int after = newSpanned != null ? newSpanned.Length() : newText.Length;
            BeforeTextChanged?.Invoke(this, new TextChangedEventArgs(before, 0, before.Length, after));
            text = newText ?? string.Empty;
            spanned = newSpanned;
            TextChanged?.Invoke(this, new TextChangedEventArgs(Text, 0, before.Length, after));
        }

        /// <summary>The text size in pixels; set in scaled pixels (sp).</summary>
        public float TextSize
        {
            get { return paint.TextSize; }
            set { SetTextSize(ComplexUnitType.Sp, value); }
        }

        public void SetTextSize(ComplexUnitType unit, float size)
        {
            paint.TextSize = TypedValue.ApplyDimension(unit, size, Context.Resources.DisplayMetrics);
        }

        public TextPaint Paint
        {
            get { return paint; }
        }

        public void SetTextColor(Color color)
        {
            textColor = color;
        }
        private Color textColor = Color.Black;

        public void SetTypeface(Typeface tf, TypefaceStyle style)
        {
            typeface = tf;
        }
        private Typeface typeface;

        public IMovementMethod MovementMethod { get; set; }

        /// <summary>Fixes the view's width in pixels.</summary>
        public void SetWidth(int pixels)
        {
            fixedWidth = pixels;
        }

        /// <summary>Fixes the view's height in pixels.</summary>
        public void SetHeight(int pixels)
        {
            fixedHeight = pixels;
        }

        public int LineHeight
        {
            get { return (int)System.Math.Round(paint.TextSize * 1.17f); }
        }

        public Layout Layout
        {
            get { return new Layout(Text, LineHeight); }
        }

        /// <summary>The text's size: about half the text size a character, a line height a line.</summary>
        internal override int ContentSize(bool horizontal)
        {
            string[] lines = Text.Split('\n');
            if (!horizontal)
                return lines.Length * LineHeight;
            int longest = 0;
            foreach (string line in lines)
                longest = System.Math.Max(longest, line.Length);
            return (int)(longest * paint.TextSize * 0.55f);
        }
    }
}
