// Stand-in for the Android framework (Mono.Android): not Android itself, just what the app calls.
using System;
using Android.Content;
using Android.Graphics.Drawables;
using Android.Views;

namespace Android.Widget
{
    /// <summary>A text view that takes taps.</summary>
    public class Button : TextView
    {
        public Button(Context context) : base(context)
        {
            Clickable = true;
        }
    }

    /// <summary>A view showing an image (kept as its resource id).</summary>
    public class ImageView : View
    {
        private int imageResource;

        public ImageView(Context context) : base(context)
        {
        }

        public void SetImageResource(int resId)
        {
            imageResource = resId;
        }
    }

    public class ImageButton : ImageView
    {
        public ImageButton(Context context) : base(context)
        {
            Clickable = true;
        }
    }

    /// <summary>A button with a checked state; a click toggles it before the Click handlers run.</summary>
    public abstract class CompoundButton : Button
    {
        private bool isChecked;
        private Drawable buttonDrawable;

        protected CompoundButton(Context context) : base(context)
        {
        }

        public event EventHandler<CheckedChangeEventArgs> CheckedChange;

        /// <summary>Raises CheckedChange when the state changes.</summary>
        public virtual bool Checked
        {
            get { return isChecked; }
            set
            {
                if (isChecked == value)
                    return;
                isChecked = value;
                CheckedChange?.Invoke(this, new CheckedChangeEventArgs());
            }
        }

        internal virtual void Toggle()
        {
            Checked = !Checked;
        }

        public override bool PerformClick()
        {
            Toggle();
            return base.PerformClick();
        }

        public void SetButtonDrawable(Drawable drawable)
        {
            buttonDrawable = drawable;
            if (drawable != null)
                drawable.callback = this;
        }

        public class CheckedChangeEventArgs : EventArgs
        {
        }
    }

    public class CheckBox : CompoundButton
    {
        public CheckBox(Context context) : base(context)
        {
        }
    }

    /// <summary>A click checks it; it cannot be unchecked by a click.</summary>
    public class RadioButton : CompoundButton
    {
        public RadioButton(Context context) : base(context)
        {
        }

        internal override void Toggle()
        {
            if (!Checked)
                base.Toggle();
        }
    }
}
