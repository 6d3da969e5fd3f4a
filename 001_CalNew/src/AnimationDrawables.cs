using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;

namespace CalNew.Animations
{
    /// <summary>
    /// The press ripple of the keys, side-menu rows and action-bar buttons: a one-shot run of
    /// frames in which the ripple colour fades out, ending transparent so the view looks as before
    /// the press. Callers set it as a background or foreground and Start it.
    /// </summary>
    public class RippleAnimationDrawable : AnimationDrawable
    {
        const int FRAMES = 5;
        const int FRAMEDURATION = 60;

        public RippleAnimationDrawable(Color ripple)
        {
            // Alpha steps 0x60, 0x48, 0x30, 0x18, then the transparent last frame.
            for (int i = 0; i < FRAMES - 1; i++)
                AddFrame(new ColorDrawable(Color.Argb(0x60 - i * 0x18, ripple.R, ripple.G, ripple.B)), FRAMEDURATION);
            AddFrame(new ColorDrawable(Color.Transparent), FRAMEDURATION);
            OneShot = true;
        }
    }

    /// <summary>
    /// Number and arithmetic keys, in the number pad's text colour of the theme.
    /// </summary>
    public class NumBtnAnimationDrawable : RippleAnimationDrawable
    {
        public NumBtnAnimationDrawable(Context context, string theme)
            : base(Color.ParseColor(theme.Equals("Black") ? "#B9B9B9" : "#000000")) { }
    }

    /// <summary>
    /// Financial keys, in the financial pad's orange of the theme.
    /// </summary>
    public class FinBtnAnimationDrawable : RippleAnimationDrawable
    {
        public FinBtnAnimationDrawable(Context context, string theme)
            : base(Color.ParseColor(theme.Equals("Black") ? "#CF7600" : "#F48E0B")) { }
    }

    /// <summary>
    /// Rows of the side menu and of the settings screens.
    /// </summary>
    public class SideBarAnimationDrawable : RippleAnimationDrawable
    {
        public SideBarAnimationDrawable(Context context) : base(Color.ParseColor("#888888")) { }
    }

    /// <summary>
    /// The back button of an action bar.
    /// </summary>
    public class ActionBarBackBtnAnimationDrawable : RippleAnimationDrawable
    {
        public ActionBarBackBtnAnimationDrawable(Context context) : base(Color.White) { }
    }

    /// <summary>
    /// The menu button of an action bar.
    /// </summary>
    public class ActionBarBtnAnimationDrawable : RippleAnimationDrawable
    {
        public ActionBarBtnAnimationDrawable(Context context) : base(Color.White) { }
    }
}
