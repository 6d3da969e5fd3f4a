namespace CalNew
{
    /// <summary>
    /// Angle unit of the trigonometric keys. CalculationUtil treats 0 as degrees.
    /// </summary>
    public enum EnumTrigModes
    {
        Deg = 0,
        Rad = 1
    }
}
