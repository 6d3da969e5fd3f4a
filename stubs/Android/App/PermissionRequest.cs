// Stand-in for the Android framework (Mono.Android): not Android itself, just what the app calls.
using System.Linq;
using Android.Content.PM;
using Android.Host;
using Android.Widget;

namespace Android.App
{
    /// <summary>
    /// The system's permission window, shown above the activity that asked: a message and two
    /// buttons, permission_allow_button and permission_deny_button (stand-in ids). The activity
    /// stays paused while it is up; the answer reaches its OnRequestPermissionsResult, then it
    /// resumes. Back answers deny.
    /// </summary>
    internal class PermissionRequest : Java.Lang.Object
    {
        private readonly Activity activity;
        private readonly string[] permissions;
        private readonly int requestCode;

        private PermissionRequest(Activity activity, string[] permissions, int requestCode)
        {
            this.activity = activity;
            this.permissions = permissions;
            this.requestCode = requestCode;
        }

        public static void Ask(Activity activity, string[] permissions, int requestCode)
        {
            PermissionRequest request = new PermissionRequest(activity, permissions, requestCode);
            if (permissions.All(p => AppPackage.GrantedPermissions.Contains(p)))
            {
                request.Deliver();
                return;
            }
            LinearLayout root = new LinearLayout(activity);
            root.Orientation = Orientation.Vertical;
            TextView message = new TextView(activity);
            message.Id = Android.Content.Res.Resources.IdOf("Id", "permission_message");
            message.Text = "Allow " + AppPackage.Assembly.GetName().Name + " to " + string.Join(", ", permissions.Where(p => !AppPackage.GrantedPermissions.Contains(p))) + "?";
            Button allow = new Button(activity);
            allow.Id = Android.Content.Res.Resources.IdOf("Id", "permission_allow_button");
            allow.Text = "Allow";
            allow.Click += (sender, e) => request.Answer(true);
            Button deny = new Button(activity);
            deny.Id = Android.Content.Res.Resources.IdOf("Id", "permission_deny_button");
            deny.Text = "Deny";
            deny.Click += (sender, e) => request.Answer(false);
            root.AddView(message);
            root.AddView(allow);
            root.AddView(deny);
            activity.asking = true;
            Screen.Show(request, root);
            ActivityStack.PostSettle();
        }

        /// <summary>The user's answer (a tap, or Back for deny).</summary>
        public void Answer(bool allow)
        {
            if (!Screen.IsShown(this))
                return;
            Screen.Hide(this);
            activity.asking = false;
            if (allow)
            {
                foreach (string p in permissions)
                    AppPackage.GrantedPermissions.Add(p);
                System.IO.File.WriteAllLines(AppPackage.PermissionsFile, AppPackage.GrantedPermissions);
            }
            Deliver();
        }

        private void Deliver()
        {
            Permission[] results = permissions.Select(p => AppPackage.GrantedPermissions.Contains(p) ? Permission.Granted : Permission.Denied).ToArray();
            activity.pendingResults.Add(() => activity.OnRequestPermissionsResult(requestCode, permissions, results));
            ActivityStack.PostSettle();
        }
    }
}
