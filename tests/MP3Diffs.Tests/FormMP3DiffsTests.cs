/*
 * Tests FormMP3Diffs end to end with xUnit, with every test body reaching the form's private
 * controls and methods by reflection. Each test queues its body to one shared STA thread, and that
 * thread creates and shows a new form for it. Answer runs a WinForms timer that fills in the file
 * dialogs a click opens and closes each message box, keeping the box's text in glMessages for the
 * assertions. Pump waits for asynchronous work by keeping the message loop running until a
 * condition holds. Tests run one at a time because they share that thread, the current directory,
 * environment variables and the log folder.
 */
#region Using Directives

using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using Xunit;

#endregion

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace MP3Diffs.Tests
{
    // Each test drives a real, shown FormMP3Diffs on the UI thread of the run, in a working directory of its own,
    // so that the C:\MP3Suite\logs folder (under Mono one folder of that name) belongs to the test.
    public class FormMP3DiffsTests : IDisposable
    {
        #region Fields

        /// <summary>
        /// Fresh temporary folder for one test, used as the current directory and deleted with
        /// everything in it by Dispose.
        /// </summary>
        private readonly string gsDir;
        /// <summary>
        /// The same text Logger uses, resolved against the current directory; tests delete and
        /// recreate this folder to reach the form's no-folder and no-file branches.
        /// </summary>
        private readonly string gsLogDir = @"C:\MP3Suite\logs";
        /// <summary>
        /// Text of each message box that Answer closed, in order; tests compare the whole list, so
        /// any extra box fails them.
        /// </summary>
        private readonly List<string> glMessages = new List<string>();
        /// <summary>
        /// Static, so one STA thread is started on first use of the class and serves every test in
        /// the run.
        /// </summary>
        private static readonly BlockingCollection<Action> gqUiWork = StartUiThread();

        #endregion

        #region Setup

        public FormMP3DiffsTests()
        {
            // The "N" format gives 32 hex digits without hyphens, so folders from different tests
            // or runs do not collide.
            gsDir = Path.Combine(Path.GetTempPath(), "MP3DiffsTests_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(gsDir);
            // The form's relative log path and the file dialogs now resolve inside this test's
            // folder.
            Environment.CurrentDirectory = gsDir;
            // Mono's file dialog falls back to the desktop when the folder it last used is gone
            Environment.SetEnvironmentVariable("XDG_DESKTOP_DIR", gsDir);
        }

        public void Dispose()
        {
            // Moves the current directory out first, so the process is not left inside the folder
            // that is deleted next.
            Environment.CurrentDirectory = Path.GetTempPath();
            Directory.Delete(gsDir, true);
        }

        #endregion

        #region Jobs

        [Fact]
        public void Start_ShowsReadyAndLogsApplicationStarted()
        {
            OnForm(form => Assert.Equal("Ready to compare files.", Get<ToolStripStatusLabel>(form, "ToolStripStatusLabelMain").Text));

            // Read after OnForm returns and the form is gone, using the same name pattern as
            // Logger: MP3Diffs_Log_ plus yyyyMMdd.
            string sLog = File.ReadAllText(Path.Combine(gsLogDir, "MP3Diffs_Log_" + DateTime.Now.ToString("yyyyMMdd") + ".txt"));
            Assert.Contains("Info", sLog);
            Assert.Contains("Application started", sLog);
        }

        [Fact]
        public void LoadLeftAndRight_ShowLinesSortedByFields6_9_1()
        {
            // Fields 6, 9 and 1 are (b,a,a), (a,b,a), (a,a,b) and (a,a,a); ordering by 6, then 9,
            // then 1 gives indices 3, 2, 1, 0.
            string[] saLines = { Song("b", "a", "a"), Song("a", "b", "a"), Song("a", "a", "b"), Song("a", "a", "a") };
            OnForm(form =>
            {
                // A blank or short line sorts as if its missing fields were empty
                Load(form, "ButtonLoadLeftFile", Write("left.txt", saLines.Concat(new[] { "" }).ToArray()));
                // "Artist|Title" has no field 6, so it compares as empty and comes before
                // saLines[0], whose field 6 is "b".
                Load(form, "ButtonLoadRightFile", Write("right.txt", saLines[0], "Artist|Title"));

                // The blank line comes first because its empty fields sort before every "a".
                Assert.Equal(new[] { "", saLines[3], saLines[2], saLines[1], saLines[0] }, Get<RichTextBox>(form, "RichTextBoxLeftFile").Lines);
                Assert.Equal(new[] { "Artist|Title", saLines[0] }, Get<RichTextBox>(form, "RichTextBoxRightFile").Lines);
                Assert.Equal("Left File: left.txt", Get<Label>(form, "LabelLeftFile").Text);
                Assert.Equal("Right File: right.txt", Get<Label>(form, "LabelRightFile").Text);
                // The count includes the blank line: four songs plus one empty line make 5.
                Assert.Equal("Line Count: 5", Get<Label>(form, "LabelLeftCount").Text);
                Assert.Equal("Line Count: 2", Get<Label>(form, "LabelRightCount").Text);
                // The two load messages are joined with "; " in load order.
                Assert.Equal("left.txt loaded.; right.txt loaded.", Get<ToolStripStatusLabel>(form, "ToolStripStatusLabelMain").Text);
            });
        }

        [Fact]
        public void Compare_ReportsMismatchesAndOneSidedSongs()
        {
            // Both lines share the key k/k/k, so they pair up, and all four compared fields
            // differ; they are listed in the order Title, Genre, Year, Duration.
            string sLeft = Song("k", "k", "k", "Title", "Rock", "1999", "3:00");
            string sRight = Song("k", "k", "k", "Other", "Pop", "2000", "4:00");
            string sLeftOnly = Song("l", "l", "l");
            string sRightOnly = Song("r", "r", "r");
            OnForm(form =>
            {
                Load(form, "ButtonLoadLeftFile", Write("left.txt", sLeft, sLeftOnly));
                Load(form, "ButtonLoadRightFile", Write("right.txt", sRight, sRightOnly));
                Get<Button>(form, "ButtonCompare").PerformClick();

                string sPrefix = "[Mismatch: Title, Genre, Year, Duration] ";
                // Unpaired keys follow with their side's tag; the trailing empty entry shows that
                // the pane's text ends with a line break.
                Assert.Equal(new[] { sPrefix + sLeft, "[Only in Left File] " + sLeftOnly, "" }, Get<RichTextBox>(form, "RichTextBoxLeftFile").Lines);
                Assert.Equal(new[] { sPrefix + sRight, "[Only in Right File] " + sRightOnly, "" }, Get<RichTextBox>(form, "RichTextBoxRightFile").Lines);
                Assert.Equal("Mismatch Count: 1, Left Only Count: 1", Get<Label>(form, "LabelLeftCount").Text);
                Assert.Equal("Mismatch Count: 1, Right Only Count: 1", Get<Label>(form, "LabelRightCount").Text);
                Assert.Equal("Comparison complete!", Get<ToolStripStatusLabel>(form, "ToolStripStatusLabelMain").Text);
            });
        }

        [Fact]
        public void Compare_WithOneSideMissing_AsksForBothFiles()
        {
            OnForm(form =>
            {
                Load(form, "ButtonLoadLeftFile", Write("left.txt", Song("a", "a", "a")));
                // No file dialog is expected, so null is passed; Answer still closes the warning
                // box and records its text.
                Answer(null, Get<Button>(form, "ButtonCompare").PerformClick);

                Assert.Equal(new[] { "Please select a file for left and right to compare" }, glMessages);
                // The left pane still shows the loaded count, so the comparison did not run.
                Assert.Equal("Line Count: 1", Get<Label>(form, "LabelLeftCount").Text);
            });
        }

        [Fact]
        public void SaveResults_WritesBothPanes()
        {
            string sFile = Path.Combine(gsDir, "results.txt");
            OnForm(form =>
            {
                // The panes are filled directly, so saving needs no loaded files.
                Get<RichTextBox>(form, "RichTextBoxLeftFile").Text = "left pane";
                Get<RichTextBox>(form, "RichTextBoxRightFile").Text = "right pane";
                Answer(sFile, Get<ToolStripMenuItem>(form, "ToolStripMenuItemSaveResults").PerformClick);
            });

            Assert.Equal(new[] { "Results saved successfully." }, glMessages);
            // Expected layout: a heading per side, one blank line between the sides, and no line
            // break after the right pane.
            Assert.Equal("=== Left Side Results ===" + Environment.NewLine + "left pane" + Environment.NewLine + Environment.NewLine +
                         "=== Right Side Results ===" + Environment.NewLine + "right pane", File.ReadAllText(sFile));
        }

        [Fact]
        public void OpenResults_HandsTheFileToNotepad()
        {
            // notepad.exe here runs the stand-in in stubs/ with its output sent to a file
            string sStub = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../../stubs/notepad.exe"));
            // Receives whatever the notepad.exe found on PATH prints while the form opens the
            // results file.
            string sShown = Path.Combine(gsDir, "shown.txt");
            string sBin = Directory.CreateDirectory(Path.Combine(gsDir, "bin")).FullName;
            // A shell script named notepad.exe runs the stubs folder's notepad.exe with the same
            // arguments and redirects its output into shown.txt.
            File.WriteAllText(Path.Combine(sBin, "notepad.exe"), "#!/bin/sh\n\"" + sStub + "\" \"$@\" > \"" + sShown + "\"\n");
            // Waited on so the script is executable before the menu click starts it.
            System.Diagnostics.Process.Start("chmod", "+x " + Path.Combine(sBin, "notepad.exe")).WaitForExit();
            string sPath = Environment.GetEnvironmentVariable("PATH");
            // Prepended with the ':' separator, so a lookup of notepad.exe finds the script before
            // any other copy.
            Environment.SetEnvironmentVariable("PATH", sBin + ":" + sPath);
            string sFile = Write("results.txt", "=== Left Side Results ===");
            try
            {
                OnForm(form =>
                {
                    Answer(sFile, Get<ToolStripMenuItem>(form, "openResultsToolStripMenuItem").PerformClick);
                    // The program is started outside the click, so the test polls until the output
                    // holds the file's heading.
                    Pump(() => File.Exists(sShown) && File.ReadAllText(sShown).Contains("=== Left Side Results ==="));
                });
            }
            finally
            {
                // Restored in finally so later tests in the process search the usual PATH.
                Environment.SetEnvironmentVariable("PATH", sPath);
            }

            // No message box means the open went through without an error branch.
            Assert.Empty(glMessages);
            Assert.Contains(sFile, File.ReadAllText(sShown));
        }

        [Fact]
        public void OpenLog_TellsWhenThereIsNoFolderOrNoLogFile()
        {
            OnForm(form =>
            {
                ToolStripMenuItem item = Get<ToolStripMenuItem>(form, "ToolStripMenuItemOpenLog");
                // The form logged at start-up, so the folder exists here and can be deleted; the
                // first click then finds no folder.
                Directory.Delete(gsLogDir, true);
                Answer(null, item.PerformClick);
                // An empty folder takes the second branch: the folder is present but holds no log
                // file.
                Directory.CreateDirectory(gsLogDir);
                Answer(null, item.PerformClick);
            });

            Assert.Equal(new[] { "No log directory found.", "No log files found." }, glMessages);
        }

        [Fact]
        public void OpenLogFolder_TellsWhenThereIsNoFolder()
        {
            OnForm(form =>
            {
                Directory.Delete(gsLogDir, true);
                Answer(null, Get<ToolStripMenuItem>(form, "ToolStripMenuItemOpenLogFolder").PerformClick);
            });

            Assert.Equal(new[] { "No log directory found." }, glMessages);
        }

        [Fact]
        public void About_ShowsTheBuild()
        {
            OnForm(form => Answer(null, Get<ToolStripMenuItem>(form, "ToolStripMenuItemAbout").PerformClick));

            // Assert.Single fails unless exactly one box appeared; StartsWith allows more text
            // after the build number.
            Assert.StartsWith("MP3Suite/MP3Diffs  (Build " + typeof(FormMP3Diffs).Assembly.GetName().Version + ")", Assert.Single(glMessages));
        }

        [Fact]
        public void Exit_ClosesTheWindow()
        {
            OnForm(form =>
            {
                Get<ToolStripMenuItem>(form, "ToolStripMenuItemExit").PerformClick();
                // Closing a shown, non-modal form disposes it, so IsDisposed shows that Exit
                // closed the window.
                Assert.True(form.IsDisposed);
            });
        }

        [Fact]
        public void Divider_CentresOnDoubleClickAndSnapsWhenDropped()
        {
            OnForm(form =>
            {
                Panel divider = Get<Panel>(form, "gpDivider");
                int iWidth = form.ClientSize.Width;
                // The divider is moved off centre first, so the double-click has a visible effect.
                divider.Left = 100;
                Raise(divider, "OnDoubleClick", EventArgs.Empty);
                // Integer half of the client width, e.g. 801 gives 400.
                Assert.Equal(iWidth / 2, divider.Left);

                // Grabs the divider 3 pixels from its left edge; the same offset is added to the
                // cursor position below.
                Raise(divider, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 3, 5, 0));
                // After taking away the 3-pixel grab offset, the drop lands 8 pixels right of one
                // third of the width; the expected Left shows it snaps back to the third.
                Cursor.Position = form.PointToScreen(new Point(iWidth / 3 + 8 + 3, 300));
                Raise(divider, "OnMouseMove", new MouseEventArgs(MouseButtons.Left, 0, 3, 5, 0));
                Raise(divider, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, 3, 5, 0));

                int iLeft = iWidth / 3;
                Assert.Equal(iLeft, divider.Left);
                // With a width of 900, the divider sits at 300 and the left box is 280 wide.
                Assert.Equal(iLeft - 20, Get<RichTextBox>(form, "RichTextBoxLeftFile").Width);
                // The right column starts 10 pixels past the divider's right edge, and both right
                // labels follow the right box.
                Assert.Equal(iLeft + divider.Width + 10, Get<RichTextBox>(form, "RichTextBoxRightFile").Left);
                Assert.Equal(iLeft + divider.Width + 10, Get<Label>(form, "LabelRightFile").Left);
                Assert.Equal(iLeft + divider.Width + 10, Get<Label>(form, "LabelRightCount").Left);
                Assert.Equal(Get<RichTextBox>(form, "RichTextBoxRightFile").Right, Get<Button>(form, "ButtonCompare").Right);
            });
        }

        #endregion

        #region Comparison Rules

        [Fact]
        public void CompareRules_SameSongsSilent_EachLeftDuplicateCompared_CaseIgnored_MissingFieldsEmpty()
        {
            // Identical on both sides, so it adds nothing to either pane.
            string sSame = Song("s", "s", "s");
            // One right line with key k/k/k faces two left lines with that key; each left line is
            // compared with it, so sRight shows up twice on the right.
            string sRight = Song("k", "k", "k", "Title", "Rock", "1999");
            string sLeftGenre = Song("k", "k", "k", "Title", "Pop", "1999");
            string sLeftYear = Song("k", "k", "k", "Title", "Rock", "2000");
            // Ten fields: no Year (13) or Duration (16) on either side
            string sShortLeft = "0|t|2|3|4|Short|t|Rock|8|t";
            // The Title differs only in case and no Year or Duration exists on either side, so
            // only Genre is reported.
            string sShortRight = "0|t|2|3|4|SHORT|t|Pop|8|t";
            OnForm(form =>
            {
                // Calls the private method directly with two arrays, skipping the file dialogs and
                // the loading step.
                typeof(FormMP3Diffs).GetMethod("CompareCollections", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[]
                {
                    new[] { sSame, sLeftGenre, sLeftYear, Song("c", "c", "c", "Hello"), sShortLeft },
                    new[] { sSame, sRight, Song("c", "c", "c", "HELLO"), sShortRight }
                });

                // The Hello/HELLO pair is silent as well, and no "Only in" line appears because
                // every key has a partner.
                Assert.Equal(new[] { "[Mismatch: Genre] " + sLeftGenre, "[Mismatch: Year] " + sLeftYear, "[Mismatch: Genre] " + sShortLeft, "" }, Get<RichTextBox>(form, "RichTextBoxLeftFile").Lines);
                Assert.Equal(new[] { "[Mismatch: Genre] " + sRight, "[Mismatch: Year] " + sRight, "[Mismatch: Genre] " + sShortRight, "" }, Get<RichTextBox>(form, "RichTextBoxRightFile").Lines);
            });
        }

        #endregion

        #region Helpers

        // A song line of 17 fields: key fields 6, 9, 1 (and 3), Title 5, Genre 7, Year 13, Duration 16
        private static string Song(string s6, string s9, string s1, string title = "Title", string genre = "Rock", string year = "1999", string duration = "3:00")
        {
            // Unused positions hold "x", so two songs differ only where arguments differ; field 3
            // is always "x" and so always matches.
            string[] saFields = Enumerable.Repeat("x", 17).ToArray();
            saFields[1] = s1;
            saFields[5] = title;
            saFields[6] = s6;
            saFields[7] = genre;
            saFields[9] = s9;
            saFields[13] = year;
            saFields[16] = duration;
            // Joined with '|', giving indices 0 to 16.
            return string.Join("|", saFields);
        }

        private string Write(string name, params string[] lines)
        {
            string sFile = Path.Combine(gsDir, name);
            // Each line is written with a line break after it, and the full path is returned for
            // the dialog.
            File.WriteAllLines(sFile, lines);
            return sFile;
        }

        private static T Get<T>(FormMP3Diffs form, string field)
        {
            // A renamed field makes GetField return null, and the call then fails with
            // NullReferenceException.
            return (T)typeof(FormMP3Diffs).GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        private static void Raise(Control control, string method, EventArgs e)
        {
            // Calls a protected On* method of Control, which runs the form's handlers through any
            // override, with no real input needed.
            typeof(Control).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { e });
        }

        private static void Pump(Func<bool> done)
        {
            // Polls for up to 20 seconds, pumping messages so that queued clicks, timers and
            // background completions can progress.
            DateTime dtEnd = DateTime.Now.AddSeconds(20);
            while (!done() && DateTime.Now < dtEnd)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }

            // Checks once more after the loop, so a timeout fails the test.
            Assert.True(done());
        }

        // Clicks the load button, answers its file dialog and waits for the file to show
        private void Load(FormMP3Diffs form, string button, string file)
        {
            // The left button updates the left label and any other button updates the right one;
            // the label ends with the chosen file name.
            Label label = Get<Label>(form, button == "ButtonLoadLeftFile" ? "LabelLeftFile" : "LabelRightFile");
            Answer(file, Get<Button>(form, button).PerformClick);
            // The file can show after the click returns, so the test waits for the label to
            // change.
            Pump(() => label.Text.EndsWith(Path.GetFileName(file)));
        }

        // While click runs, answers each file dialog with file and closes each message box, keeping its text
        private void Answer(string file, Action click)
        {
            // A WinForms timer ticks on this UI thread, so it fires inside the modal loop of a
            // dialog or message box opened by the click.
            var timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                // Copied to a list first, because closing dialogs changes Application.OpenForms
                // while it is being walked.
                foreach (Form dialog in Application.OpenForms.Cast<Form>().Where(f => !(f is FormMP3Diffs)).ToList())
                {
                    List<Control> controls = Descendants(dialog).ToList();
                    // A file dialog is recognised by its editable combo box for the file name; any
                    // other extra form is treated as a message box.
                    ComboBox name = controls.OfType<ComboBox>().FirstOrDefault(c => c.DropDownStyle == ComboBoxStyle.DropDown);
                    if (name == null)
                    {
                        // The box's text is read from a private msgbox_text field on its type.
                        glMessages.Add((string)dialog.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dialog));
                        dialog.Close();
                        continue;
                    }

                    // For message-only tests file is null; the name box then gets no file.
                    name.Text = file;
                    // Clicked after this tick, so that a box the dialog opens is seen by the next one
                    dialog.BeginInvoke(new Action(controls.OfType<Button>().First(b => b.Text == "Open" || b.Text == "Save").PerformClick));
                }
            };
            timer.Start();
            try
            {
                click();
            }
            finally
            {
                // Disposing stops the timer, so it cannot answer dialogs that belong to a later
                // call.
                timer.Dispose();
            }
        }

        private static IEnumerable<Control> Descendants(Control parent)
        {
            // Depth first, with each control listed before its children.
            return parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(Descendants(c)));
        }

        // Runs body on a shown form, on the one UI thread of the test run (Mono's WinForms synchronization context serves the first UI thread only)
        private static void OnForm(Action<FormMP3Diffs> body)
        {
            // Set on the UI thread and read by the test thread only after done is signalled.
            Exception error = null;
            var done = new ManualResetEventSlim();
            gqUiWork.Add(() =>
            {
                try
                {
                    // The form is disposed even when body throws.
                    using (var form = new FormMP3Diffs())
                    {
                        form.Show();
                        body(form);
                    }
                }
                catch (Exception ex)
                {
                    // Reflection calls wrap failures in TargetInvocationException; unwrapping
                    // reports the assertion's own exception.
                    error = ex is TargetInvocationException ? ex.InnerException : ex;
                }
                finally
                {
                    // In finally, so the waiting test thread is released whatever body does.
                    done.Set();
                }
            });
            done.Wait();
            if (error != null)
                ExceptionDispatchInfo.Capture(error).Throw();
        }

        private static BlockingCollection<Action> StartUiThread()
        {
            var queue = new BlockingCollection<Action>();
            var thread = new Thread(() =>
            {
                // Blocks until work is added, then runs items one at a time in the order they were
                // queued.
                foreach (Action work in queue.GetConsumingEnumerable())
                    work();
            });
            // A background thread does not keep the process alive once the tests finish.
            thread.IsBackground = true;
            // Must be set before Start; WinForms forms and dialogs need a single-threaded
            // apartment.
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            return queue;
        }

        #endregion
    }
}
