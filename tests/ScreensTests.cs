/*
 * Drives the calculator app's settings, history and about screens through a simulated device, each
 * test starting from the side menu or the key pad. Taps and keys go through AppTests helpers by
 * view id, and checks read back view text, the top window, recorded intents, or the config.xml and
 * history.xml files written under the test's own folder. Every test instance gets a fresh folder
 * and an emptied static history list, so no test sees another's saved settings or results.
 */
using System;
using System.IO;
using System.Linq;
using Android.Host;
using Android.Views;
using Android.Widget;
using CalNew;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The settings, history and about screens, opened from the calculator's side menu.
    /// </summary>
    public class ScreensTests : IDisposable
    {
        /// <summary>
        /// A unique folder per test instance keeps each test's Net/config.xml and Net/history.xml
        /// apart from every other test's.
        /// </summary>
        readonly string files = Path.Combine(Path.GetTempPath(), "calnew-tests-" + Guid.NewGuid().ToString("N"));

        /// <summary>
        /// xUnit builds a new instance for each test, so this clearing runs before every test, not
        /// once per class.
        /// </summary>
        public ScreensTests()
        {
            // A new process starts with no pending history; the stand-in keeps the app's statics.
            HomeActivity.calHistory.Clear();
        }

        /// <summary>
        /// xUnit calls Dispose after each test; the existence check covers tests that never caused
        /// the folder to be written.
        /// </summary>
        public void Dispose()
        {
            if (Directory.Exists(files))
                Directory.Delete(files, true);
        }

        static Device OpenFromSideMenu(string filesDir, string item)
        {
            // Starts a new calculator on the given folder, then opens the side menu and taps the
            // named item, leaving that screen on top.
            var device = AppTests.StartCalculator(filesDir);
            AppTests.Keys(device, "TextViewTrigram " + item);
            return device;
        }

        static bool Shown(Device device, string id)
        {
            // True when any view currently on screen carries the given id; a collapsed or removed
            // view counts as not shown.
            return device.Screen().Any(view => view.Key == id);
        }

        /// <summary>Black, 2 decimals, thumb left, 12 p/yr, 4 c/yr, Mmrfs, 01-Apr, separator on, tooltips off.</summary>
        static void PickSettings(Device device)
        {
            // Each sub-screen is opened from the settings list, one option is picked, and its back
            // button returns to the list.
            AppTests.Keys(device, "settingsTheme linearLayoutRadioT2 backImageBtn settingsDecimal linearLayoutRadioD4");
            AppTests.Keys(device, "imgbtnsettingsback settingsScroll linearLayoutRadioS3");
            device.Back();
            AppTests.Keys(device, "settingsPayment linearLayoutRadioP12 BackImageBtn settingsCompound linearLayoutRadio4");
            device.Back();
            AppTests.Keys(device, "settingsDepr linearLayoutRadioDepr6 BackImageBtn settingsAcc");
            // Three taps step the month picker to Apr, which the next line checks before leaving
            // the accounting-year screen.
            AppTests.Keys(device, "numberPickerMonth numberPickerMonth numberPickerMonth");
            Assert.Equal("Apr", AppTests.Text(device, "numberPickerMonth"));
            device.Back();
            // Turns the separator on and the tooltip check off, matching the last two values in
            // the summary above.
            AppTests.Keys(device, "settingsSeparator checkSettingsToolTip");
        }

        [Fact]
        public void SettingsPickersShowTheStoredValueAndBackSavesTheChoices()
        {
            // The first two checks prove the default selection before anything is picked: the
            // first radio button of theme and payment.
            var device = OpenFromSideMenu(files, "LinSettings");
            device.Tap("settingsTheme");
            Assert.Equal(" [x]", AppTests.Text(device, "themeRadioBtn1"));
            device.Back();
            device.Tap("settingsPayment");
            Assert.Equal(" [x]", AppTests.Text(device, "paymentRadioBtn1"));
            device.Back();
            PickSettings(device);
            string[] shown = { "textThemeSel", "textDecimalSel", "textSettingsScrollSel", "textSettingsPaymentSel", "textSettingsCompoundSel", "textSettingsDeprSel", "textSettingsAccSel", "checkSettingsSeparator", "checkSettingsToolTip" };
            Assert.Equal(new[] { "Black", "2", "left", "12", "4", "Mmrfs", "01-Apr", " [x]", " [ ]" }, shown.Select(id => AppTests.Text(device, id)));
            // Reopening the decimals picker shows the stored choice, radio 4, checked and radio 1
            // cleared.
            device.Tap("settingsDecimal");
            Assert.Equal(" [x]", AppTests.Text(device, "decimalRadioBtn4"));
            Assert.Equal(" [ ]", AppTests.Text(device, "decimalRadioBtn1"));
            device.Back();

            // Leaving settings returns to MainActivity and is what writes config.xml; each
            // expected fragment ends in the tag's "<" so the whole value must match.
            device.Back();
            Assert.Equal("MainActivity", device.TopWindow);
            string config = File.ReadAllText(Path.Combine(files, "Net", "config.xml"));
            foreach (string saved in new[] { "<theme>Black<", "<noOfDecimals>2<", "<thumbPresent>left<", "<payment>12<", "<compounding>4<", "<depreciation>Mmrfs<", "<accountingYear>01-Apr<", "<thousandSeparator>True<", "<tooltip>False<" })
                Assert.Contains(saved, config);
        }

        [Fact]
        public void CalculatorComesBackWithTheNewSettingsAndASecondStartReadsThem()
        {
            var device = OpenFromSideMenu(files, "LinSettings");
            // Kept to show on return that the calculator screen was rebuilt rather than reused.
            View calculator = Screen.Top;
            PickSettings(device);
            device.Back();
            Assert.NotSame(calculator, Screen.Top);
            Assert.Equal("Black", HomeActivity.configApp.theme);
            Assert.Equal(ScrollbarPosition.Left, Screen.Top.FindViewById<ScrollView>(Resource.Id.ScrollViewPad).VerticalScrollbarPosition);
            // 1234.5 × 3 = 3703.5, shown as "3,703.50" because of the new 2 decimals and thousand
            // separator.
            AppTests.Keys(device, "OneBtn TwoBtn ThreeBtn FourBtn DecBtn FiveBtn MultBtn ThreeBtn EqualsBtn");
            Assert.Equal("3,703.50", AppTests.Text(device, "TextViewMain"));
            device.Tap("PYBtn");
            Assert.Equal("p/yr = 12", AppTests.Text(device, "TextViewTele"));
            Assert.False(Shown(device, "textViewTooltip"));

            // A second start on the same folder must read config.xml, so c/yr = 4 here comes from
            // disk.
            device = AppTests.Start(files, AppTests.Account);
            Assert.Equal("MainActivity", device.TopWindow);
            device.Tap("CYBtn");
            Assert.Equal("c/yr = 4", AppTests.Text(device, "TextViewTele"));
            // Cost 1200, life 5, bought 01.07.2020: Mmrfs counts 9 months of a year starting 01-Apr.
            AppTests.Keys(device, "DeprBtn DownBtn OneBtn TwoBtn ZeroBtn ZeroBtn EnterBtn DownBtn DownBtn FiveBtn EnterBtn DownBtn");
            Assert.Equal("con = Mmrfs", AppTests.Text(device, "TextViewTele"));
            AppTests.Keys(device, "DownBtn ZeroBtn OneBtn DecBtn ZeroBtn SevenBtn DecBtn TwoBtn ZeroBtn TwoBtn ZeroBtn EnterBtn DownBtn DownBtn CPTBtn");
            // 1200 / 5 = 240 a year; 9 months of it is 240 × 9 / 12 = 180.
            Assert.Equal("dep = 180.00", AppTests.Text(device, "TextViewTele"));
        }

        [Fact]
        public void HistoryListsResultsDeletesARowAndClears()
        {
            var device = AppTests.StartCalculator(files);
            // Gives two history rows: 1 + 2 = 3, then after two CE presses 3 × 4 = 12.
            AppTests.Keys(device, "OneBtn AddBtn TwoBtn EqualsBtn CEBtn CEBtn ThreeBtn MultBtn FourBtn EqualsBtn");
            // PV −100 at 5% over 2 periods computes fv = 100 × 1.05² = 110.25, the third row.
            AppTests.Keys(device, "PVBtn OneBtn ZeroBtn ZeroBtn SignBtn EnterBtn IBtn FiveBtn EnterBtn NBtn TwoBtn EnterBtn FVBtn CPTBtn");
            AppTests.Keys(device, "TextViewTrigram LinHistory");
            Func<string[]> answers = () => device.Screen().Where(v => v.Key == "textViewHisEnd").Select(v => v.Value.Trim()).ToArray();
            Assert.Equal(new[] { "3", "12", "fv = 110.25" }, answers());
            Assert.False(Shown(device, "TextViewNoHistory"));

            // The trash tap removes the first row, and history.xml is checked at once, so deletion
            // is saved without leaving the screen.
            device.Tap("imageButtonTrash");
            Assert.Equal(new[] { "12", "fv = 110.25" }, answers());
            string history = Path.Combine(files, "Net", "history.xml");
            Assert.DoesNotContain("1 + 2", File.ReadAllText(history));

            // The history screen's own menu reaches settings (txt4) and records a VIEW intent
            // (txt5).
            AppTests.Keys(device, "TrigramBtn txt4");
            Assert.Equal("SettingsActivity", device.TopWindow);
            device.Back();
            AppTests.Keys(device, "TrigramBtn txt5");
            Assert.Contains("VIEW https://play.google.com/store/apps/details?id=net.android.pro", device.RecordedLines.Last());

            // Clearing asks for confirmation first; after OK the list, the label and the file all
            // show no entries.
            AppTests.Keys(device, "TrigramBtn txt1");
            Assert.Equal("Are you sure you want to clear history?", AppTests.Text(device, "message_template"));
            device.Tap("btn_ok");
            Assert.Empty(answers());
            Assert.Equal("No history", AppTests.Text(device, "TextViewNoHistory"));
            Assert.DoesNotContain("<item", File.ReadAllText(history));
        }

        [Fact]
        public void DeletingTheLastHistoryRowShowsTheEmptyLabel()
        {
            var device = AppTests.StartCalculator(files);
            // Removing the only row must bring up the empty label without reopening the screen.
            AppTests.Keys(device, "OneBtn AddBtn TwoBtn EqualsBtn TextViewTrigram LinHistory imageButtonTrash");
            Assert.Equal("No history", AppTests.Text(device, "TextViewNoHistory"));
        }

        [Fact]
        public void AboutSectionsExpandAndCollapseAndMenuItemsSendIntents()
        {
            var device = OpenFromSideMenu(files, "LinAboutThisApp");
            string[] sections = { "TextViewAboutUsPara", "TextViewFirstPara", "TextViewUsageTipsPara" };
            // All three about sections start collapsed; one tap on each header expands it and a
            // second tap collapses it again.
            Assert.DoesNotContain(sections, id => Shown(device, id));
            AppTests.Keys(device, "LinAboutThis LinAboutTerm LinAboutUsage");
            Assert.All(sections, id => Assert.True(Shown(device, id)));
            AppTests.Keys(device, "LinAboutThis LinAboutTerm LinAboutUsage");
            Assert.DoesNotContain(sections, id => Shown(device, id));

            AppTests.Keys(device, "TrigramBtn txt3");
            // Menu item txt3 records an intent chooser and txt1 a VIEW intent; only the last
            // recorded line is checked.
            Assert.Contains("CHOOSER", device.RecordedLines.Last());
            AppTests.Keys(device, "TrigramBtn txt1");
            Assert.Contains("VIEW https://play.google.com/store/apps/details?id=net.android.pro", device.RecordedLines.Last());
        }
    }
}
