using System;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;

namespace CalNew
{
    /// <summary>
    /// Button drawable of the settings checkboxes: a square of side size (px), filled orange when
    /// checked and an empty grey outline otherwise.
    /// </summary>
    public class CheckboxDrawableCustom : StateListDrawable
    {
        public CheckboxDrawableCustom(Context context, float size)
        {
            int side = Convert.ToInt32(size);
            AddState(new int[] { Android.Resource.Attribute.StateChecked }, Box(side, Color.ParseColor("#F48E0B"), Color.ParseColor("#F48E0B")));
            AddState(new int[] { }, Box(side, Color.Transparent, Color.Gray));
        }

        private static GradientDrawable Box(int side, Color fill, Color border)
        {
            GradientDrawable box = new GradientDrawable();
            box.SetShape(ShapeType.Rectangle);
            box.SetColor(fill.ToArgb());
            box.SetStroke(Math.Max(1, side / 10), border);
            box.SetCornerRadius(side / 8f);
            box.SetSize(side, side);
            return box;
        }
    }
}
