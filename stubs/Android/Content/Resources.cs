// Stand-in for the Android framework (Mono.Android): not Android itself, just what the app calls.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Xml.Linq;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Host;
using Android.Util;

namespace Android.Content.Res
{
    /// <summary>
    /// The app's resources, read from its Resources/ folder by the names its Resource class gives
    /// the ids (found by reflection): values/*.xml (strings, string arrays, colours, dimensions,
    /// styles) and the files of layout/, anim/, drawable/ and raw/. A missing one throws
    /// NotFoundException, as on Android.
    /// </summary>
    public class Resources : Java.Lang.Object
    {
        public class NotFoundException : Java.Lang.RuntimeException
        {
            public NotFoundException(string name) : base(name)
            {
            }
        }

        /// <summary>Ids of the stand-in's own views (the permission request window); negative, so no app id is one.</summary>
        private static readonly Dictionary<string, int> standInIds = new Dictionary<string, int>
        {
            { "permission_message", -2 },
            { "permission_allow_button", -3 },
            { "permission_deny_button", -4 },
        };

        private static Resources current;
        private static Assembly indexed;
        private static Type resourceClass;
        private static Dictionary<int, KeyValuePair<string, string>> names;
        private static Dictionary<string, XElement> values;
        private static Dictionary<string, Dictionary<string, string>> folders = new Dictionary<string, Dictionary<string, string>>();

        internal static Resources Current
        {
            get { return current ?? (current = new Resources()); }
        }

        internal static void Reset()
        {
            current = null;
            indexed = null;
            resourceClass = null;
            names = null;
            values = null;
            folders = new Dictionary<string, Dictionary<string, string>>();
        }

        #region ids and names

        /// <summary>The app's Resource class (CalNew.Resource), null when there is no app.</summary>
        internal static Type ResourceClass
        {
            get
            {
                Index();
                return resourceClass;
            }
        }

        private static void Index()
        {
            if (indexed == AppPackage.Assembly && names != null)
                return;
            indexed = AppPackage.Assembly;
            names = new Dictionary<int, KeyValuePair<string, string>>();
            foreach (KeyValuePair<string, int> id in standInIds)
                names[id.Value] = new KeyValuePair<string, string>("Id", id.Key);
            resourceClass = indexed?.GetTypes().FirstOrDefault(t => t.Name == "Resource" && !t.IsNested);
            if (resourceClass == null)
                return;
            foreach (Type nested in resourceClass.GetNestedTypes())
            {
                foreach (FieldInfo field in nested.GetFields(BindingFlags.Public | BindingFlags.Static))
                {
                    if (field.FieldType == typeof(int))
                        names[(int)field.GetValue(null)] = new KeyValuePair<string, string>(nested.Name, field.Name);
                }
            }
        }

        /// <summary>
        /// The value of the app's Resource.&lt;type&gt;.&lt;name&gt; (type: Id, Layout, String, Array,
        /// Color, Drawable, Animation, Raw, Style, Attribute, ...); the stand-in's own view ids too.
        /// </summary>
        public static int IdOf(string type, string name)
        {
            int standIn;
            if (type == "Id" && standInIds.TryGetValue(name, out standIn))
                return standIn;
            Type nested = ResourceClass?.GetNestedType(type);
            FieldInfo field = nested?.GetField(name, BindingFlags.Public | BindingFlags.Static);
            if (field == null || field.FieldType != typeof(int))
                throw new NotFoundException("No resource " + type + "." + name + " in the app's Resource class");
            return (int)field.GetValue(null);
        }

        /// <summary>The field name for an id (any nested type of Resource), null if none.</summary>
        public static string NameOf(int id)
        {
            Index();
            KeyValuePair<string, string> entry;
            return names.TryGetValue(id, out entry) ? entry.Value : null;
        }

        /// <summary>The nested type of Resource an id belongs to (Layout, String, ...), null if none.</summary>
        internal static string TypeOf(int id)
        {
            Index();
            KeyValuePair<string, string> entry;
            return names.TryGetValue(id, out entry) ? entry.Key : null;
        }

        private static string NameOrThrow(int id, string what)
        {
            string name = NameOf(id);
            if (name == null)
                throw new NotFoundException(what + " resource ID #0x" + id.ToString("x"));
            return name;
        }

        #endregion

        #region files

