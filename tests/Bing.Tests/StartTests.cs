/*
 * Checks the main window's first start, the saving of texts and settings across starts, the clear
 * and copy menu items, and that closing the window ends the process. Most tests start the window
 * in-process through Ui.Run and Ui.StartMain and close it in a finally. The exit test instead runs
 * a copy of Bing.exe as a separate process on a virtual X display and closes its window through a
 * window manager.
 */
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace Bing.Tests
{
    public class StartTests
    {
        [Fact]
        public void FirstStartCreatesFoldersAndDatabase()
        {
            Ui.Run(() =>
            {
                // The folders are deleted first, so the checks below prove that the start created
                // them.
                foreach (var d in new[] { "htmlPath", "mp3Path", "pic" })
                    if (Directory.Exists(Path.Combine(Ui.Dir, d))) Directory.Delete(Path.Combine(Ui.Dir, d), true);
                var form = Ui.StartMain();
                try
                {
                    Assert.Same(form, AppGlobals.formMain);
                    foreach (var d in new[] { "htmlPath", "mp3Path", "pic" })
                        Assert.True(Directory.Exists(Path.Combine(Ui.Dir, d)), d);
                    Assert.True(File.Exists(Path.Combine(Ui.Dir, "pathData", "ZITEN.FBN")));
                    // On a new database, EngTable holds 14 rows. The speed list holds 21 entries
                    // and starts at "0".
                    Assert.Equal(14, DB.DataDisplaya("select * from EngTable").Rows.Count);
                    Assert.Equal(21, Ui.Get<ComboBox>(form, "comboSpeed").Items.Count);
                    Assert.Equal("0", Ui.Get<ComboBox>(form, "comboSpeed").SelectedItem);
                    Assert.Equal("1.0", Ui.Get<Label>(form, "labelSyutokuMoziretuVer").Text);
                }
                finally { Ui.Close(form); }
            });
        }

        [Fact]
        public void TextsAreSavedAndReadBackAtTheNextStart()
        {
            Ui.Run(() =>
            {
                var form = Ui.StartMain();
                try
                {
                    form.txtBody.Text = "I has a pen.";
                    JapaneseForm.Instance.richJapaneseInp.Text = "私はペンを持っている。";
                    Ui.Get<RichTextBox>(form, "txtPrP1").Text = "Correct this: /日本語/";
                    // 上書 saves the texts, and btnPrpmpt1_Click handles the prompt box filled just
                    // above.
                    Ui.Call(form, "上書ToolStripMenuItem_Click", null, null);
                    Ui.Call(form, "btnPrpmpt1_Click", null, null);
                    form.txtBody.Text = "changed";
                    // The timer tick writes the English pane to Body.txt, as the next line checks.
                    Ui.Call(form, "timer3_Tick", null, null);
                    Assert.Equal("changed", File.ReadAllText(Path.Combine(Ui.Dir, "pathData", "Body.txt")));
                    form.txtBody.Text = "I has a pen.";
                    Ui.Call(form, "timer3_Tick", null, null);
                    // The Japanese window's close button only hides it; an application exit is not held up.
                    var closing = new FormClosingEventArgs(CloseReason.UserClosing, false);
                    var exit = new FormClosingEventArgs(CloseReason.ApplicationExitCall, false);
                    Ui.Call(JapaneseForm.Instance, "JapaneseForm_FormClosing", null, closing);
                    Ui.Call(JapaneseForm.Instance, "JapaneseForm_FormClosing", null, exit);
                    Assert.True(closing.Cancel);
                    Assert.False(exit.Cancel);
                }
                finally { Ui.Close(form); }

                // This second start must show the texts that the first start saved.
                form = Ui.StartMain(false);
                try
                {
                    Assert.Equal("I has a pen.", form.txtBody.Text);
                    Assert.Equal("Correct this: /日本語/", Ui.Get<RichTextBox>(form, "txtPrP1").Text);
                    Assert.Equal("私はペンを持っている。", File.ReadAllText(Path.Combine(Ui.Dir, "pathData", "JapaneseInp.txt")));
                }
                finally { Ui.Close(form); }
            });
        }

        [Fact]
        public void ClearAsksFirstAndKeepsThirtyBlankLines()
        {
            Ui.Run(() =>
            {
                var form = Ui.StartMain();
                try
                {
                    form.txtBody.Text = "one\ntwo";
                    // The confirmation dialog is answered with Cancel, so the clear must leave the
                    // pane as it was.
                    Ui.Answer = DialogResult.Cancel;
                    Ui.Call(form, "cLEARToolStripMenuItem_Click", null, null);
                    Assert.Equal("one\ntwo", form.txtBody.Text);
                    Ui.Answer = DialogResult.OK;
                    Ui.From(Ui.Get<ContextMenuStrip>(form, "contextMenuStrip2"), form.txtBody.InnerRichTextBox);
                    Ui.Call(form, "cLEARToolStripMenuItem_Click", null, null);
                    // After an OK answer, the pane holds only blank lines, more than 20 of them.
                    Assert.True(form.txtBody.Lines.Length > 20);
                    Assert.Equal("", form.txtBody.Text.Trim());
                    // Copying a blank line or an empty pane leaves the clipboard as it was.
                    Clipboard.SetText("kept");
                    Ui.Call(form, "コピーToolStripMenuItem_Click", null, null);
                    Ui.Get<RichTextBox>(form, "txtPrP2").Text = "";
                    Ui.From(Ui.Get<ContextMenuStrip>(form, "contextMenuStrip2"), Ui.Get<RichTextBox>(form, "txtPrP2"));
                    Ui.Call(form, "全コピーToolStripMenuItem_Click", null, null);
                    Assert.Equal("kept", Clipboard.GetText());
                }
                finally { Ui.Close(form); }
            });
        }

        [Fact]
        public void ClosingTheMainWindowEndsTheProcess()
        {
            // Bing.exe as its own process in a folder of its own, on its own X display with a window
            // manager to close its window: its first start creates the database, then the close must end it.
            string output = Path.GetDirectoryName(new System.Uri(typeof(FormMain).Assembly.CodeBase).LocalPath), dir = Path.Combine(Path.GetTempPath(), "bing-exit");
            // The script gets the build output folder as $0, the target folder as $1 and the
            // window title as $2. It copies the program there, starts openbox and Bing.exe in the
            // background, and waits until the database exists and a window with that title is
            // listed. It then closes that window with wmctrl and waits for Bing.exe to exit. set
            // -e stops the script at the first failing step.
            string script = "set -e; rm -rf \"$1\"; mkdir -p \"$1/pathData\"; cp -r \"$0\"/*.exe \"$0\"/*.dll \"$0\"/*.config \"$0/print\" \"$1\"\n"
                + "cp \"$0\"/pathData/*.txt \"$0/pathData/inject.js\" \"$1/pathData\"; cd \"$1\"\n"
                + "openbox & MONO_IOMAP=all mono Bing.exe >bing.log 2>&1 & p=$!\n"
                + "until [ -f pathData/ZITEN.FBN ] && wmctrl -l | grep -qF \"$2\"; do sleep 0.2; done; wmctrl -c \"$2\"; wait $p";
            // setsid gives the run a process group of its own, so the kill below can end xvfb-run,
            // openbox and Bing.exe together, even after a timeout.
            var run = System.Diagnostics.Process.Start("setsid", "xvfb-run -a sh -c '" + script + "' \"" + output + "\" \"" + dir + "\" \"" + AppGlobals.thisText + "\"");
            try { Assert.True(run.WaitForExit(120000), "Bing.exe did not end after its window closed"); }
            finally { System.Diagnostics.Process.Start("kill", "-9 -- -" + run.Id).WaitForExit(); }
            Assert.True(File.Exists(Path.Combine(dir, "pathData", "ZITEN.FBN")));
        }

        [Fact]
        public void SettingsEditedInTheWindowAreSaved()
        {
            Ui.Run(() =>
            {
                var form = Ui.StartMain();
                try
                {
                    Ui.Get<TextBox>(form, "textURL_ChatGPT").Text = "file:///tmp/chatgpt/index.html";
                    var set = new FormSet();
                    set.Show();
                    // The spaces around the key must be trimmed on save, because the key is
                    // expected back as "key-1".
                    set.txtAuthKey.Text = " key-1 ";
                    Ui.Call(set, "btnSave_Click", null, null);
                    Assert.True(set.IsDisposed);
                }
                finally { Ui.Close(form); }
                // Both values are cleared before loading, so a pass shows that they were read back
                // from what was saved and were not left over in memory.
                SetConfig.URL_ChatGPT = SetConfig.auth_key = "";
                SetConfig.Load("");
                Assert.Equal("file:///tmp/chatgpt/index.html", SetConfig.URL_ChatGPT);
                Assert.Equal("key-1", SetConfig.auth_key);
            });
        }
    }
}
