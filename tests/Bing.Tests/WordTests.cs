/*
 * Tests dictionary lookups and the word book through the application's own forms, on the shared UI
 * thread that Ui.Run provides. Each test starts the main window with chatGPT and wordtable emptied
 * and calls private handlers by name. It then checks window text, the recorded message boxes, and
 * the wordtable rows read back by Book. File-dialog steps use Choose, which installs a Ui.OnForm
 * callback that fills in and accepts the dialog once it is shown. DeleteNankaku removes the
 * 難覚*.xml files before and after the file tests, so their numbering starts from a known folder.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace Bing.Tests
{
    /// <summary>Dictionary lookups (英和辞書, 単語確認) and the word book (単語登録, the list, the 難覚 files).</summary>
    public class WordTests
    {
        /// <summary>
        /// Reads a field by name, private fields included, through Ui.Get.
        /// </summary>
        static T F<T>(object o, string name) => Ui.Get<T>(o, name);

        static void Pick(RichTextBox box, string text, string word)
        {
            box.Text = text;
            box.Select(text.IndexOf(word), word.Length);
        }

        /// <summary>The dictionary window's word box and body.</summary>
        static string Shown(Form f) => F<TextBox>(f, "textTango").Text + "|" + F<RichTextBox>(f, "textBox1").Text;

        /// <summary>The word input form's word, pronunciation, meaning and example.</summary>
        static string Filled(FormWordInput f) => string.Join("|", new[] { "textTango", "txtHatuon", "txtImi" }
            .Select(n => F<TextBox>(f, n).Text).Concat(new[] { F<RichTextBox>(f, "txtReibun").Text }));

        /// <summary>
        /// Reads every wordtable row in id order and joins word, phonetic, translat, usage and
        /// itemsNo with |. A null column joins as empty text, which is why a row with no usage
        /// reads "…||1".
        /// </summary>
        static string[] Book() => DB.DataDisplaya("select word, phonetic, translat, usage, itemsNo from wordtable order by id", AppGlobals.conString)
            .Rows.Cast<DataRow>().Select(r => string.Join("|", r.ItemArray)).ToArray();

        /// <summary>
        /// Closes the dictionary window and pumps messages so that the next lookup opens a fresh
        /// window.
        /// </summary>
        static void CloseDictionary()
        {
            AppGlobals.formDictionary?.Dispose();
            Application.DoEvents();
        }

        /// <summary>Fills Mono's file dialog form (its owner's file name box) with the names and accepts it.</summary>
        static void Choose(params string[] names) => Ui.OnForm = f =>
        {
            // Mono's file dialog form keeps its FileDialog in a private owner field. Other forms
            // yield null and are skipped, as is the dialog while it is not yet visible, so the
            // callback acts on a later timer tick once the dialog is shown.
            var owner = f.GetType().GetField("owner", BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(f) as FileDialog;
            if (owner == null || !f.Visible) return;
            const BindingFlags all = BindingFlags.NonPublic | BindingFlags.Instance;
            ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", all).GetValue(owner)).Text =
                names.Length == 1 ? names[0] : string.Join(" ", names.Select(n => "\"" + n + "\""));
            // Invoking this private handler accepts the dialog as a click on its open/save button
            // would.
            typeof(FileDialog).GetMethod("OnClickOpenSaveButton", all).Invoke(owner, new object[] { null, EventArgs.Empty });
        };

        /// <summary>
        /// The pathData folder under the program folder, where the 難覚 files are written and read.
        /// </summary>
        static readonly string PathData = Path.Combine(Ui.Dir, "pathData");

        static void DeleteNankaku()
        {
            // Deletes only files matching 難覚*.xml; nothing else in pathData is touched.
            foreach (var f in Directory.GetFiles(PathData, "難覚*.xml")) File.Delete(f);
        }

        /// <summary>
        /// 英和辞書 on the body's selection shows the headword with its pronunciation in textTango and
        /// the meaning in textBox1. Copying an emptied meaning leaves the clipboard alone. A
        /// fragment typed into menu.Items[1] is looked up as a prefix, so "wat" finds water.
        /// </summary>
        [Fact]
        public void DictionaryFromTheMainMenuShowsTheWordAndItsMeaning()
        {
            Ui.Run(() =>
            {
                var form = Ui.StartMain();
                try
                {
                    var menu = F<ContextMenuStrip>(form, "contextMenuStrip2");
                    // The inner box is set as the menu's source, so the handler reads that box's
                    // selection.
                    Ui.From(menu, form.txtBody.InnerRichTextBox);
                    Pick(form.txtBody.InnerRichTextBox, "I ate an apple today.", "apple");
                    Ui.Call(form, "英和辞書ToolStripMenuItem_Click", null, null);
                    Assert.True(AppGlobals.formDictionary.Visible);
                    Assert.Equal("英和辞書", AppGlobals.formDictionary.Text);
                    Assert.Equal("apple【ǽpl】|名 りんご", Shown(AppGlobals.formDictionary));
                    Clipboard.SetText("kept");   // an emptied meaning box copies nothing
                    F<RichTextBox>(AppGlobals.formDictionary, "textBox1").Text = "";
                    Ui.Call(AppGlobals.formDictionary, "コピーToolStripMenuItem_Click", null, null);
                    Assert.Equal("kept", Clipboard.GetText());
                    // Closed so that the next lookup opens a new window instead of reusing this
                    // one.
                    CloseDictionary();
                    // A word typed into the menu's box is looked up instead of the selection.
                    menu.Items[1].Text = "wat";
                    Ui.Call(form, "英和辞書ToolStripMenuItem_Click", null, null);
                    Assert.Equal("water【wɔ́ːtər】|名 水", Shown(AppGlobals.formDictionary));
                }
                finally { Ui.Close(form); }
            });
        }

        /// <summary>
        /// An entry with an apostrophe, doubled in the SQL literal, is found from "o'cl", so the
        /// typed text reaches the prefix query correctly quoted. "zebra" finds nothing, and an
        /// empty box with no selection is refused; both show messages, in that order.
        /// </summary>
        [Fact]
        public void DictionaryLookupIsAQuotedPrefixMatchAndTellsWhenNothingIsFound()
        {
            Ui.Run(() =>
            {
                var form = Ui.StartMain();
                // StartMain empties only chatGPT and wordtable, so this EngTable row is deleted
                // again in the finally block.
                DB.Commit(AppGlobals.conString, "INSERT INTO EngTable (TANGO, YAKU) VALUES ('o''clock【əklɑ́k】', '副 …時')");
                try
                {
                    var menu = F<ContextMenuStrip>(form, "contextMenuStrip2");
                    Ui.From(menu, form.txtBody.InnerRichTextBox);
                    menu.Items[1].Text = "o'cl";
                    Ui.Call(form, "英和辞書ToolStripMenuItem_Click", null, null);
                    Assert.Equal("o'clock【əklɑ́k】|副 …時", Shown(AppGlobals.formDictionary));
                    CloseDictionary();
                    menu.Items[1].Text = "zebra";
                    Ui.Call(form, "英和辞書ToolStripMenuItem_Click", null, null);
                    menu.Items[1].Text = "";
                    form.txtBody.Text = "no selection";
                    Ui.Call(form, "英和辞書ToolStripMenuItem_Click", null, null);
                    Assert.Equal(new[] { "該当なし", "テキストを選択してくだい。" }, Ui.Messages);
                    // The window from the "o'cl" lookup was disposed by CloseDictionary. The
                    // global still refers to it, which shows that neither failed lookup opened a
                    // new dictionary window.
                    Assert.True(AppGlobals.formDictionary.IsDisposed);
                }
                finally
                {
                    // STARTING WITH removes the inserted row by prefix.
                    DB.Commit(AppGlobals.conString, "DELETE FROM EngTable WHERE TANGO STARTING WITH 'o''clock'");
                    Ui.Close(form);
                }
            });
        }

        /// <summary>
        /// FormTranslation (built with false) and FormBig each look up the selection in their own
        /// box.
        /// </summary>
        [Fact]
        public void DictionaryFromTheTranslationAndReplyWindows()
        {
            Ui.Run(() =>
            {
                var form = Ui.StartMain();
                try
                {
                    var tr = new FormTranslation(false);
                    tr.Show();
                    Pick(tr.richJapaneseInp, "I study every morning.", "morning");
                    Ui.Call(tr, "英和辞書ToolStripMenuItem_Click", null, null);
                    // StartsWith pins only the headword, not the rest of the entry.
                    Assert.StartsWith("morning【", Shown(AppGlobals.formDictionary));
                    CloseDictionary();
                    var big = new FormBig(form);
                    big.Show();
                    Pick(big.richTextAllDis.InnerRichTextBox, "He is my friend.", "friend");
                    Ui.Call(big, "英和辞書ToolStripMenuItem_Click", null, null);
                    Assert.Equal("friend【frénd】|名 友達、友人", Shown(AppGlobals.formDictionary));
                }
                finally { Ui.Close(form); }
            });
        }

        /// <summary>
        /// 単語確認 opens AppGlobals.formSuggest. Typing "b" fills the grid with the TANGO entries
        /// beginning with b, in the asserted order. Emptying the box clears the grid.
        /// </summary>
        [Fact]
        public void WordCheckListsTheDictionaryWordsThatStartWithTheTypedText()
        {
            Ui.Run(() =>
            {
                var form = Ui.StartMain();
                try
                {
                    Ui.Call(form, "単語確認ToolStripMenuItem_Click", null, null);
                    var s = AppGlobals.formSuggest;
                    Assert.True(s.Visible);
                    s.txtWord.Text = "b";
                    Assert.Equal(new[] { "beautiful【bjúːtəfl】", "book【búk】" },
                        s.gcMultiRowSuggest.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["TANGO"].Value.ToString()));
                    s.txtWord.Text = "";
                    Assert.Equal(0, s.gcMultiRowSuggest.Rows.Count);
                }
                finally { Ui.Close(form); }
            });
        }

        [Fact]
        public void WordRegistrationFillsFromTheDictionaryAddsToTheBookAndRefusesARepeat()
        {
            Ui.Run(() =>
            {
                var form = Ui.StartMain();
                try
                {
                    var menu = F<ContextMenuStrip>(form, "contextMenuStrip2");
                    Ui.From(menu, form.txtBody.InnerRichTextBox);
                    Pick(form.txtBody.InnerRichTextBox, "Hello.\nI read a book.", "book");
                    Ui.Call(form, "単語登録ToolStripMenuItem_Click", null, null);
                    var input = AppGlobals.fcWordInput;
                    Assert.True(input.Visible);
                    Assert.Equal("book|【búk】|名 本 / 動 予約する|I read a book.", Filled(input));
                    Ui.Call(input, "btnComfirm_Click", null, null); // no repeat: the pronunciation stays
                    input.btnWordReg.PerformClick();
                    Assert.True(input.IsDisposed);
                    // itemsNo is 1 because wordtable was empty.
                    Assert.Equal(new[] { "book|【búk】|名 本 / 動 予約する|I read a book.|1" }, Book());
                    Assert.Equal("book", F<DataGridView>(form, "gcMultiRowWord").Rows[0].Cells["WORD"].Value);
                    Assert.Equal("「book」を単語帳に登録しました。", Ui.Messages.Last());
                    // 既単語確認 refuses the same word again.
                    Ui.Call(form, "単語登録ToolStripMenuItem_Click", null, null);
                    Ui.Call(AppGlobals.fcWordInput, "btnComfirm_Click", null, null);
                    Assert.Equal("既に同一単語が入力されています", Ui.Messages.Last());
                }
                finally { Ui.Close(form); }
            });
        }

        /// <summary>
        /// GetItemsNo gives 1 on an empty table and otherwise the highest itemsNo plus one, so 41
        /// gives 42. Without a selection no input form opens. A word the dictionary lacks fills
        /// only the word and example fields, and registration refuses it.
        /// </summary>
        [Fact]
        public void RegistrationRefusesNoSelectionAndAWordWithoutMeaningAndNumbersAfterTheHighest()
        {
            Ui.Run(() =>
            {
                var form = Ui.StartMain();
                try
                {
                    Assert.Equal(1, DB.GetItemsNo());
                    // A row with only word and itemsNo set, enough to raise the highest number.
                    DB.Commit(AppGlobals.conString, "INSERT INTO wordtable (word, itemsNo) VALUES ('x', 41)");
                    Assert.Equal(42, DB.GetItemsNo());
                    Ui.From(F<ContextMenuStrip>(form, "contextMenuStrip2"), form.txtBody.InnerRichTextBox);
                    form.txtBody.Text = "nothing selected";
                    Ui.Call(form, "単語登録ToolStripMenuItem_Click", null, null);
                    Assert.Null(Application.OpenForms.OfType<FormWordInput>().FirstOrDefault());
                    // A word the dictionary lacks keeps the selection and no meaning, which registration refuses.
                    Pick(form.txtBody.InnerRichTextBox, "Go to Tokyo.", "Tokyo");
                    Ui.Call(form, "単語登録ToolStripMenuItem_Click", null, null);
                    Assert.Equal("Tokyo|||Go to Tokyo.", Filled(AppGlobals.fcWordInput));
                    AppGlobals.fcWordInput.btnWordReg.PerformClick();
                    Assert.Equal(new[] { "テキストを選択してくだい。", "意味が未入力です。" }, Ui.Messages);
                    // Only the 'x' row is in the table; Tokyo was not added.
                    Assert.Single(Book());
                }
                finally { Ui.Close(form); }
            });
        }

        /// <summary>
        /// AppGlobals.Dic looks up "happ" as a prefix and opens the dictionary on happy, and
        /// btnWordReg saves it with an empty usage. Henkou opens the answer text in the same
        /// window, where toolStripMenuItem3 sends the selected word to the input form.
        /// </summary>
        [Fact]
        public void DictionaryWindowRegistersItsWordAndAWordFromItsText()
        {
            Ui.Run(() =>
            {
                var form = Ui.StartMain();
                try
                {
                    // The looked-up word: 【 splits the word from its pronunciation, the body is the meaning.
                    AppGlobals.Dic("happ");
                    Ui.Call(AppGlobals.formDictionary, "btnWordReg_Click", null, null);
                    Assert.True(AppGlobals.formDictionary.IsDisposed);
                    Assert.Equal(new[] { "happy|【hǽpi】|形 幸せな、うれしい||1" }, Book());
                    // In the answer window, a selected word goes to the input form ("word from selection").
                    AppGlobals.Henkou("We learn English.\nIt is fun.", 0, "2024/01/01 9:00:00");
                    var box = F<RichTextBox>(AppGlobals.formDictionary, "textBox1");
                    // Index 3, length 5 selects "learn" in "We learn English.".
                    box.Select(3, 5);
                    Ui.Call(AppGlobals.formDictionary, "toolStripMenuItem3_Click", null, null);
                    // The example is the line holding the selection, the first line here.
                    Assert.Equal("learn|【lə́ːrn】|動 学ぶ、習う|We learn English.", Filled(AppGlobals.fcWordInput));
                    AppGlobals.fcWordInput.Dispose();
                    box.Text = "I am happy.";
                    // Index 5, length 5 selects "happy". That word was registered above, so this
                    // path shows the repeat message without btnComfirm being pressed.
                    box.Select(5, 5);
                    Ui.Call(AppGlobals.formDictionary, "toolStripMenuItem3_Click", null, null);
                    Assert.Equal("既に同一単語が入力されています", Ui.Messages.Last());
                }
                finally { Ui.Close(form); }
            });
        }

        /// <summary>
        /// Impdata inserts apple, and btnADTango_Click loads it into gcMultiRowWord. The edited
        /// meaning is committed and btnUpdate2_Click writes it back, as Book then shows.
        /// </summary>
        [Fact]
        public void WordListEditsAreSaved()
        {
            Ui.Run(() =>
            {
                var form = Ui.StartMain();
                try
                {
                    DB.Impdata("apple", "【ǽpl】", "名 りんご", "", 1, false);
                    Ui.Call(form, "btnADTango_Click", null, null);
                    var grid = F<DataGridView>(form, "gcMultiRowWord");
                    Assert.Equal(1, grid.Rows.Count);
                    grid.Rows[0].Cells["TRANSLAT"].Value = "名 林檎";
                    // Both calls are made so that the pending cell edit is committed into the
                    // bound row before btnUpdate2 saves.
                    grid.EndEdit();
                    grid.BindingContext[grid.DataSource].EndCurrentEdit();
                    Ui.Call(form, "btnUpdate2_Click", null, null);
                    Assert.Equal(new[] { "apple|【ǽpl】|名 林檎||1" }, Book());
                }
                finally { Ui.Close(form); }
            });
        }

        /// <summary>
        /// btnNankakNamaeTukete first creates 難覚1.xml. With 難覚12 and 難覚9 present,
        /// toolStripMenuItem9 writes 難覚13.xml: the next number follows the highest number
        /// numerically, even though "9" sorts after "12" as text.
        /// </summary>
        [Fact]
        public void NumberedSaveTakesTheNumberAfterTheHighestExistingFile()
        {
            Ui.Run(() =>
            {
                var form = Ui.StartMain();
                DeleteNankaku();
                try
                {
                    DB.Impdata("apple", "【ǽpl】", "名 りんご", "", 1, false);
                    Ui.Call(form, "btnADTango_Click", null, null);
                    Ui.Call(form, "btnNankakNamaeTukete_Click", null, null);
                    Assert.Equal("難覚ファイル「難覚1.xml」を作成しました", Ui.Messages.Last());
                    File.WriteAllText(Path.Combine(PathData, "難覚12.xml"), "");
                    File.WriteAllText(Path.Combine(PathData, "難覚9.xml"), "");
                    Ui.Call(form, "toolStripMenuItem9_Click", null, null);
                    Assert.Contains("<WORD>apple</WORD>", File.ReadAllText(Path.Combine(PathData, "難覚13.xml")));
                }
                finally { DeleteNankaku(); Ui.Close(form); }
            });
        }

        /// <summary>
        /// toolStripMenuItem17 saves the word list under a chosen name: A holds apple and B holds
        /// book. button13 loads both into dtNini in that order. btnNankakNamaeTukete then
        /// overwrites A, the first file opened, with the merged list. After btnNniClose,
        /// toolStripMenuItem9 writes the word list to 難覚1.xml.
        /// </summary>
        [Fact]
        public void SaveAsLoadSeveralMergeOverwriteAndClose()
        {
            Ui.Run(() =>
            {
                var form = Ui.StartMain();
                DeleteNankaku();
                string a = Path.Combine(PathData, "難覚A.xml"), b = Path.Combine(PathData, "難覚B.xml");
                try
                {
                    DB.Impdata("apple", "【ǽpl】", "名 りんご", "", 1, false);
                    Ui.Call(form, "btnADTango_Click", null, null);
                    Choose(a);
                    Ui.Call(form, "toolStripMenuItem17_Click", null, null);
                    Assert.Equal("難覚A.xmlを作成しました。", Ui.Messages.Last());
                    // Emptying wordtable leaves book as the only word, so B does not contain
                    // apple.
                    DB.Commit(AppGlobals.conString, "DELETE FROM wordtable");
                    DB.Impdata("book", "【búk】", "名 本", "", 1, false);
                    Ui.Call(form, "btnADTango_Click", null, null);
                    Choose(b);
                    Ui.Call(form, "toolStripMenuItem17_Click", null, null);
                    Assert.DoesNotContain("apple", File.ReadAllText(b));
                    // Both files load into one list.
                    Choose(a, b);
                    Ui.Call(form, "button13_Click", null, null);
                    // dtNini is the form's private table behind the loaded 難覚 list.
                    var nini = F<DataTable>(form, "dtNini");
                    Assert.Equal(new[] { "apple", "book" }, nini.Rows.Cast<DataRow>().Select(r => r["WORD"].ToString()));
                    // The numbered save now overwrites the first file opened with the merged list.
                    Ui.Call(form, "btnNankakNamaeTukete_Click", null, null);
                    Assert.Equal("難覚ファイル「" + a + "」を上書きしました。", Ui.Messages.Last());
                    Assert.Contains("<WORD>book</WORD>", File.ReadAllText(a));
                    Ui.Call(form, "btnNniClose_Click", null, null);
                    // Closing the list empties dtNini.
                    Assert.Equal(0, nini.Rows.Count);
                    // Closed, the numbered save writes the word list to a new file beside the one last opened.
                    Ui.Call(form, "toolStripMenuItem9_Click", null, null);
                    // The word list holds only book, so the new numbered file does not contain
                    // apple.
                    Assert.DoesNotContain("apple", File.ReadAllText(Path.Combine(PathData, "難覚1.xml")));
                }
                finally { DeleteNankaku(); Ui.Close(form); }
            });
        }
    }
}
