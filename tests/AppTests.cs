/*
 * Runs the app end to end through Android.Host.Device. A test starts it on a files directory with
 * a list of accounts, taps views by their IDs, and reads either the top window's name or the (ID,
 * text) pairs that Device.Screen() returns. Start, StartCalculator, Text and Keys are the steps
 * the tests share. They are internal static so other tests can reach a ready calculator. xUnit
 * makes a new instance per test, so each test gets its own directory under the temp path. A test
 * that calls Start again on that directory sees the files its earlier start left, and Dispose
 * removes the directory.
 */
using System;
using System.IO;
using System.Linq;
using Android.Host;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>
    /// The app as the device starts it: the launcher, the account check, the calculator's keys.
    /// The stand-in is one phone at a time, so these tests do not run in parallel.
    /// </summary>
    public class AppTests : IDisposable
    {
        public const string Account = "jane.doe@example.com";
        /// <summary>
        /// This is only a path, and nothing here creates the directory. The N format writes the
        /// Guid as 32 hex digits with no dashes.
        /// </summary>
        readonly string files = Path.Combine(Path.GetTempPath(), "calnew-tests-" + Guid.NewGuid().ToString("N"));

        public void Dispose()
        {
            // Directory.Delete throws when the directory is missing, so this check lets Dispose
            // pass for a test that never wrote a file. The true argument deletes the contents as
            // well.
            if (Directory.Exists(files))
                Directory.Delete(files, true);
        }

        /// <summary>
        /// An empty accounts list stands for a phone with no account, as
        /// StartWithNoAccountIsRefused uses. The CalNew.Resource assembly is the app the device
        /// loads. The device is started before it is returned, so the caller's first tap meets the
        /// first window.
        /// </summary>
        internal static Device Start(string filesDir, params string[] accounts)
        {
            var device = new Device(typeof(CalNew.Resource).Assembly, filesDir, accounts);
            device.Start();
            return device;
        }

        /// <summary>A first start on a fresh phone: terms accepted, accounts permission allowed.</summary>
        internal static Device StartCalculator(string filesDir)
        {
            // The two taps answer the terms dialog and then the accounts permission, in that
            // order. They fit a first start only, since a later start on the same directory opens
            // MainActivity at once.
            var device = Start(filesDir, Account);
            device.Tap("btn_ok");
            device.Tap("permission_allow_button");
            return device;
        }

        internal static string Text(Device device, string id)
        {
            // First throws InvalidOperationException when no view has that ID, so a missing view
            // fails the test here rather than at an assertion.
            return device.Screen().First(view => view.Key == id).Value;
        }

        internal static void Keys(Device device, string keys)
        {
            // Keys are tapped in the order written. RemoveEmptyEntries drops the empty words that
            // doubled spaces would give.
            foreach (string key in keys.Split(' ', StringSplitOptions.RemoveEmptyEntries))
                device.Tap(key);
        }

        [Fact]
        public void FirstStartShowsTermsThenCalculatorAndSecondStartGoesStraightThere()
        {
            // The first start shows the terms dialog. Accepting it and then allowing the
            // permission writes Net/config.xml, which holds the account.
            var device = Start(files, Account);
            Assert.Equal("DialogPermission", device.TopWindow);
            device.Tap("btn_ok");
            device.Tap("permission_allow_button");
            Assert.Equal("MainActivity", device.TopWindow);
            Assert.True(File.Exists(Path.Combine(files, "Net", "config.xml")));
            Assert.Contains(Account, File.ReadAllText(Path.Combine(files, "Net", "config.xml")));

            // A second start on the same directory finds the config and skips both dialogs.
            device = Start(files, Account);
            Assert.Equal("MainActivity", device.TopWindow);

            // A first run cut short leaves an empty config.xml: the next start writes it anew.
            File.WriteAllText(Path.Combine(files, "Net", "config.xml"), "");
            device = Start(files, Account);
            Assert.Equal("MainActivity", device.TopWindow);
            Assert.Contains(Account, File.ReadAllText(Path.Combine(files, "Net", "config.xml")));
        }

        [Fact]
        public void StartWithAnotherAccountIsRefused()
        {
            // StartCalculator stores Account in the config, so a start with a different account is
            // met by DialogError. Its OK button closes the app.
            StartCalculator(files);
            var device = Start(files, "someone.else@example.com");
            Assert.Equal("DialogError", device.TopWindow);
            Assert.Equal("Google email account is invalid. Application will quit.", Text(device, "message_template"));
            device.Tap("btn_ok");
            Assert.True(device.Closed);
        }

        [Fact]
        public void StartWithNoAccountIsRefused()
        {
            // With no account both dialogs still pass, and the refusal comes after the permission.
            // No config file is left behind.
            var device = Start(files);
            device.Tap("btn_ok");
            device.Tap("permission_allow_button");
            Assert.Equal("A Google email account cannot be found. Application will quit.", Text(device, "message_template"));
            device.Tap("btn_ok");
            Assert.True(device.Closed);
            Assert.False(File.Exists(Path.Combine(files, "Net", "config.xml")));
        }

        [Fact]
        public void DeclinedTermsOrDeniedPermissionCloseTheApp()
        {
            // Cancelling the terms closes the app at once, while denying the permission first
            // shows DialogError.
            var device = Start(files, Account);
            device.Tap("btn_cancel");
            Assert.True(device.Closed);

            device = Start(files, Account);
            device.Tap("btn_ok");
            device.Tap("permission_deny_button");
            Assert.Equal("DialogError", device.TopWindow);
            device.Tap("btn_ok");
            Assert.True(device.Closed);
        }

        [Fact]
        public void ArithmeticKeysEvaluateWithBrackets()
        {
            var device = StartCalculator(files);
            // 900 ÷ 0.9 = 1000. The two CEBtn taps clear the display before the next expression,
            // and 1 + (2 × 3) = 7 shows the bracket is evaluated first.
            Keys(device, "NineBtn ZeroBtn ZeroBtn DivBtn ZeroBtn DecBtn NineBtn EqualsBtn");
            Assert.Equal("1000", Text(device, "TextViewMain"));
            Keys(device, "CEBtn CEBtn OneBtn AddBtn OpenBracketBtn TwoBtn MultBtn ThreeBtn CloseBracketBtn EqualsBtn");
            Assert.Equal("7", Text(device, "TextViewMain"));
            // Division by zero shows "infinity" on the display. Digits typed after it start a new
            // number, "12".
            Keys(device, "OneBtn DivBtn ZeroBtn EqualsBtn");
            Assert.Equal("infinity", Text(device, "TextViewMain"));
            Keys(device, "OneBtn TwoBtn");
            Assert.Equal("12", Text(device, "TextViewMain"));
        }

        [Fact]
        public void EnterAndComputeFutureValueOfLumpSum()
        {
            var device = StartCalculator(files);
            // The sign key follows the digits, so pv is −4500, with i = 10 and two compounding
            // periods a year. The asserted 8081.35 equals 4500 × 1.05^12, a 5% rate per period
            // over 12 periods. fv comes out positive against the negative pv.
            Keys(device, "PVBtn FourBtn FiveBtn ZeroBtn ZeroBtn SignBtn EnterBtn IBtn OneBtn ZeroBtn EnterBtn CYBtn TwoBtn EnterBtn NBtn OneBtn TwoBtn EnterBtn FVBtn CPTBtn");
            Assert.Equal("fv = 8081.35", Text(device, "TextViewTele"));
        }

        [Fact]
        public void ScientificAndTrigKeysInDegThenRad()
        {
            var device = StartCalculator(files);
            // 4² = 16 here, and 2^10 = 1024 below.
            Keys(device, "FourBtn SqBtn EqualsBtn");
            Assert.Equal("16", Text(device, "TextViewMain"));
            Keys(device, "CEBtn CEBtn TwoBtn XyBtn OneBtn ZeroBtn EqualsBtn");
            Assert.Equal("1024", Text(device, "TextViewMain"));
            // In DEG mode, 30 followed by SinBtn gives 0.5, the sine of 30°.
            Keys(device, "CEBtn CEBtn ThreeBtn ZeroBtn SinBtn EqualsBtn");
            Assert.Equal("0.5", Text(device, "TextViewMain"));
            // The display shows 103 without EqualsBtn: 10² is added to the pending 3.
            Keys(device, "CEBtn CEBtn ThreeBtn AddBtn TwoBtn TenxBtn");
            Assert.Equal("103", Text(device, "TextViewMain"));
            // DegBtn switches the mode to RAD before the new number, so the cosine of 3.14159265
            // rounds to −1.
            Keys(device, "DegBtn CEBtn CEBtn ThreeBtn DecBtn OneBtn FourBtn OneBtn FiveBtn NineBtn TwoBtn SixBtn FiveBtn CosBtn EqualsBtn");
            Assert.Equal("RAD", Text(device, "TextViewDeg"));
            Assert.Equal("-1", Text(device, "TextViewMain"));
        }

        [Fact]
        public void NpvIrrAndMirrOfOneKeyedSeries()
        {
            var device = StartCalculator(files);
            // Sets i = 10 and the series −1000, 300, 400, 500 from cf0. EnterBtn stores each value
            // and DownBtn moves to the next. npv = −1000 + 300/1.1 + 400/1.21 + 500/1.331 ≈
            // −21.04.
            Keys(device, "IBtn OneBtn ZeroBtn EnterBtn CFBtn OneBtn ZeroBtn ZeroBtn ZeroBtn SignBtn EnterBtn DownBtn ThreeBtn ZeroBtn ZeroBtn EnterBtn");
            Keys(device, "DownBtn FourBtn ZeroBtn ZeroBtn EnterBtn DownBtn FiveBtn ZeroBtn ZeroBtn EnterBtn NPVBtn CPTBtn");
            Assert.Equal("npv = -21.04", Text(device, "TextViewTele"));
            // The IRR computation must return within two seconds. The assertion message ties this
            // limit to the busy overlay waiting on the UI thread.
            var watch = System.Diagnostics.Stopwatch.StartNew();
            Keys(device, "IRRBtn CPTBtn");
            Assert.True(watch.ElapsedMilliseconds < 2000, "the busy overlay waits on the UI thread");
            Assert.Equal("irr = 8.90", Text(device, "TextViewTele"));
            // For mirr, the inflows grown at 10% to the end give 300 × 1.21 + 400 × 1.1 + 500 =
            // 1303, and (1303 / 1000)^(1/3) − 1 ≈ 9.22%.
            Keys(device, "MIRRBtn CPTBtn");
            Assert.Equal("mirr = 9.22", Text(device, "TextViewTele"));
        }

        [Fact]
        public void EffectiveRateFromKeyedNominal()
        {
            var device = StartCalculator(files);
            // With 12 compounding periods a year, a nominal 12% gives eff = 1.01^12 − 1 ≈ 12.68%.
            Keys(device, "CYBtn OneBtn TwoBtn EnterBtn NomBtn OneBtn TwoBtn EnterBtn EFFBtn CPTBtn");
            Assert.Equal("eff = 12.68", Text(device, "TextViewTele"));
        }

        [Fact]
        public void BondPriceFromTypedDatesAndEnterStepsCouponsPerYear()
        {
            var device = StartCalculator(files);
            // Dates are typed as digits with DecBtn as the separator: 15.03.2020 and, further
            // down, 15.03.2030, ten years apart. The coupon is 6, redemption is 100, and after
            // three DownBtn taps the yield is 5.
            Keys(device, "BondBtn OneBtn FiveBtn DecBtn ZeroBtn ThreeBtn DecBtn TwoBtn ZeroBtn TwoBtn ZeroBtn EnterBtn DownBtn SixBtn EnterBtn");
            Keys(device, "DownBtn OneBtn FiveBtn DecBtn ZeroBtn ThreeBtn DecBtn TwoBtn ZeroBtn ThreeBtn ZeroBtn EnterBtn DownBtn OneBtn ZeroBtn ZeroBtn EnterBtn");
            Keys(device, "DownBtn DownBtn DownBtn FiveBtn EnterBtn DownBtn CPTBtn");
            // 107.79 matches twice-yearly coupons: 3 every half-year over 20 half-years at 2.5%,
            // plus 100 / 1.025^20.
            Assert.Equal("pri = 107.79", Text(device, "TextViewTele"));
            // Moves back three fields to coupons per year, where EnterBtn changes the value to one
            // a year.
            Keys(device, "UpBtn UpBtn UpBtn EnterBtn");
            Assert.Equal("cpy = 1/Y", Text(device, "TextViewTele"));
        }

        [Fact]
        public void BreakEvenProfitAndFixedCostThatCannotBeMet()
        {
            var device = StartCalculator(files);
            // The asserted profit of 1000 equals (10 − 6) × 500 − 1000.
            Keys(device, "BreakEvenBtn SixBtn EnterBtn DownBtn OneBtn ZeroBtn ZeroBtn ZeroBtn EnterBtn DownBtn OneBtn ZeroBtn EnterBtn");
            Keys(device, "DownBtn FiveBtn ZeroBtn ZeroBtn EnterBtn DownBtn CPTBtn");
            Assert.Equal("pft = 1000.00", Text(device, "TextViewTele"));
            // This second entry fills other fields and computes the one three fields up. The app
            // shows "invalid input" on the main display instead of a value.
            Keys(device, "BreakEvenBtn SixBtn EnterBtn DownBtn DownBtn OneBtn ZeroBtn EnterBtn DownBtn OneBtn ZeroBtn ZeroBtn EnterBtn");
            Keys(device, "DownBtn OneBtn ZeroBtn ZeroBtn ZeroBtn EnterBtn UpBtn UpBtn UpBtn CPTBtn");
            Assert.Equal("invalid input", Text(device, "TextViewMain"));
        }

        [Fact]
        public void DepreciationWithTheMethodSteppedByEnter()
        {
            var device = StartCalculator(files);
            // EnterBtn on the first field, with nothing typed, steps the method. Then 10000, 1000
            // and 5 are entered, and 1 after three more fields. The result of 4000 matches the DB
            // year-1 row in DepreciationCalculationTests: 10000 × 2 / 5.
            Keys(device, "DeprBtn EnterBtn DownBtn OneBtn ZeroBtn ZeroBtn ZeroBtn ZeroBtn EnterBtn DownBtn OneBtn ZeroBtn ZeroBtn ZeroBtn EnterBtn");
            Keys(device, "DownBtn FiveBtn EnterBtn DownBtn DownBtn DownBtn OneBtn EnterBtn DownBtn CPTBtn");
            Assert.Equal("dep = 4000.00", Text(device, "TextViewTele"));
        }

        [Fact]
        public void TooltipShowsOnAFinancialKeyByDefault()
        {
            var device = StartCalculator(files);
            // No tooltip is on screen at first. Tapping a financial key shows one without any
            // setting being changed.
            Assert.DoesNotContain(device.Screen(), view => view.Key == "textViewTooltip");
            Keys(device, "NBtn");
            Assert.StartsWith("Number Of Periods", Text(device, "textViewTooltip"));
        }

        [Fact]
        public void CashFlowSeriesAndStepsBackAndForthThroughIt()
        {
            var device = StartCalculator(files);
            // Sets i = 8 and cash flows 0, 100, 300, 0, 500 from cf0. The final UpBtn and two
            // DownBtn taps leave the cursor one past the last stored flow, at an empty cf5.
            Keys(device, "IBtn EightBtn EnterBtn CFBtn ZeroBtn EnterBtn DownBtn OneBtn ZeroBtn ZeroBtn EnterBtn DownBtn ThreeBtn ZeroBtn ZeroBtn EnterBtn");
            Keys(device, "DownBtn ZeroBtn EnterBtn DownBtn FiveBtn ZeroBtn ZeroBtn EnterBtn UpBtn DownBtn DownBtn");
            Assert.Equal("cf5 = ", Text(device, "TextViewTele"));
            Keys(device, "PVBtn CPTBtn");
            // pv = 100/1.08 + 300/1.08² + 500/1.08⁴ ≈ 717.31; the zero flow adds nothing.
            Assert.Equal("pv = 717.31", Text(device, "TextViewTele"));
            Keys(device, "CFBtn");
            // CFBtn returns to the first flow, cf0.
            Assert.Equal("cf0 = 0", Text(device, "TextViewTele"));
        }

        [Fact]
        public void DataPointsStepBackAndForthThenCompute()
        {
            var device = StartCalculator(files);
            // Four values are stored, and then UpBtn followed by two DownBtn taps lands on an
            // empty x2.
            Keys(device, "DataBtn OneBtn EnterBtn DownBtn TwoBtn EnterBtn DownBtn ThreeBtn EnterBtn DownBtn SixBtn EnterBtn UpBtn DownBtn DownBtn");
            Assert.Equal("x2 = ", Text(device, "TextViewTele"));
            Keys(device, "CPTBtn");
            Assert.Equal("e\u2768x\u2769 = 2.00", Text(device, "TextViewTele"));
        }

        [Fact]
        public void SignThenBackspaceOnANegativeNumber()
        {
            var device = StartCalculator(files);
            // 12 followed by the sign key gives −12, and DelBtn drops the last digit, leaving −1.
            // A second DelBtn leaves 0, not a bare minus sign.
            Keys(device, "OneBtn TwoBtn SignBtn DelBtn");
            Assert.Equal("-1", Text(device, "TextViewMain"));
            Keys(device, "DelBtn");
            Assert.Equal("0", Text(device, "TextViewMain"));
        }

        [Fact]
        public void LongResultsRoundToWholeNumbersWithAndWithoutSeparators()
        {
            var device = StartCalculator(files);
            // 2469135780246915 ÷ 2 = 1234567890123457.5, which is shown rounded to
            // 1234567890123458 with no separators.
            Keys(device, "TwoBtn FourBtn SixBtn NineBtn OneBtn ThreeBtn FiveBtn SevenBtn EightBtn ZeroBtn TwoBtn FourBtn SixBtn NineBtn OneBtn FiveBtn DivBtn TwoBtn EqualsBtn");
            Assert.Equal("1234567890123458", Text(device, "TextViewMain"));
            // Turns on digit grouping through the side menu's settings, and Back leaves the
            // settings screen.
            Keys(device, "TextViewTrigram LinSettings settingsSeparator");
            device.Back();
            // 246913578027 ÷ 2 = 123456789013.5, which shows as 123,456,789,014.
            Keys(device, "TwoBtn FourBtn SixBtn NineBtn OneBtn ThreeBtn FiveBtn SevenBtn EightBtn ZeroBtn TwoBtn SevenBtn DivBtn TwoBtn EqualsBtn");
            Assert.Equal("123,456,789,014", Text(device, "TextViewMain"));
        }

        [Fact]
        public void AmortizationExampleStepsDownThroughTheWorksheet()
        {
            var device = StartCalculator(files);
            // i = 6 with 4 payments and 4 compoundings a year gives 1.5% a quarter, with n = 36
            // and pv = 1000000. pmt = 1000000 × 0.015 / (1 − 1.015^−36) ≈ −36152.40. Entering 36
            // at AmrtBtn selects the last period.
            Keys(device, "IBtn SixBtn EnterBtn NBtn ThreeBtn SixBtn EnterBtn PVBtn OneBtn ZeroBtn ZeroBtn ZeroBtn ZeroBtn ZeroBtn ZeroBtn EnterBtn PYBtn FourBtn EnterBtn CYBtn FourBtn EnterBtn AmrtBtn ThreeBtn SixBtn EnterBtn CPTBtn");
            Assert.Equal("pmt = -36152.40", Text(device, "TextViewTele"));
            Keys(device, "DownBtn");
            // In period 36 the balance before payment is 36152.40 / 1.015 ≈ 35618.13, and 1.5% of
            // that is 534.27. prn is the rest of the payment.
            Assert.StartsWith("int = -534.27", Text(device, "TextViewTele"));
            Keys(device, "DownBtn");
            Assert.StartsWith("prn = -35618.12", Text(device, "TextViewTele"));
        }

        [Fact]
        public void SideMenuRecordsIntentsAndQuitCloses()
        {
            var device = StartCalculator(files);
            // TextViewTrigram opens the side menu, and each of the four items records one intent
            // line. Sharing records a SEND, and the other three record a VIEW on a Google Play
            // address.
            Keys(device, "TextViewTrigram LinShare LinRate LinSendFeedback LinUpdateToPro");
            Assert.Equal(4, device.RecordedLines.Count);
            Assert.Contains("action.SEND", device.RecordedLines[0]);
            Assert.All(device.RecordedLines.Skip(1), line => Assert.StartsWith("intent android.intent.action.VIEW https://play.google.com/", line));
            // LinQuit closes the app.
            Keys(device, "LinQuit");
            Assert.True(device.Closed);
        }
    }
}
