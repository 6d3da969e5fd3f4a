// Stand-in for the Android framework (Mono.Android): not Android itself, just what the app calls.
namespace Android.OS { public class Bundle { } }
namespace Android.Runtime { public static class ResourceIdManager { public static void UpdateIdValues() { } } }
namespace Android.Views { public class View { } }
namespace Android.Widget { public class TextView : Android.Views.View { } }
