// Stand-in for the Android framework (Mono.Android): not Android itself, just what the app calls.
namespace Android.Graphics.Drawables.Shapes
{
    /// <summary>A shape for a ShapeDrawable.</summary>
    public abstract class Shape : Java.Lang.Object
    {
    }
}
