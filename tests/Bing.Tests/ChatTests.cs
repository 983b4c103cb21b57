/*
 * Drives the real FormMain and FormBig inside Ui.Run against a local chat page instead of a live
 * chat site. StartChat writes the chat address into the settings, starts the main window and fills
 * the English and Japanese inputs. The tests then press controls with Click, run page scripts with
 * Js, and wait with Ui.Pump, Navigated or WaitReply. They cover the prompt round trip and its
 * line-count check, failures on a changed page, text escaping, and the reply window's cleaning and
 * menus. They also cover saving rows and the fifty-row limit, navigation buttons, cookie clearing
 * and the script download.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Microsoft.Web.WebView2.Core;
using Microsoft.Web.WebView2.WinForms;
using Newtonsoft.Json;
using Xunit;

namespace Bing.Tests
{
    /// <summary>The chat round trip on the stand-in chat page, and the reply window FormBig.</summary>
    public class ChatTests
    {
        /// <summary>
        /// The test assembly's folder, taken from its CodeBase URI as a local path; the scripts
        /// made by Openable append to opened.txt here.
        /// </summary>
        static readonly string Output = Path.GetDirectoryName(new Uri(typeof(ChatTests).Assembly.CodeBase).LocalPath);
        /// <summary>
        /// A file URL to stubs/chatgpt/index.html in the repository. Its path contains "chatgpt",
        /// which is what makes the main window enable the prompt buttons once the page loads.
        /// </summary>
        static readonly string Stand = "file://" + FindRepo() + "/stubs/chatgpt/index.html";
        /// <summary>
        /// English has two text lines separated by a blank one, and Japanese has two lines, so the
        /// counts agree and no warning appears. The mismatch test cuts Japanese to one line.
        /// </summary>
        const string English = "i has a pen\n\nthank you. see you", Japanese = "私はペンを持っている\nありがとう。またね";

        static string FindRepo()
        {
            // Walks up from Output until a folder holds Bing.sln; if no folder above has it, d
            // becomes null past the root and the loop throws.
            var d = new DirectoryInfo(Output);
            while (!File.Exists(Path.Combine(d.FullName, "Bing.sln"))) d = d.Parent;
            return d.FullName;
        }

        /// <summary>Points the chat URL setting at the stand-in page (as the settings tab and a restart do), starts the main window and waits for the prompt buttons.</summary>
        static FormMain StartChat(string url = null)
        {
            SetConfig.Load("");
            SetConfig.URL_ChatGPT = url ?? Stand;
            SetConfig.Save();
            var form = Ui.StartMain();
            // btnPromp is pressed before any prompt button, here and in the loop below, because
            // Click refuses a control that is hidden or disabled.
            Click(form, "btnPromp");
            form.txtBody.Text = English;
            JapaneseForm.Instance.richJapaneseInp.Text = Japanese;
            // Only Stand is waited for, because another address need not contain "chatgpt" and the
            // buttons might never turn on.
            if (url == null) Assert.True(Ui.Pump(() => Ui.Get<Button>(form, "btnpPromptMake").Enabled), "chat page not loaded");
            return form;
        }

        static WebView2 Web(FormMain form) => Ui.Get<WebView2>(form, "webView2");

        static string Js(FormMain form, string script)
        {
            // ExecuteScriptAsync yields the script's result as JSON, so a string result arrives
            // quoted and is unquoted here. The scripts below therefore end in a string value, for
            // example String(...length).
            var t = Web(form).ExecuteScriptAsync(script);
            Assert.True(Ui.Pump(() => t.IsCompleted));
            return JsonConvert.DeserializeObject<string>(t.Result);
        }

        /// <summary>Runs an action that navigates the browser and waits for the page to finish loading.</summary>
        static void Navigated(FormMain form, Action navigate)
        {
            bool done = false;
            // The handler is attached before navigating so that a fast completion is not missed,
            // and detached afterwards so that handlers do not pile up across calls.
            EventHandler<CoreWebView2NavigationCompletedEventArgs> h = (s, e) => done = true;
            Web(form).NavigationCompleted += h;
            navigate();
            Assert.True(Ui.Pump(() => done), "no navigation");
            Web(form).NavigationCompleted -= h;
        }

        /// <summary>Clicks a button or radio button that the user can see and reach.</summary>
        static void Click(Form form, string name)
        {
            var c = Ui.Get<Control>(form, name);
            Assert.True(c.Visible && c.Enabled, name + " not reachable");
            // Only radio buttons and buttons are pressed; any other control type fails the cast.
            if (c is RadioButton r) r.PerformClick(); else ((Button)c).PerformClick();
        }

        static FormBig WaitReply(int ms = 20000)
        {
            // Waits until a FormBig is open and its txtBodyLineCount label has left "0", meaning
            // the reply has been filled in. On timeout the failure text lists every message box
            // shown so far.
            Assert.True(Ui.Pump(() => Ui.Open<FormBig>() is FormBig b && Ui.Get<Label>(b, "txtBodyLineCount").Text != "0", ms),
                "no reply window: " + string.Join("|", Ui.Messages));
            return Ui.Open<FormBig>();
        }

        /// <summary>Shows the reply window with a text, as GetSuikou does.</summary>
        static FormBig Big(FormMain form, string text)
        {
            // The window gets its text before showing, and the method returns only after Shown has
            // fired. Whatever the window does to the text on showing has therefore happened before
            // the asserts run.
            var big = new FormBig(form);
            big.richTextAllDis.Text = text;
            bool shown = false;
            big.Shown += (s, e) => shown = true;
            big.Show();
            Assert.True(Ui.Pump(() => shown));
            return big;
        }

        static void Menu(FormBig big, string item) =>
            big.richTextAllDis.InnerRichTextBox.ContextMenuStrip.Items.Cast<ToolStripItem>().Single(i => i.Name == item).PerformClick();

        [Fact]
        public void PromptButtonsSendTheirPromptAndShowTheCleanedReply()
        {
            Ui.Run(() =>
            {
                var form = StartChat();
                try
                {
                    // p runs from 1 to 5. The first button is named btnpPromptMake with no number;
                    // the others are btnpPromptMake2 to btnpPromptMake5.
                    for (int p = 1; p <= 5; p++)
                    {
                        if (p > 1) Click(form, "btnPromp");
                        Ui.Get<RichTextBox>(form, "txtPrP" + p).Text = "P" + p + " Japanese: /日本語/";
                        Click(form, p == 1 ? "btnpPromptMake" : "btnpPromptMake" + p);
                        var big = WaitReply();
                        // The page's reply comes back cleaned into three capitalised lines, with
                        // labelGGyousuu showing 2 and txtBodyLineCount showing 3; the main window
                        // has moved to tab 1.
                        Assert.Equal("I has a pen.\nThank you.\nsee you.", big.richTextAllDis.Text, ignoreLineEndingDifferences: true);
                        Assert.Equal("2", Ui.Get<Label>(big, "labelGGyousuu").Text);
                        Assert.Equal("3", Ui.Get<Label>(big, "txtBodyLineCount").Text);
                        Assert.Equal(1, form.tabControl1.SelectedIndex);
                        Assert.Equal(p.ToString(), AppGlobals.postKind);
                        // For p = 1 the sent text is built as follows. It starts with "P1
                        // Japanese: " with /日本語/ replaced by the Japanese lines. Then comes a
                        // dashed separator. Last is the English with the blank line dropped and a
                        // period added to each line, "i has a pen.\nthank you. see you.\n". This
                        // text must be both on the clipboard and the page's last user message.
                        string sent = "P" + p + " Japanese: " + Japanese + "\r\n-----------------------------\r\ni has a pen.\nthank you. see you.\n";
                        Assert.Equal(sent, Clipboard.GetText(), ignoreLineEndingDifferences: true);
                        Assert.Equal(sent, Js(form, "[...document.querySelectorAll('.user')].pop().innerText"), ignoreLineEndingDifferences: true);
                        big.Dispose();
                    }
                    Assert.Empty(Ui.Messages);
                }
                finally { Ui.Close(form); }
            });
        }

        [Fact]
        public void LineCountMismatchWarnsOkStopsCancelGoesOn()
        {
            Ui.Run(() =>
            {
                var form = StartChat();
                try
                {
                    JapaneseForm.Instance.richJapaneseInp.Text = "私はペンを持っている";
                    // The first warning is answered OK, which stops the submit. After a pause no
                    // reply window is open, txtBody is unchanged and the page holds no user
                    // message.
                    Ui.Call(form, "btnpPromptMake_Click", null, null);
                    Assert.Contains("日本語は1行で英文は2行です", Assert.Single(Ui.Messages));
                    Ui.Wait(1500);
                    Assert.Null(Ui.Open<FormBig>());
                    Assert.Equal(English, form.txtBody.Text);
                    Assert.Equal("0", Js(form, "String(document.querySelectorAll('.user').length)"));

                    // Answering Cancel lets the same submit go on. The reply arrives, and a second
                    // warning has been recorded.
                    Ui.Answer = DialogResult.Cancel;
                    Ui.Call(form, "btnpPromptMake_Click", null, null);
                    Assert.Equal("I has a pen.\nThank you.\nsee you.", WaitReply().richTextAllDis.Text, ignoreLineEndingDifferences: true);
                    Assert.Equal(2, Ui.Messages.Count);
                }
                finally { Ui.Close(form); }
            });
        }

        [Fact]
        public void ChangedChatPageStopsTheSubmitAndOpensTheSettings()
        {
            Ui.Run(() =>
            {
                var form = StartChat();
                try
                {
                    // No prompt box (the insert script answers "missing"); no send button (the script fails: null).
                    foreach (string page in new[] { "<p>no chat here</p>", "<textarea id=prompt></textarea>" })
                    {
                        Ui.Messages.Clear();
                        // Both tabs are reset first, so the failure's switch to tab 4 and inner
                        // tab 1 can be seen. The clipboard is preset to show that a failed submit
                        // leaves it alone.
                        form.tabControl1.SelectedIndex = form.tabControl2.SelectedIndex = 0;
                        Navigated(form, () => Web(form).CoreWebView2.Navigate("data:text/html," + page));
                        Clipboard.SetText("before");
                        Ui.Call(form, "btnpPromptMake_Click", null, null);
                        Assert.True(Ui.Pump(() => Ui.Messages.Count > 0));
                        Assert.StartsWith("転記、送信ができませんでした。", Ui.Messages.Single());
                        Assert.Equal(4, form.tabControl1.SelectedIndex);
                        Assert.Equal(1, form.tabControl2.SelectedIndex);
                        Ui.Wait(1500);
                        Assert.Equal("before", Clipboard.GetText());
                        Assert.Null(Ui.Open<FormBig>());
                    }
                }
                finally { Ui.Close(form); }
            });
        }

        [Fact]
        public void SubmitKeepsBacktickBackslashAndInterpolation()
        {
            Ui.Run(() =>
            {
                var form = StartChat();
                try
                {
                    // Each text holds backticks, backslashes or ${...}, all special in JavaScript
                    // strings and template literals. The page must still receive each text
                    // exactly.
                    foreach (string text in new[] { "say `hi` now", @"C:\new\table \` \\", "cost ${price} and $5 {x}" })
                    {
                        // TenkSubmit is called by name, and its Task<bool> must complete with
                        // true.
                        var t = (Task<bool>)Ui.Call(form, "TenkSubmit", text);
                        Assert.True(Ui.Pump(() => t.IsCompleted) && t.Result, text);
                        Assert.Equal(text, Js(form, "[...document.querySelectorAll('.user')].pop().innerText"));
                    }
                    Assert.Empty(Ui.Messages);
                }
                finally { Ui.Close(form); }
            });
        }

        [Fact]
        public void CaptureButtonShowsTheReplyOnThePageOrAnEmptyWindow()
        {
            Ui.Run(() =>
            {
                var form = StartChat();
                try
                {
                    // Before anything is sent, btnBig still opens a reply window, with empty text.
                    Click(form, "btnBig");
                    Assert.True(Ui.Pump(() => Ui.Open<FormBig>() != null, 20000));
                    Assert.Equal("", Ui.Open<FormBig>().richTextAllDis.Text);
                    Ui.Open<FormBig>().Dispose();

                    // After a message whose first line is dashes, a pause, and btnBig, the
                    // captured reply is shown as two cleaned lines without the dashed line.
                    var t = (Task<bool>)Ui.Call(form, "TenkSubmit", "-----\nhello there\ngood bye");
                    Assert.True(Ui.Pump(() => t.IsCompleted) && t.Result);
                    Ui.Wait(2500);
                    Click(form, "btnBig");
                    Assert.Equal("Hello there.\nGood bye.", WaitReply(5000).richTextAllDis.Text, ignoreLineEndingDifferences: true);
                    Assert.Empty(Ui.Messages);
                }
                finally { Ui.Close(form); }
            });
        }

        [Fact]
        public void ReplyWindowCleansTheReply()
        {
            Ui.Run(() =>
            {
                var form = StartChat();
                try
                {
                    // In the first case the surrounding quotes and extra blank lines go. In the
                    // second, the preamble and closing lines are dropped, ** markers are removed
                    // and sentences are split onto lines. The period after a closing quote moves
                    // outside it ("Hi." becomes "Hi".), while Mr. does not end a line.
                    foreach (var (reply, clean) in new[] {
                        ("\"I has a pen.\n\n\nShe go to school.\"", "I has a pen.\nShe go to school."),
                        ("Here is a revised version of your text:\n\n**Mr. Smith** is here.He said \"Hi.\" Ms. Lee came.\n\n" +
                            "I hope this helps! Let me know if you have any other questions.", "Mr. Smith is here.\nHe said \"Hi\".\n Ms. Lee came.") })
                    {
                        var big = Big(form, reply);
                        Assert.Equal(clean, big.richTextAllDis.Text, ignoreLineEndingDifferences: true);
                        // The count label equals the number of cleaned lines, for example 2 in the
                        // first case.
                        Assert.Equal(clean.Split('\n').Length.ToString(), Ui.Get<Label>(big, "txtBodyLineCount").Text);
                    }
                }
                finally { Ui.Close(form); }
            });
        }

        [Fact]
        public void ReplyWindowBreaksLinesRemovesBlankLinesCopiesAndClears()
        {
            Ui.Run(() =>
            {
                var form = StartChat();
                try
                {
                    var big = Big(form, "One. Two? 三。");
                    // 改行 breaks after each ".", "?" and "。", keeping the following space. A second
                    // press adds another newline after each, and 空行削除 removes the blank lines
                    // again.
                    Menu(big, "改行ToolStripMenuItem");
                    Assert.Equal("One.\n Two?\n 三。\n", big.richTextAllDis.Text, ignoreLineEndingDifferences: true);
                    Menu(big, "改行ToolStripMenuItem");
                    Assert.Equal("One.\n\n Two?\n\n 三。\n\n", big.richTextAllDis.Text, ignoreLineEndingDifferences: true);
                    Menu(big, "空行削除ToolStripMenuItem");
                    Assert.Equal("One.\n Two?\n 三。\n", big.richTextAllDis.Text, ignoreLineEndingDifferences: true);

                    // With no selection, copy takes the caret's whole line. Position 6 in "One.\n
                    // Two?" lies in the second line, so " Two?" is copied. With a selection, only
                    // the selected text is copied.
                    big.richTextAllDis.SelectionStart = 6;
                    Menu(big, "コピーToolStripMenuItem");
                    Assert.Equal(" Two?", Clipboard.GetText());
                    big.richTextAllDis.SelectionStart = 0;
                    big.richTextAllDis.SelectionLength = 3;
                    Menu(big, "コピーToolStripMenuItem");
                    Assert.Equal("One", Clipboard.GetText());
                    Menu(big, "全コピーToolStripMenuItem");
                    Assert.Equal("One.\n Two?\n 三。\n", Clipboard.GetText(), ignoreLineEndingDifferences: true);

                    // Clear asks first: Cancel keeps the text and OK empties it. These two prompts
                    // are the two messages counted at the end.
                    Ui.Answer = DialogResult.Cancel;
                    Menu(big, "cLEARToolStripMenuItem");
                    Assert.NotEqual("", big.richTextAllDis.Text);
                    Ui.Answer = DialogResult.OK;
                    Menu(big, "cLEARToolStripMenuItem");
                    Assert.Equal("", big.richTextAllDis.Text);
                    Menu(big, "コピーToolStripMenuItem");     // nothing to copy: the clipboard keeps its text
                    Menu(big, "全コピーToolStripMenuItem");
                    Assert.Equal("One.\n Two?\n 三。\n", Clipboard.GetText(), ignoreLineEndingDifferences: true);
                    Assert.Equal(2, Ui.Messages.Count);
                }
                finally { Ui.Close(form); }
            });
        }

        /// <summary>Mono 6.8's shell-execute never runs xdg-open (Process.Start of a URL or document throws), but it first
        /// runs the target itself if the working folder holds an executable of that name: one per expected URL records it.</summary>
        static void Openable(params string[] urls)
        {
            foreach (string url in urls)
            {
                // The URL itself serves as a relative path under Ui.Dir, so the folders start with
                // "https:", which the test removes in its finally block. Each script appends its
                // URL to opened.txt.
                string f = Path.Combine(Ui.Dir, url);
                Directory.CreateDirectory(Path.GetDirectoryName(f));
                File.WriteAllText(f, "#!/bin/sh\necho \"" + url + "\" >> \"" + Path.Combine(Output, "opened.txt") + "\"\n");
                // Marks the script executable and waits for chmod to finish before anything can
                // run it.
                System.Diagnostics.Process.Start("chmod", "+x \"" + f + "\"").WaitForExit();
            }
        }

        [Fact]
        public void ReplyWindowSearchesGoogleAndMakesTheHtmlPage()
        {
            Ui.Run(() =>
            {
                var form = StartChat();
                string meaning = "https://www.google.com/search?q=" + Uri.EscapeDataString("I ha 意味"), english = "https://www.google.com/search?q=" + Uri.EscapeDataString("pen 英語");
                try
                {
                    Openable(meaning, english);
                    form.txtBody.Text = "i has a pen.";
                    JapaneseForm.Instance.richJapaneseInp.Text = "私はペンを持っている";
                    AppGlobals.postKind = "1";
                    var big = Big(form, "I have a pen.");
                    var menu = big.richTextAllDis.InnerRichTextBox.ContextMenuStrip;
                    Ui.From(menu, big.richTextAllDis.InnerRichTextBox);
                    big.richTextAllDis.SelectionStart = 0;
                    big.richTextAllDis.SelectionLength = 4;
                    Menu(big, "toolStripMenuItem3");
                    // A non-empty item 1 makes the same entry search that word instead, and the
                    // item is emptied afterwards.
                    menu.Items[1].Text = "pen";
                    Menu(big, "toolStripMenuItem3");
                    Assert.Equal("", menu.Items[1].Text);
                    // Both URLs must reach opened.txt, in this order.
                    Assert.True(Ui.Pump(() => Ui.Opened() == meaning + "\n" + english + "\n", 5000), Ui.Opened());

                    Ui.Get<TextBox>(big, "txtTitle").Text = "My <page>";
                    // The old page is deleted, so the read below sees only what this click wrote.
                    File.Delete(Path.Combine(Ui.Dir, "htmlPath", "temp.html.html"));
                    try { Ui.Call(big, "btnMakeHtml_Click", null, null); } // hidden in the designer (it lies over btnResult)
                    catch (System.ComponentModel.Win32Exception) { } // the document's hand-off to the desktop (see Openable)
                    string html = File.ReadAllText(Path.Combine(Ui.Dir, "htmlPath", "temp.html.html"));
                    // The title is HTML-escaped. Question, reply and Japanese are joined with
                    // newlines into one JSON string literal whose HTML-sensitive characters are
                    // escaped.
                    Assert.Contains("My &lt;page&gt;", html);
                    Assert.Contains(JsonConvert.ToString("i has a pen.\nI have a pen.\n私はペンを持っている", '"', StringEscapeHandling.EscapeHtml), html);
                    Assert.Empty(Ui.Messages);
                }
                finally { Ui.Close(form); Directory.Delete(Path.Combine(Ui.Dir, "https:"), true); }
            });
        }

        [Fact]
        public void SavingTheReplyAddsItsRowToTheList()
        {
            Ui.Run(() =>
            {
                var form = StartChat();
                try
                {
                    // postKind "3" ends up in the saved row's texKind column.
                    AppGlobals.postKind = "3";
                    var big = Big(form, "I have a pen.");
                    Ui.Get<TextBox>(big, "txtTitle").Text = "Pens";
                    // Saving shows labelHozon, then the window closes itself, the main window
                    // moves to tab 2 and the list holds the new row. The stored title starts with
                    // an ideographic space.
                    Click(big, "btnResult");
                    Assert.True(big.labelHozon.Visible);
                    Assert.True(Ui.Pump(() => big.IsDisposed, 5000));
                    Assert.Equal(2, form.tabControl1.SelectedIndex);
                    var grid = form.gcMultiRowKamoku;
                    Assert.Equal(1, grid.RowCount);
                    Assert.Equal("　Pens", grid.GetValue(0, "texTITLE"));
                    Assert.Equal("I have a pen.", grid.GetValue(0, "textANSWER"));
                    Assert.Equal(English, grid.GetValue(0, "textQUESTION"));
                    Assert.Equal(Japanese, grid.GetValue(0, "textREMARKS"));
                    Assert.Equal("3", grid.GetValue(0, "texKind"));
                    Assert.Empty(Ui.Messages);
                }
                finally { Ui.Close(form); }
            });
        }

        [Fact]
        public void FreeEditionRefusesToSavePastFiftyRows()
        {
            Ui.Run(() =>
            {
                var form = StartChat();
                try
                {
                    // Fills the table with 50 rows with distinct inpData values in one statement.
                    DB.Commit(AppGlobals.conString, "EXECUTE BLOCK AS DECLARE i INT = 0; BEGIN WHILE (i < 50) DO BEGIN " +
                        "INSERT INTO chatGPT (inpData, title) VALUES ('2000/01/01 0:00:' || :i, 'old'); i = i + 1; END END");
                    // With 50 rows a save still succeeds, making 51. With 51 rows the next save is
                    // refused with a message, the window is still disposed and the count stays at
                    // 51.
                    var big = Big(form, "Row fifty-one.");
                    Click(big, "btnResult");
                    Assert.True(Ui.Pump(() => big.IsDisposed, 5000));
                    Assert.Equal(51, DB.DataDisplaya("select * from chatGPT").Rows.Count);
                    Assert.Empty(Ui.Messages);

                    big = Big(form, "Row fifty-two.");
                    Click(big, "btnResult");
                    Assert.Equal("フリーバージョンはデーターは50個以上は登録できません。", Ui.Messages.Single());
                    Assert.True(big.IsDisposed);
                    Assert.Equal(51, DB.DataDisplaya("select * from chatGPT").Rows.Count);
                }
                finally { Ui.Close(form); }
            });
        }

        [Fact]
        public void ChatAndBrowserButtonsNavigateAndUnreachableHostsDoNotCrash()
        {
            Ui.Run(() =>
            {
                // This address lacks "chatgpt", so StartChat does not wait and button 5 stays
                // disabled.
                var form = StartChat("https://chat.openai.com/");
                try
                {
                    Ui.Wait(1000);
                    Assert.False(Ui.Get<Button>(form, "btnpPromptMake5").Enabled);
                    // Each control must navigate to its address and select tab 1; radioBing leads
                    // to the same address as radioChat.
                    foreach (var (control, url) in new[] { ("btnBrowser", "https://twitter.com/"), ("button2", "https://www.yahoo.co.jp/"),
                        ("radioChat", "https://chat.openai.com/"), ("radioBing", "https://chat.openai.com/") })
                    {
                        Navigated(form, () => Click(form, control));
                        Assert.Equal(url, Web(form).CoreWebView2.Source);
                        Assert.Equal(1, form.tabControl1.SelectedIndex);
                    }
                    Assert.False(Ui.Get<Panel>(form, "panel1").Visible);

                    // btnChatGPT goes to the address typed in textURL_ChatGPT. A second click on
                    // the same page does not reload it, so the prompt value survives.
                    Ui.Get<TextBox>(form, "textURL_ChatGPT").Text = Stand;
                    Navigated(form, () => Click(form, "btnChatGPT"));
                    Assert.Equal(Stand, Web(form).CoreWebView2.Source);
                    Assert.True(Ui.Get<Button>(form, "btnpPromptMake5").Enabled);
                    Js(form, "document.getElementById('prompt').value = 'kept'");
                    Click(form, "btnChatGPT");
                    Ui.Wait(1000);
                    Assert.Equal("kept", Js(form, "document.getElementById('prompt').value"));
                    Assert.Empty(Ui.Messages);
                }
                finally { Ui.Close(form); }
            });
        }

        [Fact]
        public void CookieButtonsClearTheCookies()
        {
            Ui.Run(() =>
            {
                // A local server on a random port from 20000 to 29999 gives an http page on which
                // document.cookie can be set.
                int port = new Random().Next(20000, 30000);
                using (var server = new DeepL.DeepLServer(port, "k"))
                {
                    server.Start();
                    var form = StartChat();
                    try
                    {
                        Navigated(form, () => Web(form).CoreWebView2.Navigate("http://127.0.0.1:" + port + "/"));
                        Assert.Equal("a=1", Js(form, "document.cookie = 'a=1; max-age=3600'; document.cookie"));
                        form.tabControl1.SelectedIndex = 1;
                        // btnDeleteCookies clears cookies without a message, while btnDelHistry
                        // clears them and confirms with exactly one message.
                        Click(form, "btnDeleteCookies");
                        Assert.True(Ui.Pump(() => Js(form, "document.cookie") == ""));
                        Assert.Equal("b=2", Js(form, "document.cookie = 'b=2; max-age=3600'; document.cookie"));
                        Click(form, "btnDelHistry");
                        Assert.True(Ui.Pump(() => Ui.Messages.Count > 0));
                        Assert.Equal("Cookie を削除しました。", Ui.Messages.Single());
                        Assert.Equal("", Js(form, "document.cookie"));
                    }
                    finally { Ui.Close(form); }
                }
            });
        }

        [Fact]
        public void ScriptDownloadFromAnUnreachableHostShowsItsError()
        {
            Ui.Run(() =>
            {
                var form = StartChat();
                try
                {
                    // The download fails here. The error message appears within 60 seconds,
                    // inject.js keeps its earlier content, and the window is neither closed nor
                    // restarted.
                    string inject = Path.Combine(Ui.Dir, "pathData", "inject.js"), before = File.ReadAllText(inject);
                    form.tabControl1.SelectedIndex = 4;
                    form.tabControl2.SelectedIndex = 1;
                    Click(form, "scrDL");
                    Assert.True(Ui.Pump(() => Ui.Messages.Count > 0, 60000));
                    Assert.StartsWith("エラーが発生しました:\n", Ui.Messages.Single());
                    Assert.Equal(before, File.ReadAllText(inject));
                    Assert.False(form.IsDisposed);
                }
                finally { Ui.Close(form); }
            });
        }
    }
}
