using System;
using System.Globalization;

namespace VelbeVel
{
    /// <summary>
    /// Depreciation of an asset by straight line (SL), double declining balance (DB, shown as
    /// "Double Declining (DD)") or sum of the years' digits (SYD), for one accounting year at a
    /// time. The accounting year starts on the "dd-MMM" day given to the constructor, e.g. "01-Apr".
    /// The life is counted in years from the purchase; the convention sets the share f of the
    /// first accounting year that the asset is depreciated, and the life then runs on across the
    /// later accounting years, so with f below 1 the last part of it falls in one more year.
    /// The months, quarters and halves below are counted from the start of the accounting year
    /// that holds the purchase date, m being the whole months before the purchase (0 to 11):
    /// - NoPartial: whole years, f = 1 whatever the purchase date.
    /// - Ey (end of year): the asset counts as bought at the end of its first accounting year,
    ///   f = 0, so that year has no depreciation.
    /// - Hyfco (half-year): the asset counts as bought at mid-year, f = 1/2.
    /// - Hyrfs (half-year from the start of its half): a purchase in the first half gives the
    ///   whole year, one in the second half half a year.
    /// - Mmfco (mid-month): the asset counts as bought in the middle of its month,
    ///   f = (12 - m - 1/2) / 12.
    /// - Mmrfs (month from the start of its month): the month of purchase counts whole,
    ///   f = (12 - m) / 12.
    /// - Fcqyco (mid-quarter): the asset counts as bought in the middle of its quarter,
    ///   f = (4 - q - 1/2) / 4 with q = m / 3.
    /// - Fcqycoact (mid-quarter, actual days): as Fcqyco, with the quarter's middle and the year
    ///   measured in actual days.
    /// - DayConverting (actual days): the days from the purchase date to the year's end over the
    ///   days of the year.
    /// DB depreciates 2 / life of the book value for each year, times the share of the year the
    /// asset is depreciated, and never takes the book value below salvage. SL and SYD spread
    /// each year of life evenly over its time, so a part-year takes its part of it.
    /// </summary>
    public class DepreciationCalculation : ICloneable
    {
        private string accountingYear;
        private DateTime accountingYearStart;

        private EnumDeprMethods deprMethod = EnumDeprMethods.SL;
        public EnumDeprMethods DeprMethod
        {
            get { return deprMethod; }
            set { deprMethod = value; }
        }
        private decimal depreCost;
        public decimal DepreCost
        {
            get { return depreCost; }
            set { depreCost = value; }
        }
        private decimal depreSalvageValue;
        public decimal DepreSalvageValue
        {
            get { return depreSalvageValue; }
            set { depreSalvageValue = value; }
        }
        private decimal depreLife;
        public decimal DepreLife
        {
            get { return depreLife; }
            set { depreLife = value; }
        }
        private EnumDeprConvention depreConvention = EnumDeprConvention.NoPartial;
        public EnumDeprConvention DepreConvention
        {
            get { return depreConvention; }
            set { depreConvention = value; }
        }
        private DateTime deprDateOfPurchase;
        public DateTime DeprDateOfPurchase
        {
            get { return deprDateOfPurchase; }
            set { deprDateOfPurchase = value; }
        }
        private int deprYearToCompute = 1;
        public int DeprYearToCompute
        {
            get { return deprYearToCompute; }
            set { deprYearToCompute = value; }
        }
        private decimal deprValue;
        public decimal DeprValue
        {
            get { return deprValue; }
            set { deprValue = value; }
        }
        private decimal deprRemainingBookValue;
        public decimal DeprRemainingBookValue
        {
            get { return deprRemainingBookValue; }
            set { deprRemainingBookValue = value; }
        }
        private decimal deprRemainingDeprValue;
        public decimal DeprRemainingDeprValue
        {
            get { return deprRemainingDeprValue; }
            set { deprRemainingDeprValue = value; }
        }

