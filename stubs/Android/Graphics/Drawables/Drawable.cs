// Stand-in for the Android framework (Mono.Android): not Android itself, just what the app calls.
using Android.Views;

namespace Android.Graphics.Drawables
{
    /// <summary>Something a view shows as its background or foreground; the view is its callback.</summary>
    public abstract class Drawable : Java.Lang.Object
    {
        // The view showing the drawable (Android's Drawable.Callback), null when none does.
        internal View callback;

        protected Drawable()
        {
        }
    }

    /// <summary>A plain colour.</summary>
    public class ColorDrawable : Drawable
    {
        private readonly Color color;

        public ColorDrawable(Color color)
        {
            this.color = color;
        }
    }

    public enum ShapeType
    {
        Rectangle = 0
    }

    /// <summary>A shape filled with a colour; the settings are kept, nothing is drawn.</summary>
    public class GradientDrawable : Drawable
    {
        public GradientDrawable()
        {
        }

        public void SetShape(ShapeType shape)
        {
        }

        public void SetColor(int argb)
        {
        }

        public void SetCornerRadius(float radius)
        {
        }

        public void SetStroke(int width, Color color)
        {
        }

        public void SetSize(int width, int height)
        {
        }
    }

    /// <summary>Drawables for sets of view states (checked, pressed, ...); kept in order.</summary>
    public class StateListDrawable : Drawable
    {
        private readonly System.Collections.Generic.List<System.Tuple<int[], Drawable>> states = new System.Collections.Generic.List<System.Tuple<int[], Drawable>>();

        public StateListDrawable()
        {
        }

        public void AddState(int[] stateSet, Drawable drawable)
        {
            states.Add(System.Tuple.Create(stateSet, drawable));
        }
    }
}
