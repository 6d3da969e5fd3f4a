/*
 * Provides static navigation helpers shared by the activities. They start another activity from an
 * upper-case name, leave or return from a screen, record the screens visited in
 * HomeActivity.navHistory, and advance the shared HomeActivity.ProgressLoad bar. Names are matched
 * case-sensitively against fixed strings, and an unmatched name does nothing. The history list and
 * progress bar are static members of HomeActivity and must exist before these helpers run.
 */
using Android.App;
using Android.Content;
namespace CalNew
{
    static public class Util
    {
        /// <summary>
        /// Starts the named activity from the caller. The main, settings and payment targets get
        /// the NewTask flag. Payment and every target listed after it also finish the caller, so
        /// Back from the new screen does not return to the caller. The about, history and decimal
        /// targets keep the caller underneath.
        /// </summary>
        public static void RedirectActivity(string name, Activity activity)
        {
            Intent launchIntent;
            switch (name)
            {
                case "MAINACTIVITY":
                    launchIntent = new Intent(activity, typeof(MainActivity));
                    launchIntent.SetFlags(ActivityFlags.NewTask);
                    activity.StartActivity(launchIntent);
                    break;
                case "SETTINGSACTIVITY":
                    launchIntent = new Intent(activity, typeof(SettingsActivity));
                    launchIntent.SetFlags(ActivityFlags.NewTask);
                    activity.StartActivity(launchIntent);
                    break;
                case "ABOUTACTIVITY":
                    launchIntent = new Intent(activity, typeof(AboutUsActivity));
                    activity.StartActivity(launchIntent);
                    break;
                case "HISTORYACTIVITY":
                    launchIntent = new Intent(activity, typeof(HistoryActivity));
                    activity.StartActivity(launchIntent);
                    break;
                case "DECIMALACTIVITY":
                    launchIntent = new Intent(activity, typeof(DecimalActivity));
                    activity.StartActivity(launchIntent);
                    break;
                case "PAYMENTACTIVITY":
                    launchIntent = new Intent(activity, typeof(PaymentActivity));
                    launchIntent.SetFlags(ActivityFlags.NewTask);
                    // Finish only marks the caller as finishing, so StartActivity still runs from
                    // it afterward.
                    activity.Finish();
                    activity.StartActivity(launchIntent);
                    break;
                case "COMPOUNDACTIVITY":
                    launchIntent = new Intent(activity, typeof(CompoundActivity));
                    activity.Finish();
                    activity.StartActivity(launchIntent);
                    break;
                case "THEMEACTIVITY":
                    launchIntent = new Intent(activity, typeof(ThemeActivity));
                    activity.Finish();
                    activity.StartActivity(launchIntent);
                    break;
                case "FONTACTIVITY":
                    launchIntent = new Intent(activity, typeof(FontActivity));
                    activity.Finish();
                    activity.StartActivity(launchIntent);
                    break;
                case "SCROLLTHUMBACTIVITY":
                    launchIntent = new Intent(activity, typeof(ScrollThumbActivity));
                    activity.Finish();
                    activity.StartActivity(launchIntent);
                    break;
                case "DEPRECIATIONACTIVITY":
                    launchIntent = new Intent(activity, typeof(DepreciationActivity));
                    activity.Finish();
                    activity.StartActivity(launchIntent);
                    break;
                case "ACCOUNTINGYEARACTIVITY":
                    launchIntent = new Intent(activity, typeof(AccountingYearActivity));
                    activity.Finish();
                    activity.StartActivity(launchIntent);
                    break;
            }
        }

        /// <summary>
        /// Leaves the current screen by name.
        /// </summary>
        public static void NavigateToActivity(string name, Activity activity)
        {
            Intent launchIntent;
            switch (name)
            {
                case "MAINACTIVITY":
                    launchIntent = new Intent(activity, typeof(MainActivity));
                    // This is an exact type match, so a subclass of SettingsActivity takes the
                    // Finish branch. From settings, main is started on top, and from any other
                    // screen the caller is finished so the screen beneath shows again.
                    if (activity.GetType() == typeof(SettingsActivity))
                        activity.StartActivity(launchIntent);
                    else
                        activity.Finish();
                    break;
                case "SETTINGSACTIVITY":
                    // Only builds the intent, so this name changes no screen.
                    launchIntent = new Intent(activity, typeof(SettingsActivity));
                    break;
                case "ABOUTACTIVITY":
                    // The about and history screens return by finishing the caller.
                    activity.Finish();
                    break;
                case "HISTORYACTIVITY":
                    activity.Finish();
                    break;
            }
        }

        /// <summary>
        /// Appends name to the shared history unless it equals the last entry, so only consecutive
        /// repeats collapse. With [A, B], adding B leaves the list unchanged and adding A gives [A,
        /// B, A].
        /// </summary>
        public static void NavHistoryUpdate(Activity activity, string name)
        {
            // An empty list has no last entry to compare against, so the first name is added
            // directly.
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
        /// Advances the shared progress bar by increment, one unit per loop pass. Zero or a
        /// negative value leaves it unchanged.
        /// </summary>
        public static void ProgressBardisplay(int increment)
        {
            int i;
            int incrementValue;
            i = HomeActivity.ProgressLoad.Progress;
            incrementValue = 1;
            // The loop counts from 0 whatever the current Progress is, so Progress 40 with
            // increment 5 ends at 45.
            for (i = 0; i < increment; i++)
            {
                HomeActivity.ProgressLoad.Progress += incrementValue;
            }
        }
    }
}
