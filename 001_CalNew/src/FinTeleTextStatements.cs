/*
 * Builds the calculator's display text tables for its financial worksheets: time value of money,
 * amortization, breakeven, depreciation, data statistics and bonds. InitializeStatements fills
 * Statements with short screen labels, then HistoryStatements with longer labels, then
 * Descriptions with help text. Almost every key is the string form of an enum member's
 * GetHashCode(). Callers look text up with that same key scheme. The arrow and bracket strings
 * held in static fields are joined into several of the texts as each entry is added.
 * InitializeStatements must run before any lookup and only once, since every entry is added with
 * Dictionary.Add.
 */
using System;
using System.Collections.Generic;
using VelbeVel;

namespace CalNew
{
    /// <summary>
    /// Static class, so each table is a single shared instance that lives for the whole process and
    /// is visible to every caller.
    /// </summary>
    public static class FinTeleTextStatements
    {
        /// <summary>
        /// Short label per key, such as "pv" or "i/yr". It stays empty until InitializeStatements
        /// runs, and indexing it with a missing key throws KeyNotFoundException.
        /// </summary>
        public static Dictionary<string, string> Statements = new Dictionary<string, string>();
        /// <summary>
        /// Help text per key. Many entries contain "\n" breaks and the arrow strings, so one text
        /// can span several lines when shown.
        /// </summary>
        public static Dictionary<string, string> Descriptions = new Dictionary<string, string>();
        public static Dictionary<string, string> Amortization = new Dictionary<string, string>();
        public static Dictionary<string, string> BreakEven = new Dictionary<string, string>();
        /// <summary>
        /// Longer label per key, usually the full name followed by the short label in parentheses,
        /// as in "Present Value (pv)". A few entries, such as the data labels, "m01", "ACT" and
        /// "1/Y", equal their Statements text.
        /// </summary>
        public static Dictionary<string, string> HistoryStatements = new Dictionary<string, string>();

        /// <summary>
        /// ConvertFromUtf32 turns the decimal code point into a string. 9660 is below 65536, so the
        /// result is one char rather than a surrogate pair, and it adds exactly one character to
        /// any text it joins.
        /// </summary>
        public static String DOWNARROW = char.ConvertFromUtf32(9660);
        /// <summary>
        /// Paired with DOWNARROW in the help texts as DOWNARROW + "/" + UPARROW, which gives a
        /// three-character key hint.
        /// </summary>
        public static String UPARROW = char.ConvertFromUtf32(9650);
        /// <summary>
        /// 10088 also yields a single char. So "e" + OPENBRACKET + "x" + CLOSEBRACKET, used for the
        /// mean label, is four characters long.
        /// </summary>
        public static String OPENBRACKET = char.ConvertFromUtf32(10088);
        /// <summary>
        /// These fields are public and not readonly. Their current values are copied into new
        /// strings when InitializeStatements concatenates them, so reassigning a field afterwards
        /// does not change text already stored.
        /// </summary>
        public static String CLOSEBRACKET = char.ConvertFromUtf32(10089);


