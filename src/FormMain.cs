/*
 * Hosts a browser pane and a record grid for composing English text against a Japanese draft.
 * MakePrompt builds a prompt from both text panes and hands it to TenkSubmit, then GetSuikou
 * repeatedly runs the read script from inject.js in the page until the reply stops changing, and
 * shows the reply in a FormBig window. The grid is bound to AppGlobals.displayDataTable; its
 * context-menu actions copy, translate, look up or lay out the selected row, and btnUpdate_Click
 * writes edits back through AppGlobals.adapter. A read-aloud feature plays richTextBox line by
 * line on a background task while a second synthesizer records the same lines for an optional MP3.
 * The pause and stop buttons steer that task through the shared isPaused flag, the cts token and
 * the synthSpeak field.
 */
using FirebirdSql.Data.FirebirdClient;
using GrapeCity.Win.MultiRow;
using Microsoft.Web.WebView2.Core;
using Microsoft.Web.WebView2.WinForms;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Data.Common;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using System.Media;
using System.Data;
using System.Resources;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Threading;
using System.Threading.Tasks;
using System.Xml.Linq;
using static Bing.AppGlobals;
using ClosedXML.Excel;

using NAudio.Lame;
using System.Speech.Synthesis;
using NAudio.Wave;

namespace Bing
{
    public partial class FormMain : Form
    {
        /// <summary>
        /// Filled in FormMain_Load from the value SetConfig.Load returns, which is also stored in
        /// AppGlobals.dbFilePath. It is the folder that holds Body.txt, prompt1.txt, inject.js and
        /// JapaneseInp.txt.
        /// </summary>
        string datapath = "";
        // inject.js: the insert script ({escapedText} is replaced) and the script that reads the reply.
        string scriptTemplate = "";
        /// <summary>
        /// GetSuikou runs this with ExecuteScriptAsync and expects the script to evaluate to a
        /// string. A null or non-string result makes that method fall into its error path.
        /// </summary>
        string scriptSyutoku = "";
        DataTable dtNini = new DataTable();
        string openfileNameTango = "";
        int idougo = 0;
        /// <summary>
        /// A new source is created for each read-aloud run. button4_Click cancels it, and the
        /// background loop checks the token both before and after its pause wait.
        /// </summary>
        CancellationTokenSource cts;
        /// <summary>
        /// Plays to the default audio device. btnPause_Click and button4_Click act on it, and
        /// button4_Click sets it to null, after which both buttons do nothing until the next run.
        /// </summary>
        SpeechSynthesizer synthSpeak;
        /// <summary>
        /// Renders the same lines into a wave stream for the MP3. It is a second instance because a
        /// SpeechSynthesizer sends its output to one target at a time.
        /// </summary>
        SpeechSynthesizer synthRecord;
        string[] textLines;
        /// <summary>
        /// Index into textLines. The worker loop advances it, and the progress-bar update it
        /// marshals to the UI thread reads it.
        /// </summary>
        int currentLine = 0;
        /// <summary>
        /// Written on the UI thread by the pause and stop buttons and polled by the worker task
        /// every 200 ms.
        /// </summary>
        bool isPaused = false;
        Stopwatch stopwatch;
        System.Windows.Forms.Timer elapsedTimer;

        public FormMain()
        {
            InitializeComponent();
        }

        private async void FormMain_Load(object sender, EventArgs e)
        {
            // Registered first so that code elsewhere can reach this form's controls, such as
            // label21, through AppGlobals.formMain.
            AppGlobals.formMain = this;
            datapath = AppGlobals.dbFilePath = SetConfig.Load(Application.StartupPath);
            Directory.CreateDirectory(AppGlobals.htmlPath);
            Directory.CreateDirectory(AppGlobals.mp3Path);
            Directory.CreateDirectory(Application.StartupPath + "\\pic");
            // The database file sits in a pathData folder under the startup directory, not under
            // datapath. The connection string is assigned before the existence check on this file.
            string dbFile = Path.Combine(Application.StartupPath, "pathData", "ZITEN.FBN");
            AppGlobals.conString = AppGlobals.conString2 = Func.GetConnectionString(dbFile);
            if (!File.Exists(dbFile)) DB.CreateDatabase();

            txtBody.Text = File.ReadAllText(datapath + "\\Body.txt");
            txtPrP1.Text = File.ReadAllText(datapath + "\\prompt1.txt");
            textURL_ChatGPT.Text = SetConfig.URL_ChatGPT;
            // Speed choices run from -10 to 10, which is the range of SpeechSynthesizer.Rate. "0"
            // is preselected so the int.Parse calls in Yomu and btnYomiage always have a value to
            // parse.
            for (int i = -10; i <= 10; i++) comboSpeed.Items.Add(i.ToString());
            comboSpeed.SelectedItem = "0";
            comKind.Items.AddRange(new object[] { "", "1", "2", "3", "4", "5" });

            // inject.js: "// version: x", then the insert script after //==INSERT==, the read script after //==READ==.
            string[] inject = File.ReadAllText(datapath + "\\inject.js").Split(new[] { "//==INSERT==", "//==READ==" }, StringSplitOptions.None);
            // inject.js must contain both markers in this order, or indexing inject[1] or
            // inject[2] throws. The text before the first marker keeps only what follows "//
            // version:", so "// version: 3" shows as "3".
            labelSyutokuMoziretuVer.Text = inject[0].Replace("// version:", "").Trim();
            scriptTemplate = inject[1].Trim();
            scriptSyutoku = inject[2].Trim();
            // CoreWebView2 is only usable after this await completes. Handlers that touch
            // webView2.CoreWebView2 rely on the load having reached this point.
            await webView2.EnsureCoreWebView2Async(null);
            webView2.CoreWebView2.Navigate(textURL_ChatGPT.Text);
        }

        private void FormMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Persists the URL the user may have edited, so the next FormMain_Load navigates to
            // it.
            SetConfig.URL_ChatGPT = textURL_ChatGPT.Text;
            SetConfig.Save();
        }

        // プロンプト作成

