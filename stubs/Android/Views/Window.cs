// Stand-in for the Android framework (Mono.Android): not Android itself, just what the app calls.
using Android.Content;
using Android.Util;

namespace Android.Views
{
    public enum WindowFeatures
    {
        NoTitle = 1
    }

    /// <summary>The window of an activity or dialog: the root view it shows.</summary>
    public class Window : Java.Lang.Object
    {
        private readonly Context context;
        private View decorView;
        private IWindowManager windowManager;

        public Window(Context context)
        {
            this.context = context;
        }

        /// <summary>
        /// The content's root view. A root inflated without a parent takes the layout params its
        /// layout gave it (or fills the window), as in the window's content frame.
        /// </summary>
        public View DecorView
        {
            get { return decorView; }
            set
            {
                decorView = value;
                if (value != null && value.LayoutParameters == null)
                    value.LayoutParameters = value.inflatedParams ?? new ViewGroup.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.MatchParent);
            }
        }

        public IWindowManager WindowManager
        {
            get { return windowManager ?? (windowManager = new WindowManagerImpl(context)); }
        }

        private class WindowManagerImpl : Java.Lang.Object, IWindowManager
        {
            private readonly Display display;

            public WindowManagerImpl(Context context)
            {
                display = new Display(context);
            }

            public Display DefaultDisplay
            {
                get { return display; }
            }
        }
    }

    public interface IWindowManager
    {
        Display DefaultDisplay { get; }
    }

    /// <summary>The phone's one display, as the resources' display metrics describe it.</summary>
    public class Display : Java.Lang.Object
    {
        private readonly Context context;

        internal Display(Context context)
        {
            this.context = context;
        }

        public void GetMetrics(DisplayMetrics outMetrics)
        {
            outMetrics.SetTo(context.Resources.DisplayMetrics);
        }

        public void GetRealMetrics(DisplayMetrics outMetrics)
        {
            outMetrics.SetTo(context.Resources.DisplayMetrics);
        }
    }
}
