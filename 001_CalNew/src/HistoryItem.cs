/*
 * Keeps a calculator's history in an XML file, history.xml, inside a Net folder under the
 * activity's private files directory, and turns saved history back into display objects.
 * CreateHistoryFile must run before the other file methods, because they all open the file with
 * FileMode.Open. Every operation reads the whole file into an XmlDocument, changes it in memory,
 * then truncates the file and writes it back. When a history entry holds a financial, break-even,
 * depreciation, data or bond calculation object, AddToHistoryFile uses the Get*StatementString and
 * *AnswerString helpers to flatten its inputs and results into labelled text. The two span helpers
 * store superscript ranges as "start,end," pairs so a SpannableString can be rebuilt when the file
 * is read.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.IO;
using Android.App;
using Android.Text;
using Android.Text.Style;
using VelbeVel;

namespace CalNew
{
    /// <summary>
    /// One history entry: an expression or calculation, its answer and its date, plus static
    /// helpers that persist lists of entries and format calculation objects as text.
    /// </summary>
    public class HistoryItem
    {
        /// <summary>
        /// Set from the XML "id" attribute on load; new ids are assigned in AddToHistoryFile as the
        /// file's highest id plus one.
        /// </summary>
        private int id;
        private DateTime date;
        /// <summary>
        /// For a typed expression this is the raw text; for a loaded entry it is the element's
        /// InnerText, which for calculation entries is the generated multi-line statement.
        /// </summary>
        private string statement;
        /// <summary>
        /// Comma-separated start,end offset pairs of superscript ranges in the statement, as
        /// produced by GetSpannableIndexes, e.g. "1,2,5,7,". An empty string means no superscript.
        /// </summary>
        private string indexes;
        /// <summary>
        /// Display form of the statement; on load it gets superscript and smaller-size spans when
        /// indexes is not empty, otherwise it is a plain SpannableString.
        /// </summary>
        private SpannableString spanstatement;
        private string answer;
        /// <summary>
        /// True for entries built from a calculation object; written as the "isobject" attribute
        /// and parsed back with Convert.ToBoolean.
        /// </summary>
        public bool IsObject = false;
        /// <summary>
        /// Holds the name of an EnumFinFunctions member (compared with its ToString) and selects
        /// which inputs the statement builders list, normally leaving out the one being solved. It
        /// is not written to the file, so loaded entries leave it null.
        /// </summary>
        private string variable;
        /// <summary>
        /// The five calculation references are checked in the order FinCal, BreakEvenCal, DepreCal,
        /// DataCal, BondCal when saving; only the first non-null one shapes the saved entry. None
        /// of them is restored when the file is read.
        /// </summary>
        public FinancialCalulation FinCal;
        public DataCalculation DataCal;
        public BreakEvenCalculation BreakEvenCal;
        public DepreciationCalculation DepreCal;
        public BondCalculation BondCal;
        /// <summary>
        /// Separator between a label and its value in the generated text, e.g. "PV = 100".
        /// </summary>
        public const string HISTORYEQUAL = " = ";
        /// <summary>
        /// Separator between label=value pairs; the answer parsers split incoming answers on
        /// exactly this string, spaces included.
        /// </summary>
        public const string HISTORYCOMMA = " , ";
        /// <summary>
        /// Ends the last line of a generated statement; the other lines end with " ,  \n ".
        /// </summary>
        public const string NEWLINE = " \n ";

        public int Id
        {
            get { return id; }
            set { id = value; }
        }

        public DateTime Date
        {
            get { return date; }
            set { date = value; }
        }

        public string Statement
        {
            get { return statement; }
            set { statement = value; }
        }

        public string Indexes
        {
            get { return indexes; }
            set { indexes = value; }
        }

        public SpannableString Spanstatement
        {
            get { return spanstatement; }
            set { spanstatement = value; }
        }

        public string Answer
        {
            get { return answer; }
            set { answer = value; }
        }

        public string Variable
        {
            get { return variable; }
            set { variable = value; }
        }

        ////////////////// FILE ////////////////

        public static void CreateHistoryFile(Activity activity)
        {
            // Only used when the file is missing, to write the initial document.
            XmlDocument historyfile = new XmlDocument();
            string folder = "Net";
            string filename = "history.xml";

            string filepath = activity.FilesDir.AbsolutePath + "/" + folder;
            string dirOfFile = activity.FilesDir.AbsolutePath + "/" + folder + "/" + filename;
            Java.IO.File directory = new Java.IO.File(filepath);
            Java.IO.File file = new Java.IO.File(dirOfFile);

            // Runs only when the file is missing, so calling this on every start leaves an
            // existing history untouched.
            if (!file.Exists())
            {
                directory = new Java.IO.File(filepath);
                // The folder must exist before CreateNewFile can create the file inside it.
                directory.Mkdir();
                file = new Java.IO.File(dirOfFile);
                // Creates an empty file so that File.Open with FileMode.Open below finds it.
                file.CreateNewFile();

                // The document becomes a utf-8 declaration followed by an empty history root
                // element, which every later read expects as DocumentElement.
                XmlDeclaration xmldecl = historyfile.CreateXmlDeclaration("1.0", "utf-8", null);
                XmlElement root = historyfile.CreateElement("history");

                historyfile.AppendChild(xmldecl);
                historyfile.AppendChild(root);

                // FileShare.None keeps the file exclusive until fs is closed.
                FileStream fs = File.Open(dirOfFile, FileMode.Open, FileAccess.Write, FileShare.None);
                // The writer's encoding matches the utf-8 declared in the XML and the utf-8 reader
                // used by the loading methods.
                Java.IO.OutputStreamWriter outputStreamWriter = new Java.IO.OutputStreamWriter(fs, "utf-8");
                outputStreamWriter.Write(historyfile.InnerXml);
                outputStreamWriter.Flush();
                outputStreamWriter.Close();

                outputStreamWriter.Dispose();
                fs.Close();
                fs.Dispose();
            }
        }

        /// <summary>
        /// Appends every entry in calHistoryList to the file and empties the caller's list as it
        /// goes, so after a successful call the list has zero items. Calculation entries are
        /// flattened into text through the statement and answer helpers; plain entries keep their
        /// statement and superscript indexes.
        /// </summary>
        public static void AddToHistoryFile(List<HistoryItem> calHistoryList, Activity activity)
        {
            XmlDocument historyfile = new XmlDocument();
            string folder = "Net";
            string filename = "history.xml";

            string xmlHisfile = string.Empty;

            string dirOfFile = activity.FilesDir.AbsolutePath + "/" + folder + "/" + filename;

            // The file must already exist (see CreateHistoryFile); FileMode.Open throws if it does
            // not.
            FileStream fs = File.Open(dirOfFile, FileMode.Open, FileAccess.Read, FileShare.None);
            Java.IO.InputStreamReader inputStreamReader = new Java.IO.InputStreamReader(fs, "utf-8");
            char[] buffer = new char[100];
            string temp;
            int read = 0;
            // Reads 100 characters at a time until the reader returns -1 at end of stream,
            // concatenating each chunk into xmlHisfile.
            while (read != -1)
            {
                read = inputStreamReader.Read(buffer);
                // The final Read returns -1; Math.Max turns that into a zero-length chunk, because
                // the string constructor rejects a negative length. Using read rather than 100
                // keeps a short last chunk from adding unused buffer characters.
                temp = new string(buffer, 0, Math.Max(read, 0));
                xmlHisfile += temp;
                buffer = new char[100];
            }

            fs.Close();
            inputStreamReader.Close();
            fs.Dispose();
            inputStreamReader.Dispose();

            // The text must be well-formed XML with a root element; LoadXml throws otherwise.
            historyfile.LoadXml(xmlHisfile);

            // Finds the largest existing item id so new ids carry on after it. With items 3 and 7
            // in the file, maxId is 7 and two new entries get ids 8 and 9. On an empty root maxId
            // stays 0 and numbering starts at 1.
            int maxId = 0;

            foreach (XmlNode node in historyfile.DocumentElement.ChildNodes)
            {
                if (node.NodeType == XmlNodeType.Element)
                {
                    // Each item element must carry a numeric id attribute; a missing attribute or
                    // one that is not a number makes this line throw.
                    if (node.Name == "item")
                        maxId = (Convert.ToInt32(node.Attributes["id"].Value) > maxId) ? Convert.ToInt32(node.Attributes["id"].Value) : maxId;
                }
            }

            // i is never changed, so the loop always handles element 0 and then removes it; the
            // loop ends when the list is empty, saving the entries in list order.
            int i = 0;
            while (calHistoryList.Count > 0)
            {
                XmlElement item = historyfile.CreateElement("item");

                // Calculation entries get a leading carriage return in front of their generated
                // statement; plain entries below do not.
                string statement = "\r";
                if (calHistoryList[i].FinCal != null)
                {
                    statement += GetFinStatementString(calHistoryList[i]);
                    item.InnerText = statement;
                    item.SetAttribute("indexes", string.Empty);
                    item.SetAttribute("id", (maxId + 1).ToString());
                    item.SetAttribute("date", calHistoryList[i].Date.ToString());
                    // Financial answers are stored as given, after two carriage returns; the other
                    // calculation types pass their answers through a relabelling helper first.
                    item.SetAttribute("answer", "\r\r" + calHistoryList[i].Answer);
                    item.SetAttribute("isobject", "true");
                    item.SetAttribute("fincal", "true");
                    item.SetAttribute("breakcal", "false");
                    item.SetAttribute("deprcal", "false");
                    item.SetAttribute("datacal", "false");
                    item.SetAttribute("bondcal", "false");
                    historyfile.DocumentElement.AppendChild(item);
                }
                else if (calHistoryList[i].BreakEvenCal != null)
                {
                    statement += GetBreakEvenStatementString(calHistoryList[i]);
                    item.InnerText = statement;
                    item.SetAttribute("indexes", string.Empty);
                    item.SetAttribute("id", (maxId + 1).ToString());
                    item.SetAttribute("date", calHistoryList[i].Date.ToString());
                    // Rewrites short keys such as "vc" and "q" in the answer into display labels
                    // before storing.
                    item.SetAttribute("answer", "\r\r" + BreakEvenAnswerString(calHistoryList[i].Answer));
                    item.SetAttribute("isobject", "true");
                    item.SetAttribute("fincal", "false");
                    item.SetAttribute("breakcal", "true");
                    item.SetAttribute("deprcal", "false");
                    item.SetAttribute("datacal", "false");
                    item.SetAttribute("bondcal", "false");
                    historyfile.DocumentElement.AppendChild(item);
                }
                else if (calHistoryList[i].DepreCal != null)
                {
                    statement += GetDepreStatementString(calHistoryList[i]);
                    item.InnerText = statement;
                    item.SetAttribute("indexes", string.Empty);
                    item.SetAttribute("id", (maxId + 1).ToString());
                    item.SetAttribute("date", calHistoryList[i].Date.ToString());
                    // After relabelling, every comma becomes a comma plus a line break. This
                    // includes the trailing " , " each helper appends and any comma inside a label
                    // or value.
                    item.SetAttribute("answer", "\r\r" + DepreciationAnswerString(calHistoryList[i].Answer).Replace(",", ", \n "));
                    item.SetAttribute("isobject", "true");
                    item.SetAttribute("fincal", "false");
                    item.SetAttribute("breakcal", "false");
                    item.SetAttribute("deprcal", "true");
                    item.SetAttribute("datacal", "false");
                    item.SetAttribute("bondcal", "false");
                    historyfile.DocumentElement.AppendChild(item);
                }
                else if (calHistoryList[i].DataCal != null)
                {
                    statement += GetDataStatementString(calHistoryList[i]);
                    item.InnerText = statement;
                    item.SetAttribute("indexes", string.Empty);
                    item.SetAttribute("id", (maxId + 1).ToString());
                    item.SetAttribute("date", calHistoryList[i].Date.ToString());
                    // No "\r\r" is added here because DataAnswerString already puts it at the
                    // front of its result.
                    item.SetAttribute("answer", DataAnswerString(calHistoryList[i].Answer));
                    item.SetAttribute("isobject", "true");
                    item.SetAttribute("fincal", "false");
                    item.SetAttribute("breakcal", "false");
                    item.SetAttribute("deprcal", "false");
                    item.SetAttribute("datacal", "true");
                    item.SetAttribute("bondcal", "false");
                    historyfile.DocumentElement.AppendChild(item);
                }
                else if (calHistoryList[i].BondCal != null)
                {
                    statement += GetBondStatementString(calHistoryList[i]);
                    item.InnerText = statement;
                    item.SetAttribute("indexes", string.Empty);
                    item.SetAttribute("id", (maxId + 1).ToString());
                    item.SetAttribute("date", calHistoryList[i].Date.ToString());
                    // The bond answer goes through the same relabelling and comma-to-line-break
                    // steps as the depreciation answer.
                    item.SetAttribute("answer", "\r\r" + BondAnswerString((calHistoryList[i].Answer)).Replace(",", ", \n "));
                    item.SetAttribute("isobject", "true");
                    item.SetAttribute("fincal", "false");
                    item.SetAttribute("breakcal", "false");
                    item.SetAttribute("deprcal", "false");
                    item.SetAttribute("datacal", "false");
                    item.SetAttribute("bondcal", "true");
                    historyfile.DocumentElement.AppendChild(item);
                }
                else
                {
                    // A typed expression keeps its own text and superscript indexes so
                    // SetSpannableByIndexes can rebuild the exponents on load.
                    item.InnerText = calHistoryList[i].Statement;
                    item.SetAttribute("indexes", calHistoryList[i].Indexes);
                    item.SetAttribute("id", (maxId + 1).ToString());
                    item.SetAttribute("date", calHistoryList[i].Date.ToString());
                    item.SetAttribute("answer", calHistoryList[i].Answer);
                    item.SetAttribute("isobject", "false");
                    item.SetAttribute("fincal", "false");
                    item.SetAttribute("breakcal", "false");
                    item.SetAttribute("deprcal", "false");
                    item.SetAttribute("datacal", "false");
                    item.SetAttribute("bondcal", "false");
                    historyfile.DocumentElement.AppendChild(item);
                }
                calHistoryList.RemoveAt(i);
                // Keeps ids unique within this batch; each new entry gets the next number.
                maxId++;
            }
            // FileMode.Truncate empties the file before writing, so the whole updated document
            // replaces the old content with nothing left over from the previous, longer or
            // shorter, text.
            fs = File.Open(dirOfFile, FileMode.Truncate, FileAccess.Write, FileShare.None);
            Java.IO.OutputStreamWriter outputStreamWriter = new Java.IO.OutputStreamWriter(fs, "utf-8");
            outputStreamWriter.Write(historyfile.InnerXml);
            outputStreamWriter.Flush();
            outputStreamWriter.Close();
            outputStreamWriter.Dispose();
            fs.Close();
            fs.Dispose();
        }

        /// <summary>
        /// Puts each pair before the "cov" entry on its own line and leaves the rest unchanged. For
        /// "mx=1 , my=2 , cov=3" the result is "\r\rmx=1, \n my=2, \n cov=3". The answer must
        /// contain "cov"; if it does not, IndexOf returns -1 and Substring throws.
        /// </summary>
        public static string DataAnswerString(string answer)
        {
            int index = answer.IndexOf("cov");
            // Everything from the first "cov" to the end is kept as is, so any pairs after it get
            // no line breaks.
            string covariance = answer.Substring(index, answer.Length - index);
            string temp = answer.Substring(0, index);
            temp = "\r\r" + temp.Replace(HISTORYCOMMA, ", \n ");
            temp += covariance;
            return temp;
        }

        /// <summary>
        /// Splits a depreciation answer on " , " into key=value pairs and swaps the short keys
        /// "dep", "rbv" and "rdv" for their display labels. For "dep=100 , rbv=900" it returns
        /// "&lt;dep label&gt; = 100 , &lt;rbv label&gt; = 900 , ". Pairs with other keys are
        /// dropped, and the result always ends with HISTORYCOMMA when any pair matched.
        /// </summary>
        public static string DepreciationAnswerString(string answer)
        {
            string[] split = answer.Split(new string[] { HISTORYCOMMA }, StringSplitOptions.None);
            string result = string.Empty;
            for (int x = 0; x <= split.Length - 1; x++)
            {
                // Keys are trimmed before comparison but values are not, so spaces around a value
                // stay in the output. A recognised key with no '=' has no split1[1] and throws.
                string[] split1 = split[x].Split(new Char[] { '=' });
                if (split1[0].Trim().Equals("dep"))
                {
                    // Labels come from FinTeleTextStatements.HistoryStatements, keyed by the
                    // string form of the enum member's GetHashCode.
                    result += FinTeleTextStatements.HistoryStatements[EnumFinFunctions.Depr.GetHashCode().ToString()] + HISTORYEQUAL + split1[1] + HISTORYCOMMA;
                }
                else if (split1[0].Trim().Equals("rbv"))
                {
                    result += FinTeleTextStatements.HistoryStatements[EnumFinFunctions.DeprRBV.GetHashCode().ToString()] + HISTORYEQUAL + split1[1] + HISTORYCOMMA;
                }
                else if (split1[0].Trim().Equals("rdv"))
                {
                    result += FinTeleTextStatements.HistoryStatements[EnumFinFunctions.DeprRDV.GetHashCode().ToString()] + HISTORYEQUAL + split1[1] + HISTORYCOMMA;
                }
            }
            return result;
        }

        /// <summary>
        /// Works like DepreciationAnswerString for the break-even keys "vc", "p", "pft", "q" and
        /// "fc". The pairs keep their input order, each ends with " , ", and unknown keys are
        /// dropped.
        /// </summary>
        public static string BreakEvenAnswerString(string answer)
        {
            string[] split = answer.Split(new string[] { HISTORYCOMMA }, StringSplitOptions.None);
            string result = string.Empty;
            for (int x = 0; x <= split.Length - 1; x++)
            {
                string[] split1 = split[x].Split(new Char[] { '=' });
                if (split1[0].Trim().Equals("vc"))
                {
                    result += FinTeleTextStatements.HistoryStatements[EnumFinFunctions.BreakEvenVc.GetHashCode().ToString()] + HISTORYEQUAL + split1[1] + HISTORYCOMMA;
                }
                else if (split1[0].Trim().Equals("p"))
                {
                    result += FinTeleTextStatements.HistoryStatements[EnumFinFunctions.BreakEvenP.GetHashCode().ToString()] + HISTORYEQUAL + split1[1] + HISTORYCOMMA;
                }
                else if (split1[0].Trim().Equals("pft"))
                {
                    result += FinTeleTextStatements.HistoryStatements[EnumFinFunctions.BreakEvenPft.GetHashCode().ToString()] + HISTORYEQUAL + split1[1] + HISTORYCOMMA;
                }
                else if (split1[0].Trim().Equals("q"))
                {
                    result += FinTeleTextStatements.HistoryStatements[EnumFinFunctions.BreakEvenQ.GetHashCode().ToString()] + HISTORYEQUAL + split1[1] + HISTORYCOMMA;
                }
                else if (split1[0].Trim().Equals("fc"))
                {
                    result += FinTeleTextStatements.HistoryStatements[EnumFinFunctions.BreakEvenFCost.GetHashCode().ToString()] + HISTORYEQUAL + split1[1] + HISTORYCOMMA;
                }
            }
            return result;
        }

        /// <summary>
        /// Works like DepreciationAnswerString for the bond keys "pri", "ai" and "dur"; any other
        /// key, including a yield entry, is not carried into the result.
        /// </summary>
        public static string BondAnswerString(string answer)
        {
            string[] split = answer.Split(new string[] { HISTORYCOMMA }, StringSplitOptions.None);
            string result = string.Empty;
            for (int x = 0; x <= split.Length - 1; x++)
            {
                string[] split1 = split[x].Split(new Char[] { '=' });
                if (split1[0].Trim().Equals("pri"))
                {
                    result += FinTeleTextStatements.HistoryStatements[EnumFinFunctions.BondPri.GetHashCode().ToString()] + HISTORYEQUAL + split1[1] + HISTORYCOMMA;
                }
                else if (split1[0].Trim().Equals("ai"))
                {
                    result += FinTeleTextStatements.HistoryStatements[EnumFinFunctions.BondAI.GetHashCode().ToString()] + HISTORYEQUAL + split1[1] + HISTORYCOMMA;
                }
                else if (split1[0].Trim().Equals("dur"))
                {
                    result += FinTeleTextStatements.HistoryStatements[EnumFinFunctions.BondDur.GetHashCode().ToString()] + HISTORYEQUAL + split1[1] + HISTORYCOMMA;
                }
            }
            return result;
        }

        /// <summary>
        /// Reads every item element back into a HistoryItem in file order and returns them in a new
        /// list. It restores id, date, the isobject flag, statement, indexes, answer and the
        /// display span. The calculation objects and Variable are not rebuilt, and the
        /// fincal/breakcal/... flags are not read.
        /// </summary>
        public static List<HistoryItem> GetHistoryItemFromFile(Activity activity)
        {
            XmlDocument historyfile = new XmlDocument();
            string folder = "Net";
            string filename = "history.xml";

            string xmlHisfile = string.Empty;

            string dirOfFile = activity.FilesDir.AbsolutePath + "/" + folder + "/" + filename;
            List<HistoryItem> calHistoryList = new List<HistoryItem>();

            // Throws if the file has not been created yet; the read loop below is the same chunked
            // loop as in AddToHistoryFile.
            FileStream fs = File.Open(dirOfFile, FileMode.Open, FileAccess.Read, FileShare.None);
            Java.IO.InputStreamReader inputStreamReader = new Java.IO.InputStreamReader(fs, "utf-8");
            char[] buffer = new char[100];
            string temp;
            int read = 0;
            while (read != -1)
            {
                read = inputStreamReader.Read(buffer);
                temp = new string(buffer, 0, Math.Max(read, 0));
                xmlHisfile += temp;
                buffer = new char[100];
            }

            fs.Close();
            inputStreamReader.Close();
            fs.Dispose();
            inputStreamReader.Dispose();

            historyfile.LoadXml(xmlHisfile);

            foreach (XmlNode node in historyfile.DocumentElement.ChildNodes)
            {
                if (node.NodeType == XmlNodeType.Element)
                {
                    if (node.Name == "item")
                    {
                        HistoryItem item = new HistoryItem();
                        item.id = Convert.ToInt32(node.Attributes["id"].Value);
                        // The date was written with DateTime.ToString() and is parsed with
                        // Convert.ToDateTime, both under the current culture, so reading back
                        // depends on that format.
                        item.date = Convert.ToDateTime(node.Attributes["date"].Value);
                        item.IsObject = Convert.ToBoolean(node.Attributes["isobject"].Value);
                        // InnerText returns the statement with XML escaping undone, including the
                        // leading "\r" that calculation entries were given.
                        item.statement = node.InnerText;
                        item.indexes = node.Attributes["indexes"].Value;
                        // Calculation entries were saved with empty indexes, so they always get a
                        // plain SpannableString here.
                        item.spanstatement = (item.indexes != string.Empty) ? SetSpannableByIndexes(item.statement, item.indexes) : new SpannableString(item.statement);
                        item.answer = node.Attributes["answer"].Value;
                        calHistoryList.Add(item);
                    }
                }
            }
            return calHistoryList;
        }

        /// <summary>
        /// Removes every entry while keeping the declaration and the history root, so the file
        /// stays valid for later calls.
        /// </summary>
        public static void ClearHistory(Activity activity)
        {
            XmlDocument historyfile = new XmlDocument();
            string folder = "Net";
            string filename = "history.xml";

            string xmlHisfile = string.Empty;

            string dirOfFile = activity.FilesDir.AbsolutePath + "/" + folder + "/" + filename;

            FileStream fs = File.Open(dirOfFile, FileMode.Open, FileAccess.Read, FileShare.None);
            Java.IO.InputStreamReader inputStreamReader = new Java.IO.InputStreamReader(fs, "utf-8");
            char[] buffer = new char[100];
            string temp;
            int read = 0;
            while (read != -1)
            {
                read = inputStreamReader.Read(buffer);
                temp = new string(buffer, 0, Math.Max(read, 0));
                xmlHisfile += temp;
                buffer = new char[100];
            }

            fs.Close();
            inputStreamReader.Close();
            fs.Dispose();
            inputStreamReader.Dispose();

            historyfile.LoadXml(xmlHisfile);
            // RemoveAll on the root drops its children (and any attributes) but keeps the element
            // itself, leaving an empty history element.
            historyfile.DocumentElement.RemoveAll();

            fs = File.Open(dirOfFile, FileMode.Truncate, FileAccess.Write, FileShare.None);
            Java.IO.OutputStreamWriter outputStreamWriter = new Java.IO.OutputStreamWriter(fs, "utf-8");
            outputStreamWriter.Write(historyfile.InnerXml);
            outputStreamWriter.Flush();
            outputStreamWriter.Close();
            outputStreamWriter.Dispose();
            fs.Close();
            fs.Dispose();
        }

        /// <summary>
        /// Deletes the single entry whose id attribute equals id and rewrites the file. An item
        /// with that id must exist, because the node found is passed straight to RemoveChild.
        /// </summary>
        public static void ClearHistory(Activity activity, int id)
        {
            XmlDocument historyfile = new XmlDocument();
            string folder = "Net";
            string filename = "history.xml";

            string xmlHisfile = string.Empty;

            string dirOfFile = activity.FilesDir.AbsolutePath + "/" + folder + "/" + filename;

            FileStream fs = File.Open(dirOfFile, FileMode.Open, FileAccess.Read, FileShare.None);
            Java.IO.InputStreamReader inputStreamReader = new Java.IO.InputStreamReader(fs, "utf-8");
            char[] buffer = new char[100];
            string temp;
            int read = 0;
            while (read != -1)
            {
                read = inputStreamReader.Read(buffer);
                temp = new string(buffer, 0, Math.Max(read, 0));
                xmlHisfile += temp;
                buffer = new char[100];
            }

            fs.Close();
            inputStreamReader.Close();
            fs.Dispose();
            inputStreamReader.Dispose();

            historyfile.LoadXml(xmlHisfile);

            // The XPath "//item[@id='8']" (for id 8) searches the whole document and returns the
            // first match; since ids are unique, that is the item to remove.
            historyfile.DocumentElement.RemoveChild(historyfile.DocumentElement.SelectSingleNode("//item[@id='" + id.ToString() + "']"));

            fs = File.Open(dirOfFile, FileMode.Truncate, FileAccess.Write, FileShare.None);
            Java.IO.OutputStreamWriter outputStreamWriter = new Java.IO.OutputStreamWriter(fs, "utf-8");
            outputStreamWriter.Write(historyfile.InnerXml);
            outputStreamWriter.Flush();
            outputStreamWriter.Close();
            outputStreamWriter.Dispose();
            fs.Close();
            fs.Dispose();
        }

        /// <summary>
        /// Picks the statement layout from Variable. Each listed financial function uses the shared
        /// parameter list; AmrtP also appends the amortization period. Any other Variable value
        /// gives an empty string, so the saved entry is only the leading "\r".
        /// </summary>
        public static string GetFinStatementString(HistoryItem x)
        {
            string statement = string.Empty;
            if (x.Variable.Equals(EnumFinFunctions.Eff.ToString()))
            {
                statement = GetFinParaStatementString(x);
            }
            else if (x.Variable.Equals(EnumFinFunctions.Fv.ToString()))
            {
                statement = GetFinParaStatementString(x);
            }
            else if (x.Variable.Equals(EnumFinFunctions.Irr.ToString()))
            {
                statement = GetFinParaStatementString(x);
            }
            else if (x.Variable.Equals(EnumFinFunctions.IYr.ToString()))
            {
                statement = GetFinParaStatementString(x);
            }
            else if (x.Variable.Equals(EnumFinFunctions.Mirr.ToString()))
            {
                statement = GetFinParaStatementString(x);
            }
            else if (x.Variable.Equals(EnumFinFunctions.N.ToString()))
            {
                statement = GetFinParaStatementString(x);
            }
            else if (x.Variable.Equals(EnumFinFunctions.Nom.ToString()))
            {
                statement = GetFinParaStatementString(x);
            }
            else if (x.Variable.Equals(EnumFinFunctions.Npv.ToString()))
            {
                statement = GetFinParaStatementString(x);
            }
            else if (x.Variable.Equals(EnumFinFunctions.Pmt.ToString()))
            {
                statement = GetFinParaStatementString(x);
            }
            else if (x.Variable.Equals(EnumFinFunctions.Pv.ToString()))
            {
                statement = GetFinParaStatementString(x);
            }
            else if (x.Variable.Equals(EnumFinFunctions.AmrtP.ToString()))
            {
                statement = GetFinParaStatementString(x);
                // Uses "=" without surrounding spaces, unlike HISTORYEQUAL, and ends with NEWLINE,
                // so the period is the last line.
                statement += FinTeleTextStatements.HistoryStatements[EnumFinFunctions.AmrtP.GetHashCode().ToString()] + "=" + SettingsUtil.ToDisplayableResultStringTeleFin(x.FinCal.Amortize.periodData.period.ToString(), HomeActivity.configApp) + NEWLINE;
            }
            return statement;
        }

        /// <summary>
        /// Lists the break-even inputs other than the one named by Variable, each as label =
        /// formatted value. For Variable BreakEvenQ it lists variable cost, fixed cost, unit price
        /// and profit, in that order. The first four cases end with NEWLINE, the BreakEvenPft case
        /// ends with quantity, and an unmatched Variable returns an empty string.
        /// </summary>
        public static string GetBreakEvenStatementString(HistoryItem x)
        {
            string statement = string.Empty;
            if (x.Variable.Equals(EnumFinFunctions.BreakEvenVc.ToString()))
            {
                // This BreakEvenVc case lists fixed cost, price, quantity and profit; variable
                // cost is left out as the value being solved.
                statement = FinTeleTextStatements.HistoryStatements[EnumFinFunctions.BreakEvenFCost.GetHashCode().ToString()] + HISTORYEQUAL + SettingsUtil.ToDisplayableResultStringTeleFin(x.BreakEvenCal.FixedCost.ToString(), HomeActivity.configApp) + " ,  \n ";
                statement += FinTeleTextStatements.HistoryStatements[EnumFinFunctions.BreakEvenP.GetHashCode().ToString()] + HISTORYEQUAL + SettingsUtil.ToDisplayableResultStringTeleFin(x.BreakEvenCal.UnitPrice.ToString(), HomeActivity.configApp) + " ,  \n ";
                statement += FinTeleTextStatements.HistoryStatements[EnumFinFunctions.BreakEvenQ.GetHashCode().ToString()] + HISTORYEQUAL + SettingsUtil.ToDisplayableResultStringTeleFin(x.BreakEvenCal.Quantity.ToString(), HomeActivity.configApp) + " ,  \n ";
                statement += FinTeleTextStatements.HistoryStatements[EnumFinFunctions.BreakEvenPft.GetHashCode().ToString()] + HISTORYEQUAL + SettingsUtil.ToDisplayableResultStringTeleFin(x.BreakEvenCal.ProfitTotal.ToString(), HomeActivity.configApp) + NEWLINE;
            }
            else if (x.Variable.Equals(EnumFinFunctions.BreakEvenFCost.ToString()))
            {
                statement = FinTeleTextStatements.HistoryStatements[EnumFinFunctions.BreakEvenVc.GetHashCode().ToString()] + HISTORYEQUAL + SettingsUtil.ToDisplayableResultStringTeleFin(x.BreakEvenCal.VariableCost.ToString(), HomeActivity.configApp) + " ,  \n ";
                statement += FinTeleTextStatements.HistoryStatements[EnumFinFunctions.BreakEvenP.GetHashCode().ToString()] + HISTORYEQUAL + SettingsUtil.ToDisplayableResultStringTeleFin(x.BreakEvenCal.UnitPrice.ToString(), HomeActivity.configApp) + " ,  \n ";
                statement += FinTeleTextStatements.HistoryStatements[EnumFinFunctions.BreakEvenQ.GetHashCode().ToString()] + HISTORYEQUAL + SettingsUtil.ToDisplayableResultStringTeleFin(x.BreakEvenCal.Quantity.ToString(), HomeActivity.configApp) + " ,  \n ";
                statement += FinTeleTextStatements.HistoryStatements[EnumFinFunctions.BreakEvenPft.GetHashCode().ToString()] + HISTORYEQUAL + SettingsUtil.ToDisplayableResultStringTeleFin(x.BreakEvenCal.ProfitTotal.ToString(), HomeActivity.configApp) + NEWLINE;
            }
            else if (x.Variable.Equals(EnumFinFunctions.BreakEvenP.ToString()))
            {
                statement = FinTeleTextStatements.HistoryStatements[EnumFinFunctions.BreakEvenVc.GetHashCode().ToString()] + HISTORYEQUAL + SettingsUtil.ToDisplayableResultStringTeleFin(x.BreakEvenCal.VariableCost.ToString(), HomeActivity.configApp) + " ,  \n ";
                statement += FinTeleTextStatements.HistoryStatements[EnumFinFunctions.BreakEvenFCost.GetHashCode().ToString()] + HISTORYEQUAL + SettingsUtil.ToDisplayableResultStringTeleFin(x.BreakEvenCal.FixedCost.ToString(), HomeActivity.configApp) + " ,  \n ";
                statement += FinTeleTextStatements.HistoryStatements[EnumFinFunctions.BreakEvenQ.GetHashCode().ToString()] + HISTORYEQUAL + SettingsUtil.ToDisplayableResultStringTeleFin(x.BreakEvenCal.Quantity.ToString(), HomeActivity.configApp) + " ,  \n ";
                statement += FinTeleTextStatements.HistoryStatements[EnumFinFunctions.BreakEvenPft.GetHashCode().ToString()] + HISTORYEQUAL + SettingsUtil.ToDisplayableResultStringTeleFin(x.BreakEvenCal.ProfitTotal.ToString(), HomeActivity.configApp) + NEWLINE;
            }
            else if (x.Variable.Equals(EnumFinFunctions.BreakEvenQ.ToString()))
            {
                statement = FinTeleTextStatements.HistoryStatements[EnumFinFunctions.BreakEvenVc.GetHashCode().ToString()] + HISTORYEQUAL + SettingsUtil.ToDisplayableResultStringTeleFin(x.BreakEvenCal.VariableCost.ToString(), HomeActivity.configApp) + " ,  \n ";
                statement += FinTeleTextStatements.HistoryStatements[EnumFinFunctions.BreakEvenFCost.GetHashCode().ToString()] + HISTORYEQUAL + SettingsUtil.ToDisplayableResultStringTeleFin(x.BreakEvenCal.FixedCost.ToString(), HomeActivity.configApp) + " ,  \n ";
                statement += FinTeleTextStatements.HistoryStatements[EnumFinFunctions.BreakEvenP.GetHashCode().ToString()] + HISTORYEQUAL + SettingsUtil.ToDisplayableResultStringTeleFin(x.BreakEvenCal.UnitPrice.ToString(), HomeActivity.configApp) + " ,  \n ";
                statement += FinTeleTextStatements.HistoryStatements[EnumFinFunctions.BreakEvenPft.GetHashCode().ToString()] + HISTORYEQUAL + SettingsUtil.ToDisplayableResultStringTeleFin(x.BreakEvenCal.ProfitTotal.ToString(), HomeActivity.configApp) + NEWLINE;
            }
            else if (x.Variable.Equals(EnumFinFunctions.BreakEvenPft.ToString()))
            {
                statement = FinTeleTextStatements.HistoryStatements[EnumFinFunctions.BreakEvenVc.GetHashCode().ToString()] + HISTORYEQUAL + SettingsUtil.ToDisplayableResultStringTeleFin(x.BreakEvenCal.VariableCost.ToString(), HomeActivity.configApp) + " ,  \n ";
                statement += FinTeleTextStatements.HistoryStatements[EnumFinFunctions.BreakEvenFCost.GetHashCode().ToString()] + HISTORYEQUAL + SettingsUtil.ToDisplayableResultStringTeleFin(x.BreakEvenCal.FixedCost.ToString(), HomeActivity.configApp) + " ,  \n ";
                statement += FinTeleTextStatements.HistoryStatements[EnumFinFunctions.BreakEvenP.GetHashCode().ToString()] + HISTORYEQUAL + SettingsUtil.ToDisplayableResultStringTeleFin(x.BreakEvenCal.UnitPrice.ToString(), HomeActivity.configApp) + " ,  \n ";
                statement += FinTeleTextStatements.HistoryStatements[EnumFinFunctions.BreakEvenQ.GetHashCode().ToString()] + HISTORYEQUAL + SettingsUtil.ToDisplayableResultStringTeleFin(x.BreakEvenCal.Quantity.ToString(), HomeActivity.configApp) + NEWLINE;
            }
            return statement;
        }

        /// <summary>
        /// Only the Depr variable produces output: method, cost, salvage value, life, year to
        /// compute, convention and purchase date, one per line, with a trailing " ,  \n ".
        /// </summary>
        public static string GetDepreStatementString(HistoryItem x)
        {
            string statement = string.Empty;
            if (x.Variable.Equals(EnumFinFunctions.Depr.ToString()))
            {
                // The method label is looked up in FinTeleTextStatements.Statements, not
                // HistoryStatements, using the method's hash code as the key.
                statement = FinTeleTextStatements.HistoryStatements[EnumFinFunctions.DeprMethod.GetHashCode().ToString()] + HISTORYEQUAL + FinTeleTextStatements.Statements[x.DepreCal.DeprMethod.GetHashCode().ToString()] + " ,  \n ";
                statement += FinTeleTextStatements.HistoryStatements[EnumFinFunctions.DeprCost.GetHashCode().ToString()] + HISTORYEQUAL + SettingsUtil.ToDisplayableResultStringTeleFin(x.DepreCal.DepreCost.ToString(), HomeActivity.configApp) + " ,  \n ";
                statement += FinTeleTextStatements.HistoryStatements[EnumFinFunctions.DeprSalvage.GetHashCode().ToString()] + HISTORYEQUAL + SettingsUtil.ToDisplayableResultStringTeleFin(x.DepreCal.DepreSalvageValue.ToString(), HomeActivity.configApp) + " ,  \n ";
                statement += FinTeleTextStatements.HistoryStatements[EnumFinFunctions.DeprLife.GetHashCode().ToString()] + HISTORYEQUAL + SettingsUtil.ToDisplayableResultStringTeleFin(x.DepreCal.DepreLife.ToString(), HomeActivity.configApp) + " ,  \n ";
                // The year is written with plain ToString, not through the display formatter.
                statement += FinTeleTextStatements.HistoryStatements[EnumFinFunctions.DeprYearToCompute.GetHashCode().ToString()] + HISTORYEQUAL + x.DepreCal.DeprYearToCompute.ToString() + " ,  \n ";
                // Turns the convention back into its EnumDeprConvention member name by parsing its
                // hash code string, so the text shows the enum name, not a looked-up label.
                statement += FinTeleTextStatements.HistoryStatements[EnumFinFunctions.DeprConv.GetHashCode().ToString()] + HISTORYEQUAL + Enum.Parse(typeof(EnumDeprConvention), x.DepreCal.DepreConvention.GetHashCode().ToString()).ToString() + " ,  \n ";
                // Uses the fixed dd.MM.yyyy format whatever the culture.
                statement += FinTeleTextStatements.HistoryStatements[EnumFinFunctions.DeprDateOfPurchase.GetHashCode().ToString()] + HISTORYEQUAL + x.DepreCal.DeprDateOfPurchase.ToString("dd.MM.yyyy") + " ,  \n ";
            }
            return statement;
        }

        /// <summary>
        /// Only for DataXMean: lists the X values as x0, x1, ... and then the Y values as y0, y1,
        /// ..., each numbered from zero in collection order. Other variables give an empty string.
        /// </summary>
        public static string GetDataStatementString(HistoryItem x)
        {
            string statement = string.Empty;
            if (x.Variable.Equals(EnumFinFunctions.DataXMean.ToString()))
            {
                int i = 0;
                int j = 0;
                foreach (decimal xx in x.DataCal.X)
                {
                    // Each decimal is converted to double and then to its default string before
                    // display formatting, so a value beyond double precision is rounded first.
                    double h = (double)xx;
                    statement += "x" + i.ToString() + "=" + SettingsUtil.ToDisplayableResultStringTeleFin(h.ToString(), HomeActivity.configApp) + " ,  \n ";
                    i++;
                }
                foreach (decimal y in x.DataCal.Y)
                {
                    double h = (double)y;
                    statement += "y" + j.ToString() + "=" + SettingsUtil.ToDisplayableResultStringTeleFin(h.ToString(), HomeActivity.configApp) + " ,  \n ";
                    j++;
                }
            }
            return statement;
        }

        /// <summary>
        /// For yield, price, accrued interest or duration it writes the same seven bond inputs:
        /// settlement date, coupon rate, redemption date, redemption value, yield, compounding type
        /// and period type. Any other Variable gives an empty string.
        /// </summary>
        public static string GetBondStatementString(HistoryItem x)
        {
            string statement = string.Empty;
            if (x.Variable.Equals(EnumFinFunctions.BondYield.ToString()) || x.Variable.Equals(EnumFinFunctions.BondPri.ToString()) || x.Variable.Equals(EnumFinFunctions.BondAI.ToString()) || x.Variable.Equals(EnumFinFunctions.BondDur.ToString()))
            {
                // Dates use plain ToString, so their text follows the current culture, unlike the
                // dd.MM.yyyy format used for depreciation.
                statement = FinTeleTextStatements.HistoryStatements[EnumFinFunctions.BondSDT.GetHashCode().ToString()] + HISTORYEQUAL + x.BondCal.SettlementDate.ToString() + " ,  \n ";
                statement += FinTeleTextStatements.HistoryStatements[EnumFinFunctions.BondCPN.GetHashCode().ToString()] + HISTORYEQUAL + SettingsUtil.ToDisplayableResultStringTeleFin(x.BondCal.CouponRate.ToString(), HomeActivity.configApp) + " ,  \n ";
                statement += FinTeleTextStatements.HistoryStatements[EnumFinFunctions.BondRDT.GetHashCode().ToString()] + HISTORYEQUAL + x.BondCal.RedemptionDate.ToString() + " ,  \n ";
                statement += FinTeleTextStatements.HistoryStatements[EnumFinFunctions.BondRV.GetHashCode().ToString()] + HISTORYEQUAL + SettingsUtil.ToDisplayableResultStringTeleFin(x.BondCal.RedemptionValue.ToString(), HomeActivity.configApp) + " ,  \n ";
                statement += FinTeleTextStatements.HistoryStatements[EnumFinFunctions.BondYield.GetHashCode().ToString()] + HISTORYEQUAL + SettingsUtil.ToDisplayableResultStringTeleFin(x.BondCal.Yield.ToString(), HomeActivity.configApp) + " ,  \n ";
                // Compounding and period types are shown through the HistoryStatements label found
                // under their hash code.
                statement += FinTeleTextStatements.HistoryStatements[EnumFinFunctions.BondCompoundType.GetHashCode().ToString()] + HISTORYEQUAL + FinTeleTextStatements.HistoryStatements[x.BondCal.CompoundingType.GetHashCode().ToString()] + " ,  \n ";
                statement += FinTeleTextStatements.HistoryStatements[EnumFinFunctions.BondPeriodType.GetHashCode().ToString()] + HISTORYEQUAL + FinTeleTextStatements.HistoryStatements[x.BondCal.PeriodType.GetHashCode().ToString()] + NEWLINE;
            }
            return statement;
        }

        /// <summary>
        /// Builds the financial input list: cash flows first as CF0, CF1, ..., then N, I/Y, PV, FV,
        /// PMT, P/Y, C/Y, NOM, EFF, NPV, IRR and MIRR, and finally the annuity mode.
        /// </summary>
        public static string GetFinParaStatementString(HistoryItem x)
        {
            string statement = string.Empty;
            // Labels cash flows with the Statements text for Cf plus a zero-based index, e.g.
            // "<Cf>0 = -1000", then "<Cf>1 = 300".
            if (x.FinCal.CF.Count > 0)
            {
                int index = 0;
                foreach (decimal d in x.FinCal.CF)
                {
                    double m = (double)d;
                    statement += FinTeleTextStatements.Statements[EnumFinFunctions.Cf.ToString()] + index.ToString() + HISTORYEQUAL + SettingsUtil.ToDisplayableResultStringTeleFin(m.ToString(), HomeActivity.configApp) + " ,  \n ";
                    index++;
                }
            }
            // Each parameter is left out when it is zero or is the variable being solved. For a Pv
            // calculation with N=360, I/Y=5, PV=0 and FV=0, only N and I/Y are listed here, so an
            // input of zero cannot be told apart from an unset one.
            statement += (x.FinCal.N == 0.0M || x.Variable.Equals(EnumFinFunctions.N.ToString())) ? string.Empty : FinTeleTextStatements.HistoryStatements[EnumFinFunctions.N.GetHashCode().ToString()] + HISTORYEQUAL + SettingsUtil.ToDisplayableResultStringTeleFin(x.FinCal.N.ToString(), HomeActivity.configApp) + " ,  \n ";

            statement += (x.FinCal.IY == 0.0M || x.Variable.Equals(EnumFinFunctions.IYr.ToString())) ? string.Empty : FinTeleTextStatements.HistoryStatements[EnumFinFunctions.IYr.GetHashCode().ToString()] + HISTORYEQUAL + SettingsUtil.ToDisplayableResultStringTeleFin(x.FinCal.IY.ToString(), HomeActivity.configApp) + " ,  \n ";

            statement += (x.FinCal.PV == 0.0M || x.Variable.Equals(EnumFinFunctions.Pv.ToString())) ? string.Empty : FinTeleTextStatements.HistoryStatements[EnumFinFunctions.Pv.GetHashCode().ToString()] + HISTORYEQUAL + SettingsUtil.ToDisplayableResultStringTeleFin(x.FinCal.PV.ToString(), HomeActivity.configApp) + " ,  \n ";

            statement += (x.FinCal.FV == 0.0M || x.Variable.Equals(EnumFinFunctions.Fv.ToString())) ? string.Empty : FinTeleTextStatements.HistoryStatements[EnumFinFunctions.Fv.GetHashCode().ToString()] + HISTORYEQUAL + SettingsUtil.ToDisplayableResultStringTeleFin(x.FinCal.FV.ToString(), HomeActivity.configApp) + " ,  \n ";

            statement += (x.FinCal.PMT == 0.0M || x.Variable.Equals(EnumFinFunctions.Pmt.ToString())) ? string.Empty : FinTeleTextStatements.HistoryStatements[EnumFinFunctions.Pmt.GetHashCode().ToString()] + HISTORYEQUAL + SettingsUtil.ToDisplayableResultStringTeleFin(x.FinCal.PMT.ToString(), HomeActivity.configApp) + " ,  \n ";

            // P/Y and C/Y are compared with the integer 0, unlike the decimal 0.0M checks around
            // them.
            statement += (x.FinCal.PY == 0 || x.Variable.Equals(EnumFinFunctions.PYr.ToString())) ? string.Empty : FinTeleTextStatements.HistoryStatements[EnumFinFunctions.PYr.GetHashCode().ToString()] + HISTORYEQUAL + SettingsUtil.ToDisplayableResultStringTeleFin(x.FinCal.PY.ToString(), HomeActivity.configApp) + " ,  \n ";

            statement += (x.FinCal.CY == 0 || x.Variable.Equals(EnumFinFunctions.CYr.ToString())) ? string.Empty : FinTeleTextStatements.HistoryStatements[EnumFinFunctions.CYr.GetHashCode().ToString()] + HISTORYEQUAL + SettingsUtil.ToDisplayableResultStringTeleFin(x.FinCal.CY.ToString(), HomeActivity.configApp) + " ,  \n ";

            statement += (x.FinCal.NOM == 0.0M || x.Variable.Equals(EnumFinFunctions.Nom.ToString())) ? string.Empty : FinTeleTextStatements.HistoryStatements[EnumFinFunctions.Nom.GetHashCode().ToString()] + HISTORYEQUAL + SettingsUtil.ToDisplayableResultStringTeleFin(x.FinCal.NOM.ToString(), HomeActivity.configApp) + " ,  \n ";

            statement += (x.FinCal.EFF == 0.0M || x.Variable.Equals(EnumFinFunctions.Eff.ToString())) ? string.Empty : FinTeleTextStatements.HistoryStatements[EnumFinFunctions.Eff.GetHashCode().ToString()] + HISTORYEQUAL + SettingsUtil.ToDisplayableResultStringTeleFin(x.FinCal.EFF.ToString(), HomeActivity.configApp) + " ,  \n ";

            statement += (x.FinCal.NPV == 0.0M || x.Variable.Equals(EnumFinFunctions.Npv.ToString())) ? string.Empty : FinTeleTextStatements.HistoryStatements[EnumFinFunctions.Npv.GetHashCode().ToString()] + HISTORYEQUAL + SettingsUtil.ToDisplayableResultStringTeleFin(x.FinCal.NPV.ToString(), HomeActivity.configApp) + " ,  \n ";

            statement += (x.FinCal.IRR == 0.0M || x.Variable.Equals(EnumFinFunctions.Irr.ToString())) ? string.Empty : FinTeleTextStatements.HistoryStatements[EnumFinFunctions.Irr.GetHashCode().ToString()] + HISTORYEQUAL + SettingsUtil.ToDisplayableResultStringTeleFin(x.FinCal.IRR.ToString(), HomeActivity.configApp) + " ,  \n ";

            statement += (x.FinCal.MIRR == 0.0M || x.Variable.Equals(EnumFinFunctions.Mirr.ToString())) ? string.Empty : FinTeleTextStatements.HistoryStatements[EnumFinFunctions.Mirr.GetHashCode().ToString()] + HISTORYEQUAL + SettingsUtil.ToDisplayableResultStringTeleFin(x.FinCal.MIRR.ToString(), HomeActivity.configApp) + " ,  \n ";

            // BEG false means payments at period end (ordinary annuity), true means payments at
            // period start (annuity due); this line is always added.
            statement += (!x.FinCal.BEG) ? "annuity ordinary, \n " : "annuity due, \n ";
            if (statement[statement.Length - 1].Equals(","))
                statement.Remove(statement.Length - 1, 1);
            return statement;
        }

        /// <summary>
        /// Records the superscript ranges of s as a flat "start,end," string for saving in the
        /// indexes attribute. For "x2" with a superscript on the "2" it returns "1,2,". With no
        /// superscript spans it returns "len,len,", a zero-length pair that SetSpannableByIndexes
        /// skips.
        /// </summary>
        public static string GetSpannableIndexes(SpannableString s)
        {
            int i = -1;
            string indexLists = string.Empty;
            while (i <= s.Length() - 1)
            {
                // NextSpanTransition returns the first offset after i where a SuperscriptSpan
                // begins or ends, or s.Length() when there is none. Starting at -1 lets a span
                // that begins at offset 0 be found.
                int start = s.NextSpanTransition(i, s.Length(), new SuperscriptSpan().Class);

                // Searching again from start gives the offset where that span ends.
                int end = s.NextSpanTransition(start, s.Length(), new SuperscriptSpan().Class);
                indexLists += start.ToString() + "," + end.ToString() + ",";
                // Continuing from the end of the last span ensures each range is reported once;
                // the loop stops once i passes the last character.
                i = end;
            }
            return indexLists;
        }

        /// <summary>
        /// Rebuilds a SpannableString from the "start,end," list made by GetSpannableIndexes,
        /// adding a superscript span and a 0.75 relative-size span to each non-empty range.
        /// </summary>
        public static SpannableString SetSpannableByIndexes(string s, string indexes)
        {
            SpannableString spanString = new SpannableString(s);
            int i, start, end;
            String[] split = indexes.Split(new Char[] { ',' });
            // Splitting "1,2," gives "1", "2" and a trailing empty string; the Length - 2 bound
            // stops before that empty entry, and ++i inside the body steps over the end value so
            // each pass uses one pair.
            for (i = 0; i <= split.Length - 2; i++)
            {
                start = Convert.ToInt32(split[i]);
                ++i;
                end = Convert.ToInt32(split[i]);
                // Skips zero-length pairs such as the "len,len," entry that GetSpannableIndexes
                // writes when no span is found.
                if (start != end)
                {
                    // InclusiveExclusive covers characters from start up to but not including end.
                    spanString.SetSpan(new SuperscriptSpan(), start, end, SpanTypes.InclusiveExclusive);
                    spanString.SetSpan(new RelativeSizeSpan(0.75f), start, end, SpanTypes.InclusiveExclusive);
                }
            }
            return spanString;
        }
    }
}
