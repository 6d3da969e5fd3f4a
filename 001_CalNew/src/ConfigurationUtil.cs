/*
 * Loads or creates the app's settings as a Config, backed by config.xml inside a Net folder under
 * the activity's private files directory. CheckConfigFile picks the path. When the folder exists
 * and the file has content, it asks ProfileUtil to verify the stored email profile and then parses
 * each setting from the XML. Otherwise it asks ProfileUtil for an email, builds default values,
 * and writes them to a new file. The default font size and padding both start from
 * GetTextSizeInPixels, a formula over the real screen size. GetTextSizeForResolution converts that
 * size with GetTextSizeInDP, while GetPaddingForResolution may double it.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml;
using Android.App;

namespace CalNew
{
    public static class ConfigurationUtil
    {
        /// <summary>
        /// Returns null when the profile helper answers "1", throws ExceptionEmailInvalid for any
        /// other non-matching answer, and otherwise returns a fully filled Config. A Net folder with
        /// a non-empty config.xml is read; otherwise the file is created anew.
        /// </summary>
        public static Config CheckConfigFile(Activity activity, bool androidLaterversion = false)
        {
            XmlDocument doc = new XmlDocument();
            // With XmlResolver set to null, LoadXml does not fetch any external DTD or entity that
            // the text refers to.
            doc.XmlResolver = null;

            string Networkpath = "Net";
            string Configname = "config.xml";
            string data = string.Empty;

            String path = activity.FilesDir.AbsolutePath + "/" + Networkpath;
            String path1 = activity.FilesDir.AbsolutePath + "/" + Networkpath + "/" + Configname;

            Java.IO.File filedata = new Java.IO.File(path);
            Java.IO.File Configfilevalue = new Java.IO.File(path1);

            // Java's File.Length returns 0 for a missing file, so a missing or empty config.xml,
            // or a missing Net folder, sends control to the creation branch.
            if (filedata.Exists() && Configfilevalue.Length() > 0)
            {
                Android.Util.Log.Info("NEtttttttttttt", "EXSIST");
                // Only the exact answers "true" and "1" are handled specially; every other string
                // reaches the exception at the end of this branch.
                string verifyemail = ProfileUtil.VerifyEmailProfile(activity, androidLaterversion);
                if (verifyemail == "true")
                {
                    System.IO.FileStream codekeypair = File.Open(path1, FileMode.OpenOrCreate, FileAccess.Read, FileShare.None);
                    Java.IO.InputStreamReader inputreader = new Java.IO.InputStreamReader(codekeypair, "utf-8");

                    // Only the characters each read returns are appended; the last read of -1
                    // appends nothing.
                    char[] buffer = new char[100];

                    int data_length = 0;
                    while (data_length != -1)
                    {
                        data_length = inputreader.Read(buffer);
                        string read = new String(buffer, 0, Math.Max(data_length, 0));
                        data = data + read;
                        buffer = new char[100];
                    }
                    codekeypair.Close();
                    inputreader.Close();
                    codekeypair.Dispose();
                    inputreader.Dispose();
                    // The whole text is parsed at once, and malformed XML makes LoadXml throw out
                    // of this method.
                    doc.LoadXml(data);
                    Config defaultvalue = new Config();
                    // Each setting is the first element with that tag anywhere in the document, so
                    // element order in the file does not matter. A missing tag makes the indexer
                    // return null, and reading InnerText then throws NullReferenceException. The
                    // fontSize field is read from the tag fontsize and depreciationConv from the
                    // tag depreciation, matching what the creation branch writes.
                    defaultvalue.version = doc.GetElementsByTagName("version")[0].InnerText;
                    defaultvalue.theme = doc.GetElementsByTagName("theme")[0].InnerText;
                    defaultvalue.fontIncrement = doc.GetElementsByTagName("fontIncrement")[0].InnerText;
                    // Numbers and booleans are parsed with the current culture, the same culture
                    // ToString uses when the creation branch writes them; Convert.ToBoolean
                    // accepts "true" or "false" in any letter case.
                    defaultvalue.fontSize = Convert.ToSingle(doc.GetElementsByTagName("fontsize")[0].InnerText);
                    defaultvalue.noOfDecimals = Convert.ToString(doc.GetElementsByTagName("noOfDecimals")[0].InnerText);
                    defaultvalue.thousandSeparator = Convert.ToBoolean(doc.GetElementsByTagName("thousandSeparator")[0].InnerText);
                    // Enum.Parse is case-sensitive here and throws ArgumentException for a name
                    // that is not a member, for example "None" instead of "none".
                    defaultvalue.thumbPresent = (Config.thumb)Enum.Parse(typeof(Config.thumb), Convert.ToString(doc.GetElementsByTagName("thumbPresent")[0].InnerText));
                    defaultvalue.payment = Convert.ToInt32(doc.GetElementsByTagName("payment")[0].InnerText);
                    defaultvalue.accountingYear = Convert.ToString(doc.GetElementsByTagName("accountingYear")[0].InnerText);
                    defaultvalue.depreciationConv = (VelbeVel.EnumDeprConvention)Enum.Parse(typeof(VelbeVel.EnumDeprConvention), Convert.ToString(doc.GetElementsByTagName("depreciation")[0].InnerText));
                    defaultvalue.compounding = Convert.ToInt32(doc.GetElementsByTagName("compounding")[0].InnerText);
                    defaultvalue.vibrate = Convert.ToBoolean(doc.GetElementsByTagName("vibrate")[0].InnerText);
                    defaultvalue.sound = Convert.ToBoolean(doc.GetElementsByTagName("sound")[0].InnerText);
                    defaultvalue.tooltip = Convert.ToBoolean(doc.GetElementsByTagName("tooltip")[0].InnerText);
                    defaultvalue.height = Convert.ToDouble(doc.GetElementsByTagName("height")[0].InnerText);
                    defaultvalue.width = Convert.ToDouble(doc.GetElementsByTagName("width")[0].InnerText);
                    defaultvalue.name = Convert.ToString(doc.GetElementsByTagName("name")[0].InnerText);
                    defaultvalue.padding = Convert.ToInt32(doc.GetElementsByTagName("padding")[0].InnerText);
                    defaultvalue.email = doc.GetElementsByTagName("email")[0].InnerText;
                    codekeypair.Close();
                    return defaultvalue;
                }
                else if (verifyemail == "1")
                    return null;
                else
                    throw new VelbeVel.ExceptionEmailInvalid("Google email account is invalid. Application will quit.");
            }
            else
            {
                Android.Util.Log.Info("NEtttttttttttt", "DOESNOOT EXSIST");

                // GetEmailProfile only decides the branch; the email stored in the file is fetched
                // separately below through AddEmailProfile, and the name is derived from that
                // value.
                string email = ProfileUtil.GetEmailProfile(activity, androidLaterversion);

                // Any answer containing "@" leads to a new file; exactly "1" returns null without
                // creating anything, and anything else throws.
                if (email.Contains("@"))
                {
                    filedata = new Java.IO.File(path);
                    // Mkdir runs before the file is written. If the write below fails, the next
                    // launch finds an empty config.xml and creates it again.
                    filedata.Mkdir();
                    Configfilevalue = new Java.IO.File(path1);
                    // Java's CreateNewFile does nothing and returns false when config.xml already
                    // exists, as it does when it was found empty.
                    Configfilevalue.CreateNewFile();
                    Config defaultvalue = new Config();
                    Android.Util.DisplayMetrics metric = new Android.Util.DisplayMetrics();
                    Android.Util.DisplayMetrics realMetric = new Android.Util.DisplayMetrics();
                    activity.WindowManager.DefaultDisplay.GetMetrics(metric);
                    activity.WindowManager.DefaultDisplay.GetRealMetrics(realMetric);
                    // Width ends up holding the longer side and height the shorter, whatever the
                    // orientation. For a 1080x1920 portrait screen, widthInPixels starts as 1920
                    // and heightInPixels as 1080, and the swap below yields the same pair for a
                    // 1920x1080 landscape screen. These values come from GetMetrics, not from the
                    // real metrics.
                    double widthInPixels = metric.HeightPixels;
                    double heightInPixels = metric.WidthPixels;
                    if (metric.WidthPixels > metric.HeightPixels)
                    {
                        double shortSide = metric.HeightPixels;
                        widthInPixels = metric.WidthPixels;
                        heightInPixels = shortSide;
                    }

                    // The declaration is appended before the root, so the InnerXml written to disk
                    // begins with it.
                    XmlDeclaration xmldecl = doc.CreateXmlDeclaration("1.0", "utf-8", null);
                    doc.AppendChild(xmldecl);
                    XmlElement root = doc.CreateElement("config");
                    doc.AppendChild(root);
                    XmlElement version = doc.CreateElement("version");
                    version.InnerText = "1.0.0.0";
                    defaultvalue.version="1.0.0.0";
                    XmlElement theme = doc.CreateElement("theme");
                    theme.InnerText = "White";
                    defaultvalue.theme = "White";
                    XmlElement fontIncrement = doc.CreateElement("fontIncrement");
                    fontIncrement.InnerText = "0";
                    defaultvalue.fontIncrement = "0";
                    XmlElement fontsize = doc.CreateElement("fontsize");
                    // For example, a 1080x1920 screen at 480 dpi gets 56 from GetTextSizeInPixels
                    // and 18.7 after GetTextSizeInDP.
                    float textsize = GetTextSizeForResolution(activity);
                    fontsize.InnerText = textsize.ToString();
                    // The in-memory font size passes through the same string form that is written
                    // to the file, so it equals what a later read yields under the same culture.
                    defaultvalue.fontSize =Convert.ToSingle(textsize.ToString());
                    XmlElement noOfDecimals = doc.CreateElement("noOfDecimals");
                    noOfDecimals.InnerText = "default";
                    defaultvalue.noOfDecimals = "default";
                    XmlElement thousandSeparator = doc.CreateElement("thousandSeparator");
                    thousandSeparator.InnerText = "false";
                    defaultvalue.thousandSeparator = false;
                    XmlElement thumbPresent = doc.CreateElement("thumbPresent");
                    thumbPresent.InnerText = "none";
                    defaultvalue.thumbPresent = Config.thumb.none;
                    XmlElement payment = doc.CreateElement("payment");
                    payment.InnerText = "1";
                    defaultvalue.payment = 1;
                    XmlElement compounding = doc.CreateElement("compounding");
                    compounding.InnerText = "1";
                    defaultvalue.compounding = 1;
                    XmlElement depreciation = doc.CreateElement("depreciation");
                    depreciation.InnerText = "NoPartial";
                    defaultvalue.depreciationConv = VelbeVel.EnumDeprConvention.NoPartial;
                    XmlElement accountingYear = doc.CreateElement("accountingYear");
                    accountingYear.InnerText = "01-Jan";
                    defaultvalue.accountingYear = "01-Jan";
                    XmlElement vibrate = doc.CreateElement("vibrate");
                    vibrate.InnerText = "false";
                    defaultvalue.vibrate = false;
                    XmlElement sound = doc.CreateElement("sound");
                    sound.InnerText = "false";
                    defaultvalue.sound = false;
                    XmlElement tooltip = doc.CreateElement("tooltip");
                    tooltip.InnerText = "true";
                    defaultvalue.tooltip = true;
                    XmlElement height = doc.CreateElement("height");
                    height.InnerText = heightInPixels.ToString();
                    defaultvalue.height = heightInPixels;
                    XmlElement width = doc.CreateElement("width");
                    width.InnerText = widthInPixels.ToString();
                    defaultvalue.width = widthInPixels;
                    XmlElement padding = doc.CreateElement("padding");
                    float paddingno=GetPaddingForResolution(activity);
                    // The padding is truncated, not rounded, before it is stored as an integer:
                    // 25.7 becomes 25, while the 56 of a 1080x1920 portrait screen stays 56.
                    padding.InnerText = Convert.ToString(Convert.ToInt32(Math.Truncate(Convert.ToDouble(paddingno))));
                    defaultvalue.padding = Convert.ToInt32(Math.Truncate(Convert.ToDouble(paddingno)));
                    XmlElement emailid = doc.CreateElement("email");
                    string getEmail = ProfileUtil.AddEmailProfile(activity);
                    emailid.InnerText = getEmail;
                    defaultvalue.email = getEmail;
                    XmlElement name = doc.CreateElement("name");
                    string split = ProfileUtil.GetName(getEmail);
                    name.InnerText = split;
                    defaultvalue.name = split;
                    // This append order sets the element order in the file; loading looks elements
                    // up by tag, so reordering here does not affect reading.
                    root.AppendChild(version);
                    root.AppendChild(theme);
                    root.AppendChild(fontIncrement);
                    root.AppendChild(fontsize);
                    root.AppendChild(noOfDecimals);
                    root.AppendChild(thousandSeparator);
                    root.AppendChild(thumbPresent);
                    root.AppendChild(payment);
                    root.AppendChild(compounding);
                    root.AppendChild(depreciation);
                    root.AppendChild(accountingYear);
                    root.AppendChild(vibrate);
                    root.AppendChild(sound);
                    root.AppendChild(tooltip);
                    root.AppendChild(height);
                    root.AppendChild(width);
                    root.AppendChild(padding);
                    root.AppendChild(emailid);
                    root.AppendChild(name);
                    // OpenOrCreate with Write does not truncate. That is harmless here only
                    // because the file is new or empty.
                    System.IO.FileStream codekeypair = File.Open(path1, FileMode.OpenOrCreate, FileAccess.Write, FileShare.None);
                    Java.IO.OutputStreamWriter OutputWriter = new Java.IO.OutputStreamWriter(codekeypair, "utf-8");

                    OutputWriter.Write(doc.InnerXml.ToString());
                    // The writer is flushed and closed before the underlying FileStream, so its
                    // buffered characters reach the file.
                    OutputWriter.Flush();


                    OutputWriter.Close();
                    OutputWriter.Dispose();

                    codekeypair.Close();
                    codekeypair.Dispose();
                    // The returned Config holds exactly the values just written, so the caller
                    // does not need to read the file back.
                    return defaultvalue;
                }
                else if (email == "1")
                {
                    return null;
                }
                else
                    throw new VelbeVel.ExceptionEmailInvalid("Google email account is invalid. Application will quit.");
            }
        }
        /// <summary>
        /// Returns the pixel text size from GetTextSizeInPixels, doubled when the real display is
        /// wider than it is tall: a 1080x1920 panel gives 56 in portrait and 112 in landscape. The
        /// local swap only decides the doubling; GetTextSizeInPixels does its own swap.
        /// </summary>
        public static float GetPaddingForResolution(Activity activity)
        {
            Android.Util.DisplayMetrics realMetric = new Android.Util.DisplayMetrics();
            activity.WindowManager.DefaultDisplay.GetRealMetrics(realMetric);
            int heightInPixels = realMetric.HeightPixels;
            int widthInPixels = realMetric.WidthPixels;
            bool swapped = false;
            if (widthInPixels > heightInPixels)
            {
                int height = heightInPixels;
                heightInPixels = widthInPixels;
                widthInPixels = height;
                swapped = true;
            }
            float textsize = 0;

            textsize = GetTextSizeInPixels(realMetric);
            textsize = swapped ? textsize * 2 : textsize;
            return textsize;
        }
        public static float GetTextSizeForResolution(Activity activity)
        {
            Android.Util.DisplayMetrics realMetric = new Android.Util.DisplayMetrics();
            activity.WindowManager.DefaultDisplay.GetRealMetrics(realMetric);
            float textsize = 0;

            textsize = GetTextSizeInPixels(realMetric);

            textsize = GetTextSizeInDP(activity, textsize);
            return textsize;
        }

        /// <summary>
        /// Scales a base size of 25 set for an 800-pixel long side. After making height the longer
        /// side, it adds 25 for every 800 pixels beyond 800, rounded up, and subtracts a smaller
        /// term driven by how far the short side is from 480. For 1080x1920, differenceheight is
        /// ceil(1120/800*25)=35, differencewidth is ceil(35*0.06*(1120/600))=ceil(3.92)=4, and the
        /// result is 25+35-4=56. Screens with a long side under 800 get negative differences.
        /// </summary>
        public static float GetTextSizeInPixels(Android.Util.DisplayMetrics displayRealMetrics)
        {
            int heightInPixels = displayRealMetrics.HeightPixels;
            int widthInPixels = displayRealMetrics.WidthPixels;
            if (widthInPixels > heightInPixels)
            {
                int height = heightInPixels;
                heightInPixels = widthInPixels;
                widthInPixels = height;
            }
            // At a long side of exactly 800 the width term is skipped, so any short side returns
            // 25.
            if (heightInPixels == 800)
            {
                return 25;
            }
            else
            {
                float differenceheight = Convert.ToSingle(Math.Ceiling((heightInPixels - 800) / (800f) * 25));
                // When the short side is exactly 480, the width term is 0, which also keeps the
                // division from having a zero denominator.
                float differencewidth = (widthInPixels != 480) ? Convert.ToSingle(Math.Ceiling(differenceheight * 0.06f * ((heightInPixels - 800f) / (widthInPixels - 480f)))) : 0;
                return 25 + differenceheight - differencewidth;
            }
        }
        /// <summary>
        /// Converts a pixel size to a density-independent value as px*160/dpi, rounded to one
        /// decimal; only displays with a density up to 0.75 use 120 instead of 160. For 56 px at
        /// 480 dpi: 56*160/480 = 18.67, which rounds to 18.7.
        /// </summary>
        public static float GetTextSizeInDP(Activity activity, float textsize)
        {
            Android.Util.DisplayMetrics realMetric = new Android.Util.DisplayMetrics();
            activity.WindowManager.DefaultDisplay.GetRealMetrics(realMetric);
            float density = realMetric.Density;
            // GetHashCode on an int-backed enum returns its underlying value, so dpi is the
            // numeric value of DensityDpi.
            int dpi = realMetric.DensityDpi.GetHashCode();
            float textsizedp = 0;

            // Density is tested against ascending bounds and the first bound it fits selects the
            // branch; every branch after the first applies the same factor of 160.
            if (density <= 0.75)
                textsizedp = Convert.ToSingle(Math.Round(((textsize * 120) / (dpi * 1d)), 1));
            else if (density <= 1)
                textsizedp = Convert.ToSingle(Math.Round(((textsize * 160) / (dpi * 1d)), 1));
            else if (density <= 1.5)
                textsizedp = Convert.ToSingle(Math.Round(((textsize * 160) / (dpi * 1d)), 1));
            else if (density <= 2)
                textsizedp = Convert.ToSingle(Math.Round(((textsize * 160) / (dpi * 1d)), 1));
            else if (density <= 2.5)
                textsizedp = Convert.ToSingle(Math.Round(((textsize * 160) / (dpi * 1d)), 1));
            else if (density <= 3)
                textsizedp = Convert.ToSingle(Math.Round(((textsize * 160) / (dpi * 1d)), 1));
            else if (density <= 3.5)
                textsizedp = Convert.ToSingle(Math.Round(((textsize * 160) / (dpi * 1d)), 1));
            else if (density <= 4)
                textsizedp = Convert.ToSingle(Math.Round(((textsize * 160) / (dpi * 1d)), 1));
            else
                textsizedp = Convert.ToSingle(Math.Round(((textsize * 160) / (dpi * 1d)), 1));
            return textsizedp;
        }
    }
}
