/*
 * Converts calculator number strings into display text and gives key-press feedback. Text that
 * passes IsANumber goes through ToNoThousandSeparator or ToNoThousandSeparatorTeleFin. These strip
 * commas, throw ExceptionNotInRange for values outside the screen bounds, and round long values to
 * fit LENGTH_WITHSEPARATOR or LENGTH_WITHOUTSEPARATOR characters. The ToDisplayableResultString
 * methods then add en-US comma grouping when config.thousandSeparator is set. In
 * config.noOfDecimals, "default" keeps the value's own decimals, or two in the TeleFin variants,
 * and any other value is parsed as a place count. VibrateOnOff and SoundOnOff swallow every
 * exception, and SoundOnOff keeps its player in the shared static field play.
 */
using System;
using Android.Content;
using Android.Media;
using Android.OS;
using Android.Views;
using VelbeVel;

namespace CalNew
{
    public static class SettingsUtil
    {
        /// <summary>
        /// Largest value accepted when separators are off. Its 16 digits match
        /// LENGTH_WITHOUTSEPARATOR, and the minimum on the next line has one digit fewer, so its
        /// minus sign still fits in 16 characters.
        /// </summary>
        public static readonly decimal SCREENMAX_WITHOUTSEPARATOR = 9999999999999999;
        public static readonly decimal SCREENMIN_WITHOUTSEPARATOR = -999999999999999;
        /// <summary>
        /// Bounds used when separators are on: 12 digits for the maximum, matching
        /// LENGTH_WITHSEPARATOR, and 11 digits plus a minus sign for the minimum. They bound the
        /// comma-free value; the commas added later for display are not counted.
        /// </summary>
        public static readonly decimal SCREENMAX_WITHSEPARATOR = 999999999999;
        public static readonly decimal SCREENMIN_WITHSEPARATOR = -99999999999;
        public static readonly decimal SCREENMAXPOSTIVE_PRECISION = 0.00000000000001M;
        public static readonly decimal SCREENMAXNEGATIVE_PRECISION = -0.0000000000001M;
        /// <summary>
        /// Character limits that ToNoThousandSeparator compares text length against, counting any
        /// minus sign and decimal point. They decide whether a value is rounded and how many places
        /// fit.
        /// </summary>
        public const int LENGTH_WITHSEPARATOR = 12;
        public const int LENGTH_WITHOUTSEPARATOR = 16;
        /// <summary>
        /// Shared across calls so that SoundOnOff can release the previous key sound's player
        /// before creating the next one. It stays null until the first sound plays.
        /// </summary>
        public static MediaPlayer play;

