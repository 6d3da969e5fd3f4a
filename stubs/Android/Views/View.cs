// Stand-in for the Android framework (Mono.Android): not Android itself, just what the app calls.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Graphics.Drawables;
using Android.OS;

namespace Android.Views
{
    using Android.Views.Animations;

    public enum ViewStates
    {
        Visible = 0,
        Invisible = 4,
        Gone = 8
    }

    public enum FocusSearchDirection
    {
        Forward = 2,
        Down = 130
    }

    public enum ScrollbarStyles
    {
        OutsideInset = 0x03000000
    }

    public enum ScrollbarPosition
    {
        Left = 1,
        Right = 2
    }

    public enum OverScrollMode
    {
        Always = 0
    }

    public interface IViewParent
    {
        IViewParent Parent { get; }
    }

    /// <summary>
    /// A view in the in-memory tree: id, visibility, layout params, padding, background, scroll
    /// position, animation, and the Click and Touch events. Sizes come from the layout params on the
    /// fixed display (see Measure).
    /// </summary>
    public class View : Java.Lang.Object
    {
        public const int NoId = -1;

        private readonly Context context;
        private EventHandler click;
        private Animation animation;
        private Drawable background, foreground;
        private int scrollX, scrollY;
        private bool tapClicked;
        internal IViewParent parent;
        internal int paddingLeft, paddingTop, paddingRight, paddingBottom;
        internal int fixedWidth = -1, fixedHeight = -1;
        // The layout params the inflater read for a view inflated without a parent.
        internal ViewGroup.LayoutParams inflatedParams;

        public View(Context context)
        {
            this.context = context;
            Id = NoId;
            Enabled = true;
        }

        public Context Context
        {
            get { return context; }
        }

        public virtual int Id { get; set; }

        public virtual ViewStates Visibility { get; set; }

        public virtual bool Enabled { get; set; }

        internal bool Clickable { get; set; }

        internal bool Pressed { get; set; }

        public IViewParent Parent
        {
            get { return parent; }
        }

        public virtual ViewGroup.LayoutParams LayoutParameters { get; set; }

        public virtual void SetPadding(int left, int top, int right, int bottom)
        {
            paddingLeft = left;
            paddingTop = top;
            paddingRight = right;
            paddingBottom = bottom;
        }

        public virtual Drawable Foreground
        {
            get { return foreground; }
            set
            {
                if (foreground != null && foreground.callback == this)
                    foreground.callback = null;
                foreground = value;
                if (value != null)
                    value.callback = this;
            }
        }

        public void SetBackgroundDrawable(Drawable background)
        {
            if (this.background != null && this.background.callback == this)
                this.background.callback = null;
            this.background = background;
            if (background != null)
                background.callback = this;
        }

        public float TranslationX { get; set; }

        public float ScaleX { get; set; } = 1;

        public float ScaleY { get; set; } = 1;

        public int ScrollX
        {
            get { return scrollX; }
        }

        public int ScrollY
        {
            get { return scrollY; }
            set { ScrollTo(scrollX, value); }
        }

        public virtual void ScrollTo(int x, int y)
        {
            scrollX = x;
            scrollY = y;
        }

        public bool VerticalScrollBarEnabled { get; set; }

        public bool HorizontalScrollBarEnabled { get; set; }

        public virtual ScrollbarStyles ScrollBarStyle { get; set; }

        public virtual ScrollbarPosition VerticalScrollbarPosition { get; set; }

        public bool ScrollbarFadingEnabled { get; set; } = true;

        public int ScrollBarSize { get; set; }

        public OverScrollMode OverScrollMode { get; set; }

        public void SetScrollContainer(bool isScrollContainer)
        {
        }

        public bool RequestFocus(FocusSearchDirection direction)
        {
            return Visibility == ViewStates.Visible && Enabled;
        }

        public void RequestLayout()
        {
        }

        /// <summary>It and all its ancestors are visible.</summary>
        public bool IsShown
        {
            get
            {
                for (View v = this; v != null; v = v.parent as View)
                {
                    if (v.Visibility != ViewStates.Visible)
                        return false;
                }
                return true;
            }
        }

        /// <summary>This view or a descendant with the id; null when none has it.</summary>
        public View FindViewById(int id)
        {
            return id == NoId ? null : FindViewTraversal(id);
        }

        public T FindViewById<T>(int id) where T : View
        {
            return (T)FindViewById(id);
        }

        internal virtual View FindViewTraversal(int id)
        {
            return id == Id ? this : null;
        }

        public bool Post(Action action)
        {
            return new Handler(Looper.MainLooper).Post(action);
        }

        #region Size and position on the fixed display

        public int Width
        {
            get { return Measure(true); }
        }

        public int Height
        {
            get { return Measure(false); }
        }

        /// <summary>Top edge within the parent: below the visible siblings before it in a vertical LinearLayout.</summary>
        public int Top
        {
            get
            {
                ViewGroup group = parent as ViewGroup;
                if (group == null)
                    return 0;
                int top = group.paddingTop;
                if (group is Android.Widget.LinearLayout linear && linear.Orientation == Android.Widget.Orientation.Vertical)
                {
                    for (int i = 0; i < group.ChildCount && group.GetChildAt(i) != this; i++)
                        top += group.GetChildAt(i).Height;
                }
                return top;
            }
        }

        public int Bottom
        {
            get { return Top + Height; }
        }

        [ThreadStatic]
        private static HashSet<View> measuring;

