/*
 * Collects a word, its pronunciation, its meaning, an example sentence and the example's
 * translation, and saves them as a user word entry. The two-argument constructor stores the
 * trimmed word and the sentence. When a word was given, Load prefills the word, pronunciation and
 * meaning from the first EngTable row whose TANGO starts with it. Registration checks the required
 * fields, wraps the pronunciation in 【】 and writes through DB.Impdata, then refreshes the main
 * form's word list. Other buttons check wordtable for a duplicate, open a Google search, or
 * translate the example through the static Translat, whose result goes to AppGlobals.fcWordInput.
 */
using FirebirdSql.Data.FirebirdClient;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.OleDb;
using System.Diagnostics;
using System.Drawing;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Windows.Forms;


namespace Bing
{
    public class FormWordInput : Form
    {

        private System.ComponentModel.IContainer components;
        private TextBox textTango;
        private RichTextBox txtReibun;
        public Button btnWordReg;
        private Label label1;
        /// <summary>
        /// Set only by the two-argument constructor. With the parameterless constructor it stays
        /// empty and Load skips the lookup.
        /// </summary>
        string searchWord = "";
        /// <summary>
        /// Example sentence that Load copies into txtReibun.
        /// </summary>
        string bun = "";
        private TextBox txtImi;
        private TextBox txtHatuon;
        private Label label2;
        private Label label3;
        private Label label4;
        private Button btnWeb;
        private RadioButton radioButton1;
        private RadioButton radioButton2;
        private Button btnComfirm;
        public RichTextBox richTextYaku;
        private Label label5;
        private Button btnYaku;

        #region [コンストラクタ]

        public FormWordInput()
        {
            InitializeComponent();

        }

        /// <summary>
        /// _word is trimmed but _bun is kept as is, and a null _word throws at Trim.
        /// </summary>
        public FormWordInput(string _word,string _bun)
        {
            searchWord = _word.Trim();
            bun = _bun;
            InitializeComponent();
        }
        #endregion
        #region 英訳
        /// <summary>
        /// Because the method is async void, callers cannot await it or catch its exceptions, and
        /// btnYaku_Click returns before the request finishes. Nothing happens when
        /// AppGlobals.CheckAuth_key returns false.
        /// </summary>
        public static async void Translat(string text)
        {
            if (!AppGlobals.CheckAuth_key())
            {
                return;
            }

            using (var httpClient = new HttpClient())
            using (var request = new HttpRequestMessage(new HttpMethod("POST"), SetConfig.URL_Deepl))
            {
                var isJapanese = AppGlobals.IsJapanese(text);
                //APIキーと変換文章
                List<string> values = new List<string>();
                values.Add("auth_key=" + SetConfig.auth_key);
                values.Add("text=" + WebUtility.UrlEncode(text));
                // The target is always JA, so the text is requested in Japanese whatever language
                // it is in.
                values.Add("target_lang=JA");
                // Only the text is URL-encoded, e.g. "auth_key=<key>&text=...&target_lang=JA".
                request.Content = new StringContent(string.Join("&", values));
                request.Content.Headers.ContentType = MediaTypeHeaderValue.Parse("application/x-www-form-urlencoded");

                var response = await httpClient.SendAsync(request);
                //レスポンスから文章を取得
                var responseBody = response.Content.ReadAsStringAsync().Result;
                // On a non-success status the status code and body are shown, and richTextYaku is
                // left unchanged.
                if (!response.IsSuccessStatusCode)
                {
                    zalbenex.Message($"翻訳中にエラーが発生しました: {response.StatusCode}\n{responseBody}", MessageIcon.Stop);
                    return;
                }
                var jsonResult = Newtonsoft.Json.JsonConvert.DeserializeObject(responseBody);
                // Only the first entry of translations is read.
                string translatedText = ((Newtonsoft.Json.Linq.JObject)jsonResult)["translations"][0]["text"].ToString();
                // The method is static, so the result goes to the form held in
                // AppGlobals.fcWordInput rather than to the instance whose button was clicked.
                AppGlobals.fcWordInput.richTextYaku.Text = translatedText;
            }
        }
        #endregion
        #region [登録データ抽出]