        /// <summary>
        /// Formats a numeric string with en-US comma grouping and keeps exactly as many fraction
        /// digits as the text has after its point. Text that is empty or holds a character other
        /// than a digit, '.', ',' or '-' gives an empty string. Text that passes IsANumber but is
        /// not a valid decimal, such as "1-2", makes Convert.ToDecimal throw.
        /// </summary>
        public static string ToThousandSeparator(this string str, Config config)
        {
            if (!str.Equals(string.Empty) && IsANumber(str))
            {
                System.Globalization.NumberFormatInfo modNumber;
                System.Globalization.CultureInfo ci = new System.Globalization.CultureInfo("en-US");

                // This takes the culture's own NumberFormat instance. Only the Currency group
                // settings are changed, and N formatting uses the Number group settings, so these
                // lines don't affect the output.
                modNumber = ci.NumberFormat;
                modNumber.CurrencyGroupSeparator = ",";
                modNumber.CurrencyGroupSizes = new int[1] { 3 };
                ci.NumberFormat = modNumber;
                string format = "{}";
                int noOfDecimal = 0;
                // A string that starts with '.' keeps its fraction too.
                if (str.IndexOf('.') >= 0)
                {
                    // Fraction length is counted from the text. "1234.50" has its point at index 4
                    // and length 7, so 7 - 4 - 1 = 2 and the format becomes {0:N2}, which renders
                    // 1234.50 as "1,234.50".
                    noOfDecimal = str.Length - (str.IndexOf('.')) - 1;
                    format = "{0:N" + noOfDecimal.ToString() + "}";
                    str = string.Format(ci, format, Convert.ToDecimal(str));
                }
                else
                {
                    // Whole numbers get N0, which groups the digits and adds no fraction, so
                    // 1234567 becomes "1,234,567".
                    format = "{0:N0}";
                    str = string.Format(ci, format, Convert.ToDecimal(str));
                }
                return str;
            }
            else
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Get ThousandSeparated string from string in calculator
        /// </summary>
        /// <param name="str">string to be processed</param>
        /// <param name="config">configuration file</param>
        /// <returns></returns>
        public static string ToDisplayableResultString(this string str, Config config)
        {
            // Returns empty for text that IsANumber rejects. Otherwise the text always passes
            // through ToNoThousandSeparator first, so its range check, its rounding to the length
            // limit and its ExceptionNotInRange apply here too. Grouping is added afterwards only
            // when config.thousandSeparator is set.
            if (!str.Equals(string.Empty) && IsANumber(str))
            {
                if (config.thousandSeparator)
                {
                    System.Globalization.NumberFormatInfo modNumber;
                    System.Globalization.CultureInfo ci = new System.Globalization.CultureInfo("en-US");

                    modNumber = ci.NumberFormat;
                    modNumber.CurrencyGroupSeparator = ",";
                    modNumber.CurrencyGroupSizes = new int[1] { 3 };
                    ci.NumberFormat = modNumber;
                    // Commas are stripped and the value is rounded before formatting, so the
                    // grouping is applied to the rounded value, not to the caller's text.
                    str = str.ToNoThousandSeparator(config);
                    string format = "{}";
                    int noOfDecimal = 0;
                    // Text returned by ToNoThousandSeparator comes from decimal.ToString and
                    // starts with a digit or minus sign, so this test asks whether a fraction is
                    // present.
                    if (str.IndexOf('.') > 0)
                    {
                        if (config.noOfDecimals == "default")
                        {
                            // With "default", the fraction length of the rounded text is kept.
                            // "1234567.1235" has 4 digits after the point, so N4 gives
                            // "1,234,567.1235".
                            noOfDecimal = str.Length - (str.IndexOf('.')) - 1;
                            format = "{0:N" + noOfDecimal.ToString() + "}";
                            str = string.Format(ci, format, Convert.ToDecimal(str));
                        }
                        else
                        {
                            // Any other setting is a fixed place count, and N rounds or pads to
                            // it, so 2.5 with "3" becomes "2.500". A setting that is not an
                            // integer string makes Convert.ToInt32 throw.
                            noOfDecimal = Convert.ToInt32(config.noOfDecimals);
                            format = "{0:N" + noOfDecimal.ToString() + "}";
                            str = string.Format(ci, format, Convert.ToDecimal(str));
                        }
                    }
                    else
                    {
                        format = "{0:N0}";
                        str = string.Format(ci, format, Convert.ToDecimal(str));
                    }
                    return str;
                }
                else
                {
                    // Without grouping, the stripped and rounded text from ToNoThousandSeparator
                    // is returned unchanged.
                    str = str.ToNoThousandSeparator(config);
                    return str;
                }
            }
            else
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Get ThousandSeparated string from string in TeleFin calculator
        /// </summary>
        /// <param name="str">string to be processed</param>
        /// <param name="config">configuration file</param>
        /// <returns></returns>
        public static string ToDisplayableResultStringTeleFin(this string str, Config config)
        {
            // Works like ToDisplayableResultString except in its "default" handling: a fractional
            // value is always shown with two places, and the no-separator path uses
            // ToNoThousandSeparatorTeleFin.
            if (!str.Equals(string.Empty) && IsANumber(str))
            {
                if (config.thousandSeparator)
                {
                    System.Globalization.NumberFormatInfo modNumber;
                    System.Globalization.CultureInfo ci = new System.Globalization.CultureInfo("en-US");

                    modNumber = ci.NumberFormat;
                    modNumber.CurrencyGroupSeparator = ",";
                    modNumber.CurrencyGroupSizes = new int[1] { 3 };
                    ci.NumberFormat = modNumber;
                    // Long values are first rounded by ToNoThousandSeparator to fit the length
                    // limit, and the N format below then sets the final number of places.
                    str = str.ToNoThousandSeparator(config);
                    string format = "{}";
                    int noOfDecimal = 0;
                    if (str.IndexOf('.') > 0)
                    {
                        if (config.noOfDecimals == "default")
                        {
                            // Two fixed places, with the N format doing the rounding: 1234.5
                            // becomes "1,234.50" and 3.14159 becomes "3.14".
                            format = "{0:N2}";
                            str = string.Format(ci, format, Convert.ToDecimal(str));
                        }
                        else
                        {
                            noOfDecimal = Convert.ToInt32(config.noOfDecimals);
                            format = "{0:N" + noOfDecimal.ToString() + "}";
                            str = string.Format(ci, format, Convert.ToDecimal(str));
                        }
                    }
                    else
                    {
                        format = "{0:N0}";
                        str = string.Format(ci, format, Convert.ToDecimal(str));
                    }
                    return str;
                }
                else
                {
                    // This is the only place where the TeleFin path differs in the no-separator
                    // case. Its default gives 2-place F2 text, with no separators.
                    str = str.ToNoThousandSeparatorTeleFin(config);
                    return str;
                }
            }
            else
            {
                return string.Empty;
            }
        }
        /// <summary>
        /// Get String without separator when set
        /// </summary>
        /// <param name="str">string to be processed</param>
        /// <param name="config">configuration</param>
        /// <returns></returns>
        public static string ToNoThousandSeparator(this string str, Config config)
        {
            System.Globalization.NumberFormatInfo modNumber;
            System.Globalization.CultureInfo ci = new System.Globalization.CultureInfo("en-US");

            // For en-US the currency group separator is ",", so the Replace below removes the
            // commas that the display methods add.
            modNumber = ci.NumberFormat;
            // Returns empty for text that IsANumber rejects. Otherwise it parses the text and
            // throws ExceptionNotInRange when the value is outside the bounds for the current
            // separator mode. It returns decimal.ToString text, rounded when the input is longer
            // than the matching length limit or when noOfDecimals sets a place count.
            if (!str.Equals(string.Empty) && IsANumber(str))
            {
                if (config.thousandSeparator)
                {
                    str = str.Replace(modNumber.CurrencyGroupSeparator, string.Empty);
                    decimal strdecimal = Convert.ToDecimal(str);
                    // Passing true selects the separator bounds, which allow at most 12 digits.
                    bool isdecimalWithinCalculatorRange = IsDecimalWithinCalculatorRangeAndPrecision(strdecimal, true);
                    if (!isdecimalWithinCalculatorRange) throw new ExceptionNotInRange("out of range");

                    // The length is measured on the comma-free text and includes any minus sign
                    // and point.
                    if (str.Length > LENGTH_WITHSEPARATOR)
                    {
                        if (config.noOfDecimals == "default")
                        {
                            if (strdecimal.ToString().IndexOf('.') >= 0)
                            {
                                // Keeps the result to LENGTH_WITHSEPARATOR characters by rounding
                                // to the places left after the point. For example,
                                // "1234567.123456" has its point at index 7, so it rounds to 12 -
                                // 8 = 4 places and gives "1234567.1235". If the point sits at or
                                // past the limit, it rounds to a whole number.
                                int decimalpos = (LENGTH_WITHSEPARATOR) - (strdecimal.ToString().IndexOf('.') + 1);
                                return Math.Round(strdecimal, Math.Max(decimalpos, 0)).ToString();
                            }
                            else
                            {
                                // A long value without a fraction cannot be shortened by rounding,
                                // so it is reported as out of range. An example is text with
                                // leading zeros such as "0000000000001".
                                throw new ExceptionNotInRange("out of range");
                            }
                        }
                        else
                        {
                            int configdp = Convert.ToInt32(config.noOfDecimals);
                            int finaldecimalpos = 0;
                            // Adds places one at a time until the rounded text reaches the length
                            // limit or the configured count. 123456789.12345 with "4" gives
                            // "123456789" (9 characters), "123456789.1" (11) and "123456789.12"
                            // (12), then stops at 2 places. Math.Round on decimal rounds halves to
                            // even, so 0.125 at 2 places gives 0.12.
                            while (Math.Round(strdecimal, finaldecimalpos).ToString().Length < (LENGTH_WITHSEPARATOR) && finaldecimalpos < configdp)
                            {
                                finaldecimalpos++;
                            }
                            return Math.Round(strdecimal, finaldecimalpos).ToString();
                        }
                    }
                    else
                    {
                        if (config.noOfDecimals == "default")
                        {
                            // Short input with "default" is returned unrounded; decimal keeps the
                            // parsed scale, so trailing zeros as in 2.50 remain.
                            return strdecimal.ToString();
                        }
                        else
                        {
                            int configdp = Convert.ToInt32(config.noOfDecimals);
                            int finaldecimalpos = 0;
                            while (Math.Round(strdecimal, finaldecimalpos).ToString().Length < (LENGTH_WITHSEPARATOR) && finaldecimalpos < configdp)
                            {
                                finaldecimalpos++;
                            }
                            return Math.Round(strdecimal, finaldecimalpos).ToString();
                        }
                    }
                }
                else
                {
                    // Without separators the text is parsed as given, with no comma removal, and
                    // checked against the 16-digit bounds.
                    decimal strdecimal = Convert.ToDecimal(str);
                    bool isdecimalWithinCalculatorRange = IsDecimalWithinCalculatorRangeAndPrecision(strdecimal, false);
                    if (!isdecimalWithinCalculatorRange) throw new ExceptionNotInRange("out of range");

                    if (str.Length > LENGTH_WITHOUTSEPARATOR)
                    {
                        if (config.noOfDecimals == "default")
                        {
                            if (strdecimal.ToString().IndexOf('.') >= 0)
                            {
                                // "1234567890.1234567" is 18 characters with its point at index
                                // 10, so it rounds to 16 - 11 = 5 places and gives
                                // "1234567890.12346", which is exactly 16 characters.
                                int decimalpos = (LENGTH_WITHOUTSEPARATOR) - (strdecimal.ToString().IndexOf('.') + 1);
                                return Math.Round(strdecimal, Math.Max(decimalpos, 0)).ToString();
                            }
                            else
                            {
                                throw new ExceptionNotInRange("out of range");
                            }
                        }
                        else
                        {
                            int configdp = Convert.ToInt32(config.noOfDecimals);
                            int finaldecimalpos = 0;
                            while (Math.Round(strdecimal, finaldecimalpos).ToString().Length < (LENGTH_WITHOUTSEPARATOR) && finaldecimalpos < configdp)
                            {
                                finaldecimalpos++;
                            }
                            return Math.Round(strdecimal, finaldecimalpos).ToString();
                        }
                    }
                    else
                    {
                        if (config.noOfDecimals == "default")
                        {
                            return strdecimal.ToString();
                        }
                        else
                        {
                            int configdp = Convert.ToInt32(config.noOfDecimals);
                            int finaldecimalpos = 0;
                            while (Math.Round(strdecimal, finaldecimalpos).ToString().Length < (LENGTH_WITHOUTSEPARATOR) && finaldecimalpos < configdp)
                            {
                                finaldecimalpos++;
                            }
                            return Math.Round(strdecimal, finaldecimalpos).ToString();
                        }
                    }
                }
            }
            else
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Get String without separator when set on telefon
        /// </summary>
        /// <param name="str">string to be processed</param>
        /// <param name="config">configuration</param>
        /// <returns></returns>
        public static string ToNoThousandSeparatorTeleFin(this string str, Config config)
        {
            System.Globalization.NumberFormatInfo modNumber;
            System.Globalization.CultureInfo ci = new System.Globalization.CultureInfo("en-US");

            modNumber = ci.NumberFormat;
            // Same checks and length-driven place search as ToNoThousandSeparator. Only the
            // "default" case differs: long fractional values are rounded to two places, and short
            // ones are formatted to two fixed places.
            if (!str.Equals(string.Empty) && IsANumber(str))
            {
                if (config.thousandSeparator)
                {
                    str = str.Replace(modNumber.CurrencyGroupSeparator, string.Empty);
                    decimal strdecimal = Convert.ToDecimal(str);
                    bool isdecimalWithinCalculatorRange = IsDecimalWithinCalculatorRangeAndPrecision(strdecimal, true);
                    if (!isdecimalWithinCalculatorRange) throw new ExceptionNotInRange("out of range");

                    if (str.Length > LENGTH_WITHSEPARATOR)
                    {
                        if (config.noOfDecimals == "default")
                        {
                            if (strdecimal.ToString().IndexOf('.') >= 0)
                            {
                                // Long values with a fraction are rounded to two places whatever
                                // their length, so 123456789.12345 becomes 123456789.12.
                                return Math.Round(strdecimal, 2).ToString();
                            }
                            else
                            {
                                throw new ExceptionNotInRange("out of range");
                            }
                        }
                        else
                        {
                            int configdp = Convert.ToInt32(config.noOfDecimals);
                            int finaldecimalpos = 0;
                            while (Math.Round(strdecimal, finaldecimalpos).ToString().Length < (LENGTH_WITHSEPARATOR) && finaldecimalpos < configdp)
                            {
                                finaldecimalpos++;
                            }
                            return Math.Round(strdecimal, finaldecimalpos).ToString();
                        }
                    }
                    else
                    {
                        if (config.noOfDecimals == "default")
                        {
                            // N2 adds en-US comma grouping as well as two places, so 1234.5 comes
                            // back as "1,234.50" from this branch.
                            string format = "{0:N2}";
                            str = string.Format(ci, format, strdecimal);
                            return str;
                        }
                        else
                        {
                            int configdp = Convert.ToInt32(config.noOfDecimals);
                            int finaldecimalpos = 0;
                            while (Math.Round(strdecimal, finaldecimalpos).ToString().Length < (LENGTH_WITHSEPARATOR) && finaldecimalpos < configdp)
                            {
                                finaldecimalpos++;
                            }
                            return Math.Round(strdecimal, finaldecimalpos).ToString();
                        }
                    }
                }
                else
                {
                    decimal strdecimal = Convert.ToDecimal(str);
                    bool isdecimalWithinCalculatorRange = IsDecimalWithinCalculatorRangeAndPrecision(strdecimal, false);
                    if (!isdecimalWithinCalculatorRange) throw new ExceptionNotInRange("out of range");

                    if (str.Length > LENGTH_WITHOUTSEPARATOR)
                    {
                        if (config.noOfDecimals == "default")
                        {
                            if (strdecimal.ToString().IndexOf('.') >= 0)
                            {
                                return Math.Round(strdecimal, 2).ToString();
                            }
                            else
                            {
                                throw new ExceptionNotInRange("out of range");
                            }
                        }
                        else
                        {
                            int configdp = Convert.ToInt32(config.noOfDecimals);
                            int finaldecimalpos = 0;
                            while (Math.Round(strdecimal, finaldecimalpos).ToString().Length < (LENGTH_WITHOUTSEPARATOR) && finaldecimalpos < configdp)
                            {
                                finaldecimalpos++;
                            }
                            return Math.Round(strdecimal, finaldecimalpos).ToString();
                        }
                    }
                    else
                    {
                        if (config.noOfDecimals == "default")
                        {
                            // F2 gives two fixed places with no grouping: 1234.5 becomes "1234.50"
                            // and 7 becomes "7.00".
                            string format = "{0:F2}";
                            str = string.Format(ci, format, strdecimal);
                            return str;
                        }
                        else
                        {
                            int configdp = Convert.ToInt32(config.noOfDecimals);
                            int finaldecimalpos = 0;
                            while (Math.Round(strdecimal, finaldecimalpos).ToString().Length < (LENGTH_WITHOUTSEPARATOR) && finaldecimalpos < configdp)
                            {
                                finaldecimalpos++;
                            }
                            return Math.Round(strdecimal, finaldecimalpos).ToString();
                        }
                    }
                }
            }
            else
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Vibrates for 100 ms when config.vibrate is set. Any exception is swallowed and does not
        /// reach the caller.
        /// </summary>
        public static void VibrateOnOff(Context context, Config config)
        {
            try
            {
                if (config.vibrate)//if vibrate is set
                {
                    Vibrator.FromContext(context).Vibrate(100);
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Plays the raw keypress_standard sound when config.sound is set. The previous player is
        /// released before a new one is created and stored in play, so this code holds at most one
        /// player at a time. Exceptions are swallowed and do not reach the caller.
        /// </summary>
        public static void SoundOnOff(Context context, Config config, View view)
        {
            try
            {
                if (config.sound)//if sound is set
                {
                    if (play != null)
                        play.Release();
                    play = MediaPlayer.Create(context, Resource.Raw.keypress_standard);
                    play.PlaybackParams.SetPitch(100);
                    play.Start();
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Checks only inclusive bounds for the chosen mode; no precision test is made. With
        /// separators, 999999999999 passes and 1000000000000 fails; without them, the upper limit
        /// is 9999999999999999.
        /// </summary>
        public static bool IsDecimalWithinCalculatorRangeAndPrecision(decimal result, bool separator)
        {
            if (separator)
            {
                if (result <= SCREENMAX_WITHSEPARATOR && result >= SCREENMIN_WITHSEPARATOR)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                if (result <= SCREENMAX_WITHOUTSEPARATOR && result >= SCREENMIN_WITHOUTSEPARATOR)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// Accepts text made only of digits, '.', ',' and '-', in any order and count, so "1,2-3"
        /// passes and so does the empty string. Parsing is left to Convert.ToDecimal in the
        /// callers. Char.IsDigit accepts any Unicode decimal digit, not only ASCII.
        /// </summary>
        public static bool IsANumber(string str)
        {
            for (int i = 0; i <= str.Length - 1; i++)
            {
                if (!Char.IsDigit(str[i]))
                {
                    if ((str[i] != '.') && (str[i] != ',') && (str[i] != '-'))
                    {
                        return false;
                    }
                }
            }
            return true;
        }
    }
}
