/*
 * Shows a generated answer in a rich text box, tidies it when the form is first shown, and offers
 * actions on it: line breaks, copying, clearing, translation, dictionary lookup and web search.
 * Text is picked from the typed entry in the context menu's second item, then the selection, then
 * the current line. Saving writes the title, question, answer and remarks (read from the shared
 * JapaneseForm) to the Firebird chatGPT table. A successful insert starts timer1, which refreshes
 * the main form and closes this one. Other forms are reached through AppGlobals and the FormMain
 * passed to the constructor.
 */
using FirebirdSql.Data.FirebirdClient;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using System.Diagnostics;
using System.Linq;

namespace Bing
{

    public partial class FormBig : Form
    {
        FormMain mainForm;
        /// <summary>
        /// The FormMain is kept so that timer1_Tick can refresh it and ResultReg can read its
        /// question combo.
        /// </summary>
        public FormBig(FormMain f)
        {
            mainForm = f;
            this.InitializeComponent();

        }
        /// <summary>
        /// Returns true when any line has at least two periods, because a Split on '.' then gives
        /// more than two parts. For example, "A. B." splits into three parts and returns true,
        /// while "A." splits into two and returns false. Empty text returns false.
        /// </summary>
        private bool PiriodoUmu(string s)
        {
            StringReader sr = new StringReader(s);
            bool is_piriod = false;

            while (sr.Peek() > -1)
            {
                if (sr.ReadLine().Split('.').Length > 2)
                {
                    is_piriod = true;
                    break;
                }
            }
            sr.Close();
            return is_piriod;
        }
        /// <summary>
        /// Drops zero-length lines and joins the others with CRLF, which leaves a trailing CRLF.
        /// Lines that hold only spaces are kept. For example, "a\r\n\r\nb" becomes "a\r\nb\r\n".
        /// </summary>
        private string DelKaigyo(string s)
        {
            StringReader sr = new StringReader(s);
            string line = "";
            string result = "";

            while (sr.Peek() > -1)
            {
                line = sr.ReadLine();
                if (line.Length > 0)
                {
                    result += line + "\r\n";
                }
            }
            sr.Close();
            return result;
        }
        private void FormBig_Load(object sender, EventArgs e)
        {
            // The font size comes from SetConfig.font, and the face is MS Gothic in bold.
            Font font = new Font(new FontFamily("MS Gothic"), SetConfig.font, FontStyle.Bold);
            richTextAllDis.Font = font;

            // The JapaneseForm singleton is shown if hidden, because both save paths read its
            // richJapaneseInp text as the remarks.
            if (!JapaneseForm.Instance.Visible)
            {
                JapaneseForm.Instance.Show();
                zalbenex.Sleep(1000, true);
            }
        }

        private void FormBig_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        private void btnResult_Click(object sender, EventArgs e)
        {
 
        }
        /// <summary>
        /// timer1 ticks once, 2000 ms after a successful insert. It disables itself, refreshes the
        /// main form, closes formTranslation if it is still open, and then closes this form.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            labelHozon.Visible = false;
            timer1.Enabled = false;
            mainForm.btnDsp_Click(null, null);
            if (AppGlobals.formTranslation != null && !AppGlobals.formTranslation.IsDisposed)
            {
                AppGlobals.formTranslation.Close();
            }
            Close();
        }
        /// <summary>
        /// Inserts a row whose date has no time, with the title from the main form's combo box and
        /// the question and answer from the AppGlobals fields. This differs from btnResult_Click_1,
        /// which uses txtTitle and the text boxes.
        /// </summary>
        private void ResultReg()
        {
            string remarks = JapaneseForm.Instance.richJapaneseInp.Text;
            string ssql = "INSERT INTO   chatGPT (inpData,title,question,answer,remarks) VALUES " +
                "(@inpData,@title,@question,@answer,@remarks)";
            int r = 0;

            using (var con = new FbConnection(AppGlobals.conString))
            using (var cmd = new FbCommand(ssql, con))
            {
                cmd.Parameters.Add("@inpData", FbDbType.VarChar).Value = DateTime.Today.ToString("yyyy/MM/dd", System.Globalization.CultureInfo.InvariantCulture);
                cmd.Parameters.Add("@title", FbDbType.VarChar).Value = mainForm.comboAddQuestion.Text;
                cmd.Parameters.Add("@question", FbDbType.VarChar).Value = AppGlobals.questionText;
                cmd.Parameters.Add("@answer", FbDbType.VarChar).Value = AppGlobals.nakammi;
                cmd.Parameters.Add("@remarks", FbDbType.VarChar).Value = remarks;
                con.Open();
                r = cmd.ExecuteNonQuery();
            }

            // Only a positive row count shows the saved label and starts the one-shot close timer.
            if (r > 0)
            {
                labelHozon.Visible = true;
                timer1.Enabled = true;

            }
        }
        private void richTextAllDis_TextChanged(object sender, EventArgs e)
        {

        }

