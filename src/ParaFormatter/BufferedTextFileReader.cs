using System.IO;

namespace ParaFormatter
{
    /// <summary>
    /// Reads a text file a byte at a time through a buffer.
    /// </summary>
    public class BufferedTextFileReader
    {
        private FileStream _stream;

        public BufferedTextFileReader(string path, FileMode mode, FileShare share, int bufferSize)
        {
            _stream = new FileStream(path, mode, FileAccess.Read, share, bufferSize);
        }

        /// <summary>
        /// The file's length in bytes.
        /// </summary>
        public long Length()
        {
            return _stream.Length;
        }

        /// <summary>
        /// Returns the next byte, or 0 at the end of the file, where the file is closed.
        /// </summary>
        public int Next()
        {
            int b = _stream.CanRead ? _stream.ReadByte() : -1;
            if (b >= 0)
            {
                return b;
            }
            _stream.Close();
            return 0;
        }
    }
}
