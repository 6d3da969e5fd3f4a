namespace CalNew
{
    /// <summary>
    /// Keys of the calculator's expression line. Each number is the character the expression and
    /// CalculationUtil's evaluator use for it ((char)op.GetHashCode()): the binary operators
    /// ('+', '-', 'x', '/' as shown, '^' power, '~' root), the brackets, '!' and '%', and the codes
    /// CalculateSingleOperation reads ('R' square root, 'O' lg, 'L' ln, 'N' sin, 'C' cos, 'T' tan,
    /// 'W' asin, 'V' acos, 'U' atan, 'I' reciprocal, 'E' exponent). The names are shown lower-cased
    /// ("lg(", "acos("), so they stay as they are. Members the evaluator never reads get characters
    /// of their own; no two members share a number.
    /// </summary>
    public enum CurrentOperation
    {
        NULL = 0,
        EQUAL = '=',
        FORMULA = '#',
        ADD = '+',
        MINUS = '-',
        MULTIPLY = 'x',
        DIVIDE = '/',
        Xy = '^',
        ROOT = '~',
        Sqr = '\u00B2',
        CUBE = '\u00B3',
        Sqrt = 'R',
        CUBERT = '\u221B',
        Lg = 'O',
        Ln = 'L',
        SIN = 'N',
        COS = 'C',
        TAN = 'T',
        ASIN = 'W',
        ACOS = 'V',
        ATAN = 'U',
        FACT = '!',
        Per = '%',
        Recpro = 'I',
        E = 'E',
        TENX = '\u23E8',
        BRACKETOPEN = '(',
        BRACKETCLOSE = ')'
    }
}
