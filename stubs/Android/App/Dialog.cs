// Stand-in for the Android framework (Mono.Android): not Android itself, just what the app calls.
using Android.Content;
using Android.Host;
using Android.OS;
using Android.Views;

namespace Android.App
{
    /// <summary>A window above the activity: created on its first Show, gone on Dismiss.</summary>
    public class Dialog : Java.Lang.Object
    {
        private readonly Context context;
        private Window window;
        private bool created;
        private bool showing;

        public Dialog(Context context)
        {
            this.context = context;
        }

        public Window Window
        {
            get { return window ?? (window = new Window(context)); }
        }

        /// <summary>Whether back (the device's Back) cancels it.</summary>
        internal bool Cancelable { get; private set; } = true;

        protected virtual void OnCreate(Bundle savedInstanceState)
        {
        }

        public virtual void Show()
        {
            if (showing)
                return;
            if (!created)
            {
                created = true;
                OnCreate(null);
            }
            showing = true;
            Screen.Show(this, Window.DecorView);
        }

        public virtual void Dismiss()
        {
            if (!showing)
                return;
            showing = false;
            Screen.Hide(this);
        }

        public virtual void Cancel()
        {
            Dismiss();
        }

        public virtual void OnBackPressed()
        {
            if (Cancelable)
                Cancel();
        }

        public void SetCancelable(bool flag)
        {
            Cancelable = flag;
        }

        /// <summary>
        /// Ignored in this stub; on Android it sets whether a touch outside the window cancels the
        /// dialog.
        /// </summary>
        public void SetCanceledOnTouchOutside(bool cancel)
        {
        }

        public bool RequestWindowFeature(int featureId)
        {
            // Always true, and nothing is applied; Android applies the feature and returns whether
            // it is supported.
            return true;
        }

        public void SetContentView(View view)
        {
            Window.DecorView = view;
            if (showing)
                Screen.Show(this, view);
        }

        public void SetContentView(View view, ViewGroup.LayoutParams @params)
        {
            view.LayoutParameters = @params;
            SetContentView(view);
        }
    }
}
