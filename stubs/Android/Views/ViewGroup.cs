// Stand-in for the Android framework (Mono.Android): not Android itself, just what the app calls.
using System;
using System.Collections.Generic;
using Android.Content;

namespace Android.Views
{
    using Android.Views.Animations;

    /// <summary>A view holding child views, in order; each child gets layout params of the group's kind.</summary>
    public class ViewGroup : View, IViewParent
    {
        private readonly List<View> children = new List<View>();

        public ViewGroup(Context context) : base(context)
        {
        }

        public int ChildCount
        {
            get { return children.Count; }
        }

        public View GetChildAt(int index)
        {
            return index >= 0 && index < children.Count ? children[index] : null;
        }

        public virtual void AddView(View child)
        {
            AddView(child, child.LayoutParameters ?? GenerateDefaultLayoutParams());
        }

        public virtual void AddView(View child, ViewGroup.LayoutParams @params)
        {
            AddViewInner(child, -1, @params);
        }

        internal void AddViewInner(View child, int index, ViewGroup.LayoutParams @params)
        {
            if (child.parent != null)
                throw new Java.Lang.IllegalStateException("The specified child already has a parent. You must call removeView() on the child's parent first.");
            if (!CheckLayoutParams(@params))
                @params = GenerateLayoutParams(@params);
            child.LayoutParameters = @params;
            // An index past the end is appended here, unlike Android, whose addView throws
            // IndexOutOfBoundsException when the index is greater than the child count; a negative
            // index appends in both.
            if (index < 0 || index > children.Count)
                children.Add(child);
            else
                children.Insert(index, child);
            child.parent = this;
        }

        internal void RemoveAllViewsInner()
        {
            foreach (View child in children)
                child.parent = null;
            children.Clear();
        }

        protected virtual LayoutParams GenerateDefaultLayoutParams()
        {
            return new LayoutParams(LayoutParams.WrapContent, LayoutParams.WrapContent);
        }

        protected virtual bool CheckLayoutParams(LayoutParams p)
        {
            return p != null;
        }

        protected virtual LayoutParams GenerateLayoutParams(LayoutParams p)
        {
            return p;
        }

        /// <summary>The params the inflater gives a child of this group, from layout_width and layout_height.</summary>
        internal virtual LayoutParams NewLayoutParams(int width, int height)
        {
            return new LayoutParams(width, height);
        }

        /// <summary>A child's share of the room along an axis split by weight; -1 when not weighted.</summary>
        internal virtual int WeightedShare(View child, bool horizontal)
        {
            return -1;
        }

        internal override View FindViewTraversal(int id)
        {
            if (id == Id)
                return this;
            foreach (View child in children)
            {
                View found = child.FindViewTraversal(id);
                if (found != null)
                    return found;
            }
            return null;
        }

        internal override int ContentSize(bool horizontal)
        {
            int size = 0;
            foreach (View child in children)
                size = Math.Max(size, child.Measure(horizontal));
            return size;
        }

        /// <summary>Raised when a layout animation starts; no group here runs one, so it is never raised.</summary>
        public event EventHandler<Animation.AnimationStartEventArgs> AnimationStart
        {
            add { }
            remove { }
        }

        /// <summary>
        /// These arguments carry nothing in this stub, unlike Mono.Android's, which give the parent
        /// and the removed child.
        /// </summary>
        public class ChildViewRemovedEventArgs : EventArgs
        {
        }

        public class LayoutParams : Java.Lang.Object
        {
            public const int MatchParent = -1;
            public const int WrapContent = -2;

            public LayoutParams(int width, int height)
            {
                Width = width;
                Height = height;
            }

            public LayoutParams(LayoutParams source)
            {
                Width = source.Width;
                Height = source.Height;
            }

            public int Width { get; set; }

            public int Height { get; set; }
        }

        public class MarginLayoutParams : LayoutParams
        {
            public MarginLayoutParams(int width, int height) : base(width, height)
            {
            }

            public MarginLayoutParams(LayoutParams source) : base(source)
            {
            }

            public MarginLayoutParams(MarginLayoutParams source) : base(source)
            {
                SetMargins(source.LeftMargin, source.TopMargin, source.RightMargin, source.BottomMargin);
            }

            public int LeftMargin { get; set; }

            public int TopMargin { get; set; }

            public int RightMargin { get; set; }

            public int BottomMargin { get; set; }

            public void SetMargins(int left, int top, int right, int bottom)
            {
                LeftMargin = left;
                TopMargin = top;
                RightMargin = right;
                BottomMargin = bottom;
            }
        }
    }
}
