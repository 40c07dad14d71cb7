/*
 * Checks that the reader returns each byte and then 0 at the end, and that Terminate drops the
 * bytes buffered since the last Flush while Complete still closes the file.
 */
using System.IO;
using ParaFormatter;
using Xunit;

public class BufferedTextFileTests
{
    [Fact]
    public void ReaderReturnsBytesThenZeroAtTheEnd()
    {
        string path = Path.GetTempFileName();
        File.WriteAllText(path, "ab");
        var reader = new BufferedTextFileReader(path, FileMode.Open, FileShare.Read, 2048);
        Assert.Equal(2, reader.Length());
        Assert.Equal('a', reader.Next());
        Assert.Equal('b', reader.Next());
        Assert.Equal(0, reader.Next());
        File.Delete(path);
    }

    [Fact]
    public void TerminatedWriterWritesNothingMore()
    {
        string path = Path.GetTempFileName();
        var writer = new BufferedTextFileWriter(path, FileMode.Create, FileShare.Write, 2048);
        writer.Write((byte)'a');
        writer.Flush();
        writer.Write((byte)'b');
        // Drops the buffered 'b'; Complete then closes without flushing, so only the 'a' from the
        // earlier Flush remains.
        writer.Terminate();
        writer.Complete();
        Assert.Equal("a", File.ReadAllText(path));
        File.Delete(path);
    }
}
