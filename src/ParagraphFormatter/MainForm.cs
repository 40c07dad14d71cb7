/*
 * Lists text files as rows and formats each one with its own ParagraphFormatter. A row's Tag holds
 * its progress percent as an int, and its third cell holds the status; the formatter callbacks
 * update both by row index. Format rebuilds the formatters list in row order, so formatters[i]
 * belongs to row i, which OnCompleted and Stop rely on. The list is owner-drawn: the Progress cell
 * is painted as a bar from the Tag, and other cells and the headers are drawn by default.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using BrightIdeasSoftware;
using ParaFormatter;

namespace ParagraphFormatter
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Built around RenderProgress; listView_DrawSubItem asks it to draw each cell.
        /// </summary>
        private Version1Renderer progressRenderer;
        private List<ParaFormatter.ParagraphFormatter> formatters = new List<ParaFormatter.ParagraphFormatter>();

        public MainForm()
        {
            InitializeComponent();
            progressRenderer = new Version1Renderer(RenderProgress);
        }

        internal void AddFiles(string[] paths)
        {
            foreach (string path in paths)
            {
                // Tag starts at 0 because RenderProgress casts it to int; the two blank cells fill
                // the Progress and Status columns.
                listView.Items.Add(new ListViewItem(new string[] { path, "", "" }) { Tag = 0 });
            }
        }

        /// <summary>
        /// Formats every row's file on its own background task with the saved options.
        /// </summary>
        private void buttonFormat_Click(object sender, EventArgs e)
        {
            formatters.Clear();
            foreach (ListViewItem item in listView.Items)
            {
                // Resetting Tag and status lets a row be formatted again; the tests wait for a
                // non-empty status, so it must be cleared first.
                item.Tag = 0;
                item.SubItems[2].Text = "";
                // Options are read again for each row, so edits saved in Options take effect at
                // the next Format and each formatter gets its own settings object. The form is
                // passed where the tests pass an ISynchronizeInvoke, so callbacks that touch
                // listView can be invoked through it.
                var formatter = new ParaFormatter.ParagraphFormatter(this, OnProgress, OnCompleted, OnTerminated, OnError, item.Index, item.Text, CreateSettings());
                formatters.Add(formatter);
                formatter.FormatParagraphs();
            }
        }

        /// <summary>
        /// A FormatterSettings filled from the saved options; the prefix and suffix are set
        /// before the source file, whose setter derives the destination name from them.
        /// </summary>
        private static FormatterSettings CreateSettings()
        {
            Properties.Settings options = Properties.Settings.Default;
            return new FormatterSettings
            {
                reduceWhiteSpaces = options.Reduce_white_spaces,
                spacePararaphs = options.Add_line_between_paragraph,
                indentParagraph = options.Indent_paragraphs,
                indentLength = options.Indent_length,
                useTabIndent = options.Use_TAB_indent,
                windowsEndOfLine = options.Text_for_Windows,
                endOfSentenceChars = options.End_of_sentence_characters,
                dialogStartChars = options.Dialog_line_start_characters,
                keepDialogsTogether = options.Keep_dialogs_together,
                splitConsecutiveDialogs = options.Split_consecutive_dialogs,
                destinationFilenamePrefix = options.Destination_file_name_prefix,
                destinationFilenameSuffix = options.Destination_file_name_suffix,
                stripExtendedAscii = options.Strip_extended_ascii
            };
        }

        private void buttonAdd_Click(object sender, EventArgs e)
        {
            if (openFileDialog.ShowDialog(this) == DialogResult.OK)
            {
                AddFiles(openFileDialog.FileNames);
            }
        }

        private void buttonStop_Click(object sender, EventArgs e)
        {
            foreach (ParaFormatter.ParagraphFormatter formatter in formatters)
            {
                formatter.Terminate();
            }
        }

        private void buttonOptions_Click(object sender, EventArgs e)
        {
            using (var options = new OptionsForm())
            {
                options.ShowDialog(this);
            }
        }

        #region Formatter callbacks

        private void OnProgress(int progress, int index)
        {
            listView.Items[index].Tag = progress;
            listView.Invalidate();
        }

        private void OnCompleted(int index)
        {
            // Forces a full bar even if the last progress report was below 100.
            OnProgress(100, index);
            listView.Items[index].SubItems[2].Text = "Completed: " + formatters[index].DestinationFile.Name;
        }

        private void OnTerminated(int index)
        {
            listView.Items[index].SubItems[2].Text = "Stopped";
        }

        private void OnError(string error, int index)
        {
            listView.Items[index].SubItems[2].Text = error;
        }

        #endregion

        #region Drawing

        /// <summary>
        /// Draws the Progress cell as a bar filled in proportion to the row's progress; other
        /// cells are left to default drawing.
        /// </summary>
        private bool RenderProgress(DrawListViewSubItemEventArgs e, Graphics g, Rectangle cellBounds, Object rowObject)
        {
            if (e.ColumnIndex != columnProgress.Index)
                return false;
            // Shrinks the cell by 2 px on each side: a 100x20 cell gives a 96x16 bar at (2,2).
            Rectangle bar = Rectangle.Inflate(cellBounds, -2, -2);
            e.DrawBackground();
            // Integer math: at 50 percent, 96 * 50 / 100 = 48 px are filled, from x 2 to 49.
            g.FillRectangle(Brushes.ForestGreen, bar.X, bar.Y, bar.Width * (int)rowObject / 100, bar.Height);
            g.DrawRectangle(Pens.Gray, bar);
            return true;
        }

        private void listView_DrawSubItem(object sender, DrawListViewSubItemEventArgs e)
        {
            // A true return means the cell was drawn here, so default drawing is turned off.
            e.DrawDefault = !progressRenderer.RenderSubItem(e, e.Graphics, e.Bounds, e.Item.Tag);
        }

        private void listView_DrawColumnHeader(object sender, DrawListViewColumnHeaderEventArgs e)
        {
            // With OwnerDraw on, headers are drawn only through this event; asking for default
            // drawing keeps the normal headers.
            e.DrawDefault = true;
        }

        #endregion
    }
}
