namespace CalNew
{
    /// <summary>
    /// Payments at the beginning or at the end of each period.
    /// </summary>
    public enum EnumFinModes
    {
        Beg,
        End
    }
}
