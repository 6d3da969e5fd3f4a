// Stand-in for the Android framework (Mono.Android): not Android itself, just what the app calls.
using Android.Content.PM;
using Android.Content.Res;
using Android.Graphics.Drawables;
using Android.Host;

namespace Android.Content
{
    /// <summary>
    /// The app's view of the device: its resources, assets, files folder, system services and
    /// permissions. There is one app, so every context shares these.
    /// </summary>
    public abstract class Context : Java.Lang.Object
    {
        protected Context()
        {
        }

        public virtual Resources Resources
        {
            get { return Resources.Current; }
        }

        public virtual AssetManager Assets
        {
            get { return AssetManager.Current; }
        }

        public virtual Java.IO.File FilesDir
        {
            get { return new Java.IO.File(AppPackage.FilesDir); }
        }

        public virtual Context ApplicationContext
        {
            get { return Android.App.Application.Context; }
        }

        public Drawable GetDrawable(int id)
        {
            return Resources.GetDrawable(id);
        }

        /// <summary>Granted only for a permission the user granted on this device.</summary>
        public virtual Permission CheckSelfPermission(string permission)
        {
            return AppPackage.GrantedPermissions.Contains(permission) ? Permission.Granted : Permission.Denied;
        }

        public virtual void StartActivity(Intent intent)
        {
            Android.App.ActivityStack.Start(null, intent, -1);
        }
    }

    /// <summary>A context that hands its calls to another (here they all share the device's state).</summary>
    public class ContextWrapper : Context
    {
        public ContextWrapper(Context @base)
        {
        }
    }
}