        /// <summary>
        /// Each Add throws ArgumentException when the key is already present. A second call without
        /// clearing the tables therefore fails on the very first entry. For an int-backed enum,
        /// GetHashCode returns the member's numeric value, so a member equal to 7 is stored under
        /// the key "7".
        /// </summary>
        public static void InitializeStatements()
        {
            #region Statement Definitions
            // Cf is keyed by ToString(), which gives its member name "Cf" rather than a number, so
            // a lookup for Cf in this table must use the name.
            Statements.Add(EnumFinFunctions.Cf.ToString(), "cf");
            // From here on the keys are numeric strings. If two members added to this one table
            // share a numeric value, the second Add throws.
            Statements.Add(EnumFinFunctions.CYr.GetHashCode().ToString(), "c/yr");
            Statements.Add(EnumFinFunctions.Eff.GetHashCode().ToString(), "eff");
            Statements.Add(EnumFinFunctions.Fv.GetHashCode().ToString(), "fv");
            Statements.Add(EnumFinFunctions.Irr.GetHashCode().ToString(), "irr");
            Statements.Add(EnumFinFunctions.IYr.GetHashCode().ToString(), "i/yr");
            Statements.Add(EnumFinFunctions.Mirr.GetHashCode().ToString(), "mirr");
            Statements.Add(EnumFinFunctions.N.GetHashCode().ToString(), "n");
            Statements.Add(EnumFinFunctions.Nom.GetHashCode().ToString(), "nom");
            Statements.Add(EnumFinFunctions.Npv.GetHashCode().ToString(), "npv");
            // Pmt's label "pmt" is used again for AmrtPay below. Labels may repeat freely; only
            // the keys must be distinct.
            Statements.Add(EnumFinFunctions.Pmt.GetHashCode().ToString(), "pmt");
            Statements.Add(EnumFinFunctions.Pv.GetHashCode().ToString(), "pv");
            // PYr closes the basic time-value group. Its help text below marks it as a setting,
            // entered with [enter] only.
            Statements.Add(EnumFinFunctions.PYr.GetHashCode().ToString(), "p/yr");

            //Amortization
            Statements.Add(EnumFinFunctions.AmrtP.GetHashCode().ToString(), "p01");
            // AmrtPay shows the same "pmt" text as Pmt, so the two rows can be told apart only by
            // key, not by label.
            Statements.Add(EnumFinFunctions.AmrtPay.GetHashCode().ToString(), "pmt");
            Statements.Add(EnumFinFunctions.AmrtInter.GetHashCode().ToString(), "int");
            Statements.Add(EnumFinFunctions.AmrtPrin.GetHashCode().ToString(), "prn");
            // The amortization labels are all three letters, except "p01" for the period.
            Statements.Add(EnumFinFunctions.AmrtBal.GetHashCode().ToString(), "bal");

            //BreakEven Analysis
            Statements.Add(EnumFinFunctions.BreakEvenVc.GetHashCode().ToString(), "vc");
            // BreakEvenP and BreakEvenQ use the one-letter labels "p" and "q". These differ from
            // the "p/yr" label of PYr, so no displayed text collides.
            Statements.Add(EnumFinFunctions.BreakEvenP.GetHashCode().ToString(), "p");
            Statements.Add(EnumFinFunctions.BreakEvenPft.GetHashCode().ToString(), "pft");
            Statements.Add(EnumFinFunctions.BreakEvenQ.GetHashCode().ToString(), "q");
            // Fixed cost closes the breakeven group of five entries that share one worksheet.
            Statements.Add(EnumFinFunctions.BreakEvenFCost.GetHashCode().ToString(), "fc");

            //Depreciation Analysis
            Statements.Add(EnumFinFunctions.DeprMethod.GetHashCode().ToString(), "dpm");
            // EnumDeprMethods members go into the same table as EnumFinFunctions members. Their
            // numeric values must therefore differ from every function value added before or
            // after, or Add throws during initialization.
            Statements.Add(EnumDeprMethods.SL.GetHashCode().ToString(), "SL");
            Statements.Add(EnumDeprMethods.DB.GetHashCode().ToString(), "DB");
            Statements.Add(EnumDeprMethods.SYD.GetHashCode().ToString(), "SYD");
            // Cost, salvage and life are typed inputs, as their help texts below show.
            Statements.Add(EnumFinFunctions.DeprCost.GetHashCode().ToString(), "cst");
            Statements.Add(EnumFinFunctions.DeprSalvage.GetHashCode().ToString(), "sal");
            Statements.Add(EnumFinFunctions.DeprLife.GetHashCode().ToString(), "lif");
            // The convention is chosen by cycling with [enter], per its help text, rather than
            // typed as a number.
            Statements.Add(EnumFinFunctions.DeprConv.GetHashCode().ToString(), "con");
            Statements.Add(EnumFinFunctions.DeprMonth.GetHashCode().ToString(), "m01");
            Statements.Add(EnumFinFunctions.DeprDateOfPurchase.GetHashCode().ToString(), "pur");
            Statements.Add(EnumFinFunctions.DeprYearToCompute.GetHashCode().ToString(), "yrc");
            // Depreciation, remaining book value and remaining depreciable value are marked
            // "Compute only" in Descriptions, so they hold results rather than inputs.
            Statements.Add(EnumFinFunctions.Depr.GetHashCode().ToString(), "dep");
            Statements.Add(EnumFinFunctions.DeprRBV.GetHashCode().ToString(), "rbv");
            Statements.Add(EnumFinFunctions.DeprRDV.GetHashCode().ToString(), "rdv");

            //Compute Statements

            Statements.Add(EnumFinFunctions.DataX.GetHashCode().ToString(), "x");
            // DataX and DataY are the two input columns. The seven labels after them are derived
            // statistics over those values.
            Statements.Add(EnumFinFunctions.DataY.GetHashCode().ToString(), "y");
            // Built at run time from the bracket fields: "e", one bracket char, "x" and one
            // bracket char make four characters.
            Statements.Add(EnumFinFunctions.DataXMean.GetHashCode().ToString(), "e" + OPENBRACKET + "x" + CLOSEBRACKET);
            Statements.Add(EnumFinFunctions.DataYMean.GetHashCode().ToString(), "e" + OPENBRACKET + "y" + CLOSEBRACKET);
            // Variance label length: "var" (3) + 1 + "x" (1) + 1 = 6 characters.
            Statements.Add(EnumFinFunctions.DataXVar.GetHashCode().ToString(), "var" + OPENBRACKET + "x" + CLOSEBRACKET);
            Statements.Add(EnumFinFunctions.DataYVar.GetHashCode().ToString(), "var" + OPENBRACKET + "y" + CLOSEBRACKET);
            Statements.Add(EnumFinFunctions.DataXStd.GetHashCode().ToString(), "std" + OPENBRACKET + "x" + CLOSEBRACKET);
            Statements.Add(EnumFinFunctions.DataYStd.GetHashCode().ToString(), "std" + OPENBRACKET + "y" + CLOSEBRACKET);
            // Covariance label length: "cov" (3) + 1 + "x,y" (3) + 1 = 8 characters, the longest
            // data label.
            Statements.Add(EnumFinFunctions.DataCoXY.GetHashCode().ToString(), "cov" + OPENBRACKET + "x,y" + CLOSEBRACKET);


            //Bond Statements

            Statements.Add(EnumFinFunctions.BondSDT.GetHashCode().ToString(), "sdt");
            // Settlement and redemption dates, together with rates, form the bond inputs. Both
            // dates are typed as dd.mm.yyyy according to their help texts.
            Statements.Add(EnumFinFunctions.BondCPN.GetHashCode().ToString(), "cpn");
            Statements.Add(EnumFinFunctions.BondRDT.GetHashCode().ToString(), "rdt");
            Statements.Add(EnumFinFunctions.BondRV.GetHashCode().ToString(), "rv");
            Statements.Add(EnumFinFunctions.BondPeriodType.GetHashCode().ToString(), "dcy");
            // As with the depreciation methods, the day-count options sit in this table next to
            // BondPeriodType, which selects between them. EnumBondPeriod values must avoid every
            // other key in the table.
            Statements.Add(EnumBondPeriod.ActualCountYear.GetHashCode().ToString(), "ACT");
            Statements.Add(EnumBondPeriod.T360.GetHashCode().ToString(), "360");
            Statements.Add(EnumFinFunctions.BondCompoundType.GetHashCode().ToString(), "cpy");
            // The coupon frequency options for BondCompoundType follow the same pattern, and the
            // EnumBondCompunding values must likewise be unique across the table.
            Statements.Add(EnumBondCompunding.OneCoupon.GetHashCode().ToString(), "1/Y");
            Statements.Add(EnumBondCompunding.SemiAnnual.GetHashCode().ToString(), "2/Y");
            // Yield can be typed or computed. Price, accrued interest and duration after it are
            // compute only per Descriptions.
            Statements.Add(EnumFinFunctions.BondYield.GetHashCode().ToString(), "yld");
            Statements.Add(EnumFinFunctions.BondPri.GetHashCode().ToString(), "pri");
            Statements.Add(EnumFinFunctions.BondAI.GetHashCode().ToString(), "ai");
            Statements.Add(EnumFinFunctions.BondDur.GetHashCode().ToString(), "dur");
            #endregion


            #region History Statement Definitions

            // HistoryStatements also keys Cf by its name and keeps the bare "cf" text without a
            // long name.
            HistoryStatements.Add(EnumFinFunctions.Cf.ToString(), "cf");

            // Each history label ends with the Statements text in parentheses, so "Interest / Year
            // (i/yr)" ends with the same "i/yr" stored for IYr.
            HistoryStatements.Add(EnumFinFunctions.CYr.GetHashCode().ToString(), "Compunding / Year (c/yr)");
            HistoryStatements.Add(EnumFinFunctions.Eff.GetHashCode().ToString(), "Effective Interest Rate (eff)");
            HistoryStatements.Add(EnumFinFunctions.Fv.GetHashCode().ToString(), "Future Value (fv)");
            HistoryStatements.Add(EnumFinFunctions.Irr.GetHashCode().ToString(), "Internal Rate of Return (irr)");
            HistoryStatements.Add(EnumFinFunctions.IYr.GetHashCode().ToString(), "Interest / Year (i/yr)");
            HistoryStatements.Add(EnumFinFunctions.Mirr.GetHashCode().ToString(), "Modified Internal Rate of Return (mirr)");
            HistoryStatements.Add(EnumFinFunctions.N.GetHashCode().ToString(), "Number of Periods (n)");
            HistoryStatements.Add(EnumFinFunctions.Nom.GetHashCode().ToString(), "Nominal Interest Rate (nom)");
            // Npv, like Irr and Mirr, has no typed value, yet it still gets a long history label
            // like the input entries.
            HistoryStatements.Add(EnumFinFunctions.Npv.GetHashCode().ToString(), "Net Present Value (npv)");
            HistoryStatements.Add(EnumFinFunctions.Pmt.GetHashCode().ToString(), "Payment (pmt)");
            HistoryStatements.Add(EnumFinFunctions.Pv.GetHashCode().ToString(), "Present Value (pv)");
            HistoryStatements.Add(EnumFinFunctions.PYr.GetHashCode().ToString(), "Payments / Year  (p/yr)");

            //Amortization
            HistoryStatements.Add(EnumFinFunctions.AmrtP.GetHashCode().ToString(), "Period (p01)");
            // "Payment (pmt)" repeats Pmt's history label, so here too only the key separates the
            // two.
            HistoryStatements.Add(EnumFinFunctions.AmrtPay.GetHashCode().ToString(), "Payment (pmt)");
            HistoryStatements.Add(EnumFinFunctions.AmrtInter.GetHashCode().ToString(), "Interest (int)");
            HistoryStatements.Add(EnumFinFunctions.AmrtPrin.GetHashCode().ToString(), "Principal (prn)");
            HistoryStatements.Add(EnumFinFunctions.AmrtBal.GetHashCode().ToString(), "Balance (bal)");

            //Breakeven Analysis
            HistoryStatements.Add(EnumFinFunctions.BreakEvenVc.GetHashCode().ToString(), "Variable Cost (vc)");
            // The breakeven long names spell out the single-letter labels, for example "Unit Price
            // (p)" for "p".
            HistoryStatements.Add(EnumFinFunctions.BreakEvenP.GetHashCode().ToString(), "Unit Price (p)");
            HistoryStatements.Add(EnumFinFunctions.BreakEvenPft.GetHashCode().ToString(), "Profit (pft)");
            HistoryStatements.Add(EnumFinFunctions.BreakEvenQ.GetHashCode().ToString(), "Quantity (q)");
            HistoryStatements.Add(EnumFinFunctions.BreakEvenFCost.GetHashCode().ToString(), "Fixed Cost (fc)");

            //Depreciation Analysis
            HistoryStatements.Add(EnumFinFunctions.DeprMethod.GetHashCode().ToString(), "Method (dpm)");
            // The method option entries get long names like the function entries, so a history
            // line can show the chosen method in full.
            HistoryStatements.Add(EnumDeprMethods.SL.GetHashCode().ToString(), "Straight Line (SL)");
            HistoryStatements.Add(EnumDeprMethods.DB.GetHashCode().ToString(), "Double Declining (DD)");
            HistoryStatements.Add(EnumDeprMethods.SYD.GetHashCode().ToString(), "Sum of Year Digit (SYD)");
            HistoryStatements.Add(EnumFinFunctions.DeprCost.GetHashCode().ToString(), "Cost (cst)");
            HistoryStatements.Add(EnumFinFunctions.DeprSalvage.GetHashCode().ToString(), "Salvage Value (sal)");
            HistoryStatements.Add(EnumFinFunctions.DeprLife.GetHashCode().ToString(), "Life (lif)");
            HistoryStatements.Add(EnumFinFunctions.DeprConv.GetHashCode().ToString(), "Convention (con)");
            // DeprMonth keeps only its short text "m01" and has no long name.
            HistoryStatements.Add(EnumFinFunctions.DeprMonth.GetHashCode().ToString(), "m01");
            HistoryStatements.Add(EnumFinFunctions.DeprDateOfPurchase.GetHashCode().ToString(), "Date of Purchase (pur)");
            HistoryStatements.Add(EnumFinFunctions.DeprYearToCompute.GetHashCode().ToString(), "Year to Compute (yrc)");
            HistoryStatements.Add(EnumFinFunctions.Depr.GetHashCode().ToString(), "Depreciation (dep)");
            HistoryStatements.Add(EnumFinFunctions.DeprRBV.GetHashCode().ToString(), "Balance Value (rbv)");
            // The depreciation history labels end here. They match the Statements depreciation
            // group key for key.
            HistoryStatements.Add(EnumFinFunctions.DeprRDV.GetHashCode().ToString(), "Depreciable Value (rdv)");

            //Compute Statements
            HistoryStatements.Add(EnumFinFunctions.DataX.GetHashCode().ToString(), "x");
            // The data history labels are built the same way as the Statements labels, so they
            // produce equal strings, such as the four-character mean label.
            HistoryStatements.Add(EnumFinFunctions.DataY.GetHashCode().ToString(), "y");
            HistoryStatements.Add(EnumFinFunctions.DataXMean.GetHashCode().ToString(), "e" + OPENBRACKET + "x" + CLOSEBRACKET);
            HistoryStatements.Add(EnumFinFunctions.DataYMean.GetHashCode().ToString(), "e" + OPENBRACKET + "y" + CLOSEBRACKET);
            HistoryStatements.Add(EnumFinFunctions.DataXVar.GetHashCode().ToString(), "var" + OPENBRACKET + "x" + CLOSEBRACKET);
            HistoryStatements.Add(EnumFinFunctions.DataYVar.GetHashCode().ToString(), "var" + OPENBRACKET + "y" + CLOSEBRACKET);
            HistoryStatements.Add(EnumFinFunctions.DataXStd.GetHashCode().ToString(), "std" + OPENBRACKET + "x" + CLOSEBRACKET);
            HistoryStatements.Add(EnumFinFunctions.DataYStd.GetHashCode().ToString(), "std" + OPENBRACKET + "y" + CLOSEBRACKET);
            HistoryStatements.Add(EnumFinFunctions.DataCoXY.GetHashCode().ToString(), "cov" + OPENBRACKET + "x,y" + CLOSEBRACKET);

            //Bond Statements

            HistoryStatements.Add(EnumFinFunctions.BondSDT.GetHashCode().ToString(), "Settlement Date (sdt)");
            HistoryStatements.Add(EnumFinFunctions.BondCPN.GetHashCode().ToString(), "Coupon Rate (cpn)");
            HistoryStatements.Add(EnumFinFunctions.BondRDT.GetHashCode().ToString(), "Redemption Date (rdt)");
            HistoryStatements.Add(EnumFinFunctions.BondRV.GetHashCode().ToString(), "Redemption Value (rv)");
            HistoryStatements.Add(EnumFinFunctions.BondPeriodType.GetHashCode().ToString(), "Period Type (dcy)");
            // The day-count and coupon option entries keep their short forms "ACT", "360", "1/Y"
            // and "2/Y" unchanged in history.
            HistoryStatements.Add(EnumBondPeriod.ActualCountYear.GetHashCode().ToString(), "ACT");
            HistoryStatements.Add(EnumBondPeriod.T360.GetHashCode().ToString(), "360");
            HistoryStatements.Add(EnumFinFunctions.BondCompoundType.GetHashCode().ToString(), "Compounding (cpy)");
            HistoryStatements.Add(EnumBondCompunding.OneCoupon.GetHashCode().ToString(), "1/Y");
            HistoryStatements.Add(EnumBondCompunding.SemiAnnual.GetHashCode().ToString(), "2/Y");
            HistoryStatements.Add(EnumFinFunctions.BondYield.GetHashCode().ToString(), "Yield (yld)");
            HistoryStatements.Add(EnumFinFunctions.BondPri.GetHashCode().ToString(), "Price (pri)");
            HistoryStatements.Add(EnumFinFunctions.BondAI.GetHashCode().ToString(), "Accrued Interest (ai)");
            // Duration's long name is "Duration", while its help text below calls it modified
            // duration.
            HistoryStatements.Add(EnumFinFunctions.BondDur.GetHashCode().ToString(), "Duration (dur)");
            #endregion


            #region Description Definitions

            // Descriptions keys Cf by its numeric string, so Cf has a name key in the two label
            // tables and a numeric key here. The space after each "\n" starts the next line with
            // one blank.
            Descriptions.Add(EnumFinFunctions.Cf.GetHashCode().ToString(), "Cash Flows - Provide value and press [enter].\n cf0 being initial cashflow \nPress " + DOWNARROW + "/" + UPARROW + " arrow keys to navigate/add cashflows.");
            // "Settings only" marks values set with [enter] alone, with no [compt] computation.
            // PYr below carries the same note.
            Descriptions.Add(EnumFinFunctions.CYr.GetHashCode().ToString(), "Number Of Compounding Periods In a Year - Provide value and press [enter].\n Settings only.");
            Descriptions.Add(EnumFinFunctions.Eff.GetHashCode().ToString(), "Effective Interest Rate per Year - \n Provide value and press [enter]/[compt].");
            Descriptions.Add(EnumFinFunctions.Fv.GetHashCode().ToString(), "Future Value - Provide value and press [enter]/[compt].");
            // Irr, Mirr and Npv ask only for [compt]: they are results with no typed value.
            Descriptions.Add(EnumFinFunctions.Irr.GetHashCode().ToString(), "Internal Rate Of Return - \n Press [compt]. Compute only");
            // Rates are typed as percent numbers, so 9.2% is entered as 9.2, which is 100 times
            // the fraction 0.092.
            Descriptions.Add(EnumFinFunctions.IYr.GetHashCode().ToString(), "Interest Rate Per Year - Provide value and press [enter]/[compt].\n A percent interest rate such as 9.2% will be entered as 9.2");
            Descriptions.Add(EnumFinFunctions.Mirr.GetHashCode().ToString(), "Modified Internal Rate Of Return - \n Press [compt].Compute only");
            Descriptions.Add(EnumFinFunctions.N.GetHashCode().ToString(), "Number Of Periods - Provide value and press [enter]/[compt].");
            Descriptions.Add(EnumFinFunctions.Nom.GetHashCode().ToString(), "Nominal Interest Rate per Year - \n Provide value and press [enter]/[compt].");
            // The double space after "[compt]." is part of the literal and appears as-is in the
            // help text.
            Descriptions.Add(EnumFinFunctions.Npv.GetHashCode().ToString(), "Net Present Value - \nPress [compt].  Compute only");
            Descriptions.Add(EnumFinFunctions.Pmt.GetHashCode().ToString(), "Payment - Provide value and press [enter]/[compt].");
            Descriptions.Add(EnumFinFunctions.Pv.GetHashCode().ToString(), "Present Value - Provide value and press [enter]/[compt].");
            Descriptions.Add(EnumFinFunctions.PYr.GetHashCode().ToString(), "Number Of Payments Per Year - Provide value and press [enter].Settings only.");

            //Amortization
            Descriptions.Add(EnumFinFunctions.AmrtP.GetHashCode().ToString(), "Payment Period - Provide value and press [enter]/[compt].\n Press " + DOWNARROW + "/" + UPARROW + " arrow keys to navigate the amortization worksheet.");
            // After the period entry, the four amortization rows are compute only and show results
            // for the chosen period.
            Descriptions.Add(EnumFinFunctions.AmrtPay.GetHashCode().ToString(), "Payment - Compute only.");
            Descriptions.Add(EnumFinFunctions.AmrtInter.GetHashCode().ToString(), "Interest Paid - Compute only.");
            Descriptions.Add(EnumFinFunctions.AmrtPrin.GetHashCode().ToString(), "Principal Paid - Compute only.");
            Descriptions.Add(EnumFinFunctions.AmrtBal.GetHashCode().ToString(), "Balance - Compute only.");

            //Breakeven Analysis
            Descriptions.Add(EnumFinFunctions.BreakEvenVc.GetHashCode().ToString(), "Variable Cost Per Unit - Provide value and press [enter]/[compt].\n Press " + DOWNARROW + "/" + UPARROW + " arrow keys to navigate the breakeven analysis worksheet.");
            // The breakeven entries after variable cost omit the arrow hint, which appears only on
            // the group's first entry.
            Descriptions.Add(EnumFinFunctions.BreakEvenP.GetHashCode().ToString(), "Unit Price - Provide value and press [enter]/[compt].");
            Descriptions.Add(EnumFinFunctions.BreakEvenPft.GetHashCode().ToString(), "Total Profit - Provide value and press [enter]/[compt].");
            Descriptions.Add(EnumFinFunctions.BreakEvenQ.GetHashCode().ToString(), "Quantity - Provide value and press [enter]/[compt].");
            Descriptions.Add(EnumFinFunctions.BreakEvenFCost.GetHashCode().ToString(), "Fixed Cost - Provide value and press [enter]/[compt].");

            //Depreciation Analysis
            Descriptions.Add(EnumFinFunctions.DeprMethod.GetHashCode().ToString(), "Depreciation Methods - Press [enter] to navigate the available depreciation methods.\n" +
                "Press " + DOWNARROW + "/" + UPARROW + " arrow keys to navigate the depreciation worksheet.");
            // Each method entry repeats the [enter] hint of DeprMethod, so the help shown still
            // tells the user how to move on to the next method.
            Descriptions.Add(EnumDeprMethods.SL.GetHashCode().ToString(), "Straight-Line Method - Press [enter] to navigate the available depreciation methods.");
            Descriptions.Add(EnumDeprMethods.DB.GetHashCode().ToString(), "Double-Declining Method - Press [enter] to navigate the available depreciation methods.");
            Descriptions.Add(EnumDeprMethods.SYD.GetHashCode().ToString(), "Sum-Of-Years'-Digits Method - Press [enter] to navigate the available depreciation methods.");
            Descriptions.Add(EnumFinFunctions.DeprCost.GetHashCode().ToString(), "Cost Of Asset - Provide value and press [enter]/[compt].");
            Descriptions.Add(EnumFinFunctions.DeprSalvage.GetHashCode().ToString(), "Salvage Value Of Asset - Provide value and press [enter]/[compt].");
            Descriptions.Add(EnumFinFunctions.DeprLife.GetHashCode().ToString(), "Life Of Asset In Years - Provide value and press [enter]/[compt].");
            // The convention is a choice cycled with [enter], like the method, rather than a typed
            // number.
            Descriptions.Add(EnumFinFunctions.DeprConv.GetHashCode().ToString(), "Depreciation Convention- Press [enter] to navigate the available depreciation conventions.");
            Descriptions.Add(EnumFinFunctions.DeprMonth.GetHashCode().ToString(), "Start Month - Provide value and press [enter]/[compt].");
            // The two literals are joined with "+" into one message, which gives the same
            // dd.mm.yyyy date format the bond dates use.
            Descriptions.Add(EnumFinFunctions.DeprDateOfPurchase.GetHashCode().ToString(), "Date of Purchase - Provide value and press [enter]/[compt]." +
                "  Date format dd.mm.yyyy.");
            Descriptions.Add(EnumFinFunctions.DeprYearToCompute.GetHashCode().ToString(), "Year to compute - Provide value and press [enter]/[compt].");
            // These three result entries read "Compute only" and give no input hint.
            Descriptions.Add(EnumFinFunctions.Depr.GetHashCode().ToString(), "Depreciation For The Year - Compute only.");
            Descriptions.Add(EnumFinFunctions.DeprRBV.GetHashCode().ToString(), "Remaining Book Value At The End Of The Year - Compute only.");
            Descriptions.Add(EnumFinFunctions.DeprRDV.GetHashCode().ToString(), "Remaining Depreciable Value - Compute only.");

            //Compute Definitions
            Descriptions.Add(EnumFinFunctions.DataX.GetHashCode().ToString(), "Random variable X - Provide value and press [enter]/[compt].\n Press " + DOWNARROW + "/" + UPARROW + " arrow keys to navigate the data worksheet.");
            // Only DataX carries the arrow hint for the data worksheet. DataY and the statistics
            // omit it.
            Descriptions.Add(EnumFinFunctions.DataY.GetHashCode().ToString(), "Random variable Y - Provide value and press [enter]/[compt].");
            // The statistics below are all compute only, derived from the X and Y values entered
            // above.
            Descriptions.Add(EnumFinFunctions.DataXMean.GetHashCode().ToString(), "Average/Expected value of random variable X values - Compute only.");
            Descriptions.Add(EnumFinFunctions.DataYMean.GetHashCode().ToString(), "Average/Expected value of random variable Y - Compute only.");
            Descriptions.Add(EnumFinFunctions.DataXVar.GetHashCode().ToString(), "Variance of radom variable X  - Compute only.");
            Descriptions.Add(EnumFinFunctions.DataYVar.GetHashCode().ToString(), "Variance of radom variable Y  - Compute only.");
            Descriptions.Add(EnumFinFunctions.DataXStd.GetHashCode().ToString(), "Standard deviation of radom variable X - Compute only.");
            Descriptions.Add(EnumFinFunctions.DataYStd.GetHashCode().ToString(), "Standard deviation of radom variable Y - Compute only.");
            Descriptions.Add(EnumFinFunctions.DataCoXY.GetHashCode().ToString(), "Co-variance of random variable X & Y - Compute only.");

            //Bond Descriptions

            Descriptions.Add(EnumFinFunctions.BondSDT.GetHashCode().ToString(), "Settlement Date - Provide value and press [enter]/[compt].\n Press " + DOWNARROW + "/" + UPARROW + " arrow keys to navigate the bond worksheet.\n Date format dd.mm.yyyy.");
            // The coupon rate is entered in percent, so 7% is typed as 7, matching how i/yr is
            // entered.
            Descriptions.Add(EnumFinFunctions.BondCPN.GetHashCode().ToString(), "Annual Coupon Rate In Percent - Provide value and press [enter]/[compt].\n For example a coupon rate of 7% will be entered as 7.");
            Descriptions.Add(EnumFinFunctions.BondRDT.GetHashCode().ToString(), "Redemption Date - Provide value and press [enter]/[compt].\n Date format dd.mm.yyyy.");
            // The redemption value is a percentage of par, so a bond redeemed at par is entered as
            // 100.
            Descriptions.Add(EnumFinFunctions.BondRV.GetHashCode().ToString(), "Redemption Value (percentage of par value) - Provide value and press [enter]/[compt].");
            // Day-count and coupons per year are chosen by cycling with [enter], and each option
            // entry has its own help line.
            Descriptions.Add(EnumFinFunctions.BondPeriodType.GetHashCode().ToString(), "Day-Count Method - Press [enter] to navigate the available period types.");
            Descriptions.Add(EnumBondPeriod.ActualCountYear.GetHashCode().ToString(), "Actual/Actual Day-Count Method - Press [enter] to navigate the available period types.");
            Descriptions.Add(EnumBondPeriod.T360.GetHashCode().ToString(), "30/360 Day-Count Method - Press [enter] to navigate the available period types.");
            Descriptions.Add(EnumFinFunctions.BondCompoundType.GetHashCode().ToString(), "Coupons Per Year - Press [enter] to navigate the available compound types.");
            // Unlike the day-count options, the two coupon options use the typed-value hint
            // [enter]/[compt].
            Descriptions.Add(EnumBondCompunding.OneCoupon.GetHashCode().ToString(), "One Coupon Per Year - Provide value and press [enter]/[compt].");
            Descriptions.Add(EnumBondCompunding.SemiAnnual.GetHashCode().ToString(), "Two Coupons Per Year - Provide value and press [enter]/[compt].");
            // Yield is entered in percent as well, so 5% is typed as 5.
            Descriptions.Add(EnumFinFunctions.BondYield.GetHashCode().ToString(), "Yield To Redemption - Provide value and press [enter]/[compt].\n A percent rate such as 5% will be entered as 5.");
            // Price, accrued interest and duration end the bond worksheet as compute only results.
            Descriptions.Add(EnumFinFunctions.BondPri.GetHashCode().ToString(), "Price - Compute only.");
            Descriptions.Add(EnumFinFunctions.BondAI.GetHashCode().ToString(), "Accrued Interest - Compute only.");
            Descriptions.Add(EnumFinFunctions.BondDur.GetHashCode().ToString(), "Modified Duration - Compute only.");
            #endregion


        }
    }
}
