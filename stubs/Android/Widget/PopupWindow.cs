// Stand-in for the Android framework (Mono.Android): not Android itself, just what the app calls.
using System;
using Android.Content;
using Android.Graphics.Drawables;
using Android.Host;
using Android.Util;
using Android.Views;

namespace Android.Widget
{
    /// <summary>
    /// A window above the activity showing ContentView, from ShowAsDropDown until Dismiss. Its
    /// window takes the flags it had when shown: one that was not focusable then gets no keys
    /// (Back) and lets touches outside it through to the windows below, as on Android, where
    /// setting Focusable on a shown popup changes nothing until it is shown again.
    /// </summary>
    public class PopupWindow : Java.Lang.Object
    {
        private Drawable background;
        private bool shownFocusable;

        public PopupWindow(Context context)
        {
        }

        public PopupWindow(Context context, IAttributeSet attrs, int defStyleAttr)
        {
        }

        public PopupWindow(View contentView, int width, int height)
        {
            ContentView = contentView;
            Width = width;
            Height = height;
        }

        public View ContentView { get; set; }

        public int Width { get; set; }

        public int Height { get; set; }

        public bool OverlapAnchor { get; set; }

        public bool Focusable { get; set; }

        public bool Touchable { get; set; } = true;

        public bool OutsideTouchable { get; set; }

        public int AnimationStyle { get; set; }

        public bool IsShowing { get; private set; }

        /// <summary>Whether its window, as shown, takes keys and keeps touches from the windows below.</summary>
        internal bool WindowFocusable
        {
            get { return shownFocusable; }
        }

        public void SetBackgroundDrawable(Drawable background)
        {
            this.background = background;
        }

        public void ShowAsDropDown(View anchor)
        {
            ShowAsDropDown(anchor, 0, 0);
        }

        /// <summary>Shows the content (sized Width × Height) below the anchor.</summary>
        public void ShowAsDropDown(View anchor, int xoff, int yoff)
        {
            if (IsShowing || ContentView == null)
                return;
            if (ContentView.LayoutParameters == null)
                ContentView.LayoutParameters = new ViewGroup.LayoutParams(Width, Height);
            IsShowing = true;
            shownFocusable = Focusable;
            Screen.Show(this, ContentView);
        }

        public void Dismiss()
        {
            if (!IsShowing)
                return;
            IsShowing = false;
            Screen.Hide(this);
        }
    }

    /// <summary>A menu anchored to a view; the app makes one and never shows it.</summary>
    public class PopupMenu : Java.Lang.Object
    {
        public PopupMenu(Context context, View anchor)
        {
        }

        public class MenuItemClickEventArgs : EventArgs
        {
        }
    }
}
