/*
 * Solves time-value-of-money problems on one mutable set of inputs: present and future value,
 * level payment, period count, rate, a list of uneven cash flows, and whether payments fall at the
 * start of each period. The public Calculate methods pick a solver from the inputs' shape: a
 * nonzero pmt means a level annuity (due or ordinary by beg), otherwise a nonempty cf means a
 * cash-flow series, otherwise a single lump sum; CalculatePMT always treats the problem as an
 * annuity. Each solver reads the fields and writes its result back into one of them, so inputs
 * must be set before the call. Rates for annuities and series come from a stepped search that
 * gives up after ten seconds with ExceptionTimeout, while most other results are closed forms.
 * Most solvers first call CheckNomEffGetIYr, which fills a zero iy from eff or nom.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using Activity = Android.App.Activity;
using System.Globalization;
namespace VelbeVel
{
    public class FinancialCalulation : System.ICloneable
    {
        /// <summary>
        /// Only Clone uses this here: when it is set, the clone gets a fresh Amortization built on
        /// the clone, with periodData carried over.
        /// </summary>
        public Amortization Amortize;


        #region classVariable
        public decimal PV
        {
            get { return pv; }
            set { pv = value; }
        }
        public decimal FV
        {
            get { return fv; }
            set { fv = value; }
        }
        public decimal NPV
        {
            get { return npv; }
            set { npv = value; }
        }
        public decimal IRR
        {
            // irr is held as a fraction and shown as a percentage: a solved irr of 0.1225 reads as
            // 12.25, and setting 12.25 stores 0.1225.
            get { return irr * 100.0M; }
            set { irr = value / 100.0M; }
        }
        public decimal MIRR
        {
            // Read-only; mirr changes only through the CalMIRR methods and is a fraction, so
            // 0.1225 reads as 12.25.
            get { return mirr * 100.0M; }
        }
        public decimal N
        {
            get { return n; }
            set { n = value; }
        }
        public decimal IY
        {
            // Every solver splits iy into cy compounding periods as iy / cy, so IY = 12 with CY =
            // 12 means 1% per compounding period.
            get { return iy * 100.0M; }
            set { iy = value / 100.00M; }
        }
        public int PY
        {
            // py and cy enter the annuity and series formulas only through the ratio cy / py,
            // which turns the per-compounding rate into a per-payment rate.
            get { return py; }
            set { py = value; }
        }
        public List<decimal> CF
        {
            // cf[0] is the flow at time zero and cf[i] the flow at the end of period i, or one
            // period earlier when BEG is set; the getter returns the live list, so changes made
            // through it affect this instance.
            get { return cf; }
            set { cf = value; }
        }
        public decimal PMT
        {
            get { return pmt; }
            set { pmt = value; }
        }
        public bool BEG
        {
            // Selects the annuity-due solvers (payments at the start of each period) over the
            // ordinary ones, and in the series solvers shifts every cf[i] with i of 1 or more one
            // period earlier.
            get { return beg; }
            set { beg = value; }
        }
        public int CY
        {
            get { return cy; }
            set { cy = value; }
        }
        public decimal NOM
        {
            // NOM and EFF are fractions behind percentage properties; CheckNomEffGetIYr falls back
            // on them only while iy is zero.
            get { return nom*100.0M; }
            set { nom = value/100.0M; }
        }
        public decimal EFF
        {
            get { return eff*100.0M; }
            set { eff = value/100.0M; }
        }


        /// <summary>
        /// Backing fields. Rates (irr, mirr, iy, nom, eff) hold fractions, and the solvers mostly
        /// read these fields directly, so the percentage scaling applies only at the property
        /// boundary.
        /// </summary>
        decimal pv = 0.0M;
        decimal fv = 0.0M;
        decimal npv = 0.0M;
        decimal irr = 0.0M;
        decimal mirr = 0.0M;
        decimal n = 0.0M;
        decimal iy = 0.0M;
        /// <summary>
        /// py and cy start at 1, so by default the per-payment rate (1 + iy/cy)^(cy/py) - 1 equals
        /// iy.
        /// </summary>
        int py = 1;
        /// <summary>
        /// Starts empty, so with pmt at zero most dispatchers fall through to the lump-sum solvers
        /// until flows are added.
        /// </summary>
        List<decimal> cf = new List<decimal>();
        decimal pmt = 0.0M;
        bool beg = false;
        int cy = 1;
        decimal nom = 0.0M;
        decimal eff = 0.0M;
        #endregion

        /// <summary>
        /// Copies inputs and results field by field, but cf is assigned by reference, so both
        /// objects share one list; mirr and Amortize are not copied, leaving mirr at 0 and Amortize
        /// null. Clone instead gives a copy with its own list.
        /// </summary>
        public FinancialCalulation(FinancialCalulation fc)
        {
            this.pv = fc.pv;
            this.fv = fc.fv;
            this.npv = fc.npv;
            this.irr = fc.irr;
            this.n = fc.n;
            this.iy = fc.iy;
            this.py = fc.py;
            this.cf = fc.cf;
            this.pmt = fc.pmt;
            this.beg = fc.beg;
            this.cy = fc.cy;
            this.nom = fc.nom;
            this.eff = fc.eff;
        }

        public FinancialCalulation()
        {

        }
        /// <summary>
        /// A nonzero pmt solves n from the annuity formula chosen by beg, a nonempty cf sets n to
        /// the number of flows, and otherwise n comes from the lump-sum growth from pv to fv.
        /// </summary>
        public void CalculateN()
        {
            // Check Cash Flow
            if (!Equals(this.pmt, 0.0M))
            {
                if (this.beg)
                {
                    CalculateN_AnnuityDue();
                }
                else
                {
                    CalculateN_AnnuityOrdinary();
                }
            }
            else if (this.cf.Count > 0)
            {
                // Both timings give the same count, cf.Count, which includes the time-zero flow
                // cf[0]; three flows set n to 3.
                if (this.beg)
                {
                    n = cf.Count;
                }
                else
                {
                    n = cf.Count;
                }
            }
            // Lumpsum
            else
            {
                CalN_LumpSum();
            }

        }

        /// <summary>
        /// Same three-way choice as CalculateN; the series branch sums only cf[1..] and leaves
        /// cf[0] out of pv.
        /// </summary>
        public void CalculatePV()
        {
            // Check Cash Flow
            if (!Equals(this.pmt, 0.0M))
            {
                if (this.beg)
                {
                    CalculatePV_AnnuityDue();
                }
                else
                {
                    CalculatePV_AnnuityOrdinary();
                }
            }
            else if (this.cf.Count > 0)
            {
                CalculatePV_FromCFSeriesOrdinary();
            }
            // Lumpsum
            else
            {
                CalPV_LumpSum();
            }
        }
        public void CalculateFV()
        {
            // Check Cash Flow
            if (!Equals(this.pmt, 0.0M))
            {
                if (this.beg)
                {
                    CalculateFV_AnnuityDue();
                }
                else
                {
                    CalculateFV_AnnuityOrdinary();
                }
            }
            else if (this.cf.Count > 0)
            {
                CalculateFV_FromCFSeriesOrdinary();
            }
            // Lumpsum
            else
            {
                CalFV_LumpSum();
            }
        }
        /// <summary>
        /// Writes iy; the annuity and series branches run the iterative search and may throw
        /// ExceptionTimeout, while the lump-sum branch solves directly.
        /// </summary>
        public void CalculateIYR()
        {
            // Check Cash Flow
            if (!Equals(this.pmt, 0.0M))
            {
                if (this.beg)
                {
                    CalculateIY_AnnuityDue();
                }
                else
                {
                    CalculateIY_AnnuityOrdinary();
                }
            }
            else if (this.cf.Count > 0)
            {
                CalculateIY_FromCFSeriesOrdinary();
            }
            // Lumpsum
            else
            {
                CalIYr_LumpSum();

            }
        }
        /// <summary>
        /// Only the annuity formulas apply: pmt is solved from pv, or from fv when pv is zero, with
        /// beg choosing due or ordinary timing.
        /// </summary>
        public void CalculatePMT()
        {
            if (this.beg)
            {
                CalculatePMT_AnnuityDue();
            }
            else
            {
                CalculatePMT_AnnuityOrdinary();
            }
            return;
        }
        /// <summary>
        /// Writes irr; the lump-sum branch is closed form, the others search and may throw
        /// ExceptionTimeout after ten seconds.
        /// </summary>
        public void CalculateIRR(Activity activity)
        {
            if (!Equals(this.pmt, 0.0M))
            {
                if (this.beg)
                {
                    CalIRR_FromAnnuityDue();
                }
                else
                {
                    CalIRR_FromAnnuityOrdinary();
                }
            }
            else if (this.cf.Count > 0)
            {
                CalIRR_FromCFSeriesOrdinary();
            }
            // Lumpsum
            else
            {
                CalIRR_LumpSum();
            }
        }
        /// <summary>
        /// Has no lump-sum branch: with pmt zero and cf empty, mirr keeps its previous value.
        /// </summary>
        public void CalculateMIRR()
        {
            if (!Equals(this.pmt, 0.0M))
            {
                if (this.beg)
                {
                    CalMIRR_FromAnnuityDue();
                }
                else
                {
                    CalMIRR_FromAnnuityOrdinary();
                }
            }
            else if (this.cf.Count > 0)
            {

                CalMIRR_FromCFSeriesOrdinary();
            }
        }
        /// <summary>
        /// Writes npv; each branch discounts at the fixed rate from iy after CheckNomEffGetIYr,
        /// with pv (or cf[0] for a series) counted undiscounted at time zero.
        /// </summary>
        public void CalculateNPV()
        {
            // Check Cash Flow
            if (!Equals(this.pmt, 0.0M))
            {
                if (this.beg)
                {
                    CalNPV_AnnuityDue();
                }
                else
                {
                    CalNPV_AnnuityOrdinary();
                }
            }
            else if (this.cf.Count > 0)
            {
                CalNPV_CFSeriesOrdinary();
            }
            // Lumpsum
            else
            {
                CalNPV_LumpSum();
            }
        }
        /// <summary>
        /// Discounts fv back n compounding periods at iy / cy each and flips the sign, so money in
        /// and money out carry opposite signs. Example: fv 1000, iy 0.10, cy 1, n 2 gives 1000 /
        /// 1.21 = 826.45, stored as pv = -826.45. Here n counts compounding periods, not payments.
        /// </summary>
        public void CalPV_LumpSum()
        {
            CheckNomEffGetIYr();
            pv = fv / Convert.ToDecimal(Math.Pow(Convert.ToDouble(1.0M + iy / this.cy), Convert.ToDouble(n)));
            pv*=-1.0M;
        }
        /// <summary>
        /// Grows pv forward n compounding periods and flips the sign. Example: pv -1000, iy 0.12,
        /// cy 12, n 24 gives 1000 × 1.01^24 = 1269.73 as fv.
        /// </summary>
        public void CalFV_LumpSum()
        {
            CheckNomEffGetIYr();
            fv = pv * Convert.ToDecimal(Math.Pow(Convert.ToDouble(1.0M + iy / this.cy), Convert.ToDouble(n)));
            fv *= -1.0M;
        }
        /// <summary>
        /// Takes absolute values so the sign convention does not matter, then n = ln(|fv|/|pv|) /
        /// ln(1 + iy/cy). Example: pv -1000, fv 1210, iy 0.10, cy 1 gives ln 1.21 / ln 1.1 = 2. A
        /// zero pv makes the decimal division throw DivideByZeroException.
        /// </summary>
        public void CalN_LumpSum()
        {
            CheckNomEffGetIYr();
            decimal pv_ = this.pv < 0.0M ? this.pv * -1.0M : this.pv;
            decimal fv_ = this.fv < 0.0M ? this.fv * -1.0M : this.fv;
            n = Convert.ToDecimal(Math.Log(Convert.ToDouble(fv_/pv_), Math.E) / Math.Log(1.0 + Convert.ToDouble(iy / cy),Math.E));
        }
        /// <summary>
        /// Inverts the lump-sum growth: the per-compounding rate is (|fv|/|pv|)^(1/n) - 1,
        /// multiplied by cy to give iy. Example: pv -1000, fv 1269.73, n 24, cy 12 gives 0.01 per
        /// period and iy 0.12. There is no CheckNomEffGetIYr call, since iy is the output.
        /// </summary>
        public void CalIYr_LumpSum()
        {
            decimal pv_ = this.pv < 0 ? this.pv * -1.0M : pv;
            decimal fv_ = fv < 0 ? fv * -1.0M : fv;
            iy = Convert.ToDecimal(Math.Pow(Convert.ToDouble(fv_ / pv_), 1.0 / Convert.ToDouble(n)) - 1.0);
            iy *= cy;
        }
        /// <summary>
        /// Same closed form as CalIYr_LumpSum, written to irr instead; pv -1000, fv 1210, n 2, cy 1
        /// gives irr 0.10, read as IRR 10.
        /// </summary>
        public void CalIRR_LumpSum()
        {
            decimal pv_ = this.pv < 0 ? this.pv * -1.0M : pv;
            decimal fv_ = fv < 0 ? fv * -1.0M : fv;
            irr = Convert.ToDecimal(Math.Pow(Convert.ToDouble(fv_ / pv_), 1.0 / Convert.ToDouble(n)) - 1.0);
            irr *= cy;
        }
        /// <summary>
        /// Adds pv at time zero to fv discounted n compounding periods. Example: pv -1000, fv 1210,
        /// iy 0.10, cy 1, n 2 gives -1000 + 1000 = 0.
        /// </summary>
        public void CalNPV_LumpSum()
        {
            CheckNomEffGetIYr();
            npv = pv + Convert.ToDecimal(Convert.ToDouble(fv) / Math.Pow((1.0 + Convert.ToDouble(iy / cy)), Convert.ToDouble(n)));
        }
        /// <summary>
        /// Present value of n level payments at the end of each period, with the sign flipped.
        /// </summary>
        public void CalculatePV_AnnuityOrdinary()
        {
            //Find Interset Rate Per Payment Years
            CheckNomEffGetIYr();
            // IR is the rate per payment period: the per-compounding rate iy / cy compounded cy /
            // py times. Example: iy 0.12, cy 12, py 1 gives 1.01^12 - 1 = 0.126825; iy 0.12, cy 1,
            // py 12 gives about 0.009489. In the annuity solvers n therefore counts payments.
            decimal IR = Convert.ToDecimal(Math.Pow(Convert.ToDouble(1.0M + iy / cy), Convert.ToDouble(cy) / Convert.ToDouble(py)) - 1.0);
            // Example: pmt 100, IR 0.10, n 2 gives 100 × (1 - 1/1.21) / 0.1 = 173.55, stored as pv
            // = -173.55. A zero IR makes the double quotient 0/0 = NaN, and converting NaN to
            // decimal throws.
            pv = pmt * Convert.ToDecimal((1.0 - Math.Pow(Convert.ToDouble(1.0M + IR), Convert.ToDouble(n * -1.0M))) / Convert.ToDouble(IR));
            pv *= -1.0M;
        }
        public void CalculateFV_AnnuityOrdinary()
        {
            //Find Interset Rate Per Payment Years
            CheckNomEffGetIYr();
            decimal IR = Convert.ToDecimal(Math.Pow(Convert.ToDouble(1.0M + iy / cy), Convert.ToDouble(cy) / Convert.ToDouble(py)) - 1.0);
            // Future value of end-of-period payments, sign flipped. Example: pmt 100, IR 0.10, n 2
            // gives 100 × (1.21 - 1) / 0.1 = 210, stored as fv = -210.
            fv = pmt * Convert.ToDecimal((Math.Pow(Convert.ToDouble(1.0M + IR), Convert.ToDouble(n)) - 1.0) / Convert.ToDouble(IR));
            fv *= -1.0M;
        }
        /// <summary>
        /// Solves the level payment from pv when pv is nonzero, otherwise from fv; fv plays no part
        /// whenever pv is set.
        /// </summary>
        public void CalculatePMT_AnnuityOrdinary()
        {
            //Find Interset Rate Per Payment Years
            CheckNomEffGetIYr();
            decimal interestRate = Convert.ToDecimal(Math.Pow(Convert.ToDouble(1.0M + iy / cy), Convert.ToDouble(cy) / Convert.ToDouble(py)) - 1.0);
            // Example on the fv side: fv 210, rate 0.10, n 2 gives 210 × 0.1 / 0.21 = 100, stored
            // as pmt = -100. A zero rate makes the denominator 0 and the decimal division throws
            // DivideByZeroException.
            if (Equals(pv, 0.0M))
            {
                // FV 
                pmt = fv * interestRate / Convert.ToDecimal(Math.Pow(1.0 + Convert.ToDouble(interestRate), Convert.ToDouble(n)) - 1.0);
                pmt *= -1.0M;
            }
            else
            {
                // PV
                pmt = pv * interestRate / Convert.ToDecimal(1.0 - Math.Pow(1.0 + Convert.ToDouble(interestRate), Convert.ToDouble(-1.0M * n)));
                // Example on the pv side: pv 1000, rate 0.10, n 2 gives 100 / 0.173554 = 576.19,
                // stored as pmt = -576.19.
                pmt *= -1.0M;
            }
        }
        /// <summary>
        /// Solves the number of end-of-period payments from pv, or from fv when pv is zero, using
        /// absolute values so signs do not matter. Example on the fv side: fv 210, pmt -100, IR
        /// 0.10 gives ln(0.1 × 210 / 100 + 1) / ln 1.1 = ln 1.21 / ln 1.1 = 2.
        /// </summary>
        public void CalculateN_AnnuityOrdinary()
        {
            try
            {
                CheckNomEffGetIYr();
                decimal IR = Convert.ToDecimal(Math.Pow(1 + Convert.ToDouble(iy / cy), Convert.ToDouble(cy) / Convert.ToDouble(py)) - 1);
                decimal pmt_ = pmt < 0 ? pmt * -1.0M : pmt;
                decimal pv_ = pv < 0 ? pv * -1.0M : pv;
                decimal fv_ = fv < 0 ? fv * -1.0M : fv;
                // Example on the pv side: pv 1000, pmt 576.19, IR 0.10 gives 1 - 0.1 × 1000 /
                // 576.19 = 0.82645, whose log -0.19062 divided by ln 1.1 = 0.09531 is -2. Once IR
                // × |pv| / |pmt| reaches 1 the log argument is no longer positive and the
                // computation fails.
                if (!Equals(pv, 0.0M))
                {
                    // PV
                    n = Convert.ToDecimal(Math.Log(1.0 - Convert.ToDouble(IR * pv_ / pmt_), Math.E) / Math.Log(Convert.ToDouble(1.0M + IR),Math.E));
                    // The log ratio is negative for a pv problem, so the sign is flipped to give a
                    // positive count.
                    n *= -1.0M;
                }
                else
                {
                    // FV
                    n = Convert.ToDecimal(Math.Log(Convert.ToDouble(IR * fv_ / pmt_ + 1), Math.E) / Math.Log(Convert.ToDouble(1 + IR), Math.E));
                }
            }
            catch (Exception)
            {
                // Any exception inside, such as a log of a non-positive argument becoming NaN or
                // infinity that decimal conversion rejects, or a zero pmt, is reported as
                // ExceptionInfinity.
                throw new ExceptionInfinity("infinity");
            }

        }
        /// <summary>
        /// Finds iy by trial: starting at IR = 0.10, it values the payments at IR, compares that
        /// with |pv| (or with |fv| when pv is zero) rounded to cents, and nudges IR up or down
        /// until they match. IR plays the role of iy, divided by cy and compounded cy / py times,
        /// so it is stored unchanged. Step sizes come from GetInterestIncrement and
        /// GetInterestDecrement, with forward recording the last direction.
        /// </summary>
        public void CalculateIY_AnnuityOrdinary()
        {

            // Set TimeOut
            System.Diagnostics.Stopwatch sw = new Stopwatch();
            sw.Start();

            decimal CAL_INFLOW = 0;
            decimal IR = 0.1M;
            decimal increment;

            decimal pmt_ = pmt < 0 ? pmt * -1.0M : pmt;
            decimal pv_ = pv < 0 ? pv * -1.0M : pv;
            decimal fv_ = fv < 0 ? fv * -1.0M : fv;
            bool forward = true;
            if (!Equals(pv, 0.0M))
            {
                do
                {
                    CAL_INFLOW = 0;
                    // The loop covers each whole period up to n, so n = 2.5 sums i = 1 and 2; each
                    // payment is discounted i payment periods.
                    for (int i = 1; i <= n; i++)
                    {
                        CAL_INFLOW += pmt_ / Convert.ToDecimal(Math.Pow(1 + (Math.Pow(1.0 + Convert.ToDouble(IR) / Convert.ToDouble(cy), Convert.ToDouble(cy) / Convert.ToDouble(py)) - 1), i));
                    }
                    // Payments worth more than |pv| mean the rate is too low, so IR rises; worth
                    // less means IR falls. Math.Round on decimal rounds half to even at the cent.
                    if (Math.Round(CAL_INFLOW, 2) > Math.Round(pv_, 2))
                    {
                        increment = GetInterestIncrement(IR, forward);
                        IR += increment;
                        forward = true;
                    }
                    else if (Math.Round(CAL_INFLOW, 2) < Math.Round(pv_, 2))
                    {
                        increment = GetInterestDecrement(IR, forward);
                        IR -= increment;
                        forward = false;
                    }
                    // After ten seconds without an exact cent match the search stops with
                    // ExceptionTimeout, leaving iy unchanged.
                    if (sw.ElapsedMilliseconds > 10 * 1000)
                    {
                        sw.Stop();
                        throw new ExceptionTimeout("operation timeout");
                    }
                } while (!(Math.Round(CAL_INFLOW, 2) == Math.Round(pv_, 2)));
            }
            else
            {
                do
                {
                    CAL_INFLOW = 0;
                    for (int i = 1; i <= n; i++)
                    {
                        // On the future-value side each payment is compounded n - i periods, so
                        // the last earns nothing; a total below |fv| means the rate is too low.
                        CAL_INFLOW += pmt_ * Convert.ToDecimal(Math.Pow(1 + (Math.Pow(1.0 + Convert.ToDouble(IR) / Convert.ToDouble(cy), Convert.ToDouble(cy) / Convert.ToDouble(py)) - 1), Convert.ToDouble(n - i)));
                    }
                    if (Math.Round(CAL_INFLOW, 2) < Math.Round(fv_, 2))
                    {
                        increment = GetInterestIncrement(IR, forward);
                        IR += increment;
                        forward = true;
                    }
                    else if (Math.Round(CAL_INFLOW, 2) > Math.Round(fv_, 2))
                    {
                        increment = GetInterestDecrement(IR, forward);
                        IR -= increment;
                        forward = false;
                    }
                    if (sw.ElapsedMilliseconds > 10 * 1000)
                    {
                        sw.Stop();
                        throw new ExceptionTimeout("operation timeout");
                    }
                } while (!(Math.Round(CAL_INFLOW, 2) == Math.Round(fv_, 2)));
            }

            iy = IR;
        }
        /// <summary>
        /// Searches, from IR = 0.10, for the rate at which pv at time zero, the payments at periods
        /// 1 to n and fv at period n sum to zero at the cent. Signs are kept as given, so if every
        /// amount has the same sign no rate can bring the sum to zero and the search runs until
        /// ExceptionTimeout.
        /// </summary>
        public void CalIRR_FromAnnuityOrdinary()
        {
            // Set TimeOut
            System.Diagnostics.Stopwatch sw = new Stopwatch();
            sw.Start();

            decimal TOTAL_INFLOW = 0.0M;
            decimal IR = 0.1M;
            decimal increment;
            bool forward = true;

            do
            {

                TOTAL_INFLOW = 0.0M;
                for (int i = 1; i <= n; i++)
                {
                    // pv is added once, undiscounted, on the first pass, which places it at time
                    // zero.
                    if (pv != 0.0M && i == 1)
                    {
                        TOTAL_INFLOW += pv;
                    }
                    // Every period but the last adds the payment discounted i periods; the last
                    // period adds pmt together with any fv, so both share one discount factor.
                    if (i != n)
                        TOTAL_INFLOW += pmt / Convert.ToDecimal(Math.Pow(1 + (Math.Pow(Convert.ToDouble(1.0M + IR / cy), Convert.ToDouble(cy) / Convert.ToDouble(py)) - 1), i));
                    if (fv != 0.0M && i == n)
                        TOTAL_INFLOW += (fv + pmt) / Convert.ToDecimal(Math.Pow(1 + (Math.Pow(Convert.ToDouble(1.0M + IR / cy), Convert.ToDouble(cy) / Convert.ToDouble(py)) - 1), i));
                    else if (fv == 0.0M && i == n)
                        TOTAL_INFLOW += pmt / Convert.ToDecimal(Math.Pow(1 + (Math.Pow(Convert.ToDouble(1.0M + IR / cy), Convert.ToDouble(cy) / Convert.ToDouble(py)) - 1), i));
                }

                // Which way IR moves depends on the sign of pmt: with negative payments a positive
                // total lowers IR, with zero or positive payments a positive total raises it.
                if (pmt < 0.0M)
                {
                    if (Math.Round(TOTAL_INFLOW, 2) > 0.00M)
                    {
                        increment = GetInterestDecrement(IR, forward);
                        IR -= increment;
                        forward = false;
                    }
                    else if (Math.Round(TOTAL_INFLOW, 2) < 0.00M)
                    {
                        increment = GetInterestIncrement(IR, forward);
                        IR += increment;
                        forward = true;
                    }
                }
                else
                {
                    if (Math.Round(TOTAL_INFLOW, 2) > 0.00M)
                    {
                        increment = GetInterestIncrement(IR, forward);
                        IR += increment;
                        forward = true;
                    }
                    else if (Math.Round(TOTAL_INFLOW, 2) < 0.00M)
                    {
                        increment = GetInterestDecrement(IR, forward);
                        IR -= increment;
                        forward = false;
                    }
                }
                if (sw.ElapsedMilliseconds > 10 * 1000)
                {
                    sw.Stop();
                    throw new ExceptionTimeout("operation timeout");
                }
            }
            // Stops only when the total rounds to 0.00. With n below 1 no period runs, the total
            // is 0 on the first pass, and irr is left at the 0.10 start.
            while (!(
                Math.Round(TOTAL_INFLOW, 2) == 0.00M
                ));

            irr = IR;
        }
        /// <summary>
        /// Modified IRR at the rate from iy: negative amounts are discounted to time zero, positive
        /// ones compounded to period n, and the result is (inflows / -outflows)^(1/n) - 1.
        /// </summary>
        public void CalMIRR_FromAnnuityOrdinary()
        {
            CheckNomEffGetIYr();

            decimal totalOutflow = 0.0M;
            decimal totalInflow = 0.0M;

            for (int i = 1; i <= n; i++)
            {
                // pv, at time zero, is either the opening outflow or an inflow compounded over all
                // n periods; plain assignment works because both totals are still zero on the
                // first pass.
                if (pv != 0.0M && i == 1)
                    if (pv < 0.0M)
                        totalOutflow = pv;
                    else
                        totalInflow = pv * Convert.ToDecimal(Math.Pow(1 + (Math.Pow(Convert.ToDouble(1.0M + iy / cy), Convert.ToDouble(cy) / Convert.ToDouble(py)) - 1), Convert.ToDouble(n)));
                // A negative pmt is discounted i periods; a zero or positive one is compounded n -
                // i periods, so the last payment counts at face value.
                if (pmt < 0.0M)
                    totalOutflow += pmt / Convert.ToDecimal(Math.Pow(1 + (Math.Pow(Convert.ToDouble(1.0M + iy / cy), Convert.ToDouble(cy) / Convert.ToDouble(py)) - 1), i));
                else
                    totalInflow += pmt * Convert.ToDecimal(Math.Pow(1 + (Math.Pow(Convert.ToDouble(1.0M + iy / cy), Convert.ToDouble(cy) / Convert.ToDouble(py)) - 1), Convert.ToDouble(n - i)));
                // FV falls at period n, so it is added to its side, discounted n periods as an
                // outflow or as it is as an inflow.
                if (fv != 0.0M && i == n)
                    if (fv < 0.0M)
                        totalOutflow += fv / Convert.ToDecimal(Math.Pow(1 + (Math.Pow(Convert.ToDouble(1.0M + iy / cy), Convert.ToDouble(cy) / Convert.ToDouble(py)) - 1), i));
                    else
                        totalInflow += fv * Convert.ToDecimal(Math.Pow(1 + (Math.Pow(Convert.ToDouble(1.0M + iy / cy), Convert.ToDouble(cy) / Convert.ToDouble(py)) - 1), Convert.ToDouble(n - i)));
            }

            // Example: pv -1000, pmt 600, n 2, rate 0.10: outflow -1000, inflow 600 × 1.1 + 600 =
            // 1260, ratio 1.26, square root 1.12250, so mirr is 0.1225 and MIRR reads 12.25. With
            // no negative amounts totalOutflow stays 0 and the decimal division throws
            // DivideByZeroException.
            decimal result = totalInflow / (-1.0M * totalOutflow);
            result = Convert.ToDecimal(Math.Pow(Convert.ToDouble(result), Convert.ToDouble(1.0M / n)) - 1.0);
            mirr = result;
        }
        /// <summary>
        /// Same sum as CalIRR_FromAnnuityOrdinary, taken at the fixed rate from iy. Example: pv
        /// -1000, pmt 600, fv 0, n 2, rate 0.10 gives -1000 + 545.45 + 495.87 = 41.32.
        /// </summary>
        public void CalNPV_AnnuityOrdinary()
        {

            CheckNomEffGetIYr();
            decimal CAL_INFLOW = 0;

            for (int i = 1; i <= n; i++)
            {
                if (pv != 0.0M && i == 1)
                    CAL_INFLOW += pv;
                if (i != n)
                    CAL_INFLOW += pmt / Convert.ToDecimal(Math.Pow(1 + (Math.Pow(Convert.ToDouble(1.0M + iy / cy), Convert.ToDouble(cy) / Convert.ToDouble(py)) - 1), i));
                if (fv != 0.0M && i == n)
                    CAL_INFLOW += (fv + pmt) / Convert.ToDecimal(Math.Pow(1 + (Math.Pow(Convert.ToDouble(1.0M + iy / cy), Convert.ToDouble(cy) / Convert.ToDouble(py)) - 1), i));
                else if (fv == 0.0M && i == n)
                    CAL_INFLOW += pmt / Convert.ToDecimal(Math.Pow(1 + (Math.Pow(Convert.ToDouble(1.0M + iy / cy), Convert.ToDouble(cy) / Convert.ToDouble(py)) - 1), i));
            }

            npv = CAL_INFLOW;
        }
        /// <summary>
        /// The ordinary-annuity value times (1 + IR), because each payment arrives one period
        /// earlier.
        /// </summary>
        public void CalculatePV_AnnuityDue()
        {
            //Find Interset Rate Per Payment Years
            CheckNomEffGetIYr();
            decimal IR = Convert.ToDecimal(Math.Pow(Convert.ToDouble(1.0M + iy / cy), Convert.ToDouble(cy) / Convert.ToDouble(py)) - 1.0);
            // Example: pmt 100, IR 0.10, n 2 gives 100 + 100 / 1.1 = 190.91, stored as pv =
            // -190.91.
            pv = pmt * Convert.ToDecimal(((1.0 - Math.Pow(Convert.ToDouble(1.0M + IR), Convert.ToDouble(-n))) / Convert.ToDouble(IR) * Convert.ToDouble(1.0M + IR)));
            pv*=-1.0M;
        }
        public void CalculateFV_AnnuityDue()
        {
            //Find Interset Rate Per Payment Years
            CheckNomEffGetIYr();
            decimal IR = Convert.ToDecimal(Math.Pow(Convert.ToDouble(1.0M + iy / cy), Convert.ToDouble(cy) / Convert.ToDouble(py)) - 1.0);
            // Example: pmt 100, IR 0.10, n 2 gives 100 × 1.21 + 100 × 1.1 = 231, stored as fv =
            // -231.
            fv = pmt * Convert.ToDecimal(((Math.Pow(Convert.ToDouble(1.0M + IR), Convert.ToDouble(n)) - 1.0) / Convert.ToDouble(IR) * Convert.ToDouble(1.0M + IR)));
            fv*=-1.0M;
        }
        /// <summary>
        /// The ordinary-annuity payment divided by (1 + IR); pv is used when nonzero, otherwise fv.
        /// </summary>
        public void CalculatePMT_AnnuityDue()
        {
            //Find Interset Rate Per Payment Years
            CheckNomEffGetIYr();
            decimal interestRate = Convert.ToDecimal(Math.Pow(Convert.ToDouble(1.0M + iy / cy), Convert.ToDouble(cy) / Convert.ToDouble(py)) - 1.0);

            // Example: fv 231, rate 0.10, n 2 gives 23.1 / (0.21 × 1.1) = 100, stored as pmt =
            // -100; pv 1000 instead gives 576.19 / 1.1 = 523.81, stored as pmt = -523.81.
            if (Equals(pv, 0.0M))
            {
                // FV
                pmt = fv * interestRate / Convert.ToDecimal((Math.Pow(1.0 + Convert.ToDouble(interestRate), Convert.ToDouble(n)) - 1.0) * Convert.ToDouble(1.0M + interestRate));
                pmt *= -1.0M;
            }
            else
            {
                // PV
                pmt = pv * interestRate / Convert.ToDecimal((1.0 - Math.Pow(1.0 + Convert.ToDouble(interestRate), Convert.ToDouble(-1.0M * n))) * Convert.ToDouble(1.0M + interestRate));
                pmt *= -1.0M;
            }
        }
        /// <summary>
        /// Same as the ordinary case with |pmt| grown by (1 + IR), since each payment comes a
        /// period earlier; failures are rethrown as ExceptionInfinity. Example: fv 231, pmt 100, IR
        /// 0.10 gives ln(23.1 / 110 + 1) / ln 1.1 = ln 1.21 / ln 1.1 = 2.
        /// </summary>
        public void CalculateN_AnnuityDue()
        {
            try
            {
                CheckNomEffGetIYr();
                decimal IR = Convert.ToDecimal(Math.Pow(Convert.ToDouble(1.0M + iy / cy), Convert.ToDouble(cy) / Convert.ToDouble(py)) - 1.0);
                decimal pmt_ = pmt < 0 ? pmt * -1.0M : pmt;
                decimal pv_ = pv < 0 ? pv * -1.0M : pv;
                decimal fv_ = fv < 0 ? fv * -1.0M : fv;
                // The fv branch is taken when pv is zero, the same split as the ordinary case with
                // the test written the other way round.
                if (Equals(pv, 0.0M))
                {
                    // FV
                    n = Convert.ToDecimal(Math.Log(Convert.ToDouble(IR * fv_ / (pmt_ * (1.0M + IR)) + 1.0M), Math.E) / Math.Log(Convert.ToDouble(1.0M + IR), Math.E));
                }
                else
                {
                    // PV
                    n = Convert.ToDecimal(Math.Log(Convert.ToDouble(1.0M - IR * pv_ / (pmt_ * (1.0M + IR))), Math.E) / Math.Log(Convert.ToDouble(1.0M + IR), Math.E));
                    // Example: pv 1000, pmt 523.81, IR 0.10: 0.1 × 1000 / 576.19 = 0.17355, and
                    // ln(0.82645) / ln 1.1 = -2, flipped here to 2.
                    n *= -1.0M;
                }
            }
            catch (Exception)
            {
                throw new ExceptionInfinity("infinity");
            }
        }
        /// <summary>
        /// Same trial search as CalculateIY_AnnuityOrdinary, with start-of-period timing; it may
        /// throw ExceptionTimeout after ten seconds.
        /// </summary>
        public void CalculateIY_AnnuityDue()
        {
            System.Diagnostics.Stopwatch sw = new Stopwatch();
            sw.Start();

            decimal CAL_INFLOW = 0;
            decimal IR = 0.1M;
            decimal increment;

            decimal pmt_ = pmt < 0 ? pmt * -1.0M : pmt;
            decimal pv_ = pv < 0 ? pv * -1.0M : pv;
            decimal fv_ = fv < 0 ? fv * -1.0M : fv;
            bool forward = true;
            if (!Equals(pv, 0.0M))
            {
                do
                {
                    CAL_INFLOW = 0;
                    for (int i = 1; i <= n; i++)
                    {
                        // Exponent n - i runs from n - 1 down to 0, which discounts payments made
                        // at times 0 to n - 1. Example: pmt 100, n 2, rate 0.10 sums 100 / 1.1 +
                        // 100 = 190.91.
                        CAL_INFLOW += pmt_ / Convert.ToDecimal(Math.Pow(1 + (Math.Pow(Convert.ToDouble(1.0M + IR / cy), Convert.ToDouble(cy) / Convert.ToDouble(py)) - 1), Convert.ToDouble(n - i)));
                    }
                    if (Math.Round(CAL_INFLOW, 2) > Math.Round(pv_, 2))
                    {
                        increment = GetInterestIncrement(IR, forward);
                        IR += increment;
                        forward = true;
                    }
                    else if (Math.Round(CAL_INFLOW, 2) < Math.Round(pv_, 2))
                    {
                        increment = GetInterestDecrement(IR, forward);
                        IR -= increment;
                        forward = false;
                    }
                    if (sw.ElapsedMilliseconds > 10 * 1000)
                    {
                        sw.Stop();
                        throw new ExceptionTimeout("operation timeout");
                    }
                } while (!(Math.Round(CAL_INFLOW, 2) == Math.Round(pv_, 2)));
            }
            else
            {
                do
                {
                    CAL_INFLOW = 0;
                    for (int i = 1; i <= n; i++)
                    {
                        // Each payment compounds for i = 1 to n periods; pmt 100, n 2, rate 0.10
                        // gives 110 + 121 = 231.
                        CAL_INFLOW += pmt_ * Convert.ToDecimal(Math.Pow(1 + (Math.Pow(Convert.ToDouble(1.0M + IR / cy), Convert.ToDouble(cy) / Convert.ToDouble(py)) - 1), i));
                    }
                    if (Math.Round(CAL_INFLOW, 2) < Math.Round(fv_, 2))
                    {
                        increment = GetInterestIncrement(IR, forward);
                        IR += increment;
                        forward = true;
                    }
                    else if (Math.Round(CAL_INFLOW, 2) > Math.Round(fv_, 2))
                    {
                        increment = GetInterestDecrement(IR, forward);
                        IR -= increment;
                        forward = false;
                    }
                    if (sw.ElapsedMilliseconds > 10 * 1000)
                    {
                        sw.Stop();
                        throw new ExceptionTimeout("operation timeout");
                    }
                } while (!(Math.Round(CAL_INFLOW, 2) == Math.Round(fv_, 2)));
            }

            iy = IR;
        }
        /// <summary>
        /// Rate search for start-of-period payments: pv and the first payment sit at time zero,
        /// payments at times 0 to n - 1 and fv at period n. The direction rules, ten-second limit
        /// and 0.10 start match CalIRR_FromAnnuityOrdinary.
        /// </summary>
        public void CalIRR_FromAnnuityDue()
        {
            // Set TimeOut
            System.Diagnostics.Stopwatch sw = new Stopwatch();
            sw.Start();

            decimal TOTAL_INFLOW = 0.0M;
            decimal IR = 0.1M;
            decimal increment;
            bool forward = true;

            do
            {

                TOTAL_INFLOW = 0.0M;
                for (int i = 0; i <= n - 1.0M; i++)
                {
                    if (pv != 0.0M && i == 0)
                    {
                        TOTAL_INFLOW += pv;
                    }
                    if (i != n - 1.0M)
                        TOTAL_INFLOW += pmt / Convert.ToDecimal(Math.Pow(1 + (Math.Pow(Convert.ToDouble(1.0M + IR / cy), Convert.ToDouble(cy) / Convert.ToDouble(py)) - 1), i));
                    // On the last payment fv is discounted one period further than pmt, i + 1 = n,
                    // which puts it at the end of the term.
                    if (fv != 0.0M && i == n - 1)
                        TOTAL_INFLOW += pmt / Convert.ToDecimal(Math.Pow(1 + (Math.Pow(Convert.ToDouble(1.0M + IR / cy), Convert.ToDouble(cy) / Convert.ToDouble(py)) - 1), i)) + fv / Convert.ToDecimal(Math.Pow(1 + (Math.Pow(Convert.ToDouble(1.0M + IR / cy), Convert.ToDouble(cy) / Convert.ToDouble(py)) - 1), i + 1));
                    else if (fv == 0.0M && i == n - 1)
                        TOTAL_INFLOW += pmt / Convert.ToDecimal(Math.Pow(1 + (Math.Pow(Convert.ToDouble(1.0M + IR / cy), Convert.ToDouble(cy) / Convert.ToDouble(py)) - 1), i));
                }

                if (pmt < 0.0M)
                {
                    if (Math.Round(TOTAL_INFLOW, 2) > 0.00M)
                    {
                        increment = GetInterestDecrement(IR, forward);
                        IR -= increment;
                        forward = false;
                    }
                    else if (Math.Round(TOTAL_INFLOW, 2) < 0.00M)
                    {
                        increment = GetInterestIncrement(IR, forward);
                        IR += increment;
                        forward = true;
                    }
                }
                else
                {
                    if (Math.Round(TOTAL_INFLOW, 2) > 0.00M)
                    {
                        increment = GetInterestIncrement(IR, forward);
                        IR += increment;
                        forward = true;
                    }
                    else if (Math.Round(TOTAL_INFLOW, 2) < 0.00M)
                    {
                        increment = GetInterestDecrement(IR, forward);
                        IR -= increment;
                        forward = false;
                    }
                }
                if (sw.ElapsedMilliseconds > 10 * 1000)
                {
                    sw.Stop();
                    throw new ExceptionTimeout("operation timeout");
                }
            }
            while (!(
                Math.Round(TOTAL_INFLOW, 2) == 0.00M
                ));

            irr = IR;
        }
        /// <summary>
        /// Modified IRR with payments at times 0 to n - 1: negative payments are discounted i
        /// periods, positive ones compounded n - i periods so each inflow grows to period n.
        /// </summary>
        public void CalMIRR_FromAnnuityDue()
        {
            CheckNomEffGetIYr();

            decimal totalOutflow = 0.0M;
            decimal totalInflow = 0.0M;

            for (int i = 0; i <= n - 1.0M; i++)
            {
                // PV sits at time zero with the first payment, so it enters on the first pass.
                if (pv != 0.0M && i == 0)
                    if (pv < 0.0M)
                        totalOutflow = pv;
                    else
                        totalInflow = pv * Convert.ToDecimal(Math.Pow(1 + (Math.Pow(Convert.ToDouble(1.0M + iy / cy), Convert.ToDouble(cy) / Convert.ToDouble(py)) - 1), Convert.ToDouble(n)));
                if (pmt < 0.0M)
                    totalOutflow += pmt / Convert.ToDecimal(Math.Pow(1 + (Math.Pow(Convert.ToDouble(1.0M + iy / cy), Convert.ToDouble(cy) / Convert.ToDouble(py)) - 1), i));
                else
                    totalInflow += pmt * Convert.ToDecimal(Math.Pow(1 + (Math.Pow(Convert.ToDouble(1.0M + iy / cy), Convert.ToDouble(cy) / Convert.ToDouble(py)) - 1), Convert.ToDouble(n - i)));
                // FV falls at period n, one period after the last payment.
                if (fv != 0.0M && i == n - 1)
                    if (fv < 0.0M)
                        totalOutflow += fv / Convert.ToDecimal(Math.Pow(1 + (Math.Pow(Convert.ToDouble(1.0M + iy / cy), Convert.ToDouble(cy) / Convert.ToDouble(py)) - 1), i + 1));
                    else
                        totalInflow += fv;
            }

            // Example: pv -1000, pmt 600, n 2, rate 0.10: outflow -1000, inflow 600 × 1.21 + 600 ×
            // 1.1 = 1386, and the square root of 1.386 is 1.17729, so mirr is about 0.1773. An
            // all-positive set leaves totalOutflow at 0 and the division throws.
            decimal result = totalInflow / (-1.0M * totalOutflow);
            // Payments, PV and FV span n periods, as in the ordinary annuity.
            result = Convert.ToDecimal(Math.Pow(Convert.ToDouble(result), Convert.ToDouble(1.0M / n)) - 1.0);
            mirr = result;
        }
        /// <summary>
        /// Fixed-rate counterpart of CalIRR_FromAnnuityDue. Example: pv -1000, pmt 600, fv 0, n 2,
        /// rate 0.10 gives -1000 + 600 + 545.45 = 145.45.
        /// </summary>
        public void CalNPV_AnnuityDue()
        {

            CheckNomEffGetIYr();
            decimal CAL_INFLOW = 0;

            for (int i = 0; i <= n - 1; i++)
            {
                if (pv != 0.0M && i == 0)
                    CAL_INFLOW += pv;
                if (i != n - 1)
                    CAL_INFLOW += pmt / Convert.ToDecimal(Math.Pow(1 + (Math.Pow(Convert.ToDouble(1.0M + iy / cy), Convert.ToDouble(cy) / Convert.ToDouble(py)) - 1), i));
                if (fv != 0.0M && i == n - 1)
                    CAL_INFLOW += pmt / Convert.ToDecimal(Math.Pow(1 + (Math.Pow(Convert.ToDouble(1.0M + iy / cy), Convert.ToDouble(cy) / Convert.ToDouble(py)) - 1), i)) + fv / Convert.ToDecimal(Math.Pow(1 + (Math.Pow(Convert.ToDouble(1.0M + iy / cy), Convert.ToDouble(cy) / Convert.ToDouble(py)) - 1), i + 1));
                else if (fv == 0.0M && i == n - 1)
                    CAL_INFLOW += pmt / Convert.ToDecimal(Math.Pow(1 + (Math.Pow(Convert.ToDouble(1.0M + iy / cy), Convert.ToDouble(cy) / Convert.ToDouble(py)) - 1), i));
            }

            npv = CAL_INFLOW;
        }
        /// <summary>
        /// Discounts cf[1..] to time zero and stores the sum in pv; cf[0] is left out, and the sign
        /// is kept rather than flipped as in the annuity solvers.
        /// </summary>
        public void CalculatePV_FromCFSeriesOrdinary()
        {

            // This local hides the npv field, so the npv result is not touched.
            decimal npv = 0.0M;
            CheckNomEffGetIYr();
            if (!BEG)
            {
                for (int i = 1; i <= cf.Count - 1; i++)
                {
                    // The nested expression rebuilds 1 + r, with r the per-payment rate. Example:
                    // cf [-1000, 600, 600] at rate 0.10 gives 545.45 + 495.87 = 1041.32.
                    npv += cf[i] / Convert.ToDecimal(Math.Pow(Convert.ToDouble(1.0M + Convert.ToDecimal(Math.Pow(Convert.ToDouble(1.0M + iy / cy), Convert.ToDouble(cy) / Convert.ToDouble(py))) - 1.0M), i));
                }
            }
            else
            {
                for (int i = 1; i <= cf.Count - 1; i++)
                {
                    // With BEG each flow is discounted one period less: the same flows give 600 +
                    // 545.45 = 1145.45.
                    npv += cf[i] / Convert.ToDecimal(Math.Pow(Convert.ToDouble(1.0M + Convert.ToDecimal(Math.Pow(Convert.ToDouble(1.0M + iy / cy), Convert.ToDouble(cy) / Convert.ToDouble(py))) - 1.0M), i - 1));
                }
            }

            pv = npv;
            return;
        }
        /// <summary>
        /// Compounds cf[1..] to the end of the series, the last flow at face value, and stores the
        /// sum in fv without cf[0]. Example: cf [-1000, 600, 600] at rate 0.10 gives 660 + 600 =
        /// 1260, or with BEG 726 + 660 = 1386.
        /// </summary>
        public void CalculateFV_FromCFSeriesOrdinary()
        {
            CheckNomEffGetIYr();
            // fv is reset first because the loop accumulates into the field itself.
            fv = 0.0M;
            if (!BEG)
            {
                for (int i = 1; i <= cf.Count - 1; i++)
                {
                    fv += cf[i] * Convert.ToDecimal(Math.Pow(Convert.ToDouble(1.0M + Convert.ToDecimal(Math.Pow(Convert.ToDouble(1.0M + iy / cy), Convert.ToDouble(cy) / Convert.ToDouble(py)) - 1)), (cf.Count - 1 - i)));
                }
            }
            else
            {
                for (int i = 1; i <= cf.Count - 1; i++)
                {
                    fv += cf[i] * Convert.ToDecimal(Math.Pow(Convert.ToDouble(1.0M + Convert.ToDecimal(Math.Pow(Convert.ToDouble(1.0M + iy / cy), Convert.ToDouble(cy) / Convert.ToDouble(py)) - 1)), (cf.Count - 1 - (i - 1))));
                }
            }

            return;
        }
        /// <summary>
        /// Same search and direction rule as CalIRR_FromCFSeriesOrdinary, but the result goes into
        /// iy and no CheckNomEffGetIYr call is made.
        /// </summary>
        public void CalculateIY_FromCFSeriesOrdinary()
        {
            // Set TimeOut
            System.Diagnostics.Stopwatch sw = new Stopwatch();
            sw.Start();

            decimal CAL_INFLOW = 0;
            decimal IR = 0.1M;
            decimal increment;
            bool forward = true;

            // Iterates until cf[0] plus the discounted value of cf[1..] rounds to zero, as in the
            // IRR search.
            do
            {
                // cf[0] enters undiscounted on each pass. With a single flow the total never
                // depends on IR, so a nonzero cf[0] runs until ExceptionTimeout.
                CAL_INFLOW = cf[0];
                if (!BEG)
                {
                    for (int i = 1; i <= cf.Count - 1; i++)
                    {
                        CAL_INFLOW += cf[i] / Convert.ToDecimal(Math.Pow(Convert.ToDouble(1.0M + Convert.ToDecimal(Math.Pow(Convert.ToDouble(1.0M + IR / cy), Convert.ToDouble(cy) / Convert.ToDouble(py)) - 1)), i));
                    }
                }
                else
                {
                    for (int i = 1; i <= cf.Count - 1; i++)
                    {
                        CAL_INFLOW += cf[i] / Convert.ToDecimal(Math.Pow(Convert.ToDouble(1.0M + Convert.ToDecimal(Math.Pow(Convert.ToDouble(1.0M + IR / cy), Convert.ToDouble(cy) / Convert.ToDouble(py)) - 1)), (i - 1)));
                    }
                }
                // A positive total raises IR here whatever the signs of the flows, unlike the
                // annuity search, which looks at the sign of pmt.
                if (Math.Round(CAL_INFLOW, 2) > 0.00M)
                {
                    increment = GetInterestIncrement(IR, forward);
                    IR += increment;
                    forward = true;
                }
                else if (Math.Round(CAL_INFLOW, 2) < 0.00M)
                {
                    increment = GetInterestDecrement(IR, forward);
                    IR -= increment;
                    forward = false;
                }
                if (sw.ElapsedMilliseconds > 10 * 1000)
                {
                    sw.Stop();
                    throw new ExceptionTimeout("operation timeout");
                }
            } while (!(Math.Round(CAL_INFLOW, 2) == 0.00M));

            iy = IR;
        }
        /// <summary>
        /// Finds the rate that brings cf[0] plus the discounted cf[1..] to zero at the cent,
        /// starting at 0.10 and raising IR while the total is positive. Example: cf [-1000, 600,
        /// 600] totals 41.32 at 0.10, so IR rises, settling near 0.1307. CheckNomEffGetIYr runs
        /// first, so iy may be filled in from eff or nom as a side effect.
        /// </summary>
        public void CalIRR_FromCFSeriesOrdinary()
        {
            CheckNomEffGetIYr();

            // Set TimeOut
            System.Diagnostics.Stopwatch sw = new Stopwatch();
            sw.Start();
            decimal CAL_INFLOW = 0;
            decimal IR = 0.1M;
            decimal increment;
            bool forward = true;

            do
            {
                CAL_INFLOW = 0;
                CAL_INFLOW += cf[0];
                if (!BEG)
                {
                    for (int i = 1; i <= cf.Count - 1; i++)
                    {
                        CAL_INFLOW += cf[i] / Convert.ToDecimal(Math.Pow(Convert.ToDouble(1.0M + Convert.ToDecimal(Math.Pow(Convert.ToDouble(1.0M + IR / cy), Convert.ToDouble(cy) / Convert.ToDouble(py)) - 1)), i));
                    }
                }
                else
                {
                    for (int i = 1; i <= cf.Count - 1; i++)
                    {
                        CAL_INFLOW += cf[i] / Convert.ToDecimal(Math.Pow(Convert.ToDouble(1.0M + Convert.ToDecimal(Math.Pow(Convert.ToDouble(1.0M + IR / cy), Convert.ToDouble(cy) / Convert.ToDouble(py)) - 1)), (i - 1)));
                    }
                }
                if (Math.Round(CAL_INFLOW, 2) > 0.00M)
                {
                    increment = GetInterestIncrement(IR, forward);
                    IR += increment;
                    forward = true;
                }
                else if (Math.Round(CAL_INFLOW, 2) < 0.00M)
                {
                    increment = GetInterestDecrement(IR, forward);
                    IR -= increment;
                    forward = false;
                }
                if (sw.ElapsedMilliseconds > 10 * 1000)
                {
                    sw.Stop();
                    throw new ExceptionTimeout("operation timeout");
                }
            } while (!(Math.Round(CAL_INFLOW, 2) == 0.00M));

            irr = IR;
            System.GC.Collect();
        }
        public void CalMIRR_FromCFSeriesOrdinary()
        {
            CheckNomEffGetIYr();
            decimal totalOutflow = 0.0M;
            decimal totalInflow = 0.0M;
            // cf[0] is the time-zero flow: as an outflow it counts undiscounted, as an inflow it
            // is compounded to the end like the others.
            if (cf[0] < 0.0M)
                totalOutflow = cf[0];
            else
                totalInflow = cf[0] * Convert.ToDecimal(Math.Pow(1 + (Math.Pow(Convert.ToDouble(1.0M + iy / cy), Convert.ToDouble(cy) / Convert.ToDouble(py)) - 1), (cf.Count - 1)));
            // Ordinary timing: cf[i] is discounted i periods when negative, or compounded cf.Count
            // - 1 - i periods when not.
            if (!BEG)
            {
                for (int i = 1; i <= cf.Count - 1; i++)
                {
                    if (cf[i] < 0.0M)
                        totalOutflow += cf[i] / Convert.ToDecimal(Math.Pow(1 + (Math.Pow(Convert.ToDouble(1.0M + iy / cy), Convert.ToDouble(cy) / Convert.ToDouble(py)) - 1), i));
                    else
                        totalInflow += cf[i] * Convert.ToDecimal(Math.Pow(1 + (Math.Pow(Convert.ToDouble(1.0M + iy / cy), Convert.ToDouble(cy) / Convert.ToDouble(py)) - 1), (cf.Count - 1 - i)));
                }
            }
            else
            {
                // With BEG every flow after cf[0] sits one period earlier, so the exponents become
                // i - 1 and cf.Count - i.
                for (int i = 1; i <= cf.Count - 1; i++)
                {
                    if (cf[i] < 0.0M)
                        totalOutflow += cf[i] / Convert.ToDecimal(Math.Pow(1 + (Math.Pow(Convert.ToDouble(1.0M + iy / cy), Convert.ToDouble(cy) / Convert.ToDouble(py)) - 1), (i - 1)));
                    else
                        totalInflow += cf[i] * Convert.ToDecimal(Math.Pow(1 + (Math.Pow(Convert.ToDouble(1.0M + iy / cy), Convert.ToDouble(cy) / Convert.ToDouble(py)) - 1), (cf.Count - 1 - (i - 1))));
                }
            }

            decimal result = totalInflow / (-1.0M * totalOutflow);
            // Example: cf [-1000, 600, 600] at rate 0.10: outflow -1000, inflow 660 + 600 = 1260,
            // and over 2 periods 1.26^(1/2) - 1 = 0.1225. A single-element cf ends in a decimal
            // division by zero, which throws DivideByZeroException.
            result = Convert.ToDecimal(Math.Pow(Convert.ToDouble(result), Convert.ToDouble(1.0M / (cf.Count - 1.0M))) - 1.0);
            mirr = result;
        }
        /// <summary>
        /// cf[0] at time zero plus cf[1..] discounted at the rate from iy, one period less each
        /// with BEG. Example: cf [-1000, 600, 600] at rate 0.10 gives 41.32, or 145.45 with BEG.
        /// </summary>
        public void CalNPV_CFSeriesOrdinary()
        {

            // The local shadows the field; the sum is stored at the end through this.npv.
            decimal npv = 0.0M;
            CheckNomEffGetIYr();
            npv += cf[0];
            if (!BEG)
            {
                for (int i = 1; i <= cf.Count - 1; i++)
                {
                    npv += cf[i] / Convert.ToDecimal(Math.Pow(Convert.ToDouble(1.0M + Convert.ToDecimal(Math.Pow(Convert.ToDouble(1.0M + iy / cy), Convert.ToDouble(cy) / Convert.ToDouble(py))) - 1.0M), i));
                }
            }
            else
            {
                for (int i = 1; i <= cf.Count - 1; i++)
                {
                    npv += cf[i] / Convert.ToDecimal(Math.Pow(Convert.ToDouble(1.0M + Convert.ToDecimal(Math.Pow(Convert.ToDouble(1.0M + iy / cy), Convert.ToDouble(cy) / Convert.ToDouble(py))) - 1.0M), i - 1));
                }
            }

            this.npv = npv;
            return;
        }

        /// <summary>
        /// Builds the upward step from the digits of IR. decimals is the number of places IR prints
        /// after the point, so 0.1 gives 1 and 0.34 gives 2. If the search was already going up,
        /// the step is one unit in the last place, 0.2 to 0.3; if it was going down, the step is
        /// ten times finer, 0.34 to 0.341, so the step narrows each time the search turns.
        /// </summary>
        private decimal GetInterestIncrement(decimal IR, bool forward)
        {
            string rateText = IR.ToString(CultureInfo.InvariantCulture);
            string step = "0.";
            // decimal keeps the larger scale through addition and subtraction, and IR starts at
            // 0.1 with one place, so its text always holds a point and its scale only grows.
            int decimals = rateText.Length - 1 - rateText.IndexOf('.');
            // When IR prints as exactly 0.01 the step is 0.01 whichever way the search last moved.
            if (rateText == "0.01")
            {
                for (int i = 1; i <= decimals - 1; i++)
                    step += "0";
                step += "1";
            }
            else if (forward)
            {
                for (int i = 1; i <= decimals - 1; i++)
                    step += "0";
                step += "1";
            }
            else if (!forward)
            {
                // Example search toward 0.35: up 0.1, 0.2, 0.3, 0.4, then down by 0.01 through
                // 0.39 to 0.35; a later turn upward from there would step by 0.001.
                for (int i = 1; i <= decimals; i++)
                    step += "0";
                step += "1";
            }

            return Convert.ToDecimal(step, CultureInfo.InvariantCulture);
        }
        /// <summary>
        /// Mirror of GetInterestIncrement: continuing downward steps one unit in the last place,
        /// 0.09 to 0.08, while turning down after going up steps ten times finer, 0.4 to 0.39. IR
        /// printed as exactly 0.1 gets 0.01, so the first downward move from the 0.1 start goes to
        /// 0.09.
        /// </summary>
        private decimal GetInterestDecrement(decimal IR, bool forward)
        {
            string rateText = IR.ToString(CultureInfo.InvariantCulture);
            string step = "0.";
            int decimals = rateText.Length - 1 - rateText.IndexOf('.');
            if (rateText == "0.1")
            {
                for (int i = 1; i <= decimals; i++)
                    step += "0";
                step += "1";
            }
            else if (forward)
            {
                for (int i = 1; i <= decimals; i++)
                    step += "0";
                step += "1";
            }
            else if (!forward)
            {
                for (int i = 1; i <= decimals - 1; i++)
                    step += "0";
                step += "1";
            }
            return Convert.ToDecimal(step, CultureInfo.InvariantCulture);
        }
        /// <summary>
        /// Compares by value with ==, so 0M, 0.0M and 0.00M all count as zero whatever their scale.
        /// </summary>
        bool Equals(decimal num1, decimal num2)
        {
            if (num1 == num2)
                return true;
            else
                return false;
        }
        /// <summary>
        /// If iy is zero, fills it from eff (turned into a nominal rate by GetNom, which also
        /// overwrites nom) or, failing that, from nom; a nonzero iy is left alone. Once filled, iy
        /// is nonzero, so later changes to NOM or EFF are not picked up unless IY is set back to 0.
        /// Example: IY 0, EFF 12.6825, CY 12 gives nom and iy 0.12.
        /// </summary>
        void CheckNomEffGetIYr()
        {
            if (Equals(iy, 0.0M) && !Equals(eff, 0.0M))
            {
                GetNom();
                iy = nom;
            }
            else if (Equals(iy, 0.0M) && !Equals(nom, 0.0M))
            {
                iy = nom;
            }

        }
        /// <summary>
        /// Effective rate from nom, or from iy when nom is zero: (1 + rate / CY)^CY - 1. Example:
        /// NOM 12 with CY 12 gives 0.126825, read as EFF 12.6825. A CY of 0 makes the decimal
        /// division throw.
        /// </summary>
        public void GetEff()
        {
            if (nom != 0)
                eff = Convert.ToDecimal(Math.Pow(Convert.ToDouble(1.0M + nom / CY), Convert.ToDouble(CY)) - 1.0);
            else
                eff = Convert.ToDecimal(Math.Pow(Convert.ToDouble(1.0M + iy / CY), Convert.ToDouble(CY)) - 1.0);
        }
        /// <summary>
        /// Inverse of GetEff: nom = ((1 + eff)^(1/CY) - 1) × CY, so EFF 12.6825 with CY 12 gives
        /// 0.12; with eff zero, nom simply copies iy.
        /// </summary>
        public void GetNom()
        {
            if (eff != 0)
                nom = Convert.ToDecimal((Math.Pow(Convert.ToDouble(1.0M + eff), Convert.ToDouble(1.0M / CY)) - 1.0) * Convert.ToDouble(CY));
            else
                nom = iy;
        }

        /// <summary>
        /// Unlike the copy constructor, this builds a new cf list with the same values and also
        /// carries mirr, so changes to the clone's fields or list do not reach this instance.
        /// </summary>
        public object Clone()
        {
            var fc2 = new FinancialCalulation();
            var cf2 = new List<decimal>();
            fc2.pv = this.pv;
            fc2.fv = this.fv;
            fc2.npv = this.npv;
            fc2.irr = this.irr;
            fc2.mirr = this.mirr;
            fc2.n = this.n;
            fc2.iy = this.iy;
            fc2.py = this.py;
            // Element-by-element copy into cf2, so the clone and this instance hold separate
            // lists.
            foreach (var i in this.cf)
            {
                cf2.Add(i);
            }
            fc2.cf = cf2;
            fc2.pmt = this.pmt;
            fc2.beg = this.beg;
            fc2.cy = this.cy;
            fc2.nom = this.nom;
            fc2.eff = this.eff;
            // When this instance has an Amortization, a new one is built on the clone and this
            // instance's periodData is assigned to it.
            if (Amortize != null)
            {
                fc2.Amortize = new Amortization(fc2);
                fc2.Amortize.periodData = Amortize.periodData;
            }

            return (fc2);
        }
    }
}
