/*
 * Runs the calculation picked by FinFunction when the compute button is pressed, using the
 * activity's time-value, amortization, break-even, depreciation, statistics and bond calculators.
 * After button feedback and the CE text restore, one else-if chain selects a branch. That branch
 * calls its calculator, builds a history string of label and value pairs, fills TextViewTele and
 * TextViewMain, sets ComputedVal and records a history item. Only IYr and Irr compute on a
 * background thread; they show a delayed busy indicator and post their view updates back to the UI
 * thread. Worksheet branches then refill their worksheet, call InitializeFormulaCalc and may shift
 * currentIndex or replace FinFunction, which steers the next press.
 */
using System;
using Android.App;
using Android.OS;

namespace CalNew
{
    public partial class MainActivity : Activity
    {
        #region Action Event Code

        /// <summary>
        /// Handles the event when the CPT (compute)
        /// button is pressed
        /// </summary>
        private void CPTBtn_Click(object sender, EventArgs e)
        {
            // The try spans the feedback calls and the whole branch chain. A throw in any
            // synchronous branch, such as from a calculator, a label lookup or a parse, skips the
            // rest of that branch and lands in RaiseErrorFin. For IYr and Irr this try guards only
            // the scheduling of the background job. Their worker exceptions arise after this
            // method has returned, so they need the inner catches.
            try
            {
                // Declared without a value, and every branch assigns it before reading it. The IYr
                // and Irr lambdas capture this same local, so the worker's assignment is the value
                // the later UI-thread posts read.
                string teleanswer;

                // Feedback runs before any calculation, so the ripple, vibration and sound happen
                // even when the chosen calculation then fails.
                ShowTopButtonRipple(CPTBtn);
                // Both feedback helpers read the static HomeActivity.configApp, so whether this
                // press vibrates or plays a sound follows that shared configuration object rather
                // than anything held on this activity.
                SettingsUtil.VibrateOnOff(this, HomeActivity.configApp);
                SettingsUtil.SoundOnOff(this, HomeActivity.configApp, CPTBtn);

                // the clear entry(CE) actions might have set the text so
                // reset it
                CEBtnTextRestore();

                #region Finance Calculations

                // Branches are tested in order and the first match wins. If FinFunction matches
                // none of them, no calculator runs, and the press only gives feedback and restores
                // the CE text.
                if (FinFunction == EnumFinFunctions.N)
                {
                    // The calculator leaves its result on FinanceCal.N, which the lines below read
                    // back once per formatter. If it throws, the views, ComputedVal and history
                    // all stay as they were before the press.
                    FinanceCal.CalculateN();
                    // The label comes from Statements, keyed by the enum member's hash code
                    // rendered as a string; every label in this method is looked up with that same
                    // key shape. The label, the HISTORYEQUAL separator and the tele-formatted
                    // value together make one label and value pair.
                    teleanswer = FinTeleTextStatements.Statements[EnumFinFunctions.N.GetHashCode().ToString()] + HISTORYEQUAL +
                        SettingsUtil.ToDisplayableResultStringTeleFin(this.FinanceCal.N.ToString(), HomeActivity.configApp);
                    
                    // In the single-result branches the secondary view shows exactly the string
                    // that is later stored in history.
                    this.TextViewTele.Text = teleanswer;
                    // Every branch calls ScaleResult after TextViewTele has its new text and
                    // before TextViewMain gets its new text, including the posted updates in the
                    // background branches.
                    ScaleResult();
                    
                    // The main view uses ToDisplayableResultString, a separate formatter from the
                    // tele one. Both formatters are driven by the same configApp.
                    this.TextViewMain.Text = SettingsUtil.ToDisplayableResultString(this.FinanceCal.N.ToString(), HomeActivity.configApp);
                    // Set only after the result has reached both views. A throw above leaves
                    // ComputedVal at whatever it held before the press.
                    ComputedVal = true;
                    // RecordEntry gets the same Statements key string and the main-view formatting
                    // of the value. Only the ten single-result time-value branches, N through Eff,
                    // call it. The amortization, break-even, depreciation, statistics and bond
                    // branches record history only.
                    RecordEntry(EnumFinFunctions.N.GetHashCode().ToString(), SettingsUtil.ToDisplayableResultString(this.FinanceCal.N.ToString(),
                                                HomeActivity.configApp));
                    // History gets the calculator object itself, the full tele string, the local
                    // time from DateTime.Now and the enum member name from ToString, here "N".
                    RecordHistoryItem(FinanceCal, teleanswer, DateTime.Now, EnumFinFunctions.N.ToString());

                }
                else if (FinFunction == EnumFinFunctions.IYr)
                {
                    // This is set on the UI thread before ShowBusy is posted and before the worker
                    // starts.
                    shouldShowPop = true;
                    // new Handler() with no arguments binds to the Looper of the calling thread,
                    // which is the UI thread inside a click handler. ShowBusy therefore runs on
                    // the UI thread about 2000 ms after this point, even though the calculation
                    // runs elsewhere.
                    new Handler().PostDelayed(ShowBusy, 2000);

                    // AsyncTask.Execute hands the Runnable to a background thread and returns at
                    // once. CPTBtn_Click therefore finishes before the IYr result exists, and
                    // nothing after this chain waits for it.
                    Android.OS.AsyncTask.Execute(new Java.Lang.Runnable(() =>
                    {
                        // This catch is the only one that sees exceptions from CalculateIYR and
                        // the lines after it, because they run on the worker thread outside the
                        // outer try.
                        try
                        {
                            // Runs off the UI thread. Android views may only be touched from the
                            // UI thread, which is why each view change below goes through
                            // RunOnUiThread.
                            FinanceCal.CalculateIYR();
                            // Assigns the captured teleanswer on the worker before any of the
                            // posts that read it are queued.
                            teleanswer = FinTeleTextStatements.Statements[EnumFinFunctions.IYr.GetHashCode().ToString()] + HISTORYEQUAL +
                                SettingsUtil.ToDisplayableResultStringTeleFin(this.FinanceCal.IY.ToString(), HomeActivity.configApp);
                            // The three view updates are posted separately and run on the UI
                            // thread in the order posted: tele text, then ScaleResult, then main
                            // text. This matches the order used in the synchronous branches.
                            RunOnUiThread(() =>
                            {
                                this.TextViewTele.Text = teleanswer;
                            });
                            RunOnUiThread(() =>
                            {
                                ScaleResult();
                            });
                            RunOnUiThread(() =>
                            {
                                // FinanceCal.IY is read when this post runs on the UI thread, not
                                // at the moment it was posted.
                                this.TextViewMain.Text = SettingsUtil.ToDisplayableResultString(this.FinanceCal.IY.ToString(),
                                HomeActivity.configApp);
                            });
                            // This line and the two below run on the worker thread. ComputedVal,
                            // the entry and the history item can therefore be set before the
                            // posted view updates have been applied.
                            ComputedVal = true;
                            RecordEntry(EnumFinFunctions.IYr.GetHashCode().ToString(), SettingsUtil.ToDisplayableResultString(this.FinanceCal.IY.ToString(),
                                                HomeActivity.configApp));
                            // Recorded under "IYr", the enum member name, with the same string
                            // that is posted to the tele line.
                            RecordHistoryItem(FinanceCal, teleanswer, DateTime.Now, EnumFinFunctions.IYr.ToString());
                            // Posted after the three view updates, so the dismissal runs on the UI
                            // thread only after they have been applied.
                            RunOnUiThread(() =>
                            {
                                DismissBusy();
                            });
                        }
                        catch (Exception ex)
                        {
                            // On failure the busy indicator is dismissed first and the error is
                            // raised in a second post. If the throw came from CalculateIYR itself,
                            // the views, ComputedVal and history are left untouched.
                            RunOnUiThread(() =>
                            {
                                DismissBusy();
                            });
                            RunOnUiThread(() =>
                            {
                                // RaiseErrorFin receives the worker's exception object; the outer
                                // catch uses this same handler for synchronous failures.
                                RaiseErrorFin(ex);
                            });
                        }
                    }));
                }
                else if (FinFunction == EnumFinFunctions.Pv)
                {
                    // Pv follows the same synchronous pattern as N, all on the UI thread:
                    // calculate, write tele, scale, write main, set ComputedVal, then RecordEntry
                    // and history.
                    FinanceCal.CalculatePV();
                    teleanswer = FinTeleTextStatements.Statements[EnumFinFunctions.Pv.GetHashCode().ToString()] + HISTORYEQUAL +
                                SettingsUtil.ToDisplayableResultStringTeleFin(this.FinanceCal.PV.ToString(), HomeActivity.configApp);
                    this.TextViewTele.Text = teleanswer;
                    ScaleResult();
                    this.TextViewMain.Text = SettingsUtil.ToDisplayableResultString(this.FinanceCal.PV.ToString(),
                                                HomeActivity.configApp);

                    ComputedVal = true;
                    RecordEntry(EnumFinFunctions.Pv.GetHashCode().ToString(), SettingsUtil.ToDisplayableResultString(this.FinanceCal.PV.ToString(),
                                                HomeActivity.configApp));
                    // History name is "Pv", taken from the enum member.
                    RecordHistoryItem(FinanceCal, teleanswer, DateTime.Now, EnumFinFunctions.Pv.ToString());

                }
                else if (FinFunction == EnumFinFunctions.Fv)
                {
                    // Same synchronous pattern, reading FinanceCal.FV for both views and for the
                    // entry.
                    FinanceCal.CalculateFV();
                    teleanswer = FinTeleTextStatements.Statements[EnumFinFunctions.Fv.GetHashCode().ToString()] + HISTORYEQUAL +
                         SettingsUtil.ToDisplayableResultStringTeleFin(this.FinanceCal.FV.ToString(),
                                                HomeActivity.configApp);

                    this.TextViewTele.Text = teleanswer;
                    ScaleResult();
                    this.TextViewMain.Text = SettingsUtil.ToDisplayableResultString(this.FinanceCal.FV.ToString(),
                                                HomeActivity.configApp);

                    ComputedVal = true;
                    RecordEntry(EnumFinFunctions.Fv.GetHashCode().ToString(), SettingsUtil.ToDisplayableResultString(this.FinanceCal.FV.ToString(),
                                                HomeActivity.configApp));

                    // Recorded under "Fv".
                    RecordHistoryItem(FinanceCal, teleanswer, DateTime.Now, EnumFinFunctions.Fv.ToString());
  

                }
                else if (FinFunction == EnumFinFunctions.Irr)
                {
                    // Irr repeats the IYr background pattern. It sets the flag, queues the delayed
                    // ShowBusy on the UI thread's Handler, then works on an AsyncTask thread and
                    // posts every view change back.
                    shouldShowPop = true;
                    new Handler().PostDelayed(ShowBusy, 2000);

                    Android.OS.AsyncTask.Execute(new Java.Lang.Runnable(() =>
                    {
                        try
                        {
                            // Unlike the other calculator calls in this method, CalculateIRR is
                            // given the activity itself. The call is made on the worker thread,
                            // not the UI thread.
                            FinanceCal.CalculateIRR(this);
                            teleanswer = FinTeleTextStatements.Statements[EnumFinFunctions.Irr.GetHashCode().ToString()] + HISTORYEQUAL +
                                SettingsUtil.ToDisplayableResultStringTeleFin(this.FinanceCal.IRR.ToString(), HomeActivity.configApp);
                            // Tele text, ScaleResult and main text are posted in that order. Each
                            // post reads teleanswer or FinanceCal.IRR at the moment it runs.
                            RunOnUiThread(() =>
                            {
                                this.TextViewTele.Text = teleanswer;
                            });
                            RunOnUiThread(() =>
                            {
                                ScaleResult();
                            });
                            RunOnUiThread(() =>
                            {
                                this.TextViewMain.Text = SettingsUtil.ToDisplayableResultString(this.FinanceCal.IRR.ToString(),
                                                                HomeActivity.configApp);
                            });

                            // As with IYr, ComputedVal, the entry and the history item are written
                            // from the worker thread.
                            ComputedVal = true;
                            RecordEntry(EnumFinFunctions.Irr.GetHashCode().ToString(), SettingsUtil.ToDisplayableResultString(this.FinanceCal.IRR.ToString(),
                                                             HomeActivity.configApp));
                            RecordHistoryItem(FinanceCal, teleanswer, DateTime.Now, EnumFinFunctions.Irr.ToString());
                            // The dismissal is queued behind the three view posts, so it runs
                            // after them.
                            RunOnUiThread(() =>
                            {
                                DismissBusy();
                            });
                        }
                        catch (Exception ex)
                        {
                            // The busy indicator is dismissed first, then the error is reported,
                            // each in its own UI-thread post.
                            RunOnUiThread(() =>
                            {
                                DismissBusy();
                            });
                            RunOnUiThread(() =>
                            {
                                RaiseErrorFin(ex);
                            });
                        }
                    }));
                }
                else if (FinFunction == EnumFinFunctions.Mirr)
                {
                    // MIRR runs synchronously on the UI thread, unlike IRR, so the click handler
                    // does not return until CalculateMIRR does.
                    FinanceCal.CalculateMIRR();
                    teleanswer = FinTeleTextStatements.Statements[EnumFinFunctions.Mirr.GetHashCode().ToString()] + HISTORYEQUAL +
                        SettingsUtil.ToDisplayableResultStringTeleFin(this.FinanceCal.MIRR.ToString(),
                                                HomeActivity.configApp);

                    this.TextViewTele.Text = teleanswer;
                    ScaleResult();
                    this.TextViewMain.Text = SettingsUtil.ToDisplayableResultString(this.FinanceCal.MIRR.ToString(),
                                                HomeActivity.configApp);

                    ComputedVal = true;
                    RecordEntry(EnumFinFunctions.Mirr.GetHashCode().ToString(), SettingsUtil.ToDisplayableResultString(this.FinanceCal.MIRR.ToString(),
                                                HomeActivity.configApp));
                    RecordHistoryItem(FinanceCal, teleanswer, DateTime.Now, EnumFinFunctions.Mirr.ToString());
                }
                else if (FinFunction == EnumFinFunctions.Npv)
                {
                    // NPV follows the synchronous single-result pattern and reads FinanceCal.NPV.
                    FinanceCal.CalculateNPV();
                    teleanswer = FinTeleTextStatements.Statements[EnumFinFunctions.Npv.GetHashCode().ToString()] + HISTORYEQUAL +
                       SettingsUtil.ToDisplayableResultStringTeleFin(this.FinanceCal.NPV.ToString(),
                                                HomeActivity.configApp);

                    this.TextViewTele.Text = teleanswer;
                    ScaleResult();
                    this.TextViewMain.Text = SettingsUtil.ToDisplayableResultString(this.FinanceCal.NPV.ToString(),
                                                HomeActivity.configApp);

                    ComputedVal = true;
                    RecordEntry(EnumFinFunctions.Npv.GetHashCode().ToString(), SettingsUtil.ToDisplayableResultString(this.FinanceCal.NPV.ToString(),
                                                HomeActivity.configApp));
                    RecordHistoryItem(FinanceCal, teleanswer, DateTime.Now, EnumFinFunctions.Npv.ToString());
                }
                else if (FinFunction == EnumFinFunctions.Pmt)
                {
                    // PMT follows the same pattern and reads FinanceCal.PMT.
                    FinanceCal.CalculatePMT();
                    teleanswer = FinTeleTextStatements.Statements[EnumFinFunctions.Pmt.GetHashCode().ToString()] + HISTORYEQUAL +
                    SettingsUtil.ToDisplayableResultStringTeleFin(this.FinanceCal.PMT.ToString(),
                                                HomeActivity.configApp);

                    this.TextViewTele.Text = teleanswer;
                    ScaleResult();
                    this.TextViewMain.Text = SettingsUtil.ToDisplayableResultString(this.FinanceCal.PMT.ToString(),
                                                HomeActivity.configApp);

                    ComputedVal = true;
                    RecordEntry(EnumFinFunctions.Pmt.GetHashCode().ToString(), SettingsUtil.ToDisplayableResultString(this.FinanceCal.PMT.ToString(),
                                                HomeActivity.configApp));

                    RecordHistoryItem(FinanceCal, teleanswer, DateTime.Now, EnumFinFunctions.Pmt.ToString());

                }
                else if (FinFunction == EnumFinFunctions.Nom)
                {
                    // Nom and Eff call Get methods rather than Calculate ones, but the flow is the
                    // same. Here the result is read back from FinanceCal.NOM.
                    FinanceCal.GetNom();
                    teleanswer = FinTeleTextStatements.Statements[EnumFinFunctions.Nom.GetHashCode().ToString()] + HISTORYEQUAL +
                    SettingsUtil.ToDisplayableResultStringTeleFin(this.FinanceCal.NOM.ToString(),
                                                HomeActivity.configApp);

                    this.TextViewTele.Text = teleanswer;
                    ScaleResult();
                    this.TextViewMain.Text = SettingsUtil.ToDisplayableResultString(this.FinanceCal.NOM.ToString(),
                                                HomeActivity.configApp);

                    ComputedVal = true;
                    RecordEntry(EnumFinFunctions.Nom.GetHashCode().ToString(), SettingsUtil.ToDisplayableResultString(this.FinanceCal.NOM.ToString(),
                                                HomeActivity.configApp));
                    RecordHistoryItem(FinanceCal, teleanswer, DateTime.Now, EnumFinFunctions.Nom.ToString());
                }
                else if (FinFunction == EnumFinFunctions.Eff)
                {
                    // The result is read back from FinanceCal.EFF for both views, the entry and
                    // history.
                    FinanceCal.GetEff();
                    teleanswer = FinTeleTextStatements.Statements[EnumFinFunctions.Eff.GetHashCode().ToString()] + HISTORYEQUAL +
                    SettingsUtil.ToDisplayableResultStringTeleFin(this.FinanceCal.EFF.ToString(),
                                                HomeActivity.configApp);

                    this.TextViewTele.Text = teleanswer;
                    ScaleResult();
                    this.TextViewMain.Text = SettingsUtil.ToDisplayableResultString(this.FinanceCal.EFF.ToString(),
                                                HomeActivity.configApp);

                    ComputedVal = true;
                    RecordEntry(EnumFinFunctions.Eff.GetHashCode().ToString(), SettingsUtil.ToDisplayableResultString(this.FinanceCal.EFF.ToString(),
                                                HomeActivity.configApp));
                    RecordHistoryItem(FinanceCal, teleanswer, DateTime.Now, EnumFinFunctions.Eff.ToString());
                }
                else if (FinFunction == EnumFinFunctions.AmrtP)
                {
                    // Every amortization branch rebuilds the schedule on each press and only then
                    // looks up a period. GetPeriodData therefore works on the schedule that
                    // CreateSchedule has just produced.
                    FinanceCal.Amortize.CreateSchedule();
                    // The period number is whatever integer is in the main view. int.Parse accepts
                    // text such as "12" but throws FormatException for "12.5", an empty string or
                    // a number with a group separator, and the outer catch reports it. This read
                    // must come before the main view is overwritten with the result.
                    FinanceCal.Amortize.GetPeriodData(int.Parse(this.TextViewMain.Text));
                    // The tele line shows only the payment pair, while the history string built
                    // below carries all four figures.
                    TextViewTele.Text = FinTeleTextStatements.Statements[EnumFinFunctions.AmrtPay.GetHashCode().ToString()] + HISTORYEQUAL
                        + SettingsUtil.ToDisplayableResultStringTeleFin(this.FinanceCal.Amortize.periodData.payment.ToString(),
                                                HomeActivity.configApp);
                    
                    // teleanswer is built separately from the tele text. It holds payment,
                    // interest, principalrepaid and balance pairs, each followed by HISTORYCOMMA
                    // except the last.
                    teleanswer = FinTeleTextStatements.Statements[EnumFinFunctions.AmrtPay.GetHashCode().ToString()] + HISTORYEQUAL
                        + SettingsUtil.ToDisplayableResultStringTeleFin(this.FinanceCal.Amortize.periodData.payment.ToString(),
                                                HomeActivity.configApp) + HISTORYCOMMA;
                    teleanswer += FinTeleTextStatements.Statements[EnumFinFunctions.AmrtInter.GetHashCode().ToString()] + HISTORYEQUAL +
                        SettingsUtil.ToDisplayableResultStringTeleFin(this.FinanceCal.Amortize.periodData.interest.ToString(),
                                    HomeActivity.configApp) + HISTORYCOMMA;
                    teleanswer += FinTeleTextStatements.Statements[EnumFinFunctions.AmrtPrin.GetHashCode().ToString()] + HISTORYEQUAL +
                        SettingsUtil.ToDisplayableResultStringTeleFin(this.FinanceCal.Amortize.periodData.principalrepaid.ToString(),
                                    HomeActivity.configApp) + HISTORYCOMMA;
                    // The balance pair closes the string with no trailing HISTORYCOMMA.
                    teleanswer += FinTeleTextStatements.Statements[EnumFinFunctions.AmrtBal.GetHashCode().ToString()] + HISTORYEQUAL +
                        SettingsUtil.ToDisplayableResultStringTeleFin(this.FinanceCal.Amortize.periodData.balance.ToString(),
                                    HomeActivity.configApp);
                    ScaleResult();

                    // After this line TextViewMain no longer holds the period number read at the
                    // top of the branch; it holds the payment for that period.
                    this.TextViewMain.Text = SettingsUtil.ToDisplayableResultString(this.FinanceCal.Amortize.periodData.payment.ToString(),
                                                HomeActivity.configApp);

                    ComputedVal = true;

                    // Recorded under "AmrtP". Every amortization branch uses this same name, so
                    // the history name does not show which figure was on screen.
                    RecordHistoryItem(FinanceCal, teleanswer, DateTime.Now, EnumFinFunctions.AmrtP.ToString());
                    // The amortization worksheet is refilled before InitializeFormulaCalc. Every
                    // worksheet branch fills before that call, but only the bond and statistics
                    // branches fill before writing the views.
                    FillAmortWorkSheet();
                    InitializeFormulaCalc();
                    // Among the amortization branches, only AmrtP moves currentIndex, by one,
                    // after the worksheet and formula setup. The others leave it where it was.
                    currentIndex++;
                }
                else if (FinFunction == EnumFinFunctions.AmrtPay)
                {
                    // AmrtPay runs the same steps as AmrtP and also shows the payment, but leaves
                    // currentIndex unchanged.
                    FinanceCal.Amortize.CreateSchedule();
                    FinanceCal.Amortize.GetPeriodData(int.Parse(this.TextViewMain.Text));
                    // Again, only the payment pair goes on the tele line.
                    TextViewTele.Text = FinTeleTextStatements.Statements[EnumFinFunctions.AmrtPay.GetHashCode().ToString()] + HISTORYEQUAL
                        + SettingsUtil.ToDisplayableResultStringTeleFin(this.FinanceCal.Amortize.periodData.payment.ToString(),
                                                HomeActivity.configApp);
                  
                    teleanswer = FinTeleTextStatements.Statements[EnumFinFunctions.AmrtPay.GetHashCode().ToString()] + HISTORYEQUAL +
                        SettingsUtil.ToDisplayableResultStringTeleFin(this.FinanceCal.Amortize.periodData.payment.ToString(),
                                                HomeActivity.configApp) + HISTORYCOMMA;
                    teleanswer += FinTeleTextStatements.Statements[EnumFinFunctions.AmrtInter.GetHashCode().ToString()] + HISTORYEQUAL +
                        SettingsUtil.ToDisplayableResultStringTeleFin(this.FinanceCal.Amortize.periodData.interest.ToString(),
                                    HomeActivity.configApp) + HISTORYCOMMA;
                    teleanswer += FinTeleTextStatements.Statements[EnumFinFunctions.AmrtPrin.GetHashCode().ToString()] + HISTORYEQUAL +
                        SettingsUtil.ToDisplayableResultStringTeleFin(this.FinanceCal.Amortize.periodData.principalrepaid.ToString(),
                                    HomeActivity.configApp) + HISTORYCOMMA;
                    teleanswer += FinTeleTextStatements.Statements[EnumFinFunctions.AmrtBal.GetHashCode().ToString()] + HISTORYEQUAL +
                        SettingsUtil.ToDisplayableResultStringTeleFin(this.FinanceCal.Amortize.periodData.balance.ToString(),
                                    HomeActivity.configApp);
                    ScaleResult();
                    this.TextViewMain.Text = SettingsUtil.ToDisplayableResultString(this.FinanceCal.Amortize.periodData.payment.ToString(),
                                                HomeActivity.configApp);

                    ComputedVal = true;

                    // The history name is "AmrtP" here too, not "AmrtPay".
                    RecordHistoryItem(FinanceCal, teleanswer, DateTime.Now, EnumFinFunctions.AmrtP.ToString());
                    FillAmortWorkSheet();
                    InitializeFormulaCalc();
                }
                else if (FinFunction == EnumFinFunctions.AmrtInter)
                {
                    // AmrtInter rebuilds the schedule and reads the same period data, but its
                    // views show the interest figure.
                    FinanceCal.Amortize.CreateSchedule();
                    FinanceCal.Amortize.GetPeriodData(int.Parse(this.TextViewMain.Text));
                    // The tele line uses the interest label and periodData.interest.
                    TextViewTele.Text = FinTeleTextStatements.Statements[EnumFinFunctions.AmrtInter.GetHashCode().ToString()] + HISTORYEQUAL
                        + SettingsUtil.ToDisplayableResultStringTeleFin(this.FinanceCal.Amortize.periodData.interest.ToString(),
                                                HomeActivity.configApp);

                    // The history string still starts with payment and lists all four figures in
                    // the same fixed order, whichever figure this branch displays.
                    teleanswer = FinTeleTextStatements.Statements[EnumFinFunctions.AmrtPay.GetHashCode().ToString()] + HISTORYEQUAL +
                        SettingsUtil.ToDisplayableResultStringTeleFin(this.FinanceCal.Amortize.periodData.payment.ToString(),
                                                HomeActivity.configApp) + HISTORYCOMMA;
                    teleanswer += FinTeleTextStatements.Statements[EnumFinFunctions.AmrtInter.GetHashCode().ToString()] + HISTORYEQUAL +
                        SettingsUtil.ToDisplayableResultStringTeleFin(this.FinanceCal.Amortize.periodData.interest.ToString(),
                                    HomeActivity.configApp) + HISTORYCOMMA;
                    teleanswer += FinTeleTextStatements.Statements[EnumFinFunctions.AmrtPrin.GetHashCode().ToString()] + HISTORYEQUAL +
                        SettingsUtil.ToDisplayableResultStringTeleFin(this.FinanceCal.Amortize.periodData.principalrepaid.ToString(),
                                    HomeActivity.configApp) + HISTORYCOMMA;
                    teleanswer += FinTeleTextStatements.Statements[EnumFinFunctions.AmrtBal.GetHashCode().ToString()] + HISTORYEQUAL +
                        SettingsUtil.ToDisplayableResultStringTeleFin(this.FinanceCal.Amortize.periodData.balance.ToString(),
                                    HomeActivity.configApp);
                    ScaleResult();
                    // The main view shows interest for the parsed period, replacing the period
                    // number.
                    this.TextViewMain.Text = SettingsUtil.ToDisplayableResultString(this.FinanceCal.Amortize.periodData.interest.ToString(),
                                                HomeActivity.configApp);
                    
                    ComputedVal = true;

                    // Recorded under "AmrtP", as in every amortization branch.
                    RecordHistoryItem(FinanceCal, teleanswer, DateTime.Now, EnumFinFunctions.AmrtP.ToString());
                    FillAmortWorkSheet();
                    InitializeFormulaCalc();
                }
                else if (FinFunction == EnumFinFunctions.AmrtPrin)
                {
                    // AmrtPrin differs from AmrtInter only in showing periodData.principalrepaid
                    // on both views.
                    FinanceCal.Amortize.CreateSchedule();
                    FinanceCal.Amortize.GetPeriodData(int.Parse(this.TextViewMain.Text));
                    // The tele line carries the principalrepaid label and value.
                    TextViewTele.Text = FinTeleTextStatements.Statements[EnumFinFunctions.AmrtPrin.GetHashCode().ToString()] + HISTORYEQUAL
                        + SettingsUtil.ToDisplayableResultStringTeleFin(this.FinanceCal.Amortize.periodData.principalrepaid.ToString(),
                                                HomeActivity.configApp);

                    teleanswer = FinTeleTextStatements.Statements[EnumFinFunctions.AmrtPay.GetHashCode().ToString()] + HISTORYEQUAL +
                        SettingsUtil.ToDisplayableResultStringTeleFin(this.FinanceCal.Amortize.periodData.payment.ToString(),
                                                HomeActivity.configApp) + HISTORYCOMMA;
                    teleanswer += FinTeleTextStatements.Statements[EnumFinFunctions.AmrtInter.GetHashCode().ToString()] + HISTORYEQUAL +
                        SettingsUtil.ToDisplayableResultStringTeleFin(this.FinanceCal.Amortize.periodData.interest.ToString(),
                                    HomeActivity.configApp) + HISTORYCOMMA;
                    teleanswer += FinTeleTextStatements.Statements[EnumFinFunctions.AmrtPrin.GetHashCode().ToString()] + HISTORYEQUAL +
                        SettingsUtil.ToDisplayableResultStringTeleFin(this.FinanceCal.Amortize.periodData.principalrepaid.ToString(),
                                    HomeActivity.configApp) + HISTORYCOMMA;
                    teleanswer += FinTeleTextStatements.Statements[EnumFinFunctions.AmrtBal.GetHashCode().ToString()] + HISTORYEQUAL +
                        SettingsUtil.ToDisplayableResultStringTeleFin(this.FinanceCal.Amortize.periodData.balance.ToString(),
                                    HomeActivity.configApp);
                    ScaleResult();
                    // The main view shows principalrepaid, replacing the period number.
                    this.TextViewMain.Text = SettingsUtil.ToDisplayableResultString(this.FinanceCal.Amortize.periodData.principalrepaid.ToString(),
                                                HomeActivity.configApp);

                    ComputedVal = true;

                    RecordHistoryItem(FinanceCal, teleanswer, DateTime.Now, EnumFinFunctions.AmrtP.ToString());
                    FillAmortWorkSheet();
                    InitializeFormulaCalc();
                }
                else if (FinFunction == EnumFinFunctions.AmrtBal)
                {
                    // AmrtBal shows periodData.balance on both views. Its history string,
                    // worksheet refill and history name match the other amortization branches.
                    FinanceCal.Amortize.CreateSchedule();
                    FinanceCal.Amortize.GetPeriodData(int.Parse(this.TextViewMain.Text));
                    // The tele line carries the balance label and value.
                    TextViewTele.Text = FinTeleTextStatements.Statements[EnumFinFunctions.AmrtBal.GetHashCode().ToString()] + HISTORYEQUAL
                        + SettingsUtil.ToDisplayableResultStringTeleFin(this.FinanceCal.Amortize.periodData.balance.ToString(),
                                                HomeActivity.configApp);

                    teleanswer = FinTeleTextStatements.Statements[EnumFinFunctions.AmrtPay.GetHashCode().ToString()] + HISTORYEQUAL +
                        SettingsUtil.ToDisplayableResultStringTeleFin(this.FinanceCal.Amortize.periodData.payment.ToString(),
                                                HomeActivity.configApp) + HISTORYCOMMA;
                    teleanswer += FinTeleTextStatements.Statements[EnumFinFunctions.AmrtInter.GetHashCode().ToString()] + HISTORYEQUAL +
                        SettingsUtil.ToDisplayableResultStringTeleFin(this.FinanceCal.Amortize.periodData.interest.ToString(),
                                    HomeActivity.configApp) + HISTORYCOMMA;
                    teleanswer += FinTeleTextStatements.Statements[EnumFinFunctions.AmrtPrin.GetHashCode().ToString()] + HISTORYEQUAL +
                        SettingsUtil.ToDisplayableResultStringTeleFin(this.FinanceCal.Amortize.periodData.principalrepaid.ToString(),
                                    HomeActivity.configApp) + HISTORYCOMMA;
                    teleanswer += FinTeleTextStatements.Statements[EnumFinFunctions.AmrtBal.GetHashCode().ToString()] + HISTORYEQUAL +
                        SettingsUtil.ToDisplayableResultStringTeleFin(this.FinanceCal.Amortize.periodData.balance.ToString(),
                                    HomeActivity.configApp);
                    ScaleResult();
                    // The main view shows the balance, replacing the period number.
                    this.TextViewMain.Text = SettingsUtil.ToDisplayableResultString(this.FinanceCal.Amortize.periodData.balance.ToString(),
                                                HomeActivity.configApp);

                    ComputedVal = true;

                    // Recorded under "AmrtP" like every amortization branch, with no currentIndex
                    // change.
                    RecordHistoryItem(FinanceCal, teleanswer, DateTime.Now, EnumFinFunctions.AmrtP.ToString());
                    FillAmortWorkSheet();
                    InitializeFormulaCalc();
                }
                else if (FinFunction == EnumFinFunctions.BreakEvenVc)
                {
                    // Each break-even branch calls one Get method on BreakEvenCal and reads back
                    // one property, here VariableCost, for both views and history.
                    BreakEvenCal.GetVariableCost();
                    teleanswer = FinTeleTextStatements.Statements[EnumFinFunctions.BreakEvenVc.GetHashCode().ToString()] + HISTORYEQUAL
                    + SettingsUtil.ToDisplayableResultStringTeleFin(this.BreakEvenCal.VariableCost.ToString(),
                                                HomeActivity.configApp);

                    this.TextViewTele.Text = teleanswer;
                    ScaleResult();
                    this.TextViewMain.Text = SettingsUtil.ToDisplayableResultString(this.BreakEvenCal.VariableCost.ToString(),
                                                HomeActivity.configApp);

                    ComputedVal = true;
                    // History is recorded under this branch's own enum name, "BreakEvenVc", unlike
                    // amortization, and no RecordEntry call is made.
                    RecordHistoryItem(BreakEvenCal, teleanswer, DateTime.Now, EnumFinFunctions.BreakEvenVc.ToString());

                    // The worksheet refill and formula setup come last. Break-even branches leave
                    // currentIndex and FinFunction unchanged.
                    FillBreakEvenWorkSheet();
                    InitializeFormulaCalc();
                }
                else if (FinFunction == EnumFinFunctions.BreakEvenFCost)
                {
                    // Same flow, reading FixedCost after GetFixedCost.
                    BreakEvenCal.GetFixedCost();
                    teleanswer = FinTeleTextStatements.Statements[EnumFinFunctions.BreakEvenFCost.GetHashCode().ToString()] + HISTORYEQUAL
                        + SettingsUtil.ToDisplayableResultStringTeleFin(this.BreakEvenCal.FixedCost.ToString(),
                                                HomeActivity.configApp);

                    this.TextViewTele.Text = teleanswer;
                    ScaleResult();
                    this.TextViewMain.Text = SettingsUtil.ToDisplayableResultString(this.BreakEvenCal.FixedCost.ToString(),
                                                HomeActivity.configApp);

                    ComputedVal = true;

                    // Recorded under "BreakEvenFCost".
                    RecordHistoryItem(BreakEvenCal, teleanswer, DateTime.Now, EnumFinFunctions.BreakEvenFCost.ToString());

                    FillBreakEvenWorkSheet();
                    InitializeFormulaCalc();
                }
                else if (FinFunction == EnumFinFunctions.BreakEvenP)
                {
                    // Same flow, reading UnitPrice after GetUnitPrice.
                    BreakEvenCal.GetUnitPrice();
                    teleanswer = FinTeleTextStatements.Statements[EnumFinFunctions.BreakEvenP.GetHashCode().ToString()] + HISTORYEQUAL
                        + SettingsUtil.ToDisplayableResultStringTeleFin(this.BreakEvenCal.UnitPrice.ToString(),
                                                HomeActivity.configApp);

                    this.TextViewTele.Text = teleanswer;
                    ScaleResult();
                    this.TextViewMain.Text = SettingsUtil.ToDisplayableResultString(this.BreakEvenCal.UnitPrice.ToString(),
                                                HomeActivity.configApp);

                    ComputedVal = true;
                    // Recorded under "BreakEvenP".
                    RecordHistoryItem(BreakEvenCal, teleanswer, DateTime.Now, EnumFinFunctions.BreakEvenP.ToString());

                    FillBreakEvenWorkSheet();
                    InitializeFormulaCalc();
                }
                else if (FinFunction == EnumFinFunctions.BreakEvenQ)
                {

                    // Same flow, reading Quantity after GetQuantity.
                    BreakEvenCal.GetQuantity();
                    teleanswer = FinTeleTextStatements.Statements[EnumFinFunctions.BreakEvenQ.GetHashCode().ToString()] + HISTORYEQUAL +
                        SettingsUtil.ToDisplayableResultStringTeleFin(this.BreakEvenCal.Quantity.ToString(),
                                                HomeActivity.configApp);

                    this.TextViewTele.Text = teleanswer;
                    ScaleResult();
                    this.TextViewMain.Text = SettingsUtil.ToDisplayableResultString(this.BreakEvenCal.Quantity.ToString(),
                                                HomeActivity.configApp);

                    ComputedVal = true;

                    // Recorded under "BreakEvenQ".
                    RecordHistoryItem(BreakEvenCal, teleanswer, DateTime.Now, EnumFinFunctions.BreakEvenQ.ToString());

                    FillBreakEvenWorkSheet();
                    InitializeFormulaCalc();
                }
                else if (FinFunction == EnumFinFunctions.BreakEvenPft)
                {

                    // Same flow, but the result property is ProfitTotal rather than one named
                    // after the enum member.
                    BreakEvenCal.GetProfit();
                    teleanswer = FinTeleTextStatements.Statements[EnumFinFunctions.BreakEvenPft.GetHashCode().ToString()] + HISTORYEQUAL +
                        SettingsUtil.ToDisplayableResultStringTeleFin(this.BreakEvenCal.ProfitTotal.ToString(),
                                                HomeActivity.configApp);

                    this.TextViewTele.Text = teleanswer;
                    ScaleResult();
                    this.TextViewMain.Text = SettingsUtil.ToDisplayableResultString(this.BreakEvenCal.ProfitTotal.ToString(),
                                                HomeActivity.configApp);

                    ComputedVal = true;

                    // Recorded under "BreakEvenPft".
                    RecordHistoryItem(BreakEvenCal, teleanswer, DateTime.Now, EnumFinFunctions.BreakEvenPft.ToString());

                    FillBreakEvenWorkSheet();
                    InitializeFormulaCalc();
                }
                else if (FinFunction == EnumFinFunctions.DeprMethod)
                {
                    // Every depreciation branch calculates for DeprecCal.DeprYearToCompute, the
                    // year held on the calculator, whichever input the user was on.
                    DeprecCal.CalculateDepreciation(DeprecCal.DeprYearToCompute);
                    // Input branches show DeprValue under the Depr label on the tele line.
                    TextViewTele.Text = FinTeleTextStatements.Statements[EnumFinFunctions.Depr.GetHashCode().ToString()]
                        + HISTORYEQUAL + SettingsUtil.ToDisplayableResultStringTeleFin(this.DeprecCal.DeprValue.ToString(),
                                                HomeActivity.configApp);

                    // FinFunction switches to Depr. Unless something else changes it first, the
                    // next press lands in the Depr branch, which does not move currentIndex. The
                    // switch comes before teleanswer is built, but that string uses fixed labels,
                    // so the order does not affect it.
                    FinFunction = EnumFinFunctions.Depr;
                    // The history string holds the DeprValue, DeprRemainingBookValue and
                    // DeprRemainingDeprValue pairs, in that order, with no HISTORYCOMMA after the
                    // last.
                    teleanswer = FinTeleTextStatements.Statements[EnumFinFunctions.Depr.GetHashCode().ToString()] +
                            HISTORYEQUAL + SettingsUtil.ToDisplayableResultStringTeleFin(this.DeprecCal.DeprValue.ToString(),
                                                HomeActivity.configApp) + HISTORYCOMMA;
                    teleanswer += FinTeleTextStatements.Statements[EnumFinFunctions.DeprRBV.GetHashCode().ToString()] + HISTORYEQUAL +
                        SettingsUtil.ToDisplayableResultStringTeleFin(this.DeprecCal.DeprRemainingBookValue.ToString(),
                                                HomeActivity.configApp) + HISTORYCOMMA;
                    teleanswer += FinTeleTextStatements.Statements[EnumFinFunctions.DeprRDV.GetHashCode().ToString()] + HISTORYEQUAL
                        + SettingsUtil.ToDisplayableResultStringTeleFin(this.DeprecCal.DeprRemainingDeprValue.ToString(),
                                                HomeActivity.configApp);
                    ScaleResult();

                    // The main view shows DeprValue as well.
                    TextViewMain.Text = SettingsUtil.ToDisplayableResultString(this.DeprecCal.DeprValue.ToString(),
                                                HomeActivity.configApp);
                    ComputedVal = true;

                    // Recorded under "Depr", not "DeprMethod"; every depreciation branch uses that
                    // name.
                    RecordHistoryItem(DeprecCal, teleanswer, DateTime.Now, EnumFinFunctions.Depr.ToString());

                    // Worksheet refill and formula setup run before currentIndex moves.
                    FillDepreciationWorkSheet();
                    InitializeFormulaCalc();
                    // The depreciation input branches add 7, 6, 5, 4, 3, 2 and 1 to currentIndex,
                    // in chain order from DeprMethod to DeprYearToCompute. Depr, DeprRBV and
                    // DeprRDV add nothing. For example, an index of 10 on DeprMethod and one of 13
                    // on DeprLife both end at 17.
                    currentIndex += 7;
                }
                else if (FinFunction == EnumFinFunctions.DeprCost)
                {
                    // DeprCost repeats the DeprMethod branch step for step, except for a smaller
                    // currentIndex step.
                    DeprecCal.CalculateDepreciation(DeprecCal.DeprYearToCompute);
                    TextViewTele.Text = FinTeleTextStatements.Statements[EnumFinFunctions.Depr.GetHashCode().ToString()]
                        + HISTORYEQUAL + SettingsUtil.ToDisplayableResultStringTeleFin(this.DeprecCal.DeprValue.ToString(),
                                                HomeActivity.configApp);

                    FinFunction = EnumFinFunctions.Depr;
                    teleanswer = FinTeleTextStatements.Statements[EnumFinFunctions.Depr.GetHashCode().ToString()] +
                            HISTORYEQUAL + SettingsUtil.ToDisplayableResultStringTeleFin(this.DeprecCal.DeprValue.ToString(),
                                                HomeActivity.configApp) + HISTORYCOMMA;
                    teleanswer += FinTeleTextStatements.Statements[EnumFinFunctions.DeprRBV.GetHashCode().ToString()] + HISTORYEQUAL +
                        SettingsUtil.ToDisplayableResultStringTeleFin(this.DeprecCal.DeprRemainingBookValue.ToString(),
                                                HomeActivity.configApp) + HISTORYCOMMA;
                    teleanswer += FinTeleTextStatements.Statements[EnumFinFunctions.DeprRDV.GetHashCode().ToString()] + HISTORYEQUAL 
                        + SettingsUtil.ToDisplayableResultStringTeleFin(this.DeprecCal.DeprRemainingDeprValue.ToString(),
                                                HomeActivity.configApp);
                    ScaleResult();
                    TextViewMain.Text = SettingsUtil.ToDisplayableResultString(this.DeprecCal.DeprValue.ToString(),
                                                HomeActivity.configApp);
                    ComputedVal = true;

                    RecordHistoryItem(DeprecCal, teleanswer, DateTime.Now, EnumFinFunctions.Depr.ToString());

                    FillDepreciationWorkSheet();
                    InitializeFormulaCalc();
                    // Six steps: an index of 11 on DeprCost also ends at 17.
                    currentIndex += 6;
                }
                else if (FinFunction == EnumFinFunctions.DeprSalvage)
                {
                    // DeprSalvage repeats the same steps.
                    DeprecCal.CalculateDepreciation(DeprecCal.DeprYearToCompute);
                    TextViewTele.Text = FinTeleTextStatements.Statements[EnumFinFunctions.Depr.GetHashCode().ToString()] + HISTORYEQUAL
                        + SettingsUtil.ToDisplayableResultStringTeleFin(this.DeprecCal.DeprValue.ToString(),
                                                HomeActivity.configApp);

                    FinFunction = EnumFinFunctions.Depr;
                    teleanswer = FinTeleTextStatements.Statements[EnumFinFunctions.Depr.GetHashCode().ToString()] +
                            HISTORYEQUAL + SettingsUtil.ToDisplayableResultStringTeleFin(this.DeprecCal.DeprValue.ToString(),
                                                HomeActivity.configApp) + HISTORYCOMMA;
                    teleanswer += FinTeleTextStatements.Statements[EnumFinFunctions.DeprRBV.GetHashCode().ToString()] + HISTORYEQUAL +
                        SettingsUtil.ToDisplayableResultStringTeleFin(this.DeprecCal.DeprRemainingBookValue.ToString(),
                                                HomeActivity.configApp) + HISTORYCOMMA;
                    teleanswer += FinTeleTextStatements.Statements[EnumFinFunctions.DeprRDV.GetHashCode().ToString()] + HISTORYEQUAL
                        + SettingsUtil.ToDisplayableResultStringTeleFin(this.DeprecCal.DeprRemainingDeprValue.ToString(),
                                                HomeActivity.configApp);
                    ScaleResult();
                    TextViewMain.Text = SettingsUtil.ToDisplayableResultString(this.DeprecCal.DeprValue.ToString(),
                                                HomeActivity.configApp);
                    ComputedVal = true;

                    RecordHistoryItem(DeprecCal, teleanswer, DateTime.Now, EnumFinFunctions.Depr.ToString());

                    FillDepreciationWorkSheet();
                    InitializeFormulaCalc();
                    // Five steps: an index of 12 on DeprSalvage ends at 17.
                    currentIndex += 5;
                }
                else if (FinFunction == EnumFinFunctions.DeprLife)
                {
                    // DeprLife repeats the same steps.
                    DeprecCal.CalculateDepreciation(DeprecCal.DeprYearToCompute);
                    TextViewTele.Text = FinTeleTextStatements.Statements[EnumFinFunctions.Depr.GetHashCode().ToString()] + HISTORYEQUAL
                        + SettingsUtil.ToDisplayableResultStringTeleFin(this.DeprecCal.DeprValue.ToString(),
                                                HomeActivity.configApp);

                    FinFunction = EnumFinFunctions.Depr;
                    teleanswer = FinTeleTextStatements.Statements[EnumFinFunctions.Depr.GetHashCode().ToString()] +
                            HISTORYEQUAL + SettingsUtil.ToDisplayableResultStringTeleFin(this.DeprecCal.DeprValue.ToString(),
                                                HomeActivity.configApp) + HISTORYCOMMA;
                    teleanswer += FinTeleTextStatements.Statements[EnumFinFunctions.DeprRBV.GetHashCode().ToString()] + HISTORYEQUAL +
                        SettingsUtil.ToDisplayableResultStringTeleFin(this.DeprecCal.DeprRemainingBookValue.ToString(),
                                                HomeActivity.configApp) + HISTORYCOMMA;
                    teleanswer += FinTeleTextStatements.Statements[EnumFinFunctions.DeprRDV.GetHashCode().ToString()] + HISTORYEQUAL
                        + SettingsUtil.ToDisplayableResultStringTeleFin(this.DeprecCal.DeprRemainingDeprValue.ToString(),
                                                HomeActivity.configApp);
                    ScaleResult();
                    TextViewMain.Text = SettingsUtil.ToDisplayableResultString(this.DeprecCal.DeprValue.ToString(),
                                                HomeActivity.configApp);
                    ComputedVal = true;

                    RecordHistoryItem(DeprecCal, teleanswer, DateTime.Now, EnumFinFunctions.Depr.ToString());

                    FillDepreciationWorkSheet();
                    InitializeFormulaCalc();
                    // Four steps, matching the 13 to 17 example.
                    currentIndex += 4;
                }
                else if (FinFunction == EnumFinFunctions.DeprConv)
                {
                    // DeprConv repeats the same steps.
                    DeprecCal.CalculateDepreciation(DeprecCal.DeprYearToCompute);
                    TextViewTele.Text = FinTeleTextStatements.Statements[EnumFinFunctions.Depr.GetHashCode().ToString()] + HISTORYEQUAL
                        + SettingsUtil.ToDisplayableResultStringTeleFin(this.DeprecCal.DeprValue.ToString(),
                                                HomeActivity.configApp);

                    FinFunction = EnumFinFunctions.Depr;
                    teleanswer = FinTeleTextStatements.Statements[EnumFinFunctions.Depr.GetHashCode().ToString()] +
                            HISTORYEQUAL + SettingsUtil.ToDisplayableResultStringTeleFin(this.DeprecCal.DeprValue.ToString(),
                                                HomeActivity.configApp) + HISTORYCOMMA;
                    teleanswer += FinTeleTextStatements.Statements[EnumFinFunctions.DeprRBV.GetHashCode().ToString()] + HISTORYEQUAL +
                        SettingsUtil.ToDisplayableResultStringTeleFin(this.DeprecCal.DeprRemainingBookValue.ToString(),
                                                HomeActivity.configApp) + HISTORYCOMMA;
                    teleanswer += FinTeleTextStatements.Statements[EnumFinFunctions.DeprRDV.GetHashCode().ToString()] + HISTORYEQUAL
                        + SettingsUtil.ToDisplayableResultStringTeleFin(this.DeprecCal.DeprRemainingDeprValue.ToString(),
                                                HomeActivity.configApp);
                    ScaleResult();
                    TextViewMain.Text = SettingsUtil.ToDisplayableResultString(this.DeprecCal.DeprValue.ToString(),
                                                HomeActivity.configApp);
                    ComputedVal = true;

                    RecordHistoryItem(DeprecCal, teleanswer, DateTime.Now, EnumFinFunctions.Depr.ToString());

                    FillDepreciationWorkSheet();
                    InitializeFormulaCalc();
                    // Three steps: an index of 14 ends at 17.
                    currentIndex += 3;
                }
                else if (FinFunction == EnumFinFunctions.DeprDateOfPurchase)
                {
                    // DeprDateOfPurchase repeats the same steps.
                    DeprecCal.CalculateDepreciation(DeprecCal.DeprYearToCompute);
                    TextViewTele.Text = FinTeleTextStatements.Statements[EnumFinFunctions.Depr.GetHashCode().ToString()] + HISTORYEQUAL
                        + SettingsUtil.ToDisplayableResultStringTeleFin(this.DeprecCal.DeprValue.ToString(),
                                                HomeActivity.configApp);

                    FinFunction = EnumFinFunctions.Depr;
                    teleanswer = FinTeleTextStatements.Statements[EnumFinFunctions.Depr.GetHashCode().ToString()] +
                            HISTORYEQUAL + SettingsUtil.ToDisplayableResultStringTeleFin(this.DeprecCal.DeprValue.ToString(),
                                                HomeActivity.configApp) + HISTORYCOMMA;
                    teleanswer += FinTeleTextStatements.Statements[EnumFinFunctions.DeprRBV.GetHashCode().ToString()] + HISTORYEQUAL +
                        SettingsUtil.ToDisplayableResultStringTeleFin(this.DeprecCal.DeprRemainingBookValue.ToString(),
                                                HomeActivity.configApp) + HISTORYCOMMA;
                    teleanswer += FinTeleTextStatements.Statements[EnumFinFunctions.DeprRDV.GetHashCode().ToString()] + HISTORYEQUAL
                        + SettingsUtil.ToDisplayableResultStringTeleFin(this.DeprecCal.DeprRemainingDeprValue.ToString(),
                                                HomeActivity.configApp);
                    ScaleResult();
                    TextViewMain.Text = SettingsUtil.ToDisplayableResultString(this.DeprecCal.DeprValue.ToString(),
                                                HomeActivity.configApp);
                    ComputedVal = true;

                    RecordHistoryItem(DeprecCal, teleanswer, DateTime.Now, EnumFinFunctions.Depr.ToString());

                    FillDepreciationWorkSheet();
                    InitializeFormulaCalc();
                    // Two steps: an index of 15 ends at 17.
                    currentIndex += 2;
                }
                else if (FinFunction == EnumFinFunctions.DeprYearToCompute)
                {
                    // DeprYearToCompute repeats the same steps.
                    DeprecCal.CalculateDepreciation(DeprecCal.DeprYearToCompute);
                    TextViewTele.Text = FinTeleTextStatements.Statements[EnumFinFunctions.Depr.GetHashCode().ToString()] + HISTORYEQUAL
                        + SettingsUtil.ToDisplayableResultStringTeleFin(this.DeprecCal.DeprValue.ToString(),
                                                HomeActivity.configApp);

                    FinFunction = EnumFinFunctions.Depr;
                    teleanswer = FinTeleTextStatements.Statements[EnumFinFunctions.Depr.GetHashCode().ToString()] +
                            HISTORYEQUAL + SettingsUtil.ToDisplayableResultStringTeleFin(this.DeprecCal.DeprValue.ToString(),
                                                HomeActivity.configApp) + HISTORYCOMMA;
                    teleanswer += FinTeleTextStatements.Statements[EnumFinFunctions.DeprRBV.GetHashCode().ToString()] + HISTORYEQUAL +
                        SettingsUtil.ToDisplayableResultStringTeleFin(this.DeprecCal.DeprRemainingBookValue.ToString(),
                                                HomeActivity.configApp) + HISTORYCOMMA;
                    teleanswer += FinTeleTextStatements.Statements[EnumFinFunctions.DeprRDV.GetHashCode().ToString()] + HISTORYEQUAL
                        + SettingsUtil.ToDisplayableResultStringTeleFin(this.DeprecCal.DeprRemainingDeprValue.ToString(),
                                                HomeActivity.configApp);
                    ScaleResult();
                    TextViewMain.Text = SettingsUtil.ToDisplayableResultString(this.DeprecCal.DeprValue.ToString(),
                                                HomeActivity.configApp);
                    ComputedVal = true;

                    RecordHistoryItem(DeprecCal, teleanswer, DateTime.Now, EnumFinFunctions.Depr.ToString());

                    FillDepreciationWorkSheet();
                    InitializeFormulaCalc();
                    // One step: an index of 16 ends at 17.
                    currentIndex++;
                }
                else if (FinFunction == EnumFinFunctions.Depr)
                {
                    // The Depr branch does the same calculation and display. The assignment below
                    // leaves FinFunction as it is, and currentIndex does not move.
                    DeprecCal.CalculateDepreciation(DeprecCal.DeprYearToCompute);
                    TextViewTele.Text = FinTeleTextStatements.Statements[EnumFinFunctions.Depr.GetHashCode().ToString()] + HISTORYEQUAL
                        + SettingsUtil.ToDisplayableResultStringTeleFin(this.DeprecCal.DeprValue.ToString(),
                                                HomeActivity.configApp);

                    FinFunction = EnumFinFunctions.Depr;
                    teleanswer = FinTeleTextStatements.Statements[EnumFinFunctions.Depr.GetHashCode().ToString()] +
                            HISTORYEQUAL + SettingsUtil.ToDisplayableResultStringTeleFin(this.DeprecCal.DeprValue.ToString(),
                                                HomeActivity.configApp) + HISTORYCOMMA;
                    teleanswer += FinTeleTextStatements.Statements[EnumFinFunctions.DeprRBV.GetHashCode().ToString()] + HISTORYEQUAL +
                        SettingsUtil.ToDisplayableResultStringTeleFin(this.DeprecCal.DeprRemainingBookValue.ToString(),
                                                HomeActivity.configApp) + HISTORYCOMMA;
                    teleanswer += FinTeleTextStatements.Statements[EnumFinFunctions.DeprRDV.GetHashCode().ToString()] + HISTORYEQUAL
                        + SettingsUtil.ToDisplayableResultStringTeleFin(this.DeprecCal.DeprRemainingDeprValue.ToString(),
                                                HomeActivity.configApp);
                    ScaleResult();
                    TextViewMain.Text = SettingsUtil.ToDisplayableResultString(this.DeprecCal.DeprValue.ToString(),
                                                HomeActivity.configApp);
                    ComputedVal = true;

                    RecordHistoryItem(DeprecCal, teleanswer, DateTime.Now, EnumFinFunctions.Depr.ToString());

                    FillDepreciationWorkSheet();
                    InitializeFormulaCalc();
                }
                else if (FinFunction == EnumFinFunctions.DeprRBV)
                {
                    DeprecCal.CalculateDepreciation(DeprecCal.DeprYearToCompute);
                    // DeprRBV puts DeprRemainingBookValue on the tele line under its own label. It
                    // still resets FinFunction to Depr and records history under "Depr".
                    TextViewTele.Text = FinTeleTextStatements.Statements[EnumFinFunctions.DeprRBV.GetHashCode().ToString()] + HISTORYEQUAL
                        + SettingsUtil.ToDisplayableResultStringTeleFin(this.DeprecCal.DeprRemainingBookValue.ToString(),
                                                HomeActivity.configApp);

                    FinFunction = EnumFinFunctions.Depr;
                    teleanswer = FinTeleTextStatements.Statements[EnumFinFunctions.Depr.GetHashCode().ToString()] +
                            HISTORYEQUAL + SettingsUtil.ToDisplayableResultStringTeleFin(this.DeprecCal.DeprValue.ToString(),
                                                HomeActivity.configApp) + HISTORYCOMMA;
                    teleanswer += FinTeleTextStatements.Statements[EnumFinFunctions.DeprRBV.GetHashCode().ToString()] + HISTORYEQUAL +
                        SettingsUtil.ToDisplayableResultStringTeleFin(this.DeprecCal.DeprRemainingBookValue.ToString(),
                                                HomeActivity.configApp) + HISTORYCOMMA;
                    teleanswer += FinTeleTextStatements.Statements[EnumFinFunctions.DeprRDV.GetHashCode().ToString()] + HISTORYEQUAL
                        + SettingsUtil.ToDisplayableResultStringTeleFin(this.DeprecCal.DeprRemainingDeprValue.ToString(),
                                                HomeActivity.configApp);
                    ScaleResult();
                    // The main view shows DeprRemainingBookValue instead of DeprValue.
                    TextViewMain.Text = SettingsUtil.ToDisplayableResultString(this.DeprecCal.DeprRemainingBookValue.ToString(),
                                                HomeActivity.configApp);
                    ComputedVal = true;

                    RecordHistoryItem(DeprecCal, teleanswer, DateTime.Now, EnumFinFunctions.Depr.ToString());

                    FillDepreciationWorkSheet();
                    InitializeFormulaCalc();
                }
                else if (FinFunction == EnumFinFunctions.DeprRDV)
                {
                    DeprecCal.CalculateDepreciation(DeprecCal.DeprYearToCompute);
                    // DeprRDV puts DeprRemainingDeprValue on the tele line under its own label,
                    // with the same reset to Depr.
                    TextViewTele.Text = FinTeleTextStatements.Statements[EnumFinFunctions.DeprRDV.GetHashCode().ToString()] + HISTORYEQUAL
                        + SettingsUtil.ToDisplayableResultStringTeleFin(this.DeprecCal.DeprRemainingDeprValue.ToString(),
                                                HomeActivity.configApp);

                    FinFunction = EnumFinFunctions.Depr;
                    teleanswer = FinTeleTextStatements.Statements[EnumFinFunctions.Depr.GetHashCode().ToString()] +
                            HISTORYEQUAL + SettingsUtil.ToDisplayableResultStringTeleFin(this.DeprecCal.DeprValue.ToString(),
                                                HomeActivity.configApp) + HISTORYCOMMA;
                    teleanswer += FinTeleTextStatements.Statements[EnumFinFunctions.DeprRBV.GetHashCode().ToString()] + HISTORYEQUAL +
                        SettingsUtil.ToDisplayableResultStringTeleFin(this.DeprecCal.DeprRemainingBookValue.ToString(),
                                                HomeActivity.configApp) + HISTORYCOMMA;
                    teleanswer += FinTeleTextStatements.Statements[EnumFinFunctions.DeprRDV.GetHashCode().ToString()] + HISTORYEQUAL
                        + SettingsUtil.ToDisplayableResultStringTeleFin(this.DeprecCal.DeprRemainingDeprValue.ToString(),
                                                HomeActivity.configApp);
                    ScaleResult();
                    // The main view shows DeprRemainingDeprValue.
                    TextViewMain.Text = SettingsUtil.ToDisplayableResultString(this.DeprecCal.DeprRemainingDeprValue.ToString(),
                                                HomeActivity.configApp);
                    ComputedVal = true;

                    RecordHistoryItem(DeprecCal, teleanswer, DateTime.Now, EnumFinFunctions.Depr.ToString());

                    FillDepreciationWorkSheet();
                    InitializeFormulaCalc();
                }
                else if (FinFunction == EnumFinFunctions.DataX
                    || FinFunction == EnumFinFunctions.DataY)
                {
                    // Captures one past the current index before calculating. Whatever
                    // CalculateStats or FillDataStatsWorkSheet leave in currentIndex is replaced
                    // by this value, so an index of 4 here ends as 5.
                    int saveIndex = currentIndex + 1;
                    // DataX and DataY share one branch, and both compute the full set of
                    // statistics.
                    DataCal.CalculateStats();
                    // The statistics worksheet is filled before any view is written.
                    FillDataStatsWorkSheet();

                    currentIndex = saveIndex;

                    // The tele line and the main view show only Meanx.
                    TextViewTele.Text = FinTeleTextStatements.Statements[EnumFinFunctions.DataXMean.GetHashCode().ToString()] + HISTORYEQUAL
                        + SettingsUtil.ToDisplayableResultStringTeleFin(this.DataCal.Meanx.ToString(),
                                                HomeActivity.configApp);
                    // The history string holds seven pairs: Meanx, MeanY, Varx, Vary, Stdx, Stdy,
                    // then Covarxy.
                    teleanswer = FinTeleTextStatements.Statements[EnumFinFunctions.DataXMean.GetHashCode().ToString()] + HISTORYEQUAL +
                            SettingsUtil.ToDisplayableResultStringTeleFin(this.DataCal.Meanx.ToString(), HomeActivity.configApp) + HISTORYCOMMA;
                    teleanswer += FinTeleTextStatements.Statements[EnumFinFunctions.DataYMean.GetHashCode().ToString()] + HISTORYEQUAL +
                        SettingsUtil.ToDisplayableResultStringTeleFin(this.DataCal.MeanY.ToString(), HomeActivity.configApp) + HISTORYCOMMA;
                    teleanswer += FinTeleTextStatements.Statements[EnumFinFunctions.DataXVar.GetHashCode().ToString()] + HISTORYEQUAL +
                        SettingsUtil.ToDisplayableResultStringTeleFin(this.DataCal.Varx.ToString(), HomeActivity.configApp) + HISTORYCOMMA;
                    teleanswer += FinTeleTextStatements.Statements[EnumFinFunctions.DataYVar.GetHashCode().ToString()] + HISTORYEQUAL +
                        SettingsUtil.ToDisplayableResultStringTeleFin(this.DataCal.Vary.ToString(), HomeActivity.configApp) + HISTORYCOMMA;
                    teleanswer += FinTeleTextStatements.Statements[EnumFinFunctions.DataXStd.GetHashCode().ToString()] + HISTORYEQUAL +
                        SettingsUtil.ToDisplayableResultStringTeleFin(this.DataCal.Stdx.ToString(), HomeActivity.configApp) + HISTORYCOMMA;
                    teleanswer += FinTeleTextStatements.Statements[EnumFinFunctions.DataYStd.GetHashCode().ToString()] + HISTORYEQUAL +
                        SettingsUtil.ToDisplayableResultStringTeleFin(this.DataCal.Stdy.ToString(), HomeActivity.configApp) + HISTORYCOMMA;
                    // Covarxy closes the string without HISTORYCOMMA.
                    teleanswer += FinTeleTextStatements.Statements[EnumFinFunctions.DataCoXY.GetHashCode().ToString()] + HISTORYEQUAL +
                        SettingsUtil.ToDisplayableResultStringTeleFin(this.DataCal.Covarxy.ToString(), HomeActivity.configApp);
                    ScaleResult();

                    TextViewMain.Text = SettingsUtil.ToDisplayableResultString(this.DataCal.Meanx.ToString(),
                                                HomeActivity.configApp);
                    ComputedVal = true;

                    // Recorded under "DataXMean" rather than "DataX" or "DataY".
                    RecordHistoryItem(DataCal, teleanswer, DateTime.Now, EnumFinFunctions.DataXMean.ToString());

                    InitializeFormulaCalc();
                    // No branch in this chain tests DataXMean. A further press with FinFunction
                    // unchanged therefore runs no calculation and only gives button feedback.
                    FinFunction = EnumFinFunctions.DataXMean;
                }
                else if (FinFunction == EnumFinFunctions.BondSDT)
                {
                    // Every bond branch makes the same full CalculateBondFigures call. The
                    // branches differ only in which figure reaches the views and how far
                    // currentIndex moves.
                    BondCal.CalculateBondFigures();
                    // Bond branches fill their worksheet right after calculating, before the views
                    // are written.
                    FillBondWorkSheet();
                    // Input branches show Price on the tele line under the BondPri label.
                    this.TextViewTele.Text = FinTeleTextStatements.Statements[EnumFinFunctions.BondPri.GetHashCode().ToString()] + HISTORYEQUAL
                        + SettingsUtil.ToDisplayableResultStringTeleFin(this.BondCal.Price.ToString(),
                                                HomeActivity.configApp);
                    ScaleResult();
                    this.TextViewMain.Text = SettingsUtil.ToDisplayableResultString(this.BondCal.Price.ToString(),
                                                HomeActivity.configApp);

                    ComputedVal = true;
                    // The history string always starts with price, then accrued interest, then
                    // modified duration, joined with HISTORYCOMMA, whichever bond figure was
                    // chosen.
                    teleanswer = FinTeleTextStatements.Statements[EnumFinFunctions.BondPri.GetHashCode().ToString()] + HISTORYEQUAL +
                        SettingsUtil.ToDisplayableResultStringTeleFin(this.BondCal.Price.ToString(), HomeActivity.configApp) + HISTORYCOMMA;
                    teleanswer += FinTeleTextStatements.Statements[EnumFinFunctions.BondAI.GetHashCode().ToString()] + HISTORYEQUAL +
                        SettingsUtil.ToDisplayableResultStringTeleFin(this.BondCal.AccruedInterest.ToString(), HomeActivity.configApp) + HISTORYCOMMA;
                    teleanswer += FinTeleTextStatements.Statements[EnumFinFunctions.BondDur.GetHashCode().ToString()] + HISTORYEQUAL +
                        SettingsUtil.ToDisplayableResultStringTeleFin(this.BondCal.ModifiedDuration.ToString(), HomeActivity.configApp);

                    // Every bond branch records under "BondPri".
                    RecordHistoryItem(BondCal, teleanswer, DateTime.Now, EnumFinFunctions.BondPri.ToString());
                    InitializeFormulaCalc();
                    // BondCalculated is set only on this success path; a throw above leaves it as
                    // it was.
                    BondCalculated = true;
                    // The bond input branches add 7 down to 1, in chain order from BondSDT to
                    // BondYield. BondPri, BondAI and BondDur add nothing. For example, an index of
                    // 20 on BondSDT and one of 23 on BondRV both end at 27.
                    currentIndex += 7;
                }
                else if (FinFunction == EnumFinFunctions.BondCPN)
                {
                    // BondCPN matches BondSDT except for a step of 6.
                    BondCal.CalculateBondFigures();
                    FillBondWorkSheet();
                    this.TextViewTele.Text = FinTeleTextStatements.Statements[EnumFinFunctions.BondPri.GetHashCode().ToString()] + HISTORYEQUAL
                        + SettingsUtil.ToDisplayableResultStringTeleFin(this.BondCal.Price.ToString(),
                                                HomeActivity.configApp);
                    ScaleResult();
                    this.TextViewMain.Text = SettingsUtil.ToDisplayableResultString(this.BondCal.Price.ToString(),
                                                HomeActivity.configApp);

                    ComputedVal = true;
                    teleanswer = FinTeleTextStatements.Statements[EnumFinFunctions.BondPri.GetHashCode().ToString()] + HISTORYEQUAL +
                        SettingsUtil.ToDisplayableResultStringTeleFin(this.BondCal.Price.ToString(), HomeActivity.configApp) + HISTORYCOMMA;
                    teleanswer += FinTeleTextStatements.Statements[EnumFinFunctions.BondAI.GetHashCode().ToString()] + HISTORYEQUAL +
                        SettingsUtil.ToDisplayableResultStringTeleFin(this.BondCal.AccruedInterest.ToString(), HomeActivity.configApp) + HISTORYCOMMA;
                    teleanswer += FinTeleTextStatements.Statements[EnumFinFunctions.BondDur.GetHashCode().ToString()] + HISTORYEQUAL +
                        SettingsUtil.ToDisplayableResultStringTeleFin(this.BondCal.ModifiedDuration.ToString(), HomeActivity.configApp);

                    RecordHistoryItem(BondCal, teleanswer, DateTime.Now, EnumFinFunctions.BondPri.ToString());
                    InitializeFormulaCalc();
                    BondCalculated = true;
                    // Six steps: an index of 21 on BondCPN ends at 27.
                    currentIndex += 6;
                }
                else if (FinFunction == EnumFinFunctions.BondRDT)
                {
                    // BondRDT matches BondSDT except for a step of 5.
                    BondCal.CalculateBondFigures();
                    FillBondWorkSheet();
                    this.TextViewTele.Text = FinTeleTextStatements.Statements[EnumFinFunctions.BondPri.GetHashCode().ToString()] + HISTORYEQUAL
                        + SettingsUtil.ToDisplayableResultStringTeleFin(this.BondCal.Price.ToString(),
                                                HomeActivity.configApp);
                    ScaleResult();
                    this.TextViewMain.Text = SettingsUtil.ToDisplayableResultString(this.BondCal.Price.ToString(),
                                                HomeActivity.configApp);

                    ComputedVal = true;
                    teleanswer = FinTeleTextStatements.Statements[EnumFinFunctions.BondPri.GetHashCode().ToString()] + HISTORYEQUAL +
                        SettingsUtil.ToDisplayableResultStringTeleFin(this.BondCal.Price.ToString(), HomeActivity.configApp) + HISTORYCOMMA;
                    teleanswer += FinTeleTextStatements.Statements[EnumFinFunctions.BondAI.GetHashCode().ToString()] + HISTORYEQUAL +
                        SettingsUtil.ToDisplayableResultStringTeleFin(this.BondCal.AccruedInterest.ToString(), HomeActivity.configApp) + HISTORYCOMMA;
                    teleanswer += FinTeleTextStatements.Statements[EnumFinFunctions.BondDur.GetHashCode().ToString()] + HISTORYEQUAL +
                        SettingsUtil.ToDisplayableResultStringTeleFin(this.BondCal.ModifiedDuration.ToString(), HomeActivity.configApp);

                    RecordHistoryItem(BondCal, teleanswer, DateTime.Now, EnumFinFunctions.BondPri.ToString());
                    InitializeFormulaCalc();
                    BondCalculated = true;
                    // Five steps: an index of 22 ends at 27.
                    currentIndex += 5;
                }
                else if (FinFunction == EnumFinFunctions.BondRV)
                {
                    // BondRV matches BondSDT except for a step of 4.
                    BondCal.CalculateBondFigures();
                    FillBondWorkSheet();
                    this.TextViewTele.Text = FinTeleTextStatements.Statements[EnumFinFunctions.BondPri.GetHashCode().ToString()] + HISTORYEQUAL
                        + SettingsUtil.ToDisplayableResultStringTeleFin(this.BondCal.Price.ToString(),
                                                HomeActivity.configApp);
                    ScaleResult();
                    this.TextViewMain.Text = SettingsUtil.ToDisplayableResultString(this.BondCal.Price.ToString(),
                                                HomeActivity.configApp);

                    ComputedVal = true;
                    teleanswer = FinTeleTextStatements.Statements[EnumFinFunctions.BondPri.GetHashCode().ToString()] + HISTORYEQUAL +
                        SettingsUtil.ToDisplayableResultStringTeleFin(this.BondCal.Price.ToString(), HomeActivity.configApp) + HISTORYCOMMA;
                    teleanswer += FinTeleTextStatements.Statements[EnumFinFunctions.BondAI.GetHashCode().ToString()] + HISTORYEQUAL +
                        SettingsUtil.ToDisplayableResultStringTeleFin(this.BondCal.AccruedInterest.ToString(), HomeActivity.configApp) + HISTORYCOMMA;
                    teleanswer += FinTeleTextStatements.Statements[EnumFinFunctions.BondDur.GetHashCode().ToString()] + HISTORYEQUAL +
                        SettingsUtil.ToDisplayableResultStringTeleFin(this.BondCal.ModifiedDuration.ToString(), HomeActivity.configApp);

                    RecordHistoryItem(BondCal, teleanswer, DateTime.Now, EnumFinFunctions.BondPri.ToString());
                    InitializeFormulaCalc();
                    BondCalculated = true;
                    // Four steps, matching the 23 to 27 example.
                    currentIndex += 4;
                }
                else if (FinFunction == EnumFinFunctions.BondCompoundType)
                {
                    // BondCompoundType matches BondSDT except for a step of 3.
                    BondCal.CalculateBondFigures();
                    FillBondWorkSheet();
                    this.TextViewTele.Text = FinTeleTextStatements.Statements[EnumFinFunctions.BondPri.GetHashCode().ToString()] + HISTORYEQUAL
                        + SettingsUtil.ToDisplayableResultStringTeleFin(this.BondCal.Price.ToString(),
                                                HomeActivity.configApp);
                    ScaleResult();
                    this.TextViewMain.Text = SettingsUtil.ToDisplayableResultString(this.BondCal.Price.ToString(),
                                                HomeActivity.configApp);

                    ComputedVal = true;
                    teleanswer = FinTeleTextStatements.Statements[EnumFinFunctions.BondPri.GetHashCode().ToString()] + HISTORYEQUAL +
                        SettingsUtil.ToDisplayableResultStringTeleFin(this.BondCal.Price.ToString(), HomeActivity.configApp) + HISTORYCOMMA;
                    teleanswer += FinTeleTextStatements.Statements[EnumFinFunctions.BondAI.GetHashCode().ToString()] + HISTORYEQUAL +
                        SettingsUtil.ToDisplayableResultStringTeleFin(this.BondCal.AccruedInterest.ToString(), HomeActivity.configApp) + HISTORYCOMMA;
                    teleanswer += FinTeleTextStatements.Statements[EnumFinFunctions.BondDur.GetHashCode().ToString()] + HISTORYEQUAL +
                        SettingsUtil.ToDisplayableResultStringTeleFin(this.BondCal.ModifiedDuration.ToString(), HomeActivity.configApp);

                    RecordHistoryItem(BondCal, teleanswer, DateTime.Now, EnumFinFunctions.BondPri.ToString());
                    InitializeFormulaCalc();
                    BondCalculated = true;
                    // Three steps: an index of 24 ends at 27.
                    currentIndex += 3;
                }
                else if (FinFunction == EnumFinFunctions.BondPeriodType)
                {
                    // BondPeriodType matches BondSDT except for a step of 2.
                    BondCal.CalculateBondFigures();
                    FillBondWorkSheet();
                    this.TextViewTele.Text = FinTeleTextStatements.Statements[EnumFinFunctions.BondPri.GetHashCode().ToString()] + HISTORYEQUAL
                        + SettingsUtil.ToDisplayableResultStringTeleFin(this.BondCal.Price.ToString(),
                                                HomeActivity.configApp);
                    ScaleResult();
                    this.TextViewMain.Text = SettingsUtil.ToDisplayableResultString(this.BondCal.Price.ToString(),
                                                HomeActivity.configApp);

                    ComputedVal = true;
                    teleanswer = FinTeleTextStatements.Statements[EnumFinFunctions.BondPri.GetHashCode().ToString()] + HISTORYEQUAL +
                        SettingsUtil.ToDisplayableResultStringTeleFin(this.BondCal.Price.ToString(), HomeActivity.configApp) + HISTORYCOMMA;
                    teleanswer += FinTeleTextStatements.Statements[EnumFinFunctions.BondAI.GetHashCode().ToString()] + HISTORYEQUAL +
                        SettingsUtil.ToDisplayableResultStringTeleFin(this.BondCal.AccruedInterest.ToString(), HomeActivity.configApp) + HISTORYCOMMA;
                    teleanswer += FinTeleTextStatements.Statements[EnumFinFunctions.BondDur.GetHashCode().ToString()] + HISTORYEQUAL +
                        SettingsUtil.ToDisplayableResultStringTeleFin(this.BondCal.ModifiedDuration.ToString(), HomeActivity.configApp);

                    RecordHistoryItem(BondCal, teleanswer, DateTime.Now, EnumFinFunctions.BondPri.ToString());
                    InitializeFormulaCalc();
                    BondCalculated = true;
                    // Two steps: an index of 25 ends at 27.
                    currentIndex += 2;
                }
                else if (FinFunction == EnumFinFunctions.BondYield)
                {
                    // BondYield matches BondSDT except for a step of 1.
                    BondCal.CalculateBondFigures();
                    FillBondWorkSheet();
                    this.TextViewTele.Text = FinTeleTextStatements.Statements[EnumFinFunctions.BondPri.GetHashCode().ToString()] + HISTORYEQUAL
                        + SettingsUtil.ToDisplayableResultStringTeleFin(this.BondCal.Price.ToString(),
                                                HomeActivity.configApp);
                    ScaleResult();
                    this.TextViewMain.Text = SettingsUtil.ToDisplayableResultString(this.BondCal.Price.ToString(),
                                                HomeActivity.configApp);

                    ComputedVal = true;
                    teleanswer = FinTeleTextStatements.Statements[EnumFinFunctions.BondPri.GetHashCode().ToString()] + HISTORYEQUAL +
                        SettingsUtil.ToDisplayableResultStringTeleFin(this.BondCal.Price.ToString(), HomeActivity.configApp) + HISTORYCOMMA;
                    teleanswer += FinTeleTextStatements.Statements[EnumFinFunctions.BondAI.GetHashCode().ToString()] + HISTORYEQUAL +
                        SettingsUtil.ToDisplayableResultStringTeleFin(this.BondCal.AccruedInterest.ToString(), HomeActivity.configApp) + HISTORYCOMMA;
                    teleanswer += FinTeleTextStatements.Statements[EnumFinFunctions.BondDur.GetHashCode().ToString()] + HISTORYEQUAL +
                        SettingsUtil.ToDisplayableResultStringTeleFin(this.BondCal.ModifiedDuration.ToString(), HomeActivity.configApp);

                    RecordHistoryItem(BondCal, teleanswer, DateTime.Now, EnumFinFunctions.BondPri.ToString());
                    InitializeFormulaCalc();
                    BondCalculated = true;
                    // One step: an index of 26 ends at 27.
                    currentIndex++;
                }
                else if (FinFunction == EnumFinFunctions.BondPri)
                {
                    // BondPri shows Price and leaves currentIndex where it is.
                    BondCal.CalculateBondFigures();
                    FillBondWorkSheet();
                    this.TextViewTele.Text = FinTeleTextStatements.Statements[EnumFinFunctions.BondPri.GetHashCode().ToString()] + HISTORYEQUAL
                        + SettingsUtil.ToDisplayableResultStringTeleFin(this.BondCal.Price.ToString(),
                                                HomeActivity.configApp);
                    ScaleResult();
                    this.TextViewMain.Text = SettingsUtil.ToDisplayableResultString(this.BondCal.Price.ToString(),
                                                HomeActivity.configApp);

                    ComputedVal = true;
                    teleanswer = FinTeleTextStatements.Statements[EnumFinFunctions.BondPri.GetHashCode().ToString()] + HISTORYEQUAL +
                        SettingsUtil.ToDisplayableResultStringTeleFin(this.BondCal.Price.ToString(), HomeActivity.configApp) + HISTORYCOMMA;
                    teleanswer += FinTeleTextStatements.Statements[EnumFinFunctions.BondAI.GetHashCode().ToString()] + HISTORYEQUAL +
                        SettingsUtil.ToDisplayableResultStringTeleFin(this.BondCal.AccruedInterest.ToString(), HomeActivity.configApp) + HISTORYCOMMA;
                    teleanswer += FinTeleTextStatements.Statements[EnumFinFunctions.BondDur.GetHashCode().ToString()] + HISTORYEQUAL +
                        SettingsUtil.ToDisplayableResultStringTeleFin(this.BondCal.ModifiedDuration.ToString(), HomeActivity.configApp);

                    RecordHistoryItem(BondCal, teleanswer, DateTime.Now, EnumFinFunctions.BondPri.ToString());
                    InitializeFormulaCalc();
                    // Set on success, as in the other bond branches.
                    BondCalculated = true;
                }
                else if (FinFunction == EnumFinFunctions.BondAI)
                {
                    // BondAI shows AccruedInterest under its own label on both views.
                    BondCal.CalculateBondFigures();
                    FillBondWorkSheet();
                    this.TextViewTele.Text = FinTeleTextStatements.Statements[EnumFinFunctions.BondAI.GetHashCode().ToString()] + HISTORYEQUAL
                        + SettingsUtil.ToDisplayableResultStringTeleFin(this.BondCal.AccruedInterest.ToString(),
                                                HomeActivity.configApp);
                    ScaleResult();
                    this.TextViewMain.Text = SettingsUtil.ToDisplayableResultString(this.BondCal.AccruedInterest.ToString(),
                                                HomeActivity.configApp);

                    ComputedVal = true;
                    // The history string still starts with Price and lists all three figures in
                    // the fixed order.
                    teleanswer = FinTeleTextStatements.Statements[EnumFinFunctions.BondPri.GetHashCode().ToString()] + HISTORYEQUAL +
                        SettingsUtil.ToDisplayableResultStringTeleFin(this.BondCal.Price.ToString(), HomeActivity.configApp) + HISTORYCOMMA;
                    teleanswer += FinTeleTextStatements.Statements[EnumFinFunctions.BondAI.GetHashCode().ToString()] + HISTORYEQUAL +
                        SettingsUtil.ToDisplayableResultStringTeleFin(this.BondCal.AccruedInterest.ToString(), HomeActivity.configApp) + HISTORYCOMMA;
                    teleanswer += FinTeleTextStatements.Statements[EnumFinFunctions.BondDur.GetHashCode().ToString()] + HISTORYEQUAL +
                        SettingsUtil.ToDisplayableResultStringTeleFin(this.BondCal.ModifiedDuration.ToString(), HomeActivity.configApp);

                    RecordHistoryItem(BondCal, teleanswer, DateTime.Now, EnumFinFunctions.BondPri.ToString());
                    InitializeFormulaCalc();
                    BondCalculated = true;
                }
                else if (FinFunction == EnumFinFunctions.BondDur)
                {
                    // BondDur shows ModifiedDuration under its own label on both views.
                    BondCal.CalculateBondFigures();
                    FillBondWorkSheet();
                    this.TextViewTele.Text = FinTeleTextStatements.Statements[EnumFinFunctions.BondDur.GetHashCode().ToString()] + HISTORYEQUAL
                        + SettingsUtil.ToDisplayableResultStringTeleFin(this.BondCal.ModifiedDuration.ToString(),
                                                HomeActivity.configApp);
                    ScaleResult();
                    this.TextViewMain.Text = SettingsUtil.ToDisplayableResultString(this.BondCal.ModifiedDuration.ToString(),
                                                HomeActivity.configApp);

                    ComputedVal = true;
                    teleanswer = FinTeleTextStatements.Statements[EnumFinFunctions.BondPri.GetHashCode().ToString()] + HISTORYEQUAL +
                        SettingsUtil.ToDisplayableResultStringTeleFin(this.BondCal.Price.ToString(), HomeActivity.configApp) + HISTORYCOMMA;
                    teleanswer += FinTeleTextStatements.Statements[EnumFinFunctions.BondAI.GetHashCode().ToString()] + HISTORYEQUAL +
                        SettingsUtil.ToDisplayableResultStringTeleFin(this.BondCal.AccruedInterest.ToString(), HomeActivity.configApp) + HISTORYCOMMA;
                    teleanswer += FinTeleTextStatements.Statements[EnumFinFunctions.BondDur.GetHashCode().ToString()] + HISTORYEQUAL +
                        SettingsUtil.ToDisplayableResultStringTeleFin(this.BondCal.ModifiedDuration.ToString(), HomeActivity.configApp);

                    // Recorded under "BondPri" even though duration is on screen.
                    RecordHistoryItem(BondCal, teleanswer, DateTime.Now, EnumFinFunctions.BondPri.ToString());
                    InitializeFormulaCalc();
                    BondCalculated = true;
                }

                #endregion
            }
            catch (Exception ex)
            {
                // Reports failures from the feedback calls and the synchronous branches.
                // Exceptions from the IYr and Irr workers are handled by their own catches
                // instead.
                RaiseErrorFin(ex);
            }
        }

        #endregion
    }
}
