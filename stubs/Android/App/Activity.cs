// Stand-in for the Android framework (Mono.Android): not Android itself, just what the app calls.
using System;
using Android.Content;
using Android.Content.PM;
using Android.Host;
using Android.OS;
using Android.Views;

namespace Android.App
{
    public enum Result
    {
        Canceled = 0,
        Ok = -1,
    }

    /// <summary>
    /// A screen of the app. The back stack (ActivityStack) creates it from an intent and takes it
    /// through its lifecycle; its window is shown on the screen while it is on the stack.
    /// </summary>
    public class Activity : ContextWrapper
    {
        private Window window;

        // Lifecycle state, kept by ActivityStack.
        internal bool created, started, resumed, finishing, destroyed;
        // True while the system's permission window is up above it (it stays paused).
        internal bool asking;
        // Who started it for a result, and the result it sets.
        internal Activity resultTo;
        internal int requestCode = -1;
        internal Result resultCode = Result.Canceled;
        internal Intent resultData;
        internal readonly System.Collections.Generic.List<Action> pendingResults = new System.Collections.Generic.List<Action>();

        public Activity() : base(null)
        {
        }

        public Intent Intent { get; set; }

        public virtual Window Window
        {
            get { return window ?? (window = new Window(this)); }
        }

        public virtual IWindowManager WindowManager
        {
            get { return Window.WindowManager; }
        }

        public virtual LayoutInflater LayoutInflater
        {
            get { return LayoutInflater.From(this); }
        }

        #region lifecycle

        protected virtual void OnCreate(Bundle savedInstanceState)
        {
        }

        protected virtual void OnStart()
        {
        }

        protected virtual void OnRestart()
        {
        }

        protected virtual void OnResume()
        {
        }

        protected virtual void OnPause()
        {
        }

        protected virtual void OnStop()
        {
        }

        protected virtual void OnDestroy()
        {
        }

        protected virtual void OnNewIntent(Intent intent)
        {
        }

        protected virtual void OnActivityResult(int requestCode, Result resultCode, Intent data)
        {
        }

        public virtual void OnRequestPermissionsResult(int requestCode, string[] permissions, Permission[] grantResults)
        {
        }

        public virtual void OnBackPressed()
        {
            Finish();
        }

        internal void PerformCreate() { OnCreate(null); }
        internal void PerformStart() { OnStart(); }
        internal void PerformRestart() { OnRestart(); }
        internal void PerformResume() { OnResume(); }
        internal void PerformPause() { OnPause(); }
        internal void PerformStop() { OnStop(); }
        internal void PerformDestroy() { OnDestroy(); }
        internal void PerformNewIntent(Intent intent) { OnNewIntent(intent); }
        internal void PerformActivityResult(int request, Result result, Intent data) { OnActivityResult(request, result, data); }

        #endregion

        #region content

        public virtual void SetContentView(int layoutResID)
        {
            SetContentView(LayoutInflater.From(this).Inflate(layoutResID, null));
        }

        public virtual void SetContentView(View view)
        {
            Window.DecorView = view;
            if (Screen.IsShown(this))
                Screen.Show(this, view);
        }

        public T FindViewById<T>(int id) where T : View
        {
            return Window.DecorView?.FindViewById<T>(id);
        }

        #endregion

        #region navigation

        public override void StartActivity(Intent intent)
        {
            ActivityStack.Start(this, intent, -1);
        }

        public virtual void StartActivityForResult(Intent intent, int requestCode)
        {
            ActivityStack.Start(this, intent, requestCode);
        }

        public void SetResult(Result resultCode, Intent data)
        {
            this.resultCode = resultCode;
            resultData = data;
        }

        /// <summary>Ends it: the teardown is queued, and the one below comes back with the result set.</summary>
        public virtual void Finish()
        {
            ActivityStack.Finish(this);
        }

        /// <summary>Ends every activity of the task (the app has one).</summary>
        public void FinishAndRemoveTask()
        {
            ActivityStack.FinishAll();
        }

        /// <summary>A new instance of the same class takes its place (OnCreate again).</summary>
        public virtual void Recreate()
        {
            ActivityStack.Recreate(this);
        }

        #endregion

        #region threads and permissions

        /// <summary>Runs now on the UI thread; posted when called from background work.</summary>
        public void RunOnUiThread(Action action)
        {
            if (UiQueue.InBackground)
                UiQueue.Post(action, action, 0);
            else
                action();
        }

        /// <summary>
        /// Shows the system's permission window above the activity; the user's answer reaches
        /// OnRequestPermissionsResult. Permissions already granted are answered without asking.
        /// </summary>
        public void RequestPermissions(string[] permissions, int requestCode)
        {
            PermissionRequest.Ask(this, permissions, requestCode);
        }

        #endregion
    }
}
