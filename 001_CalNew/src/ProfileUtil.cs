using System;
using System.Linq;
using System.Xml;
using Android;
using Android.Accounts;
using Android.App;
using Android.Content.PM;

namespace CalNew
{
    /// <summary>
    /// Answers ConfigurationUtil's questions about the device's Google account (type "com.google"),
    /// read through AccountManager. "1" means the accounts permission is not granted yet (asked at
    /// run time from Android 6, when androidLaterversion is true); no account throws
    /// ExceptionNoEmail.
    /// </summary>
    public static class ProfileUtil
    {
        const string GOOGLEACCOUNT = "com.google";

        /// <summary>
        /// "true" when one of the device's Google accounts is the e-mail stored in
        /// FilesDir/Net/config.xml, "false" when none is, "1" when the permission is missing.
        /// </summary>
        public static string VerifyEmailProfile(Activity activity, bool androidLaterversion)
        {
            if (!IsPermitted(activity, androidLaterversion))
                return "1";
            Account[] accounts = GetGoogleAccounts(activity);
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.Load(activity.FilesDir.AbsolutePath + "/Net/config.xml");
            string stored = doc.GetElementsByTagName("email")[0].InnerText;
            return accounts.Any(a => a.Name == stored) ? "true" : "false";
        }

        /// <summary>
        /// The e-mail of the device's first Google account, or "1" when the permission is missing.
        /// </summary>
        public static string GetEmailProfile(Activity activity, bool androidLaterversion)
        {
            if (!IsPermitted(activity, androidLaterversion))
                return "1";
            return GetGoogleAccounts(activity)[0].Name;
        }

        /// <summary>
        /// The e-mail stored in a new config.xml: the device's first Google account.
        /// </summary>
        public static string AddEmailProfile(Activity activity)
        {
            return GetGoogleAccounts(activity)[0].Name;
        }

        /// <summary>
        /// The name shown beside the e-mail: the part before '@' ("jane.doe@gmail.com" gives
        /// "jane.doe").
        /// </summary>
        public static string GetName(string email)
        {
            int at = email.IndexOf('@');
            return at > 0 ? email.Substring(0, at) : email;
        }

        private static bool IsPermitted(Activity activity, bool androidLaterversion)
        {
            return !androidLaterversion || activity.CheckSelfPermission(Manifest.Permission.GetAccounts) == Permission.Granted;
        }

        private static Account[] GetGoogleAccounts(Activity activity)
        {
            Account[] accounts = AccountManager.Get(activity).GetAccountsByType(GOOGLEACCOUNT);
            if (accounts.Length == 0)
                throw new VelbeVel.ExceptionNoEmail();
            return accounts;
        }
    }
}
