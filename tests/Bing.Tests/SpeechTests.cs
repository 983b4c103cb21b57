/*
 * Drives the main window's read-aloud features through private handlers and checks what reached
 * espeak-ng, the progress bar, the elapsed-time box and the MP3 folder. Start puts a shell spy
 * first on PATH and sets the fastest rate; Close stops any reading, closes the window, restores
 * PATH and removes the spy. Each test runs Start, then its steps, then Close in a finally. Read,
 * Recorded and Said pump the message loop until the reading, the recording or the speech has
 * ended, and Spoken reads back the spy's log.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Speech.Synthesis;
using System.Windows.Forms;
using FirebirdSql.Data.FirebirdClient;
using Xunit;

namespace Bing.Tests
{
    /// <summary>
    /// Read aloud: the read-aloud tab's reading, recording, pause and stop, and the ways text
    /// reaches it. espeak-ng is reached through a spy on PATH that logs each text it is given.
    /// </summary>
    public class SpeechTests
    {
        const string Done = "読み上げが完了しました";
        /// <summary>
        /// The process id keeps the spy folder apart from that of any other test process running at
        /// the same time.
        /// </summary>
        static readonly string Spy = Path.Combine(Path.GetTempPath(), "bing-speech-spy-" + Process.GetCurrentProcess().Id);
        static readonly string Log = Path.Combine(Spy, "spoken.txt");
        static string mp3Dir => Path.Combine(Ui.Dir, "mp3Path");

        /// <summary>Starts the main window at the fastest rate with the spy in front of espeak-ng.</summary>
        static FormMain Start(out string path)
        {
            var form = Ui.StartMain();
            Directory.CreateDirectory(Spy);
            // The spy reads the whole text from stdin, appends it to the log with a newline, and
            // passes it unchanged to espeak-ng with the same arguments. It calls espeak-ng by
            // absolute path, so it cannot find itself again on PATH. A text with line breaks
            // becomes several log lines.
            File.WriteAllText(Path.Combine(Spy, "espeak-ng"),
                "#!/bin/sh\nt=$(cat)\nprintf '%s\\n' \"$t\" >> \"" + Log + "\"\nprintf '%s' \"$t\" | exec /usr/bin/espeak-ng \"$@\"\n");
            Process.Start("chmod", "+x " + Spy + "/espeak-ng").WaitForExit();
            // A log left by an earlier test would otherwise show up in this test's Spoken results.
            File.Delete(Log);
            // The original PATH goes back to the caller so that Close can restore it. The spy
            // folder is prepended, so it is found before the real espeak-ng.
            path = Environment.GetEnvironmentVariable("PATH");
            Environment.SetEnvironmentVariable("PATH", Spy + ":" + path);
            Ui.Get<ComboBox>(form, "comboSpeed").SelectedItem = "10";
            return form;
        }

        static void Close(FormMain form, string path)
        {
            // button4_Click is the stop button, as StopEndsALongReadingEarly shows. Stopping first
            // ends any reading still running before the window is closed.
            Ui.Call(form, "button4_Click", null, null);
            Ui.Wait(300);
            Ui.Close(form);
            Environment.SetEnvironmentVariable("PATH", path);
            Directory.Delete(Spy, true);
        }

        /// <summary>
        /// An empty array stands for no log, that is, nothing was spoken since the log was last
        /// deleted.
        /// </summary>
        static string[] Spoken() => File.Exists(Log) ? File.ReadAllLines(Log) : new string[0];

        /// <summary>Clicks 読み上げ and pumps until the completion message; returns the highest progress seen.</summary>
        static int Read(FormMain form, string text)
        {
            form.richTextBox.Text = text;
            var bar = Ui.Get<ProgressBar>(form, "progressBar1");
            // The highest value is kept because the bar is back at 0 once the reading has
            // finished, as the first test asserts.
            int most = 0;
            Ui.Messages.Clear();
            Ui.Call(form, "btnYomiage_Click", null, null);
            // On a timeout, the failure message shows the messages, the spoken lines and the bar,
            // so a hang can be told apart from a run that went wrong.
            Assert.True(Ui.Pump(() => { most = Math.Max(most, bar.Value); return Ui.Messages.Contains(Done); }, 30000),
                string.Join("|", Ui.Messages) + " spoken:" + string.Join("/", Spoken()) + " bar:" + bar.Value);
            return most;
        }

        static string[] Mp3s() => Directory.Exists(mp3Dir) ? Directory.GetFiles(mp3Dir, "*.mp3") : new string[0];

        /// <summary>Decodes an MP3 with lame and returns its length in seconds.</summary>
        static double Seconds(string mp3)
        {
            string wav = Path.GetTempFileName();
            Process.Start(new ProcessStartInfo("lame", "--quiet --decode \"" + mp3 + "\" \"" + wav + "\"") { UseShellExecute = false }).WaitForExit();
            byte[] b = File.ReadAllBytes(wav);
            File.Delete(wav);
            // This reads the standard 44-byte WAV header, where offset 28 holds the bytes per
            // second. The data length over that rate gives the seconds. For example, 88,244 bytes
            // at 44,100 bytes per second gives 88,200 / 44,100 = 2.0 s.
            return (b.Length - 44) / (double)BitConverter.ToInt32(b, 28);
        }

        static void Rows(params string[] answers)
        {
            using (var c = new FbConnection(AppGlobals.conString))
            {
                c.Open();
                for (int i = 0; i < answers.Length; i++)
                    using (var cmd = new FbCommand("INSERT INTO chatGPT (inpData, title, answer) VALUES (@d, @t, @a)", c))
                    {
                        // Row i gets day and title number i + 1, so the second answer is titled
                        // "title 2", which RowMenuPutsOneAnswerWithItsTitleIntoTheReadAloudTab
                        // checks.
                        cmd.Parameters.Add("@d", "2024/01/0" + (i + 1) + " 9:00:00");
                        cmd.Parameters.Add("@t", "title " + (i + 1));
                        cmd.Parameters.Add("@a", answers[i]);
                        cmd.ExecuteNonQuery();
                    }
            }
        }

        /// <summary>Waits until the MP3 has been written (lame has finished) and returns it.</summary>
        static string Recorded(string name)
        {
            string f = null;
            // A file can appear before lame has finished writing it, so the wait also needs no
            // lame process to be running.
            Assert.True(Ui.Pump(() => (f = Mp3s().FirstOrDefault(x => x.Contains(name))) != null
                && Process.GetProcessesByName("lame").Length == 0, 30000), "no MP3 " + name + ": " + string.Join("|", Ui.Messages));
            return f;
        }

        /// <summary>Clicks a button as the mouse would, through the message loop (which catches a handler's exception).</summary>
        static void Click(Control c)
        {
            // These types are not public, so the PostMessage overload is found by reflection, by
            // its parameter types.
            var xplat = typeof(Control).Assembly.GetType("System.Windows.Forms.XplatUI");
            var msg = typeof(Control).Assembly.GetType("System.Windows.Forms.Msg");
            var post = xplat.GetMethod("PostMessage", BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public,
                null, new[] { typeof(IntPtr), msg, typeof(IntPtr), typeof(IntPtr) }, null);
            // lParam packs x = 5 into the low word and y = 5 into the high word: 5 | 5 << 16 =
            // 327,685.
            var at = (IntPtr)(5 | 5 << 16);
            // wParam 1 marks the left button as held during the press.
            post.Invoke(null, new object[] { c.Handle, Enum.ToObject(msg, 0x201), (IntPtr)1, at }); // WM_LBUTTONDOWN
            post.Invoke(null, new object[] { c.Handle, Enum.ToObject(msg, 0x202), IntPtr.Zero, at }); // WM_LBUTTONUP
        }

        /// <summary>Runs a read-aloud menu action and returns what espeak-ng was given once the speech has ended.</summary>
        static string Said(FormMain form, Action act)
        {
            File.Delete(Log);
            act();
            // The synthesizer is fetched only after the action, because the field is null until a
            // menu action creates it (see the auth_key case).
            var synth = Ui.Get<SpeechSynthesizer>(form, "synthSpeak");
            bool done = false;
            // Only a completion that was neither cancelled nor failed counts, so a stopped speech
            // ends in a timeout and not in a pass.
            synth.SpeakCompleted += (s, e) => done = !e.Cancelled && e.Error == null;
            Assert.Equal("", form.richTextBox.Text); // the box is emptied again at once
            Assert.True(Ui.Pump(() => done, 15000), "speech did not end");
            return string.Join("\n", Spoken());
        }

        [Fact]
        public void YomiageReadsLineByLineWithProgressAndElapsedTime()
        {
            Ui.Run(() =>
            {
                var form = Start(out string path);
                try
                {
                    // Earlier MP3s are removed so that the final Assert.Empty reflects this
                    // reading alone.
                    foreach (var f in Mp3s()) File.Delete(f);
                    var time = Ui.Get<TextBox>(form, "textPassTime");
                    // Clearing the box first means the pattern match proves that this reading
                    // wrote it.
                    time.Text = "";
                    // The blank middle line still counts, so three lines give a maximum of 3 and a
                    // peak of 3.
                    Assert.Equal(3, Read(form, "Good morning.\n\nHow are you today?"));
                    Assert.Equal(3, Ui.Get<ProgressBar>(form, "progressBar1").Maximum);
                    Assert.Matches(@"^00:0\d$", time.Text);
                    // the audible voice and the recording voice each speak every line but the blank one
                    Assert.Equal(new[] { "Good morning.", "Good morning.", "How are you today?", "How are you today?" }, Spoken());
                    Assert.Equal(0, Ui.Get<ProgressBar>(form, "progressBar1").Value);
                    Assert.Equal("一時停止", Ui.Get<Button>(form, "btnPause").Text);
                    Assert.True(Ui.Get<Button>(form, "btnYomiage").Enabled); // ready for the next reading
                    Assert.Empty(Mp3s()); // 録音 unchecked
                }
                finally { Close(form, path); }
            });
        }

        [Fact]
        public void RecordingSavesAnMp3NamedAfterTheTitleOrTheTimeThatGrowsWithTheText()
        {
            Ui.Run(() =>
            {
                var form = Start(out string path);
                try
                {
                    foreach (var f in Mp3s()) File.Delete(f);
                    // Checking 録音 turns recording on, so each reading also writes an MP3 into
                    // mp3Path.
                    Ui.Get<CheckBox>(form, "checkRokuon").Checked = true;
                    var title = Ui.Get<TextBox>(form, "txtTitle");
                    // After the MP3 is written the handler opens mp3Path with Process.Start, which Mono 6.8
                    // never hands to xdg-open (mono/mono#19836): it throws in the worker, and the completion
                    // message and the reset of the tab do not come, so the test waits for the file itself.
                    title.Text = "";
                    form.richTextBox.Text = "Good morning.";
                    Ui.Call(form, "btnYomiage_Click", null, null);
                    string shortMp3 = Recorded(".mp3");
                    // With no title, the name is eight digits, a space and five or six digits.
                    Assert.Matches(@"^\d{8} \d{5,6}\.mp3$", Path.GetFileName(shortMp3));

                    title.Text = "lesson";
                    form.richTextBox.Text = "Good morning.\nHow are you today?\nThe weather is fine, so let us walk in the park.";
                    Ui.Call(form, "btnYomiage_Click", null, null);
                    string longMp3 = Recorded("lesson(");
                    // With a title, the same digits appear in parentheses after it.
                    Assert.Matches(@"^lesson\(\d{8} \d{5,6}\)\.mp3$", Path.GetFileName(longMp3));
                    double a = Seconds(shortMp3), b = Seconds(longMp3);
                    Assert.InRange(a, 0.1, 3);
                    // The long text has three lines and far more words than the one short line, so
                    // its recording must be more than 2.5 times as long.
                    Assert.True(b > 2.5 * a, a + " s, then " + b + " s");
                }
                finally { Close(form, path); }
            });
        }

        [Fact]
        public void PauseHoldsTheReadingUntilResumed()
        {
            Ui.Run(() =>
            {
                var form = Start(out string path);
                try
                {
                    var bar = Ui.Get<ProgressBar>(form, "progressBar1");
                    var pause = Ui.Get<Button>(form, "btnPause");
                    form.richTextBox.Text = "This first line is read before the pause.\nThen the second line.";
                    Ui.Call(form, "btnYomiage_Click", null, null);
                    // The log exists once the first line has reached espeak-ng, so the pause falls
                    // during or after the first line.
                    Assert.True(Ui.Pump(() => bar.Value == 1 && File.Exists(Log)));
                    Ui.Call(form, "btnPause_Click", null, null);
                    Assert.Equal("再開", pause.Text);
                    // The 2.5-second wait gives a reading that ignored the pause time to move on,
                    // which the three checks below would catch.
                    Ui.Wait(2500);
                    Assert.Equal(1, bar.Value);
                    Assert.DoesNotContain(Done, Ui.Messages);
                    Assert.DoesNotContain("Then the second line.", Spoken());
                    Ui.Call(form, "btnPause_Click", null, null);
                    Assert.Equal("一時停止", pause.Text);
                    Assert.True(Ui.Pump(() => Ui.Messages.Contains(Done)));
                    Assert.Contains("Then the second line.", Spoken());

                    // A stop during a pause ends that reading, and the next one runs.
                    Ui.Messages.Clear();
                    Ui.Call(form, "btnYomiage_Click", null, null);
                    // The same text from the first half is still in the box, so this reads it
                    // again.
                    Assert.True(Ui.Pump(() => bar.Value == 1));
                    Ui.Call(form, "btnPause_Click", null, null);
                    Ui.Call(form, "button4_Click", null, null);
                    var time = Ui.Get<TextBox>(form, "textPassTime");
                    // A stop shows 停止 in the elapsed-time box instead of a time, and the
                    // completion message still comes.
                    Assert.True(Ui.Pump(() => Ui.Messages.Contains(Done) && time.Text == "停止", 4000), time.Text);
                    // A single line peaking at 1 shows that the stopped reading left the tab ready
                    // for a new one.
                    Assert.Equal(1, Read(form, "Once more."));
                }
                finally { Close(form, path); }
            });
        }

        [Fact]
        public void StopEndsALongReadingEarly()
        {
            Ui.Run(() =>
            {
                var form = Start(out string path);
                try
                {
                    var bar = Ui.Get<ProgressBar>(form, "progressBar1");
                    // Twelve long sentences keep the reading going long enough for the stop to
                    // fall early in it.
                    form.richTextBox.Text = string.Join("\n", Enumerable.Range(1, 12).Select(i =>
                        "This is sentence number " + i + " of a long text that takes a while to read."));
                    Ui.Call(form, "btnYomiage_Click", null, null);
                    Assert.True(Ui.Pump(() => bar.Value == 1 && File.Exists(Log)));
                    Ui.Call(form, "button4_Click", null, null);
                    // the loop ends after the current line and reports completion as usual
                    var time = Ui.Get<TextBox>(form, "textPassTime");
                    Assert.True(Ui.Pump(() => Ui.Messages.Contains(Done) && time.Text == "停止", 4000), time.Text);
                    Assert.True(Ui.Get<Button>(form, "btnYomiage").Enabled);
                    // A stopped reading leaves the synthesizer field null.
                    Assert.Null(Ui.Get<SpeechSynthesizer>(form, "synthSpeak"));
                    // The trailing space keeps the match to sentence 3 alone. Its absence shows
                    // that the reading ended before the third line.
                    Assert.DoesNotContain(Spoken(), l => l.Contains("number 3 "));
                }
                finally { Close(form, path); }
            });
        }

        [Fact]
        public void SpeakButtonPutsARangeOfRowsIntoTheReadAloudTab()
        {
            Ui.Run(() =>
            {
                var form = Start(out string path);
                try
                {
                    Rows("First answer.", "Second answer.", "Third answer.");
                    // This loads the inserted rows into the grid, which btnSpeak_Click and the row
                    // menu read from.
                    form.btnDsp_Click(null, null);
                    var from = Ui.Get<ComboBox>(form, "combBeing");
                    var to = Ui.Get<ComboBox>(form, "combEnd");
                    from.Text = "2";
                    to.Text = "3";
                    Ui.Call(form, "btnSpeak_Click", null, null);
                    // Tab index 3 is the read-aloud tab. Rows 2 to 3 are counted from 1, and each
                    // answer is followed by a blank line.
                    Assert.Equal(3, form.tabControl1.SelectedIndex);
                    // Removing any \r makes the comparison independent of the box's line endings.
                    Assert.Equal("Second answer.\n\nThird answer.\n\n", form.richTextBox.Text.Replace("\r", ""));

                    // past the last row: the handler has no check; the click's exception reaches the
                    // message loop (Application.ThreadException) and the window stays as it was
                    form.tabControl1.SelectedIndex = 2;
                    to.Text = "4";
                    Ui.Messages.Clear();
                    // The helper's Click posts the mouse messages instead of calling the handler
                    // directly, so any exception goes through the message loop and not into the
                    // test.
                    Click(Ui.Get<Button>(form, "btnSpeak"));
                    Assert.True(Ui.Pump(() => Ui.Messages.Count > 0, 5000), "no exception reported");
                    Assert.Contains("ArgumentOutOfRangeException", Ui.Messages[0]);
                    Assert.Contains("btnSpeak_Click", Ui.Messages[0]);
                    Assert.Equal(2, form.tabControl1.SelectedIndex);
                    Assert.Equal("Second answer.\n\nThird answer.\n\n", form.richTextBox.Text.Replace("\r", ""));
                    Assert.False(form.IsDisposed);
                }
                finally { Close(form, path); }
            });
        }

        [Fact]
        public void RowMenuPutsOneAnswerWithItsTitleIntoTheReadAloudTab()
        {
            Ui.Run(() =>
            {
                var form = Start(out string path);
                try
                {
                    Rows("First answer.", "Second answer.");
                    form.btnDsp_Click(null, null);
                    var grid = form.gcMultiRowKamoku;
                    // Rows[1] is the second row, so its answer and its title "title 2" are
                    // expected.
                    grid.CurrentCell = grid.Rows[1].Cells["textANSWER"];
                    Ui.Call(form, "toolStripMenuItem18_Click", null, null);
                    Assert.Equal(3, form.tabControl1.SelectedIndex);
                    Assert.Equal("Second answer.", form.richTextBox.Text);
                    Assert.Equal("title 2", Ui.Get<TextBox>(form, "txtTitle").Text);
                }
                finally { Close(form, path); }
            });
        }

        [Fact]
        public void MenuReadsTheWordTheSelectionOrTheCaretLine()
        {
            Ui.Run(() =>
            {
                var form = Start(out string path);
                // The key is kept so that the finally block can restore it for later tests.
                string key = SetConfig.auth_key;
                try
                {
                    var menu = Ui.Get<ContextMenuStrip>(form, "contextMenuStrip2");
                    // without a DeepL key nothing is read
                    SetConfig.auth_key = "";
                    Ui.From(menu, form.txtBody.InnerRichTextBox);
                    Ui.Call(form, "toolStripMenuItem10_Click", null, null);
                    Assert.Null(Ui.Get<SpeechSynthesizer>(form, "synthSpeak"));
                    Assert.Contains(Ui.Messages, m => m.Contains("auth_key"));

                    SetConfig.auth_key = "any-key";
                    form.txtBody.Text = "The first line.\nThe caret is on this line.";
                    // "The first line.\n" is 16 characters long, so caret position 20 lies in the
                    // second line, and only that line is read.
                    form.txtBody.SelectionStart = 20;
                    Assert.Equal("The caret is on this line.", Said(form, () => Ui.Call(form, "toolStripMenuItem10_Click", null, null)));

                    var header = Ui.Get<RichTextBox>(form, "txtPrP1");
                    header.Text = "Alpha beta gamma.";
                    // Select(5, 6) takes " beta " with both spaces, and only "beta" is spoken.
                    header.Select(5, 6);
                    Ui.From(menu, header);
                    Assert.Equal("beta", Said(form, () => Ui.Call(form, "toolStripMenuItem10_Click", null, null)));

                    // A word in the menu's second item is read in place of the selection, and the
                    // item is emptied afterwards.
                    menu.Items[1].Text = "delta";
                    Assert.Equal("delta", Said(form, () => Ui.Call(form, "toolStripMenuItem10_Click", null, null)));
                    Assert.Equal("", menu.Items[1].Text);
                }
                finally
                {
                    SetConfig.auth_key = key;
                    Close(form, path);
                }
            });
        }

        [Fact]
        public void MenuReadsTheWholeEnglishPane()
        {
            Ui.Run(() =>
            {
                var form = Start(out string path);
                try
                {
                    form.txtBody.Text = "One short line.\nAnd another one.";
                    // Said joins the log lines with \n, so the two lines come back as the pane's
                    // text.
                    Assert.Equal("One short line.\nAnd another one.", Said(form, () => Ui.Call(form, "toolStripMenuItem11_Click", null, null)));
                }
                finally { Close(form, path); }
            });
        }
    }
}