        /// <summary>
        /// The path of Resources/&lt;folder&gt;/&lt;name&gt;.*; the exact name first, then the name in any
        /// case (Android's file names are lower case, the Resource class keeps the author's case).
        /// </summary>
        internal static string FindFile(string folder, string name, params string[] extensions)
        {
            Dictionary<string, string> files;
            if (!folders.TryGetValue(folder, out files))
            {
                files = new Dictionary<string, string>();
                string dir = System.IO.Path.Combine(AppPackage.Dir ?? "", "Resources", folder);
                if (Directory.Exists(dir))
                {
                    foreach (string path in Directory.GetFiles(dir).OrderBy(p => p, StringComparer.Ordinal))
                    {
                        string file = System.IO.Path.GetFileName(path);
                        files[file] = path;
                    }
                }
                folders[folder] = files;
            }
            foreach (bool exact in new[] { true, false })
            {
                foreach (KeyValuePair<string, string> file in files)
                {
                    string fileName = file.Key;
                    int dot = fileName.IndexOf('.');
                    string baseName = dot < 0 ? fileName : fileName.Substring(0, dot);
                    string ext = dot < 0 ? "" : fileName.Substring(dot);
                    bool same = exact ? baseName == name : string.Equals(baseName, name, StringComparison.OrdinalIgnoreCase);
                    if (same && (extensions.Length == 0 || extensions.Contains(ext.ToLowerInvariant())))
                        return file.Value;
                }
            }
            return null;
        }

        /// <summary>The root element of Resources/&lt;folder&gt;/&lt;name&gt;.xml for the id's name.</summary>
        public XElement GetXml(string folder, int id)
        {
            string name = NameOrThrow(id, folder);
            string path = FindFile(folder, name, ".xml", ".axml");
            if (path == null)
                throw new NotFoundException("File res/" + folder + "/" + name + ".xml from resource ID #0x" + id.ToString("x"));
            return XDocument.Load(path).Root;
        }

        /// <summary>The raw file (Resources/raw/&lt;name&gt;.*) as a stream.</summary>
        public Stream OpenRawResource(int id)
        {
            string name = NameOrThrow(id, "Raw");
            string path = FindFile("raw", name);
            if (path == null)
                throw new NotFoundException("File res/raw/" + name + " from resource ID #0x" + id.ToString("x"));
            return File.OpenRead(path);
        }

        /// <summary>
        /// A drawable file (drawable/&lt;name&gt;.xml, .png, ...) must exist; the stand-in does not
        /// draw, so it hands back a colour drawable (the shape's solid colour, else transparent).
        /// </summary>
        public Drawable GetDrawable(int id)
        {
            string name = NameOrThrow(id, "Drawable");
            string path = FindFile("drawable", name);
            if (path == null)
                throw new NotFoundException("File res/drawable/" + name + " from drawable resource ID #0x" + id.ToString("x"));
            Color color = Color.ParseColor("#00000000");
            if (path.EndsWith(".xml", StringComparison.OrdinalIgnoreCase))
            {
                XElement solid = XDocument.Load(path).Root.Descendants().FirstOrDefault(e => e.Name.LocalName == "solid");
                string value = solid?.Attributes().FirstOrDefault(a => a.Name.LocalName == "color")?.Value;
                if (value != null)
                    color = Color.ParseColor(ColorText(value));
            }
            return new ColorDrawable(color);
        }

        #endregion

        #region values

        private static Dictionary<string, XElement> Values
        {
            get
            {
                if (values != null)
                    return values;
                values = new Dictionary<string, XElement>();
                string dir = System.IO.Path.Combine(AppPackage.Dir ?? "", "Resources", "values");
                if (!Directory.Exists(dir))
                    return values;
                foreach (string path in Directory.GetFiles(dir, "*.xml").OrderBy(p => p, StringComparer.Ordinal))
                {
                    foreach (XElement e in XDocument.Load(path).Root.Elements())
                    {
                        string name = (string)e.Attribute("name");
                        if (name == null)
                            continue;
                        string kind = e.Name.LocalName;
                        if (kind == "item" && e.Attribute("type") != null)
                            kind = (string)e.Attribute("type");
                        if (kind == "string-array" || kind == "integer-array")
                            kind = "array";
                        values[kind + "/" + name] = e;
                    }
                }
                return values;
            }
        }

