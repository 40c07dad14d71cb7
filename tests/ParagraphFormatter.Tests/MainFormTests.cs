/*
 * Drives MainForm and OptionsForm as a user would, then checks the formatted file, the progress
 * bar drawing, and that saved options reach the next run. Each source gets its own random
 * directory, so outputs named ~book.txt never meet. Messages are pumped while waiting, since the
 * formatter reports through the form.
 */
using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using ParagraphFormatter;
using ParagraphFormatter.Properties;
using Xunit;

// The formatter keeps its callbacks in static fields, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class MainFormTests
{
    internal static string TempFile(string name, string text)
    {
        string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        Directory.CreateDirectory(dir);
        string path = Path.Combine(dir, name);
        File.WriteAllText(path, text);
        return path;
    }

    /// <summary>
    /// DoEvents runs queued messages, including callbacks invoked through the form; after 20
    /// seconds it gives up and the asserts that follow fail.
    /// </summary>
    static void WaitFor(Func<bool> done)
    {
        DateTime end = DateTime.Now.AddSeconds(20);
        while (!done() && DateTime.Now < end)
        {
            Application.DoEvents();
        }
    }

    static string FormatInWindow(string source)
    {
        using (var form = new MainForm())
        {
            // Showing the form creates its window handle, which invoking through the form needs.
            form.Show();
            form.AddFiles(new string[] { source });
            form.buttonFormat.PerformClick();
            ListViewItem row = form.listView.Items[0];
            // Every outcome sets the status text, so a non-empty status means the run ended; the
            // Tag check then fails unless the bar reached 100.
            WaitFor(() => row.SubItems[2].Text != "");
            Assert.Equal(100, row.Tag);
            return row.SubItems[2].Text;
        }
    }

    [Fact]
    public void FormatWritesTheRowsFileWithTheSavedOptions()
    {
        string source = TempFile("book.txt", "It was a dark\nand stormy night.\nThe end.\n");
        Assert.Equal("Completed: ~book.txt", FormatInWindow(source));
        Assert.Equal("    It was a dark and stormy night.\r\n\r\n    The end.",
            File.ReadAllText(Path.Combine(Path.GetDirectoryName(source), "~book.txt")));
    }

    [Fact]
    public void ProgressCellIsDrawnAsABarAndOtherCellsByDefault()
    {
        using (var form = new MainForm())
        using (var bitmap = new Bitmap(100, 20))
        using (var g = Graphics.FromImage(bitmap))
        {
            form.AddFiles(new string[] { "book.txt" });
            ListViewItem item = form.listView.Items[0];
            item.Tag = 50;
            // The handler is private, so it is called by reflection with hand-made events for
            // column 1 and column 0.
            MethodInfo draw = typeof(MainForm).GetMethod("listView_DrawSubItem", BindingFlags.Instance | BindingFlags.NonPublic);
            var cell = new Rectangle(0, 0, 100, 20);
            var progress = new DrawListViewSubItemEventArgs(g, cell, item, item.SubItems[1], 0, 1, form.listView.Columns[1], 0);
            var file = new DrawListViewSubItemEventArgs(g, cell, item, item.SubItems[0], 0, 0, form.listView.Columns[0], 0);
            draw.Invoke(form, new object[] { form.listView, progress });
            draw.Invoke(form, new object[] { form.listView, file });
            Assert.False(progress.DrawDefault);
            // The 100x20 cell gives a 96-pixel bar starting at x 2; at 50 percent 48 pixels are
            // green, so x 25 falls inside and x 75 outside.
            Assert.Equal(Color.ForestGreen.ToArgb(), bitmap.GetPixel(25, 10).ToArgb());
            Assert.NotEqual(Color.ForestGreen.ToArgb(), bitmap.GetPixel(75, 10).ToArgb());
            Assert.True(file.DrawDefault);
        }
    }

    [Fact]
    public void OptionsSavedWithOkReachTheNextFormat()
    {
        Settings options = Settings.Default;
        try
        {
            using (var dialog = new OptionsForm())
            {
                options.Use_TAB_indent = true;
                options.Text_for_Windows = false;
                options.Destination_file_name_suffix = "_fmt";
                // Clicking OK once the dialog is shown closes it with DialogResult.OK, so
                // FormClosed saves the options set above.
                dialog.Shown += (sender, e) => dialog.AcceptButton.PerformClick();
                dialog.ShowDialog();
            }
            // Reloading reads the saved values back, so what follows depends on Save having stored
            // them.
            options.Reload();
            string source = TempFile("book.txt", "It was a dark\nand stormy night.\nThe end.\n");
            Assert.Equal("Completed: ~book_fmt.txt", FormatInWindow(source));
            // The tab indent and LF line ends come from the saved options, and the suffix lands
            // before the extension.
            Assert.Equal("\tIt was a dark and stormy night.\n\n\tThe end.",
                File.ReadAllText(Path.Combine(Path.GetDirectoryName(source), "~book_fmt.txt")));
        }
        finally
        {
            // Puts the options back to their defaults so later tests format with them.
            options.Reset();
        }
    }
}
