// Stand-in for the Android framework (Mono.Android): not Android itself, just what the app calls.
namespace Android
{
    /// <summary>The framework's own resource ids (android.R).</summary>
    public sealed class Resource
    {
        private Resource()
        {
        }

        public sealed class Attribute
        {
            private Attribute()
            {
            }

            public const int StateChecked = 16842912;
        }
    }
}
