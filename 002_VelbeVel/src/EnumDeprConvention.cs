namespace VelbeVel
{
    /// <summary>
    /// First-year conventions of a depreciation; the names are stored in config.xml and shown on
    /// the depreciation settings screen. DepreciationCalculation says which rule each takes.
    /// </summary>
    public enum EnumDeprConvention
    {
        NoPartial = 2301,
        Ey = 2302,
        Hyfco = 2303,
        Hyrfs = 2304,
        Mmfco = 2305,
        Mmrfs = 2306,
        Fcqyco = 2307,
        Fcqycoact = 2308,
        DayConverting = 2309
    }
}
