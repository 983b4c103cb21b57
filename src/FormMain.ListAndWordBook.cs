/*
 * Wires the menu items, buttons and drag-and-drop handlers that act on two grids:
 * gcMultiRowKamoku, whose rows are keyed by inpData in the chatGPT table, and gcMultiRowWord,
 * which is bound to the shared displayTableWord. Many context-menu handlers share one convention:
 * a non-empty contextMenuStrip2.Items[1].Text is a preset word to act on and is cleared after use,
 * and an empty one means the target box is picked from SourceControl's name. Word lists move
 * between displayTableWord, dtNini and XML files, with schema.xml in the working directory written
 * on every save and read on every load. Several copy handlers build text from IMGFAILENAME with
 * .webp stripped, show label23 with timer1 running, and some call ChangeDate, which rewrites the
 * row's inpData key.
 */
using ClosedXML.Excel;
using FirebirdSql.Data.FirebirdClient;
using GrapeCity.Win.MultiRow;
using ImageMagick;
using Microsoft.Web.WebView2.WinForms;
using Newtonsoft.Json;
using System;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Speech.Synthesis;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Web.Script.Serialization;
using System.Windows.Forms;

namespace Bing
{
    public partial class FormMain : Form
    {
        /// <summary>
        /// Hides the shared JapaneseForm instance only when it is visible. Then it retitles the
        /// window and switches to tab index 3, the same tab the answer handlers use after they fill
        /// richTextBox.
        /// </summary>
        private void btnRecord_Click(object sender, EventArgs e)
        {
            if (JapaneseForm.Instance.Visible)
            {
                JapaneseForm.Instance.Hide();
            }
            this.Text = "Torlatix Writer (Free)";
            tabControl1.SelectedIndex = 3;
        }

        /// <summary>
        /// Branches on contextMenuStrip2.Items[1].Text. An empty slot registers a word from the box
        /// paired with the control the menu opened on. A preset word is instead opened in a new
        /// FormDictionary, and the slot is cleared afterwards.
        /// </summary>
        private void 単語登録ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Control sourceControl = contextMenuStrip2.SourceControl;
            if (contextMenuStrip2.Items[1].Text == "") {
                // With no SourceControl nothing is registered and no message is shown.
                if (sourceControl != null)
                {
                    // The control names map to different boxes: txtFooter to txtPrP4, richTextBody
                    // to txtPrP2, txtHeader to txtPrP1, and any other control to txtBody. The
                    // copy, search and speech handlers below use the same mapping, so a change
                    // here needs matching changes there.
                    if (sourceControl.Name == "txtFooter")
                    {
                        AppGlobals.WordReg(txtPrP4);
                    }
                    else if (sourceControl.Name == "richTextBody")
                    {
                        AppGlobals.WordReg(txtPrP2);
                    }
                    else if (sourceControl.Name == "txtHeader")
                    {
                        AppGlobals.WordReg(txtPrP1);
                    }
                    else
                    {
                        AppGlobals.WordReg(txtBody);
                    }
                }
            }
            else
            {
                    // AppGlobals keeps only one FormDictionary. When a live one is already open,
                    // the preset word is not passed to it, but the slot is still cleared below.
                    if (AppGlobals.formDictionary == null || AppGlobals.formDictionary.IsDisposed)
                    {
                        AppGlobals.formDictionary = new FormDictionary(contextMenuStrip2.Items[1].Text);
                        AppGlobals.formDictionary.Show();
                    }
                // Clearing the slot stops the word from being picked up again by the next
                // context-menu action.
                contextMenuStrip2.Items[1].Text = "";
            }
        }

