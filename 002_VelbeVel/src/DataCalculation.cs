/*
 * Holds two lists of numbers and computes population statistics for them: means, variances,
 * standard deviations and covariance. CalculateStats runs the means first, because the deviation
 * methods read the stored Meanx and MeanY instead of recomputing them. Calling GetVarX or
 * GetCoVarXY on its own uses whatever means were last stored.
 */
using System;
using System.Collections.Generic;

namespace VelbeVel
{
    public class DataCalculation:ICloneable
    {
        /// <summary>
        /// The lists are handed out by reference, so callers can change them directly. The stored
        /// statistics are not refreshed until CalculateStats runs again.
        /// </summary>
        private List<decimal> x = new List<decimal>();

        public List<decimal> X
        {
            get { return x; }
        }
        private List<decimal> y = new List<decimal>();

        public List<decimal> Y
        {
            get { return y; }
        }
        private decimal meanx;
        public decimal Meanx
        {
            get { return meanx; }
            set { meanx = value; }
        }
        private decimal meany;
        public decimal MeanY
        {
            get { return meany; }
            set { meany = value; }
        }
        private decimal varx;
        public decimal Varx
        {
            get { return varx; }
            set { varx = value; }
        }
        private decimal vary;
        public decimal Vary
        {
            get { return vary; }
            set { vary = value; }
        }
        private decimal stdx;
        public decimal Stdx
        {
            get { return stdx; }
            set { stdx = value; }
        }
        private decimal stdy;
        public decimal Stdy
        {
            get { return stdy; }
            set { stdy = value; }
        }
        private decimal covarxy;
        public decimal Covarxy
        {
            get { return covarxy; }
            set { covarxy = value; }
        }

        /// <summary>
        /// The order matters: the means must be stored before any of the deviation-based methods
        /// run.
        /// </summary>
        public void CalculateStats()
        {
            GetMeanX();
            GetMeanY();
            GetStdDevX();
            GetStdDevY();
            GetVarX();
            GetVarY();
            GetCoVarXY();
        }

        public void AddX(decimal a)
        {
            X.Add(a);
        }

        public void AddY(decimal b)
        {
            Y.Add(b);
        }

        public void GetMeanX()
        {
            // An empty list stores 0 instead of dividing by zero.
            if (X.Count > 0)
            {
                decimal temp = 0.0m;
                for (int i = 0; i <= X.Count - 1; i++)
                    temp = temp + X[i];
                Meanx = temp / X.Count;
            }
            else
                Meanx = 0.0m;
        }

        public void GetMeanY()
        {
            if (Y.Count > 0)
            {
                decimal temp = 0.0m;
                for (int i = 0; i <= Y.Count - 1; i++)
                    temp = temp + Y[i];
                MeanY = temp / Y.Count;
            }
            else
                MeanY = 0.0m;
        }

        public void GetStdDevX()
        {
            if (X.Count > 0)
            {
                decimal mean = Meanx;
                decimal temp = 0.0m;
                for (int i = 0; i <= X.Count - 1; i++)
                {
                    // Each squared deviation passes through double, so it is rounded to double
                    // precision before being summed in decimal.
                    temp = temp + Convert.ToDecimal(Math.Pow(Convert.ToDouble((X[i] - mean)), 2));
                }
                // Dividing by the count rather than count − 1 gives the population figure. For
                // example, the values 2, 4 and 6 have mean 4, variance 8/3 ≈ 2.667 and standard
                // deviation ≈ 1.633.
                Stdx = Convert.ToDecimal(Math.Pow(Convert.ToDouble(temp / X.Count), 0.5));
            }
            else
                Stdx = 0.0m;
        }

        public void GetStdDevY()
        {
            if (Y.Count > 0)
            {
                decimal mean = MeanY;
                decimal temp = 0.0m;
                for (int i = 0; i <= Y.Count - 1; i++)
                {
                    temp = temp + Convert.ToDecimal(Math.Pow(Convert.ToDouble((Y[i] - mean)), 2));
                }
                Stdy = Convert.ToDecimal(Math.Pow(Convert.ToDouble(temp / Y.Count), 0.5));
            }
            else
                Stdy = 0.0m;
        }

        public void GetVarX()
        {
            if (X.Count > 0)
            {
                decimal mean = Meanx;
                decimal temp = 0.0m;
                for (int i = 0; i <= X.Count - 1; i++)
                {
                    temp = temp + Convert.ToDecimal(Math.Pow(Convert.ToDouble((X[i] - mean)), 2));
                }
                // Uses the same sum of squared deviations as GetStdDevX, without the square root.
                Varx = temp / X.Count;
            }
            else
                Varx = 0.0m;
        }

        public void GetVarY()
        {
            if (Y.Count > 0)
            {
                decimal mean = MeanY;
                decimal temp = 0.0m;
                for (int i = 0; i <= Y.Count - 1; i++)
                {
                    temp = temp + Convert.ToDecimal(Math.Pow(Convert.ToDouble((Y[i] - mean)), 2));
                }
                Vary = temp / Y.Count;
            }
            else
                Vary = 0.0m;
        }

        public void GetCoVarXY()
        {
            decimal temp = 0.0m;
            // Pairs run to the length of the longer list, and a missing value counts as 0. If both
            // lists are empty, intCount is 0 and the division throws DivideByZeroException.
            decimal intCount = Math.Max(X.Count, Y.Count);
            decimal xtemp = 0.0m;
            decimal ytemp = 0.0m;
            for (int i = 0; i <= Convert.ToInt32(intCount) - 1; i++)
            {
                xtemp = i <= X.Count - 1 ? X[i] : 0.0m;
                ytemp = i <= Y.Count - 1 ? Y[i] : 0.0m;
                // Example: X = 1, 2, 3 and Y = 2, 4, 6 have means 2 and 4. The products are 2, 0
                // and 2, giving 4 / 3 ≈ 1.333.
                temp = temp + (xtemp - Meanx) * (ytemp - MeanY);
            }
            Covarxy = temp / intCount;
        }

        /// <summary>
        /// Copies the list elements into the new instance's own lists, so later additions to either
        /// object do not reach the other.
        /// </summary>
        public Object Clone()
        {
            DataCalculation cloneRecord = new DataCalculation();
            foreach (decimal elem in this.X)
                cloneRecord.X.Add(elem);
            foreach (decimal elem in this.Y)
                cloneRecord.Y.Add(elem);
            cloneRecord.Covarxy = Covarxy;
            cloneRecord.Meanx = Meanx;
            cloneRecord.MeanY = MeanY;
            cloneRecord.Stdx = Stdx;
            cloneRecord.Stdy = Stdy;
            cloneRecord.Varx = Varx;
            cloneRecord.Vary = Vary;
            return cloneRecord;
        }
    }
}
