namespace VelbeVel
{
    /// <summary>
    /// Day count of a bond: actual days or a 360-day year. The numbers key FinTeleTextStatements'
    /// tables, so they stay in a range of their own.
    /// </summary>
    public enum EnumBondPeriod
    {
        ActualCountYear = 2101,
        T360 = 2102
    }
}
