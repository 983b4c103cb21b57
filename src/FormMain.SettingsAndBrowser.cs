/*
 * Handles main-window events for saving input text, listing and searching stored chatGPT rows, and
 * the embedded WebView2 browser. List filters build SQL text for DB.DataDisplaya and bind the
 * returned table to gcMultiRowKamoku. When the kind filter is cleared, the list is reloaded
 * through btnDsp_Click. The prompt buttons are switched on by navigation events, and
 * btnpPromptMake5 sets AppGlobals.postKind before MakePrompt; the grid later colours rows by that
 * kind. Two handlers restart the program: one launches the executable again, and the other does so
 * after a successful inject.js download.
 */
using Microsoft.Web.WebView2.Core;
using Microsoft.Web.WebView2.WinForms;
using NAudio.Wave;
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Net.Http;
using System.Speech.Synthesis;
using System.Text;
using System.Windows.Forms;


namespace Bing
{
    public partial class FormMain : Form
    {
        /// <summary>
        /// On each tick, overwrites Body.txt and JapaneseInp.txt under datapath with the current
        /// text; UTF8Encoding(false) writes the files without a byte-order mark.
        /// </summary>
        private void timer3_Tick(object sender, System.EventArgs e)
        {
            File.WriteAllText(datapath + "\\Body.txt", txtBody.Text,
                new UTF8Encoding(false));
            File.WriteAllText(datapath + "\\JapaneseInp.txt", JapaneseForm.Instance.richJapaneseInp.Text,
               new UTF8Encoding(false));
        }

        private void label14_Click(object sender, EventArgs e)
        {

        }



        private void comboTranslation_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Closes this window, then starts a new process from the same executable so that a fresh
        /// copy of the program comes up.
        /// </summary>
        private void btnSettei_Click(object sender, EventArgs e)
        {
            Close();
            System.Diagnostics.Process.Start(Application.ExecutablePath);
        }
        private void btnAdcollum_Click(object sender, EventArgs e)
        {
            string sql = "ALTER TABLE chatGPT ADD  postKind  varchar(54)";
            zalbenex.Message(DB.Commit(AppGlobals.conString, sql).ToString() + "個成功");
        }
        /// <summary>
        /// Colours the texKind cell by its value: "1" light blue, "2" pink, "3" violet, "4" light
        /// green. Any other value, such as "5", keeps the default colour. Any exception thrown
        /// during formatting is swallowed.
        /// </summary>
        private void gcMultiRowKamoku_CellFormatting(object sender, GrapeCity.Win.MultiRow.CellFormattingEventArgs e)
        {
            if (e.Scope == GrapeCity.Win.MultiRow.CellScope.Row)
            {
                try
                {
                    if (e.CellName == "texKind" && e.Value != null)
                    {
                        if (e.Value.ToString() == "1")
                        {
                            e.CellStyle.BackColor = Color.LightBlue;
                        }
                        else if (e.Value.ToString() == "2")
                        {
                            e.CellStyle.BackColor = Color.Pink;
                        }
                        else if (e.Value.ToString() == "3")
                        {
                            e.CellStyle.BackColor = Color.Violet;
                        }
                        else if (e.Value.ToString() == "4")
                        {
                            e.CellStyle.BackColor = Color.LightGreen;
                        }
                        e.FormattingApplied = true;
                    }

                }
                catch
                {
                }
            }
        }


