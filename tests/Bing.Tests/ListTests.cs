/*
 * Drives the main window's data list through its event handlers against a Firebird database, then
 * checks the grid, the database, the clipboard, and the Excel and HTML files written under Ui.Dir.
 * Every window test goes through Run, which starts the window, inserts three rows with Add out of
 * date order, removes an earlier tmp.xlsx, shows the list, runs the test and closes the window.
 * Checks read back through Db, Count and Column, which open their own connections, so the form's
 * saving adapter keeps only the form's own changes. Only the last fact calls the static text
 * helpers directly, with no window.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ClosedXML.Excel;
using FirebirdSql.Data.FirebirdClient;
using GrapeCity.Win.MultiRow;
using Xunit;

namespace Bing.Tests
{
    /// <summary>The data list (tab 2): show, search, edit, delete, exports, views and row actions.</summary>
    public class ListTests
    {
        /// <summary>
        /// Dates are kept as text in this slash and H:mm:ss form; Run inserts them as D2, D1, D3,
        /// so a list in D1, D2, D3 order proves that showing sorts by date.
        /// </summary>
        const string D1 = "2024/01/01 8:00:00", D2 = "2024/01/02 9:05:00", D3 = "2024/01/03 10:30:00";
        /// <summary>
        /// PenJa is the Japanese counterpart of Pen; several exports expect the two split into
        /// matching sentence pairs.
        /// </summary>
        const string Pen = "I have a pen. He goes home.", PenJa = "私はペンを持っています。彼は家に帰ります。";

        /// <summary>Puts a row into chatGPT as FormBig's save would (id from the sequence); missing values are NULL.</summary>
        static void Add(params string[] v)
        {
            using (var con = new FbConnection(AppGlobals.conString))
            using (var cmd = new FbCommand("INSERT INTO chatGPT (inpData, answer, remarks, japanese, postKind, question, title, IMGFAILENAME)"
                + " VALUES (@0, @1, @2, @3, @4, @5, @6, @7)", con))
            {
                // All eight parameters are always bound: a missing or null value becomes DBNull,
                // so Add(D1, "x") leaves the other six columns NULL.
                for (int i = 0; i < 8; i++) cmd.Parameters.Add("@" + i, i < v.Length && v[i] != null ? v[i] : (object)DBNull.Value);
                con.Open();
                cmd.ExecuteNonQuery();
            }
        }

        /// <summary>Reads the database without touching AppGlobals.adapter (which btnUpdate saves through).</summary>
        static List<object> Db(string sql)
        {
            using (var con = new FbConnection(AppGlobals.conString))
            using (var cmd = new FbCommand(sql, con))
            {
                con.Open();
                var list = new List<object>();
                // Only the first column of each row is collected, so callers select a single
                // column.
                using (var r = cmd.ExecuteReader()) while (r.Read()) list.Add(r[0]);
                return list;
            }
        }

        /// <summary>
        /// The argument is everything after FROM, so a caller can append a filter, as in
        /// Count("chatGPT WHERE imgBody IS NOT NULL").
        /// </summary>
        static int Count(string from) => Convert.ToInt32(Db("SELECT COUNT(*) FROM " + from)[0]);

        /// <summary>
        /// Single throws unless exactly one row matches, so inpData must identify a row; Run's
        /// three dates are distinct.
        /// </summary>
        static object Column(string column, string inpData) => Db($"SELECT {column} FROM chatGPT WHERE inpData = '{inpData}'").Single();

        /// <summary>The document went to the desktop, or the hand-off was refused: Mono 6.8 finds xdg-open but never
        /// runs it, so Process.Start of a document or folder throws here.</summary>
        static void Handed(string name, bool refused) =>
            Assert.True(refused || Ui.Pump(() => Ui.Opened().Contains(name), 5000), name + ": " + string.Join("|", Ui.Messages));

        /// <summary>
        /// Expected text when the desktop hand-off fails; List.Remove returns whether it was
        /// present, and that result is passed to Handed as the refusal flag.
        /// </summary>
        const string Refused = "PrintGyousyabetu\n\nAccess denied";

        static GcMultiRow Grid(FormMain form) => form.gcMultiRowKamoku;

        /// <summary>
        /// Values come back in grid order; each cell value must be non-null, since ToString is
        /// called on it (a DBNull value gives "").
        /// </summary>
        static string[] Shown(FormMain form, string cell = "textANSWER") =>
            Grid(form).Rows.Cast<DataGridViewRow>().Select(r => r.Cells[cell].Value.ToString()).ToArray();

        /// <summary>
        /// Making a cell current makes its row the one the row actions work on; after a fresh show
        /// no row is current.
        /// </summary>
        static void Select(FormMain form, int row) => Grid(form).CurrentCell = Grid(form).Rows[row].Cells[0];

        /// <summary>
        /// Handlers are invoked by name with a null sender and null event arguments.
        /// </summary>
        static void Menu(FormMain form, string handler) => Ui.Call(form, handler, null, null);

        static T Get<T>(FormMain form, string name) => Ui.Get<T>(form, name);
        static XLWorkbook Sheet(string file)
        {
            // Exports are read from the print folder under Ui.Dir, and a missing file fails with
            // Ui.Messages in the assertion text.
            string path = Path.Combine(Ui.Dir, "print", file);
            Assert.True(File.Exists(path), file + " not written: " + string.Join("|", Ui.Messages));
            return new XLWorkbook(path);
        }

        /// <summary>Starts the main window with three rows (stored out of date order) shown in the list.</summary>
        static void Run(Action<FormMain> test) => Ui.Run(() =>
        {
            // Rows are added after the window starts, so the btnDsp_Click below is what loads them
            // into the grid; finally closes the window even when an assertion fails.
            var form = Ui.StartMain();
            try
            {
                Add(D2, Pen, PenJa, "ペン", "2", "Fix //I has a pen. He go home.// please", "Pen　Day", "pen.webp");
                Add(D1, "First answer.", "一番目。", null, "1", "q1", "One");
                Add(D3, "Third answer.", "三番目。", "三", "4", "q3", "Three");
                // Removing tmp.xlsx first means Sheet's existence check proves the current test
                // wrote the file.
                File.Delete(Path.Combine(Ui.Dir, "print", "tmp.xlsx"));
                form.btnDsp_Click(null, null);
                test(form);
            }
            finally { Ui.Close(form); }
        });

        [Fact]
        public void ShowListsRowsByDateWithRangeCombosAndTheNewestInView() => Run(form =>
        {
            // Adds 28 rows dated 13 to 40 days after D1's day, newest first; with Run's three rows
            // there are 31, so after sorting "answer 13" is index 3 and "answer 40" index 30.
            for (int i = 40; i > 12; i--) Add(new DateTime(2024, 1, 1).AddDays(i).ToString("yyyy/MM/dd 9:00:00"), "answer " + i);
            // Starting from tab 0 lets the next assertion show that displaying the list switches
            // to tab 2.
            form.tabControl1.SelectedIndex = 0;
            form.btnDsp_Click(null, null);
            Assert.Equal(2, form.tabControl1.SelectedIndex);
            Assert.Equal(new[] { "First answer.", Pen, "Third answer.", "answer 13" }, Shown(form).Take(4));
            Assert.Equal("answer 40", Shown(form)[30]);
            Assert.Null(Grid(form).CurrentRow);
            foreach (var combo in new[] { "combBeing", "combEnd" })
            {
                // With 31 rows, both range combos offer 1 through 31 and default to the last, 31.
                Assert.Equal(Enumerable.Range(1, 31).Select(i => i.ToString()), Get<ComboBox>(form, combo).Items.Cast<string>());
                Assert.Equal("31", Get<ComboBox>(form, combo).Text);
            }
            int first = Grid(form).FirstDisplayedScrollingRowIndex;   // the newest row is in view, the oldest not
            // InRange with the row index 30 first checks that the last row lies inside the
            // displayed span from first to first plus the displayed count minus one.
            Assert.InRange(30, first, first + Grid(form).DisplayedRowCount(true) - 1);
            Assert.True(first > 0);
            // The export file name box defaults to today's date as yyyyMMdd.
            Assert.Equal(DateTime.Now.ToString("yyyyMMdd"), Get<TextBox>(form, "txtFileName").Text);
            Assert.Empty(Ui.Messages);
        });

        [Fact]
        public void SearchLooksInTheAnswerTheRemarksOrTheJapaneseColumn() => Run(form =>
        {
            // Each search sets the word and the column's radio button, then runs the search
            // handler with null arguments.
            void Search(string word, string radio) { Get<TextBox>(form, "txtSerch").Text = word; Get<RadioButton>(form, radio).Checked = true; Menu(form, "btnSercg_Click"); }
            // "ペン" occurs only in the remarks and Japanese columns, not in any answer, so an
            // answer search lists nothing.
            Search("ペン", "radioKaitou");
            Assert.Empty(Shown(form));
            Search("ペン", "radioNihongo");             // remarks
            Assert.Equal(new[] { Pen }, Shown(form));
            Search("三", "radioBikou");                 // japanese
            Assert.Equal(new[] { "Third answer." }, Shown(form));
            // A word with an apostrophe finds nothing, and Ui.Messages must still be empty at the
            // end of the test.
            Search("it's", "radioKaitou");
            Assert.Empty(Shown(form));
            // An empty word lists every row whose column is filled.
            Search("", "radioKaitou");
            // All three rows have an answer, so the empty word lists them all.
            Assert.Equal(3, Grid(form).RowCount);
            Search("", "radioBikou");
            // D1's row was added with a NULL Japanese value, so only the other two rows remain.
            Assert.Equal(new[] { Pen, "Third answer." }, Shown(form));
            Assert.Empty(Ui.Messages);
        });

        [Fact]
        public void KindFilterAndKindColours() => Run(form =>
        {
            var kind = Get<ComboBox>(form, "comKind");
            // Choosing a kind keeps only rows whose postKind matches; D3's row is the only one
            // with kind 4.
            kind.SelectedItem = "4";
            Assert.Equal(new[] { "Third answer." }, Shown(form));
            // The empty item lifts the kind filter and all three rows return.
            kind.SelectedItem = "";
            Assert.Equal(3, Grid(form).RowCount);

            // The grid raises the program's CellFormatting handler when it formats a kind cell.
            var format = typeof(DataGridViewCell).GetMethod("GetFormattedValue", BindingFlags.NonPublic | BindingFlags.Instance);
            // Calls the non-public GetFormattedValue with the cell style passed by reference in
            // args[2], so after the call args[2] holds the style the formatting handler left and
            // its BackColor is the colour chosen.
            Color Colour(string value)
            {
                var cell = Grid(form).Rows[0].Cells["texKind"];
                var args = new object[] { value, 0, cell.InheritedStyle, null, null, DataGridViewDataErrorContexts.Formatting };
                format.Invoke(cell, args);
                return ((DataGridViewCellStyle)args[2]).BackColor;
            }
            // Kinds 1 to 4 map in turn to light blue, pink, violet and light green.
            Assert.Equal(new[] { Color.LightBlue, Color.Pink, Color.Violet, Color.LightGreen }, new[] { "1", "2", "3", "4" }.Select(Colour));
            // Any other kind, here 5, keeps the cell's inherited back colour.
            Assert.Equal(Grid(form).Rows[0].Cells["texKind"].InheritedStyle.BackColor, Colour("5"));
        });

        [Fact]
        public void EditedCellsAreSaved() => Run(form =>
        {
            // Index 1 is D2's row because the list is sorted by date; Column reads it back by D2
            // below.
            Select(form, 1);
            Grid(form).Rows[1].Cells["textANSWER"].Value = "Edited answer.";
            Grid(form).Rows[1].Cells["texKind"].Value = "3";
            // Moving the current cell to another row ends the edit of row 1 before the save.
            Select(form, 0);
            AppGlobals.Dic("book");                  // a dictionary look-up and the word book in between
            AppGlobals.formDictionary.Dispose();
            form.btnADTango_Click(null, null);
            // Until this save the edits live only in the grid; Column then confirms both reached
            // the database.
            Menu(form, "btnUpdate_Click");
            Assert.Equal("Edited answer.", Column("answer", D2));
            Assert.Equal("3", Column("postKind", D2));
            Assert.Empty(Ui.Messages);
        });

        [Fact]
        public void SelectedRowsAreDeletedAfterTheWarningAndSaved() => Run(form =>
        {
            // Rows 0 and 2 are D1's and D3's, which leaves only D2's Pen row.
            Grid(form).Rows[0].Selected = Grid(form).Rows[2].Selected = true;
            // With Cancel as the answer to the warning, nothing is removed from the grid.
            Ui.Answer = DialogResult.Cancel;
            Menu(form, "データ削除ToolStripMenuItem_Click");
            Assert.Equal(3, Grid(form).RowCount);
            Ui.Answer = DialogResult.OK;
            Menu(form, "データ削除ToolStripMenuItem_Click");
            Assert.Equal(new[] { Pen }, Shown(form));
            // Deleting from the grid does not touch the database; all three rows stay until
            // btnUpdate_Click saves.
            Assert.Equal(3, Count("chatGPT"));
            Menu(form, "btnUpdate_Click");
            Assert.Equal(new object[] { D2 }, Db("SELECT inpData FROM chatGPT"));
            // Two delete attempts give two messages, one for each warning shown.
            Assert.Equal(2, Ui.Messages.Count);
        });

        [Fact]
        public void DeleteAllAsksFirst() => Run(form =>
        {
            // The delete-all handler asks first; on Cancel the table keeps its three rows, and on
            // OK every row goes.
            Ui.Answer = DialogResult.Cancel;
            Menu(form, "button3_Click");
            Assert.Equal(3, Count("chatGPT"));
            Ui.Answer = DialogResult.OK;
            Menu(form, "button3_Click");
            Assert.Equal(0, Count("chatGPT"));
            Assert.StartsWith("本文削除します。", Ui.Messages[0]);
            Assert.Equal(1, DB.GetId()); // the next id of an empty table
        });

        [Fact]
        public void AddColumnAddsPostKindToAnOldDatabaseAndReportsTheFailureOnANewOne() => Run(form =>
        {
            // The test database already has postKind, so the add reports a failure naming POSTKIND
            // and then the text "-9999個成功".
            Menu(form, "btnAdcollum_Click");
            Assert.Contains("POSTKIND", Ui.Messages[0]);
            Assert.Equal("-9999個成功", Ui.Messages[1]);
            // Dropping the column turns the database into the old layout, on which the handler's
            // single message is "-1個成功".
            DB.Commit(AppGlobals.conString, "ALTER TABLE chatGPT DROP postKind");
            Ui.Messages.Clear();
            Menu(form, "btnAdcollum_Click");
            Assert.Equal(new[] { "-1個成功" }, Ui.Messages);
            form.btnDsp_Click(null, null);
            // After the column is added again, the existing rows have no kind and their kind cells
            // show as empty text.
            Assert.Equal(new[] { "", "", "" }, Shown(form, "texKind"));
        });

        [Fact]
        public void ExcelExportWritesTheChosenRows() => Run(form =>
        {
            Get<ComboBox>(form, "combBeing").Text = "2";     // 1-based start, end included
            Get<ComboBox>(form, "combEnd").Text = "3";
            Menu(form, "btnExcel_Click");
            // Rows 2 and 3 of the date-sorted list are written to sheet rows 4 and 5, and sheet
            // row 6 stays empty.
            using (var book = Sheet("tmp.xlsx"))
            {
                var ws = book.Worksheet(1);
                // Columns 2 to 6 hold the list position, the title, the question text between its
                // // markers, the answer and the Japanese.
                Assert.Equal(new[] { "2", "Pen　Day", "I has a pen. He go home.", Pen, PenJa }, Enumerable.Range(2, 5).Select(c => ws.Cell(4, c).GetString().Trim()));
                Assert.Equal(new[] { "3", "Third answer." }, new[] { 2, 5 }.Select(c => ws.Cell(5, c).GetString().Trim()));
                Assert.Equal("", ws.Cell(6, 2).GetString());
            }
            // The refusal message is removed if present, and its presence counts as a refused
            // hand-off.
            Handed("tmp.xlsx", Ui.Messages.Remove(Refused));
            Assert.Empty(Ui.Messages);
        });

        [Fact]
        public void StatisticsListRowsWithJapaneseByHourAndWeekday() => Run(form =>
        {
            Get<ComboBox>(form, "combBeing").Text = "1";
            Menu(form, "btnToukei_Click");
            // Ids are read in date order, so ids[1] belongs to D2's row, the one written to sheet
            // row 4.
            var ids = Db("SELECT id FROM chatGPT ORDER BY inpData");
            using (var book = Sheet("tmp.xlsx"))
            {
                var ws = book.Worksheet(1);
                Assert.Equal("番号　1～3", ws.Cell(1, 2).GetString());
                // Row 4 holds the position, the date text, its hour, the weekday abbreviation in
                // the current culture, the id and the Japanese.
                Assert.Equal(new[] { "2", D2, "9", new DateTime(2024, 1, 2).ToString("ddd"), ids[1].ToString(), "ペン" },
                    Enumerable.Range(2, 6).Select(c => ws.Cell(4, c).GetString()));
                // Columns 2, 4 and 7 of row 5 hold D3's position, hour and Japanese.
                Assert.Equal(new[] { "3", "10", "三" }, new[] { 2, 4, 7 }.Select(c => ws.Cell(5, c).GetString()));
                Assert.Equal("", ws.Cell(6, 2).GetString());   // row 1 has no Japanese
            }
            Handed("tmp.xlsx", Ui.Messages.Remove(Refused));
            Assert.Empty(Ui.Messages);
        });

        [Fact]
        public void ARangePastTheLastRowEndsInTheExportsOwnMessage() => Run(form =>
        {
            Get<ComboBox>(form, "combBeing").Text = "2";
            // With only three rows, an end of 5 runs past the list; each export reports the index
            // error as its own message and no tmp.xlsx is written.
            Get<ComboBox>(form, "combEnd").Text = "5";
            Menu(form, "btnExcel_Click");
            Menu(form, "btnToukei_Click");
            Assert.Equal(2, Ui.Messages.Count);
            Assert.All(Ui.Messages, m => Assert.StartsWith("PrintGyousyabetu\n\nIndex was out of range", m));
            Assert.False(File.Exists(Path.Combine(Ui.Dir, "print", "tmp.xlsx")));
        });

        [Fact]
        public void StudySheetPairsPromptAnswerAndJapaneseSentences() => Run(form =>
        {
            // Deleting tmpStudy.xlsx first makes Sheet's existence check meaningful for this test.
            File.Delete(Path.Combine(Ui.Dir, "print", "tmpStudy.xlsx"));
            Select(form, 1);
            Menu(form, "上下表示エクセルToolStripMenuItem_Click");
            using (var book = Sheet("tmpStudy.xlsx"))
            {
                var ws = book.Worksheet(1);
                Assert.Equal("Pen　Day", ws.Cell(2, 3).GetString());
                // Each sentence pair takes three sheet rows, and only its first row is numbered in
                // column 2.
                Assert.Equal(new[] { "1", "", "", "2", "", "" }, Enumerable.Range(5, 6).Select(r => ws.Cell(r, 2).GetString()));
                // Column 3 repeats prompt sentence, answer sentence and Japanese sentence, with
                // the texts split at their full stops.
                Assert.Equal(new[] { "I has a pen.", "I have a pen.", "私はペンを持っています。", "He go home.", "He goes home.", "彼は家に帰ります。" },
                    Enumerable.Range(5, 6).Select(r => ws.Cell(r, 3).GetString().Trim()));
            }
            Handed("tmpStudy.xlsx", Ui.Messages.Remove(Refused));
        });

        [Fact]
        public void DoubleClickMakesTheRowsHtmlPage() => Run(form =>
        {
            // The page is named from the row's inpData as yyyyMMdd, a space and Hmmss, so 9:05:00
            // gives 90500.
            string page = Path.Combine(Ui.Dir, "htmlPath", "20240102 90500.html");
            File.Delete(page);
            Select(form, 1);
            bool refused = false;
            try { Menu(form, "gcMultiRowKamoku_DoubleClick"); }
            catch (Win32Exception) { refused = true; }     // MakeHtml leaves a failed hand-off to its caller
            string html = System.Net.WebUtility.HtmlDecode(File.ReadAllText(page));
            // The heading shows the title with its full-width space removed, followed by the date
            // in full-width brackets.
            Assert.Contains("PenDay（2024/01/02 ）</h3>", html);
            // The page embeds the prompt body, the answer and the Japanese in one script string,
            // joined by escaped \n.
            Assert.Contains("\"I has a pen. He go home.\\n" + Pen + "\\n" + PenJa + "\";", html);
            Handed("20240102 90500.html", refused);
        });

        [Fact]
        public void QuestionAndAnswerViewAndPairingView() => Run(form =>
        {
            Select(form, 1);
            Menu(form, "qA表示ToolStripMenuItem_Click");
            // The view shows the question with its // markers stripped under [プロンプト] and the
            // answer under [回答].
            Assert.Equal("[プロンプト]\nFix I has a pen. He go home. please\n\n[回答]\n" + Pen, Ui.Open<FormShow>().richShow.Text.Replace("\r\n", "\n"));
            // Zyouge is invoked directly with false, and the same FormShow is expected to show the
            // sentence pairs.
            Ui.Call(form, "Zyouge", false);
            Assert.Equal("\nI has a pen.\nI have a pen.\n私はペンを持っています。\n\n He go home. He goes home.彼は家に帰ります。\n\n",
                Ui.Open<FormShow>().richShow.Text.Replace("\r\n", "\n"));
        });

        [Fact]
        public void AnswerChangeSavesTheEditedAnswerAndRefreshesTheList() => Run(form =>
        {
            // Index 2 is D3's row, whose answer the edit window shows and then saves.
            Select(form, 2);
            Menu(form, "回答変更ToolStripMenuItem_Click");
            var dict = Ui.Open<FormDictionary>();
            Assert.True(dict != null, string.Join("|", Ui.Messages));
            Assert.Equal("回答変更", dict.Text);
            var box = Ui.Get<RichTextBox>(dict, "textBox1");
            Assert.Equal("Third answer.", box.Text);
            box.Text = "It's the third answer.";
            // Saving closes the edit window, writes the answer for D3 and shows the list again
            // with the new text.
            Ui.Call(dict, "button1_Click", null, null);
            Assert.True(dict.IsDisposed);
            Assert.Equal("It's the third answer.", Column("answer", D3));
            Assert.Equal("It's the third answer.", Shown(form)[2]);
        });

        [Fact]
        public void PromptChangeSavesTheQuestion() => Run(form =>
        {
            // Index 0 is D1's row, whose question was added as q1.
            Select(form, 0);
            Menu(form, "プロンプト変更ToolStripMenuItem_Click");
            var change = Ui.Open<FormProHenkou>();
            Assert.Equal("q1", change.richPrompt.Text);
            change.richPrompt.Text = "new prompt";
            change.btnHenkou.PerformClick();
            Assert.True(change.IsDisposed);
            Assert.Equal("new prompt", Column("question", D1));
            Assert.Equal("new prompt", Shown(form, "textQUESTION")[0]);
        });

        /// <summary>
        /// Builds drop arguments carrying a single path in the file-drop format, as a drag from a
        /// file manager would.
        /// </summary>
        static DragEventArgs Drop(string file) =>
            new DragEventArgs(new DataObject(DataFormats.FileDrop, new[] { file }), 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy);

        /// <summary>
        /// A 3 by 2 image with one red pixel at (1, 1) lets the restored copy be checked by that
        /// pixel.
        /// </summary>
        static string Png()
        {
            string png = Path.Combine(Path.GetTempPath(), "list-drop.png");
            using (var bmp = new Bitmap(3, 2)) { bmp.SetPixel(1, 1, Color.Red); bmp.Save(png, System.Drawing.Imaging.ImageFormat.Png); }
            return png;
        }

        [Fact]
        public void DroppedImageIsStoredAndRestoredIntoPic() => Run(form =>
        {
            string png = Png();
            Select(form, 2);
            Ui.Call(form, "FormMain_DragDrop", form, Drop(png));
            // The dropped file's bytes are stored unchanged in imgBody of the selected row, D3.
            Assert.Equal(File.ReadAllBytes(png), (byte[])Column("imgBody", D3));
            Assert.Equal(File.ReadAllBytes(png), (byte[])DB.SelectData(D3).Rows[0]["imgBody"]);
            Assert.Equal(1, Count("chatGPT WHERE imgBody IS NOT NULL"));
            Assert.Null(Grid(form).CurrentRow);                  // the list was shown again

            // Emptying the pic folder first means the restore must leave exactly one file there.
            foreach (var f in Directory.GetFiles(Path.Combine(Ui.Dir, "pic"))) File.Delete(f);
            Select(form, 2);
            Menu(form, "画像復元ToolStripMenuItem_Click");
            var saved = Directory.GetFiles(Path.Combine(Ui.Dir, "pic"));
            Assert.True(saved.Length == 1, string.Join("|", Ui.Messages));
            // The restored file's name is eight digits, a space, six digits and .png.
            Assert.Matches(@"/\d{8} \d{6}\.png$", saved[0]);
            using (var img = new Bitmap(saved[0])) Assert.Equal(Color.Red.ToArgb(), img.GetPixel(1, 1).ToArgb());
            // Exactly one Win32Exception message counts as a refused hand-off of the folder, and
            // it is removed before the emptiness check.
            Handed("pic", Ui.Messages.RemoveAll(m => m.StartsWith("System.ComponentModel.Win32Exception")) == 1);
            Assert.Empty(Ui.Messages);
        });

        [Fact]
        public void RowActionsRefuseWithoutAFileNameAPictureFileOrASelectedRow() => Run(form =>
        {
            Select(form, 0);
            // A .gif file is turned down with a message naming the allowed jpg and png types.
            Ui.Call(form, "FormMain_DragDrop", form, Drop("/tmp/a.gif"));
            Get<TextBox>(form, "txtFileName").Text = "abcd";
            Select(form, 0);
            // With "abcd" in the file name box, the drop asks for a file name instead of storing
            // the image.
            Ui.Call(form, "FormMain_DragDrop", form, Drop(Png()));
            Assert.Equal(new[] { ".gifファイルは使えません。使えるファイルはjpgかpngファイルです。", "ファイル名を入力して" }, Ui.Messages);
            Ui.Messages.Clear();
            // Showing the list again leaves no current row for the next two actions.
            form.btnDsp_Click(null, null);                      // no row selected
            Ui.Call(form, "FormMain_DragDrop", form, Drop(Png()));
            Menu(form, "回答変更ToolStripMenuItem_Click");
            // The drop and the answer change each add a message; the change's message asks whether
            // an item is selected, and no edit window opens.
            Assert.Equal(2, Ui.Messages.Count);
            Assert.StartsWith("アイテム選択してますか？", Ui.Messages[1]);
            Assert.Null(Ui.Open<FormDictionary>());
            Assert.Equal(0, Count("chatGPT WHERE imgBody IS NOT NULL"));
        });

        [Fact]
        public void CopyMenusPutThePostingTextsOnTheClipboardAndTheLinkOnesMoveTheRowsDate() => Run(form =>
        {
            // The tag is appended after a blank line to the post copy checked next.
            SetConfig.txtTag = "#tag";
            var copies = new Dictionary<string, string>
            {
                ["x転記ToolStripMenuItem_Click"] = Pen + "\r\n\r\n#tag",
                ["toolStripMenuItem15_Click"] = "https://blog.example/contents/img/pen.webp",
                ["toolStripMenuItem16_Click"] = Pen + "\r\n\r\n" + PenJa + "\r\n\r\n↓この題材でクリック英訳⇔和訳、読み上げをします。↓\r\n[blogcard url=\"https://blog.example/pen/?lang=en\"]",
                ["hPアドレスToolStripMenuItem_Click"] = "https://blog.example/pen/",
                ["日付ToolStripMenuItem_Click"] = "pen",
            };
            Select(form, 1);
            foreach (var copy in copies)
            {
                // Clearing the clipboard first makes a handler that copies nothing fail the
                // comparison.
                Clipboard.Clear();
                Menu(form, copy.Key);
                Assert.Equal(copy.Value, Clipboard.GetText());
            }
            Menu(form, "helloTalk用ToolStripMenuItem_Click");
            // The helloTalk copy ends with the current time as two-digit hours and minutes, so it
            // is matched by pattern.
            Assert.Matches(@"^" + Pen.Replace(".", @"\.") + @"\r\n\r\n" + PenJa + @"\(\d\d時\d\d分\)$", Clipboard.GetText());
            // None of these copies changes a row's date.
            Assert.Equal(new object[] { D1, D2, D3 }, Db("SELECT inpData FROM chatGPT ORDER BY inpData"));

            // These copy the oldest row, which then becomes the newest (two minutes ahead).
            string here = "\r\n\r\n↓Japanese translation and text-to-speech here↓\r\n";
            var moves = new[]
            {
                ("sHPアドレスToolStripMenuItem_Click", "First answer." + here + "https://blog.example//"),
                ("sLinkToolStripMenuItem_Click", Pen + here + "[blogcard url=\"https://blog.example/pen/\"]"),
                ("toolStripMenuItem21_Click", "三番目。\r\n\r\n↓英訳、読み上げはこちら↓\r\nhttps://blog.example/contents/.html?lang=en"),
            };
            foreach (var (menu, text) in moves)
            {
                // textBoxCell2 holds the row id; row 0 is the oldest row before each move.
                string id = Shown(form, "textBoxCell2")[0];
                Select(form, 0);
                DateTime before = DateTime.Now;
                Menu(form, menu);
                Assert.Equal(text, Clipboard.GetText());
                string date = Db("SELECT inpData FROM chatGPT WHERE id = " + id)[0].ToString();
                // The stored date is parsed with the same H:mm:ss format and must lie within a
                // second of two minutes after the menu call.
                Assert.InRange(DateTime.ParseExact(date, "yyyy/MM/dd H:mm:ss", null), before.AddMinutes(2).AddSeconds(-1), DateTime.Now.AddMinutes(2));
                form.btnDsp_Click(null, null);
                // After the first move the moved row sorts last, at index 2 of the three.
                if (menu == moves[0].Item1) Assert.Equal(id, Shown(form, "textBoxCell2")[2]);
            }
            // Shown again, no row is chosen: the link copies do nothing.
            Clipboard.SetText("kept");
            foreach (string menu in new[] { "toolStripMenuItem15_Click", "hPアドレスToolStripMenuItem_Click", "sHPアドレスToolStripMenuItem_Click",
                "sLinkToolStripMenuItem_Click", "日付ToolStripMenuItem_Click", "toolStripMenuItem21_Click", "toolStripMenuItem22_Click" })
                Menu(form, menu);
            Assert.Equal("kept", Clipboard.GetText());
            Assert.Empty(Ui.Messages);
        });

        [Fact]
        public void BodyTagAndShiftJisRules()
        {
            // GetBody returns the text between the first two // markers wrapped in CRLF; with true
            // it keeps all the text without the markers.
            Assert.Equal("\r\nb\r\n", AppGlobals.GetBody("a//b//c", false));
            Assert.Equal("\r\nabc\r\n", AppGlobals.GetBody("a//b//c", true));
            // Text without markers gives an empty body, just the two line breaks.
            Assert.Equal("\r\n\r\n", AppGlobals.GetBody("abc", false));
            // Tags are stripped and a br becomes a line break; the cases expect a blank line for
            // lowercase br with true, and a single break for uppercase BR with false.
            Assert.Equal("\r\nHi.\r\n\r\nYes.\r\n\r\n", AppGlobals.ExcludeTag("<b>Hi.</b><br>Yes.", true));
            Assert.Equal("\r\nHi.\r\nYes.\r\n", AppGlobals.ExcludeTag("<b>Hi.</b><BR>Yes.", false));
            // Each p paragraph starts with a blank line and ends with a single break.
            Assert.Equal("\r\n\r\nWhy?\r\n\r\nSo.\r\n", AppGlobals.ExcludeTag("<p>Why?</p><p>So.</p>"));
            // Shift_JIS lengths: a full-width character counts 2, and a cut never splits one.
            Assert.Equal(new[] { "あ", "あ", "aあ", "aあい" },
                new[] { ("あい", 2), ("あい", 3), ("aあい", 4), ("aあい", 5) }.Select(x => AppGlobals.GetByteSubstr(x.Item1, x.Item2)));
            // Numbered markers such as "1." and "2." are removed, leaving their spaces, and the
            // tag follows a blank line.
            Assert.Equal(" I like it.  Yes.\r\n\r\n#tag", AppGlobals.MakeTwitter280("1. I like it. 2. Yes.", "#tag"));
            // Text with no full stop gives an empty result, tag included.
            Assert.Equal("", AppGlobals.MakeTwitter280("no end", "#tag"));
            string longText = string.Concat(Enumerable.Repeat("あいうえお。", 30));   // 360 Shift_JIS bytes
            // Each "あいうえお。" is 12 Shift_JIS bytes, so the kept 22 make 264, or 272 with the 8-byte
            // break and tag suffix, while a 23rd would reach 284.
            Assert.Equal(string.Concat(Enumerable.Repeat("あいうえお。", 22)) + "\r\n\r\n#tag", AppGlobals.MakeTwitter280(longText, "#tag"));
        }
    }
}
