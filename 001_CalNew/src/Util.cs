using Android.App;
using Android.Content;
namespace CalNew
{
    /// <summary>
    /// Shared navigation and progress helpers. Every member reads or writes static state on
    /// HomeActivity, so HomeActivity must be loaded before any of them is called.
    /// </summary>
    static public class Util
    {
        /// <summary>
        /// Starts the screen whose upper-case key matches name. An unknown key matches no case, so
        /// nothing happens and nothing is thrown.
        /// </summary>
        public static void RedirectActivity(string name, Activity activity)
        {
            Intent launchIntent;
            switch (name)
            {
                case "MAINACTIVITY":
                    // An instance is built only so its runtime type can be read for the Intent.
                    // typeof on the class would give the same type without running its
                    // constructor.
                    var mainActClass = new MainActivity();
                    launchIntent = new Intent(activity, mainActClass.GetType());
                    // NewTask makes the started screen begin a task of its own. Only the main,
                    // settings and payment keys set it.
                    launchIntent.SetFlags(ActivityFlags.NewTask);
                    activity.StartActivity(launchIntent);
                    break;
                case "SETTINGSACTIVITY":
                    var settingsActClass = new SettingsActivity();
                    launchIntent = new Intent(activity, settingsActClass.GetType());
                    launchIntent.SetFlags(ActivityFlags.NewTask);
                    activity.StartActivity(launchIntent);
                    break;
                case "ABOUTACTIVITY":
                    var aboutusActClass = new AboutUsActivity();
                    launchIntent = new Intent(activity, aboutusActClass.GetType());
                    activity.StartActivity(launchIntent);
                    break;
                case "HISTORYACTIVITY":
                    var historyActClass = new HistoryActivity();
                    launchIntent = new Intent(activity, historyActClass.GetType());
                    activity.StartActivity(launchIntent);
                    break;
                case "DECIMALACTIVITY":
                    var decimalActClass = new DecimalActivity();
                    launchIntent = new Intent(activity, decimalActClass.GetType());
                    activity.StartActivity(launchIntent);
                    break;
                case "PAYMENTACTIVITY":
                    var paymentActClass = new PaymentActivity();
                    launchIntent = new Intent(activity, paymentActClass.GetType());
                    launchIntent.SetFlags(ActivityFlags.NewTask);
                    // Finish is called before StartActivity. The switch happens either way,
                    // because Finish only queues the current screen's teardown and the start
                    // request is still sent.
                    activity.Finish();
                    activity.StartActivity(launchIntent);
                    break;
                case "COMPOUNDACTIVITY":
                    var compoundActClass = new CompoundActivity();
                    launchIntent = new Intent(activity, compoundActClass.GetType());
                    activity.Finish();
                    activity.StartActivity(launchIntent);
                    break;
                case "THEMEACTIVITY":
                    var themeActClass = new ThemeActivity();
                    launchIntent = new Intent(activity, themeActClass.GetType());
                    activity.Finish();
                    activity.StartActivity(launchIntent);
                    break;
                case "FONTACTIVITY":
                    var fontActClass = new FontActivity();
                    launchIntent = new Intent(activity, fontActClass.GetType());
                    activity.Finish();
                    activity.StartActivity(launchIntent);
                    break;
                case "SCROLLTHUMBACTIVITY":
                    var scrollThumbActClass = new ScrollThumbActivity();
                    launchIntent = new Intent(activity, scrollThumbActClass.GetType());
                    activity.Finish();
                    activity.StartActivity(launchIntent);
                    break;
                case "DEPRECIATIONACTIVITY":
                    var depactClass = new DepreciationActivity();
                    launchIntent = new Intent(activity, depactClass.GetType());
                    activity.Finish();
                    activity.StartActivity(launchIntent);
                    break;
                case "ACCOUNTINGYEARACTIVITY":
                    var accountingyearActClass = new AccountingYearActivity();
                    launchIntent = new Intent(activity, accountingyearActClass.GetType());
                    activity.Finish();
                    activity.StartActivity(launchIntent);
                    break;
            }
        }

        /// <summary>
        /// Backs out of a screen rather than opening one. A SETTINGSACTIVITY key builds an Intent
        /// but never starts it, and the about and history keys only close the calling activity.
        /// </summary>
        public static void NavigateToActivity(string name, Activity activity)
        {
            Intent launchIntent;
            switch (name)
            {
                case "MAINACTIVITY":
                    var mainActClass = new MainActivity();
                    launchIntent = new Intent(activity, mainActClass.GetType());
                    // Only SettingsActivity starts MainActivity. Any other caller is closed
                    // instead, which returns to whatever lies below it on the back stack.
                    if (activity.GetType() == typeof(SettingsActivity))
                        activity.StartActivity(launchIntent);
                    else
                        activity.Finish();
                    break;
                case "SETTINGSACTIVITY":
                    var settingsActClass = new SettingsActivity();
                    launchIntent = new Intent(activity, settingsActClass.GetType());
                    break;
                case "ABOUTACTIVITY":
                    var aboutusActClass = new AboutUsActivity();
                    activity.Finish();
                    break;
                case "HISTORYACTIVITY":
                    var historyActClass = new HistoryActivity();
                    activity.Finish();
                    break;
            }
        }

        /// <summary>
        /// Appends name to the shared navigation history unless it equals the last entry, so
        /// repeated calls for the same screen do not stack. For example, with [A, B], passing B
        /// leaves [A, B] and passing A gives [A, B, A].
        /// </summary>
        public static void NavHistoryUpdate(Activity activity, string name)
        {
            if (HomeActivity.navHistory.Count > 0)
            {
                if (HomeActivity.navHistory[HomeActivity.navHistory.Count - 1] != name)
                {
                    HomeActivity.navHistory.Add(name);
                }
            }
            else
                HomeActivity.navHistory.Add(name);
        }

        /// <summary>
        /// Adds increment to the shared progress bar one unit at a time. Zero or a negative value
        /// adds nothing.
        /// </summary>
        public static void ProgressBardisplay(int increment)
        {
            int i;
            int incrementValue;
            // The current value stored in i is overwritten by the loop counter and never used.
            i = HomeActivity.ProgressLoad.Progress;
            incrementValue = 1;
            for (i = 0; i < increment; i++)
            {
                HomeActivity.ProgressLoad.Progress += incrementValue;
            }
        }
    }
}
