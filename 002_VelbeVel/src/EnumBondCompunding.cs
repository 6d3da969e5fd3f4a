namespace VelbeVel
{
    /// <summary>
    /// Coupons of a bond per year: one or two. The numbers key FinTeleTextStatements' tables, so
    /// they stay in a range of their own.
    /// </summary>
    public enum EnumBondCompunding
    {
        OneCoupon = 2201,
        SemiAnnual = 2202
    }
}
