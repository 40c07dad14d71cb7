/*
 * Runs ParagraphFormatter on temp files and checks the outcome reported through its callbacks and
 * the text written beside the source. The expected strings show what default FormatterSettings
 * produce: four-space indents, a blank line between paragraphs, CRLF line ends and no final line
 * end. The last two tests check only how the settings name the destination file.
 */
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

    /// <summary>
    /// Formats the source and returns "Completed", "Stopped" or the error reported.
    /// </summary>
    static string Run(string source, FormatterSettings settings, bool stopAtFirstProgress = false)
    {
        // Declared null first because a lambda cannot use a local inside that local's own
        // initializer; the progress handler reads it only once formatting runs.
        ParaFormatter.ParagraphFormatter formatter = null;
        string outcome = null;
        var done = new ManualResetEvent(false);
        formatter = new ParaFormatter.ParagraphFormatter(new DirectInvoke(),
            (progress, index) => { if (stopAtFirstProgress) formatter.Terminate(); },
            index => { outcome = "Completed"; done.Set(); },
            index => { outcome = "Stopped"; done.Set(); },
            (error, index) => { outcome = error; done.Set(); },
            0, source, settings);
        formatter.FormatParagraphs();
        // Each outcome handler sets outcome before signalling, so it is ready once the wait
        // returns; taking more than 20 seconds fails the test.
        Assert.True(done.WaitOne(20000));
        return outcome;
    }

    static string Formatted(string source)
    {
        // With default settings the output is named with a leading ~ and sits in the source's
        // directory.
        return File.ReadAllText(Path.Combine(Path.GetDirectoryName(source), "~book.txt"));
    }

    [Fact]
    public void TerminateStopsTheRunAndWritesNothingMore()
    {
        string source = MainFormTests.TempFile("book.txt", string.Concat(Enumerable.Repeat("A sentence.\n", 1000)));
        // With the default layout each paragraph is 19 characters (four of indent, eleven of text
        // and two CRLFs), so a hundred paragraphs come to about 1900.
        Assert.Equal("Stopped", Run(source, new FormatterSettings(), true));
        // Stopped at the first tenth: about a hundred of the thousand paragraphs are written.
        Assert.InRange(Formatted(source).Length, 1, 2000);
    }

    [Fact]
    public void DialogIsSplitAndKeptTogetherSpacesReducedExtendedStripped()
    {
        string source = MainFormTests.TempFile("book.txt", "He  said\tit.\n\"Yes.\" \"Good.\"\nSe\u00f1or end.\n");
        Assert.Equal("Completed", Run(source, new FormatterSettings()));
        // WriteAllText stores the ñ as two UTF-8 bytes above 127; both are dropped, leaving Seor.
        // The two dialog lines are separated by a single line end, not a blank line.
        Assert.Equal("    He said it.\r\n\r\n    \"Yes.\"\r\n    \"Good.\" Seor end.", Formatted(source));
    }

    [Fact]
    public void SameSourceAndDestinationIsRefusedAndTheSourceKept()
    {
        string source = MainFormTests.TempFile("book.txt", "Some text.\n");
        // With no prefix and the default suffix, the destination is the source file itself.
        var settings = new FormatterSettings { destinationFilenamePrefix = "" };
        Assert.Equal("Source and destination files cannot be the same: book.txt", Run(source, settings));
        Assert.Equal("Some text.\n", File.ReadAllText(source));
    }

    [Fact]
    public void FormattingAgainReplacesTheOlderOutput()
    {
        string source = MainFormTests.TempFile("book.txt", "One.\nTwo.\n");
        Run(source, new FormatterSettings());
        // The second output has no blank line, which shows the older file was replaced rather than
        // appended to.
        Assert.Equal("Completed", Run(source, new FormatterSettings { spacePararaphs = false }));
        Assert.Equal("    One.\r\n    Two.", Formatted(source));
    }

    [Theory]
    [InlineData("First line here.\nSecond line here.", "    First line here.\r\n\r\n    Second line here.")]
    [InlineData("One.\nTwo without a stop\n", "    One.\r\n\r\n    Two without a stop")]
    [InlineData("I\nwent home.\nOK", "    I went home.\r\n\r\n    OK")]
    public void ShortLinesAreJoinedAndTheEndOfTheTextClosesTheLastParagraph(string text, string expected)
    {
        string source = MainFormTests.TempFile("book.txt", text);
        Assert.Equal("Completed", Run(source, new FormatterSettings()));
        Assert.Equal(expected, Formatted(source));
    }

    [Fact]
    public void AFailureWhileFormattingIsReported()
    {
        string source = MainFormTests.TempFile("book.txt", "Some text.\n");
        // An indent character above 255 cannot be written as a byte.
        Assert.NotEqual("Completed", Run(source, new FormatterSettings { indentParagraphChar = '\u2014' }));
    }

    [Theory]
    [InlineData("README", "~README")]
    [InlineData("book.txt", "~book.txt")]
    public void DestinationIsPrefixNameSuffixExtension(string source, string destination)
    {
        // README has no extension, so nothing follows the prefixed name.
        Assert.Equal(destination, new FormatterSettings { SourceFile = new FileInfo(source) }.DestinationFile.Name);
    }

    [Fact]
    public void AChosenDestinationDirectoryIsKeptForTheNextSource()
    {
        string chosen = Path.Combine(Path.GetTempPath(), "chosen");
        var settings = new FormatterSettings { SourceFile = new FileInfo(Path.Combine(Path.GetTempPath(), "a.txt")) };
        settings.DestinationDirectory = chosen;
        // The new source lies in books, yet the destination stays in the chosen directory.
        settings.SourceFile = new FileInfo(Path.Combine(Path.GetTempPath(), "books", "book.txt"));
        Assert.Equal(Path.Combine(chosen, "~book.txt"), settings.DestinationFile.FullName);
    }
}
