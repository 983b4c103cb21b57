namespace Bing
{
    partial class FormBig
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormBig));
            this.richTextAllDis = new LineNumberedRichTextBox();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.翻訳ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripTextBox1 = new System.Windows.Forms.ToolStripTextBox();
            this.全翻訳ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.英和辞書ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.改行ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.空行削除ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.コピーToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.全コピーToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cLEARToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.panel1 = new System.Windows.Forms.Panel();
            this.txtTitle = new System.Windows.Forms.TextBox();
            this.btnMakeHtml = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.txtBodyLineCount = new System.Windows.Forms.Label();
            this.labelGGyousuu = new System.Windows.Forms.Label();
            this.btnResult = new System.Windows.Forms.Button();
            this.button3 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.labelHozon = new System.Windows.Forms.Label();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.panel2 = new System.Windows.Forms.Panel();
            this.timer2 = new System.Windows.Forms.Timer(this.components);
            this.contextMenuStrip1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // richTextAllDis
            // 
            this.richTextAllDis.DetectUrls = true;
            this.richTextAllDis.Dock = System.Windows.Forms.DockStyle.Fill;
            this.richTextAllDis.LineNumberFont = new System.Drawing.Font("MS UI Gothic", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.richTextAllDis.Lines = new string[] {
        "",
        "",
        ""};
            this.richTextAllDis.Location = new System.Drawing.Point(0, 0);
            this.richTextAllDis.Name = "richTextAllDis";
            this.richTextAllDis.ReadOnly = false;
            this.richTextAllDis.Rtf = resources.GetString("richTextAllDis.Rtf");
            this.richTextAllDis.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.ForcedVertical;
            this.richTextAllDis.ContextMenuStrip = this.contextMenuStrip1;
            this.richTextAllDis.SelectedText = "";
            this.richTextAllDis.SelectionAlignment = System.Windows.Forms.HorizontalAlignment.Left;
            this.richTextAllDis.SelectionBackColor = System.Drawing.SystemColors.Window;
            this.richTextAllDis.SelectionColor = System.Drawing.Color.Black;
            this.richTextAllDis.SelectionLength = 0;
            this.richTextAllDis.SelectionStart = 0;
            this.richTextAllDis.ShortcutsEnabled = true;
            this.richTextAllDis.Size = new System.Drawing.Size(758, 345);
            this.richTextAllDis.TabIndex = 188;
            this.richTextAllDis.WordWrap = true;
            this.richTextAllDis.TextChanged += new System.EventHandler(this.richTextAllDis_TextChanged);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.翻訳ToolStripMenuItem,
            this.toolStripTextBox1,
            this.全翻訳ToolStripMenuItem,
            this.toolStripMenuItem3,
            this.英和辞書ToolStripMenuItem,
            this.toolStripMenuItem1,
            this.改行ToolStripMenuItem,
            this.空行削除ToolStripMenuItem,
            this.toolStripMenuItem2,
            this.コピーToolStripMenuItem,
            this.全コピーToolStripMenuItem,
            this.cLEARToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(311, 239);
            this.contextMenuStrip1.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip1_Opening);
            // 
            // 翻訳ToolStripMenuItem
            // 
            this.翻訳ToolStripMenuItem.Name = "翻訳ToolStripMenuItem";
            this.翻訳ToolStripMenuItem.Size = new System.Drawing.Size(310, 22);
            this.翻訳ToolStripMenuItem.Text = "部分翻訳";
            this.翻訳ToolStripMenuItem.Click += new System.EventHandler(this.翻訳ToolStripMenuItem_Click);
            // 
            // toolStripTextBox1
            // 
            this.toolStripTextBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.toolStripTextBox1.Font = new System.Drawing.Font("Yu Gothic UI", 9F);
            this.toolStripTextBox1.Name = "toolStripTextBox1";
            this.toolStripTextBox1.Size = new System.Drawing.Size(250, 23);
            // 
            // 全翻訳ToolStripMenuItem
            // 
            this.全翻訳ToolStripMenuItem.Name = "全翻訳ToolStripMenuItem";
            this.全翻訳ToolStripMenuItem.Size = new System.Drawing.Size(310, 22);
            this.全翻訳ToolStripMenuItem.Text = "全翻訳";
            this.全翻訳ToolStripMenuItem.Click += new System.EventHandler(this.全翻訳ToolStripMenuItem_Click);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(310, 22);
            this.toolStripMenuItem3.Text = "グーグル検索";
            this.toolStripMenuItem3.Click += new System.EventHandler(this.toolStripMenuItem3_Click);
            // 
            // 英和辞書ToolStripMenuItem
            // 
            this.英和辞書ToolStripMenuItem.Name = "英和辞書ToolStripMenuItem";
            this.英和辞書ToolStripMenuItem.Size = new System.Drawing.Size(310, 22);
            this.英和辞書ToolStripMenuItem.Text = "英和辞書";
            this.英和辞書ToolStripMenuItem.Visible = false;
            this.英和辞書ToolStripMenuItem.Click += new System.EventHandler(this.英和辞書ToolStripMenuItem_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(307, 6);
            // 
            // 改行ToolStripMenuItem
            // 
            this.改行ToolStripMenuItem.Name = "改行ToolStripMenuItem";
            this.改行ToolStripMenuItem.Size = new System.Drawing.Size(310, 22);
            this.改行ToolStripMenuItem.Text = "改行";
            this.改行ToolStripMenuItem.Visible = false;
            this.改行ToolStripMenuItem.Click += new System.EventHandler(this.改行ToolStripMenuItem_Click);
            // 
            // 空行削除ToolStripMenuItem
            // 
            this.空行削除ToolStripMenuItem.Name = "空行削除ToolStripMenuItem";
            this.空行削除ToolStripMenuItem.Size = new System.Drawing.Size(310, 22);
            this.空行削除ToolStripMenuItem.Text = "空行削除";
            this.空行削除ToolStripMenuItem.Visible = false;
            this.空行削除ToolStripMenuItem.Click += new System.EventHandler(this.空行削除ToolStripMenuItem_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(307, 6);
            // 
            // コピーToolStripMenuItem
            // 
            this.コピーToolStripMenuItem.Name = "コピーToolStripMenuItem";
            this.コピーToolStripMenuItem.Size = new System.Drawing.Size(310, 22);
            this.コピーToolStripMenuItem.Text = "部分コピー";
            this.コピーToolStripMenuItem.Click += new System.EventHandler(this.コピーToolStripMenuItem_Click);
            // 
            // 全コピーToolStripMenuItem
            // 
            this.全コピーToolStripMenuItem.Name = "全コピーToolStripMenuItem";
            this.全コピーToolStripMenuItem.Size = new System.Drawing.Size(310, 22);
            this.全コピーToolStripMenuItem.Text = "全コピー";
            this.全コピーToolStripMenuItem.Click += new System.EventHandler(this.全コピーToolStripMenuItem_Click);
            // 
            // cLEARToolStripMenuItem
            // 
            this.cLEARToolStripMenuItem.Name = "cLEARToolStripMenuItem";
            this.cLEARToolStripMenuItem.Size = new System.Drawing.Size(310, 22);
            this.cLEARToolStripMenuItem.Text = "テキスト削除";
            this.cLEARToolStripMenuItem.Click += new System.EventHandler(this.cLEARToolStripMenuItem_Click);
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.txtTitle);
            this.panel1.Controls.Add(this.btnMakeHtml);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.txtBodyLineCount);
            this.panel1.Controls.Add(this.labelGGyousuu);
            this.panel1.Controls.Add(this.btnResult);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(758, 41);
            this.panel1.TabIndex = 189;
            // 
            // txtTitle
            // 
            this.txtTitle.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtTitle.Location = new System.Drawing.Point(97, 12);
            this.txtTitle.Name = "txtTitle";
            this.txtTitle.Size = new System.Drawing.Size(294, 19);
            this.txtTitle.TabIndex = 1;
            this.txtTitle.WordWrap = false;
            // 
            // btnMakeHtml
            // 
            this.btnMakeHtml.BackColor = System.Drawing.Color.Navy;
            this.btnMakeHtml.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnMakeHtml.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnMakeHtml.ForeColor = System.Drawing.Color.White;
            this.btnMakeHtml.Location = new System.Drawing.Point(671, 5);
            this.btnMakeHtml.Name = "btnMakeHtml";
            this.btnMakeHtml.Size = new System.Drawing.Size(75, 30);
            this.btnMakeHtml.TabIndex = 194;
            this.btnMakeHtml.Text = "確認";
            this.btnMakeHtml.UseVisualStyleBackColor = false;
            this.btnMakeHtml.Visible = false;
            this.btnMakeHtml.Click += new System.EventHandler(this.btnMakeHtml_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label3.Location = new System.Drawing.Point(4, 13);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(95, 15);
            this.label3.TabIndex = 198;
            this.label3.Text = "ﾀｲﾄﾙ(空欄可)";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label2.Location = new System.Drawing.Point(397, 15);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(37, 15);
            this.label2.TabIndex = 197;
            this.label2.Text = "行数";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label1.Location = new System.Drawing.Point(450, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(16, 16);
            this.label1.TabIndex = 196;
            this.label1.Text = "/";
            // 
            // txtBodyLineCount
            // 
            this.txtBodyLineCount.AutoSize = true;
            this.txtBodyLineCount.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtBodyLineCount.Location = new System.Drawing.Point(463, 15);
            this.txtBodyLineCount.Name = "txtBodyLineCount";
            this.txtBodyLineCount.Size = new System.Drawing.Size(16, 16);
            this.txtBodyLineCount.TabIndex = 195;
            this.txtBodyLineCount.Text = "0";
            // 
            // labelGGyousuu
            // 
            this.labelGGyousuu.AutoSize = true;
            this.labelGGyousuu.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelGGyousuu.Location = new System.Drawing.Point(431, 15);
            this.labelGGyousuu.Name = "labelGGyousuu";
            this.labelGGyousuu.Size = new System.Drawing.Size(16, 16);
            this.labelGGyousuu.TabIndex = 194;
            this.labelGGyousuu.Text = "0";
            // 
            // btnResult
            // 
            this.btnResult.AllowDrop = true;
            this.btnResult.BackColor = System.Drawing.Color.Navy;
            this.btnResult.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnResult.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnResult.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnResult.ForeColor = System.Drawing.Color.White;
            this.btnResult.Location = new System.Drawing.Point(484, 5);
            this.btnResult.Name = "btnResult";
            this.btnResult.Size = new System.Drawing.Size(261, 30);
            this.btnResult.TabIndex = 0;
            this.btnResult.Text = "データベースに登録";
            this.btnResult.UseVisualStyleBackColor = false;
            this.btnResult.Click += new System.EventHandler(this.btnResult_Click_1);
            // 
            // button3
            // 
            this.button3.Location = new System.Drawing.Point(363, 23);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(75, 23);
            this.button3.TabIndex = 193;
            this.button3.Text = "button3";
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Visible = false;
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(455, 6);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(81, 27);
            this.button2.TabIndex = 193;
            this.button2.Text = "空行削除";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Visible = false;
            this.button2.Click += new System.EventHandler(this.button2_Click_2);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(542, 3);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(95, 27);
            this.button1.TabIndex = 191;
            this.button1.Text = "改行";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Visible = false;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // labelHozon
            // 
            this.labelHozon.AutoSize = true;
            this.labelHozon.BackColor = System.Drawing.Color.White;
            this.labelHozon.Font = new System.Drawing.Font("MS UI Gothic", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelHozon.ForeColor = System.Drawing.Color.Blue;
            this.labelHozon.Location = new System.Drawing.Point(194, 106);
            this.labelHozon.Name = "labelHozon";
            this.labelHozon.Size = new System.Drawing.Size(379, 66);
            this.labelHozon.TabIndex = 192;
            this.labelHozon.Text = "登録しました。\r\nデータベース画面に移ります。";
            this.labelHozon.Visible = false;
            // 
            // timer1
            // 
            this.timer1.Interval = 2000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.button3);
            this.panel2.Controls.Add(this.button1);
            this.panel2.Controls.Add(this.button2);
            this.panel2.Controls.Add(this.labelHozon);
            this.panel2.Controls.Add(this.richTextAllDis);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 41);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(758, 345);
            this.panel2.TabIndex = 194;
            // 
            // timer2
            // 
            this.timer2.Interval = 3000;
            this.timer2.Tick += new System.EventHandler(this.timer2_Tick);
            // 
            // FormBig
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(758, 386);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.MinimumSize = new System.Drawing.Size(774, 425);
            this.Name = "FormBig";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "確認";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormBig_FormClosing);
            this.Load += new System.EventHandler(this.FormBig_Load);
            this.Shown += new System.EventHandler(this.FormBig_Shown);
            this.SizeChanged += new System.EventHandler(this.FormBig_SizeChanged);
            this.contextMenuStrip1.ResumeLayout(false);
            this.contextMenuStrip1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);

        }

        public LineNumberedRichTextBox richTextAllDis;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnResult;
        public System.Windows.Forms.Label labelHozon;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem 改行ToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem コピーToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem cLEARToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 翻訳ToolStripMenuItem;
        private System.Windows.Forms.Timer timer2;
        private System.Windows.Forms.ToolStripMenuItem 英和辞書ToolStripMenuItem;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.ToolStripMenuItem 空行削除ToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.ToolStripTextBox toolStripTextBox1;
        private System.Windows.Forms.ToolStripMenuItem 全翻訳ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 全コピーToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem3;
        private System.Windows.Forms.TextBox txtTitle;
        private System.Windows.Forms.Label labelGGyousuu;
        private System.Windows.Forms.Label txtBodyLineCount;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button btnMakeHtml;
    }
}
