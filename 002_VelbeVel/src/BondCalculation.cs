/*
 * Prices a bond from its settlement and redemption dates, coupon rate, yield and redemption value,
 * and derives accrued interest and modified duration. CalculatePrice and CalculateDuration each
 * start from GetPeriodsForTerm. That method picks an actual-day or 30-day counter and a 6- or
 * 12-month coupon interval from PeriodType and CompoundingType. The counters step back from
 * redemption by whole coupon intervals, then measure the leftover stub before settlement as a
 * fraction of an interval. The price and duration calculations share no intermediate state, only
 * the input properties.
 */
using System;
using System.Collections.Generic;

namespace VelbeVel
{
    public class BondCalculation:ICloneable
    {
        private DateTime settlementDate;
        public DateTime SettlementDate
        {
            get { return settlementDate; }
            set { settlementDate = value; }
        }
        private decimal couponRate;
        public decimal CouponRate
        {
            get { return couponRate; }
            set { couponRate = value; }
        }
        private DateTime redemptionDate;
        public DateTime RedemptionDate
        {
            get { return redemptionDate; }
            set { redemptionDate = value; }
        }
        /// <summary>
        /// Defaults to 100, so price and accrued interest read per 100 of redemption value unless
        /// this is changed.
        /// </summary>
        private decimal redemptionValue=100;
        public decimal RedemptionValue
        {
            get { return redemptionValue; }
            set { redemptionValue = value; }
        }
        private EnumBondPeriod periodType=EnumBondPeriod.ActualCountYear;
        public EnumBondPeriod PeriodType
        {
            get { return periodType; }
            set { periodType = value; }
        }
        private EnumBondCompunding compoundingType = EnumBondCompunding.SemiAnnual;
        public EnumBondCompunding CompoundingType
        {
            get { return compoundingType; }
            set { compoundingType = value; }
        }
        private decimal yield;
        public decimal Yield
        {
            get { return yield; }
            set { yield = value; }
        }
        private decimal price;
        public decimal Price
        {
            get { return price; }
            set { price = value; }
        }
        private decimal accruedInterest;
        public decimal AccruedInterest
        {
            get { return accruedInterest; }
            set { accruedInterest = value; }
        }
        private decimal modifiedDuration;
        public decimal ModifiedDuration
        {
            get { return modifiedDuration; }
            set { modifiedDuration = value; }
        }

        public void CalculateBondFigures()
        {
            // If CalculatePrice throws, CalculateDuration is not reached and ModifiedDuration
            // keeps its previous value.
            CalculatePrice();
            CalculateDuration();
        }

        public void CalculatePrice()
        {
            decimal intPeriod = GetPeriodsForTerm();
            // GetPeriodsForTerm returns whole periods plus a stub fraction. For example, 3.4 gives
            // intAccFrac 0.6 and four cash flows, discounted 0.4, 1.4, 2.4 and 3.4 periods ahead.
            decimal intAccFrac = Math.Ceiling(intPeriod) - intPeriod;
            intPeriod = Math.Ceiling(intPeriod);
            // Coupon rate and yield are percentages split per period. A CouponRate of 6 with
            // SemiAnnual gives 0.03, and any other compounding type divides by 1.
            decimal intCouponPerPeriod = CouponRate / 100.0m / (CompoundingType == EnumBondCompunding.SemiAnnual ? 2 : 1);
            decimal intYield = Yield/100.0m/(CompoundingType==EnumBondCompunding.SemiAnnual?2:1);
            // Each coupon equals the per-period rate times the redemption value, for example 0.03
            // × 100 = 3.
            decimal intCashFlows = intCouponPerPeriod * RedemptionValue;
            decimal intAccumulatedPV = 0.0m;
            for (int i = 1; i <= intPeriod; i++)
            {
                // Only the last period adds the redemption value to its coupon.
                if (i == intPeriod)
                    intAccumulatedPV += (intCashFlows + RedemptionValue) / Convert.ToDecimal(Math.Pow(Convert.ToDouble(1 + intYield), Convert.ToDouble(i - intAccFrac)));
                else
                    intAccumulatedPV += (intCashFlows) / Convert.ToDecimal(Math.Pow(Convert.ToDouble(1 + intYield), Convert.ToDouble(i-intAccFrac)));
            }
            // Accrued interest is the elapsed share of the current coupon. A coupon of 3 with
            // intAccFrac 0.6 gives 1.8, which is taken off the discounted sum to leave the clean
            // Price. If settlement falls on or after redemption, the period count is 0, the loop
            // is skipped and both values become 0.
            AccruedInterest = intCashFlows * intAccFrac;
            decimal intCleanPrice = intAccumulatedPV - AccruedInterest;
            Price = intCleanPrice;

        }

