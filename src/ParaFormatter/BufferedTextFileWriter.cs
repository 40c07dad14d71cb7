using System.IO;

namespace ParaFormatter
{
    /// <summary>
    /// Writes a text file a byte at a time; bytes reach the file only on Flush or Complete.
    /// </summary>
    public class BufferedTextFileWriter
    {
        private FileStream _stream;
        private MemoryStream _buffer = new MemoryStream();
        private bool _terminated;

        public BufferedTextFileWriter(string path, FileMode mode, FileShare share, int bufferSize)
        {
            _stream = new FileStream(path, mode, FileAccess.Write, share, bufferSize);
        }

        public void Write(byte b)
        {
            _buffer.WriteByte(b);
        }

        /// <summary>
        /// Writes the buffered bytes to the file.
        /// </summary>
        public void Flush()
        {
            _buffer.WriteTo(_stream);
            _buffer.SetLength(0);
            _stream.Flush();
        }

        /// <summary>
        /// Drops what is buffered and not yet written; nothing more is written to the file.
        /// </summary>
        public void Terminate()
        {
            _terminated = true;
            _buffer.SetLength(0);
        }

        /// <summary>
        /// Writes what is left, unless terminated, and closes the file.
        /// </summary>
        public void Complete()
        {
            if (!_terminated)
            {
                Flush();
            }
            _stream.Close();
        }
    }
}