        private void 全翻訳ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The whole txtBody text is sent in one call, whatever is selected.
            AppGlobals.Translat(txtBody.Text, "", false);
        }

        private void button4_Click_1(object sender, EventArgs e)
        {
            // Each click creates a new FormWordInput and replaces the AppGlobals reference.
            // Earlier windows stay open but can no longer be reached through fcWordInput.
            AppGlobals.fcWordInput = new FormWordInput();
            AppGlobals.fcWordInput.Show();
        }


        private void btnSpeak_Click(object sender, EventArgs e)
        {
            int rowCount = gcMultiRowKamoku.Rows.Count;

            // combBeing holds a 1-based first row and combEnd a 1-based inclusive last row.
            // Subtracting one from the start and using the end as an exclusive bound covers both:
            // 3 and 5 read indexes 2, 3 and 4, which are the third to fifth rows.
            int begin = zalbenex.ToInt32(combBeing.Text) - 1;
            int end = zalbenex.ToInt32(combEnd.Text);
            string answers = "";
            for (int row = begin; row < end; row++)
            {
                // Each answer is followed by a blank line. A range past the grid's row count
                // throws from the Rows indexer, and a null cell value throws at ToString.
                answers += gcMultiRowKamoku.Rows[row].Cells["textANSWER"].Value.ToString() + "\r\n\r\n";
            }
            // The joined text replaces everything in richTextBox, and tab 3 is shown to display
            // it.
            richTextBox.Text = answers;
            tabControl1.SelectedIndex = 3;
        }

        /// <summary>
        /// Copies the whole text of the box paired with the menu's source control. For the three
        /// paired boxes an empty text is skipped, because Clipboard.SetText throws on an empty
        /// string. Any other control goes through AppGlobals.Copy with txtBody.
        /// </summary>
        private void 全コピーToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Control sourceControl = contextMenuStrip2.SourceControl;
            if (sourceControl != null)
            {
                if (sourceControl.Name == "txtFooter")
                {
                    if (txtPrP4.Text != "") Clipboard.SetText(txtPrP4.Text);
                }
                else if (sourceControl.Name == "richTextBody")
                {
                    if (txtPrP2.Text != "") Clipboard.SetText(txtPrP2.Text);
                }
                else if (sourceControl.Name == "txtHeader")
                {
                    if (txtPrP1.Text != "") Clipboard.SetText(txtPrP1.Text);
                }
                else
                {
                    AppGlobals.Copy(txtBody);
                }
            }

        }

        private void 単語確認ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // FormSuggest is created only when no live instance is held, so repeated clicks keep a
            // single window.
            if (AppGlobals.formSuggest == null || AppGlobals.formSuggest.IsDisposed)
            {
                AppGlobals.formSuggest = new FormSuggest();
                AppGlobals.formSuggest.Show();
            }
        }

        private void gcMultiRowWord_DoubleClick(object sender, EventArgs e)
        {
        }


        private void プロンプト変更ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // An empty grid has no current row, so the handler stops before the index lookup.
            if(gcMultiRowKamoku.RowCount < 1) { return; }
            //まず選択しているを内容取得
            int index = gcMultiRowKamoku.CurrentRow.Index;
            string prompt = gcMultiRowKamoku.GetValue(index, "textQUESTION").ToString();
            string inPdata = gcMultiRowKamoku.GetValue(index, "textINPDATA").ToString();

            // The dialog gets the row index along with the question and inpData. It is shown
            // modeless, so the grid stays usable while it is open.
            FormProHenkou fcProHenkou = new FormProHenkou(prompt, index, inPdata);
            fcProHenkou.Show();

        }


        /// <summary>
        /// Writes pending edits in displayTableWord back through adapter2, then calls
        /// AcceptChanges. AcceptChanges marks every row unchanged, so the next Update sends only
        /// newer edits. Reversing the two calls would discard the pending changes before they are
        /// written.
        /// </summary>
        private void btnUpdate2_Click(object sender, EventArgs e)
        {
            try
            {
                if (AppGlobals.adapter2 != null)
                {
                    AppGlobals.adapter2.Update(AppGlobals.displayTableWord);
                }
                if (AppGlobals.displayTableWord != null)
                {
                    AppGlobals.displayTableWord.AcceptChanges();
                }
            }
            catch (Exception ex)
            {
                // If Update throws, AcceptChanges is skipped because it follows Update in the same
                // try. The rows keep their pending state and the full exception text is shown.
                zalbenex.Message(ex.ToString());
            }
        }

        /// <summary>
        /// Reloads the word book ordered by itemsNo and binds it to gcMultiRowWord. The same table
        /// becomes the shared displayTableWord that btnUpdate2_Click writes back and that the XML
        /// saves fall back to.
        /// </summary>
        public void btnADTango_Click(object sender, EventArgs e)
        {
            // The word book; TableName lets the 難覚 saves write it as XML.
            gcMultiRowWord.DataSource = AppGlobals.displayTableWord = DB.DataDisplaya2("select * from wordtable ORDER BY itemsNo ASC");
            // A null result leaves the grid bound to null and skips the rename.
            if (AppGlobals.displayTableWord != null) AppGlobals.displayTableWord.TableName = "wordtable";
        }

        private void btnImportant_Click(object sender, EventArgs e)
        {
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Writes the current row's stored image bytes to a new file in the pic folder under the
        /// startup path, keeps the format the image was stored in, and opens that folder with the
        /// shell.
        /// </summary>
        private void GazouFukugen()
        {
            DateTime dtNow = DateTime.Now;
            // The name has one-second resolution. Two restores within the same second target the
            // same file, and File.Create overwrites the first.
            string timestamp = dtNow.ToString("yyyyMMdd HHmmss");

            try
            {
                int index = gcMultiRowKamoku.CurrentRow.Index;
                byte[] data = (byte[])gcMultiRowKamoku.GetValue(index, "imageCell1");
                String picDir = Application.StartupPath + "/" + @"\pic/";
                // A row with no stored image gives null, and then nothing is written or opened.
                if (data != null)
                {
                    string fileName = "";
                    Image img = Func.ByteArrayToImage(data);
                    // RawFormat reflects the encoded data that was decoded, so JPEG bytes get .jpg
                    // and PNG bytes get .png.
                    if (img.RawFormat.Equals(System.Drawing.Imaging.ImageFormat.Jpeg))
                    {
                        fileName = picDir + @"\" + timestamp + ".jpg";
                    }
                    else if (img.RawFormat.Equals(System.Drawing.Imaging.ImageFormat.Png))
                    {
                        fileName = picDir + @"\" + timestamp + ".png";
                    }

                    // Through a FileStream: Mono maps the backslashes there, not in libgdiplus's Save(path).
                    using (var fs = File.Create(fileName)) img.Save(fs, img.RawFormat);
                    img.Dispose();

                    // Starting the folder path lets the shell show it with the new file inside.
                    Process.Start(picDir);
                }
            }
            catch (DirectoryNotFoundException)
            {
                // A missing pic folder surfaces as DirectoryNotFoundException and gets its own
                // short message. Every other failure shows the full exception.
                zalbenex.Message("読み出すファイルが存在しません");
            }
            catch (Exception ex)
            {
                zalbenex.Message(ex.ToString(), MessageIcon.Stop);
            }

        }


        /// <summary>
        /// Scales an image file to targetWidth and keeps the aspect ratio. For example, a 1600×900
        /// source with targetWidth 800 has ratio 0.5 and becomes 800×450. The scaled bitmap is
        /// returned only when the source is wider than the target. A source that is narrower or the
        /// same width is re-encoded at its own size, so images are never enlarged.
        /// </summary>
        public static byte[] ResizeImage(string filePath, int targetWidth)
        {
            using (Image source = Image.FromFile(filePath))
            {
                // 新しいサイズを計算
                double ratio = (double)targetWidth / source.Width;
                // The int cast truncates: a 1000×333 source at width 500 gives 166.5 and then 166.
                int targetHeight = (int)(source.Height * ratio);
                int width = targetWidth;
                int height = targetHeight;

                using (Bitmap target = new Bitmap(width, height))
                {
                    using (Graphics graphics = Graphics.FromImage(target))
                    {
                        // The high-quality compositing, bicubic interpolation and smoothing
                        // settings apply only to the DrawImage call that follows.
                        graphics.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
                        graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                        graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
                        graphics.DrawImage(source, 0, 0, width, height);
                    }

                    using (var ms = new MemoryStream())
                    {
                        if (source.Width > targetWidth)
                        {
                            // Saving with the source's RawFormat keeps the loaded file's encoder,
                            // so PNG stays PNG and JPEG stays JPEG.
                            target.Save(ms, source.RawFormat);
                        }
                        else
                        {
                            source.Save(ms, source.RawFormat);
                        }

                        // ToArray copies the bytes out before the using blocks dispose the stream,
                        // the bitmap and the source image.
                        return ms.ToArray();
                    }
                }
            }
        }

        /// <summary>
        /// Walks the pixels in collection order and returns at the first one with alpha 0. Partly
        /// transparent pixels do not count. An image without any fully transparent pixel is scanned
        /// to the end and gives false.
        /// </summary>
        private static bool ContainsTransparentPixel(MagickImage image)
        {
            using (IPixelCollection<byte> pc = image.GetPixels())
            {
                foreach (var p in pc)
                {
                    if (p.ToColor().A == 0) // アルファ値が0の場合、透過ピクセルが存在
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Stores the bytes of the given file in the imgBody column of every chatGPT row whose
        /// inpData matches the current grid row. It returns true after the update and false after
        /// any rejection or failure, each of which shows a message. It also records the row index
        /// in idougo before the update.
        /// </summary>
        bool impImage(string file)
        {
            try
            {
                // The import is allowed only when txtFileName holds at least five characters. Its
                // text is not part of the update.
                if (txtFileName.Text.Length < 5)
                {
                    zalbenex.Message("ファイル名を入力して"); return false;
                }

                string extension = Path.GetExtension(file);
                // The comparison is case-sensitive against six spellings. .jpg, .JPG, .jpeg,
                // .JPEG, .png and .PNG pass, while mixed case such as .Jpg is rejected.
                if (extension != ".jpg" && extension != ".jpeg" && extension != ".png" && extension != ".JPEG" && extension != ".PNG" && extension != ".JPG")
                {
                    zalbenex.Message(extension + "ファイルは使えません。使えるファイルはjpgかpngファイルです。", MessageIcon.Stop);
                    return false;
                }

                byte[] data = File.ReadAllBytes(file);
                // CurrentRow is null when nothing is selected. The resulting exception reaches the
                // outer catch, whose caption asks whether an item is selected.
                int index = gcMultiRowKamoku.CurrentRow.Index;
                idougo = index;
                string inpdata = gcMultiRowKamoku.GetValue(index, "textINPDATA").ToString();
                using (FbConnection con = new FbConnection(AppGlobals.conString))
                {
                    try
                    {
                        using (FbCommand command = con.CreateCommand())
                        {
                            con.Open();
                            // The bytes and the key travel as parameters, so neither needs quoting
                            // in the SQL text.
                            command.CommandText = "update chatGPT set imgBody = @imgBody  where inpData = @inpData";

                            command.Parameters.Add(new FbParameter("@imgBody", data));
                            command.Parameters.Add(new FbParameter("@inpData", inpdata));

                            command.ExecuteNonQuery();
                        }
                    }
                    catch (Exception ex)
                    {
                        zalbenex.Message(ex.ToString(),  MessageIcon.Stop);
                        return false;
                    }
                    finally
                    {
                        // The connection is closed on both the success path and the failure path
                        // before the method returns.
                        con.Close();
                    }

                    // The affected-row count is not checked, so an inpData that matches no row
                    // still returns true.
                    return true;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error画像登録。項目選択していますか？", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }


        private void 画像登録ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Picks a file, imports it into the current row and refreshes through btnDsp_Click.
            // The refresh runs even when impImage returns false.
            if (gcMultiRowKamoku.RowCount < 1) { return; }
            string fName;
            fName = zalbenex.OpenFile(ExtendedFileFilterContents.AllFile);
            if (fName == "" || fName == null)
            {
                return;
            }

            // This is a substring test on the whole path, so any path containing png or jpg
            // passes. impImage then applies its own extension check.
            if (!fName.Contains("png") && !fName.Contains("jpg"))
            {
                zalbenex.Message("pngかjpgファイルを指定してください。", MessageIcon.Stop);
                return;
            }

            impImage(fName);
            btnDsp_Click(null, null);

        }

        private void 画像復元ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The empty-grid guard runs before the restore reads CurrentRow.
            if(gcMultiRowKamoku.RowCount < 1) { return; }
            GazouFukugen();
        }

        private void FormMain_FormClosed(object sender, FormClosedEventArgs e)
        {

            // When ShouldRestart is set, a new thread waits one second, launches the executable
            // again through the shell, and then ends this process with exit code 0. The exit
            // happens whether or not the launch succeeded.
            if (!AppControl.ShouldRestart) return;  //通常終了
            // 再起動処理
            new Thread(() =>
            {
                // Waiting lets this instance finish closing before the new one starts.
                Thread.Sleep(1000);
                try
                {
                    Process.Start(new ProcessStartInfo()
                    {
                        FileName = Application.ExecutablePath,
                        UseShellExecute = true
                    });
                }
                catch (Exception ex)
                {
                    MessageBox.Show("再起動に失敗しました: " + ex.Message);
                }
                // Environment.Exit ends the process even though this thread is a foreground
                // thread, which would otherwise keep the process alive.
                Environment.Exit(0);
            }).Start();

        }

        private void comboImportant_SelectedIndexChanged(object sender, EventArgs e)
        {
            btnImportant_Click(null, null);
        }

        private void comboImportant_TextChanged(object sender, EventArgs e)
        {
            btnImportant_Click(null, null);
        }

        private void 英和辞書ToolStripMenuItem1_Click(object sender, EventArgs e)
        {
        }

        private void FormMain_DragDrop(object sender, DragEventArgs e)
        {
            try
            {
                string[] files = (string[])e.Data.GetData(DataFormats.FileDrop, false);
                DataTable table = new DataTable();
                // Dropped files are handled only while tab index 2 is selected. Only the first
                // file is imported into the current row, and then the grid is refreshed.
                if (tabControl1.SelectedIndex == 2)
                {
                    // Unlike the menu path, a drop skips the png/jpg substring test and relies
                    // only on impImage's extension check.
                    impImage(files[0]);
                    btnDsp_Click(null, null);
                }


            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// A file drag shows the copy cursor on every tab, while FormMain_DragDrop acts only when
        /// tab index 2 is selected.
        /// </summary>
        private void FormMain_DragEnter(object sender, DragEventArgs e)
        {
            //コントロール内にドラッグされたとき実行される
            //ドロップされたものがファイルの時、カーソルを変更する
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
                e.Effect = DragDropEffects.Copy;
            else
                e.Effect = DragDropEffects.None;
        }


        private void 例文をChatGptに聞くToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void btnExFile1_Click(object sender, EventArgs e)
        {
            // The relative path resolves against the process's current working directory, not the
            // startup folder, and the shell opens the workbook with its associated program.
            Process.Start(@"./\print/\print.xlsx");
        }


        private void btnExfile2_Click(object sender, EventArgs e)
        {
            // Resolves against the working directory in the same way as btnExFile1_Click.
            Process.Start(@"./\print/\print2.xlsx");
        }


        private void btnPrint2_Click(object sender, EventArgs e)
        {
        }
        private void btnKitei_Click(object sender, EventArgs e)
        {
            // Restores the fixed 854 by 580 size, the same size that panel6_DoubleClick applies.
            this.Width = 854;
            this.Height = 580;

        }

        /// <summary>
        /// Opens a web search for a word. With an empty slot, the word comes from Func.SelectWord
        /// on the paired box and the query appends 意味. With a preset word, the query appends 英語
        /// instead.
        /// </summary>
        private void toolStripMenuItem7_Click(object sender, EventArgs e)
        {
            string word = "";
            string url = "";

            if (contextMenuStrip2.Items[1].Text == "") {
                Control sourceControl = contextMenuStrip2.SourceControl;
                // With no SourceControl the word stays empty, and the search is for the appended
                // suffix alone.
                if (sourceControl != null)
                {
                    if (sourceControl.Name == "txtFooter")
                    {
                        word = Func.SelectWord(txtPrP4, contextMenuStrip2.Items[1].Text);
                    }
                    else if (sourceControl.Name == "richTextBody")
                    {
                        word = Func.SelectWord(txtPrP2, contextMenuStrip2.Items[1].Text);
                    }
                    else if (sourceControl.Name == "txtHeader")
                    {
                        word = Func.SelectWord(txtPrP1, contextMenuStrip2.Items[1].Text);
                    }
                    else
                    {
                        word = Func.SelectWord(txtBody, contextMenuStrip2.Items[1].Text);
                    }
                }
                // EscapeDataString percent-encodes spaces and non-ASCII text, so Japanese terms
                // survive inside the query string.
                url = "https://www.google.com/search?q=" + Uri.EscapeDataString(word + " 意味");
                if (contextMenuStrip2.Items[1].Text != "")
                {
                    contextMenuStrip2.Items[1].Text = "";
                }
            }
            else
            {
                word = contextMenuStrip2.Items[1].Text;
                url = "https://www.google.com/search?q=" + Uri.EscapeDataString(word + " 英語");
            }

            // UseShellExecute makes the shell open the URL in the default browser. After that the
            // preset word, if any, is cleared.
            Process.Start(new ProcessStartInfo { FileName = url, UseShellExecute = true });
            if (contextMenuStrip2.Items[1].Text != "")
            {
                contextMenuStrip2.Items[1].Text = "";
            }

        }

        private void btnMeMo_Click(object sender, EventArgs e)
        {
            // Opens memo.txt in the dbFilePath folder with its associated program.
            Process.Start(AppGlobals.dbFilePath + "\\memo.txt");
        }

        /// <summary>
        /// Saves the word list as XML. When dtNini has rows it overwrites the last opened file.
        /// Otherwise it writes displayTableWord to a new file named "難覚" plus one more than the
        /// highest number found among the folder's file names, so with 難覚3.xml present the result
        /// is 難覚4.xml, and 難覚1.xml when none exist. The SAINAN number is gathered here but not used
        /// for the name. schema.xml in the working directory is rewritten on each save.
        /// </summary>
        private void MakeNankaku()
        {
            if (dtNini.Rows.Count > 0)
            {
                // With a loaded list but no remembered file name, nothing is written and no
                // message is shown.
                if (openfileNameTango != null)
                {
                    dtNini.WriteXmlSchema("schema.xml");
                    dtNini.WriteXml(openfileNameTango);
                    zalbenex.Message("難覚ファイル「" + openfileNameTango + "」を上書きしました。");
                }
            }
            else
            {
                //== 保存から直接の時   ==//
                try
                {
                    string folder = "";
                    // An empty remembered name falls back to the pathData folder under the startup
                    // path. Otherwise numbering continues in the folder of the last opened file.
                    if (openfileNameTango == "")
                    {
                        folder = Application.StartupPath + "\\pathData";
                    }
                    else
                    {
                        folder = Path.GetDirectoryName(openfileNameTango);
                    }

                    string newFile = "";
                    int number = 0;
                    int maxNumber = 0;
                    int maxSainan = 0; int sainanNumber = 0;
                    foreach (string file in Directory.GetFiles(folder, "*"))
                    {
                        string nankakuMatch = zalbenex.SeikiNuku(Path.GetFileName(file), "難覚[0-9]+");
                        string sainanMatch = zalbenex.SeikiNuku(Path.GetFileName(file), "SAINAN[0-9]+");
                        if (nankakuMatch != "")
                        {
                            number = zalbenex.ToInt32(zalbenex.SeikiNuku(nankakuMatch, "[0-9]+"));
                            if (maxNumber < number)
                            {
                                maxNumber = number;
                            }
                        }

                        if (sainanMatch != "")
                        {
                            sainanNumber = zalbenex.ToInt32(zalbenex.SeikiNuku(sainanMatch, "[0-9]+"));
                            if (maxSainan < sainanNumber)
                            {
                                maxSainan = sainanNumber;
                            }
                        }

                    }

                    // Gaps are not reused: with 難覚1.xml and 難覚5.xml present, the new file is
                    // 難覚6.xml.
                    newFile = folder + "\\難覚" + (maxNumber + 1).ToString() + ".xml";
                    // button13_Click reads this same relative schema.xml before each file, so a
                    // save and a later load share one schema.
                    AppGlobals.displayTableWord.WriteXmlSchema("schema.xml");
                    AppGlobals.displayTableWord.WriteXml(newFile);

                    zalbenex.Message("難覚ファイル「" + Path.GetFileName(newFile) + "」を作成しました");

                }
                catch (Exception ex)
                {
                    // A missing folder or a write failure ends here with the full exception text,
                    // and no file name is reported.
                    zalbenex.Message(ex.ToString());
                }
            }
        }

        private void button12_Click(object sender, EventArgs e)
        {
            // Resolves against the working directory like the other workbook buttons.
            Process.Start(@"./\print/\txtYourei.xlsx");

        }

        private void button13_Click(object sender, EventArgs e)
        {
            try
            {
                // Loads one or more XML word lists into dtNini. The first file replaces dtNini's
                // contents and becomes openfileNameTango, and each later file is merged in. Every
                // read applies schema.xml from the working directory first, so loading depends on
                // a previous save having written it.
                OpenFileDialog opFileDlg = new OpenFileDialog();
                if (openfileNameTango == "")
                {
                    opFileDlg.InitialDirectory = Application.StartupPath + "\\pathData";
                }
                else
                {
                    opFileDlg.InitialDirectory = Path.GetDirectoryName(openfileNameTango);
                }
                opFileDlg.Filter = "XMLファイル(*.xml)|*.xml;";
                opFileDlg.FilterIndex = 2;
                opFileDlg.Title = "開くファイルを選択してください";
                opFileDlg.RestoreDirectory = true;
                opFileDlg.CheckFileExists = true;
                opFileDlg.CheckPathExists = true;
                opFileDlg.Multiselect = true;

                DataTable nextTable = new DataTable();

                if (opFileDlg.ShowDialog() == DialogResult.OK)
                {
                    // dtNini is cleared only after the dialog is confirmed, so cancelling keeps
                    // the current list.
                    dtNini.Clear();
                    for (int i = 0; i < opFileDlg.FileNames.Length; i++)
                    {
                        if (i == 0)
                        {
                            // Only the first selected file is remembered. MakeNankaku later
                            // overwrites that file and uses its folder.
                            openfileNameTango = opFileDlg.FileNames[i];
                            dtNini.ReadXmlSchema("schema.xml");
                            dtNini.ReadXml(opFileDlg.FileNames[i]);
                        }
                        else
                        {
                            // nextTable is cleared and reused for each extra file. Merge adds its
                            // rows to dtNini, and if the schema defines a primary key, a matching
                            // row updates the existing one instead of being added twice.
                            nextTable.Clear();
                            nextTable.ReadXmlSchema("schema.xml");
                            nextTable.ReadXml(opFileDlg.FileNames[i]);
                            dtNini.Merge(nextTable);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnNniClose_Click(object sender, EventArgs e)
        {
            // Emptying dtNini makes MakeNankaku number a new file instead of overwriting, and
            // makes the save-as handler write displayTableWord.
            dtNini.Clear();
        }

        private void toolStripMenuItem9_Click(object sender, EventArgs e)
        {
            MakeNankaku();
        }

        private void btnNankakNamaeTukete_Click(object sender, EventArgs e)
        {
            // The button and the menu item both end in MakeNankaku.
            toolStripMenuItem9_Click(null, null);
        }


        private void btnFolder_Click(object sender, EventArgs e)
        {
        }

        private void toolStripMenuItem11_Click(object sender, EventArgs e)
        {
            // formMain.richTextBox carries the whole txtBody text into Yomu and is emptied
            // afterwards, which discards whatever that box held before.
            AppGlobals.formMain.richTextBox.Text = txtBody.Text;
            AppGlobals.formMain.Yomu();
            AppGlobals.formMain.richTextBox.Text = "";
        }

        private void toolStripMenuItem10_Click(object sender, EventArgs e)
        {
            try
            {
                // When CheckAuth_key returns false the handler stops without further message.
                if (!AppGlobals.CheckAuth_key())
                {
                    return;
                }

                // Uses the same control-name mapping as the other context-menu handlers, and
                // speaks from the paired box through YomuTxt.
                Control sourceControl = contextMenuStrip2.SourceControl;
                if (sourceControl != null)
                {
                    if (sourceControl.Name == "txtFooter")
                    {
                        YomuTxt(txtPrP4);
                    }
                    else if (sourceControl.Name == "richTextBody")
                    {
                        YomuTxt(txtPrP2);
                    }
                    else if (sourceControl.Name == "txtHeader")
                    {
                        YomuTxt(txtPrP1);
                    }
                    else
                    {
                        YomuTxt(txtBody);
                    }
                }
                else
                {
                    // With no source control a stop message is shown and nothing is spoken.
                    zalbenex.Message("cLEARToolStripMenuItem_Click", MessageIcon.Stop);
                }

            }
            catch (Exception ex)
            {
                zalbenex.Message(ex.ToString(), MessageIcon.Stop);
            }
        }

        /// <summary>
        /// Chooses the text to speak. A preset word in the slot wins. Otherwise it uses the trimmed
        /// selection, or, when nothing is selected, the line from AppGlobals.GetLineString. The
        /// text is spoken through formMain.richTextBox and Yomu, then the box is emptied and the
        /// slot cleared.
        /// </summary>
        public void YomuTxt(RichTextBox textBox)
        {
            string text = "";
            if (contextMenuStrip2.Items[1].Text == "") { 
                if (textBox.SelectedText == "")
                {
                    text = AppGlobals.GetLineString(textBox);
                }
                else {
                    // Only a selection is trimmed; a preset word and the current line are used as
                    // they are.
                    text = textBox.SelectedText.Trim();
                }
            }
            else {
                text = contextMenuStrip2.Items[1].Text;
            }
            AppGlobals.formMain.richTextBox.Text = text;
            AppGlobals.formMain.Yomu();
            AppGlobals.formMain.richTextBox.Text = "";

            if (contextMenuStrip2.Items[1].Text != "")
            {
                contextMenuStrip2.Items[1].Text = "";
            }
        }
        /// <summary>
        /// Repeats the RichTextBox overload's steps for LineNumberedRichTextBox. A change to one
        /// overload needs the same change in the other.
        /// </summary>
        public void YomuTxt(LineNumberedRichTextBox textBox)
        {
            string text = "";
            if (contextMenuStrip2.Items[1].Text == "") { 
                if (textBox.SelectedText == "")
                {
                    text = AppGlobals.GetLineString(textBox);
                }
                else {
                    text = textBox.SelectedText.Trim();
                }
            }
            else {
                text = contextMenuStrip2.Items[1].Text;
            }
            AppGlobals.formMain.richTextBox.Text = text;
            AppGlobals.formMain.Yomu();
            AppGlobals.formMain.richTextBox.Text = "";

            if (contextMenuStrip2.Items[1].Text != "")
            {
                contextMenuStrip2.Items[1].Text = "";
            }
        }

        private void 読み上げToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Tab index 4 is also the tab TenkSubmit selects on failure, together with tabControl2
            // index 1.
            tabControl1.SelectedIndex = 4;
        }

        private void btnMemorization_Click(object sender, EventArgs e)
        {
            
        }

        private void btnToukei_Click(object sender, EventArgs e)
        {

            // Same 1-based inclusive range as btnSpeak_Click, converted to a 0-based start and an
            // exclusive end: 1 and 10 pass 0 and 10.
            int begin = zalbenex.ToInt32(combBeing.Text) - 1;
            int end = zalbenex.ToInt32(combEnd.Text);

            AppGlobals.PrintExcelToukei(gcMultiRowKamoku, begin, end);
        }

        private void toolStripMenuItem15_Click(object sender, EventArgs e)
        {
            //まず選択しているを内容取得
            if (gcMultiRowKamoku.CurrentRow == null) return;
            int index = gcMultiRowKamoku.CurrentRow.Index;
            // IMGFAILENAME is appended to a fixed image folder address as it is, including any
            // extension.
            string kotoba = gcMultiRowKamoku.GetValue(index, "IMGFAILENAME").ToString();
            Clipboard.SetText("https://blog.example/contents/img/"+kotoba);
        }

        /// <summary>
        /// Moves the current row's inpData to two minutes from now. Because inpData is the row key,
        /// this changes the key of the row, and the stored value takes the yyyy/MM/dd H:mm:ss
        /// format. Quotes in the old value are doubled so it stays a valid SQL literal.
        /// </summary>
        private void ChangeDate()
        {
            try
            {
                if (gcMultiRowKamoku.RowCount < 1) { return; }
                //まず選択しているを内容取得
                int index = gcMultiRowKamoku.CurrentRow.Index;
                // The new key is two minutes ahead of the clock. InvariantCulture keeps slashes
                // and colons whatever the user's culture, and H has no leading zero, so nine
                // o'clock five minutes seven seconds is written 9:05:07.
                DateTime dt = DateTime.Now.AddMinutes(2);
                string answer = gcMultiRowKamoku.GetValue(index, "textANSWER").ToString();
                string inPdata = gcMultiRowKamoku.GetValue(index, "textINPDATA").ToString();
                // The new value needs no escaping because the format yields only digits, slashes,
                // a space and colons.
                string sql = "UPDATE chatGPT " + "SET inpData='"+dt.ToString("yyyy/MM/dd H:mm:ss", System.Globalization.CultureInfo.InvariantCulture)  +"'  WHERE inpData='" + inPdata.Replace("'", "''") + "'";
                DB.Commit(AppGlobals.conString, sql);

            }
            catch (Exception ex)
            {
                // Any failure, such as having no current row, ends here with the exception text.
                zalbenex.Message("アイテム選択してますか？" + ex.ToString() + "回答変更");
            }

        }

        /// <summary>
        /// Builds a post text and copies it to the clipboard. The text is the row's answer, its
        /// remarks with trailing whitespace removed, a fixed lead line, and a blogcard shortcode.
        /// The shortcode's slug is IMGFAILENAME without .webp, followed by an English language
        /// query. label23 and timer1 are switched on to show the copy happened.
        /// </summary>
        private void toolStripMenuItem16_Click(object sender, EventArgs e)
        {
            try
            {
                DateTime dt = DateTime.Now.AddMinutes(2);
                if (gcMultiRowKamoku.RowCount < 1) { return; }
                //まず選択しているを内容取得
                int index = gcMultiRowKamoku.CurrentRow.Index;
                string answer = gcMultiRowKamoku.GetValue(index, "textANSWER").ToString();
                string waei = gcMultiRowKamoku.GetValue(index, "textREMARKS").ToString();
                string web = gcMultiRowKamoku.GetValue(index, "IMGFAILENAME").ToString();
                web = web.Replace(".webp", "");

                string text = answer + "\r\n\r\n" + waei.TrimEnd();
                text = text + "\r\n\r\n↓この題材でクリック英訳⇔和訳、読み上げをします。↓\r\n";
                text = text + "[blogcard url=\"https://blog.example/"+ web + "/?lang=en\"]";

                if (text != "")
                {
                    Clipboard.SetText(text);
                    label23.Visible = true;
                    timer1.Enabled = true;
                }

            }
            catch (Exception ex)
            {
                zalbenex.Message(ex.ToString() + "helloTalk用");
            }

        }

        private void btnCardYomu_Click(object sender, EventArgs e)
        {
        }

        private void checkBoxABC_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void checkBoxRrandom_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void checkBoxABC_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Saves dtNini when it has rows and otherwise displayTableWord, so an empty loaded list
        /// falls back to the current word table.
        /// </summary>
        private void toolStripMenuItem17_Click(object sender, EventArgs e)
        {
            string sFName = zalbenex.SaveFile(ExtendedFileFilterContents.XML);
            // A cancelled dialog gives null or empty, and nothing is written.
            if (string.IsNullOrEmpty(sFName)) { return; }
                if (dtNini.Rows.Count > 0)
                {
                    // The schema is rewritten before each save, so schema.xml always matches the
                    // table last saved.
                    dtNini.WriteXmlSchema("schema.xml");
                    dtNini.WriteXml(sFName);
                }
                else
                {
                    AppGlobals.displayTableWord.WriteXmlSchema("schema.xml");
                    AppGlobals.displayTableWord.WriteXml(sFName);
                }
                zalbenex.Message(Path.GetFileName(sFName) + "を作成しました。");
        }

        private void contextMenuStrip3_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {

        }

        private void toolStripMenuItem18_Click(object sender, EventArgs e)
        {
            try
            {
                // The guard returns early on an empty grid. An answer that is empty leaves
                // richTextBox, the tab and txtTitle unchanged.
                if(gcMultiRowKamoku.RowCount < 1) { return; }
                //まず選択しているを内容取得
                int index = gcMultiRowKamoku.CurrentRow.Index;
                string answer = gcMultiRowKamoku.GetValue(index, "textANSWER").ToString();
                if (answer != "")
                {
                    richTextBox.Text = answer;
                    tabControl1.SelectedIndex = 3;
                    // The title is copied only together with a non-empty answer, so both stay from
                    // the same row.
                    txtTitle.Text = gcMultiRowKamoku.GetValue(index, "texTITLE").ToString();
                }

            }
            catch (Exception ex)
            {
                zalbenex.Message(ex.ToString() +"英語");
            }
        }

        private void hPアドレスToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Copies the row's page address, built from IMGFAILENAME with .webp removed. Unlike
            // the next two handlers, it does not call ChangeDate, so the row key stays as it was.
            if (gcMultiRowKamoku.CurrentRow == null) return;
            int index = gcMultiRowKamoku.CurrentRow.Index;
            string web = gcMultiRowKamoku.GetValue(index, "IMGFAILENAME").ToString();
            web = web.Replace(".webp","");
            Clipboard.SetText("https://blog.example/" +web + "/");
            label23.Visible = true;
            timer1.Enabled = true;
        }
        private void sHPアドレスToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Copies the answer, a blank line, a fixed lead line and the page address. ChangeDate
            // then moves the row's inpData two minutes ahead, so the row's key changes after each
            // copy.
            if (gcMultiRowKamoku.CurrentRow == null) return;
            int index = gcMultiRowKamoku.CurrentRow.Index;
            string web = gcMultiRowKamoku.GetValue(index, "IMGFAILENAME").ToString();
            web = web.Replace(".webp", "");

            string url = "↓Japanese translation and text-to-speech here↓\r\n";
            url = url + "https://blog.example/" + web + "/";
            // The answer is added last but in front, so it ends up first in the copied text.
            url = gcMultiRowKamoku.GetValue(index, "textANSWER").ToString() + "\r\n\r\n" + url;


            Clipboard.SetText(url);
            label23.Visible = true;
            timer1.Enabled = true;
            ChangeDate();
        }

        private void sLinkToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Builds the same text as the plain-address handler, but the address is wrapped in a
            // blogcard shortcode. ChangeDate also runs here.
            if (gcMultiRowKamoku.CurrentRow == null) return;
            int index = gcMultiRowKamoku.CurrentRow.Index;
            string web = gcMultiRowKamoku.GetValue(index, "IMGFAILENAME").ToString();
            web = web.Replace(".webp", "");

            string url = "↓Japanese translation and text-to-speech here↓\r\n";
            url = url + "[blogcard url=\"https://blog.example/" + web + "/\"]";

            url = gcMultiRowKamoku.GetValue(index, "textANSWER").ToString() + "\r\n\r\n" + url;

            if (url != "")
            {
                Clipboard.SetText(url);
                label23.Visible = true;
                timer1.Enabled = true;
                ChangeDate();
            }

        }

        private void 日付ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            //まず選択しているを内容取得
            if (gcMultiRowKamoku.CurrentRow == null) return;
            int index = gcMultiRowKamoku.CurrentRow.Index;
            string kotoba = gcMultiRowKamoku.GetValue(index, "IMGFAILENAME").ToString();
            // The copy is skipped when IMGFAILENAME is empty, because Clipboard.SetText rejects an
            // empty string. label23 and timer1 are still switched on.
            if (kotoba != "") Clipboard.SetText(kotoba.Replace(".webp", ""));
            label23.Visible = true;
            timer1.Enabled = true;
        }

        private void gcMultiRowKamoku_CellClick(object sender, CellEventArgs e)
        {

        }

        private void contextMenuStrip1_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
        }

        private void toolStripMenuItem21_Click(object sender, EventArgs e)
        {
            // Starts from textREMARKS instead of textANSWER. It links the page under the contents
            // folder with an .html suffix and an English language query, then calls ChangeDate
            // like the other post handlers.
            if (gcMultiRowKamoku.CurrentRow == null) return;
            int index = gcMultiRowKamoku.CurrentRow.Index;
            string web = gcMultiRowKamoku.GetValue(index, "IMGFAILENAME").ToString();
            web = web.Replace(".webp", "");

            string url = "↓英訳、読み上げはこちら↓\r\n";
            url = url + "https://blog.example/contents/" + web + ".html?lang=en";
            url = gcMultiRowKamoku.GetValue(index, "textREMARKS").ToString() + "\r\n\r\n" + url;


            Clipboard.SetText(url);
            label23.Visible = true;
            timer1.Enabled = true;
            ChangeDate();

        }

        private void toolStripMenuItem22_Click(object sender, EventArgs e)
        {
            if (gcMultiRowKamoku.CurrentRow == null) return;
            int index = gcMultiRowKamoku.CurrentRow.Index;
            string web = gcMultiRowKamoku.GetValue(index, "IMGFAILENAME").ToString();
            web = web.Replace(".webp", "");
            // The page address, built from IMGFAILENAME without .webp, is opened by the shell in
            // the default browser.
            Process.Start("https://blog.example/" + web + "/");
        }

        private void toolStripMenuItem23_Click(object sender, EventArgs e)
        {
            // Opens the pic folder that GazouFukugen writes into.
            Process.Start(Application.StartupPath + @"/\pic/");
        }

        private void panel6_DoubleClick(object sender, EventArgs e)
        {
            // Same fixed size as btnKitei_Click.
            this.Width = 854;
            this.Height = 580;
        }

        private void btnPrpmpt1_Click(object sender, EventArgs e)
        {
            // Writes txtPrP1 to prompt1.txt under datapath as UTF-8 without a byte-order mark,
            // replacing any earlier content.
            File.WriteAllText(datapath + "\\prompt1.txt", txtPrP1.Text, new UTF8Encoding(false));
        }

        /// <summary>
        /// Fills scriptTemplate with the text and runs it in webView2. It returns true only when
        /// the script's result is the string inserted. Otherwise it shows the message and opens the
        /// settings tab.
        /// </summary>
        private async System.Threading.Tasks.Task<bool> TenkSubmit(string textToInsert)
        {
            bool succeeded = true;
            // The backslash is escaped first, then the backtick and ${, so the text can sit inside
            // a JavaScript template literal. Escaping the backslash later would double the
            // backslashes just added. For example, a`b becomes a\`b.
            string escapedText = textToInsert.Replace("\\", "\\\\").Replace("`", "\\`").Replace("${", "\\${");
            // String.Replace substitutes every occurrence of the {escapedText} placeholder in the
            // template.
            string finalScript = scriptTemplate.Replace("{escapedText}", escapedText);

            // スクリプト実行
            string resultJson = await webView2.ExecuteScriptAsync(finalScript);

            // ExecuteScriptAsync returns its result as JSON, so a string result arrives quoted and
            // escaped; deserializing gives the raw value to compare with "inserted". A script that
            // returns nothing or a non-string yields a value other than "inserted" and takes the
            // failure path.
            // Mono's JavaScriptSerializer throws on a bare "null"; Json.NET reads it as null.
            string result = JsonConvert.DeserializeObject<string>(resultJson);
            if (result != "inserted")
            {
                succeeded = false;
                zalbenex.Message($"転記、送信ができませんでした。ChatGPTの仕様変更があった可能性がありますので" +
                    $"\n\n「設定」－「スクリプトDL」ボタンを押下してください。" +
                    $"押下後は現在のChatGPT取得スクリプトのバージョンが同じか異なるかを確認してください。" +
                    $"現在のバージョンと異なっている場合はバージョンアップが行われています。" +
                    $"\n\n現在のバージョンは{labelSyutokuMoziretuVer.Text}です。" +
                    $"\n\n設定場面を開きます。", MessageIcon.Stop);
                // The message says the settings screen opens; these two indexes select that
                // screen.
                tabControl1.SelectedIndex = 4; tabControl2.SelectedIndex = 1;
            }
            return succeeded;
        }

        private void gcMultiRowKamoku_CellDoubleClick(object sender, CellEventArgs e)
        {
            // The empty-grid guard runs before CurrentRow is read. Every value is read from the
            // current row, not from e's cell.
            if (gcMultiRowKamoku.RowCount < 1) { return; }

            int index = gcMultiRowKamoku.CurrentRow.Index;
            string kind = gcMultiRowKamoku.GetValue(index, "texKind").ToString();
            string answer = gcMultiRowKamoku.GetValue(index, "textANSWER").ToString();
            string waei = gcMultiRowKamoku.GetValue(index, "textREMARKS").ToString();
            string inPData = gcMultiRowKamoku.GetValue(index, "textINPDATA").ToString();
            string prompt = gcMultiRowKamoku.GetValue(index, "textQUESTION").ToString();
            // A question containing // keeps only the part between the first and second //, so
            // a//b//c gives b.
            if (prompt.Contains("//"))
            {
                string[] separators = new string[] { "//" };
                prompt = prompt.Split(separators, StringSplitOptions.None)[1];
            }
            // Full-width spaces are removed from the title.
            string sTitle = gcMultiRowKamoku.GetValue(index, "texTITLE").ToString().Replace("　","");
            // The first eleven characters of inpData are appended in full-width parentheses. An
            // inpData shorter than eleven characters throws ArgumentOutOfRangeException.
            sTitle = sTitle + "（" + inPData.Substring(0, 11) + "）";
            // htmlCardUrl is the same textINPDATA value as inPData, passed again as its own
            // MakeHtml argument.
            string htmlCardUrl = gcMultiRowKamoku.GetValue(index, "textINPDATA").ToString();
            AppGlobals.MakeHtml(waei, prompt, answer, sTitle, kind, htmlCardUrl, inPData);

        }

        //プロンプトはじまり
        //P1
        private void btnpPromptMake_Click(object sender, EventArgs e)
        {
            // Each prompt button sets AppGlobals.postKind to its own number before MakePrompt and
            // passes the matching txtPrP box. The number and the box have to stay paired when a
            // slot is added.
            AppGlobals.postKind = "1";
            MakePrompt(txtPrP1.Text);
        }
        //P2
        private void btnpPromptMake2_Click(object sender, EventArgs e)
        {
            AppGlobals.postKind = "2";
            MakePrompt(txtPrP2.Text);
        }
        //P3
        private void btnpPromptMake3_Click(object sender, EventArgs e)
        {
            AppGlobals.postKind = "3";
            MakePrompt(txtPrP3.Text);
        }
        //P4
        private void btnpPromptMake4_Click(object sender, EventArgs e)
        {
            // Slot 4 pairs postKind 4 with txtPrP4, the same box that txtFooter maps to in the
            // context-menu handlers.
            AppGlobals.postKind = "4";
            MakePrompt(txtPrP4.Text);
        }

    }
}