        /// <summary>
        /// Needs only the bond's terms, not the results of CalculatePrice.
        /// </summary>
        public void CalculateDuration()
        {
            decimal intCouponRate = CouponRate / 100.0m / (CompoundingType == EnumBondCompunding.SemiAnnual ? 2 : 1);
            decimal intYield = Yield / 100.0m / (CompoundingType == EnumBondCompunding.SemiAnnual ? 2 : 1);
            decimal intPeriod = GetPeriodsForTerm();
            decimal intAccFrac = Math.Ceiling(intPeriod) - intPeriod;
            // When the period count rounds up to 0, both loops are skipped, the denominator stays
            // 0 and the division below throws DivideByZeroException.
            intPeriod = Math.Ceiling(intPeriod);
            decimal intDenominator = 0.0m;
            decimal intNumerator = 0.0m;
            decimal intResult;
            for (int i = 1; i <= intPeriod; i++)
            {
                // This sums the same discounted flows as CalculatePrice, without subtracting
                // accrued interest.
                if (i == intPeriod)
                    intDenominator += (RedemptionValue + RedemptionValue * intCouponRate) / Convert.ToDecimal(Math.Pow(Convert.ToDouble(1 + intYield), Convert.ToDouble(i-intAccFrac)));
                else
                    intDenominator += (RedemptionValue * intCouponRate) / Convert.ToDecimal(Math.Pow(Convert.ToDouble(1 + intYield), Convert.ToDouble(i-intAccFrac)));
            }

            for (int i = 1; i <= intPeriod; i++)
            {
                // Each discounted flow is weighted by its time in years: (i - intAccFrac) periods,
                // divided by 2 for SemiAnnual. For example, 3.4 periods counts as 1.7 years.
                if (i == intPeriod)
                    intNumerator += ((RedemptionValue + RedemptionValue * intCouponRate) / Convert.ToDecimal(Math.Pow(Convert.ToDouble(1 + intYield), Convert.ToDouble(i - intAccFrac)))) * (((i-intAccFrac)) / (CompoundingType == EnumBondCompunding.SemiAnnual ? 2 : 1));
                else
                    intNumerator += (RedemptionValue * intCouponRate / Convert.ToDecimal(Math.Pow(Convert.ToDouble(1 + intYield), Convert.ToDouble(i - intAccFrac)))) * (((i-intAccFrac)) / (CompoundingType == EnumBondCompunding.SemiAnnual ? 2 : 1));
                        
            }
            // The denominator is the full (dirty) price, so this is Macaulay duration measured
            // from settlement.
            intResult = intNumerator / intDenominator;
            // Dividing by one plus the per-period yield gives modified duration. For example, a
            // Macaulay value of 4 at 0.03 gives about 3.883.
            ModifiedDuration = intResult / (1 + intYield);

        }

        /// <summary>
        /// Returns the length of months 1 to 12; any other month number returns -1.
        /// </summary>
        private int GetDaysForMonth(int year,int month)
        {
            switch (month)
            {
                case 1: return 31;
                // Century years like 1900 and 2100 are not leap years, so they get 28 days.
                case 2: return DateTime.IsLeapYear(year) ? 29 : 28;
                case 3: return 31;
                case 4: return 30;
                case 5: return 31;
                case 6: return 30;
                case 7: return 31;
                case 8: return 31;
                case 9: return 30;
                case 10: return 31;
                case 11: return 30;
                case 12: return 31;
                default: return -1;
            }
        }

        /// <summary>
        /// True only when the day equals the month's length. February is checked against the
        /// leap-year rule in GetDaysForMonth.
        /// </summary>
        private bool IsLastDayOfMonth(int year,int month, int day)
        {
            if (month == 1 && day == 31)
                return true;
            else if (month == 2 && day == GetDaysForMonth(year, month))
                return true;
            else if (month == 3 && day == 31)
                return true;
            else if (month == 4 && day == 30)
                return true;
            else if (month == 5 && day == 31)
                return true;
            else if (month == 6 && day == 30)
                return true;
            else if (month == 7 && day == 31)
                return true;
            else if (month == 8 && day == 31)
                return true;
            else if (month == 9 && day == 30)
                return true;
            else if (month == 10 && day == 31)
                return true;
            else if (month == 11 && day == 30)
                return true;
            else if (month == 12 && day == 31)
                return true;
            else return false;
        }

