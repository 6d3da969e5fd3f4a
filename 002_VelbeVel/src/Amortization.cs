/*
 * Builds a table with rows 0 through N from values held by the FinancialCalulation base, then
 * reads single rows back out. CreateSchedule must run first, because the private getters index the
 * array it allocates. GetPeriodData then copies one row into periodData.
 */
using System;

namespace VelbeVel
{
    public class Amortization : FinancialCalulation, ICloneable
        {
        /// <summary>
        /// Rows are periods. The columns, in the order the getters read them, are index, payment,
        /// interest, principal and balance. The field is null until CreateSchedule runs, so reading
        /// a row before then throws NullReferenceException.
        /// </summary>
        decimal[,] schedule;

        public PeriodInfo periodData;

        public Amortization(FinancialCalulation fc) : base(fc) { }

        public void CreateSchedule()
        {
            // Convert.ToInt32 rounds N to the nearest integer, with ties going to even. When N is
            // zero the single row is left at its default of all zeros.
            schedule = new decimal[Convert.ToInt32(N) + 1, 5];
            if (N != 0.0m)
            {
                if (PMT == 0.0m)
                {
                    CalculatePMT();
                }

                
                // With IY 12, CY 12 and PY 12 this is (1 + 0.01)^1 - 1 = 0.01, which is applied to
                // each row's opening balance.
                decimal intCYPY = Convert.ToDecimal(Math.Pow(Convert.ToDouble(1.0m + IY / 100.0m / CY), ((double)CY) / Convert.ToDouble(PY)) - 1);
                for (int i = 0; i <= Convert.ToInt32(N); i++)
                {
                    for (int j = 0; j <= 4; j++)
                    {
                        if (i == 0)
                        {
                            schedule[i, 0] = i;
                            schedule[i, 1] = 0.0m;
                            schedule[i, 2] = 0.0m;
                            schedule[i, 3] = 0.0m;
                            schedule[i, 4] = PV;
                        }
                        else 
                        {
                            // When BEG is set, row 1 accrues no interest, so the whole PMT goes to
                            // principal.
                            if (BEG == true && i==1)
                            {
                                schedule[i, 0] = i;
                                schedule[i, 1] = PMT;
                                schedule[i, 2] = 0.0m;
                                schedule[i, 3] = PMT;
                                schedule[i, 4] = schedule[i - 1, 4] + schedule[i, 3];
                            }
                            else
                            {
                                decimal intPrevIteration = schedule[i - 1, 4] * intCYPY;
                                schedule[i, 0] = i;
                                schedule[i, 1] = PMT;
                                // Example: with a prior balance of 1000, a rate of 0.01 and a PMT
                                // of -50, interest is -10, principal is -40 and the balance
                                // becomes 960.
                                schedule[i, 2] = -1 * intPrevIteration;
                                schedule[i, 3] = schedule[i, 1] + intPrevIteration;
                                schedule[i, 4] = schedule[i - 1, 4] + schedule[i, 3];
                            }
                        }
                    }
                }
            }
        }

        public void GetPeriodData(int period)
        {
            periodData.period = period;
            periodData.payment = GetPayment(period);
            periodData.interest = GetInterest(period);
            periodData.principalrepaid = GetPrincipal(period);
            periodData.balance = GetBalance(period);
        }

        private decimal GetPayment(int period)
        {
            return schedule[period, 1];
        }

        private decimal GetInterest(int period)
        {
            return schedule[period, 2];
        }

        private decimal GetPrincipal(int period)
        {
            return schedule[period, 3];
        }

        private decimal GetBalance(int period)
        {
            return schedule[period, 4];
        }

        public Object Clone()
        {
            Amortization cloneAmort = new Amortization((FinancialCalulation)base.Clone());
            cloneAmort.periodData = periodData;
            // The array is shared, not copied. CreateSchedule allocates a fresh one, so rebuilding
            // either object leaves the other's rows as they were.
            cloneAmort.schedule = schedule;
            return cloneAmort;
        }

        
    }
}
