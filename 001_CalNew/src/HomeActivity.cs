using System;
using System.Collections.Generic;
using Android;
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Widget;
using VelbeVel;

namespace CalNew
{
    /// <summary>
    /// The launcher. It holds the app-wide state the other screens read, shows the terms on a first
    /// run, loads the configuration (which checks the device's Google account), makes sure the
    /// history file exists and then opens the calculator.
    /// </summary>
    [Activity(Label = "CalNew", MainLauncher = true, Theme = "@style/AppTheme", ScreenOrientation = ScreenOrientation.Portrait)]
    public class HomeActivity : Activity
    {
        public static Config configApp;
        /// <summary>
        /// Calculations not yet written to history.xml.
        /// </summary>
        public static List<HistoryItem> calHistory = new List<HistoryItem>();
        public static List<string> navHistory = new List<string>();
        /// <summary>
        /// Set by the settings screen so the calculator rebuilds itself when it resumes.
        /// </summary>
        public static bool settingVisit = false;
        public static ProgressBar ProgressLoad;
        public static TextView TextViewLoading;

        const int REQUESTACCOUNTS = 1;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            try
            {
                base.OnCreate(savedInstanceState);
                SetContentView(Resource.Layout.Home);
                ProgressLoad = FindViewById<ProgressBar>(Resource.Id.progressBar1);
                TextViewLoading = FindViewById<TextView>(Resource.Id.textViewLoading);

                // No Net folder yet means a first run: the terms must be accepted before the
                // configuration is created.
                if (!new Java.IO.File(FilesDir.AbsolutePath + "/Net").Exists())
                {
                    if (AboutAppStatements.Statements.Count == 0)
                        AboutAppStatements.InitializeStatements();
                    DialogPermission terms = new DialogPermission(this, this);
                    terms.positiveBtn = LoadApp;
                    terms.negativeBtn = QuitApp;
                    terms.Show();
                }
                else
                    LoadApp();
            }
            catch (Exception ex)
            {
                ShowErrorAlert(ex);
            }
        }

        /// <summary>
        /// A null configuration means the accounts permission is not granted yet; the check runs
        /// again once the user answers.
        /// </summary>
        void LoadApp()
        {
            try
            {
                configApp = ConfigurationUtil.CheckConfigFile(this, Build.VERSION.SdkInt >= BuildVersionCodes.M);
                if (configApp == null)
                {
                    RequestPermissions(new string[] { Manifest.Permission.GetAccounts }, REQUESTACCOUNTS);
                    return;
                }
                Util.ProgressBardisplay(50);
                HistoryItem.CreateHistoryFile(this);
                Util.ProgressBardisplay(50);
                Util.RedirectActivity("MAINACTIVITY", this);
                Finish();
            }
            catch (Exception ex)
            {
                ShowErrorAlert(ex);
            }
        }

        public override void OnRequestPermissionsResult(int requestCode, string[] permissions, Permission[] grantResults)
        {
            base.OnRequestPermissionsResult(requestCode, permissions, grantResults);
            if (requestCode != REQUESTACCOUNTS)
                return;
            if (grantResults.Length > 0 && grantResults[0] == Permission.Granted)
                LoadApp();
            else
                ShowErrorAlert(new ExceptionNoEmail("Permission to read the Google account was not granted. Application will quit."));
        }

        /// <summary>
        /// The app cannot go on without its configuration, so OK closes it.
        /// </summary>
        void ShowErrorAlert(Exception ex)
        {
            DialogError error = new DialogError(this, this);
            error.positiveBtn = QuitApp;
            if (ex is ExceptionNoEmail || ex is ExceptionEmailInvalid)
                error.message = ex.Message;
            else
                error.message = "An unexpected error has occured. Please check settings, app permissions or device memory";
            error.Show();
        }

        void QuitApp()
        {
            FinishAndRemoveTask();
        }
    }
}