        /// <summary>
        /// Counts coupon periods between settlement and redemption under a 30-day month convention.
        /// The result is a whole number of intervals plus a stub fraction.
        /// </summary>
        private decimal Get360BondPeriods(DateTime Settlement, DateTime Redemp, int monthInterval)
        {
            DateTime intItrDate = Redemp;
            decimal days;
            days = 0.0m;
            while (intItrDate >= Settlement)
            {
                DateTime itrTemp = intItrDate;
                // The loop steps back one interval at a time for as long as the new date stays on
                // or after settlement, adding 1 per step. If settlement is after redemption, the
                // outer loop never runs and the result is 0.
                if (itrTemp.AddMonths(monthInterval * -1) >= Settlement)
                {
                    intItrDate = intItrDate.AddMonths(monthInterval * -1);
                    // When redemption is a month end, every step is pinned to the month's last
                    // day. A redemption on the last day of February therefore steps back to the
                    // 31st of August rather than the 28th.
                    intItrDate = IsLastDayOfMonth(Redemp.Year, Redemp.Month, Redemp.Day) ? new DateTime(intItrDate.Year, intItrDate.Month, GetDaysForMonth(intItrDate.Year,intItrDate.Month)) : intItrDate;
                    days += 1.0m;
                }
                else
                    break;
            }
            // A stub remains only when the last coupon date reached is still after settlement. If
            // that date lands exactly on settlement, the count is a whole number.
            if (intItrDate > Settlement)
            {
                DateTime intItrCountDate=intItrDate;
                List<DateTime> l = new List<DateTime>();
                int x = 0;
                int y = 0;
                int intMonthDays = 0;


                DateTime intMaturityDateAsComparison = intItrDate;
                DateTime intPeriodStartDate = intItrDate.AddMonths(-6);
                intPeriodStartDate = IsLastDayOfMonth(intMaturityDateAsComparison.Year, intMaturityDateAsComparison.Month, intMaturityDateAsComparison.Day) ? new DateTime(intPeriodStartDate.Year, intPeriodStartDate.Month, GetDaysForMonth(intPeriodStartDate.Year,intPeriodStartDate.Month)) : intPeriodStartDate;
                // Walks back from that coupon date one month at a time while it stays on or after
                // settlement, then one day at a time. Each month step is recorded in l and each
                // day step in x.
                while (intItrCountDate >= Settlement)
                {
                    DateTime itrCountTemp = intItrCountDate;
                    if (itrCountTemp.AddMonths(-1) >= Settlement)
                    {
                        itrCountTemp = itrCountTemp.AddMonths(-1);
                        intItrCountDate = IsLastDayOfMonth(intItrCountDate.Year, intItrCountDate.Month, intItrCountDate.Day) ? new DateTime(itrCountTemp.Year, itrCountTemp.Month, GetDaysForMonth(itrCountTemp.Year, itrCountTemp.Month)) : itrCountTemp;
                        DateTime m = new DateTime(intItrCountDate.Year, intItrCountDate.Month, intItrCountDate.Day);
                        l.Add(m);
                    }
                    else if (itrCountTemp.AddDays(-1) >= Settlement)
                    {
                        intItrCountDate=intItrCountDate.AddDays(-1);
                        x++;
                    }
                    else
                        break;
                }
                y = monthInterval * 30;
                foreach(DateTime elem in l)
                  intMonthDays += 30;
                intMonthDays += x;
                // Each month counts as 30 days and each leftover day as 1, over monthInterval ×
                // 30. For example, 2 months and 10 days with a 6-month interval gives (60 + 10) /
                // 180 ≈ 0.389.
                days += ((intMonthDays*1.0m) / (y*1.0m));

            }
            return days;


        }

