// Stand-in for the Android framework (Mono.Android): not Android itself, just what the app calls.
using System;
using Android.Content;
using Android.Graphics.Drawables;
using Android.Views;

namespace Android.Widget
{
    public enum Orientation
    {
        Horizontal = 0,
        Vertical = 1
    }

    [Flags]
    public enum ShowDividers
    {
        Middle = 2
    }

    /// <summary>Children in a row or a column; along it, weighted children share the room left.</summary>
    public class LinearLayout : ViewGroup
    {
        private Drawable divider;

        public LinearLayout(Context context) : base(context)
        {
        }

        public Orientation Orientation { get; set; }

        public ShowDividers ShowDividers { get; set; }

        public int DividerPadding { get; set; }

        /// <summary>
        /// The drawable is only stored; nothing here measures or draws it between children, whereas
        /// Android's LinearLayout adds room for it wherever ShowDividers asks.
        /// </summary>
        public void SetDividerDrawable(Drawable divider)
        {
            this.divider = divider;
        }

        protected override ViewGroup.LayoutParams GenerateDefaultLayoutParams()
        {
            return Orientation == Orientation.Horizontal
                ? new LayoutParams(LayoutParams.WrapContent, LayoutParams.WrapContent)
                : new LayoutParams(LayoutParams.MatchParent, LayoutParams.WrapContent);
        }

        protected override bool CheckLayoutParams(ViewGroup.LayoutParams p)
        {
            return p is LayoutParams;
        }

        protected override ViewGroup.LayoutParams GenerateLayoutParams(ViewGroup.LayoutParams p)
        {
            return p is MarginLayoutParams margins ? new LayoutParams(margins) : new LayoutParams(p);
        }

        internal override ViewGroup.LayoutParams NewLayoutParams(int width, int height)
        {
            return new LayoutParams(width, height);
        }

        internal override int WeightedShare(View child, bool horizontal)
        {
            if (horizontal != (Orientation == Orientation.Horizontal))
                return -1;
            LayoutParams own = child.LayoutParameters as LayoutParams;
            if (own == null || own.Weight <= 0)
                return -1;
            float totalWeight = 0;
            int used = 0;
            for (int i = 0; i < ChildCount; i++)
            {
                View c = GetChildAt(i);
                if (c.Visibility == ViewStates.Gone)
                    continue;
                LayoutParams p = c.LayoutParameters as LayoutParams;
                if (p != null)
                    used += horizontal ? p.LeftMargin + p.RightMargin : p.TopMargin + p.BottomMargin;
                if (p != null && p.Weight > 0)
                {
                    totalWeight += p.Weight;
                    used += Math.Max(0, horizontal ? p.Width : p.Height);
                }
                else
                    used += c.Measure(horizontal);
            }
            int inner = Measure(horizontal) - (horizontal ? paddingLeft + paddingRight : paddingTop + paddingBottom);
            int baseSize = Math.Max(0, horizontal ? own.Width : own.Height);
            return baseSize + (int)(Math.Max(0, inner - used) * own.Weight / totalWeight);
        }

        internal override int ContentSize(bool horizontal)
        {
            if (horizontal != (Orientation == Orientation.Horizontal))
                return base.ContentSize(horizontal);
            int size = 0;
            for (int i = 0; i < ChildCount; i++)
                size += GetChildAt(i).Measure(horizontal);
            return size;
        }

        public new class LayoutParams : ViewGroup.MarginLayoutParams
        {
            public LayoutParams(int width, int height) : base(width, height)
            {
            }

            public LayoutParams(ViewGroup.LayoutParams source) : base(source)
            {
            }

            /// <summary>
            /// Given another LinearLayout.LayoutParams, this overload is chosen and Weight stays 0,
            /// unlike Android, whose LinearLayout.LayoutParams copy constructor also copies weight
            /// and gravity.
            /// </summary>
            public LayoutParams(MarginLayoutParams source) : base(source)
            {
            }

            public float Weight { get; set; }
        }
    }

