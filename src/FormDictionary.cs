/*
 * Shows a translation or meaning in a rich text box and lets the user edit, translate, search or
 * register words from it. The constructor used decides the mode: no arguments gives word
 * registration (mode 9999), a non-negative mode gives answer editing, and otherwise the window is
 * a read-only dictionary view. Load applies the font and the saved bounds, and closing saves the
 * bounds back. The context menu's second item, a text box, acts as an override. When it holds
 * text, the menu handlers use that text instead of the selection and then clear it.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Diagnostics;
namespace Bing;

public class FormDictionary : Form
{
  private string date;
  /// <summary>
  /// -1 means dictionary view, 9999 means word registration, and any other value of 0 or more means
  /// answer editing (see FormDictionary_Load).
  /// </summary>
  private int mode = -1;
  private string eiwa = "";
  private string tango = "";
  private string yaku = "";
  private IContainer components;
  private Button button1;
  private RichTextBox textBox1;
  private ContextMenuStrip contextMenuStrip1;
  private ToolStripMenuItem 翻訳ToolStripMenuItem;
  private ToolStripSeparator toolStripMenuItem1;
  private ToolStripMenuItem コピーToolStripMenuItem;
  public Button btnWordReg;
  private ToolStripMenuItem 閉じるToolStripMenuItem;
  private TextBox txtYourei;
  private TextBox txtImi;
  private Label label1;
  private Label label2;
  private Panel panel1;
  private ToolStripTextBox toolStripTextBox1;
  private Panel panel2;
  private ToolStripMenuItem 全翻訳ToolStripMenuItem;
  private ToolStripMenuItem toolStripMenuItem2;
  private ToolStripMenuItem toolStripMenuItem3;
  private ToolStripSeparator toolStripMenuItem4;
  private Button button2;
  private TextBox textTango;

  /// <summary>
  /// Sets mode 9999, which Load turns into the word registration title with the update button
  /// disabled.
  /// </summary>
  public FormDictionary()
  {
    this.mode = 9999;
    this.InitializeComponent();
  }

  public FormDictionary(string _tango)
  {
    this.tango = _tango;
    this.InitializeComponent();
  }

  public FormDictionary(string _tango, string _yaku)
  {
    this.tango = _tango;
    this.yaku = _yaku;
    this.InitializeComponent();
  }

  /// <summary>
  /// Only this overload sets date, the key that button1_Click uses to pick the row to update.
  /// </summary>
  public FormDictionary(string _eiwa, int _mode, string _date)
  {
    this.date = _date;
    this.mode = _mode;
    this.eiwa = _eiwa;
    this.InitializeComponent();
  }

  private void FormDictionary_Load(object sender, EventArgs e)
  {
    System.Drawing.Font font = new System.Drawing.Font(this.textBox1.Font.FontFamily, SetConfig.FontTranslation, System.Drawing.FontStyle.Bold);
    this.textTango.Font = this.textBox1.Font = font;
    this.Bounds = SetConfig.rectEiwa;
    // A non-empty tango fills the word box as well as the text box. Otherwise only eiwa is shown.
    if (this.tango != "")
    {
      this.textBox1.Text = this.yaku.Trim();
      this.textTango.Text = this.tango.Trim();
    }
    else
      this.textBox1.Text = this.eiwa.Trim();
    if (this.mode == 9999)
    {
      this.button1.Enabled = false;
      this.Text = "ユーザー単語登録";
    }
    else if (this.mode > -1)
    {
      this.button1.Enabled = true;
      this.Text = "回答変更";
    }
    else
    {
      this.button1.Enabled = false;
      this.Text = "英和辞書";
    }
  }

  private void button1_Click(object sender, EventArgs e)
  {
    // Single quotes are doubled so the text fits inside the SQL string literals. If date is null,
    // the WHERE value is empty.
    string inSql = $"UPDATE chatGPT SET answer='{this.textBox1.Text.Replace("'", "''")}'  WHERE inpData='{this.date?.Replace("'", "''")}'";
    DB.Commit(AppGlobals.conString, inSql);
    // Refreshes the main form's display before this window closes, so the edit shows at once.
    AppGlobals.formMain.btnDsp_Click(null, null);
    this.Close();
  }

  private void FormDictionary_FormClosing(object sender, FormClosingEventArgs e)
  {
    SetConfig.rectEiwa = this.Bounds;
    SetConfig.Save();
  }

  private void 翻訳ToolStripMenuItem_Click(object sender, EventArgs e)
  {
    if (!AppGlobals.CheckAuth_key())
      return;
    string tango;
    // Items[1] is toolStripTextBox1, the second entry added to contextMenuStrip1. Text typed there
    // is used instead of the selection or the current line.
    if (this.contextMenuStrip1.Items[1].Text == "")
    {
      tango = this.textBox1.SelectedText != "" ? this.textBox1.SelectedText : AppGlobals.GetLineString(this.textBox1);
    }
    else
    {
      tango = this.contextMenuStrip1.Items[1].Text;
    }
    AppGlobals.Translat(tango, "", false);
    // Clears the override so the next menu use falls back to the selection.
    if (this.contextMenuStrip1.Items[1].Text != "")
      this.contextMenuStrip1.Items[1].Text = "";
  }

  private void コピーToolStripMenuItem_Click(object sender, EventArgs e)
  {
    if (this.textBox1.SelectedText == "")
    {
      if (this.textBox1.Text != "")
        Clipboard.SetText(this.textBox1.Text);
    }
    else
      Clipboard.SetText(this.textBox1.SelectedText);
  }

  private void 閉じるToolStripMenuItem_Click(object sender, EventArgs e) => this.Close();

  private void btnWordReg_Click(object sender, EventArgs e)
  {
    string word = "";
    string meaning = "";
    string phonetic = "";
    // Splits at the first 【. For "run【rʌn】" this gives word "run" and phonetic "【rʌn】". With more
    // brackets, only the second part is kept.
    string[] parts = this.textTango.Text.Split(new[] { "【" }, StringSplitOptions.None);
    if (parts.Length != 0 && parts[0] != null)
      word = parts[0].Trim();
    if (parts.Length > 1 && parts[1] != null)
      phonetic = "【" + parts[1];
    // The optional meaning box takes priority. When it is empty, the whole displayed text becomes
    // the meaning.
    if (this.txtImi.Text == "")
      meaning = this.textBox1.Text.Trim();
    else
      meaning = this.txtImi.Text.Trim();
    if (word == "")
      zalbenex.Message("単語が未入力です。", MessageIcon.Stop);
    else if (meaning == "")
    {
      zalbenex.Message("意味が未入力です。", MessageIcon.Stop);
    }
    else
    {
      // A result of 0 or less returns at once, with no message, and leaves the form open.
      if (DB.Impdata(word, phonetic, meaning, this.txtYourei.Text, DB.GetItemsNo(), false) <= 0)
        return;
      AppGlobals.formMain.btnADTango_Click(null, null);
      zalbenex.Message($"「{word}」を単語帳に登録しました。");
      this.Close();
    }
  }

  private void textBox1_SelectionChanged(object sender, EventArgs e)
  {
    // Compares against the titles set in Load. The selection is copied into textTango only when
    // the title is neither of these, as in answer-edit mode.
    if (this.Text == "英和辞書" || this.Text == "ユーザー単語登録")
      return;
    this.textTango.Text = this.textBox1.SelectedText.Trim();
  }

  private void textBox1_TextChanged(object sender, EventArgs e)
  {
  }

  private void 全翻訳ToolStripMenuItem_Click(object sender, EventArgs e)
  {
    AppGlobals.Translat(this.textBox1.Text, "", false);
  }

  /// <summary>
  /// Uses the same rule as the translate handler: the override text first, then the selection, then
  /// the current line. The override is cleared before returning.
  /// </summary>
  private string SelectWord(RichTextBox textb)
  {
    string str;
    if (this.contextMenuStrip1.Items[1].Text == "")
    {
      str = textb.SelectedText != "" ? textb.SelectedText : AppGlobals.GetLineString(textb);
    }
    else
    {
      str = this.contextMenuStrip1.Items[1].Text;
    }
    if (this.contextMenuStrip1.Items[1].Text != "")
      this.contextMenuStrip1.Items[1].Text = "";
    return str;
  }

  private void toolStripMenuItem2_Click(object sender, EventArgs e)
  {
    string word = "";
    string url;
    if (this.contextMenuStrip1.Items[1].Text == "")
    {
      // SourceControl is null when the menu was not opened over a control; the search then uses
      // only " 意味".
      if (this.contextMenuStrip1.SourceControl != null)
        word = this.SelectWord(this.textBox1);
      url = "https://www.google.com/search?q=" + Uri.EscapeDataString(word + " 意味");
    }
    else
    {
      word = this.contextMenuStrip1.Items[1].Text;
      // Override text is searched with " 英語" appended, while selected text gets " 意味".
      url = "https://www.google.com/search?q=" + Uri.EscapeDataString(word + " 英語");
    }
    // UseShellExecute opens the URL in the default browser.
    Process.Start(new ProcessStartInfo()
    {
      FileName = url,
      UseShellExecute = true
    });
    if (this.contextMenuStrip1.Items[1].Text != "")
      this.contextMenuStrip1.Items[1].Text = "";
  }

  private void toolStripMenuItem3_Click(object sender, EventArgs e)
  {
    string line = AppGlobals.GetLineString(this.textBox1);
    string word = this.textBox1.SelectedText.Trim();
    if (word != "")
    {
      // Looks for an exact match in wordtable and warns instead of opening FormWordInput if the
      // word already exists.
      if (DB.DataDisplaya2($"SELECT * from   wordtable WHERE  word = '{word.Replace("'", "''")}'").Rows.Count > 0)
      {
        zalbenex.Message("既に同一単語が入力されています", MessageIcon.Warning);
      }
      else
      {
        AppGlobals.fcWordInput = new FormWordInput(word, line);
        AppGlobals.fcWordInput.Show();
      }
    }
    else
      zalbenex.Message("単語をセレクトしてください。", MessageIcon.Warning);
  }

  private void button2_Click(object sender, EventArgs e) => this.Close();

  protected override void Dispose(bool disposing)
  {
    if (disposing && this.components != null)
      this.components.Dispose();
    base.Dispose(disposing);
  }

  /// <summary>
  /// Builds the layout: the text box fills panel2 and the buttons sit in panel1, docked at the
  /// bottom. btnWordReg, txtImi, txtYourei and their labels start hidden.
  /// </summary>
  private void InitializeComponent()
  {
    this.components = new System.ComponentModel.Container();
    System.ComponentModel.ComponentResourceManager componentResourceManager = new System.ComponentModel.ComponentResourceManager(typeof (FormDictionary));
    this.button1 = new Button();
    this.textBox1 = new RichTextBox();
    this.contextMenuStrip1 = new ContextMenuStrip(this.components);
    this.翻訳ToolStripMenuItem = new ToolStripMenuItem();
    this.toolStripTextBox1 = new ToolStripTextBox();
    this.全翻訳ToolStripMenuItem = new ToolStripMenuItem();
    this.toolStripMenuItem1 = new ToolStripSeparator();
    this.toolStripMenuItem3 = new ToolStripMenuItem();
    this.toolStripMenuItem4 = new ToolStripSeparator();
    this.toolStripMenuItem2 = new ToolStripMenuItem();
    this.コピーToolStripMenuItem = new ToolStripMenuItem();
    this.閉じるToolStripMenuItem = new ToolStripMenuItem();
    this.btnWordReg = new Button();
    this.txtYourei = new TextBox();
    this.txtImi = new TextBox();
    this.label1 = new Label();
    this.label2 = new Label();
    this.panel1 = new Panel();
    this.button2 = new Button();
    this.panel2 = new Panel();
    this.textTango = new TextBox();
    this.contextMenuStrip1.SuspendLayout();
    this.panel1.SuspendLayout();
    this.panel2.SuspendLayout();
    this.SuspendLayout();
    this.button1.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
    this.button1.Location = new System.Drawing.Point(499, 14);
    this.button1.Name = "button1";
    this.button1.Size = new System.Drawing.Size(81, 45);
    this.button1.TabIndex = 1;
    this.button1.Text = "データ変更";
    this.button1.UseVisualStyleBackColor = true;
    this.button1.Click += new EventHandler(this.button1_Click);
    this.textBox1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
    this.textBox1.BorderStyle = BorderStyle.None;
    this.textBox1.ContextMenuStrip = this.contextMenuStrip1;
    this.textBox1.Location = new System.Drawing.Point(0, 3);
    this.textBox1.Name = "textBox1";
    this.textBox1.Size = new System.Drawing.Size(602, 184);
    this.textBox1.TabIndex = 2;
    this.textBox1.Text = "";
    this.textBox1.SelectionChanged += new EventHandler(this.textBox1_SelectionChanged);
    this.textBox1.TextChanged += new EventHandler(this.textBox1_TextChanged);
    this.contextMenuStrip1.Items.AddRange(new ToolStripItem[9]{ this.翻訳ToolStripMenuItem, this.toolStripTextBox1, this.全翻訳ToolStripMenuItem, this.toolStripMenuItem1, this.toolStripMenuItem3, this.toolStripMenuItem4, this.toolStripMenuItem2, this.コピーToolStripMenuItem, this.閉じるToolStripMenuItem });
    this.contextMenuStrip1.Name = "contextMenuStrip1";
    this.contextMenuStrip1.Size = new System.Drawing.Size(311, 173);
    this.翻訳ToolStripMenuItem.Name = "翻訳ToolStripMenuItem";
    this.翻訳ToolStripMenuItem.Size = new System.Drawing.Size(310, 22);
    this.翻訳ToolStripMenuItem.Text = "部分翻訳";
    this.翻訳ToolStripMenuItem.Click += new EventHandler(this.翻訳ToolStripMenuItem_Click);
    this.toolStripTextBox1.BorderStyle = BorderStyle.FixedSingle;
    this.toolStripTextBox1.Font = new System.Drawing.Font("Yu Gothic UI", 9f);
    this.toolStripTextBox1.Name = "toolStripTextBox1";
    this.toolStripTextBox1.Size = new System.Drawing.Size(250, 23);
    this.全翻訳ToolStripMenuItem.Name = "全翻訳ToolStripMenuItem";
    this.全翻訳ToolStripMenuItem.Size = new System.Drawing.Size(310, 22);
    this.全翻訳ToolStripMenuItem.Text = "全翻訳";
    this.全翻訳ToolStripMenuItem.Click += new EventHandler(this.全翻訳ToolStripMenuItem_Click);
    this.toolStripMenuItem1.Name = "toolStripMenuItem1";
    this.toolStripMenuItem1.Size = new System.Drawing.Size(307, 6);
    this.toolStripMenuItem3.Name = "toolStripMenuItem3";
    this.toolStripMenuItem3.Size = new System.Drawing.Size(310, 22);
    this.toolStripMenuItem3.Text = "ユーザー単語登録";
    this.toolStripMenuItem3.Click += new EventHandler(this.toolStripMenuItem3_Click);
    this.toolStripMenuItem4.Name = "toolStripMenuItem4";
    this.toolStripMenuItem4.Size = new System.Drawing.Size(307, 6);
    this.toolStripMenuItem2.Name = "toolStripMenuItem2";
    this.toolStripMenuItem2.Size = new System.Drawing.Size(310, 22);
    this.toolStripMenuItem2.Text = "グーグル検索";
    this.toolStripMenuItem2.Click += new EventHandler(this.toolStripMenuItem2_Click);
    this.コピーToolStripMenuItem.Name = "コピーToolStripMenuItem";
    this.コピーToolStripMenuItem.Size = new System.Drawing.Size(310, 22);
    this.コピーToolStripMenuItem.Text = "意味コピー";
    this.コピーToolStripMenuItem.Click += new EventHandler(this.コピーToolStripMenuItem_Click);
    this.閉じるToolStripMenuItem.Name = "閉じるToolStripMenuItem";
    this.閉じるToolStripMenuItem.Size = new System.Drawing.Size(310, 22);
    this.閉じるToolStripMenuItem.Text = "閉じる";
    this.閉じるToolStripMenuItem.Click += new EventHandler(this.閉じるToolStripMenuItem_Click);
    this.btnWordReg.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
    this.btnWordReg.Location = new System.Drawing.Point(296, 19);
    this.btnWordReg.Name = "btnWordReg";
    this.btnWordReg.Size = new System.Drawing.Size(85, 45);
    this.btnWordReg.TabIndex = 3;
    this.btnWordReg.Text = "ユーザー単語登録";
    this.btnWordReg.UseVisualStyleBackColor = true;
    this.btnWordReg.Visible = false;
    this.btnWordReg.Click += new EventHandler(this.btnWordReg_Click);
    this.txtYourei.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
    this.txtYourei.BorderStyle = BorderStyle.FixedSingle;
    this.txtYourei.Font = new System.Drawing.Font("MS UI Gothic", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte) 128);
    this.txtYourei.Location = new System.Drawing.Point(73, 36);
    this.txtYourei.Name = "txtYourei";
    this.txtYourei.Size = new System.Drawing.Size(348, 23);
    this.txtYourei.TabIndex = 5;
    this.txtYourei.Visible = false;
    this.txtImi.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
    this.txtImi.BorderStyle = BorderStyle.FixedSingle;
    this.txtImi.Font = new System.Drawing.Font("MS UI Gothic", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte) 128);
    this.txtImi.Location = new System.Drawing.Point(73, 14);
    this.txtImi.Name = "txtImi";
    this.txtImi.Size = new System.Drawing.Size(348, 23);
    this.txtImi.TabIndex = 6;
    this.txtImi.Visible = false;
    this.label1.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
    this.label1.AutoSize = true;
    this.label1.Location = new System.Drawing.Point(9, 19);
    this.label1.Name = "label1";
    this.label1.Size = new System.Drawing.Size(65, 12);
    this.label1.TabIndex = 7;
    this.label1.Text = "意味（任意）";
    this.label1.Visible = false;
    this.label2.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
    this.label2.AutoSize = true;
    this.label2.Location = new System.Drawing.Point(9, 41);
    this.label2.Name = "label2";
    this.label2.Size = new System.Drawing.Size(29, 12);
    this.label2.TabIndex = 8;
    this.label2.Text = "用例";
    this.label2.Visible = false;
    this.panel1.Controls.Add(this.button2);
    this.panel1.Controls.Add(this.button1);
    this.panel1.Controls.Add(this.txtImi);
    this.panel1.Controls.Add(this.btnWordReg);
    this.panel1.Controls.Add(this.txtYourei);
    this.panel1.Controls.Add(this.label2);
    this.panel1.Controls.Add(this.label1);
    this.panel1.Dock = DockStyle.Bottom;
    this.panel1.Location = new System.Drawing.Point(0, 190);
    this.panel1.Name = "panel1";
    this.panel1.Size = new System.Drawing.Size(602, 76);
    this.panel1.TabIndex = 9;
    this.button2.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
    this.button2.Location = new System.Drawing.Point(412, 14);
    this.button2.Name = "button2";
    this.button2.Size = new System.Drawing.Size(81, 45);
    this.button2.TabIndex = 9;
    this.button2.Text = "閉じる";
    this.button2.UseVisualStyleBackColor = true;
    this.button2.Click += new EventHandler(this.button2_Click);
    this.panel2.BackColor = System.Drawing.SystemColors.Window;
    this.panel2.Controls.Add(this.textBox1);
    this.panel2.Dock = DockStyle.Fill;
    this.panel2.Location = new System.Drawing.Point(0, 0);
    this.panel2.Name = "panel2";
    this.panel2.Size = new System.Drawing.Size(602, 190);
    this.panel2.TabIndex = 10;
    this.textTango.BorderStyle = BorderStyle.FixedSingle;
    this.textTango.Font = new System.Drawing.Font("MS UI Gothic", 15.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte) 128);
    this.textTango.Location = new System.Drawing.Point(0, 0);
    this.textTango.Name = "textTango";
    this.textTango.Size = new System.Drawing.Size(493, 28);
    this.textTango.TabIndex = 4;
    this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
    this.AutoScaleMode = AutoScaleMode.Font;
    this.ClientSize = new System.Drawing.Size(602, 266);
    this.ContextMenuStrip = this.contextMenuStrip1;
    this.Controls.Add(this.panel2);
    this.Controls.Add(this.textTango);
    this.Controls.Add(this.panel1);
    this.Icon = (System.Drawing.Icon) componentResourceManager.GetObject("$this.Icon");
    this.Name = "FormDictionary";
    this.StartPosition = FormStartPosition.CenterScreen;
    this.Text = "英和辞典";
    this.FormClosing += new FormClosingEventHandler(this.FormDictionary_FormClosing);
    this.Load += new EventHandler(this.FormDictionary_Load);
    this.contextMenuStrip1.ResumeLayout(false);
    this.contextMenuStrip1.PerformLayout();
    this.panel1.ResumeLayout(false);
    this.panel1.PerformLayout();
    this.panel2.ResumeLayout(false);
    this.ResumeLayout(false);
    this.PerformLayout();
  }
}
