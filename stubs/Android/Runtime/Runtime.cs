// Stand-in for the Android framework (Mono.Android): not Android itself, just what the app calls.
using System.Reflection;
using Android.Host;

namespace Android.Runtime
{
    /// <summary>Hands the app's resource ids to the libraries it uses (the app's Resource.UpdateIdValues).</summary>
    public static class ResourceIdManager
    {
        private static Assembly updated;

        public static void UpdateIdValues()
        {
            if (AppPackage.Assembly == null || updated == AppPackage.Assembly)
                return;
            updated = AppPackage.Assembly;
            MethodInfo update = Android.Content.Res.Resources.ResourceClass?.GetMethod("UpdateIdValues", BindingFlags.Public | BindingFlags.Static);
            update?.Invoke(null, null);
        }
    }
}