    /// <summary>Children placed relative to each other; here only kept in order.</summary>
    public class RelativeLayout : ViewGroup
    {
        public RelativeLayout(Context context) : base(context)
        {
        }

        protected override bool CheckLayoutParams(ViewGroup.LayoutParams p)
        {
            return p is LayoutParams;
        }

        protected override ViewGroup.LayoutParams GenerateLayoutParams(ViewGroup.LayoutParams p)
        {
            return p is MarginLayoutParams margins ? new LayoutParams(margins) : new LayoutParams(p);
        }

        internal override ViewGroup.LayoutParams NewLayoutParams(int width, int height)
        {
            return new LayoutParams(width, height);
        }

        public new class LayoutParams : ViewGroup.MarginLayoutParams
        {
            public LayoutParams(int width, int height) : base(width, height)
            {
            }

            public LayoutParams(ViewGroup.LayoutParams source) : base(source)
            {
            }

            public LayoutParams(MarginLayoutParams source) : base(source)
            {
            }
        }
    }

    /// <summary>Children stacked on each other.</summary>
    public class FrameLayout : ViewGroup
    {
        public FrameLayout(Context context) : base(context)
        {
        }

        protected override bool CheckLayoutParams(ViewGroup.LayoutParams p)
        {
            return p is LayoutParams;
        }

        protected override ViewGroup.LayoutParams GenerateLayoutParams(ViewGroup.LayoutParams p)
        {
            return p is MarginLayoutParams margins ? new LayoutParams(margins) : new LayoutParams(p);
        }

        internal override ViewGroup.LayoutParams NewLayoutParams(int width, int height)
        {
            return new LayoutParams(width, height);
        }

        public new class LayoutParams : ViewGroup.MarginLayoutParams
        {
            public LayoutParams(int width, int height) : base(width, height)
            {
            }

            public LayoutParams(ViewGroup.LayoutParams source) : base(source)
            {
            }

            public LayoutParams(MarginLayoutParams source) : base(source)
            {
            }
        }
    }

    /// <summary>
    /// A frame whose one child scrolls vertically: the scroll position stays between the top and
    /// the child's bottom. It takes the touches that reach it (they scroll, they do not click).
    /// </summary>
    public class ScrollView : FrameLayout
    {
        public ScrollView(Context context) : base(context)
        {
        }

        public bool SmoothScrollingEnabled { get; set; } = true;

        public override void ScrollTo(int x, int y)
        {
            View child = GetChildAt(0);
            if (child == null)
                return;
            base.ScrollTo(Clamp(x, Width - paddingLeft - paddingRight, child.Width), Clamp(y, Height - paddingTop - paddingBottom, child.Height));
        }

        private static int Clamp(int n, int my, int child)
        {
            if (my >= child || n < 0)
                return 0;
            if (my + n > child)
                return child - my;
            return n;
        }

        public void SmoothScrollBy(int dx, int dy)
        {
            // The position moves at once here, whereas Android animates the move with a scroller
            // unless another smooth scroll ran just before.
            ScrollTo(ScrollX + dx, ScrollY + dy);
        }

        /// <summary>Down goes to the bottom, any other direction to the top.</summary>
        public bool FullScroll(FocusSearchDirection direction)
        {
            View child = GetChildAt(0);
            ScrollTo(ScrollX, direction == FocusSearchDirection.Down && child != null ? child.Height : 0);
            // Always false in this stub, unlike Android, which returns whether the scroll and
            // focus change handled the request.
            return false;
        }

        internal override bool TakesTouch
        {
            get { return true; }
        }

        public override bool OnTouchEvent(Android.Views.MotionEvent e)
        {
            // Every event is consumed and none changes the scroll position, whereas Android's
            // ScrollView scrolls the child on drags and flings.
            return true;
        }
    }

    /// <summary>Empty room between views.</summary>
    public class Space : View
    {
        public Space(Context context) : base(context)
        {
        }
    }
}