        private void FormWordInput_Load(object sender, EventArgs e)
        {
            txtReibun.Text = bun;
            if (searchWord != "")
            {
                // LIKE 'word%' is a prefix match, with single quotes doubled, so "can't" becomes
                // TANGO LIKE 'can''t%'. Only Rows[0] is read, and with no ORDER BY a search for
                // "run" may fill from a longer word such as "running".
                string com = "select * from EngTable where TANGO LIKE '" + searchWord.Replace("'", "''") + "%'";
                DataRow dr = null;
                if (DB.DataDisplaya(com, AppGlobals.conString2).Rows.Count > 0)
                {
                    dr = DB.DataDisplaya(com, AppGlobals.conString2).Rows[0];
                    txtImi.Text = dr[2].ToString();
                    string[] sep = { "【" };
                    // Column 1 holds the word and its pronunciation together, split at 【. For
                    // example, "apple 【ǽpl】" gives the word "apple" and, with 【 put back, the
                    // pronunciation "【ǽpl】". Any text after a second 【 is dropped. Column 2 holds
                    // the meaning.
                    string[] hatuon = dr[1].ToString().Split(sep, StringSplitOptions.None);
                    if (hatuon.Length > 0 && hatuon[0] != null)
                        textTango.Text = hatuon[0].Trim();
                    if (hatuon.Length > 1 && hatuon[1] != null)
                        txtHatuon.Text = "【" + hatuon[1];

                }
                else
                {
                    // With no match only the word box is filled, using the trimmed search word.
                    textTango.Text = searchWord;
                }
            }

        }

        private void btnWordReg_Click(object sender, EventArgs e)
        {
            // The word and the meaning are required. The pronunciation, example and translation
            // may be empty.
            if (textTango.Text.Trim() == "")
            {
                zalbenex.Message("単語が未入力です。", MessageIcon.Stop);
                return;
            }
            if (txtImi.Text.Trim() == "")
            {
                zalbenex.Message("意味が未入力です。", MessageIcon.Stop);
                return;
            }
            // A pronunciation without 【 is wrapped, so an empty box, or one with the leftover
            // "入力OK" marker, is saved as "【】".
            if (txtHatuon.Text == "入力OK")
            {
                txtHatuon.Text = "";
            }
            if (txtHatuon.Text.Contains("【") == false)
            {
                txtHatuon.Text = "【" + txtHatuon.Text + "】";
            }
            // All values are trimmed except the translation, and DB.GetItemsNo supplies the fifth
            // argument. A result above zero counts as saved: the main form's word list handler
            // runs and this form closes. Otherwise the form stays open and nothing is shown here.
            if (DB.Impdata(textTango.Text.Trim(), txtHatuon.Text.Trim(), txtImi.Text.Trim(), txtReibun.Text.Trim(), DB.GetItemsNo(), false, richTextYaku.Text) > 0)
            {
                AppGlobals.formMain.btnADTango_Click(null, null);
                zalbenex.Message("「" + textTango.Text + "」を単語帳に登録しました。");
                Close();
            }
        }


        #endregion

        private void btnWeb_Click(object sender, EventArgs e)
        {
            string url = "";
            if (radioButton1.Checked)
            {
                // The word plus a keyword is escaped into the q parameter. radioButton1 adds 発音記号
                // and anything else adds 意味. radioButton2 starts checked, so 意味 is the default.
                url = "https://www.google.com/search?q=" + Uri.EscapeDataString(textTango.Text + " 発音記号");
            }
            else
            {
                url = "https://www.google.com/search?q=" + Uri.EscapeDataString(textTango.Text + " 意味");
            }
            // UseShellExecute hands the URL to the shell, which opens it in the default browser
            // instead of treating it as an executable path.
            var p = new ProcessStartInfo()
            {
                FileName = url,
                UseShellExecute = true
            };
            Process.Start(p);

        }

