/*
 * Checks DepreciationCalculation on one asset: cost 10000, salvage 1000, life 5, bought 15 Oct
 * 2020. It covers the methods for whole years, first-year conventions, refused input and Clone.
 * Each call to CalculateDepreciation(year) sets DeprValue, the remaining book value and the
 * remaining depreciable value for that year.
 */
using System;
using VelbeVel;
using Xunit;

namespace Tests
{
    public class DepreciationCalculationTests
    {
        /// <summary>
        /// The accounting year's start is passed as a day-month string, 01-Jan unless given.
        /// </summary>
        private static DepreciationCalculation Asset(EnumDeprMethods method, string accountingYear = "01-Jan")
        {
            DepreciationCalculation depr = new DepreciationCalculation(accountingYear);
            depr.DeprMethod = method;
            depr.DepreCost = 10000m;
            depr.DepreSalvageValue = 1000m;
            depr.DepreLife = 5m;
            depr.DeprDateOfPurchase = new DateTime(2020, 10, 15);
            return depr;
        }

        /// <summary>
        /// SL gives 9000 / 5 = 1800 a year. DB takes 2/5 of the book value: 4000, then 0.4 × 6000 =
        /// 2400. SYD gives 5/15 and 4/15 of 9000, which is 3000 and 2400, and 1/15 = 600 in year 5.
        /// In year 5, DB is cut to 296 so the book value stops at the salvage of 1000.
        /// </summary>
        [Theory]
        [InlineData(EnumDeprMethods.SL, 1, 1800, 8200)]
        [InlineData(EnumDeprMethods.DB, 1, 4000, 6000)]
        [InlineData(EnumDeprMethods.SYD, 1, 3000, 7000)]
        [InlineData(EnumDeprMethods.SL, 2, 1800, 6400)]
        [InlineData(EnumDeprMethods.DB, 2, 2400, 3600)]
        [InlineData(EnumDeprMethods.SYD, 2, 2400, 4600)]
        [InlineData(EnumDeprMethods.SYD, 5, 600, 1000)]
        [InlineData(EnumDeprMethods.DB, 5, 296, 1000)]
        public void WholeYears(EnumDeprMethods method, int year, double depreciation, double bookValue)
        {
            DepreciationCalculation depr = Asset(method);
            depr.CalculateDepreciation(year);
            Assert.Equal((decimal)depreciation, depr.DeprValue);
            Assert.Equal((decimal)bookValue, depr.DeprRemainingBookValue);
            // The remaining depreciable value is the book value less the 1000 salvage.
            Assert.Equal((decimal)bookValue - 1000m, depr.DeprRemainingDeprValue);
        }

        // Bought 15 Oct 2020 in the accounting year from 1 Apr 2020: 6 whole months, the third
        // quarter and the second half of it, 168 of its 365 days left.
        [Theory]
        [InlineData(EnumDeprConvention.NoPartial, 1800)]
        [InlineData(EnumDeprConvention.Ey, 0)]
        [InlineData(EnumDeprConvention.Hyfco, 900)]
        [InlineData(EnumDeprConvention.Hyrfs, 900)]
        [InlineData(EnumDeprConvention.Mmfco, 825)]
        [InlineData(EnumDeprConvention.Mmrfs, 900)]
        [InlineData(EnumDeprConvention.Fcqyco, 675)]
        [InlineData(EnumDeprConvention.Fcqycoact, 670.68)]
        [InlineData(EnumDeprConvention.DayConverting, 828.49)]
        public void PartialFirstYear(EnumDeprConvention convention, double depreciation)
        {
            DepreciationCalculation depr = Asset(EnumDeprMethods.SL, "01-Apr");
            depr.DepreConvention = convention;
            depr.CalculateDepreciation(1);
            // Rounding to 2 places fits the fractional conventions. 825 is 1800 × 5.5/12, 675 is
            // 1800 × 1.5/4, and 828.49 is 1800 × 168/365.
            Assert.Equal((decimal)depreciation, Math.Round(depr.DeprValue, 2));
        }

        [Fact]
        public void HalfYearLifeEndsInSixthYear()
        {
            DepreciationCalculation depr = Asset(EnumDeprMethods.SYD);
            depr.DepreConvention = EnumDeprConvention.Hyfco;
            depr.CalculateDepreciation(2);
            Assert.Equal(2700m, depr.DeprValue); // half of 3000 and half of 2400
            // Year 6 takes the other half of year 5's 600, bringing the book value down to the
            // salvage of 1000.
            depr.CalculateDepreciation(6);
            Assert.Equal(300m, depr.DeprValue);
            Assert.Equal(1000m, depr.DeprRemainingBookValue);
        }

        [Theory]
        [InlineData(-1, 5, 1, typeof(ExceptionInvalidInput))]
        [InlineData(10000, 0, 1, typeof(ExceptionInvalidInput))]
        [InlineData(500, 5, 1, typeof(ExceptionInvalidInput))]
        [InlineData(10000, 5, 0, typeof(ExceptionNotInRange))]
        [InlineData(10000, 5, 6, typeof(ExceptionNotInRange))]
        public void RefusesInput(double cost, double life, int year, Type exception)
        {
            // A negative cost, a zero life, or a cost of 500 below the 1000 salvage are refused as
            // invalid input. Years 0 and 6 fall outside the 5-year life without a convention that
            // adds a sixth year.
            DepreciationCalculation depr = Asset(EnumDeprMethods.SL);
            depr.DepreCost = (decimal)cost;
            depr.DepreLife = (decimal)life;
            Assert.Throws(exception, () => depr.CalculateDepreciation(year));
        }

        [Fact]
        public void CloneIsIndependentCopy()
        {
            DepreciationCalculation depr = Asset(EnumDeprMethods.DB);
            depr.CalculateDepreciation(1);
            DepreciationCalculation copy = (DepreciationCalculation)depr.Clone();
            // The original's cost is changed after cloning, yet the copy still computes from
            // 10000.
            depr.DepreCost = 20000m;
            copy.CalculateDepreciation(1);
            Assert.Equal(4000m, copy.DeprValue);
            Assert.Equal(6000m, copy.DeprRemainingBookValue);
        }
    }
}
