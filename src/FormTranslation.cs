/*
 * Shows text in a topmost rich text box whose context menu can copy it, break lines after each 。,
 * translate it or open a dictionary lookup. The constructor flag picks which of two saved
 * rectangles in SetConfig the window restores on load and writes back on close: RecTranslat when
 * true, RecTranslat2 when false. This lets the two modes keep separate positions. On load the box
 * font is rebuilt from SetConfig.FontTranslation. On close the bounds are saved and the text or
 * selection is copied to the clipboard. The translation items hand text to AppGlobals.Translat,
 * and the dictionary item hands the box itself to AppGlobals.Dic.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Windows.Forms;

namespace Bing
{
    public class FormTranslation : Form
    {
        /// <summary>
        /// Set in the constructor before InitializeComponent wires the Load and FormClosing
        /// handlers, so both handlers see the final value.
        /// </summary>
        bool isNihongo = false;
        private IContainer components;
        public RichTextBox richJapaneseInp;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem 翻訳ToolStripMenuItem;
        private ToolStripSeparator toolStripMenuItem1;
        private ToolStripMenuItem 改行ToolStripMenuItem;
        private ToolStripMenuItem コピーして閉じるToolStripMenuItem;
        private ToolStripMenuItem 翻訳ToolStripMenuItem1;
        private ToolStripSeparator toolStripMenuItem2;
        private ToolStripMenuItem 全翻訳ToolStripMenuItem;
        private ToolStripMenuItem 英和辞書ToolStripMenuItem;

        public FormTranslation(bool _isNihongo)
        {
            isNihongo = _isNihongo;
            InitializeComponent();
        }

        private void FormTranslation_Load(object sender, EventArgs e)
        {
            // A saved X of zero or less for this mode counts as no saved position, so the
            // designer's centered placement is kept.
            if((isNihongo ? SetConfig.RecTranslat : SetConfig.RecTranslat2).X > 0)
            {
                if (isNihongo)
                {
                    this.Bounds = SetConfig.RecTranslat;
                }
                else
                {
                    this.Bounds = SetConfig.RecTranslat2;
                }
            }
            // When RecTranslat2 has a negative X, the window becomes 500 by 500 at left 160, top
            // 80, replacing any bounds applied above.
            if(SetConfig.RecTranslat2.X < 0)
            {
                this.Width = this.Height = 500;
                this.Left = 160;
                this.Top = 80;
            }
            // Only the family is kept from the designer font. The size comes from
            // SetConfig.FontTranslation and the style is forced to bold, so a setting of 14 gives
            // 14-point bold MS UI Gothic.
            Font font = new System.Drawing.Font(richJapaneseInp.Font.FontFamily, SetConfig.FontTranslation, FontStyle.Bold);
            richJapaneseInp.Font = font;

        }
        private void FormTranslation_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Bounds are saved before the copy, so they persist even when the copy throws.
            // Clipboard.SetText rejects an empty string, so an empty box is not copied.
            try
            {
                if (isNihongo)
                {
                    SetConfig.RecTranslat = this.Bounds;
                }
                else
                {
                    SetConfig.RecTranslat2 = this.Bounds;
                }
                SetConfig.Save();
                if (richJapaneseInp.Text == "")
                {
                    return;
                }
                // With no selection the whole text is copied, otherwise only the selected part.
                if(richJapaneseInp.SelectedText == "")
                {
                    Clipboard.SetText(richJapaneseInp.Text);
                }
                else
                {
                    Clipboard.SetText(richJapaneseInp.SelectedText);
                }
            }
            catch (Exception ex)
            {
                // Any exception from saving or the clipboard is shown in a stop-icon message. The
                // close still goes ahead because e.Cancel is never set.
                zalbenex.Message(ex.ToString(), MessageIcon.Stop);
            }
        }

        /// <summary>
        /// This is the item labelled コピー. It copies the selection, or all text when nothing is
        /// selected; an empty box is not copied.
        /// </summary>
        private void 翻訳ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (richJapaneseInp.Text == "")
            {
                return;
            }
            if (richJapaneseInp.SelectedText == "")
            {
                Clipboard.SetText(richJapaneseInp.Text);
            }
            else
            {
                Clipboard.SetText(richJapaneseInp.SelectedText);
            }
        }

        private void contextMenuStrip1_Opening(object sender, CancelEventArgs e)
        {

        }

        private void 改行ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Adds a CRLF after every 。 by replacing the whole Text. Running it twice adds a
            // second break after each one, since "。\r\n" still contains 。.
            richJapaneseInp.Text = richJapaneseInp.Text.Replace("。", "。\r\n");
        }

        /// <summary>
        /// Uses the same copy rule as コピー and then closes. Close raises FormClosing, which saves
        /// the bounds and copies the same text or selection a second time.
        /// </summary>
        private void コピーして閉じるToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (richJapaneseInp.Text == "")
            {
                Close();
                return;
            }
            if (richJapaneseInp.SelectedText == "")
            {
                Clipboard.SetText(richJapaneseInp.Text);
            }
            else
            {
                Clipboard.SetText(richJapaneseInp.SelectedText);
            }
            Close();

        }

        /// <summary>
        /// 部分翻訳 sends the selection, or the whole text when nothing is selected, to
        /// AppGlobals.Translat with an empty string and false. Any exception is swallowed without a
        /// message.
        /// </summary>
        private async void 翻訳ToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            try
            {
                string text = "";
                if(richJapaneseInp.SelectedText == "")
                {
                    text = richJapaneseInp.Text;

                }
                else
                {
                    text = richJapaneseInp.SelectedText;
                }
                AppGlobals.Translat(text, "", false);
                if(contextMenuStrip1.Items[1] is ToolStripTextBox && contextMenuStrip1.Items[1].Text != "")
                {
                    contextMenuStrip1.Items[1].Text = "";
                }
            }
            catch (Exception)
            {
            }
        }

        private void richJapaneseInp_TextChanged(object sender, EventArgs e)
        {

        }

        private void 全翻訳ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // 全翻訳 always sends the whole text, whatever is selected, with the same extra arguments
            // as 部分翻訳.
            AppGlobals.Translat(richJapaneseInp.Text, "", false);
        }

        private void 英和辞書ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Passes the box control itself rather than a string.
            AppGlobals.Dic(richJapaneseInp);
        }

        /// <summary>
        /// The components container owns contextMenuStrip1, so the menu is disposed here before the
        /// base form disposes its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The AddRange order fixes the menu indices: 0 部分翻訳, 1 全翻訳, 2 英和辞書, 3 separator, 4 改行, 5
        /// separator, 6 コピー, 7 コピーして閉じる. The box fills the client area, and the form is topmost and
        /// centered unless Load applies saved bounds.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FormTranslation));
            richJapaneseInp = new RichTextBox();
            contextMenuStrip1 = new ContextMenuStrip(components);
            翻訳ToolStripMenuItem1 = new ToolStripMenuItem();
            全翻訳ToolStripMenuItem = new ToolStripMenuItem();
            英和辞書ToolStripMenuItem = new ToolStripMenuItem();
            toolStripMenuItem2 = new ToolStripSeparator();
            改行ToolStripMenuItem = new ToolStripMenuItem();
            toolStripMenuItem1 = new ToolStripSeparator();
            翻訳ToolStripMenuItem = new ToolStripMenuItem();
            コピーして閉じるToolStripMenuItem = new ToolStripMenuItem();
            contextMenuStrip1.SuspendLayout();
            SuspendLayout();
            // 
            // richJapaneseInp
            // 
            richJapaneseInp.BorderStyle = BorderStyle.FixedSingle;
            richJapaneseInp.ContextMenuStrip = contextMenuStrip1;
            richJapaneseInp.Dock = DockStyle.Fill;
            richJapaneseInp.Font = new Font("MS UI Gothic", 12F, FontStyle.Regular, GraphicsUnit.Point, 128);
            richJapaneseInp.Location = new Point(0, 0);
            richJapaneseInp.Name = "richJapaneseInp";
            richJapaneseInp.Size = new Size(406, 336);
            richJapaneseInp.TabIndex = 189;
            richJapaneseInp.Text = "";
            richJapaneseInp.TextChanged += richJapaneseInp_TextChanged;
            // 
            // contextMenuStrip1
            // 
            contextMenuStrip1.Items.AddRange(new ToolStripItem[] {
            翻訳ToolStripMenuItem1,
            全翻訳ToolStripMenuItem,
            英和辞書ToolStripMenuItem,
            toolStripMenuItem2,
            改行ToolStripMenuItem,
            toolStripMenuItem1,
            翻訳ToolStripMenuItem,
            コピーして閉じるToolStripMenuItem});
            contextMenuStrip1.Name = "contextMenuStrip1";
            contextMenuStrip1.Size = new Size(163, 160);
            contextMenuStrip1.Opening += contextMenuStrip1_Opening;
            // 
            // 翻訳ToolStripMenuItem1
            // 
            翻訳ToolStripMenuItem1.Name = "翻訳ToolStripMenuItem1";
            翻訳ToolStripMenuItem1.Size = new Size(162, 24);
            翻訳ToolStripMenuItem1.Text = "部分翻訳";
            翻訳ToolStripMenuItem1.Click += 翻訳ToolStripMenuItem1_Click;
            // 
            // 全翻訳ToolStripMenuItem
            // 
            全翻訳ToolStripMenuItem.Name = "全翻訳ToolStripMenuItem";
            全翻訳ToolStripMenuItem.Size = new Size(162, 24);
            全翻訳ToolStripMenuItem.Text = "全翻訳";
            全翻訳ToolStripMenuItem.Click += 全翻訳ToolStripMenuItem_Click;
            // 
            // 英和辞書ToolStripMenuItem
            // 
            英和辞書ToolStripMenuItem.Name = "英和辞書ToolStripMenuItem";
            英和辞書ToolStripMenuItem.Size = new Size(162, 24);
            英和辞書ToolStripMenuItem.Text = "英和辞書";
            英和辞書ToolStripMenuItem.Click += 英和辞書ToolStripMenuItem_Click;
            // 
            // toolStripMenuItem2
            // 
            toolStripMenuItem2.Name = "toolStripMenuItem2";
            toolStripMenuItem2.Size = new Size(159, 6);
            // 
            // 改行ToolStripMenuItem
            // 
            改行ToolStripMenuItem.Name = "改行ToolStripMenuItem";
            改行ToolStripMenuItem.Size = new Size(162, 24);
            改行ToolStripMenuItem.Text = "改行";
            改行ToolStripMenuItem.Click += 改行ToolStripMenuItem_Click;
            // 
            // toolStripMenuItem1
            // 
            toolStripMenuItem1.Name = "toolStripMenuItem1";
            toolStripMenuItem1.Size = new Size(159, 6);
            // 
            // 翻訳ToolStripMenuItem
            // 
            翻訳ToolStripMenuItem.Name = "翻訳ToolStripMenuItem";
            翻訳ToolStripMenuItem.Size = new Size(162, 24);
            翻訳ToolStripMenuItem.Text = "コピー";
            翻訳ToolStripMenuItem.Click += 翻訳ToolStripMenuItem_Click;
            // 
            // コピーして閉じるToolStripMenuItem
            // 
            コピーして閉じるToolStripMenuItem.Name = "コピーして閉じるToolStripMenuItem";
            コピーして閉じるToolStripMenuItem.Size = new Size(162, 24);
            コピーして閉じるToolStripMenuItem.Text = "コピーして閉じる";
            コピーして閉じるToolStripMenuItem.Click += コピーして閉じるToolStripMenuItem_Click;
            // 
            // FormTranslation
            // 
            AutoScaleDimensions = new SizeF(6F, 12F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(406, 336);
            Controls.Add(richJapaneseInp);
            Icon = (Icon)resources.GetObject("$this.Icon");
            Name = "FormTranslation";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "翻訳";
            TopMost = true;
            FormClosing += FormTranslation_FormClosing;
            Load += FormTranslation_Load;
            contextMenuStrip1.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
