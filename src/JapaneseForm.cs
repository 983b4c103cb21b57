/*
 * Holds one reusable Japanese text editor window whose text lives in JapaneseInp.txt under the
 * pathData folder beside the executable. The text is read on Load and written back every five
 * minutes, whenever the context menu opens, from the 上書 item and on closing. Instance creates the
 * form lazily and makes a new one once the old one is disposed; a user close only hides it. Menu
 * commands take the text typed into the menu's text box if there is any, otherwise the selection,
 * otherwise what AppGlobals.GetLineString returns. That text goes to AppGlobals.Translat or to a
 * Google search in the default browser.
 */
using System;
using System.Windows.Forms;
using System.Linq;
using System.Diagnostics;
using System.Text;
using System.ComponentModel;
using System.Drawing;
using System.Collections.Generic;
using System.IO;




namespace Bing
{
    public partial class JapaneseForm : Form
    {
        /// <summary>
        /// Only ever set to null in this class, on Load.
        /// </summary>
        public FormTranslation translationForm;
        private static JapaneseForm _instance = null;


        /// <summary>
        /// ここに書いた様にすべし
        /// using Bing;
        /// JapaneseForm.Instance.Show();
        /// </summary>

        // instance は public に
        public static JapaneseForm Instance
        {
            get
            {
                // A disposed form cannot be shown again, so a fresh one replaces it in that case.
                if (_instance == null || _instance.IsDisposed)
                {
                    _instance = new JapaneseForm();
                }
                return _instance;
            }
        }

        /// <summary>
        /// Every read and write of the editor text uses this folder; nothing here creates it.
        /// </summary>
        string datapath = Application.StartupPath + "\\pathData";

        public JapaneseForm()
        {
            InitializeComponent();
        }

        private void JapaneseForm_Load(object sender, EventArgs e)
        {
            translationForm = null;
            // Restores the bounds stored by FormClosing.
            this.Bounds = SetConfig.rect2;
            // Charset 128 is the GDI Shift-JIS charset; the line-number gutter gets the same font
            // as the text.
            Font font = new Font("MS UI Gothic", SetConfig.font3, FontStyle.Regular, GraphicsUnit.Point,128);
            richJapaneseInp.LineNumberFont = richJapaneseInp.Font = font;
            richJapaneseInp.Text = File.ReadAllText(datapath + "\\JapaneseInp.txt");
            // An empty file becomes 30 blank lines (29 line breaks) so the box starts with rows.
            // This goes through Instance, which is this form only when it was opened through
            // Instance.
            if (richJapaneseInp.Text == "") { Instance.richJapaneseInp.Lines = Enumerable.Repeat("", 30).ToArray(); }
            richJapaneseInp.BackColor = SystemColors.Control;
        }

        /// <summary>
        /// Closing by the user is cancelled and the form only hidden, so the same object stays alive
        /// and Instance returns it again; an application exit or shutdown closes it. The text and
        /// bounds are saved before hiding.
        /// </summary>
        private void JapaneseForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            File.WriteAllText(datapath + "\\JapaneseInp.txt", richJapaneseInp.Text, new UTF8Encoding(false));
            SetConfig.rect2 = this.Bounds;
            SetConfig.Save();
            this.Hide();
            // Hide runs for every close reason, but the close is cancelled only for UserClosing,
            // so an application exit still closes the form.
            e.Cancel = e.CloseReason == CloseReason.UserClosing;
        }

