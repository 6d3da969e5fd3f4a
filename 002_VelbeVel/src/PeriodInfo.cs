namespace VelbeVel
{
    /// <summary>
    /// One row of an amortization schedule, as Amortization.GetPeriodData fills it.
    /// </summary>
    public struct PeriodInfo
    {
        public int period;
        public decimal payment;
        public decimal interest;
        public decimal principalrepaid;
        public decimal balance;
    }
}
