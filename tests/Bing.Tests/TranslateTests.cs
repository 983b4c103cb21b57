/*
 * Drives the translation menus of each application window against a local DeepL HTTP server on a
 * free loopback port, and checks the exact text that reaches the translation window. WithDeepL
 * opens the main form, points SetConfig's URL and key at the server, runs the test body on the
 * shared UI thread, and afterwards restores both settings and closes the form. Translated runs one
 * handler, then pumps messages until AppGlobals.formTranslation is a new window holding text.
 * Select and Caret set the selection that the handlers read. The last two tests cover a missing
 * key, a refused key and a 400 reply, checking the recorded message boxes instead of a window.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using FirebirdSql.Data.FirebirdClient;
using Xunit;

namespace Bing.Tests
{
    /// <summary>
    /// Translation through the DeepL stand-in (stubs/DeepL), started here on a free port; its
    /// "translation" marks each English line with 【訳】 and swaps known words (hello → こんにちは…),
    /// and turns Japanese into "[EN] …".
    /// </summary>
    public class TranslateTests
    {
        /// <summary>
        /// The server accepts only this key. WithDeepL sends it by default, and a test that needs a
        /// refusal or no key passes another value as WithDeepL's key argument.
        /// </summary>
        const string Key = "test-key";

        /// <summary>
        /// Binding port 0 makes the OS choose an unused loopback port; the port is read back and
        /// the listener is released so DeepLServer can bind to it.
        /// </summary>
        static int FreePort()
        {
            var l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }

        /// <summary>Main window open, the stand-in accepting Key, the settings pointed at it; the settings are restored after.</summary>
        static void WithDeepL(Action<FormMain, string> test, string key = Key)
        {
            Ui.Run(() =>
            {
                var form = Ui.StartMain();
                // Copies taken before any change, because the tests overwrite these settings
                // themselves (one does so through FormSet). The finally block restores them from
                // these copies before the form closes.
                string oldKey = SetConfig.auth_key, oldUrl = SetConfig.URL_Deepl;
                int port = FreePort();
                // The server is always built with Key, whatever the key parameter is. Passing ""
                // or "wrong-key" therefore makes the application send no key, or a key the server
                // refuses.
                var server = new DeepL.DeepLServer(port, Key);
                try
                {
                    server.Start();
                    // The test body receives the same address as its url argument, so a test can
                    // type it into the settings dialog.
                    SetConfig.URL_Deepl = $"http://127.0.0.1:{port}/v2/translate";
                    SetConfig.auth_key = key;
                    test(form, SetConfig.URL_Deepl);
                }
                finally
                {
                    // Runs even when the test throws, so the port is freed and the settings are
                    // back before the next test starts.
                    server.Dispose();
                    SetConfig.auth_key = oldKey;
                    SetConfig.URL_Deepl = oldUrl;
                    Ui.Close(form); // saves the restored settings
                }
            });
        }

        /// <summary>Runs a menu action and returns the text of the translation window it opens.</summary>
        static string Translated(Action act)
        {
            // Keeps the current window so the wait can tell a newly opened one apart. Several
            // calls in one test each replace the window, and a plain null check would pass at once
            // on the second call.
            var before = AppGlobals.formTranslation;
            act();
            // Translation finishes asynchronously, so this pumps for up to Pump's default 15
            // seconds. On timeout, the recorded message-box texts explain the failure.
            Assert.True(Ui.Pump(() => AppGlobals.formTranslation != before && AppGlobals.formTranslation != null && AppGlobals.formTranslation.richJapaneseInp.Text != ""),
                "no translation shown: " + string.Join("|", Ui.Messages));
            Assert.True(AppGlobals.formTranslation.Visible);
            return AppGlobals.formTranslation.richJapaneseInp.Text;
        }

        /// <summary>
        /// Selects the first occurrence of part. With "Say it\nthank you my friend\nbye" and "my
        /// friend", the selection starts at index 17 and has length 9.
        /// </summary>
        static void Select(RichTextBox box, string part) => box.Select(box.Text.IndexOf(part), part.Length);

        /// <summary>
        /// Puts an empty selection one character into the first occurrence of inLine, so handlers
        /// that use the line under the caret find that line with nothing selected.
        /// </summary>
        static void Caret(RichTextBox box, string inLine) => box.Select(box.Text.IndexOf(inLine) + 1, 0);

        /// <summary>
        /// The key and URL are first cleared, then entered through FormSet (opened by btnSW_Click,
        /// saved by btnSave_Click), so the translations below prove that the dialog writes
        /// SetConfig. The footer's selection goes through contextMenuStrip2, and the body goes
        /// through 全翻訳.
        /// </summary>
        [Fact]
        public void MainWindowMenusTranslateSelectionAndWholePaneWithKeySetInDeepLSettings()
        {
            WithDeepL((form, url) =>
            {
                // The chained assignment empties both the key and the URL.
                SetConfig.auth_key = SetConfig.URL_Deepl = "";
                Ui.Call(form, "btnSW_Click", null, null);
                var set = Ui.Open<FormSet>();
                set.txtAuthKey.Text = Key;
                set.txtUrlDeepl.Text = url;
                Ui.Call(set, "btnSave_Click", null, null);

                var menu = Ui.Get<ContextMenuStrip>(form, "contextMenuStrip2");
                var footer = Ui.Get<RichTextBox>(form, "txtPrP4");
                footer.Text = "Say it\nthank you my friend\nbye";
                Select(footer, "my friend");
                // The menu handler reads the control the menu was opened from, so the footer is
                // set as the source, as a right click on it would do.
                Ui.From(menu, footer);
                Assert.Equal("【訳】私の 友達", Translated(() => Ui.Call(form, "翻訳ToolStripMenuItem_Click", null, null)));

                form.txtBody.Text = "hello world\ngood morning";
                // Each line is sent and marked on its own. Replace drops \r, so the comparison
                // ignores whether the window joins lines with \r\n or \n.
                Assert.Equal("【訳】こんにちは 世界\n【訳】良い 朝",
                    Translated(() => Ui.Call(form, "全翻訳ToolStripMenuItem_Click", null, null)).Replace("\r", ""));
                // The text reaches the service as typed: apostrophes single, & + % intact.
                form.txtBody.Text = "don't stop & go 1+1 100%";
                Assert.Equal("【訳】don't stop & 行く 1+1 100%", Translated(() => Ui.Call(form, "全翻訳ToolStripMenuItem_Click", null, null)));
            });
        }

        /// <summary>
        /// In the reply window, 翻訳 with nothing selected translates the caret's line. A word typed
        /// into the menu's text item is translated instead, and that item is then emptied. 全翻訳
        /// translates every line.
        /// </summary>
        [Fact]
        public void ReplyWindowMenusTranslateLineTypedTextAndAll()
        {
            WithDeepL((form, url) =>
            {
                var big = new FormBig(form);
                big.richTextAllDis.Text = "I like cat\nyou like dog";
                big.Show();
                // The caret goes into the inner box that richTextAllDis wraps, because that is the
                // box whose caret the handler reads.
                var box = big.richTextAllDis.InnerRichTextBox;
                Caret(box, "you like");
                Assert.Equal("【訳】あなた 好き 犬", Translated(() => Ui.Call(big, "翻訳ToolStripMenuItem_Click", null, null)));

                var menu = Ui.Get<ContextMenuStrip>(big, "contextMenuStrip1");
                // menu.Items[1] is the menu's text entry; a word typed there takes priority over
                // the caret line.
                menu.Items[1].Text = "water";
                Assert.Equal("【訳】水", Translated(() => Ui.Call(big, "翻訳ToolStripMenuItem_Click", null, null)));
                // Once the typed word is used, the box is cleared, so the next 翻訳 falls back to
                // the caret line.
                Assert.Equal("", menu.Items[1].Text);

                Assert.Equal("【訳】私 好き 猫\n【訳】あなた 好き 犬",
                    Translated(() => Ui.Call(big, "全翻訳ToolStripMenuItem_Click", null, null)).Replace("\r", ""));
            });
        }

        [Fact]
        public void ReplyWindowTranslatesByItselfWhenHonyakuIsChecked()
        {
            WithDeepL((form, url) =>
            {
                form.checkHonyaku.Checked = true;
                try
                {
                    var big = new FormBig(form);
                    big.richTextAllDis.Text = "I eat a big book.You drink water.";
                    Assert.Equal("【訳】私 食べる a 大きい 本.\n【訳】あなた 飲む 水.",
                        Translated(() => big.Show()).Replace("\r", ""));
                }
                finally { form.checkHonyaku.Checked = false; }
            });
        }

        /// <summary>
        /// JapaneseForm sends Japanese the other way. Each line comes back with the [EN] prefix:
        /// first only the caret's line, then all lines.
        /// </summary>
        [Fact]
        public void JapaneseWindowMenusTranslateLineAndAllIntoEnglish()
        {
            WithDeepL((form, url) =>
            {
                // Instance is one shared window, so the text set here replaces whatever an earlier
                // test left in it.
                var ja = JapaneseForm.Instance;
                ja.Show();
                ja.richJapaneseInp.Text = "猫が好き\n私の友達";
                Caret(ja.richJapaneseInp.InnerRichTextBox, "私の友達");
                Assert.Equal("[EN] my friend", Translated(() => Ui.Call(ja, "翻訳ToolStripMenuItem_Click", null, null)));
                Assert.Equal("[EN] cat が like\n[EN] my friend",
                    Translated(() => Ui.Call(ja, "全翻訳ToolStripMenuItem_Click", null, null)).Replace("\r", ""));
            });
        }

        /// <summary>
        /// The dictionary window's body textBox1 behaves like the other windows: the selection
        /// "love school" is translated alone, then every line with 全翻訳.
        /// </summary>
        [Fact]
        public void DictionaryWindowMenusTranslateSelectionAndAll()
        {
            WithDeepL((form, url) =>
            {
                var dic = new FormDictionary("I see a cat\nwe love school", 0, "2024/01/01 1:00:00");
                dic.Show();
                var box = Ui.Get<RichTextBox>(dic, "textBox1");
                Select(box, "love school");
                Assert.Equal("【訳】愛 学校", Translated(() => Ui.Call(dic, "翻訳ToolStripMenuItem_Click", null, null)));
                Assert.Equal("【訳】私 見る a 猫\n【訳】私たち 愛 学校",
                    Translated(() => Ui.Call(dic, "全翻訳ToolStripMenuItem_Click", null, null)).Replace("\r", ""));
            });
        }

        /// <summary>
        /// The inserted answer begins with an empty line followed by two lines, and its remarks
        /// hold two Japanese lines. 日本語へ翻訳 numbers only the two answer lines, adds a blank line,
        /// then numbers the remarks under a second header.
        /// </summary>
        [Fact]
        public void ListRowIsTranslatedWithNumberedAnswerAboveItsRemarks()
        {
            WithDeepL((form, url) =>
            {
                // StartMain emptied chatGPT, so this parameterised insert gives the grid exactly
                // one row, row 0.
                using (var con = new FbConnection(AppGlobals.conString))
                using (var cmd = new FbCommand("INSERT INTO chatGPT (inpData, answer, remarks) VALUES (@d, @a, @r)", con))
                {
                    cmd.Parameters.AddWithValue("@d", "2024/05/01 9:00:00");
                    cmd.Parameters.AddWithValue("@a", "\nI like school\nmy friend is good");
                    cmd.Parameters.AddWithValue("@r", "学校が好き\n友達は良い");
                    con.Open();
                    cmd.ExecuteNonQuery();
                }
                form.btnDsp_Click(null, null);
                // Making the answer cell of row 0 current chooses the row that the menu handler
                // reads.
                form.gcMultiRowKamoku.CurrentCell = form.gcMultiRowKamoku.Rows[0].Cells["textANSWER"];
                Assert.Equal("[回答を翻訳]\n1. 【訳】私 好き 学校\n2. 【訳】私の 友達 です 良い\n\n[オリジナル日本語]\n1. 学校が好き\n2. 友達は良い",
                    Translated(() => Ui.Call(form, "日本語へ翻訳ToolStripMenuItem_Click", null, null)).Replace("\r", ""));
            });
        }

        /// <summary>
        /// Exercises the translation window's own menu. 改行 breaks after 。; 翻訳 copies;
        /// 翻訳ToolStripMenuItem1 and 全翻訳 translate into English in a new window; 英和辞書 looks up the
        /// selection; コピーして閉じる copies and disposes.
        /// </summary>
        [Fact]
        public void TranslationWindowMenusTranslateBreakCopyLookUpAndClose()
        {
            WithDeepL((form, url) =>
            {
                form.txtBody.Text = "school is new。I study";
                Translated(() => Ui.Call(form, "全翻訳ToolStripMenuItem_Click", null, null));
                var fc = AppGlobals.formTranslation;
                // The single line "【訳】学校 です 新しい。私 勉強する" becomes two lines, split after 。.
                Ui.Call(fc, "改行ToolStripMenuItem_Click", null, null);
                Assert.Equal("【訳】学校 です 新しい。\n私 勉強する", fc.richJapaneseInp.Text.Replace("\r", ""));

                Select(fc.richJapaneseInp, "学校");
                Ui.Call(fc, "翻訳ToolStripMenuItem_Click", null, null); // labelled コピー
                Assert.Equal("学校", Clipboard.GetText());

                // Only the selection "学校" is sent back, in a new window; fc stays open and is
                // still used below.
                Assert.Equal("[EN] school", Translated(() => Ui.Call(fc, "翻訳ToolStripMenuItem1_Click", null, null)));
                Assert.Equal("全翻訳", Ui.Get<ContextMenuStrip>(fc, "contextMenuStrip1").Items[1].Text);
                // StartsWith pins only the beginning of the English rendering of fc's whole text,
                // marker included.
                Assert.StartsWith("[EN] 【訳】 school is new 。",
                    Translated(() => Ui.Call(fc, "全翻訳ToolStripMenuItem_Click", null, null)));

                // en is the newest window, the one opened just above; fc is still the earlier one.
                var en = AppGlobals.formTranslation;
                Select(en.richJapaneseInp, "school");
                Ui.Call(en, "英和辞書ToolStripMenuItem_Click", null, null);
                // The lookup writes the matched headword with its pronunciation into textTango of
                // AppGlobals.formDictionary.
                Assert.Equal("school【skúːl】", Ui.Get<TextBox>(AppGlobals.formDictionary, "textTango").Text);

                // "学校" is still selected in fc, so that is what gets copied before fc is disposed.
                Ui.Call(fc, "コピーして閉じるToolStripMenuItem_Click", null, null);
                Assert.Equal("学校", Clipboard.GetText());
                Assert.True(fc.IsDisposed);

                // An empty box copies nothing: コピー does nothing, コピーして閉じる only closes.
                en.richJapaneseInp.Text = "";
                Ui.Call(en, "翻訳ToolStripMenuItem_Click", null, null);
                Ui.Call(en, "コピーして閉じるToolStripMenuItem_Click", null, null);
                // The clipboard still holds the earlier "学校", which shows that neither call copied
                // anything.
                Assert.Equal("学校", Clipboard.GetText());
                Assert.True(en.IsDisposed);
                // No message box appeared for the empty box either.
                Assert.Empty(Ui.Messages);
            });
        }

        /// <summary>
        /// btnYaku translates the example sentence into the form's own richTextYaku, not into a
        /// translation window, so the wait watches that box.
        /// </summary>
        [Fact]
        public void WordInputTranslatesTheExampleSentence()
        {
            WithDeepL((form, url) =>
            {
                AppGlobals.fcWordInput = new FormWordInput("study", "We study English today");
                AppGlobals.fcWordInput.Show();
                Ui.Call(AppGlobals.fcWordInput, "btnYaku_Click", null, null);
                Assert.True(Ui.Pump(() => AppGlobals.fcWordInput.richTextYaku.Text != ""), string.Join("|", Ui.Messages));
                Assert.Equal("【訳】私たち 勉強する 英語 今日", AppGlobals.fcWordInput.richTextYaku.Text);
            });
        }

        /// <summary>
        /// With an empty key, 全翻訳 in the main window and btnYaku in the word window each show the
        /// missing-key message and open the sign-up page. A listener that never accepts proves that
        /// no request is sent.
        /// </summary>
        [Fact]
        public void WithoutKeyTheGuideOpensAndNothingIsSent()
        {
            WithDeepL((form, url) =>
            {
                // Any connection attempt would queue on this listener and make Pending() true.
                var probe = new TcpListener(IPAddress.Loopback, 0);
                probe.Start();
                try
                {
                    // Points the URL at the listener instead of the server, so a request sent
                    // despite the missing key would be caught.
                    SetConfig.URL_Deepl = $"http://127.0.0.1:{((IPEndPoint)probe.LocalEndpoint).Port}/v2/translate";
                    var before = AppGlobals.formTranslation;
                    form.txtBody.Text = "hello";
                    Ui.Call(form, "全翻訳ToolStripMenuItem_Click", null, null);
                    AppGlobals.fcWordInput = new FormWordInput("hello", "hello world");
                    AppGlobals.fcWordInput.Show();
                    Ui.Call(AppGlobals.fcWordInput, "btnYaku_Click", null, null);
                    // Pumps for one second so that any late request or message box would have
                    // happened before the checks.
                    Ui.Wait(1000);
                    // Exactly two messages, one for each attempt.
                    Assert.Equal(2, Ui.Messages.FindAll(m => m.StartsWith("auth_keyが登録されていません")).Count);
                    // The sign-up page goes to the desktop; Mono 6.8's shell-execute never reaches an opener, so there it throws.
                    Assert.True(Ui.Opened().Contains("https://manual.example/deepl-signup/")
                        || Ui.Messages.Exists(m => m.Contains("Win32Exception")), string.Join("|", Ui.Messages));
                    Assert.False(probe.Pending());
                    // No new translation window was opened, and the example box stays empty.
                    Assert.Same(before, AppGlobals.formTranslation);
                    Assert.Equal("", AppGlobals.fcWordInput.richTextYaku.Text);
                }
                finally { probe.Stop(); }
            }, "");
        }

        /// <summary>
        /// The server receives "wrong-key". The refusal shows its message and switches the main
        /// form to tabControl1 index 4 and tabControl2 index 1. A 400 reply is shown as a general
        /// error without switching tabs. The word window reports the refusal as Forbidden.
        /// </summary>
        [Fact]
        public void RefusedKeyOpensTheSettingsTabAndOtherErrorsAreShown()
        {
            WithDeepL((form, url) =>
            {
                var before = AppGlobals.formTranslation;
                form.tabControl1.SelectedIndex = 0;
                form.txtBody.Text = "hello";
                Ui.Call(form, "全翻訳ToolStripMenuItem_Click", null, null);
                // The message box is recorded by Ui's timer once the asynchronous request has
                // failed.
                Assert.True(Ui.Pump(() => Ui.Messages.Count > 0));
                Assert.StartsWith("認証に失敗しました。", Ui.Messages[0]);
                Assert.Equal(4, form.tabControl1.SelectedIndex);
                Assert.Equal(1, form.tabControl2.SelectedIndex);

                SetConfig.auth_key = Key; // right key, empty text: the stand-in answers 400
                form.tabControl1.SelectedIndex = 0;
                form.txtBody.Text = "";
                Ui.Call(form, "全翻訳ToolStripMenuItem_Click", null, null);
                Assert.True(Ui.Pump(() => Ui.Messages.Count > 1));
                Assert.StartsWith("翻訳中にエラーが発生しました: BadRequest", Ui.Messages[1]);
                // The tab stays at 0: only the authentication refusal switches tabs.
                Assert.Equal(0, form.tabControl1.SelectedIndex);
                Assert.Same(before, AppGlobals.formTranslation);

                SetConfig.auth_key = "wrong-key"; // the word window's example translation shows the refusal too
                AppGlobals.fcWordInput = new FormWordInput("study", "We study");
                AppGlobals.fcWordInput.Show();
                Ui.Call(AppGlobals.fcWordInput, "btnYaku_Click", null, null);
                Assert.True(Ui.Pump(() => Ui.Messages.Count > 2));
                // For the same refused key, the word window shows the general error with the
                // status name Forbidden rather than the main window's 認証に失敗しました。 message.
                Assert.StartsWith("翻訳中にエラーが発生しました: Forbidden", Ui.Messages[2]);
                Assert.Equal("", AppGlobals.fcWordInput.richTextYaku.Text);
            }, "wrong-key");
        }
    }
}
