// Stand-in for the Android framework (Mono.Android): not Android itself, just what the app calls.
using System;
using Android.Content;
using Android.Views;

namespace Android.Widget
{
    /// <summary>
    /// Picks a number between MinValue and MaxValue (shown as the displayed values when set).
    /// Setting Value raises nothing; a step by the user (ChangeValueByOne, a tap) raises ValueChanged.
    /// </summary>
    public class NumberPicker : LinearLayout
    {
        private int minValue, maxValue, value;
        private string[] displayedValues;

        public NumberPicker(Context context) : base(context)
        {
            Orientation = Orientation.Vertical;
        }

        public event EventHandler<ValueChangeEventArgs> ValueChanged;

        public int MinValue
        {
            get { return minValue; }
            set
            {
                if (value < 0)
                    throw new Java.Lang.IllegalArgumentException("minValue must be >= 0");
                minValue = value;
                if (minValue > this.value)
                    this.value = minValue;
            }
        }

        public int MaxValue
        {
            get { return maxValue; }
            set
            {
                if (value < 0)
                    throw new Java.Lang.IllegalArgumentException("maxValue must be >= 0");
                maxValue = value;
                if (maxValue < this.value)
                    this.value = maxValue;
            }
        }

        public int Value
        {
            get { return value; }
            set { SetValueInternal(value, false); }
        }

        public void SetDisplayedValues(string[] displayedValues)
        {
            this.displayedValues = displayedValues;
        }

        /// <summary>The wheel wraps around when it holds more values than it shows (three).</summary>
        private bool WrapSelectorWheel
        {
            get { return maxValue - minValue >= 3; }
        }

        /// <summary>The user's step up or down the wheel.</summary>
        internal void ChangeValueByOne(bool increment)
        {
            SetValueInternal(increment ? value + 1 : value - 1, true);
        }

        /// <summary>The value as the wheel shows it (the displayed value when set).</summary>
        internal string ShownValue
        {
            get { return displayedValues != null ? displayedValues[value - minValue] : value.ToString(); }
        }

        internal override bool TakesTouch
        {
            get { return true; }
        }

        /// <summary>A tap turns the wheel one step up, as a tap on its lower half does.</summary>
        public override bool OnTouchEvent(MotionEvent e)
        {
            if (e.Action == MotionEventActions.Up && Enabled)
                ChangeValueByOne(true);
            return true;
        }

        private void SetValueInternal(int current, bool notifyChange)
        {
            if (value == current)
                return;
            if (WrapSelectorWheel)
            {
                if (current > maxValue)
                    current = minValue + (current - maxValue) % (maxValue - minValue) - 1;
                else if (current < minValue)
                    current = maxValue - (minValue - current) % (maxValue - minValue) + 1;
            }
            else
                current = Math.Min(Math.Max(current, minValue), maxValue);
            int previous = value;
            value = current;
            if (notifyChange)
                ValueChanged?.Invoke(this, new ValueChangeEventArgs(previous, current));
        }

        public class ValueChangeEventArgs : EventArgs
        {
            public ValueChangeEventArgs(int oldVal, int newVal)
            {
                NewVal = newVal;
            }

            public int NewVal { get; }
        }
    }
}
