/*
 * Checks the VelbeVel library's time value of money, cash flow, rate, amortization, bond,
 * break-even and statistics calculations by setting inputs on an object, calling one Calculate or
 * Get method and reading the result property. Most expected values come from the app's help text
 * examples and are compared after rounding to two decimals, so small floating differences in the
 * library do not fail a test. Some tests chain calls on one object, feeding a computed value back
 * as input, and the last tests check the exceptions thrown for inputs that cannot give a result.
 */
using System;
using System.Collections.Generic;
using VelbeVel;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The library's jobs through its public calls, on the worked examples of the app's help text
    /// (AboutAppStatements.cs) where they apply, then the error paths the calls check.
    /// </summary>
    public class VelbeVelTests
    {
        /// <summary>
        /// Math.Round on a decimal uses banker's rounding by default, so a value exactly halfway
        /// rounds to the even cent.
        /// </summary>
        static decimal R(decimal value)
        {
            return Math.Round(value, 2);
        }

        [Fact]
        public void FutureValueOfLumpSum()
        {
            var fc = new FinancialCalulation { PV = -4500m, IY = 10m, CY = 2, N = 12m };
            fc.CalculateFV();
            // 4500 × 1.05^12 = 8081.35; the result is positive because PV is entered as a negative
            // outflow.
            Assert.Equal(8081.35m, R(fc.FV));
        }

        [Fact]
        public void FutureValueOfOrdinaryAnnuity()
        {
            var fc = new FinancialCalulation { PMT = -650m, IY = 8m, N = 8m };
            fc.CalculateFV();
            // 650 × (1.08^8 − 1) / 0.08 = 650 × 10.6366 ≈ 6913.81.
            Assert.Equal(6913.81m, R(fc.FV));
        }

        [Fact]
        public void PaymentAndPeriodsOfLoanAgreeWithEachOther()
        {
            var fc = new FinancialCalulation { PV = 1000000m, IY = 6m, N = 36m, PY = 4, CY = 4 };
            // 6% a year compounded quarterly is 1.5% per quarter: 1,000,000 × 0.015 / (1 −
            // 1.015^−36) ≈ 36,152.40, negative as the opposite of PV.
            fc.CalculatePMT();
            Assert.Equal(-36152.40m, R(fc.PMT));
            // N is cleared and solved back from the PMT just computed, so the two methods must
            // invert each other to give 36.
            fc.N = 0m;
            fc.CalculateN();
            Assert.Equal(36m, R(fc.N));
        }

        [Fact]
        public void ValueOfCashFlowSeries()
        {
            var fc = new FinancialCalulation { IY = 8m, CF = new List<decimal> { 0m, 100m, 300m, 0m, 500m } };
            fc.CalculatePV();
            // CF[0] sits at time zero undiscounted: 100/1.08 + 300/1.08² + 500/1.08⁴ = 92.59 +
            // 257.20 + 367.51 ≈ 717.31.
            Assert.Equal(717.31m, R(fc.PV));
        }

        [Fact]
        public void NetPresentValueAndInternalRateOfSeries()
        {
            var fc = new FinancialCalulation { IY = 10m, CF = new List<decimal> { -1000m, 500m, 400m, 300m } };
            // −1000 + 500/1.1 + 400/1.21 + 300/1.331 = −1000 + 454.55 + 330.58 + 225.39 ≈ 10.52.
            fc.CalculateNPV();
            Assert.Equal(10.52m, R(fc.NPV));
            fc.CalculateIRR(null);
            Assert.Equal(10.65m, R(fc.IRR));
            // CalculateIYR must put the same 10.65 rate into IY that CalculateIRR gives in IRR.
            fc.CalculateIYR();
            Assert.Equal(10.65m, R(fc.IY));
        }

        [Fact]
        public void NetPresentValueAndInternalRateOfAnnuityDueWithFutureValue()
        {
            // -1000 now, 100 at the start of each of five periods, 1000 back at the end.
            var fc = new FinancialCalulation { PV = -1000m, PMT = 100m, FV = 1000m, N = 5m, IY = 10m, BEG = true };
            // With BEG the five payments are discounted over 0 to 4 periods: 100 × 4.1699 + 1000 /
            // 1.1^5 − 1000 = 416.99 + 620.92 − 1000 ≈ 37.91.
            fc.CalculateNPV();
            Assert.Equal(37.91m, R(fc.NPV));
            fc.CalculateIRR(null);
            Assert.Equal(11.11m, R(fc.IRR));
        }

        [Fact]
        public void ModifiedInternalRateOfSeries()
        {
            var fc = new FinancialCalulation { IY = 10m, CF = new List<decimal> { -1000m, 0m, 0m, 1331m } };
            // One outflow grown to 1331 after three periods gives (1331/1000)^(1/3) − 1 = 10%.
            fc.CalculateMIRR();
            Assert.Equal(10.00m, R(fc.MIRR));
            // Replacing CF on the same object shows the rate is recomputed from the new list
            // rather than kept.
            fc.CF = new List<decimal> { 1000m, -300m, -300m, -300m, -300m };
            fc.CalculateMIRR();
            Assert.Equal(11.39m, R(fc.MIRR));
        }

        [Fact]
        public void ModifiedInternalRateOfOrdinaryAnnuity()
        {
            // Without CF the MIRR comes from PV, PMT, FV and N; each case here uses a fresh object
            // so no input carries over.
            var fc = new FinancialCalulation { PV = -1000m, PMT = 300m, N = 4m, IY = 10m };
            fc.CalculateMIRR();
            Assert.Equal(8.63m, R(fc.MIRR));
            fc = new FinancialCalulation { PV = -1000m, PMT = 100m, FV = 1000m, N = 4m, IY = 10m };
            fc.CalculateMIRR();
            Assert.Equal(10.00m, R(fc.MIRR));
            fc = new FinancialCalulation { PMT = 300m, FV = -1500m, N = 4m, IY = 10m };
            fc.CalculateMIRR();
            Assert.Equal(7.97m, R(fc.MIRR));
            fc = new FinancialCalulation { PV = 1000m, PMT = -300m, N = 4m, IY = 10m };
            fc.CalculateMIRR();
            Assert.Equal(11.39m, R(fc.MIRR));
        }

        [Fact]
        public void ModifiedInternalRateOfAnnuityDue()
        {
            // The same four flows with BEG = true give different rates from the ordinary annuity
            // cases above, so payment timing is taken into account.
            var fc = new FinancialCalulation { PV = -1000m, PMT = 300m, N = 4m, IY = 10m, BEG = true };
            fc.CalculateMIRR();
            Assert.Equal(11.25m, R(fc.MIRR));
            fc = new FinancialCalulation { PV = -1000m, PMT = -100m, FV = 1600m, N = 4m, IY = 10m, BEG = true };
            fc.CalculateMIRR();
            Assert.Equal(4.36m, R(fc.MIRR));
            fc = new FinancialCalulation { PMT = 300m, FV = -1500m, N = 4m, IY = 10m, BEG = true };
            fc.CalculateMIRR();
            Assert.Equal(10.57m, R(fc.MIRR));
            fc = new FinancialCalulation { PV = 1000m, PMT = -300m, N = 4m, IY = 10m, BEG = true };
            fc.CalculateMIRR();
            Assert.Equal(8.77m, R(fc.MIRR));
        }

        [Fact]
        public void EffectiveAndNominalRatesConvert()
        {
            var fc = new FinancialCalulation { NOM = 12m, CY = 12 };
            // (1 + 0.12/12)^12 − 1 = 12.68%; GetNom on the unrounded EFF must return exactly
            // 12.00.
            fc.GetEff();
            Assert.Equal(12.68m, R(fc.EFF));
            var back = new FinancialCalulation { EFF = fc.EFF, CY = 12 };
            back.GetNom();
            Assert.Equal(12.00m, R(back.NOM));
        }

        [Fact]
        public void AmortizationOfLoanGivesLastPeriod()
        {
            var fc = new FinancialCalulation { IY = 6m, N = 36m, PV = 1000000m, PY = 4, CY = 4 };
            fc.Amortize = new Amortization(fc);
            // The schedule is built from the loan's own inputs; period 36 is the last quarter of
            // nine years.
            fc.Amortize.CreateSchedule();
            fc.Amortize.GetPeriodData(36);
            // Interest is 1.5% of the opening balance, 35,618.12 × 0.015 = 534.27, and with the
            // principal adds up to the 36,152.39 payment, leaving no balance.
            Assert.Equal(-534.27m, R(fc.Amortize.periodData.interest));
            Assert.Equal(-35618.12m, R(fc.Amortize.periodData.principalrepaid));
            Assert.Equal(0m, Math.Round(fc.Amortize.periodData.balance, 0));
        }

        [Fact]
        public void BondAtParOnCouponDate()
        {
            var bond = new BondCalculation
            {
                SettlementDate = new DateTime(2020, 1, 1),
                RedemptionDate = new DateTime(2030, 1, 1),
                CouponRate = 6m,
                Yield = 6m,
                RedemptionValue = 100m
            };
            bond.CalculateBondFigures();
            // A coupon rate equal to the yield prices the bond at par, and settling on a coupon
            // date leaves no accrued interest.
            Assert.Equal(100.00m, R(bond.Price));
            Assert.Equal(0m, R(bond.AccruedInterest));
            Assert.Equal(7.44m, R(bond.ModifiedDuration));
            // Redeemed on a month end, so a coupon falls on 28 February 2100, not a leap year.
            bond.SettlementDate = new DateTime(2020, 8, 31);
            bond.RedemptionDate = new DateTime(2100, 8, 31);
            bond.CalculateBondFigures();
            Assert.Equal(100.00m, R(bond.Price));
        }

        [Fact]
        public void BondPriceFallsWithHigherYieldAndAccruesBetweenCoupons()
        {
            var bond = new BondCalculation
            {
                SettlementDate = new DateTime(2020, 4, 1),
                RedemptionDate = new DateTime(2030, 1, 1),
                CouponRate = 6m,
                Yield = 8m,
                RedemptionValue = 100m
            };
            bond.CalculateBondFigures();
            // Three months into the coupon period gives 1.50, a quarter of the yearly 6.00 coupon.
            Assert.Equal(1.50m, R(bond.AccruedInterest));
            Assert.InRange(bond.Price, 86m, 88m);
            Assert.Equal(6.93m, R(bond.ModifiedDuration));
            // With one coupon a year the stub between coupons counts the actual days of a year.
            bond.CompoundingType = EnumBondCompunding.OneCoupon;
            bond.CalculateBondFigures();
            Assert.Equal(1.49m, R(bond.AccruedInterest));
            Assert.Equal(86.76m, R(bond.Price));
            Assert.Equal(6.82m, R(bond.ModifiedDuration));
        }

        [Fact]
        public void BreakEvenQuantityAndProfit()
        {
            var be = new BreakEvenCalculation { FixedCost = 10000m, UnitPrice = 50m, VariableCost = 30m };
            // 10,000 / (50 − 30) = 500 units; then 800 × 20 − 10,000 = 6,000 profit.
            be.GetQuantity();
            Assert.Equal(500L, be.Quantity);
            be.Quantity = 800;
            be.GetProfit();
            Assert.Equal(6000m, be.ProfitTotal);
        }

        [Fact]
        public void TwoVariableStatistics()
        {
            var data = new DataCalculation();
            foreach (var x in new decimal[] { 1m, 2m, 3m, 4m })
            {
                data.AddX(x);
                data.AddY(2m * x);
            }
            // Population figures divide by n = 4: variance (2.25 + 0.25 + 0.25 + 2.25) / 4 = 1.25,
            // standard deviation √1.25 ≈ 1.12, covariance 10 / 4 = 2.5.
            data.CalculateStats();
            Assert.Equal(2.5m, data.Meanx);
            Assert.Equal(5m, data.MeanY);
            Assert.Equal(1.25m, data.Varx);
            Assert.Equal(1.12m, R(data.Stdx));
            Assert.Equal(2.5m, data.Covarxy);
        }

        [Fact]
        public void BreakEvenRefusesInputsThatCannotBeMet()
        {
            // A unit price below the variable cost leaves a negative margin per unit, so both
            // methods are expected to throw ExceptionInvalidInput.
            var be = new BreakEvenCalculation { Quantity = 10, UnitPrice = 5m, VariableCost = 8m };
            Assert.Throws<ExceptionInvalidInput>(() => be.GetFixedCost());
            be = new BreakEvenCalculation { FixedCost = 100m, UnitPrice = 5m, VariableCost = 8m };
            Assert.Throws<ExceptionInvalidInput>(() => be.GetQuantity());
        }

        [Fact]
        public void PeriodsOfPaymentTooSmallForLoanAreInfinite()
        {
            var fc = new FinancialCalulation { PV = 1000m, PMT = -50m, IY = 10m };
            // A payment of 50 against a loan of 1000 at 10% is expected to throw ExceptionInfinity
            // instead of returning a period count.
            Assert.Throws<ExceptionInfinity>(() => fc.CalculateN());
        }

        [Fact]
        public void CloneCopiesCashFlowsApart()
        {
            var fc = new FinancialCalulation { CF = new List<decimal> { 1m } };
            // Adding to the copy's CF must leave the original with one item, so Clone gives the
            // copy its own list.
            var copy = (FinancialCalulation)fc.Clone();
            copy.CF.Add(2m);
            Assert.Single(fc.CF);
        }
    }
}