        private void btnComfirm_Click(object sender, EventArgs e)
        {
            if (textTango.Text != "")
            {
                // Exact-match check on wordtable with single quotes doubled. An empty word box
                // skips the check altogether.
                DataTable dt = DB.DataDisplaya2("SELECT * from   wordtable WHERE  word = '" + textTango.Text.Replace("'", "''") + "'");
                if (dt.Rows.Count > 0)
                {
                    zalbenex.Message("既に同一単語が入力されています", MessageIcon.Warning);
                    return;
                }
                else if (txtHatuon.Text == "")
                {
                    // A marker in an empty pronunciation box that a click on the meaning box clears.
                    txtHatuon.Text = "入力OK";
                }
            }
        }

        private void txtImi_Click(object sender, EventArgs e)
        {
            if (txtHatuon.Text == "入力OK")
            {
                txtHatuon.Text = "";
            }
        }

        private void btnYaku_Click(object sender, EventArgs e)
        {
            // Translates the example sentence, not the word. The call returns at once, and
            // richTextYaku is filled later when the response arrives.
            Translat(txtReibun.Text);
        }

        #region [Designer生成コード]

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// richTextYaku is the only control anchored at the bottom, so it is the only one that
        /// grows vertically with the form. The buttons stay at their top offsets.
        /// </summary>
        private void InitializeComponent()
        {
            textTango = new TextBox();
            txtReibun = new RichTextBox();
            btnWordReg = new Button();
            label1 = new Label();
            txtImi = new TextBox();
            txtHatuon = new TextBox();
            label2 = new Label();
            label3 = new Label();
            label4 = new Label();
                btnWeb = new Button();
            radioButton1 = new RadioButton();
            radioButton2 = new RadioButton();
            btnComfirm = new Button();
            richTextYaku = new RichTextBox();
            label5 = new Label();
            btnYaku = new Button();
            SuspendLayout();
            // 
            // textTango
            // 
            textTango.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            textTango.BorderStyle = BorderStyle.FixedSingle;
            textTango.Font = new Font("MS UI Gothic", 15.75F, FontStyle.Bold, GraphicsUnit.Point, 128);
            textTango.Location = new Point(66, 0);
            textTango.Name = "textTango";
            textTango.Size = new Size(546, 28);
            textTango.TabIndex = 9;
            textTango.TextAlign = HorizontalAlignment.Center;
            // 
            // txtReibun
            // 
            txtReibun.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            txtReibun.BorderStyle = BorderStyle.FixedSingle;
            txtReibun.Font = new Font("MS UI Gothic", 15.75F, FontStyle.Bold, GraphicsUnit.Point, 128);
            txtReibun.Location = new Point(66, 125);
            txtReibun.Name = "txtReibun";
            txtReibun.Size = new Size(546, 64);
            txtReibun.TabIndex = 7;
            txtReibun.Text = "";
            // 
            // btnWordReg
            // 
            btnWordReg.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btnWordReg.Location = new Point(518, 273);
            btnWordReg.Name = "btnWordReg";
            btnWordReg.Size = new Size(86, 41);
            btnWordReg.TabIndex = 8;
            btnWordReg.Text = "単語登録";
            btnWordReg.UseVisualStyleBackColor = true;
            btnWordReg.Click += btnWordReg_Click;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new Point(31, 9);
            label1.Name = "label1";
            label1.Size = new Size(29, 12);
            label1.TabIndex = 12;
            label1.Text = "単語";
            // 
            // txtImi
            // 
            txtImi.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            txtImi.BorderStyle = BorderStyle.FixedSingle;
            txtImi.Font = new Font("MS UI Gothic", 15.75F, FontStyle.Bold, GraphicsUnit.Point, 128);
            txtImi.Location = new Point(66, 62);
            txtImi.Multiline = true;
            txtImi.Name = "txtImi";
            txtImi.Size = new Size(546, 60);
            txtImi.TabIndex = 10;
            txtImi.TextAlign = HorizontalAlignment.Center;
            txtImi.Click += txtImi_Click;
            // 
            // txtHatuon
            // 
            txtHatuon.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            txtHatuon.BorderStyle = BorderStyle.FixedSingle;
            txtHatuon.Font = new Font("MS UI Gothic", 15.75F, FontStyle.Bold, GraphicsUnit.Point, 128);
            txtHatuon.Location = new Point(66, 31);
            txtHatuon.Name = "txtHatuon";
            txtHatuon.Size = new Size(546, 28);
            txtHatuon.TabIndex = 13;
            txtHatuon.TextAlign = HorizontalAlignment.Center;
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new Point(7, 41);
            label2.Name = "label2";
            label2.Size = new Size(53, 12);
            label2.TabIndex = 14;
            label2.Text = "発音記号";
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new Point(31, 75);
            label3.Name = "label3";
            label3.Size = new Size(29, 12);
            label3.TabIndex = 15;
            label3.Text = "意味";
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Location = new Point(31, 142);
            label4.Name = "label4";
            label4.Size = new Size(29, 12);
            label4.TabIndex = 16;
            label4.Text = "用例";
            // 
            // btnWeb
            // 
            btnWeb.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btnWeb.Location = new Point(422, 273);
            btnWeb.Name = "btnWeb";
            btnWeb.Size = new Size(86, 41);
            btnWeb.TabIndex = 17;
            btnWeb.Text = "グーグル検索";
            btnWeb.UseVisualStyleBackColor = true;
            btnWeb.Click += btnWeb_Click;
            // 
            // radioButton1
            // 
            radioButton1.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            radioButton1.AutoSize = true;
            radioButton1.Location = new Point(352, 285);
            radioButton1.Name = "radioButton1";
            radioButton1.Size = new Size(71, 16);
            radioButton1.TabIndex = 18;
            radioButton1.Text = "発音記号";
            radioButton1.UseVisualStyleBackColor = true;
            // 
            // radioButton2
            // 
            radioButton2.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            radioButton2.AutoSize = true;
            radioButton2.Checked = true;
            radioButton2.Location = new Point(302, 285);
            radioButton2.Name = "radioButton2";
            radioButton2.Size = new Size(47, 16);
            radioButton2.TabIndex = 19;
            radioButton2.TabStop = true;
            radioButton2.Text = "意味";
            radioButton2.UseVisualStyleBackColor = true;
            // 
            // btnComfirm
            // 
            btnComfirm.Location = new Point(152, 273);
            btnComfirm.Name = "btnComfirm";
            btnComfirm.Size = new Size(86, 41);
            btnComfirm.TabIndex = 20;
            btnComfirm.Text = "既単語確認";
            btnComfirm.UseVisualStyleBackColor = true;
            btnComfirm.Click += btnComfirm_Click;
            // 
            // richTextYaku
            // 
            richTextYaku.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            richTextYaku.BorderStyle = BorderStyle.FixedSingle;
            richTextYaku.Font = new Font("MS UI Gothic", 12F, FontStyle.Bold, GraphicsUnit.Point, 128);
            richTextYaku.Location = new Point(66, 192);
            richTextYaku.Name = "richTextYaku";
            richTextYaku.Size = new Size(546, 64);
            richTextYaku.TabIndex = 21;
            richTextYaku.Text = "";
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.Location = new Point(19, 203);
            label5.Name = "label5";
            label5.Size = new Size(41, 12);
            label5.TabIndex = 22;
            label5.Text = "用例訳";
            // 
            // btnYaku
            // 
            btnYaku.Location = new Point(61, 273);
            btnYaku.Name = "btnYaku";
            btnYaku.Size = new Size(86, 41);
            btnYaku.TabIndex = 23;
            btnYaku.Text = "用例訳作成";
            btnYaku.UseVisualStyleBackColor = true;
            btnYaku.Click += btnYaku_Click;
            // 
            // FormWordInput
            // 
            AutoScaleDimensions = new SizeF(6F, 12F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(616, 326);
            Controls.Add(btnWeb);
            Controls.Add(btnYaku);
            Controls.Add(label5);
            Controls.Add(richTextYaku);
            Controls.Add(btnComfirm);
            Controls.Add(radioButton2);
            Controls.Add(radioButton1);
            Controls.Add(label4);
            Controls.Add(label3);
            Controls.Add(label2);
            Controls.Add(txtHatuon);
            Controls.Add(txtImi);
            Controls.Add(btnWordReg);
            Controls.Add(txtReibun);
            Controls.Add(label1);
            Controls.Add(textTango);
            Name = "FormWordInput";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "ユーザー単語登録";
            Load += FormWordInput_Load;
            ResumeLayout(false);
            PerformLayout();
        }


        #endregion
    }

}