        /// <summary>
        /// accountingYear is the first day of the accounting year as "dd-MMM", e.g. "01-Jan";
        /// only its day and month are used.
        /// </summary>
        public DepreciationCalculation(string accountingYear)
        {
            this.accountingYear = accountingYear;
            accountingYearStart = DateTime.ParseExact(accountingYear, "dd-MMM", CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Sets DeprValue, DeprRemainingBookValue and DeprRemainingDeprValue for accounting year
        /// 'year', 1 being the year of purchase. A negative cost or salvage, a salvage above cost
        /// or a life not above zero is invalid input; a year before the first or after the last
        /// one that depreciates is out of range.
        /// </summary>
        public void CalculateDepreciation(int year)
        {
            if (DepreCost < 0.0m || DepreSalvageValue < 0.0m || DepreSalvageValue > DepreCost || DepreLife <= 0.0m)
                throw new ExceptionInvalidInput();
            decimal first = GetFirstYearShare();
            if (year < 1 || year > Math.Ceiling(DepreLife - first) + 1)
                throw new ExceptionNotInRange();

            // Year k runs from f + k - 2 to f + k - 1 in years of life, cut to 0 and the life.
            decimal start = Math.Max(0.0m, first + year - 2);
            decimal end = Math.Min(DepreLife, first + year - 1);
            decimal bookValue;
            if (DeprMethod == EnumDeprMethods.DB)
            {
                bookValue = DepreCost;
                for (int k = 1; k <= year; k++)
                {
                    decimal share = Math.Min(DepreLife, first + k - 1) - Math.Max(0.0m, first + k - 2);
                    DeprValue = Math.Min(bookValue * 2.0m / DepreLife * share, bookValue - DepreSalvageValue);
                    bookValue -= DeprValue;
                }
            }
            else
            {
                DeprValue = GetDepreciationUpTo(end) - GetDepreciationUpTo(start);
                bookValue = DepreCost - GetDepreciationUpTo(end);
            }
            DeprRemainingBookValue = bookValue;
            DeprRemainingDeprValue = bookValue - DepreSalvageValue;
        }

        /// <summary>
        /// SL or SYD depreciation over the first 'time' years of life. Year of life j weighs its
        /// length under SL and the life left at its start under SYD; a last part-year of life, e.g.
        /// the half year of a 5.5-year life, weighs its length or the half year left.
        /// </summary>
        private decimal GetDepreciationUpTo(decimal time)
        {
            decimal weights = 0.0m;
            decimal weighted = 0.0m;
            for (int j = 1; j <= Math.Ceiling(DepreLife); j++)
            {
                decimal length = Math.Min(1.0m, DepreLife - j + 1);
                decimal weight = DeprMethod == EnumDeprMethods.SYD ? DepreLife - j + 1 : length;
                weights += weight;
                weighted += weight * Math.Min(Math.Max(time - j + 1, 0.0m), length) / length;
            }
            return (DepreCost - DepreSalvageValue) * weighted / weights;
        }

        /// <summary>
        /// The share of the first accounting year that is depreciated, from the convention and the
        /// purchase date; the class summary gives each rule.
        /// </summary>
        private decimal GetFirstYearShare()
        {
            DateTime purchase = DeprDateOfPurchase.Date;
            DateTime yearStart = new DateTime(purchase.Year, accountingYearStart.Month, accountingYearStart.Day);
            if (yearStart > purchase)
                yearStart = yearStart.AddYears(-1);
            DateTime yearEnd = yearStart.AddYears(1);
            decimal yearDays = (yearEnd - yearStart).Days;
            int months = 0;
            while (yearStart.AddMonths(months + 1) <= purchase)
                months++;
            DateTime quarterStart = yearStart.AddMonths(months / 3 * 3);
            decimal quarterDays = (quarterStart.AddMonths(3) - quarterStart).Days;

            switch (DepreConvention)
            {
                case EnumDeprConvention.Ey: return 0.0m;
                case EnumDeprConvention.Hyfco: return 0.5m;
                case EnumDeprConvention.Hyrfs: return (2 - months / 6) / 2.0m;
                case EnumDeprConvention.Mmfco: return (12 - months - 0.5m) / 12.0m;
                case EnumDeprConvention.Mmrfs: return (12 - months) / 12.0m;
                case EnumDeprConvention.Fcqyco: return (4 - months / 3 - 0.5m) / 4.0m;
                case EnumDeprConvention.Fcqycoact: return ((yearEnd - quarterStart).Days - quarterDays / 2.0m) / yearDays;
                case EnumDeprConvention.DayConverting: return (yearEnd - purchase).Days / yearDays;
                default: return 1.0m;
            }
        }

        public Object Clone()
        {
            DepreciationCalculation cloneRecord = new DepreciationCalculation(accountingYear);
            cloneRecord.DeprMethod = DeprMethod;
            cloneRecord.DepreCost = DepreCost;
            cloneRecord.DepreSalvageValue = DepreSalvageValue;
            cloneRecord.DepreLife = DepreLife;
            cloneRecord.DepreConvention = DepreConvention;
            cloneRecord.DeprDateOfPurchase = DeprDateOfPurchase;
            cloneRecord.DeprYearToCompute = DeprYearToCompute;
            cloneRecord.DeprValue = DeprValue;
            cloneRecord.DeprRemainingBookValue = DeprRemainingBookValue;
            cloneRecord.DeprRemainingDeprValue = DeprRemainingDeprValue;
            return cloneRecord;
        }
    }
}
