namespace CalNew
{
    /// <summary>
    /// The worksheet being stepped through with the arrow keys; Null when none is open.
    /// </summary>
    public enum EnumWorkSheetModes
    {
        Null,
        Cashflows,
        Data,
        BreakEven,
        Amortization,
        Bond,
        Depreciation
    }
}
