namespace CalNew
{
    /// <summary>
    /// Digit keys. ZERO..NINE are their digit (Convert.ToInt32 of a key is the digit shown);
    /// DOUBLEZERO is the "00" key.
    /// </summary>
    public enum NumKeys
    {
        ZERO = 0,
        ONE = 1,
        TWO = 2,
        THREE = 3,
        FOUR = 4,
        FIVE = 5,
        SIX = 6,
        SEVEN = 7,
        EIGHT = 8,
        NINE = 9,
        DOUBLEZERO = 10
    }
}
