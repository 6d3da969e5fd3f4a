/*
 * Holds the calculator screen's shared state: current, last and present operations, the
 * trigonometric, financial and worksheet modes, bond settings, display scaling factors and the
 * busy overlay flags. FillBondWorkSheet and FillFinVariables copy values out of BondCal and
 * FinanceCal into RecordEntry, keying each by the enum member's hash code as text. Bond amounts
 * are formatted with SettingsUtil.ToDisplayableResultString first. ShowBusy and DismissBusy share
 * popWindow and shouldShowPop, so the order of those two calls decides whether the overlay ever
 * appears.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Text;
using Android.Views;
using Android.Views.Animations;
using Android.Widget;

namespace CalNew
{
    public partial class MainActivity : Activity
    {
        #region Privates
        VelbeVel.FinancialCalulation FinanceCal = new VelbeVel.FinancialCalulation();
        /// <summary>
        /// Unicode U+25A1, the white square character, as a one-character string.
        /// </summary>
        public static string EMPTYSQUARE = char.ConvertFromUtf32(0x25A1);
        /// <summary>
        /// Unicode U+221A, the square root sign, as a one-character string.
        /// </summary>
        public static string ROOT = char.ConvertFromUtf32(0x221A);
        /// <summary>
        /// All three operation slots start at NULL, meaning no operation is pending.
        /// </summary>
        CurrentOperation CurrSumOpp = CurrentOperation.NULL, LastOp = CurrentOperation.NULL, PresentOp = CurrentOperation.NULL;
        int DigitsAddedCurrentOp = 0;
        string LastSummation = string.Empty;
        bool ComputedVal = true;
        bool NewCalculation = false;
        bool BEG = false;
        private EnumTrigModes TrigMode = EnumTrigModes.Deg;
        private EnumFinFunctions FinFunction = EnumFinFunctions.Null;
        private EnumFinModes FinMode = EnumFinModes.End;
        private EnumWorkSheetModes WorkSheetMode = EnumWorkSheetModes.Null;
        Dictionary<string, string> entries = new Dictionary<string, string> { };
        int currentIndex = 0;
        int dataX = 0, dataY = 0, CF = 0;
        #endregion
        int CECAC = 0;
        VelbeVel.EnumBondCompunding bondCompounding = VelbeVel.EnumBondCompunding.SemiAnnual;
        VelbeVel.EnumBondPeriod bondPeriodType = VelbeVel.EnumBondPeriod.ActualCountYear;
        bool BondCalculated = false;
        bool ErrorMsg = false;
        SpannableString StandardExpression = new SpannableString(string.Empty);
        float x1 = 0, x2 = 0;
        float sideMenuFactor = 0.8f, sideTitleFactor = 0.7f, sideHiFactor = 1.2f, sideNameFactor = 0.8f, indFactor = 0.7f, errFormFactor = 1f, trigramFactor = 1f, expFormFactor = 1.2f, mainFactor = 3f, teleFactor = 1.1f;
        float arthfinFactor = 0.8f, topFactor = 0.8f, delFactor = 1.1f;
        int fontChangeTimes = 0, lineCountTextExp = 0;

        #region Activity
        /// <summary>
        /// Once DismissBusy sets this to false, ShowBusy builds nothing until the flag is set true
        /// again.
        /// </summary>
        bool shouldShowPop = true;
        /// <summary>
        /// Non-null only while an overlay built by ShowBusy is open; DismissBusy dismisses it,
        /// disposes it and sets it back to null.
        /// </summary>
        PopupWindow popWindow = null;
        #endregion
        #region Worksheet

        /// <summary>
        /// Records ten bond values, from settlement date through modified duration. Dates use
        /// two-digit day and month and a four-digit year separated by dots; compounding and period
        /// types use their enum text; every numeric value is formatted with the app configuration.
        /// </summary>
        private void FillBondWorkSheet()
        {
            // The loop and switch run each case exactly once in index order, so the entries are
            // recorded in the order listed.
            for (int i = 0; i <= 9; i++)
            {
                switch (i)
                {
                    // The key is the enum member's hash code turned into a string, so each bond
                    // field has its own key.
                    case 0: RecordEntry(EnumFinFunctions.BondSDT.GetHashCode().ToString(), BondCal.SettlementDate.ToString("dd.MM.yyyy")); break;
                    case 1: RecordEntry(EnumFinFunctions.BondCPN.GetHashCode().ToString(), SettingsUtil.ToDisplayableResultString(BondCal.CouponRate.ToString(), HomeActivity.configApp)); break;
                    case 2: RecordEntry(EnumFinFunctions.BondRDT.GetHashCode().ToString(), BondCal.RedemptionDate.ToString("dd.MM.yyyy")); break;
                    case 3: RecordEntry(EnumFinFunctions.BondRV.GetHashCode().ToString(), SettingsUtil.ToDisplayableResultString(BondCal.RedemptionValue.ToString(), HomeActivity.configApp)); break;
                    case 4: RecordEntry(EnumFinFunctions.BondCompoundType.GetHashCode().ToString(), BondCal.CompoundingType.ToString()); break;
                    case 5: RecordEntry(EnumFinFunctions.BondPeriodType.GetHashCode().ToString(), BondCal.PeriodType.ToString()); break;
                    case 6: RecordEntry(EnumFinFunctions.BondYield.GetHashCode().ToString(), SettingsUtil.ToDisplayableResultString(BondCal.Yield.ToString(), HomeActivity.configApp)); break;
                    case 7: RecordEntry(EnumFinFunctions.BondPri.GetHashCode().ToString(), SettingsUtil.ToDisplayableResultString(BondCal.Price.ToString(), HomeActivity.configApp)); break;
                    case 8: RecordEntry(EnumFinFunctions.BondAI.GetHashCode().ToString(), SettingsUtil.ToDisplayableResultString(BondCal.AccruedInterest.ToString(), HomeActivity.configApp)); break;
                    case 9: RecordEntry(EnumFinFunctions.BondDur.GetHashCode().ToString(), SettingsUtil.ToDisplayableResultString(BondCal.ModifiedDuration.ToString(), HomeActivity.configApp)); break;
                }
            }
        }

        /// <summary>
        /// Records the twelve FinanceCal values in case order, using plain ToString without the
        /// display formatting that the bond values get.
        /// </summary>
        private void FillFinVariables()
        {
            for (int i = 0; i <= 11; i++)
            {
                switch (i)
                {
                    case 0: RecordEntry(EnumFinFunctions.CYr.GetHashCode().ToString(), FinanceCal.CY.ToString()); break;
                    case 1: RecordEntry(EnumFinFunctions.Eff.GetHashCode().ToString(), FinanceCal.EFF.ToString()); break;
                    case 2: RecordEntry(EnumFinFunctions.Fv.GetHashCode().ToString(), FinanceCal.FV.ToString()); break;
                    case 3: RecordEntry(EnumFinFunctions.Irr.GetHashCode().ToString(), FinanceCal.IRR.ToString()); break;
                    case 4: RecordEntry(EnumFinFunctions.IYr.GetHashCode().ToString(), FinanceCal.IY.ToString()); break;
                    case 5: RecordEntry(EnumFinFunctions.Mirr.GetHashCode().ToString(), FinanceCal.MIRR.ToString()); break;
                    case 6: RecordEntry(EnumFinFunctions.N.GetHashCode().ToString(), FinanceCal.N.ToString()); break;
                    case 7: RecordEntry(EnumFinFunctions.Nom.GetHashCode().ToString(), FinanceCal.NOM.ToString()); break;
                    case 8: RecordEntry(EnumFinFunctions.Npv.GetHashCode().ToString(), FinanceCal.NPV.ToString()); break;
                    case 9: RecordEntry(EnumFinFunctions.Pmt.GetHashCode().ToString(), FinanceCal.PMT.ToString()); break;
                    case 10: RecordEntry(EnumFinFunctions.Pv.GetHashCode().ToString(), FinanceCal.PV.ToString()); break;
                    case 11: RecordEntry(EnumFinFunctions.PYr.GetHashCode().ToString(), FinanceCal.PY.ToString()); break;
                }
            }
        }
        #endregion

        /// <summary>
        /// Puts the clear button label back to "ce" and resets CECAC to 0 together, so the label
        /// and the value stay in step.
        /// </summary>
        private void CEBtnTextRestore()
        {
            CEBtn.Text = "ce";
            CECAC = 0;
        }

        private void ScaleResult()
        {
            // Grows TextViewMain from zero to full size on both axes around its centre, since both
            // pivots sit at half of the view's own size.
            scale = new ScaleAnimation(0, 1, 0, 1, Dimension.RelativeToSelf, 0.5f, Dimension.RelativeToSelf, 0.5f);
            scale.RepeatMode = RepeatMode.Restart;
            scale.Duration = 400;
            // With RepeatCount 0 the animation plays once: a 20 ms start delay followed by 400 ms
            // of growth.
            scale.RepeatCount = 0;
            scale.StartOffset = 20;
            TextViewMain.StartAnimation(scale);
        }

        /// <summary>
        /// Posted two seconds ahead on the UI thread, it builds the busy overlay only when none
        /// exists and shouldShowPop is still true. A DismissBusy that runs before then stops the
        /// overlay from appearing.
        /// </summary>
        private void ShowBusy()
        {
            if (popWindow == null && shouldShowPop)
            {
                popWindow = new PopupWindow(this);
                LayoutInflater layoutInflater = LayoutInflater;
                // Only the exact theme string "Black" selects the dark layout. Any other value,
                // null included, gets the white layout.
                if (HomeActivity.configApp.theme == "Black")
                {
                    popWindow.ContentView = layoutInflater.Inflate(Resource.Layout.BusyPopLayout, null);
                }
                else
                {
                    popWindow.ContentView = layoutInflater.Inflate(Resource.Layout.BusyPopLayoutWhite, null);
                }
                // The fade-in runs on the ProImg image inside the overlay content.
                ImageView imgPop = popWindow.ContentView.FindViewById<ImageView>(Resource.Id.ProImg);
                Animation fadeInAnimation = AnimationUtils.LoadAnimation(this, Resource.Animation.fadeInAnimator);
                fadeInAnimation.RepeatMode = RepeatMode.Restart;
                imgPop.StartAnimation(fadeInAnimation);
                // The overlay takes the configured screen height and width, each rounded to an
                // int.
                popWindow.Height = Convert.ToInt32(HomeActivity.configApp.height);
                popWindow.Width = Convert.ToInt32(HomeActivity.configApp.width);
                popWindow.SetBackgroundDrawable(GetDrawable(Resource.Drawable.gif));
                // The overlay is anchored below LinShadeMenu.
                popWindow.ShowAsDropDown(LinShadeMenu);
            }
        }

        /// <summary>
        /// Calling this again once the overlay is gone only sets shouldShowPop to false again.
        /// </summary>
        private void DismissBusy()
        {
            if (popWindow != null)
            {
                popWindow.Dismiss();
                popWindow.Dispose();
                popWindow = null;
            }
            // This is set even when no overlay exists, and that is what stops a ShowBusy that has
            // not run yet.
            shouldShowPop = false;
        }
    }
}