        private void contextMenuStrip1_Opening(object sender, CancelEventArgs e)
        {

        }


        private void 改行ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Adds a CRLF after every "?", ".", and "。", including those in "Mr." or "3.14". Each
            // click adds breaks again to text that already has them.
            richTextAllDis.Text = richTextAllDis.Text
                      .Replace("?", "?\r\n")
                      .Replace(".", ".\r\n")
                      .Replace("。", "。\r\n");
        }

        private void コピーToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // With no selection, the current line is copied. Clipboard.SetText throws on an empty
            // string, so an empty line is skipped.
            if (richTextAllDis.SelectedText == "")
            {
                if (AppGlobals.GetLineString(richTextAllDis) != "")
                    Clipboard.SetText(AppGlobals.GetLineString(richTextAllDis));
            }
            else
            {
                Clipboard.SetText(richTextAllDis.SelectedText);
            }
        }

        private void cLEARToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The text is cleared only when the user confirms with OK.
            if (zalbenex.Message("このテキストを削除してよろしいですか？", MessageIcon.WarningOKCancel))
            {
                richTextAllDis.Text = "";
            }
        }

        private void FormBig_Shown(object sender, EventArgs e)
        {
            // Turning on timer2 here defers the automatic translation, because the tick cannot run
            // until this handler returns, so the cleaned text below is what gets translated.
            if (AppGlobals.formMain.checkHonyaku.Checked)//翻訳する場合
            {
                timer2.Enabled = true;
            }
            //ピリオドの後に文章がある？
            if (PiriodoUmu(richTextAllDis.Text))
            {
                // Breaks a line after each period except one that follows Mr or Ms. A period
                // before a closing quote swaps places with it, so Hi." becomes Hi". followed by a
                // CRLF, and Mr. Smith stays unchanged.
                richTextAllDis.Text = Regex.Replace(richTextAllDis.Text,
               @"(?<!(Mr|Ms))\.(?!\"")|\.""", m => m.Value == ".\"" ? "\".\r\n" : ".\r\n");
            }

            //いらない文字
            richTextAllDis.Text = richTextAllDis.Text.Replace("I hope this helps! Let me know if you have any other questions.", "")
                .Replace("Here's a revised version of your text:", "")
                .Replace("Thank you for sharing your text with me.", "")
                .Replace("I hope this helps! If you have any other questions or concerns, feel free to ask.", "")
                .Replace("Here is a revised version of your text:", "")
                .Replace("*", "");
            //空行を削除する
            richTextAllDis.Text = DelKaigyo(richTextAllDis.Text).Trim();

            //先頭と最終行に”がある場合に削除する
            if (richTextAllDis.Text.StartsWith("\""))
            {
                // Without Multiline, ^. removes only the first character of the whole text, which
                // is the opening quote.
                richTextAllDis.Text = Regex.Replace(richTextAllDis.Text, @"^.", "");
            }
            if (richTextAllDis.Text.EndsWith("\""))
            {
                // The text was trimmed, so the last character is the quote, and .$ removes just
                // that one.
                richTextAllDis.Text = Regex.Replace(richTextAllDis.Text, @".$", "");
            }

            labelGGyousuu.Text = AppGlobals.gyousuu.ToString();
            // Only lines that are not blank or whitespace are counted.
            txtBodyLineCount.Text = richTextAllDis.Lines.Count(line => !string.IsNullOrWhiteSpace(line)).ToString();
        }

        private void button2_Click(object sender, EventArgs e)
        {
           
        }

 
        private void 翻訳ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!AppGlobals.CheckAuth_key()) return;
            // A typed entry in the menu's second item wins over the selection, and it is cleared
            // after use so that the next call falls back to the selection or line.
            if (contextMenuStrip1.Items[1].Text == "")
            {
                if (richTextAllDis.SelectedText == "")
                {
                    AppGlobals.Translat(AppGlobals.GetLineString(richTextAllDis), "", false);

                }
                else
                {
                    AppGlobals.Translat(richTextAllDis.SelectedText, "", false);
                }
            }
            else
            {
                AppGlobals.Translat(contextMenuStrip1.Items[1].Text , "", false);
                contextMenuStrip1.Items[1].Text = "";
            }
        }

        /// <summary>
        /// One-shot translation of the whole text. If the auth check fails, the timer stays enabled
        /// and the check runs again on the next tick.
        /// </summary>
        private void timer2_Tick(object sender, EventArgs e)
        {
            if (!AppGlobals.CheckAuth_key()) return;
            AppGlobals.Translat(richTextAllDis.Text, "", false);
            timer2.Enabled = false;
        }

        private void 英和辞書ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Follows the same priority as the translate action, without the auth check. The typed
            // entry is trimmed before lookup, and an empty selection passes the box itself to Dic.
            if (contextMenuStrip1.Items[1].Text == "")
            {
                if (richTextAllDis.SelectedText == "")
                {
                    AppGlobals.Dic(richTextAllDis);
                }
                else
                {
                    AppGlobals.Dic(richTextAllDis.SelectedText);
                }

            }
            else
            {
                AppGlobals.Dic(contextMenuStrip1.Items[1].Text.Trim());
                contextMenuStrip1.Items[1].Text = "";
            }
          
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // Reuses the menu handler's line-break logic, which ignores its sender and arguments.
            改行ToolStripMenuItem_Click(null, null);
        }

        private void button2_Click_1(object sender, EventArgs e)
        {
            
        }


        private void FormBig_SizeChanged(object sender, EventArgs e)
        {
       
        }

        private void button2_Click_2(object sender, EventArgs e)
        {
            richTextAllDis.Text = DelKaigyo(richTextAllDis.Text);
        }

        private void 空行削除ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            richTextAllDis.Text = DelKaigyo(richTextAllDis.Text);
        }

        private void button3_Click(object sender, EventArgs e)
        {
        }

      

        private void 全翻訳ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            AppGlobals.Translat(richTextAllDis.Text, "" ,false);
        }

        private void 全コピーToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (richTextAllDis.Text != "")
                Clipboard.SetText(richTextAllDis.Text);
        }
        /// <summary>
        /// Picks the typed menu entry, else the selection, else the current line, and clears the
        /// entry so that it serves only one action.
        /// </summary>
        private string SelectWord(LineNumberedRichTextBox textb)
        {
            string word = "";

            if (contextMenuStrip1.Items[1].Text == "")
            {
                if (textb.SelectedText == "")
                {
                    word = AppGlobals.GetLineString(textb);
                }
                else
                {
                    word = textb.SelectedText;
                }
            }
            else
            {
                word = contextMenuStrip1.Items[1].Text;
            }

            if (contextMenuStrip1.Items[1].Text != "") contextMenuStrip1.Items[1].Text = "";
            return word;
        }
        private void toolStripMenuItem3_Click(object sender, EventArgs e)
        {
            string word = "";
            string url = "";
            // With the box empty, the selection or line is searched with 意味. Otherwise the typed
            // text is searched with 英語. If SourceControl is null, word stays empty and only the
            // suffix is searched.
            if (contextMenuStrip1.Items[1].Text == "")
            {
                if (contextMenuStrip1.SourceControl != null)
                {
                    word = SelectWord(richTextAllDis);
                }
                url = "https://www.google.com/search?q=" + Uri.EscapeDataString(word + " 意味");
            }
            else
            {
                word = contextMenuStrip1.Items[1].Text;
                url = "https://www.google.com/search?q=" + Uri.EscapeDataString(word + " 英語");
            }
            System.Diagnostics.Process.Start(new ProcessStartInfo { FileName = url, UseShellExecute = true });
            if (contextMenuStrip1.Items[1].Text != "") contextMenuStrip1.Items[1].Text = "";
        }

        /// <summary>
        /// Saving stops and the form closes when the table already holds more than 50 rows. At 51
        /// rows nothing is saved, at 50 the insert still runs. If the count query throws, the error
        /// is shown and saving goes on.
        /// </summary>
        private void btnResult_Click_1(object sender, EventArgs e)
        {
            string ssql;
            ssql = "select * from chatGPT  ORDER BY inpData ASC";

            try
            {
                if (DB.DataDisplaya(ssql).Rows.Count > 50)
                {
                    zalbenex.Message("フリーバージョンはデーターは50個以上は登録できません。");
                    Close();
                    return;
                }
            }
            catch (Exception ex)
            {
                zalbenex.Message(ex.ToString(), MessageIcon.Stop);
            }
            string remarks = JapaneseForm.Instance.richJapaneseInp.Text;
            // The invariant culture keeps the slashes and colons fixed whatever the system locale.
            // The hour format H has no padding, so 9 o'clock gives "9:…".
            string datetime = DateTime.Now.ToString("yyyy/MM/dd H:mm:ss", System.Globalization.CultureInfo.InvariantCulture);

            //サムネイル画像の取り出し
            byte[] bytes;
            // The bundled noimage resource is encoded as PNG bytes for the imgBody column.
            using (var ms = new System.IO.MemoryStream())
            {
                Properties.Resources.noimage.Save(ms, System.Drawing.Imaging.ImageFormat.Png); // PNGフォーマットで保存
                bytes = ms.ToArray(); // バイト配列に変換
            }


            ssql = "INSERT INTO chatGPT (postKind,imgBody, inpData, title, question, answer, remarks) VALUES (@is_prohikaku,@imgBody, @inpData, @title, @question, @answer, @remarks)";
            int r = 0;
            // The title is saved with one leading full-width space, also when saved again.
            txtTitle.Text = "　" + txtTitle.Text.TrimStart('　');
            try
            {
                using (var con = new FbConnection(AppGlobals.conString))
                using (var cmd = new FbCommand(ssql, con))
                {
                    cmd.Parameters.Add("@is_prohikaku", FbDbType.VarChar).Value = AppGlobals.postKind;
                    cmd.Parameters.Add("@imgBody", FbDbType.Binary).Value = bytes;
                    cmd.Parameters.Add("@inpData", FbDbType.VarChar).Value = datetime;
                    cmd.Parameters.Add("@title", FbDbType.VarChar).Value = txtTitle.Text;
                    cmd.Parameters.Add("@question", FbDbType.VarChar).Value = AppGlobals.formMain.txtBody.Text;
                    cmd.Parameters.Add("@answer", FbDbType.VarChar).Value = richTextAllDis.Text;
                    cmd.Parameters.Add("@remarks", FbDbType.VarChar).Value = remarks;
                    con.Open();
                    r = cmd.ExecuteNonQuery(); // INSERT文を実行
                }
                    // On success, the saved label appears and timer1 later closes this form.
                    if (r>0)
                {
                    labelHozon.Visible = true;
                    timer1.Enabled = true;

                }
                }
            catch (Exception ex)
            {
                // エラー処理
                MessageBox.Show("エラーが発生しました: " + ex.Message);
            }

           
        }

        private void btnMakeHtml_Click(object sender, EventArgs e)
        {
            // Gathers the remarks, the main form's question body and this form's answer for the
            // HTML output.
            string japanese = JapaneseForm.Instance.richJapaneseInp.Text;
            string question = AppGlobals.formMain.txtBody.Text;
            string answer = richTextAllDis.Text;

            List<string> japaneseLines = japanese.Split(new[] { "\r\n", "\r", "\n" }, StringSplitOptions.None)
                 .Where(line => !string.IsNullOrWhiteSpace(line)).ToList();
            List<string> questionLines = question.Split(new[] { "\r\n", "\r", "\n" }, StringSplitOptions.None)
                .Where(line => !string.IsNullOrWhiteSpace(line)).ToList();
            List<string> answerLines = answer.Split(new[] { "\r\n", "\r", "\n" }, StringSplitOptions.None)
                .Where(line => !string.IsNullOrWhiteSpace(line)).ToList();

            // Passes the full texts, with the title and post kind, plus two empty strings to
            // MakeHtml.
            AppGlobals.MakeHtml(japanese,question,answer,txtTitle.Text,AppGlobals.postKind,"","");
        }

      
    }
}
