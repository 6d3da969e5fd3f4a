/*
 * Lets the user pick the first day of the accounting year with two number pickers, and hands it
 * back to the caller as a "dd-MMM" string. OnCreate reads the current choice from the
 * "AccountingYear" extra. BindControls then sets the month picker (index 0..11) and the day picker
 * from that choice. Changing the month resizes the day range. OnBackPressed, reached by the back
 * key or the back button, joins the two picker values into the result and finishes. A failure
 * during setup shows an error dialog.
 */
using System;
using System.Globalization;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Widget;
using CalNew.Animations;

namespace CalNew
{
    /// <summary>
    /// Settings child screen picking the first day of the accounting year. It receives the current
    /// choice as "dd-MMM" in the "AccountingYear" extra and returns the picked day under the same
    /// key, e.g. "01-Apr".
    /// </summary>
    [Activity(Label = "AccountingYearActivity", Theme = "@style/AppThemeSettings", ScreenOrientation = ScreenOrientation.Portrait, LaunchMode = LaunchMode.SingleTop)]
    public class AccountingYearActivity : Activity
    {
        private ImageButton BackImageBtn;
        private NumberPicker DatePicker, MonthPicker;
        private string accYear;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            try
            {
                base.OnCreate(savedInstanceState);
                SetContentView(Resource.Layout.AccountingYear);
                // If the extra is missing, accYear stays null, so the parse in BindControls throws
                // and the catch below shows the error dialog.
                accYear = Intent.GetStringExtra("AccountingYear");
                BindControls();
            }
            catch (Exception ex)
            {
                ShowErrorAlert(ex);
            }
        }

        private void BindControls()
        {
            BackImageBtn = FindViewById<ImageButton>(Resource.Id.BackImageBtn);
            BackImageBtn.Click += BackImageBtn_Click;

            // The months are shown from Array.months, picked by index 0..11.
            MonthPicker = FindViewById<NumberPicker>(Resource.Id.numberPickerMonth);
            MonthPicker.SetDisplayedValues(Resources.GetStringArray(Resource.Array.months));
            MonthPicker.MinValue = 0;
            MonthPicker.MaxValue = 11;
            MonthPicker.ValueChanged += MonthPicker_ValueChanged;

            DatePicker = FindViewById<NumberPicker>(Resource.Id.numberPickerDate);
            DatePicker.MinValue = 1;

            // For example, "01-Apr" gives month 4, so the month picker shows index 3, the day
            // range is 1..30 and the day is 1.
            DateTime start = DateTime.ParseExact(accYear, "dd-MMM", CultureInfo.InvariantCulture);
            MonthPicker.Value = start.Month - 1;
            DatePicker.MaxValue = DateTime.DaysInMonth(2001, start.Month);
            DatePicker.Value = start.Day;
        }

        /// <summary>
        /// The days follow the month in a common year, so the answer always parses as "dd-MMM".
        /// </summary>
        private void MonthPicker_ValueChanged(object sender, NumberPicker.ValueChangeEventArgs e)
        {
            // Choosing index 1 (February) caps the days at 28, and the picker pulls a higher day,
            // such as 31, down to the new maximum.
            DatePicker.MaxValue = DateTime.DaysInMonth(2001, e.NewVal + 1);
        }

        private void BackImageBtn_Click(object sender, EventArgs e)
        {
            ShowRoundCircle(BackImageBtn);
            OnBackPressed();
        }

        public override void OnBackPressed()
        {
            try
            {
                Intent intent = new Intent(Android.App.Application.Context, typeof(SettingsActivity));
                // Day 5 with month index 3 gives "05-Apr". The invariant month abbreviations match
                // the format BindControls parses, so the value round-trips.
                intent.PutExtra("AccountingYear", DatePicker.Value.ToString("00") + "-" + CultureInfo.InvariantCulture.DateTimeFormat.GetAbbreviatedMonthName(MonthPicker.Value + 1));
                SetResult(Result.Ok, intent);
                Finish();
            }
            catch (Exception) { }
        }

        public void ShowRoundCircle(ImageButton v)
        {
            Android.Graphics.Drawables.AnimationDrawable myDrawable = new ActionBarBackBtnAnimationDrawable(this);
            v.Foreground = myDrawable;
            myDrawable.Start();
        }

        public void ShowErrorAlert(Exception ex)
        {
            DialogError dialogError = new DialogError(this, this);
            dialogError.positiveBtn = QuitApp;
            dialogError.message = "An unexpected error has occured. Please check settings, app permissions or device memory";
            dialogError.Show();
        }

        private void QuitApp()
        {
        }
    }
}
