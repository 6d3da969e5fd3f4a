// Stand-in for the Android framework (Mono.Android): not Android itself, just what the app calls.
namespace Android.Text.Method
{
    public interface IMovementMethod
    {
    }

    /// <summary>Lets a text view's text scroll; the view keeps its scroll position itself.</summary>
    public class ScrollingMovementMethod : Java.Lang.Object, IMovementMethod
    {
        public ScrollingMovementMethod()
        {
        }
    }
}
