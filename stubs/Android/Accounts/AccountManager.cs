// Stand-in for the Android framework (Mono.Android): not Android itself, just what the app calls.
using System.Linq;
using Android.Content;
using Android.Host;

namespace Android.Accounts
{
    public class Account : Java.Lang.Object
    {
        public Account(string name, string type)
        {
            Name = name;
        }

        public string Name { get; }
    }

    /// <summary>
    /// The device's accounts: the Google accounts (type com.google) the device was given. As on
    /// Android 6 to 7.1, the app sees them only once the user granted it GET_ACCOUNTS; before that
    /// the answer is empty.
    /// </summary>
    public class AccountManager : Java.Lang.Object
    {
        private const string GoogleAccountType = "com.google";

        private static readonly AccountManager device = new AccountManager();

        private AccountManager()
        {
        }

        public static AccountManager Get(Context context)
        {
            return device;
        }

        public Account[] GetAccountsByType(string type)
        {
            if (type != GoogleAccountType || !AppPackage.GrantedPermissions.Contains(Manifest.Permission.GetAccounts))
                return new Account[0];
            return AppPackage.GoogleAccounts.Select(name => new Account(name, GoogleAccountType)).ToArray();
        }
    }
}