        /// <summary>
        /// The size along one axis: a fixed size (SetWidth/SetHeight or layout params in pixels),
        /// a weighted share in a LinearLayout, the parent's inner size for match_parent, or the
        /// content's size (capped by the parent) for wrap_content. The root fills the display.
        /// </summary>
        internal int Measure(bool horizontal)
        {
            if (Visibility == ViewStates.Gone)
                return 0;
            int fixedSize = horizontal ? fixedWidth : fixedHeight;
            if (fixedSize >= 0)
                return fixedSize;
            ViewGroup.LayoutParams lp = LayoutParameters;
            int spec = lp == null ? ViewGroup.LayoutParams.MatchParent : (horizontal ? lp.Width : lp.Height);
            if (measuring == null)
                measuring = new HashSet<View>();
            if (!measuring.Add(this))
                return 0;
            try
            {
                ViewGroup group = parent as ViewGroup;
                if (group != null)
                {
                    int share = group.WeightedShare(this, horizontal);
                    if (share >= 0)
                        return share;
                }
                if (spec >= 0)
                    return spec;
                int available = Available(horizontal);
                if (spec == ViewGroup.LayoutParams.MatchParent)
                    return available;
                int content = ContentSize(horizontal) + (horizontal ? paddingLeft + paddingRight : paddingTop + paddingBottom);
                return Math.Min(available, content);
            }
            finally
            {
                measuring.Remove(this);
            }
        }

        /// <summary>The room the parent gives: its size less its padding and this view's margins.</summary>
        internal int Available(bool horizontal)
        {
            ViewGroup group = parent as ViewGroup;
            if (group == null)
            {
                var metrics = context.Resources.DisplayMetrics;
                return horizontal ? metrics.WidthPixels : metrics.HeightPixels;
            }
            int size = group.Measure(horizontal) - (horizontal ? group.paddingLeft + group.paddingRight : group.paddingTop + group.paddingBottom);
            if (LayoutParameters is ViewGroup.MarginLayoutParams margins)
                size -= horizontal ? margins.LeftMargin + margins.RightMargin : margins.TopMargin + margins.BottomMargin;
            return Math.Max(0, size);
        }

        /// <summary>The size of what the view shows, without padding (wrap_content).</summary>
        internal virtual int ContentSize(bool horizontal)
        {
            return 0;
        }

        #endregion

        #region Animation

        public Animation Animation
        {
            get { return animation; }
            set
            {
                animation = value;
                if (value != null)
                    value.StartOn(this);
            }
        }

        public void StartAnimation(Animation animation)
        {
            Animation = animation;
        }

        /// <summary>Detaches the animation; one that had started and not ended ends now.</summary>
        public void ClearAnimation()
        {
            Animation current = animation;
            animation = null;
            if (current != null)
                current.Detach();
        }

        internal void AnimationEnded(Animation ended)
        {
            if (animation == ended && !ended.FillAfter)
                animation = null;
        }

        public ViewPropertyAnimator Animate()
        {
            return new ViewPropertyAnimator(this);
        }

        #endregion

        #region Events: a tap is touch down, touch up, then click

        public event EventHandler Click
        {
            add
            {
                click += value;
                Clickable = true;
            }
            remove { click -= value; }
        }

        public event EventHandler<TouchEventArgs> Touch;

        public virtual bool PerformClick()
        {
            if (click == null)
                return false;
            click(this, EventArgs.Empty);
            return true;
        }

        /// <summary>
        /// The device's tap on this view: touch down, then touch up, each to the Touch handlers
        /// first (a handler that leaves Handled true consumes the event) and then to the view
        /// itself, which clicks on touch up when it saw the touch down. A view that takes no touch
        /// hands the tap to its parent. Returns whether a click was performed.
        /// </summary>
        public bool PerformTap()
        {
            View target = this;
            while (target != null && !target.TakesTouch)
                target = target.parent as View;
            if (target == null)
                return false;
            float x = target.Width / 2f, y = target.Height / 2f;
            target.tapClicked = false;
            target.DispatchTouchEvent(new MotionEvent(MotionEventActions.Down, x, y));
            target.DispatchTouchEvent(new MotionEvent(MotionEventActions.Up, x, y));
            return target.tapClicked;
        }

        internal virtual bool TakesTouch
        {
            get { return Touch != null || Clickable; }
        }

        internal bool DispatchTouchEvent(MotionEvent e)
        {
            if (Touch != null && Enabled)
            {
                TouchEventArgs args = new TouchEventArgs(true, e);
                Touch(this, args);
                if (args.Handled)
                    return true;
            }
            return OnTouchEvent(e);
        }

        public virtual bool OnTouchEvent(MotionEvent e)
        {
            if (!Clickable)
                return false;
            if (!Enabled)
                return true;
            if (e.Action == MotionEventActions.Down)
                Pressed = true;
            else if (e.Action == MotionEventActions.Up && Pressed)
            {
                Pressed = false;
                tapClicked = true;
                PerformClick();
            }
            else if (e.Action == MotionEventActions.Cancel)
                Pressed = false;
            return true;
        }

        public class TouchEventArgs : EventArgs
        {
            public TouchEventArgs(bool handled, MotionEvent e)
            {
                Handled = handled;
                Event = e;
            }

            public bool Handled { get; set; }

            public MotionEvent Event { get; }
        }

        public class LayoutChangeEventArgs : EventArgs
        {
        }

        #endregion
    }

    /// <summary>What View.Animate() hands back; the app starts nothing on it.</summary>
    public class ViewPropertyAnimator : Java.Lang.Object
    {
        internal ViewPropertyAnimator(View view)
        {
        }
    }
}
