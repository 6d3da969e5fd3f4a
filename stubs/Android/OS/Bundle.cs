// Stand-in for the Android framework (Mono.Android): not Android itself, just what the app calls.
using System;
using System.Collections.Generic;

namespace Android.OS
{
    /// <summary>Values by key (an intent's extras, a saved state).</summary>
    public class Bundle : Java.Lang.Object
    {
        private readonly Dictionary<string, object> map;

        public Bundle()
        {
            map = new Dictionary<string, object>();
        }

        public Bundle(Bundle b)
        {
            map = new Dictionary<string, object>(b.map);
        }

        internal IEnumerable<string> Keys
        {
            get { return map.Keys; }
        }

        public void PutString(string key, string value)
        {
            map[key] = value;
        }

        /// <summary>The string under the key; null when it is missing or not a string.</summary>
        public string GetString(string key)
        {
            object value;
            return map.TryGetValue(key, out value) ? value as string : null;
        }

        internal string Describe(string key)
        {
            return Convert.ToString(map[key]);
        }
    }
}