        private static XElement Value(string kind, string name, int id)
        {
            XElement e;
            if (!Values.TryGetValue(kind + "/" + name, out e))
                throw new NotFoundException(kind + " resource " + name + " (ID #0x" + id.ToString("x") + ") not in Resources/values");
            return e;
        }

        /// <summary>The resource named by a reference such as @string/x or @color/y, else the text itself.</summary>
        private static string Resolve(string text)
        {
            if (text == null || !text.StartsWith("@") || text.IndexOf('/') < 0)
                return text;
            string kind = text.Substring(1, text.IndexOf('/') - 1).TrimStart('+');
            string name = text.Substring(text.IndexOf('/') + 1);
            XElement e;
            if (!Values.TryGetValue(kind + "/" + name, out e))
                throw new NotFoundException("Resource " + text + " not in Resources/values");
            return kind == "string" ? StringText(e) : Resolve(e.Value.Trim());
        }

        /// <summary>A string resource as Android reads it: quotes kept literal, whitespace collapsed, escapes undone.</summary>
        internal static string StringText(XElement e)
        {
            string raw = e.Value;
            if (raw.StartsWith("@"))
                return Resolve(raw.Trim());
            StringBuilder sb = new StringBuilder();
            bool quoted = false;
            bool space = false;
            for (int i = 0; i < raw.Length; i++)
            {
                char c = raw[i];
                if (c == '\\' && i + 1 < raw.Length)
                {
                    char n = raw[++i];
                    sb.Append(n == 'n' ? '\n' : n == 't' ? '\t' : n);
                    space = false;
                }
                else if (c == '"')
                {
                    quoted = !quoted;
                }
                else if (!quoted && char.IsWhiteSpace(c))
                {
                    if (!space)
                        sb.Append(' ');
                    space = true;
                }
                else
                {
                    sb.Append(c);
                    space = false;
                }
            }
            string text = sb.ToString();
            return raw.Contains("\"") ? text : text.Trim();
        }

        /// <summary>A colour value (#rgb, #argb, #rrggbb, #aarrggbb or a reference) as #aarrggbb.</summary>
        private static string ColorText(string value)
        {
            string hex = Resolve(value.Trim()).TrimStart('#');
            if (hex.Length == 3 || hex.Length == 4)
                hex = string.Concat(hex.Select(c => new string(c, 2)));
            if (hex.Length == 6)
                hex = "ff" + hex;
            return "#" + hex.ToLowerInvariant();
        }

        public string GetString(int id)
        {
            string name = NameOrThrow(id, "String");
            string type = TypeOf(id);
            if (type == "Color")
            {
                // Android coerces a colour to text: #aarrggbb, or #rrggbb when given without alpha.
                string value = Value("color", name, id).Value.Trim();
                string argb = ColorText(value);
                string given = Resolve(value).TrimStart('#');
                return given.Length == 3 || given.Length == 6 ? "#" + argb.Substring(3) : "#" + Convert.ToString(int.Parse(argb.Substring(1), NumberStyles.HexNumber), 16);
            }
            if (type != "String")
                return Resolve(Value(type == "Dimension" ? "dimen" : type.ToLowerInvariant(), name, id).Value.Trim());
            return StringText(Value("string", name, id));
        }

        public string[] GetStringArray(int id)
        {
            string name = NameOrThrow(id, "Array");
            return Value("array", name, id).Elements().Where(e => e.Name.LocalName == "item").Select(e => StringText(e)).ToArray();
        }

        /// <summary>The phone's display: 1080 x 1920 px, density 3 (480 dpi).</summary>
        public DisplayMetrics DisplayMetrics
        {
            get { return DisplayMetrics.Phone(); }
        }

        #endregion
    }

    /// <summary>The app's Assets/ folder.</summary>
    public class AssetManager : Java.Lang.Object
    {
        private static AssetManager current;

        internal static AssetManager Current
        {
            get { return current ?? (current = new AssetManager()); }
        }

        internal static void Reset()
        {
            current = null;
        }

        /// <summary>Opens Assets/&lt;fileName&gt;; Java.IO.FileNotFoundException when there is none.</summary>
        public Stream Open(string fileName)
        {
            string path = System.IO.Path.Combine(AppPackage.Dir ?? "", "Assets", fileName);
            if (!File.Exists(path))
                throw new Java.IO.FileNotFoundException(fileName);
            return File.OpenRead(path);
        }
    }
}
