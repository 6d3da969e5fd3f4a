// Stand-in for the Android framework (Mono.Android): not Android itself, just what the app calls.
using System.IO;
using System.Text;

namespace Java.IO
{
    /// <summary>A path on the device's disk, over the real file system.</summary>
    public class File : Java.Lang.Object
    {
        private readonly string path;

        public File(string pathname)
        {
            path = pathname;
        }

        public string AbsolutePath
        {
            get { return System.IO.Path.GetFullPath(path); }
        }

        public bool Exists()
        {
            return System.IO.File.Exists(path) || Directory.Exists(path);
        }

        /// <summary>Creates only the last level, as Java does: false when it exists or the parent is missing.</summary>
        public bool Mkdir()
        {
            string parent = System.IO.Path.GetDirectoryName(System.IO.Path.GetFullPath(path));
            if (Exists() || parent == null || !Directory.Exists(parent))
                return false;
            Directory.CreateDirectory(path);
            return true;
        }

        public bool CreateNewFile()
        {
            if (Exists())
                return false;
            string parent = System.IO.Path.GetDirectoryName(System.IO.Path.GetFullPath(path));
            if (parent == null || !Directory.Exists(parent))
                throw new IOException("No such file or directory: " + path);
            using (new FileStream(path, FileMode.CreateNew))
            {
            }
            return true;
        }

        /// <summary>The file's size in bytes; 0 when it does not exist, as Java gives.</summary>
        public long Length()
        {
            return System.IO.File.Exists(path) ? new FileInfo(path).Length : 0;
        }
    }

    public class IOException : Java.Lang.Exception
    {
        public IOException(string message) : base(message)
        {
        }
    }

    public class FileNotFoundException : IOException
    {
        public FileNotFoundException(string message) : base(message)
        {
        }
    }

    /// <summary>Reads characters from a byte stream in the given charset.</summary>
    public class InputStreamReader : Java.Lang.Object
    {
        private readonly StreamReader reader;

        public InputStreamReader(Stream stream, string charsetName)
        {
            reader = new StreamReader(stream, Encoding.GetEncoding(charsetName));
        }

        /// <summary>Fills the buffer as far as the stream goes; -1 at the end.</summary>
        public virtual int Read(char[] cbuf)
        {
            int n = reader.ReadBlock(cbuf, 0, cbuf.Length);
            return n == 0 && cbuf.Length > 0 ? -1 : n;
        }

        public virtual void Close()
        {
            reader.Dispose();
        }

        public override void Dispose()
        {
            reader.Dispose();
        }
    }

    /// <summary>Writes characters to a byte stream in the given charset.</summary>
    public class OutputStreamWriter : Java.Lang.Object
    {
        private readonly StreamWriter writer;

        public OutputStreamWriter(Stream stream, string charsetName)
        {
            // Java writes no byte-order mark.
            Encoding encoding = Encoding.GetEncoding(charsetName);
            if (encoding is UTF8Encoding)
                encoding = new UTF8Encoding(false);
            writer = new StreamWriter(stream, encoding);
        }

        public virtual void Write(string str)
        {
            writer.Write(str);
        }

        public virtual void Flush()
        {
            writer.Flush();
        }

        public virtual void Close()
        {
            writer.Dispose();
        }

        public override void Dispose()
        {
            writer.Dispose();
        }
    }
}