        /// <summary>
        /// Same backward walk as Get360BondPeriods, but the stub is measured in actual calendar
        /// days.
        /// </summary>
        private decimal GetACTBondPeriods(DateTime Settlement, DateTime Redemp, int monthInterval)
        {
            DateTime intItrDate = Redemp;
            decimal days;
            days = 0.0m;
            while (intItrDate >= Settlement)
            {
                DateTime itrTemp = intItrDate;
                if (itrTemp.AddMonths(monthInterval * -1) >= Settlement)
                {
                    intItrDate = intItrDate.AddMonths(monthInterval * -1);
                    intItrDate = IsLastDayOfMonth(Redemp.Year, Redemp.Month, Redemp.Day) ? new DateTime(intItrDate.Year, intItrDate.Month, GetDaysForMonth(intItrDate.Year, intItrDate.Month)) : intItrDate;
                    days += 1.0m;
                }
                else
                    break;
            }
            // Whole intervals are counted exactly as in Get360BondPeriods; only the stub
            // measurement below differs.
            if (intItrDate > Settlement)
            {
                DateTime intItrCountDate = intItrDate;
                List<DateTime> l = new List<DateTime>();
                int x = 0;
                int y = 0;
                int intMonthDays = 0;


                DateTime intMaturityDateAsComparison = intItrDate;
                // The period start is one coupon interval back, so the period length used here is
                // about half a year for semiannual and a year for annual coupons.
                DateTime intPeriodStartDate = intItrDate.AddMonths(monthInterval * -1);
                intPeriodStartDate = IsLastDayOfMonth(intMaturityDateAsComparison.Year, intMaturityDateAsComparison.Month, intMaturityDateAsComparison.Day) ? new DateTime(intPeriodStartDate.Year, intPeriodStartDate.Month, GetDaysForMonth(intPeriodStartDate.Year, intPeriodStartDate.Month)) : intPeriodStartDate;
                while (intItrCountDate >= Settlement)
                {
                    DateTime itrCountTemp = intItrCountDate;
                    if (itrCountTemp.AddMonths(-1) >= Settlement)
                    {
                        itrCountTemp = itrCountTemp.AddMonths(-1);
                        intItrCountDate = IsLastDayOfMonth(intItrCountDate.Year, intItrCountDate.Month, intItrCountDate.Day) ? new DateTime(itrCountTemp.Year, itrCountTemp.Month, GetDaysForMonth(itrCountTemp.Year, itrCountTemp.Month)) : itrCountTemp;
                        DateTime m = new DateTime(intItrCountDate.Year, intItrCountDate.Month, intItrCountDate.Day);
                        l.Add(m);
                    }
                    else if (itrCountTemp.AddDays(-1) >= Settlement)
                    {
                        intItrCountDate = intItrCountDate.AddDays(-1);
                        x++;
                    }
                    else
                        break;
                }
                // The divisor is the actual length of the coupon period ending at the last coupon
                // date reached. For a six-month interval that is between 181 and 184 days.
                y = Convert.ToInt32(intMaturityDateAsComparison.Subtract(intPeriodStartDate).TotalDays);
                foreach (DateTime elem in l)
                    intMonthDays += GetDaysForMonth(elem.Year,elem.Month);
                intMonthDays += x;
                // For example, one month step landing in March (31 days) plus 10 single days, over
                // a 182-day period, gives 41 / 182 ≈ 0.225.
                days += ((intMonthDays * 1.0m) / (y * 1.0m));

            }
            return days;


        }

        /// <summary>
        /// SemiAnnual selects a 6-month interval and any other compounding type selects 12.
        /// ActualCountYear selects the actual-day counter and any other period type selects the
        /// 30-day one.
        /// </summary>
        private decimal GetPeriodsForTerm()
        {
            if(CompoundingType==EnumBondCompunding.SemiAnnual)
            {
                if(PeriodType==EnumBondPeriod.ActualCountYear)
                    return GetACTBondPeriods(SettlementDate,RedemptionDate,6);
                else
                    return Get360BondPeriods(SettlementDate, RedemptionDate, 6);
            }
            else
            {
                if (PeriodType == EnumBondPeriod.ActualCountYear)
                    return GetACTBondPeriods(SettlementDate, RedemptionDate, 12);
                else
                    return Get360BondPeriods(SettlementDate, RedemptionDate, 12);
            }
        }

        /// <summary>
        /// Copies all ten properties, inputs and results alike. Each one is a DateTime, decimal or
        /// enum value, so the copy shares no state with this object.
        /// </summary>
        public Object Clone()
        {
            BondCalculation cloneRecord = new BondCalculation();
            cloneRecord.AccruedInterest = AccruedInterest;
            cloneRecord.CompoundingType = CompoundingType;
            cloneRecord.CouponRate = CouponRate;
            cloneRecord.ModifiedDuration = ModifiedDuration;
            cloneRecord.PeriodType = PeriodType;
            cloneRecord.Price = Price;
            cloneRecord.RedemptionDate = RedemptionDate;
            cloneRecord.RedemptionValue = RedemptionValue;
            cloneRecord.SettlementDate = SettlementDate;
            cloneRecord.Yield = Yield;
            return cloneRecord;

        }
    }
}
