using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Threading;
using ParaFormatter;
using Xunit;

public class FormatterTests
{
    /// <summary>
    /// Runs the callbacks on the formatter's own thread.
    /// </summary>
    class DirectInvoke : ISynchronizeInvoke
    {
        public bool InvokeRequired { get { return false; } }
        public object Invoke(Delegate method, object[] args) { return method.DynamicInvoke(args); }
        public IAsyncResult BeginInvoke(Delegate method, object[] args) { throw new NotSupportedException(); }
        public object EndInvoke(IAsyncResult result) { throw new NotSupportedException(); }
    }

    [Fact]
    public void TerminateStopsTheRunAndWritesNothingMore()
    {
        string source = MainFormTests.TempFile("book.txt", string.Concat(Enumerable.Repeat("A sentence.\n", 1000)));
        ParaFormatter.ParagraphFormatter formatter = null;
        string outcome = null;
        var done = new ManualResetEvent(false);
        formatter = new ParaFormatter.ParagraphFormatter(new DirectInvoke(),
            (progress, index) => formatter.Terminate(),
            index => { outcome = "Completed"; done.Set(); },
            index => { outcome = "Stopped"; done.Set(); },
            (error, index) => { outcome = error; done.Set(); },
            0, source, new FormatterSettings());
        formatter.FormatParagraphs();
        Assert.True(done.WaitOne(20000));
        Assert.Equal("Stopped", outcome);
        // Stopped at the first tenth: about a hundred of the thousand paragraphs are written.
        Assert.InRange(File.ReadAllText(formatter.DestinationFile.FullName).Length, 1, 2000);
    }
}