        private async void MakePrompt(string template)
        {
            // Busy indicator for the wait on the reply. GetSuikou hides it when it opens a FormBig
            // window.
            label21.Visible = true;
            // Counts only non-blank lines in both panes, so blank spacer lines do not cause a
            // mismatch. The English count is also stored in AppGlobals.gyousuu.
            int gyousuu = AppGlobals.gyousuu = txtBody.Lines.Count(line => !string.IsNullOrWhiteSpace(line));
            // The English body pane and the Japanese pane of JapaneseForm are compared line for
            // line.
            int gyousuuNihongo = JapaneseForm.Instance.richJapaneseInp.Lines.Count(line => !string.IsNullOrWhiteSpace(line));
            if (gyousuu!= gyousuuNihongo)
            {
                // Message returns true on OK. OK therefore aborts the prompt, and Cancel continues
                // without line-by-line comparison, as the dialog text says.
                if (zalbenex.Message("日本語と英文の行数が異なります。\r\n" +
                   "日本語は" + gyousuuNihongo.ToString()+ "行で英文は" + gyousuu.ToString() + "行です。\r\n\r\n" +
                   "このまま続けるにはキャンセルを押してください。この場合は英文対比はできません。", MessageIcon.WarningOKCancel))
                {
                    return;
                }
            }
            string nihongo = JapaneseForm.Instance.richJapaneseInp.Text;

            // The AddTen result is written back into txtBody before the prompt is assembled, so
            // the pane shows exactly the English text that is sent.
            txtBody.Text = AppGlobals.AddTen(txtBody.Text,false);

            // "/日本語/" in the template is replaced by the Japanese text. "..." is collapsed before
            // "..", so both become ".".
            string nakammi = template.Replace("/日本語/", nihongo).Replace("...", ".").Replace("..", ".") + "\r\n" +
            $"-----------------------------\r\n" + txtBody.Text;

            // When TenkSubmit reports false, nothing is copied, the tab does not change and no
            // polling starts.
            if (!await TenkSubmit(nakammi)) return;
            Clipboard.SetText(nakammi);

            // Switches to the browser tab and waits one second (1 * 1000 ms) before GetSuikou
            // starts reading the page.
            tabControl1.SelectedIndex = 1;
            zalbenex.Sleep(1 * 1000, true);

            // false runs both the fast and the slow polling phases, for a wait of up to 12 s plus
            // 180 s.
            GetSuikou(false);
        }

        private void btnDeleteCookies_Click(object sender, EventArgs e)
        {
            // Clears every cookie in this WebView2 profile, including the login for the chat page.
            webView2.CoreWebView2.CookieManager.DeleteAllCookies();

        }

        private void radioChat_Click(object sender, EventArgs e)
        {
            string url = "https://chat.openai.com/";
            webView2.CoreWebView2.Navigate(url);
        }

        private void radioBing_Click(object sender, EventArgs e)
        {
            string url = "https://chat.openai.com/";
            webView2.CoreWebView2.Navigate(url);
        }

        // 表示

        private void checkSupplement_Click(object sender, EventArgs e)
        {
            // The checkbox state decides whether the shared JapaneseForm instance is shown or
            // closed.
            if (checkSupplement.Checked)
            {
                JapaneseForm.Instance.Show();
            }
            else
            {
                JapaneseForm.Instance.Close();
            }
        }

        private void データ削除ToolStripMenuItem_Click(object sender, EventArgs e)
        {

            // Returns early on an empty grid, so the confirmation dialog is never shown.
            if (gcMultiRowKamoku.RowCount < 1) return;
            if (zalbenex.Message("このデータを削除してよろしいですか？", MessageIcon.WarningOKCancel))
            {
                GcMultiRow dgv = gcMultiRowKamoku;
                // The selection is copied into an array first, so removing rows does not change
                // the collection being walked.
                Row[] rowsArr = new Row[dgv.SelectedRows.Count];
                dgv.SelectedRows.CopyTo(rowsArr, 0);
                for (int i = 0; i < rowsArr.Length; i++)
                {
                    //newRowは対象外。newRowにはgetRowIndexの機能が使用できないためnewRow以外を対象とする
                    if (rowsArr[i].IsNewRow == false)
                    {
                        dgv.Rows.Remove(rowsArr[i]);
                    }
                }
            }
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // timer1 acts as a one-shot: it hides every copy-notice label and disables itself, so
            // each notice stays visible for one timer interval.
            label23.Visible = label24.Visible = false;
            labelHozon.Visible = false;
            timer1.Enabled = false;
        }

        private void 上書ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // ファイルパス

