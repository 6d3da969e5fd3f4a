#pragma warning disable 1591

namespace VelbeVel
{
    /// <summary>
    /// The library's resource ids; the app's Resource.UpdateIdValues sets them to its own.
    /// </summary>
    public partial class Resource
    {
        public partial class String
        {
            public static int ApplicationName = 2131230720;
            public static int Hello = 2131230721;
        }
    }
}
