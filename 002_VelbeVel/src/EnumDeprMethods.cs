namespace VelbeVel
{
    /// <summary>
    /// Depreciation methods. The numbers key FinTeleTextStatements' tables beside EnumFinFunctions,
    /// so they stay in a range of their own.
    /// </summary>
    public enum EnumDeprMethods
    {
        SL = 2001,
        DB = 2002,
        SYD = 2003
    }
}