            File.WriteAllText(datapath + "\\Body.txt", txtBody.Text, new UTF8Encoding(false));
            // Both panes are saved as UTF-8 without a byte-order mark, beside the Body.txt and
            // prompt files that FormMain_Load reads.
            File.WriteAllText(datapath + "\\JapaneseInp.txt", JapaneseForm.Instance.richJapaneseInp.Text, new UTF8Encoding(false));
        }

        private void cLEARToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (zalbenex.Message("このテキストを削除してよろしいですか？", MessageIcon.WarningOKCancel))
            {
                // SourceControl is the control the context menu was opened on. Its name picks the
                // target pane: txtFooter maps to txtPrP4, richTextBody to txtPrP2, txtHeader to
                // txtPrP1, and any other name to txtBody. The translate, dictionary, copy and
                // double-delete handlers use the same mapping.
                var sourceControl = contextMenuStrip2.SourceControl;
                if (sourceControl != null )
                {
                    if (sourceControl.Name == "txtFooter")
                    {
                        txtPrP4.Text = "";
                        return;
                    }
                    else if (sourceControl.Name == "richTextBody")
                    {
                        txtPrP2.Text = "";
                        return;
                    }
                    else if (sourceControl.Name == "txtHeader")
                    {
                        txtPrP1.Text = "";
                        return;
                    }
                    else
                    {
                        // txtBody is reset to 30 empty lines rather than an empty string.
                        txtBody.Lines = Enumerable.Repeat("", 30).ToArray();
                        return;
                    }
                }
                // Reached only when the menu has no source control.
                zalbenex.Message("cLEARToolStripMenuItem_Click", MessageIcon.Stop);

            }
        }

        // Excel保存

        private void btnExcel_Click(object sender, EventArgs e)
        {
            // The combos hold 1-based row numbers. Only the start is shifted to zero-based, so
            // choosing 3 and 5 passes 2 and 5 to PrintExcel.
            int kaisi = zalbenex.ToInt32(combBeing.Text) - 1;
            int owari = zalbenex.ToInt32(combEnd.Text);
            AppGlobals.PrintExcel(gcMultiRowKamoku, checkIsHedder.Checked, kaisi, owari, checkPiriodo.Checked);
        }

        private void btnPromp_Click(object sender, EventArgs e)
        {
            this.Text = "Chatton Writer (Free)";
            btnpPromptMake.Visible = true;
            tabControl1.SelectedIndex = 0;
            panel1.Visible = true;
            panel12.Visible = true;
            if (!JapaneseForm.Instance.Visible)
            {
                JapaneseForm.Instance.Show();
            }
        }

        private void btnChatGPT_Click(object sender, EventArgs e)
        {
            if (JapaneseForm.Instance.Visible) JapaneseForm.Instance.Hide();
            this.Text = "Chatton Writer (Free)";

            // Navigates only when the current address lacks "chatgpt", so an open chat page stays
            // where it is.
            if (!webView2.CoreWebView2.Source.Contains("chatgpt"))
            {
                webView2.CoreWebView2.Navigate(textURL_ChatGPT.Text);
            }

            tabControl1.SelectedIndex = 1;

        }

        // メイン画面

        public void btnDsp_Click(object sender, EventArgs e)
        {
            // Loads every chatGPT row ordered by inpData and binds it to the grid. The same table
            // goes into AppGlobals.displayDataTable, which btnUpdate_Click later writes back.
            // txtFileName gets today's date in yyyyMMdd form.
            try
            {
                if (JapaneseForm.Instance.Visible) JapaneseForm.Instance.Hide();

                DateTime d = DateTime.Now;
                txtFileName.Text = d.ToString("yyyyMMdd"); 

                this.Text = "Chatton Writer (Free)";
                tabControl1.SelectedIndex = 2;
                string sql = "select * from chatGPT  ORDER BY inpData ASC";

                try
                {
                    // A load error is reported here, and the method then carries on with whatever
                    // DataSource the grid already had.
                    gcMultiRowKamoku.DataSource = AppGlobals.displayDataTable = DB.DataDisplaya(sql);
                }
                catch (Exception ex)
                {
                    zalbenex.Message(ex.ToString(), MessageIcon.Stop);

                }

                // Clears the current cell so that no row is active right after the reload.
                gcMultiRowKamoku.CurrentCell = null;
                int count = gcMultiRowKamoku.RowCount;

                combBeing.Items.Clear();
                combEnd.Items.Clear();

                // Both range combos list 1 to the row count. With zero rows they stay empty and
                // their text becomes "0".
                for (int i = 1; i <= count; i++)
                {
                    combBeing.Items.Add(i.ToString());
                    combEnd.Items.Add(i.ToString());
                }
                // Both combos default to the last row, so an unchanged Excel export covers only
                // that row. With 7 rows, btnExcel_Click passes 6 and 7.
                combBeing.Text = combEnd.Text = count.ToString();


                if (gcMultiRowKamoku.RowCount > 0)
                {
                    // Scrolls the grid to the last row. CellPosition is zero-based, hence RowCount
                    // - 1.
                    int rowIndex = gcMultiRowKamoku.RowCount;
                    CellPosition position = new CellPosition(rowIndex - 1, "rowHeaderCell1");
                    gcMultiRowKamoku.FirstDisplayedCellPosition = position;
                }

        
            }
            catch (Exception ex)
            {
                zalbenex.Message(ex.ToString(), MessageIcon.Stop);
            }
        }

        private void buSet_Click(object sender, EventArgs e)
        {
            if (JapaneseForm.Instance.Visible) JapaneseForm.Instance.Hide();
            this.Text = "Chatton Writer (Free)";
            tabControl1.SelectedIndex = 4;
        }

        private void btnHelp_Click(object sender, EventArgs e)
        {

            string kensakuURL = "https://help.example/category/chatton-writer/";

            Process.Start(new ProcessStartInfo
            {
                FileName = kensakuURL,
                UseShellExecute = true
            });
        }

        public void btnUpdate_Click(object sender, EventArgs e)
        {
            // Pending row changes of the bound table go to the adapter's Update. AcceptChanges
            // then marks every row unchanged, so a second click does not send them again.
            if (AppGlobals.adapter != null)
                AppGlobals.adapter.Update(AppGlobals.displayDataTable);

            if (AppGlobals.displayDataTable != null)
                AppGlobals.displayDataTable.AcceptChanges();
        }

        private void btnProductUp_Click(object sender, EventArgs e)
        {
            if (!JapaneseForm.Instance.Visible)
            {
                JapaneseForm.Instance.Show();
            }
            else
            {
                JapaneseForm.Instance.Hide();
            }
        }

        // 全文表示を押した

        private void btnBig_Click(object sender, EventArgs e)
        {
            // true limits GetSuikou to its fast phase of about 12 s.
            GetSuikou(true);
        }

        // ChatGPTの回答一部が取得出来ない場合

        private async void GetSuikou(bool hayaku)
        {
            // The reply counts as finished once two successive reads return the same UTF-8 byte
            // length and the text is not empty. The fast phase makes 30 reads 400 ms apart, and
            // the slow phase up to 60 more reads 3 s apart.
            int maxRetries = 30; // 最大試行回数
            int maxRetriesSlow = 60; // 最大試行回数
            int delayMs = 400; // 各試行の待機時間（ミリ秒）
            int delayMsSlow = 3000; // 各試行の待機時間（ミリ秒）
            // -1 cannot match a real length, so the first read never ends the loop. The value
            // carries over from the fast phase into the slow phase.
            int previousLength = -1;
            try
            {
                for (int i = 0; i < maxRetries; i++)
                {
                    var result = await webView2.ExecuteScriptAsync(scriptSyutoku);
                    // ExecuteScriptAsync returns the script's result JSON-encoded, and
                    // deserializing to string unquotes and unescapes it. A JSON null gives null,
                    // which makes GetBytes throw and leads to the catch block.
                    string value = JsonConvert.DeserializeObject<string>(result);
                    int currentLength = Encoding.UTF8.GetBytes(value).Length;
                    // Shows the attempt number of the fast phase, and textBox2 does the same for
                    // the slow phase.
                    textBox1.Text = i.ToString();
                    // For example, reads of 512, 530 and 530 bytes stop at the third read. An
                    // empty page never ends the loop, because "" is excluded.
                    if (currentLength == previousLength && value != "")
                    {
                        FormBig formBig = new FormBig(this);
                        // ". " becomes ".", dropping the space after each period before display.
                        formBig.richTextAllDis.Text = value.Replace(". ", ".");
                        formBig.Show();
                        AppGlobals.formMain.label21.Visible = false;
                        return;
                    }
                    previousLength = currentLength;
                    await Task.Delay(delayMs);

                }

                if (!hayaku)
                {
                    for (int i = 0; i < maxRetriesSlow; i++)
                    {
                        var result = await webView2.ExecuteScriptAsync(scriptSyutoku);
                        string value = JsonConvert.DeserializeObject<string>(result);
                        int currentLength = Encoding.UTF8.GetBytes(value).Length;
                        textBox2.Text = i.ToString();
                        if (currentLength == previousLength && value != "")
                        {
                            FormBig formBig = new FormBig(this);
                            formBig.richTextAllDis.Text = value.Replace(". ", ".");
                            formBig.Show();
                            AppGlobals.formMain.label21.Visible = false;
                            return;
                        }
                        previousLength = currentLength;
                        await Task.Delay(delayMsSlow);

                    }
                }
                // When no stable reply appears in time, an empty FormBig is opened and the busy
                // label is hidden.
                FormBig formBigErr = new FormBig(this);
                formBigErr.richTextAllDis.Text = "";
                formBigErr.Show();
                AppGlobals.formMain.label21.Visible = false;
                return;

            }
            catch (Exception ex)
            {
    zalbenex.Message("ChatGptの表示は正しいですか？ChatGPTの仕様変更があった" +
                "可能性がありますので\n\n「設定」－「スクリプトDL」ボタンを押下してく" +
                "ださい。押下後は現在のChatGPT取得スクリプトのバージョンが同じか" +
                "異なるかを確認してください。現在のバージョンと異なっている場合は" +
                "バージョンアップが行われています。\n\n現在のバージョンは" + labelSyutokuMoziretuVer.Text + "" +
                "です。\n\n設定場面を開きます。", MessageIcon.Stop);
                // Opens the settings tab and its second inner tab, where the read script can be
                // refreshed.
                tabControl1.SelectedIndex = 4;
                tabControl2.SelectedIndex = 1;

            }

        }

        public void btnBrowser_Click(object sender, EventArgs e)
        {
            if (JapaneseForm.Instance.Visible) JapaneseForm.Instance.Hide();
            this.Text = "Chatton Writer (Free)";
            webView2.CoreWebView2.Navigate("https://twitter.com/");
            tabControl1.SelectedIndex = 1;
            // panel1 stays hidden until btnPromp_Click shows it again.
            panel1.Visible = false;
        }

        private void button3_Click(object sender, EventArgs e)
        {
            if (zalbenex.Message("本文削除します。元に戻せませんが、良いですか。" +
                "良ければOKボタンを押してください。", MessageIcon.WarningOKCancel))
            {
                // Removes every row of the chatGPT table. The grid is not reloaded here, so it
                // keeps showing the old rows until btnDsp_Click runs.
                string sql = "DELETE FROM chatGPT ";
                DB.Commit(AppGlobals.conString, sql);

            }

        }

        private void x英作文転記ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (gcMultiRowKamoku.RowCount < 1) return;
            int rowIndex = ((Section)this.gcMultiRowKamoku.CurrentRow).Index;
            string answer = gcMultiRowKamoku.GetValue(rowIndex, "textANSWER").ToString();
            string remarks = gcMultiRowKamoku.GetValue(rowIndex, "textREMARKS").ToString().Replace("・", "");
            label24.Visible = true;
            timer1.Enabled = true;

        }

        private void x転記ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // X(旧Twitter)へ
            if (gcMultiRowKamoku.RowCount < 1) return;
            int rowIndex = ((Section)this.gcMultiRowKamoku.CurrentRow).Index;
            // The answer is cut by GetByteSubstr with a limit of 280 and then passed to
            // MakeTwitter280 with the configured tag. The clipboard is only set when the result is
            // non-empty.
            string tweet = AppGlobals.GetByteSubstr(gcMultiRowKamoku.GetValue(rowIndex, "textANSWER").ToString(), 280);
            tweet = AppGlobals.MakeTwitter280(tweet, SetConfig.txtTag);
            if (tweet != "")
            {
                Clipboard.SetText(tweet);
                label24.Visible = true;
                timer1.Enabled = true;
            }

        }
        private void helloTalk用ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // The time appended to the copied text is two minutes ahead of now, so a clock
                // reading 10:00 yields "(10時02分)".
                DateTime d = DateTime.Now.AddMinutes(2);
                // トークバックへ

                if (gcMultiRowKamoku.RowCount < 1) return;
                int rowIndex = ((Section)this.gcMultiRowKamoku.CurrentRow).Index;
                string answer = gcMultiRowKamoku.GetValue(rowIndex, "textANSWER").ToString();
                string remarks = gcMultiRowKamoku.GetValue(rowIndex, "textREMARKS").ToString();
                // Answer, a blank line, then the remarks with trailing whitespace removed and the
                // time in brackets.
                string kikaeri = answer + "\r\n\r\n" +
                    remarks.TrimEnd()
                    + "(" + d.ToString("HH時mm分") + ")";
                if (kikaeri != "")
                {
                    Clipboard.SetText(kikaeri);
                    label23.Visible = true;
                    timer1.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                zalbenex.Message(ex.ToString() + "helloTalk用");
            }
        }

        /// <summary>
        /// Returns true only when every character lies in the CJK Unified Ideographs block up to
        /// U+9FCF, the CJK Compatibility Ideographs block or Extension A. "漢字" gives true and "漢a"
        /// gives false. An empty string gives true because the loop never runs, and null gives
        /// false.
        /// </summary>
        private bool IsKanji(string str)
        {
            if (str == null)
                return false;

            foreach (char c in str)
            {
                if (c >= '\u4E00' && c <= '\u9FCF' ||
                    c >= '\uF900' && c <= '\uFAFF' ||
                    c >= '\u3400' && c <= '\u4DBF')
                    continue;

                return false;
            }

            return true;
        }

        private void gcMultiRowKamoku_DoubleClick(object sender, EventArgs e)
        {
            // Routes a double-click through the top-and-bottom menu handler.
            上下表示ToolStripMenuItem_Click(null, null);
        }

        private void comboHeader_TextChanged(object sender, EventArgs e)
        {

        }

        private void 上下表示ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Passes null for both sender and event arguments.
            gcMultiRowKamoku_CellDoubleClick(null, null);
        }

        /// <summary>
        /// Builds a study sheet from the current row. Each step puts a sentence of the prompt, the
        /// matching sentence of the answer and the matching Japanese remark sentence one after
        /// another, and the result goes to Excel when isExcel is true or to a FormShow window
        /// otherwise.
        /// </summary>
        private void Zyouge(bool isExcel)
        {
            try
            {
                if (gcMultiRowKamoku.RowCount < 1) return;
                int rowIndex = ((Section)this.gcMultiRowKamoku.CurrentRow).Index;

                string answer = gcMultiRowKamoku.GetValue(rowIndex, "textANSWER").ToString();
                // The periods of these titles are swapped for spaces so the split on "." below
                // does not cut "Mr. Smith" into two sentences. The question text gets the same
                // treatment.
                answer = answer.Replace("Mr.", "Mr ").Replace("Ms.", "Ms ").Replace("Mrs.", "Mrs ").Replace("Miss.", "Miss ");
                string question = gcMultiRowKamoku.GetValue(rowIndex, "textQUESTION").ToString();
                question = question.Replace("Mr.", "Mr ").Replace("Ms.", "Ms ").Replace("Mrs.", "Mrs ").Replace("Miss.", "Miss ");
                string remarks = gcMultiRowKamoku.GetValue(rowIndex, "textREMARKS").ToString();
                string title = gcMultiRowKamoku.GetValue(rowIndex, "texTITLE").ToString();

                string prompt = "";
                string[] separator = { "//" };
                string[] parts = question.Split(separator, StringSplitOptions.None);
                // The prompt is the text between the first and the second "//" of the question,
                // and only when there are exactly two markers. Otherwise it stays "", which yields
                // a single empty prompt sentence and so at most one output group.
                if (parts.Length == 3)
                {
                    prompt = parts[1].Trim().Replace("\r\n", "");
                }
                prompt = prompt.Replace("\r\n", "");
                string[] orSeparator = { ".", "?" };
                // "?" is consumed by the split, so every sentence is rebuilt below with "." as its
                // ending.
                string[] promptSentences = prompt.Split(orSeparator, StringSplitOptions.None);
                string[] answerSentences = answer.Split(orSeparator, StringSplitOptions.None);


                string[] lineSeparator = { "。" };
                string[] lines = remarks.Split(lineSeparator, StringSplitOptions.None);
                List<string> combinedResults = new List<string>();
                // The shortest of the three lists decides the step count. A prompt with 3
                // sentences splits into 4 parts because of the empty tail after the last period;
                // with 5 answer parts and 4 remark parts that gives 4 steps.
                int length = Math.Min(Math.Min(promptSentences.Length, answerSentences.Length), lines.Length);
                for (int j = 0; j < length; j++)
                {
                    // The first group always gets its own lines and a trailing blank line, even
                    // when its pieces are empty.
                    if (j == 0)
                    {
                        combinedResults.Add("\r\n" + promptSentences[j] + ".\r\n");
                        combinedResults.Add(answerSentences[j] + ".\r\n");
                        combinedResults.Add(lines[j] + "。\r\n\r\n");
                    }
                    else
                    {
                        // Later pieces of 2 characters or fewer are skipped, which drops the empty
                        // tails left after the final period or 。.
                        if (promptSentences[j].Length > 2)
                        {
                            combinedResults.Add(promptSentences[j] + ".");
                        }

                        if (answerSentences[j].Length > 2)
                        {
                            combinedResults.Add(answerSentences[j] + ".");
                        }

                        if (lines[j].Length > 2)
                        {
                            combinedResults.Add(lines[j] + "。\r\n\r\n");
                        }
                    }

                }
                if (isExcel)
                {
                    AppGlobals.PrintExcelStudy(combinedResults, title);
                }
                else
                {
                    FormShow formShow = new FormShow(combinedResults);
                    formShow.Show();
                }
            }
            catch (Exception ex)
            {
                zalbenex.Message(ex.ToString() ?? "");
            }
        }

        private void qA表示ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // プロンプトを付加して表示

            if (gcMultiRowKamoku.RowCount < 1) return;
            int rowIndex = ((Section)this.gcMultiRowKamoku.CurrentRow).Index;

            // Every "//" marker is stripped from both texts before showing the prompt and the
            // answer together.
            string answer = gcMultiRowKamoku.GetValue(rowIndex, "textANSWER")
                .ToString().Replace("//","");
            string question = gcMultiRowKamoku.GetValue(rowIndex, "textQUESTION")
                .ToString().Replace("//", "");
            FormShow formShow = new FormShow("[プロンプト]\r\n" + question + "\r\n\r\n[回答]\r\n" + answer);
            formShow.Show();

        }

        private void textBox1_Click(object sender, EventArgs e)
        {
            // Clears the pane only while it still holds exactly this placeholder sentence.
            if (txtBody.Text == "Please enter the English text that you would like to have corrected here.")
            {
                txtBody.Text = "";
            }
        }

        public static string GetCursorString(RichTextBox textb)
{
    // 文字列全体を取得する
    string allText = textb.Text;
        
    // キャレットの位置を取得する
    int cursorIndex = textb.SelectionStart;
        
    // Counts lines by walking '\n' positions that lie before the caret. For "ab\ncd" with the
    // caret at 4, the first '\n' at 2 moves currentIndex to 3 and line to 2, the next search finds
    // none, and the column becomes 4 - 3 + 1 = 2.
    int line = 1;
    int currentIndex = 0;
    int found;
        
    // キャレットよりも手前の行がなくなるまで繰り返す
    while ((found = allText.IndexOf('\n', currentIndex)) < cursorIndex
           && found > -1)
    {
        currentIndex = found + 1;
        line++;
    }
        
    // キャレットの行での何文字目のカーソルか、計算する
    int charCount = cursorIndex - currentIndex + 1;
        
    // 文字列を抜き出す
    zalbenex.Message(allText.Substring(charCount - 1, 2));

    return "";
}

        private async void HttpPost(RichTextBox textb)
        {
            string text = "";
            // Menu item 1 serves as a one-shot override. When it holds text, that text is
            // translated and the item is cleared afterwards. Otherwise the trimmed selection is
            // used, or the caret's line via GetLineString when nothing is selected.
            if (contextMenuStrip2.Items[1].Text == "")
            {
                if (textb.SelectedText == "")
                {
                    text = AppGlobals.GetLineString(textb);
                }
                else
                {
                    text = textb.SelectedText.Trim();
                }
            }
            else
            {
                text = contextMenuStrip2.Items[1].Text;
            }
            AppGlobals.Translat(text, "", false);
            if (contextMenuStrip2.Items[1].Text != "") contextMenuStrip2.Items[1].Text = "";
        }

        private async void HttpPost(LineNumberedRichTextBox textb)
        {
            // Same flow as the RichTextBox overload, for the line-numbered box.
            string text = "";
            if (contextMenuStrip2.Items[1].Text == "")
            {
                if (textb.SelectedText == "")
                {
                    text = AppGlobals.GetLineString(textb);
                }
                else
                {
                    text = textb.SelectedText.Trim();
                }
            }
            else
            {
                text = contextMenuStrip2.Items[1].Text;
            }
            AppGlobals.Translat(text, "", false);
            if (contextMenuStrip2.Items[1].Text != "") contextMenuStrip2.Items[1].Text = "";
        }

        private void 翻訳ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Stops before any text is chosen when CheckAuth_key returns false.
                if (!AppGlobals.CheckAuth_key())
                {
                    return;
                }

                var sourceControl = contextMenuStrip2.SourceControl;
                if (sourceControl != null)
                {
                    if (sourceControl.Name == "txtFooter")
                    {
                        HttpPost(txtPrP4);
                    }
                    else if (sourceControl.Name == "richTextBody")
                    {
                        HttpPost(txtPrP2);
                    }
                    else if (sourceControl.Name == "txtHeader")
                    {
                        HttpPost(txtPrP1);
                    }
                    else
                    {
                        HttpPost(txtBody);
                    }
                }
                else
                {
                    // Reached only when the menu has no source control.
                    zalbenex.Message("cLEARToolStripMenuItem_Click", MessageIcon.Stop);
                }
            }
            catch (Exception ex)
            {
                zalbenex.Message(ex.ToString(), MessageIcon.Stop);
            }
        }

        private string AddNum(string s)
        {
            // Numbers each line. "a\nb" becomes "1. a\n2. b", and "" becomes "1. ". Only "\n" is
            // split on, so a "\r" stays at the end of each line, and a trailing newline adds a
            // numbered empty line.
            string[] lines = s.Split(new[] { "\n" }, StringSplitOptions.None);
            for (int i = 0; i < lines.Length; i++)
            {
                lines[i] = (i + 1).ToString() + ". " + lines[i];
            }
            return string.Join("\n", lines);
        }

        private void 日本語へ翻訳ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (gcMultiRowKamoku.RowCount < 1) return;

            if (!AppGlobals.CheckAuth_key())
            {
                return;
            }

            int rowIndex = ((Section)this.gcMultiRowKamoku.CurrentRow).Index;

            string answer = gcMultiRowKamoku.GetValue(rowIndex, "textANSWER").ToString();
            string remark = gcMultiRowKamoku.GetValue(rowIndex, "textREMARKS").ToString();

            remark = AddNum(remark);
            // The answer's leading whitespace is trimmed first, so blank lines at its start do not
            // shift its numbering against the remarks.
            answer = AddNum(answer.TrimStart());

            // Both texts carry matching numbers when sent, so translated lines can be paired by
            // number.
            AppGlobals.Translat(answer, remark, true);

        }

        private void 英和辞書ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var sourceControl = contextMenuStrip2.SourceControl;
            // 文字翻訳
            if (contextMenuStrip2.Items[1].Text == "")
            {
                if (sourceControl != null)
                {
                    if (sourceControl.Name == "txtFooter")
                    {
                        AppGlobals.Dic(txtPrP4);
                        return;
                    }
                    else if (sourceControl.Name == "richTextBody")
                    {
                        AppGlobals.Dic(txtPrP2);
                        return;
                    }
                    else if (sourceControl.Name == "txtHeader")
                    {
                        AppGlobals.Dic(txtPrP1);
                        return;
                    }
                    else
                    {
                        AppGlobals.Dic(txtBody);
                        return;
                    }
                }
                zalbenex.Message("cLEARToolStripMenuItem_Click", MessageIcon.Stop);
                return;
            }
            else
            {
                AppGlobals.Dic(contextMenuStrip2.Items[1].Text.Trim());
            }
        }

        private void コピーToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var sourceControl = contextMenuStrip2.SourceControl;

            // Copies from the pane chosen by the same name mapping as the other context-menu
            // handlers.
            if (sourceControl != null)
            {
                if (sourceControl.Name == "txtFooter")
                {
                    AppGlobals.Copy(txtPrP4);
                    return;
                }
                else if (sourceControl.Name == "richTextBody")
                {
                    AppGlobals.Copy(txtPrP2);
                    return;
                }
                else if (sourceControl.Name == "txtHeader")
                {
                    AppGlobals.Copy(txtPrP1);
                    return;
                }
                else
                {
                    AppGlobals.Copy(txtBody);
                    return;
                }
            }
            zalbenex.Message("cLEARToolStripMenuItem_Click", MessageIcon.Stop);
        }

        private void 上下表示エクセルToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Zyouge(true);
        }

        private void 回答変更ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                if (gcMultiRowKamoku.RowCount < 1) return;
                int rowIndex = ((Section)this.gcMultiRowKamoku.CurrentRow).Index;
                string answer = gcMultiRowKamoku.GetValue(rowIndex, "textANSWER").ToString();
                string inpData = gcMultiRowKamoku.GetValue(rowIndex, "textINPDATA").ToString();

                // A new FormDictionary is opened only when none exists or the previous one was
                // disposed. While one is open this click does nothing. The row index and inpData
                // are passed so that form knows which record the answer came from.
                if (AppGlobals.formDictionary == null || AppGlobals.formDictionary.IsDisposed)
                {
                    //フォーム変数の中身が空か、フォームが破棄されていた場合は新規にインスタンスを作成する
                    AppGlobals.formDictionary = new FormDictionary(answer, rowIndex, inpData);
                    AppGlobals.formDictionary.btnWordReg.Enabled = false;
                    AppGlobals.formDictionary.Show();
                }
            }
            catch (Exception ex)
            {
                zalbenex.Message("アイテム選択してますか？" + ex.ToString() + "回答変更");
            }
        }

        private void btnUp_Click(object sender, EventArgs e)
        {
            // The memo file lives in AppGlobals.dbFilePath, the same folder as datapath.
            Process.Start(AppGlobals.dbFilePath + "\\memo.txt");
        }

        private void richTextBody_Click(object sender, EventArgs e)
        {
            // Clears both the body and the txtPrP2 pane when txtPrP2 still shows the placeholder
            // sentence.
            if (txtPrP2.Text == "Please enter the English text that you would like to have corrected here.")
            {
                txtBody.Text = txtPrP2.Text = "";
            }
        }

        private void textBox1_Click_1(object sender, EventArgs e)
        {
        }

        private void textBox1_TextChanged_1(object sender, EventArgs e)
        {
        }

        private void 両削除ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (zalbenex.Message("このテキストを削除してよろしいですか？", MessageIcon.WarningOKCancel))
            {
                // The Japanese pane is reset to 30 blank lines before the branch, so it is cleared
                // whichever pane the menu came from.
                JapaneseForm.Instance.richJapaneseInp.Lines = Enumerable.Repeat("", 30).ToArray();
                var sourceControl = contextMenuStrip2.SourceControl;
                if (sourceControl != null)
                {
                    if (sourceControl.Name == "txtFooter")
                    {
                        txtPrP4.Text = "";
                        return;
                    }
                    else if (sourceControl.Name == "richTextBody")
                    {
                        txtPrP2.Text = "";
                        return;
                    }
                    else if (sourceControl.Name == "txtHeader")
                    {
                        txtPrP1.Text = "";
                        return;
                    }
                    else
                    {
                        txtBody.Lines = Enumerable.Repeat("", 30).ToArray();
                        return;
                    }
                }
                zalbenex.Message("cLEARToolStripMenuItem_Click", MessageIcon.Stop);

            }
        }

        private void timer2_Tick(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Reads aloud what richTextBox holds now (the callers clear it right after), at
        /// comboSpeed's rate; the stop button ends it.
        /// </summary>
        public void Yomu()
        {
            // Each call replaces synthSpeak with a new synthesizer. SelectVoice needs the named
            // voice to be installed.
            synthSpeak = new SpeechSynthesizer();
            synthSpeak.SelectVoice("Microsoft Zira Desktop");
            // comboSpeed holds strings from -10 to 10, matching the Rate range.
            synthSpeak.Rate = int.Parse(comboSpeed.SelectedItem.ToString());
            synthSpeak.SpeakAsync(richTextBox.Text);
        }

        private async void btnYomiage_Click(object sender, EventArgs e)
        {
            // The panel colour marks a run in progress and is reset in the completion callback.
            panel13.BackColor = Color.SkyBlue;

            // 有効/無効切り替え
            btnYomiage.Enabled = false;
            btnPause.Enabled = true;
            btnStop.Enabled = true;

            // A fresh token per run, so a stop from an earlier run does not carry over.
            cts = new CancellationTokenSource();

            // Voice指定を忘れずに
            synthSpeak = new SpeechSynthesizer();
            // Both synthesizers get the same voice and rate, so the recording matches what is
            // heard.
            synthRecord = new SpeechSynthesizer();
            synthSpeak.SelectVoice("Microsoft Zira Desktop");
            synthRecord.SelectVoice("Microsoft Zira Desktop");

            // 速度
            int speed = int.Parse(comboSpeed.SelectedItem.ToString());
            synthSpeak.Rate = speed;
            synthRecord.Rate = speed;

            // 一行ずつ配列に格納
            textLines = richTextBox.Text.Split(new[] { "\r\n", "\n" }, StringSplitOptions.None);
            // Lines are split on CRLF or LF and blank lines are kept; each line is one progress
            // step.
            progressBar1.Maximum = textLines.Length;
            progressBar1.Value = 0;

            // The stopwatch and the 500 ms UI timer run on the UI thread and update the elapsed
            // mm:ss box until the loop ends or stop is pressed.
            stopwatch = Stopwatch.StartNew();
            elapsedTimer = new System.Windows.Forms.Timer { Interval = 500 }; // 0.5秒ごとに更新
            elapsedTimer.Tick += (s, ev) =>
            {
                textPassTime.Text = stopwatch.Elapsed.ToString(@"mm\:ss");
            };
            elapsedTimer.Start();

            // The speaking loop runs on a worker thread, so every control change inside it goes
            // through Invoke.
            await Task.Run(async () =>
            {
                using (MemoryStream memoryStream = new MemoryStream())
                {
                    // Everything synthRecord speaks from now on collects in memoryStream as wave
                    // data.
                    synthRecord.SetOutputToWaveStream(memoryStream);

                    currentLine = 0;
                    while (currentLine < textLines.Length)
                    {
                        if (cts.Token.IsCancellationRequested)
                            break;

                        // While paused, this loop polls every 200 ms. A stop during a pause clears
                        // the pause, and the loop ends here without reading the next line.
                        while (isPaused)
                            await Task.Delay(200); // ポーズ中は待機
                        // The second check catches a stop pressed during the pause wait.
                        if (cts.Token.IsCancellationRequested)
                            break;
                        string line = textLines[currentLine];
                        this.Invoke(new MethodInvoker(() =>
                        {
                            // currentLine + 1 turns the zero-based index into a step count, so the
                            // last line fills the bar.
                            progressBar1.Value = currentLine + 1;
                        }));

                        // A blank line gives a 1-second pause in playback only. Nothing is
                        // recorded for it, so the MP3 has no matching gap.
                        if (string.IsNullOrWhiteSpace(line))
                        {
                            await Task.Delay(1000); // 1秒ポーズ
                            currentLine++;
                            continue;
                        }
                        // The TaskCompletionSource turns the SpeakCompleted event into an
                        // awaitable task. The handler unsubscribes itself, so handlers do not pile
                        // up across lines and each line's completion frees only its own wait.
                        var tcs = new TaskCompletionSource<bool>();
                        EventHandler<SpeakCompletedEventArgs> handler = null;
                        handler = (s, args) =>
                        {
                            synthSpeak.SpeakCompleted -= handler;
                            tcs.TrySetResult(true);
                        };
                        synthSpeak.SpeakCompleted += handler;
                        synthSpeak.SpeakAsync(line);
                        await tcs.Task; // 読み上げ終了まで
                        // Recording runs synchronously after playback ends, so each line takes its
                        // spoken time plus its render time.
                        synthRecord.Speak(line); // MP3保存も同時に
                        currentLine++;
                    }
                    // Detaches the stream from the recorder before it is read back below.
                    synthRecord.SetOutputToNull();

                    // Reached both when the text ends and when the run is cancelled, so a stopped
                    // run still stops the clock here.
                    stopwatch.Stop();
                    elapsedTimer.Stop();

                    // MP3保存
                    string timestamp = DateTime.Now.ToString("yyyy/MM/dd H:mm:ss");
                    // The timestamp pattern has "/" and ":" removed, so the name takes the shape
                    // "yyyyMMdd Hmmss.mp3", space kept. A title, when given, comes first with the
                    // timestamp in brackets.
                    string mp3Path;
                    if (txtTitle.Text == "")
                    {
                        mp3Path = AppGlobals.mp3Path + @"\" + timestamp.Replace("/", "").Replace(":", "") + ".mp3";
                    }
                    else
                    {
                        mp3Path = AppGlobals.mp3Path + @"\" + txtTitle.Text + "(" + timestamp.Replace("/", "").Replace(":", "") + ").mp3";
                    }

                    // Without the recording checkbox the rendered audio is discarded. With it,
                    // even a stopped run saves the lines recorded so far.
                    if (checkRokuon.Checked)
                    {
                        // Rewinds the stream so WaveFileReader reads from the wave header.
                        memoryStream.Position = 0;
                        using (var reader = new WaveFileReader(memoryStream))
                        using (var writer = new LameMP3FileWriter(mp3Path, reader.WaveFormat, LAMEPreset.STANDARD))
                        {
                            await reader.CopyToAsync(writer);
                        }

                        // フォルダを開く
                        System.Diagnostics.Process.Start(AppGlobals.mp3Path);
                    }

                    // 完了後にUIリセット
                    this.Invoke(new MethodInvoker(() =>
                    {
                        // The completion message and UI reset run on the UI thread after both
                        // finished and stopped runs.
                        zalbenex.Message("読み上げが完了しました");
                        textPassTime.Enabled = true;
                        btnYomiage.Enabled = true;
                        btnPause.Text = "一時停止";
                        panel13.BackColor = SystemColors.ButtonFace;
                        progressBar1.Value = 0;
                    }));
                }
            });
        }

        private async Task SaveTextToMp3(string text, string mp3Path, int rate)
        {
            // Creates the target folder first, so the MP3 writer can open the file.
            Directory.CreateDirectory(Path.GetDirectoryName(mp3Path));
            using (var memoryStream = new MemoryStream())
            using (var synth = new SpeechSynthesizer())
            {
                synth.SelectVoice("Microsoft Zira Desktop");
                synth.Rate = rate;
                synth.SetOutputToWaveStream(memoryStream);
                // Renders the whole text at once into memory, then rewinds the stream and encodes
                // it with the standard LAME preset, the same way btnYomiage_Click does.
                synth.Speak(text);

                memoryStream.Position = 0;
                using (var reader = new WaveFileReader(memoryStream))
                using (var writer = new LameMP3FileWriter(mp3Path, reader.WaveFormat, LAMEPreset.STANDARD))
                {
                    await reader.CopyToAsync(writer);
                }
            }
        }

        private void synth_SpeakProgress(object sender, SpeakProgressEventArgs e)
        {
            // Advances the bar by one per progress event, capped at Maximum so it never sets a
            // value out of range.
            if (progressBar1.Maximum > progressBar1.Value)
            {
                progressBar1.Value = progressBar1.Value + 1;
            }
        }

        // 一時停止
        private void btnPause_Click(object sender, EventArgs e)
        {
            // With no speaking synthesizer, before any run or after stop, the button does nothing.
            if (synthSpeak == null) return;
            if (!isPaused)
            {
                // Speech halts at once, while the worker loop only notices isPaused before its
                // next line and then waits in 200 ms steps.
                synthSpeak.Pause();
                isPaused = true;
                btnPause.Text = "再開";
            }
            else
            {
                synthSpeak.Resume();
                isPaused = false;
                btnPause.Text = "一時停止";
            }
        }

        // 停止（タスクキャンセル方式で確実に止める）
        private async void button4_Click(object sender, EventArgs e)
        {
            // Stopping only acts while a speaking synthesizer exists. Cancel is signalled first and
            // a pause is cleared, so the loop exits at its next check. SpeakAsyncCancelAll then
            // ends the current line, which raises SpeakCompleted and frees the awaiting task.
            if (synthSpeak != null)
            {
                cts?.Cancel(); // タスクキャンセル指示
                isPaused = false;
                synthSpeak.SpeakAsyncCancelAll();
                // Waits 200 ms before disposing, giving the cancelled line time to complete.
                await Task.Delay(200); // 少し待ってから
                
                synthSpeak.Dispose();
                // Null makes the pause and stop buttons ignore clicks until the next run creates a
                // synthesizer.
                synthSpeak = null;
                stopwatch?.Stop();
                elapsedTimer?.Stop();
                this.Invoke(new MethodInvoker(() =>
                {
                    // The elapsed-time box shows "停止" in place of the time once the run is
                    // stopped.
                    textPassTime.Text = "停止";
                    btnYomiage.Enabled = true;
                    btnPause.Text = "一時停止";
                }));
            }
        }
    }
}
