/*
 * Loads two pipe-delimited text listings, one per side, and compares them song by song, using a
 * key built from fields 6, 9, 1 and 3 of each line. Each load handler reads and sorts its file off
 * the UI thread, stores the path and lines, and fills that side's read-only box. Compare needs
 * both paths set. It rereads both files and passes the lines to CompareCollections, which writes
 * one-sided lines in blue and key matches with differing fields in red, then puts the counts in
 * the labels. A draggable divider panel sets the split between the two boxes, and every drag,
 * snap, resize and load ends in UpdateLayout, which places all the controls from the divider's
 * Left.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Forms;
using MP3Suite.Common;
using MP3Suite.Common.Logging;

#endregion

namespace MP3Diffs
{
    public partial class FormMP3Diffs : Form
    {
        #region Constants

        /// <summary>
        /// Outer margin used around the text boxes and labels, and as the divider's top offset and
        /// height reduction on resize.
        /// </summary>
        private const int giPadding = 10;
        /// <summary>
        /// Space between the left box and the divider, and between the two load buttons.
        /// </summary>
        private const int giGap = 10;
        /// <summary>
        /// Closest the divider may come to either client edge while dragged; also reused as the
        /// snap distance on mouse up.
        /// </summary>
        private const int giMinDividerX = 20;
        private const int giMaxDividerMargin = 20;

        #endregion

        #region Fields

        /// <summary>
        /// True only between a left-button MouseDown on the divider and the next MouseUp; MouseMove
        /// ignores movement otherwise.
        /// </summary>
        private bool gbIsDragging;
        /// <summary>
        /// X offset of the grab point inside the divider, so the same point stays under the pointer
        /// while dragging.
        /// </summary>
        private int giDragStartX;
        /// <summary>
        /// Path chosen for the left side; Compare refuses to run until both paths are non-empty.
        /// </summary>
        private string gsConfigPath1;
        private string gsConfigPath2;
        /// <summary>
        /// Lines of each side; sorted after a load, but replaced by the unsorted file contents when
        /// Compare rereads the files.
        /// </summary>
        private string[] gsaLines1;
        private string[] gsaLines2;

        #endregion

        #region Initialization

        public FormMP3Diffs()
        {
            // Must run first, because every later step uses controls it creates.
            InitializeComponent();
            Resize += FormMP3Diffs_Resize;
            FormClosing += MP3Diffs_FormClosing;

            gpDivider.Cursor = Cursors.SizeWE;
            gpDivider.BackColor = Color.LightSteelBlue;
            gpDivider.Width = 6;
            gpDivider.Anchor = AnchorStyles.Top | AnchorStyles.Bottom;
            // The divider has to be in Controls before the resize handler runs, since that handler
            // calls SetChildIndex on it.
            Controls.Add(gpDivider);
            // Places the divider at the centre once, before any real Resize event has fired.
            FormMP3Diffs_Resize(this, EventArgs.Empty);

            gpDivider.MouseDown += Divider_MouseDown;
            gpDivider.MouseMove += Divider_MouseMove;
            gpDivider.MouseUp += Divider_MouseUp;
            gpDivider.DoubleClick += (s, e) =>
            {
                // A double-click puts the divider's left edge at half the client width, so the
                // panel itself sits just right of the exact centre.
                gpDivider.Left = ClientSize.Width / 2;
                UpdateLayout();
            };

            // Separate from the designer's tooltip, and not added to the components container.
            ToolTip dividerToolTip = new ToolTip();
            dividerToolTip.SetToolTip(gpDivider, "Drag to resize panels\nDouble-click to center");
            gpDivider.MouseEnter += (s, e) => { gpDivider.BackColor = Color.DodgerBlue; };
            gpDivider.MouseLeave += (s, e) => { gpDivider.BackColor = Color.LightSteelBlue; };

            // Replaces the icon set in InitializeComponent; the Load handler may replace it again.
            Icon = Properties.Resources.MP3DiffsIcon;
        }

        private void FormMP3Diffs_Load(object sender, EventArgs e)
        {
            ToolStripStatusLabelMain.Text = "Ready to compare files.";
            // Runs again now that the form has its final size and the menu strip has its real
            // height.
            UpdateLayout();

            string devIcon = @"C:\MP3Suite\Icons\MP3Suite.ico";
            // The icon file is optional. When it exists it overrides the resource icon; otherwise
            // the resource icon stays.
            if (File.Exists(devIcon))
                this.Icon = new Icon(devIcon);

            MP3Suite.Common.Logging.Logger.Log("MP3Diffs", "Application started", LogSeverity.Info);
        }

        private void MP3Diffs_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // Drops references to both line arrays when the window closes; closing is not
                // cancelled.
                gsaLines1 = null;
                gsaLines2 = null;
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error during shutdown: " + ex.Message);
            }
        }

        private void Divider_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                gbIsDragging = true;
                giDragStartX = e.X; // Store the local X position within the panel
                gpDivider.Cursor = Cursors.SizeWE;
                // Capture keeps MouseMove and MouseUp coming to the divider even when the pointer
                // leaves it during a fast drag.
                gpDivider.Capture = true;
            }
        }

        private void Divider_MouseMove(object sender, MouseEventArgs e)
        {
            if (gbIsDragging)
            {
                // Calculate new left position based on drag offset
                int newLeft = this.PointToClient(Cursor.Position).X - giDragStartX;

                // Constrain within form bounds with margins
                int minLeft = giMinDividerX;
                // Example: a client width of 927 and divider width 6 give a range of 20 to 901 for
                // newLeft.
                int maxLeft = this.ClientSize.Width - gpDivider.Width - giMinDividerX;
                newLeft = Math.Max(minLeft, Math.Min(maxLeft, newLeft));

                gpDivider.Left = newLeft;
                // The layout is redone on every move, so the boxes and labels follow the divider
                // live.
                UpdateLayout();
            }
        }

        private void Divider_MouseUp(object sender, MouseEventArgs e)
        {
            // Stop dragging
            gbIsDragging = false;
            gpDivider.Cursor = Cursors.Default;
            // This handler runs for any button, so it also clears the drag state after a right
            // click that never started one.
            gpDivider.Capture = false;

            // Snap to even thirds or half-center if close
            int thirdPanel = ClientSize.Width / 3;
            int halfPanel = ClientSize.Width / 2;
            int snapMargin = giMinDividerX; // Reuse margin for snapping

            int currentLeft = gpDivider.Left;

            // The checks run in order (one third, two thirds, half) and the first within 20 pixels
            // wins. Example: width 927 gives 309, 618 and 463, so a drop at 300 snaps to 309. On a
            // width of 120 the targets are 40, 80 and 60, so a drop at 55 snaps to 40 even though
            // 60 is closer.
            if (Math.Abs(currentLeft - thirdPanel) < snapMargin)
                gpDivider.Left = thirdPanel;
            else if (Math.Abs(currentLeft - 2 * thirdPanel) < snapMargin)
                gpDivider.Left = 2 * thirdPanel;
            else if (Math.Abs(currentLeft - halfPanel) < snapMargin)
                gpDivider.Left = halfPanel;

            UpdateLayout();
        }

        private void FormMP3Diffs_Resize(object sender, EventArgs e)
        {
            // Every resize recenters the divider, so a position set by dragging or snapping is
            // lost.
            int centerX = ClientSize.Width / 2;
            gpDivider.Location = new Point(centerX, giPadding);
            // UpdateLayout runs right after this and overrides both the divider's top and its
            // height.
            gpDivider.Height = ClientSize.Height - (giPadding * 2);

            // Index 0 is the front of the z-order, so the divider is drawn over the text boxes
            // where they overlap.
            this.Controls.SetChildIndex(gpDivider, 0); // Bring to front

            UpdateLayout();
        }

        private void FormMP3Diffs_SizeChanged(object sender, EventArgs e)
        {
            // Same steps as the Resize handler; placing the divider from an event other than
            // Resize needs this method wired to that event.
            int centerX = ClientSize.Width / 2;
            gpDivider.Location = new Point(centerX, giPadding);
            gpDivider.Height = ClientSize.Height - (giPadding * 2);

            this.Controls.SetChildIndex(gpDivider, 0);
            UpdateLayout();
        }

        /// <summary>
        /// Places every control from the divider's Left and the current client size. Boxes come
        /// before buttons because the buttons read the boxes' edges. With the designer sizes (menu
        /// bottom 36, button height 43, title height 41, client height 722), topY is 46, rowY 99
        /// and yOffset 66. The file labels go to y 165, the counts to 188 and the boxes to 210,
        /// with height 482.
        /// </summary>
        private void UpdateLayout()
        {
            // Suspending layout batches all the moves below into one layout pass at ResumeLayout.
            this.SuspendLayout();

            // Constants
            int labelHeight = 20;
            int labelMargin = 5;
            int topY = this.menuStrip1.Bottom + giPadding;
            int rowY = topY + this.ButtonLoadLeftFile.Height + giPadding;
            int yOffset = (this.LabelTitle.Height + labelMargin + 20);

            // --- Labels ---
            LabelLeftFile.Location = new Point(giPadding, rowY + yOffset);
            // Left-side widths shrink as the divider moves left. Example: with the divider at 463
            // the left box is 463 - 10 - 10 = 443 wide.
            LabelLeftFile.Size = new Size(gpDivider.Left - giPadding - giGap, labelHeight);

            // The right side starts after the divider plus padding. Example: 463 + 6 + 10 = 479,
            // which gives the right box a width of 927 - 479 - 10 = 438.
            LabelRightFile.Location = new Point(gpDivider.Left + gpDivider.Width + giPadding, rowY + yOffset);
            LabelRightFile.Size = new Size(this.ClientSize.Width - LabelRightFile.Location.X - giPadding, labelHeight);

            LabelLeftCount.Location = new Point(giPadding, rowY + yOffset + labelHeight + 3);
            LabelRightCount.Location = new Point(gpDivider.Left + gpDivider.Width + giPadding, rowY + yOffset + labelHeight + 3);

            // --- RichTextBoxes ---
            int textBoxTop = rowY + labelHeight + labelMargin;

            // Example: 722 - 124 - 30 - 66 - 20 = 482, so the boxes end at 692, just above the
            // status strip at 693.
            int rtbHeight = this.ClientSize.Height - textBoxTop - (giPadding * 3) - yOffset - 20;

            this.RichTextBoxLeftFile.Location = new Point(giPadding, textBoxTop + yOffset + 20);
            this.RichTextBoxLeftFile.Size = new Size((gpDivider.Left - giPadding) - giGap, rtbHeight);

            this.RichTextBoxRightFile.Location = new Point(gpDivider.Left + gpDivider.Width + giPadding, textBoxTop + yOffset + 20);
            this.RichTextBoxRightFile.Size = new Size(this.ClientSize.Width - this.RichTextBoxRightFile.Location.X - giPadding, rtbHeight);

            // --- Divider ---
            gpDivider.Location = new Point(gpDivider.Left, textBoxTop + yOffset + 20);
            // The divider starts at the boxes' top. Example: its height is 722 - 124 - 20 - 12 -
            // 66 - 20 = 480, two pixels short of the boxes.
            gpDivider.Height = this.ClientSize.Height - textBoxTop - 20 - 12 - yOffset - 20;

            // --- Buttons ---
            int leftStart = this.RichTextBoxLeftFile.Left;
            this.ButtonLoadLeftFile.Location = new Point(leftStart, topY + yOffset);

            this.ButtonLoadRightFile.Location = new Point(this.ButtonLoadLeftFile.Right + giGap, topY + yOffset);

            // The Compare button's right edge lines up with the right box's right edge.
            this.ButtonCompare.Location = new Point(this.RichTextBoxRightFile.Right - this.ButtonCompare.Width, topY + yOffset);

            this.ResumeLayout();
        }

        #endregion

        #region File Menu

        private void ToolStripMenuItemExit_Click(object sender, EventArgs e)
        {
            // Close raises FormClosing, where the line arrays are released.
            Close();
        }

        #endregion

        #region Other private methods

        // Builds a key string for a song (without path, size, or last modified)
        private string GetSongKey(string line)
        {
            // Example: fields f0 through f9 give the key "f6|f9|f1|f3". The dictionary and set
            // that use this key compare it with the default string comparer, so case matters,
            // unlike in the sort.
            string[] parts = line.Split('|');

            // Expecting at least 10 fields now
            if (parts.Length < 10)
                return line;

            return parts[6] + "|" + parts[9] + "|" + parts[1] + "|" + parts[3];
        }

        // A field of a split line, or empty where the line is too short to hold it
        private static string GetField(string[] parts, int index)
        {
            // Fields 13 and 16 may be missing even on lines with 10 or more fields. A missing
            // field reads as empty, so two lines that both lack it count as equal there.
            return index < parts.Length ? parts[index] : string.Empty;
        }

        private void AppendHighlighted(RichTextBox rtb, string text, Color highlightColor)
        {
            // The start is taken before appending, so the selection covers only the new text.
            // Example: a box holding 10 characters that gets "abc" colours characters 10 to 12 and
            // leaves the newline uncoloured.
            int start = rtb.TextLength;
            rtb.AppendText(text + Environment.NewLine);
            rtb.Select(start, text.Length);

            rtb.SelectionColor = highlightColor;

            // Deselect to prevent overlapping colors in future text appends
            rtb.SelectionLength = 0;
        }

        /// <summary>
        /// Works in three passes. It groups the left lines by key, walks the right lines against
        /// those groups, then marks left lines whose key never appears on the right. Output is
        /// appended to the boxes in file order, so the caller must clear them first.
        /// </summary>
        private void CompareCollections(string[] saLeftLines, string[] saRightLines)
        {
            Cursor current = Cursor.Current;

            var dictLeftSongs = new Dictionary<string, List<string[]>>();

            int iMismatchCountLeft = 0;
            int iMismatchCountRight = 0;
            int iLeftOnlyCount = 0;
            int iRightOnlyCount = 0;

            try
            {
                foreach (var line in saLeftLines)
                {
                    string[] parts = line.Split('|');
                    // Lines with fewer than 10 fields are left out of the groups here, but the
                    // left-only pass below still checks them.
                    if (parts.Length >= 10)
                    {
                        string key = GetSongKey(line);
                        if (!dictLeftSongs.TryGetValue(key, out var list))
                        {
                            list = new List<string[]>();
                            dictLeftSongs[key] = list;
                        }
                        // Several left lines can share a key, so each key holds a list of their
                        // split fields.
                        list.Add(parts);
                    }
                }

                // --- Compare right file to left and detect right-only songs ---
                foreach (var line in saRightLines)
                {
                    string[] rightParts = line.Split('|');
                    if (rightParts.Length >= 10)
                    {
                        string key = GetSongKey(line);
                        if (!dictLeftSongs.TryGetValue(key, out var leftParts))
                        {
                            AppendHighlighted(RichTextBoxRightFile, "[Only in Right File] " + line, Color.Blue);
                            iRightOnlyCount++;
                        }
                        else
                        {
                            // Each right line is compared with every left line that has its key. A
                            // pair that differs adds one red line and one count to each side, so a
                            // left line can be reported, and counted, once per matching right
                            // line.
                            foreach (var left in leftParts)
                            {
                                var mismatchedFields = new List<string>();
                                // Fields 5 and 7 can be indexed directly because both lines have
                                // at least 10 fields. All four fields are compared without regard
                                // to case.
                                if (!left[5].Equals(rightParts[5], StringComparison.OrdinalIgnoreCase)) mismatchedFields.Add("Title");
                                if (!left[7].Equals(rightParts[7], StringComparison.OrdinalIgnoreCase)) mismatchedFields.Add("Genre");
                                if (!GetField(left, 13).Equals(GetField(rightParts, 13), StringComparison.OrdinalIgnoreCase)) mismatchedFields.Add("Year");
                                if (!GetField(left, 16).Equals(GetField(rightParts, 16), StringComparison.OrdinalIgnoreCase)) mismatchedFields.Add("Duration");

                                if (mismatchedFields.Count > 0)
                                {
                                    string prefix = "[Mismatch: " + string.Join(", ", mismatchedFields) + "]";
                                    AppendHighlighted(RichTextBoxLeftFile, prefix + " " + string.Join("|", left), Color.Red);
                                    iMismatchCountLeft++;

                                    AppendHighlighted(RichTextBoxRightFile, prefix + " " + line, Color.Red);
                                    iMismatchCountRight++;
                                }
                            }
                        }
                    }
                }

                // --- Detect left-only songs ---
                var setRightSongs = new HashSet<string>(saRightLines.Select(line => GetSongKey(line)));
                foreach (var line in saLeftLines)
                {
                    string key = GetSongKey(line);
                    // Left lines with fewer than 10 fields are keyed as whole lines here. Such a
                    // line is reported as left-only unless the identical line also appears on the
                    // right.
                    if (!setRightSongs.Contains(key))
                    {
                        AppendHighlighted(RichTextBoxLeftFile, "[Only in Left File] " + line, Color.Blue);
                        iLeftOnlyCount++;
                    }
                }
            }
            finally
            {
                Cursor.Current = current;
            }

            // The counts replace the line counts set by the load handlers.
            LabelLeftCount.Text = "Mismatch Count: " + iMismatchCountLeft.ToString() +
                                  ", Left Only Count: " + iLeftOnlyCount.ToString();

            LabelRightCount.Text = "Mismatch Count: " + iMismatchCountRight.ToString() +
                                   ", Right Only Count: " + iRightOnlyCount.ToString();
        }

        #endregion

        #region File Comparison

        private void ButtonCompare_Click(object sender, EventArgs e)
        {
            ToolStripStatusLabelMain.Text = string.Empty;
            // Both boxes are cleared before the path check, so pressing Compare with a side
            // missing also empties the loaded text.
            RichTextBoxLeftFile.Clear();
            RichTextBoxRightFile.Clear();

            if (!string.IsNullOrEmpty(gsConfigPath1) && !string.IsNullOrEmpty(gsConfigPath2))
            {
                Cursor.Current = Cursors.WaitCursor;
                ToolStripStatusLabelMain.Text = "Processing...";

                // The files are read again here rather than reusing the sorted arrays, so the
                // output follows each file's order on disk.
                gsaLines1 = File.ReadAllLines(gsConfigPath1);
                gsaLines2 = File.ReadAllLines(gsConfigPath2);

                // Runs on the UI thread, so the window does not repaint until the comparison
                // finishes.
                CompareCollections(gsaLines1, gsaLines2);

                ToolStripStatusLabelMain.Text = "Comparison complete!";
            }
            else
            {
                MessageBox.Show("Please select a file for left and right to compare");
            }
        }

        #endregion

        #region Button Event Handlers

        /// <summary>
        /// Async void so the dialog and the box updates stay on the UI thread while the read and
        /// sort run on a worker.
        /// </summary>
        private async void ButtonLoadLeftFile_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    // The path is stored before reading, so it stays set even if the read below
                    // throws.
                    gsConfigPath1 = dialog.FileName;

                    // Load + sort off the UI thread
                    await Task.Run(() =>
                    {
                        gsaLines1 = File.ReadAllLines(gsConfigPath1);
                        // Sorts by field 6, then 9, then 1, ignoring case. A missing field
                        // compares as empty, so short lines sort first. Equal lines may come out
                        // in any order, since Array.Sort is not stable.
                        Array.Sort(gsaLines1, (a, b) =>
                        {
                            var aParts = a.Split('|');
                            var bParts = b.Split('|');

                            int primaryCmp = string.Compare(GetField(aParts, 6), GetField(bParts, 6), StringComparison.OrdinalIgnoreCase);
                            if (primaryCmp != 0) return primaryCmp;

                            int secondaryCmp = string.Compare(GetField(aParts, 9), GetField(bParts, 9), StringComparison.OrdinalIgnoreCase);
                            if (secondaryCmp != 0) return secondaryCmp;

                            return string.Compare(GetField(aParts, 1), GetField(bParts, 1), StringComparison.OrdinalIgnoreCase);
                        });
                    });

                    // Back on UI thread (async/await preserves the context)
                    RichTextBoxLeftFile.Text = string.Empty;
                    // Assigning Lines replaces the whole box content with the sorted lines.
                    RichTextBoxLeftFile.Lines = gsaLines1;

                    ToolStripStatusLabelMain.Text = Path.GetFileName(gsConfigPath1) + " loaded.";
                    LabelLeftFile.Text = "Left File: " + Path.GetFileName(gsConfigPath1);
                    // Counts the lines as the box reports them after loading.
                    LabelLeftCount.Text = "Line Count: " + RichTextBoxLeftFile.Lines.Length.ToString();
                }
            }
        }

        private async void ButtonLoadRightFile_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    // Mirrors the left handler field for field; any change to the sort order has
                    // to be made in both.
                    gsConfigPath2 = dialog.FileName;

                    // Load + sort off the UI thread
                    await Task.Run(() =>
                    {
                        gsaLines2 = File.ReadAllLines(gsConfigPath2);
                        Array.Sort(gsaLines2, (a, b) =>
                        {
                            var aParts = a.Split('|');
                            var bParts = b.Split('|');

                            int primaryCmp = string.Compare(GetField(aParts, 6), GetField(bParts, 6), StringComparison.OrdinalIgnoreCase);
                            if (primaryCmp != 0) return primaryCmp;

                            int secondaryCmp = string.Compare(GetField(aParts, 9), GetField(bParts, 9), StringComparison.OrdinalIgnoreCase);
                            if (secondaryCmp != 0) return secondaryCmp;

                            return string.Compare(GetField(aParts, 1), GetField(bParts, 1), StringComparison.OrdinalIgnoreCase);
                        });
                    });

                    // Back on UI thread
                    RichTextBoxRightFile.Text = string.Empty;
                    RichTextBoxRightFile.Lines = gsaLines2;

                    // Appends to the status text, so it reads as a continuation after the left
                    // load. A second right load appends again.
                    ToolStripStatusLabelMain.Text += "; " + Path.GetFileName(gsConfigPath2) + " loaded.";
                    LabelRightFile.Text = "Right File: " + Path.GetFileName(gsConfigPath2);
                    LabelRightCount.Text = "Line Count: " + RichTextBoxRightFile.Lines.Length.ToString();
                }
            }
        }

        private void ToolStripMenuItemAbout_Click(object sender, EventArgs e)
        {
            // The version comes from the running assembly's metadata, not from a hard-coded
            // string.
            var version = Assembly.GetExecutingAssembly().GetName().Version.ToString();
            MessageBox.Show(@"MP3Suite/MP3Diffs  (Build " + version + @")
Developed by Sample Audio Works
©2016–2025

Compares MP3 file metadata side‑by‑side to highlight differences."
, @"About MP3Suite/MP3Diffs", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void ToolStripMenuItemOpenLog_Click(object sender, EventArgs e)
        {
            try
            {
                string sLogDir = @"C:\MP3Suite\logs";
                if (!Directory.Exists(sLogDir))
                {
                    MessageBox.Show("No log directory found.", "MP3Diffs", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                // Only files matching the log name pattern are considered. When none match, a
                // message is shown and nothing is opened.
                string[] logs = Directory.GetFiles(sLogDir, "MP3Diffs_Log_*.txt");
                if (logs.Length == 0)
                {
                    MessageBox.Show("No log files found.", "MP3Diffs", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                // The newest log is chosen by last write time, not by the date in its name.
                string latestLog = logs.OrderByDescending(f => File.GetLastWriteTime(f)).First();
                // UseShellExecute opens the file with whatever program the system associates with
                // .txt files.
                Process.Start(new ProcessStartInfo { FileName = latestLog, UseShellExecute = true });
                Logger.Log("MP3Diffs", "Opened log file: " + latestLog, LogSeverity.Info);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error opening log: " + ex.Message, "MP3Diffs", MessageBoxButtons.OK, MessageBoxIcon.Error);
                Logger.Log("MP3Diffs", "Error opening log: " + ex.Message, LogSeverity.Error);
            }
        }

        private void ToolStripMenuItemSaveResults_Click(object sender, EventArgs e)
        {
            try
            {
                using (SaveFileDialog dialog = new SaveFileDialog())
                {
                    dialog.InitialDirectory = @"C:\MP3Suite\results";
                    dialog.Filter = "Text files (*.txt)|*.txt|All files (*.*)|*.*";
                    dialog.Title = "Save Results File";
                    // The default name holds the current time down to the second, so saves made in
                    // different seconds never share a name.
                    dialog.FileName = string.Format("MP3Diffs_Results_{0:yyyyMMdd_HHmmss}.txt", DateTime.Now);

                    if (dialog.ShowDialog() == DialogResult.OK)
                    {
                        // Creates the chosen folder if needed; it does nothing when the folder
                        // already exists.
                        Directory.CreateDirectory(Path.GetDirectoryName(dialog.FileName));
                        // Saves whatever the boxes show, which is the loaded listings before a
                        // compare and the highlighted results after one. Colours are lost in plain
                        // text.
                        string combinedText = "=== Left Side Results ===" + Environment.NewLine +
                                              RichTextBoxLeftFile.Text + Environment.NewLine + Environment.NewLine +
                                              "=== Right Side Results ===" + Environment.NewLine +
                                              RichTextBoxRightFile.Text;
                        File.WriteAllText(dialog.FileName, combinedText);
                        MessageBox.Show("Results saved successfully.", "Save Results", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error saving results: " + ex.Message, "Save Results", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void ToolStripMenuItemOpenResults_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.InitialDirectory = @"C:\MP3Suite\results";
                dialog.Filter = "Result files (*.txt)|*.txt|All files (*.*)|*.*";
                dialog.Title = "Select a Results File";

                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    // Opens the chosen file in Notepad regardless of its extension.
                    Process.Start("notepad.exe", dialog.FileName);
                }
            }
        }

        private void ToolStripMenuItemOpenLogFolder_Click(object sender, EventArgs e)
        {
            try
            {
                string sLogDir = @"C:\MP3Suite\logs";
                if (!Directory.Exists(sLogDir))
                {
                    MessageBox.Show("No log directory found.", "MP3Diffs", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                // With UseShellExecute the folder path opens in the system file browser.
                Process.Start(new ProcessStartInfo { FileName = sLogDir, UseShellExecute = true });
                Logger.Log("MP3Diffs", "Opened log folder.", LogSeverity.Info);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error opening log folder: " + ex.Message, "MP3Diffs", MessageBoxButtons.OK, MessageBoxIcon.Error);
                Logger.Log("MP3Diffs", "Error opening log folder: " + ex.Message, LogSeverity.Error);
            }
        }

        #endregion
    }
}
