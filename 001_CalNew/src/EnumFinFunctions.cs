namespace CalNew
{
    /// <summary>
    /// Financial functions and worksheet rows. The numbers key FinTeleTextStatements' tables and
    /// the worksheet entries (and go back by Enum.Parse), beside the VelbeVel option enums
    /// (2001-2309), so each number is used once. DataX and DataY are also the characters that start
    /// the data worksheet's keys ('x' and 'y', followed by the index), which no other key holds.
    /// </summary>
    public enum EnumFinFunctions
    {
        Null = 0,

        // Time value of money, cash flows, interest conversion
        N = 1001,
        IYr = 1002,
        Pv = 1003,
        Pmt = 1004,
        Fv = 1005,
        PYr = 1006,
        CYr = 1007,
        Nom = 1008,
        Eff = 1009,
        Npv = 1010,
        Irr = 1011,
        Mirr = 1012,
        Cf = 1013,

        // Amortization
        AmrtP = 1101,
        AmrtPay = 1102,
        AmrtInter = 1103,
        AmrtPrin = 1104,
        AmrtBal = 1105,

        // Break-even
        BreakEvenFCost = 1201,
        BreakEvenVc = 1202,
        BreakEvenP = 1203,
        BreakEvenPft = 1204,
        BreakEvenQ = 1205,

        // Depreciation
        DeprMethod = 1301,
        DeprCost = 1302,
        DeprSalvage = 1303,
        DeprLife = 1304,
        DeprConv = 1305,
        DeprMonth = 1306,
        DeprDateOfPurchase = 1307,
        DeprYearToCompute = 1308,
        Depr = 1309,
        DeprRBV = 1310,
        DeprRDV = 1311,

        // Statistics
        DataX = 'x',
        DataY = 'y',
        DataXMean = 1401,
        DataYMean = 1402,
        DataXVar = 1403,
        DataYVar = 1404,
        DataXStd = 1405,
        DataYStd = 1406,
        DataCoXY = 1407,

        // Bond
        BondSDT = 1501,
        BondCPN = 1502,
        BondRDT = 1503,
        BondRV = 1504,
        BondCompoundType = 1505,
        BondPeriodType = 1506,
        BondYield = 1507,
        BondPri = 1508,
        BondAI = 1509,
        BondDur = 1510
    }
}