        /// <summary>
        /// Lists the rows of the chosen postKind, ordered by inpData, with single quotes doubled so
        /// that O'Neil becomes 'O''Neil' inside the literal. An empty choice reloads the list
        /// through btnDsp_Click.
        /// </summary>
        private void comKind_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comKind.Text != "")
            {
                string sql = "select * from chatGPT where postKind ='" + comKind.Text.Replace("'", "''") + "' ORDER BY inpData ASC";
                gcMultiRowKamoku.DataSource = DB.DataDisplaya(sql);
            }
            else
            {
                btnDsp_Click(null, null);
            }
        }

        private void txtBody_Click(object sender, EventArgs e)
        {

        }
        private async void webView2_NavigationCompleted_1(object sender, CoreWebView2NavigationCompletedEventArgs e)
        {
            if (webView2.CoreWebView2.Source.Contains("chatgpt"))
            {
                btnpPromptMake.Enabled = btnpPromptMake2.Enabled = btnpPromptMake3.Enabled = btnpPromptMake4.Enabled = btnpPromptMake5.Enabled = true;
            }
        }

        /// <summary>
        /// Clears only the cookies of the WebView2 profile; if the core has not been created, an
        /// error box is shown instead.
        /// </summary>
        private async void btnDelHistry_Click(object sender, EventArgs e)
        {
            if (webView2.CoreWebView2 != null)
            {
                await webView2.CoreWebView2.Profile.ClearBrowsingDataAsync(CoreWebView2BrowsingDataKinds.Cookies); // ブラウザデータクリア
                MessageBox.Show("Cookie を削除しました。", "成功", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                MessageBox.Show("WebView2 が初期化されていません。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Opens a Google search through the shell for the second menu item's text plus " いらすとや",
        /// percent-encoded as a whole. It then empties that item so the next use starts blank.
        /// </summary>
        private void toolStripMenuItem5_Click(object sender, EventArgs e)
        {
            string word = contextMenuStrip2.Items[1].Text;
            string url = "https://www.google.com/search?q=" + Uri.EscapeDataString(word + " いらすとや");
            Process.Start(new ProcessStartInfo
            {
                FileName = url,
                UseShellExecute = true
            });
            if (contextMenuStrip2.Items[1].Text != "")
            {
                contextMenuStrip2.Items[1].Text = "";
            }
        }
    
        private void button2_Click(object sender, EventArgs e)
        {
            webView2.CoreWebView2.Navigate("https://www.yahoo.co.jp/");
        }

        /// <summary>
        /// The file is overwritten only after the whole download has succeeded. On any exception
        /// the error is shown and the window stays open; otherwise the program closes and restarts.
        /// </summary>
        private async void scrDL_Click(object sender, EventArgs e)
        {
            
            string url = "https://downloads.example/gpt/inject.js";
            string localFilePath = datapath + "\\inject.js";

            try
            {
                using (HttpClient client = new HttpClient())
                {
                    string code = await client.GetStringAsync(url);
                    File.WriteAllText(localFilePath, code);
                    MessageBox.Show("inject.jsを更新しました。", "完了", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    Close();
                    Application.Restart();
                    return;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("エラーが発生しました:\n" + ex.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Runs a substring search on the column picked by the checked radio button: radioKaitou
        /// searches answer, radioNihongo searches remarks, radioBikou searches japanese. Typing
        /// it's gives LIKE '%it''s%'.
        /// </summary>
        private void btnSercg_Click(object sender, EventArgs e)
        {
            string sql = "";
            string word = txtSerch.Text.Replace("'", "''");
            if (radioKaitou.Checked == true)
            {
                sql = "SELECT * FROM chatGPT WHERE answer LIKE '%" + word + "%' ORDER BY inpData ASC";
            }
            else if (radioNihongo.Checked == true)
            {
                sql = "SELECT * FROM chatGPT WHERE remarks LIKE '%" + word + "%' ORDER BY inpData ASC";
            }
            else if (radioBikou.Checked == true)
            {
                sql = "SELECT * FROM chatGPT WHERE japanese LIKE '%" + word + "%' ORDER BY inpData ASC";
            }
            gcMultiRowKamoku.DataSource = DB.DataDisplaya(sql);

        }
        private void txtSerch_TextChanged(object sender, EventArgs e)
        {

        }

        private void btnSW_Click(object sender, EventArgs e)
        {
            FormSet set = new FormSet();
            set.Show();
        }

        /// <summary>
        /// Setting postKind first makes the saved row carry kind 5, which the grid's formatting
        /// leaves uncoloured.
        /// </summary>
        private void btnpPromptMake5_Click(object sender, EventArgs e)
        {
            AppGlobals.postKind = "5";
            MakePrompt(txtPrP5.Text);
        }

        private void button3_Click_1(object sender, EventArgs e)
        {
            string url = "https://downloads.example/deepl%e7%99%bb%e9%8c%b2%e6%89%8b%e9%a0%86/";
            Process.Start(new ProcessStartInfo
            {
                FileName = url,
                UseShellExecute = true
            });
        }

        private void toolStripMenuItem8_Click(object sender, EventArgs e)
        {
            Process.Start(Application.StartupPath + "/\\htmlPath/");
        }

        /// <summary>
        /// Disposes the designer's container only on an explicit Dispose, not from the finalizer,
        /// then lets the base form release its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