        private void 上書ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // UTF-8 without a byte order mark, the same format as the other saves.
            File.WriteAllText(datapath + "\\JapaneseInp.txt", richJapaneseInp.Text, new UTF8Encoding(false));
        }

        private void cLEARToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The text is cleared only when zalbenex.Message returns true for the OK/Cancel
            // prompt.
            if (zalbenex.Message("削除して良いですか？", MessageIcon.WarningOKCancel))
            {
                richJapaneseInp.Text = "";
            }
        }

        private async void 翻訳ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!AppGlobals.CheckAuth_key()) return;

            string selectedtxt = "";
            // Items[1] is toolStripTextBox1, going by the AddRange order. Unlike SelectWord, this
            // does not clear it afterwards.
            if (contextMenuStrip1.Items[1].Text == "")
            {
                if (richJapaneseInp.SelectedText == "")
                {
                   selectedtxt = AppGlobals.GetLineString(richJapaneseInp);
                }
                else { selectedtxt = richJapaneseInp.SelectedText; }
            }
            else
            {
                selectedtxt = contextMenuStrip1.Items[1].Text;

            }

            AppGlobals.Translat(selectedtxt, "", false);

        }

        private void richJapaneseInp_Click(object sender, EventArgs e)
        {
            // Clears the placeholder sentence on the first click so the user starts from an empty
            // box.
            if (richJapaneseInp.Text == "ここには英作文で使う日本語を入力してください。")
            {
                richJapaneseInp.Text = "";
            }

        }

        private void toolStripTextBox1_Click(object sender, EventArgs e)
        {
        }

        private void 全翻訳ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            AppGlobals.Translat(richJapaneseInp.Text, "", false);

        }

        private void topMostToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (TopMost == true)
            {
                TopMost = false;
            }
            else
            {
                TopMost = true;
            }
        }

        private void richJapaneseInp_TextChanged(object sender, EventArgs e)
        {

        }

        private void を付けるToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Replaces the whole text with AddTen's result, not just the selection.
            richJapaneseInp.Text = AppGlobals.AddTen(richJapaneseInp.Text);

        }

        /// <summary>
        /// Picks text in the same order as the translate command, then empties the menu text box so
        /// the next command falls back to the selection.
        /// </summary>
        string SelectWord(LineNumberedRichTextBox textb)
        {
            string selectedtxt = "";


            if (contextMenuStrip1.Items[1].Text == "")
            {
                if (textb.SelectedText == "")
                {
                    selectedtxt = AppGlobals.GetLineString(textb);
                }
                else { selectedtxt = textb.SelectedText; }
            }
            else
            {
                selectedtxt = contextMenuStrip1.Items[1].Text;

            }

            if (contextMenuStrip1.Items[1].Text != "")
                contextMenuStrip1.Items[1].Text = "";

            return selectedtxt;
        }
        private void toolStripMenuItem3_Click(object sender, EventArgs e)
        {

            string selectWord ="";
            String url = "";
            // Both branches build the same URL. For example, "run" becomes the query "run 英語",
            // with the space sent as %20 and the Japanese percent-encoded as UTF-8.
            if (contextMenuStrip1.Items[1].Text == "")
            {
                selectWord= SelectWord(richJapaneseInp);
                url = "https://www.google.com/search?q=" + Uri.EscapeDataString(selectWord + " 英語");

            }
            else
            {
                selectWord= contextMenuStrip1.Items[1].Text;

                url = "https://www.google.com/search?q=" + Uri.EscapeDataString(selectWord + " 英語");

            }

            // UseShellExecute lets the shell open the URL in the default browser instead of
            // running it as a program.
            Process.Start(new ProcessStartInfo() { FileName = url, UseShellExecute = true });

            if (contextMenuStrip1.Items[1].Text != "")
                contextMenuStrip1.Items[1].Text = "";



        }
        private void toolStripMenuItem4_Click(object sender, EventArgs e)
        {
            // The order matters: translation reads the menu text box without clearing it, and the
            // search then reads and clears it, so both use the same typed text.
            翻訳ToolStripMenuItem_Click(null, null);
            toolStripMenuItem3_Click(null, null);
        }

        /// <summary>
        /// Interval 300000 ms gives an autosave every five minutes.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            File.WriteAllText(datapath + "\\JapaneseInp.txt", richJapaneseInp.Text, new UTF8Encoding(false));
        }

        /// <summary>
        /// Saves before the menu shows, so the text is on disk before any command runs.
        /// </summary>
        private void contextMenuStrip1_Opening(object sender, CancelEventArgs e)
        {
            File.WriteAllText(datapath + "\\JapaneseInp.txt", richJapaneseInp.Text, new UTF8Encoding(false));

        }

        private IContainer components;

        public LineNumberedRichTextBox richJapaneseInp;

        private ContextMenuStrip contextMenuStrip1;

        private ToolStripMenuItem 上書ToolStripMenuItem;

        private ToolStripSeparator toolStripMenuItem1;

        private ToolStripMenuItem cLEARToolStripMenuItem;

        private ToolStripMenuItem 翻訳ToolStripMenuItem;

        private Panel panel1;

        private ToolStripTextBox toolStripTextBox1;

        private ToolStripMenuItem 全翻訳ToolStripMenuItem;

        private ToolStripMenuItem topMostToolStripMenuItem;

        private ToolStripMenuItem を付けるToolStripMenuItem;

        private ToolStripSeparator toolStripMenuItem2;

        private ToolStripMenuItem toolStripMenuItem3;

        private ToolStripMenuItem toolStripMenuItem4;

        private ToolStripSeparator toolStripMenuItem5;

        private Timer timer1;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Several items are created with Visible = false, so the menu shows only the text box,
        /// search, 重なり, text delete and 上書 until that changes.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(JapaneseForm));
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.翻訳ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripTextBox1 = new System.Windows.Forms.ToolStripTextBox();
            this.全翻訳ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripSeparator();
            this.topMostToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.を付けるToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cLEARToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.上書ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.panel1 = new System.Windows.Forms.Panel();
            this.richJapaneseInp = new Bing.LineNumberedRichTextBox();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.contextMenuStrip1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.翻訳ToolStripMenuItem,
            this.toolStripTextBox1,
            this.全翻訳ToolStripMenuItem,
            this.toolStripMenuItem1,
            this.toolStripMenuItem3,
            this.toolStripMenuItem4,
            this.toolStripMenuItem5,
            this.topMostToolStripMenuItem,
            this.を付けるToolStripMenuItem,
            this.cLEARToolStripMenuItem,
            this.toolStripMenuItem2,
            this.上書ToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(311, 248);
            this.contextMenuStrip1.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip1_Opening);
            // 
            // 翻訳ToolStripMenuItem
            // 
            this.翻訳ToolStripMenuItem.Name = "翻訳ToolStripMenuItem";
            this.翻訳ToolStripMenuItem.Size = new System.Drawing.Size(310, 22);
            this.翻訳ToolStripMenuItem.Text = "部分翻訳";
            this.翻訳ToolStripMenuItem.Visible = false;
            this.翻訳ToolStripMenuItem.Click += new System.EventHandler(this.翻訳ToolStripMenuItem_Click);
            // 
            // toolStripTextBox1
            // 
            this.toolStripTextBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.toolStripTextBox1.Font = new System.Drawing.Font("Yu Gothic UI", 10.5F);
            this.toolStripTextBox1.Name = "toolStripTextBox1";
            this.toolStripTextBox1.Size = new System.Drawing.Size(250, 26);
            this.toolStripTextBox1.Click += new System.EventHandler(this.toolStripTextBox1_Click);
            // 
            // 全翻訳ToolStripMenuItem
            // 
            this.全翻訳ToolStripMenuItem.Name = "全翻訳ToolStripMenuItem";
            this.全翻訳ToolStripMenuItem.Size = new System.Drawing.Size(310, 22);
            this.全翻訳ToolStripMenuItem.Text = "全翻訳";
            this.全翻訳ToolStripMenuItem.Visible = false;
            this.全翻訳ToolStripMenuItem.Click += new System.EventHandler(this.全翻訳ToolStripMenuItem_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(307, 6);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(310, 22);
            this.toolStripMenuItem3.Text = "グーグル検索";
            this.toolStripMenuItem3.Click += new System.EventHandler(this.toolStripMenuItem3_Click);
            // 
            // toolStripMenuItem4
            // 
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            this.toolStripMenuItem4.Size = new System.Drawing.Size(310, 22);
            this.toolStripMenuItem4.Text = "グーグル検索と部分翻訳";
            this.toolStripMenuItem4.Visible = false;
            this.toolStripMenuItem4.Click += new System.EventHandler(this.toolStripMenuItem4_Click);
            // 
            // toolStripMenuItem5
            // 
            this.toolStripMenuItem5.Name = "toolStripMenuItem5";
            this.toolStripMenuItem5.Size = new System.Drawing.Size(307, 6);
            // 
            // topMostToolStripMenuItem
            // 
            this.topMostToolStripMenuItem.Name = "topMostToolStripMenuItem";
            this.topMostToolStripMenuItem.Size = new System.Drawing.Size(310, 22);
            this.topMostToolStripMenuItem.Text = "重なり";
            this.topMostToolStripMenuItem.Click += new System.EventHandler(this.topMostToolStripMenuItem_Click);
            // 
            // を付けるToolStripMenuItem
            // 
            this.を付けるToolStripMenuItem.Name = "を付けるToolStripMenuItem";
            this.を付けるToolStripMenuItem.Size = new System.Drawing.Size(310, 22);
            this.を付けるToolStripMenuItem.Text = "・を付ける";
            this.を付けるToolStripMenuItem.Visible = false;
            this.を付けるToolStripMenuItem.Click += new System.EventHandler(this.を付けるToolStripMenuItem_Click);
            // 
            // cLEARToolStripMenuItem
            // 
            this.cLEARToolStripMenuItem.Name = "cLEARToolStripMenuItem";
            this.cLEARToolStripMenuItem.Size = new System.Drawing.Size(310, 22);
            this.cLEARToolStripMenuItem.Text = "テキスト削除";
            this.cLEARToolStripMenuItem.Click += new System.EventHandler(this.cLEARToolStripMenuItem_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(307, 6);
            // 
            // 上書ToolStripMenuItem
            // 
            this.上書ToolStripMenuItem.Name = "上書ToolStripMenuItem";
            this.上書ToolStripMenuItem.Size = new System.Drawing.Size(310, 22);
            this.上書ToolStripMenuItem.Text = "上書";
            this.上書ToolStripMenuItem.Click += new System.EventHandler(this.上書ToolStripMenuItem_Click);
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.richJapaneseInp);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(471, 354);
            this.panel1.TabIndex = 189;
            // 
            // richJapaneseInp
            // 
            this.richJapaneseInp.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.richJapaneseInp.ContextMenuStrip = this.contextMenuStrip1;
            this.richJapaneseInp.DetectUrls = true;
            this.richJapaneseInp.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.richJapaneseInp.LineNumberFont = new System.Drawing.Font("Consolas", 10F);
            this.richJapaneseInp.Lines = new string[0];
            this.richJapaneseInp.Location = new System.Drawing.Point(8, 12);
            this.richJapaneseInp.Name = "richJapaneseInp";
            this.richJapaneseInp.ReadOnly = false;
            this.richJapaneseInp.Rtf = "{\\rtf1\\ansi\\ansicpg932\\deff0\\nouicompat\\deflang1033\\deflangfe1041{\\fonttbl{\\f0\\fn" +
    "il\\fcharset128 MS UI Gothic;}}\r\n{\\*\\generator Riched20 10.0.26100}\\viewkind4\\uc1" +
    " \r\n\\pard\\f0\\fs24\\lang1041\\par\r\n}\r\n";
            this.richJapaneseInp.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.Vertical;
            this.richJapaneseInp.SelectedText = "";
            this.richJapaneseInp.SelectionAlignment = System.Windows.Forms.HorizontalAlignment.Left;
            this.richJapaneseInp.SelectionBackColor = System.Drawing.SystemColors.Window;
            this.richJapaneseInp.SelectionColor = System.Drawing.Color.Black;
            this.richJapaneseInp.SelectionLength = 0;
            this.richJapaneseInp.SelectionStart = 0;
            this.richJapaneseInp.ShortcutsEnabled = true;
            this.richJapaneseInp.Size = new System.Drawing.Size(454, 337);
            this.richJapaneseInp.TabIndex = 188;
            this.richJapaneseInp.WordWrap = true;
            this.richJapaneseInp.TextChanged += new System.EventHandler(this.richJapaneseInp_TextChanged);
            this.richJapaneseInp.Click += new System.EventHandler(this.richJapaneseInp_Click);
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Interval = 300000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // JapaneseForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(471, 354);
            this.Controls.Add(this.panel1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "JapaneseForm";
            this.Text = "日本語";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.JapaneseForm_FormClosing);
            this.Load += new System.EventHandler(this.JapaneseForm_Load);
            this.contextMenuStrip1.ResumeLayout(false);
            this.contextMenuStrip1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
