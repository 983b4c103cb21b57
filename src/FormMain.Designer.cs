namespace Bing
{
    partial class FormMain
    {
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.contextMenuStrip2 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.翻訳ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripTextBox1 = new System.Windows.Forms.ToolStripTextBox();
            this.全翻訳ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.英和辞書ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.単語登録ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.コピーToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.全コピーToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cLEARToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.両削除ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.上書ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem7 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem10 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem11 = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.データ削除ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.x英作文転記ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.x転記ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helloTalk用ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.上下表示ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.qA表示ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.日本語へ翻訳ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.上下表示エクセルToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.回答変更ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.プロンプト変更ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.画像登録ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.画像復元ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.単語確認ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem18 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem15 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem16 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem21 = new System.Windows.Forms.ToolStripMenuItem();
            this.hPアドレスToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sHPアドレスToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sLinkToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.日付ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem22 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem23 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem8 = new System.Windows.Forms.ToolStripMenuItem();
            this.読み上げToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip3 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem17 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem9 = new System.Windows.Forms.ToolStripMenuItem();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.panel6 = new System.Windows.Forms.Panel();
            this.btnPromp = new System.Windows.Forms.Button();
            this.btnChatGPT = new System.Windows.Forms.Button();
            this.btnDsp = new System.Windows.Forms.Button();
            this.btnRecord = new System.Windows.Forms.Button();
            this.buSet = new System.Windows.Forms.Button();
            this.btnBrowser = new System.Windows.Forms.Button();
            this.btnProductUp = new System.Windows.Forms.Button();
            this.checkSupplement = new System.Windows.Forms.CheckBox();
            this.btnHelp = new System.Windows.Forms.Button();
            this.btnKitei = new System.Windows.Forms.Button();
            this.btnUp = new System.Windows.Forms.Button();
            this.btnMeMo = new System.Windows.Forms.Button();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.panel12 = new System.Windows.Forms.Panel();
            this.txtBody = new LineNumberedRichTextBox();
            this.panelPrompts = new System.Windows.Forms.Panel();
            this.txtPrP5 = new System.Windows.Forms.RichTextBox();
            this.txtPrP4 = new System.Windows.Forms.RichTextBox();
            this.txtPrP3 = new System.Windows.Forms.RichTextBox();
            this.txtPrP2 = new System.Windows.Forms.RichTextBox();
            this.txtPrP1 = new System.Windows.Forms.RichTextBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnpPromptMake = new System.Windows.Forms.Button();
            this.btnpPromptMake2 = new System.Windows.Forms.Button();
            this.btnpPromptMake3 = new System.Windows.Forms.Button();
            this.btnpPromptMake4 = new System.Windows.Forms.Button();
            this.btnpPromptMake5 = new System.Windows.Forms.Button();
            this.btnPrpmpt1 = new System.Windows.Forms.Button();
            this.btnBig = new System.Windows.Forms.Button();
            this.button4 = new System.Windows.Forms.Button();
            this.checkHonyaku = new System.Windows.Forms.CheckBox();
            this.label21 = new System.Windows.Forms.Label();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.comboAddQuestion = new System.Windows.Forms.ComboBox();
            this.webView2 = new Microsoft.Web.WebView2.WinForms.WebView2();
            this.panel2 = new System.Windows.Forms.Panel();
            this.radioChat = new System.Windows.Forms.RadioButton();
            this.radioBing = new System.Windows.Forms.RadioButton();
            this.btnDeleteCookies = new System.Windows.Forms.Button();
            this.btnDelHistry = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.gcMultiRowKamoku = new GrapeCity.Win.MultiRow.GcMultiRow();
            this.panel3 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.combBeing = new System.Windows.Forms.ComboBox();
            this.combEnd = new System.Windows.Forms.ComboBox();
            this.checkIsHedder = new System.Windows.Forms.CheckBox();
            this.checkPiriodo = new System.Windows.Forms.CheckBox();
            this.txtFileName = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.comKind = new System.Windows.Forms.ComboBox();
            this.txtSerch = new System.Windows.Forms.TextBox();
            this.radioKaitou = new System.Windows.Forms.RadioButton();
            this.radioNihongo = new System.Windows.Forms.RadioButton();
            this.radioBikou = new System.Windows.Forms.RadioButton();
            this.btnSercg = new System.Windows.Forms.Button();
            this.btnUpdate = new System.Windows.Forms.Button();
            this.button3 = new System.Windows.Forms.Button();
            this.btnExcel = new System.Windows.Forms.Button();
            this.btnToukei = new System.Windows.Forms.Button();
            this.btnSpeak = new System.Windows.Forms.Button();
            this.btnExFile1 = new System.Windows.Forms.Button();
            this.btnExfile2 = new System.Windows.Forms.Button();
            this.button12 = new System.Windows.Forms.Button();
            this.labelHozon = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.panel4 = new System.Windows.Forms.Panel();
            this.gcMultiRowWord = new GrapeCity.Win.MultiRow.GcMultiRow();
            this.panel5 = new System.Windows.Forms.Panel();
            this.btnADTango = new System.Windows.Forms.Button();
            this.btnUpdate2 = new System.Windows.Forms.Button();
            this.btnNankakNamaeTukete = new System.Windows.Forms.Button();
            this.button13 = new System.Windows.Forms.Button();
            this.btnNniClose = new System.Windows.Forms.Button();
            this.richTextBox = new System.Windows.Forms.RichTextBox();
            this.panel13 = new System.Windows.Forms.Panel();
            this.label3 = new System.Windows.Forms.Label();
            this.comboSpeed = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtTitle = new System.Windows.Forms.TextBox();
            this.checkRokuon = new System.Windows.Forms.CheckBox();
            this.btnYomiage = new System.Windows.Forms.Button();
            this.btnPause = new System.Windows.Forms.Button();
            this.btnStop = new System.Windows.Forms.Button();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.textPassTime = new System.Windows.Forms.TextBox();
            this.tabControl2 = new System.Windows.Forms.TabControl();
            this.tabPage6 = new System.Windows.Forms.TabPage();
            this.tabPage7 = new System.Windows.Forms.TabPage();
            this.btnSettei = new System.Windows.Forms.Button();
            this.btnAdcollum = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.textURL_ChatGPT = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.labelSyutokuMoziretuVer = new System.Windows.Forms.Label();
            this.scrDL = new System.Windows.Forms.Button();
            this.btnSW = new System.Windows.Forms.Button();
            this.button5 = new System.Windows.Forms.Button();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.timer3 = new System.Windows.Forms.Timer(this.components);
            this.contextMenuStrip2.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.contextMenuStrip3.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.panel6.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.tabPage5.SuspendLayout();
            this.panel12.SuspendLayout();
            this.panelPrompts.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panel13.SuspendLayout();
            this.tabControl2.SuspendLayout();
            this.tabPage6.SuspendLayout();
            this.tabPage7.SuspendLayout();
            this.SuspendLayout();
            // 
            // contextMenuStrip2
            // 
            this.contextMenuStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.翻訳ToolStripMenuItem,
            this.toolStripTextBox1,
            this.全翻訳ToolStripMenuItem,
            this.英和辞書ToolStripMenuItem,
            this.単語登録ToolStripMenuItem,
            this.コピーToolStripMenuItem,
            this.全コピーToolStripMenuItem,
            this.cLEARToolStripMenuItem,
            this.両削除ToolStripMenuItem,
            this.上書ToolStripMenuItem,
            this.toolStripMenuItem7,
            this.toolStripMenuItem5,
            this.toolStripMenuItem10,
            this.toolStripMenuItem11});
            this.contextMenuStrip2.Name = "contextMenuStrip2";
            // 
            // 翻訳ToolStripMenuItem
            // 
            this.翻訳ToolStripMenuItem.Name = "翻訳ToolStripMenuItem";
            this.翻訳ToolStripMenuItem.Text = "翻訳";
            this.翻訳ToolStripMenuItem.Click += new System.EventHandler(this.翻訳ToolStripMenuItem_Click);
            // 
            // toolStripTextBox1
            // 
            this.toolStripTextBox1.Name = "toolStripTextBox1";
            this.toolStripTextBox1.Size = new System.Drawing.Size(160, 23);
            // 
            // 全翻訳ToolStripMenuItem
            // 
            this.全翻訳ToolStripMenuItem.Name = "全翻訳ToolStripMenuItem";
            this.全翻訳ToolStripMenuItem.Text = "全翻訳";
            this.全翻訳ToolStripMenuItem.Click += new System.EventHandler(this.全翻訳ToolStripMenuItem_Click);
            // 
            // 英和辞書ToolStripMenuItem
            // 
            this.英和辞書ToolStripMenuItem.Name = "英和辞書ToolStripMenuItem";
            this.英和辞書ToolStripMenuItem.Text = "英和辞書";
            this.英和辞書ToolStripMenuItem.Click += new System.EventHandler(this.英和辞書ToolStripMenuItem_Click);
            // 
            // 単語登録ToolStripMenuItem
            // 
            this.単語登録ToolStripMenuItem.Name = "単語登録ToolStripMenuItem";
            this.単語登録ToolStripMenuItem.Text = "単語登録";
            this.単語登録ToolStripMenuItem.Click += new System.EventHandler(this.単語登録ToolStripMenuItem_Click);
            // 
            // コピーToolStripMenuItem
            // 
            this.コピーToolStripMenuItem.Name = "コピーToolStripMenuItem";
            this.コピーToolStripMenuItem.Text = "コピー";
            this.コピーToolStripMenuItem.Click += new System.EventHandler(this.コピーToolStripMenuItem_Click);
            // 
            // 全コピーToolStripMenuItem
            // 
            this.全コピーToolStripMenuItem.Name = "全コピーToolStripMenuItem";
            this.全コピーToolStripMenuItem.Text = "全コピー";
            this.全コピーToolStripMenuItem.Click += new System.EventHandler(this.全コピーToolStripMenuItem_Click);
            // 
            // cLEARToolStripMenuItem
            // 
            this.cLEARToolStripMenuItem.Name = "cLEARToolStripMenuItem";
            this.cLEARToolStripMenuItem.Text = "クリア";
            this.cLEARToolStripMenuItem.Click += new System.EventHandler(this.cLEARToolStripMenuItem_Click);
            // 
            // 両削除ToolStripMenuItem
            // 
            this.両削除ToolStripMenuItem.Name = "両削除ToolStripMenuItem";
            this.両削除ToolStripMenuItem.Text = "両削除";
            this.両削除ToolStripMenuItem.Click += new System.EventHandler(this.両削除ToolStripMenuItem_Click);
            // 
            // 上書ToolStripMenuItem
            // 
            this.上書ToolStripMenuItem.Name = "上書ToolStripMenuItem";
            this.上書ToolStripMenuItem.Text = "上書保存";
            this.上書ToolStripMenuItem.Click += new System.EventHandler(this.上書ToolStripMenuItem_Click);
            // 
            // toolStripMenuItem7
            // 
            this.toolStripMenuItem7.Name = "toolStripMenuItem7";
            this.toolStripMenuItem7.Text = "Google検索";
            this.toolStripMenuItem7.Click += new System.EventHandler(this.toolStripMenuItem7_Click);
            // 
            // toolStripMenuItem5
            // 
            this.toolStripMenuItem5.Name = "toolStripMenuItem5";
            this.toolStripMenuItem5.Text = "イラスト検索";
            this.toolStripMenuItem5.Click += new System.EventHandler(this.toolStripMenuItem5_Click);
            // 
            // toolStripMenuItem10
            // 
            this.toolStripMenuItem10.Name = "toolStripMenuItem10";
            this.toolStripMenuItem10.Text = "読み上げ";
            this.toolStripMenuItem10.Click += new System.EventHandler(this.toolStripMenuItem10_Click);
            // 
            // toolStripMenuItem11
            // 
            this.toolStripMenuItem11.Name = "toolStripMenuItem11";
            this.toolStripMenuItem11.Text = "全文読み上げ";
            this.toolStripMenuItem11.Click += new System.EventHandler(this.toolStripMenuItem11_Click);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.データ削除ToolStripMenuItem,
            this.x英作文転記ToolStripMenuItem,
            this.x転記ToolStripMenuItem,
            this.helloTalk用ToolStripMenuItem,
            this.上下表示ToolStripMenuItem,
            this.qA表示ToolStripMenuItem,
            this.日本語へ翻訳ToolStripMenuItem,
            this.上下表示エクセルToolStripMenuItem,
            this.回答変更ToolStripMenuItem,
            this.プロンプト変更ToolStripMenuItem,
            this.画像登録ToolStripMenuItem,
            this.画像復元ToolStripMenuItem,
            this.単語確認ToolStripMenuItem,
            this.toolStripMenuItem18,
            this.toolStripMenuItem15,
            this.toolStripMenuItem16,
            this.toolStripMenuItem21,
            this.hPアドレスToolStripMenuItem,
            this.sHPアドレスToolStripMenuItem,
            this.sLinkToolStripMenuItem,
            this.日付ToolStripMenuItem,
            this.toolStripMenuItem22,
            this.toolStripMenuItem23,
            this.toolStripMenuItem8,
            this.読み上げToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            // 
            // データ削除ToolStripMenuItem
            // 
            this.データ削除ToolStripMenuItem.Name = "データ削除ToolStripMenuItem";
            this.データ削除ToolStripMenuItem.Text = "データ削除";
            this.データ削除ToolStripMenuItem.Click += new System.EventHandler(this.データ削除ToolStripMenuItem_Click);
            // 
            // x英作文転記ToolStripMenuItem
            // 
            this.x英作文転記ToolStripMenuItem.Name = "x英作文転記ToolStripMenuItem";
            this.x英作文転記ToolStripMenuItem.Text = "X英作文転記";
            this.x英作文転記ToolStripMenuItem.Click += new System.EventHandler(this.x英作文転記ToolStripMenuItem_Click);
            // 
            // x転記ToolStripMenuItem
            // 
            this.x転記ToolStripMenuItem.Name = "x転記ToolStripMenuItem";
            this.x転記ToolStripMenuItem.Text = "X転記";
            this.x転記ToolStripMenuItem.Click += new System.EventHandler(this.x転記ToolStripMenuItem_Click);
            // 
            // helloTalk用ToolStripMenuItem
            // 
            this.helloTalk用ToolStripMenuItem.Name = "helloTalk用ToolStripMenuItem";
            this.helloTalk用ToolStripMenuItem.Text = "HelloTalk用";
            this.helloTalk用ToolStripMenuItem.Click += new System.EventHandler(this.helloTalk用ToolStripMenuItem_Click);
            // 
            // 上下表示ToolStripMenuItem
            // 
            this.上下表示ToolStripMenuItem.Name = "上下表示ToolStripMenuItem";
            this.上下表示ToolStripMenuItem.Text = "上下表示";
            this.上下表示ToolStripMenuItem.Click += new System.EventHandler(this.上下表示ToolStripMenuItem_Click);
            // 
            // qA表示ToolStripMenuItem
            // 
            this.qA表示ToolStripMenuItem.Name = "qA表示ToolStripMenuItem";
            this.qA表示ToolStripMenuItem.Text = "QA表示";
            this.qA表示ToolStripMenuItem.Click += new System.EventHandler(this.qA表示ToolStripMenuItem_Click);
            // 
            // 日本語へ翻訳ToolStripMenuItem
            // 
            this.日本語へ翻訳ToolStripMenuItem.Name = "日本語へ翻訳ToolStripMenuItem";
            this.日本語へ翻訳ToolStripMenuItem.Text = "日本語へ翻訳";
            this.日本語へ翻訳ToolStripMenuItem.Click += new System.EventHandler(this.日本語へ翻訳ToolStripMenuItem_Click);
            // 
            // 上下表示エクセルToolStripMenuItem
            // 
            this.上下表示エクセルToolStripMenuItem.Name = "上下表示エクセルToolStripMenuItem";
            this.上下表示エクセルToolStripMenuItem.Text = "上下表示エクセル";
            this.上下表示エクセルToolStripMenuItem.Click += new System.EventHandler(this.上下表示エクセルToolStripMenuItem_Click);
            // 
            // 回答変更ToolStripMenuItem
            // 
            this.回答変更ToolStripMenuItem.Name = "回答変更ToolStripMenuItem";
            this.回答変更ToolStripMenuItem.Text = "回答変更";
            this.回答変更ToolStripMenuItem.Click += new System.EventHandler(this.回答変更ToolStripMenuItem_Click);
            // 
            // プロンプト変更ToolStripMenuItem
            // 
            this.プロンプト変更ToolStripMenuItem.Name = "プロンプト変更ToolStripMenuItem";
            this.プロンプト変更ToolStripMenuItem.Text = "プロンプト変更";
            this.プロンプト変更ToolStripMenuItem.Click += new System.EventHandler(this.プロンプト変更ToolStripMenuItem_Click);
            // 
            // 画像登録ToolStripMenuItem
            // 
            this.画像登録ToolStripMenuItem.Name = "画像登録ToolStripMenuItem";
            this.画像登録ToolStripMenuItem.Text = "画像登録";
            this.画像登録ToolStripMenuItem.Click += new System.EventHandler(this.画像登録ToolStripMenuItem_Click);
            // 
            // 画像復元ToolStripMenuItem
            // 
            this.画像復元ToolStripMenuItem.Name = "画像復元ToolStripMenuItem";
            this.画像復元ToolStripMenuItem.Text = "画像復元";
            this.画像復元ToolStripMenuItem.Click += new System.EventHandler(this.画像復元ToolStripMenuItem_Click);
            // 
            // 単語確認ToolStripMenuItem
            // 
            this.単語確認ToolStripMenuItem.Name = "単語確認ToolStripMenuItem";
            this.単語確認ToolStripMenuItem.Text = "単語確認";
            this.単語確認ToolStripMenuItem.Click += new System.EventHandler(this.単語確認ToolStripMenuItem_Click);
            // 
            // toolStripMenuItem18
            // 
            this.toolStripMenuItem18.Name = "toolStripMenuItem18";
            this.toolStripMenuItem18.Text = "読み上げへ";
            this.toolStripMenuItem18.Click += new System.EventHandler(this.toolStripMenuItem18_Click);
            // 
            // toolStripMenuItem15
            // 
            this.toolStripMenuItem15.Name = "toolStripMenuItem15";
            this.toolStripMenuItem15.Text = "画像URLコピー";
            this.toolStripMenuItem15.Click += new System.EventHandler(this.toolStripMenuItem15_Click);
            // 
            // toolStripMenuItem16
            // 
            this.toolStripMenuItem16.Name = "toolStripMenuItem16";
            this.toolStripMenuItem16.Text = "ブログカード付きコピー";
            this.toolStripMenuItem16.Click += new System.EventHandler(this.toolStripMenuItem16_Click);
            // 
            // toolStripMenuItem21
            // 
            this.toolStripMenuItem21.Name = "toolStripMenuItem21";
            this.toolStripMenuItem21.Text = "和文とリンクのコピー";
            this.toolStripMenuItem21.Click += new System.EventHandler(this.toolStripMenuItem21_Click);
            // 
            // hPアドレスToolStripMenuItem
            // 
            this.hPアドレスToolStripMenuItem.Name = "hPアドレスToolStripMenuItem";
            this.hPアドレスToolStripMenuItem.Text = "HPアドレス";
            this.hPアドレスToolStripMenuItem.Click += new System.EventHandler(this.hPアドレスToolStripMenuItem_Click);
            // 
            // sHPアドレスToolStripMenuItem
            // 
            this.sHPアドレスToolStripMenuItem.Name = "sHPアドレスToolStripMenuItem";
            this.sHPアドレスToolStripMenuItem.Text = "SHPアドレス";
            this.sHPアドレスToolStripMenuItem.Click += new System.EventHandler(this.sHPアドレスToolStripMenuItem_Click);
            // 
            // sLinkToolStripMenuItem
            // 
            this.sLinkToolStripMenuItem.Name = "sLinkToolStripMenuItem";
            this.sLinkToolStripMenuItem.Text = "Sリンク";
            this.sLinkToolStripMenuItem.Click += new System.EventHandler(this.sLinkToolStripMenuItem_Click);
            // 
            // 日付ToolStripMenuItem
            // 
            this.日付ToolStripMenuItem.Name = "日付ToolStripMenuItem";
            this.日付ToolStripMenuItem.Text = "日付";
            this.日付ToolStripMenuItem.Click += new System.EventHandler(this.日付ToolStripMenuItem_Click);
            // 
            // toolStripMenuItem22
            // 
            this.toolStripMenuItem22.Name = "toolStripMenuItem22";
            this.toolStripMenuItem22.Text = "ブログを開く";
            this.toolStripMenuItem22.Click += new System.EventHandler(this.toolStripMenuItem22_Click);
            // 
            // toolStripMenuItem23
            // 
            this.toolStripMenuItem23.Name = "toolStripMenuItem23";
            this.toolStripMenuItem23.Text = "画像フォルダ";
            this.toolStripMenuItem23.Click += new System.EventHandler(this.toolStripMenuItem23_Click);
            // 
            // toolStripMenuItem8
            // 
            this.toolStripMenuItem8.Name = "toolStripMenuItem8";
            this.toolStripMenuItem8.Text = "HTMLフォルダ";
            this.toolStripMenuItem8.Click += new System.EventHandler(this.toolStripMenuItem8_Click);
            // 
            // 読み上げToolStripMenuItem
            // 
            this.読み上げToolStripMenuItem.Name = "読み上げToolStripMenuItem";
            this.読み上げToolStripMenuItem.Text = "設定画面";
            this.読み上げToolStripMenuItem.Click += new System.EventHandler(this.読み上げToolStripMenuItem_Click);
            // 
            // contextMenuStrip3
            // 
            this.contextMenuStrip3.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem17,
            this.toolStripMenuItem9});
            this.contextMenuStrip3.Name = "contextMenuStrip3";
            // 
            // toolStripMenuItem17
            // 
            this.toolStripMenuItem17.Name = "toolStripMenuItem17";
            this.toolStripMenuItem17.Text = "名前を付けて保存";
            this.toolStripMenuItem17.Click += new System.EventHandler(this.toolStripMenuItem17_Click);
            // 
            // toolStripMenuItem9
            // 
            this.toolStripMenuItem9.Name = "toolStripMenuItem9";
            this.toolStripMenuItem9.Text = "番号を付けて保存";
            this.toolStripMenuItem9.Click += new System.EventHandler(this.toolStripMenuItem9_Click);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Controls.Add(this.tabPage4);
            this.tabControl1.Controls.Add(this.tabPage5);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Name = "tabControl1";
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.btnPromp);
            this.panel6.Controls.Add(this.btnChatGPT);
            this.panel6.Controls.Add(this.btnDsp);
            this.panel6.Controls.Add(this.btnRecord);
            this.panel6.Controls.Add(this.buSet);
            this.panel6.Controls.Add(this.btnBrowser);
            this.panel6.Controls.Add(this.btnProductUp);
            this.panel6.Controls.Add(this.checkSupplement);
            this.panel6.Controls.Add(this.btnHelp);
            this.panel6.Controls.Add(this.btnKitei);
            this.panel6.Controls.Add(this.btnUp);
            this.panel6.Controls.Add(this.btnMeMo);
            this.panel6.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel6.Size = new System.Drawing.Size(838, 34);
            this.panel6.BackColor = System.Drawing.Color.LightSteelBlue;
            this.panel6.Name = "panel6";
            this.panel6.DoubleClick += new System.EventHandler(this.panel6_DoubleClick);
            // 
            // btnPromp
            // 
            this.btnPromp.Location = new System.Drawing.Point(3, 4);
            this.btnPromp.Size = new System.Drawing.Size(72, 26);
            this.btnPromp.Text = "プロンプト";
            this.btnPromp.UseVisualStyleBackColor = true;
            this.btnPromp.Name = "btnPromp";
            this.btnPromp.Click += new System.EventHandler(this.btnPromp_Click);
            // 
            // btnChatGPT
            // 
            this.btnChatGPT.Location = new System.Drawing.Point(77, 4);
            this.btnChatGPT.Size = new System.Drawing.Size(72, 26);
            this.btnChatGPT.Text = "ChatGPT";
            this.btnChatGPT.UseVisualStyleBackColor = true;
            this.btnChatGPT.Name = "btnChatGPT";
            this.btnChatGPT.Click += new System.EventHandler(this.btnChatGPT_Click);
            // 
            // btnDsp
            // 
            this.btnDsp.Location = new System.Drawing.Point(151, 4);
            this.btnDsp.Size = new System.Drawing.Size(72, 26);
            this.btnDsp.Text = "データ";
            this.btnDsp.UseVisualStyleBackColor = true;
            this.btnDsp.Name = "btnDsp";
            this.btnDsp.Click += new System.EventHandler(this.btnDsp_Click);
            // 
            // btnRecord
            // 
            this.btnRecord.Location = new System.Drawing.Point(225, 4);
            this.btnRecord.Size = new System.Drawing.Size(72, 26);
            this.btnRecord.Text = "読み上げ";
            this.btnRecord.UseVisualStyleBackColor = true;
            this.btnRecord.Name = "btnRecord";
            this.btnRecord.Click += new System.EventHandler(this.btnRecord_Click);
            // 
            // buSet
            // 
            this.buSet.Location = new System.Drawing.Point(299, 4);
            this.buSet.Size = new System.Drawing.Size(72, 26);
            this.buSet.Text = "設定";
            this.buSet.UseVisualStyleBackColor = true;
            this.buSet.Name = "buSet";
            this.buSet.Click += new System.EventHandler(this.buSet_Click);
            // 
            // btnBrowser
            // 
            this.btnBrowser.Location = new System.Drawing.Point(373, 4);
            this.btnBrowser.Size = new System.Drawing.Size(72, 26);
            this.btnBrowser.Text = "ブラウザ";
            this.btnBrowser.UseVisualStyleBackColor = true;
            this.btnBrowser.Name = "btnBrowser";
            this.btnBrowser.Click += new System.EventHandler(this.btnBrowser_Click);
            // 
            // btnProductUp
            // 
            this.btnProductUp.Location = new System.Drawing.Point(447, 4);
            this.btnProductUp.Size = new System.Drawing.Size(72, 26);
            this.btnProductUp.Text = "日本語";
            this.btnProductUp.UseVisualStyleBackColor = true;
            this.btnProductUp.Name = "btnProductUp";
            this.btnProductUp.Click += new System.EventHandler(this.btnProductUp_Click);
            // 
            // checkSupplement
            // 
            this.checkSupplement.Location = new System.Drawing.Point(523, 8);
            this.checkSupplement.Size = new System.Drawing.Size(46, 20);
            this.checkSupplement.Text = "補足";
            this.checkSupplement.UseVisualStyleBackColor = true;
            this.checkSupplement.Name = "checkSupplement";
            this.checkSupplement.Click += new System.EventHandler(this.checkSupplement_Click);
            // 
            // btnHelp
            // 
            this.btnHelp.Location = new System.Drawing.Point(581, 4);
            this.btnHelp.Size = new System.Drawing.Size(64, 26);
            this.btnHelp.Text = "ヘルプ";
            this.btnHelp.UseVisualStyleBackColor = true;
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
            // 
            // btnKitei
            // 
            this.btnKitei.Location = new System.Drawing.Point(647, 4);
            this.btnKitei.Size = new System.Drawing.Size(64, 26);
            this.btnKitei.Text = "既定サイズ";
            this.btnKitei.UseVisualStyleBackColor = true;
            this.btnKitei.Name = "btnKitei";
            this.btnKitei.Click += new System.EventHandler(this.btnKitei_Click);
            // 
            // btnUp
            // 
            this.btnUp.Location = new System.Drawing.Point(713, 4);
            this.btnUp.Size = new System.Drawing.Size(64, 26);
            this.btnUp.Text = "更新情報";
            this.btnUp.UseVisualStyleBackColor = true;
            this.btnUp.Name = "btnUp";
            this.btnUp.Click += new System.EventHandler(this.btnUp_Click);
            // 
            // btnMeMo
            // 
            this.btnMeMo.Location = new System.Drawing.Point(779, 4);
            this.btnMeMo.Size = new System.Drawing.Size(64, 26);
            this.btnMeMo.Text = "メモ";
            this.btnMeMo.UseVisualStyleBackColor = true;
            this.btnMeMo.Name = "btnMeMo";
            this.btnMeMo.Click += new System.EventHandler(this.btnMeMo_Click);
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.panel12);
            this.tabPage1.Controls.Add(this.panel1);
            this.tabPage1.Text = "プロンプト";
            this.tabPage1.UseVisualStyleBackColor = true;
            this.tabPage1.Name = "tabPage1";
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.webView2);
            this.tabPage2.Controls.Add(this.panel2);
            this.tabPage2.Text = "ブラウザ";
            this.tabPage2.UseVisualStyleBackColor = true;
            this.tabPage2.Name = "tabPage2";
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.gcMultiRowKamoku);
            this.tabPage3.Controls.Add(this.panel3);
            this.tabPage3.Controls.Add(this.panel4);
            this.tabPage3.Text = "データ";
            this.tabPage3.UseVisualStyleBackColor = true;
            this.tabPage3.Name = "tabPage3";
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.richTextBox);
            this.tabPage4.Controls.Add(this.panel13);
            this.tabPage4.Text = "読み上げ";
            this.tabPage4.UseVisualStyleBackColor = true;
            this.tabPage4.Name = "tabPage4";
            // 
            // tabPage5
            // 
            this.tabPage5.Controls.Add(this.tabControl2);
            this.tabPage5.Text = "設定";
            this.tabPage5.UseVisualStyleBackColor = true;
            this.tabPage5.Name = "tabPage5";
            // 
            // panel12
            // 
            this.panel12.Controls.Add(this.txtBody);
            this.panel12.Controls.Add(this.panelPrompts);
            this.panel12.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel12.Name = "panel12";
            // 
            // txtBody
            // 
            this.txtBody.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtBody.ContextMenuStrip = this.contextMenuStrip2;
            this.txtBody.Name = "txtBody";
            this.txtBody.Click += new System.EventHandler(this.textBox1_Click);
            // 
            // panelPrompts
            // 
            this.panelPrompts.Controls.Add(this.txtPrP5);
            this.panelPrompts.Controls.Add(this.txtPrP4);
            this.panelPrompts.Controls.Add(this.txtPrP3);
            this.panelPrompts.Controls.Add(this.txtPrP2);
            this.panelPrompts.Controls.Add(this.txtPrP1);
            this.panelPrompts.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelPrompts.Size = new System.Drawing.Size(330, 400);
            this.panelPrompts.Name = "panelPrompts";
            // 
            // txtPrP5
            // 
            this.txtPrP5.Dock = System.Windows.Forms.DockStyle.Top;
            this.txtPrP5.Size = new System.Drawing.Size(330, 84);
            this.txtPrP5.Name = "txtPrP5";
            // 
            // txtPrP4
            // 
            this.txtPrP4.Name = "txtFooter";
            this.txtPrP4.Dock = System.Windows.Forms.DockStyle.Top;
            this.txtPrP4.Size = new System.Drawing.Size(330, 84);
            this.txtPrP4.ContextMenuStrip = this.contextMenuStrip2;
            // 
            // txtPrP3
            // 
            this.txtPrP3.Dock = System.Windows.Forms.DockStyle.Top;
            this.txtPrP3.Size = new System.Drawing.Size(330, 84);
            this.txtPrP3.Name = "txtPrP3";
            // 
            // txtPrP2
            // 
            this.txtPrP2.Name = "richTextBody";
            this.txtPrP2.Dock = System.Windows.Forms.DockStyle.Top;
            this.txtPrP2.Size = new System.Drawing.Size(330, 84);
            this.txtPrP2.ContextMenuStrip = this.contextMenuStrip2;
            this.txtPrP2.Click += new System.EventHandler(this.richTextBody_Click);
            // 
            // txtPrP1
            // 
            this.txtPrP1.Name = "txtHeader";
            this.txtPrP1.Dock = System.Windows.Forms.DockStyle.Top;
            this.txtPrP1.Size = new System.Drawing.Size(330, 84);
            this.txtPrP1.ContextMenuStrip = this.contextMenuStrip2;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnpPromptMake);
            this.panel1.Controls.Add(this.btnpPromptMake2);
            this.panel1.Controls.Add(this.btnpPromptMake3);
            this.panel1.Controls.Add(this.btnpPromptMake4);
            this.panel1.Controls.Add(this.btnpPromptMake5);
            this.panel1.Controls.Add(this.btnPrpmpt1);
            this.panel1.Controls.Add(this.btnBig);
            this.panel1.Controls.Add(this.button4);
            this.panel1.Controls.Add(this.checkHonyaku);
            this.panel1.Controls.Add(this.label21);
            this.panel1.Controls.Add(this.textBox1);
            this.panel1.Controls.Add(this.textBox2);
            this.panel1.Controls.Add(this.comboAddQuestion);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Size = new System.Drawing.Size(838, 62);
            this.panel1.Name = "panel1";
            // 
            // btnpPromptMake
            // 
            this.btnpPromptMake.Location = new System.Drawing.Point(3, 3);
            this.btnpPromptMake.Size = new System.Drawing.Size(52, 26);
            this.btnpPromptMake.Text = "P1";
            this.btnpPromptMake.UseVisualStyleBackColor = true;
            this.btnpPromptMake.Enabled = false;
            this.btnpPromptMake.Name = "btnpPromptMake";
            this.btnpPromptMake.Click += new System.EventHandler(this.btnpPromptMake_Click);
            // 
            // btnpPromptMake2
            // 
            this.btnpPromptMake2.Location = new System.Drawing.Point(57, 3);
            this.btnpPromptMake2.Size = new System.Drawing.Size(52, 26);
            this.btnpPromptMake2.Text = "P2";
            this.btnpPromptMake2.UseVisualStyleBackColor = true;
            this.btnpPromptMake2.Enabled = false;
            this.btnpPromptMake2.Name = "btnpPromptMake2";
            this.btnpPromptMake2.Click += new System.EventHandler(this.btnpPromptMake2_Click);
            // 
            // btnpPromptMake3
            // 
            this.btnpPromptMake3.Location = new System.Drawing.Point(111, 3);
            this.btnpPromptMake3.Size = new System.Drawing.Size(52, 26);
            this.btnpPromptMake3.Text = "P3";
            this.btnpPromptMake3.UseVisualStyleBackColor = true;
            this.btnpPromptMake3.Enabled = false;
            this.btnpPromptMake3.Name = "btnpPromptMake3";
            this.btnpPromptMake3.Click += new System.EventHandler(this.btnpPromptMake3_Click);
            // 
            // btnpPromptMake4
            // 
            this.btnpPromptMake4.Location = new System.Drawing.Point(165, 3);
            this.btnpPromptMake4.Size = new System.Drawing.Size(52, 26);
            this.btnpPromptMake4.Text = "P4";
            this.btnpPromptMake4.UseVisualStyleBackColor = true;
            this.btnpPromptMake4.Enabled = false;
            this.btnpPromptMake4.Name = "btnpPromptMake4";
            this.btnpPromptMake4.Click += new System.EventHandler(this.btnpPromptMake4_Click);
            // 
            // btnpPromptMake5
            // 
            this.btnpPromptMake5.Location = new System.Drawing.Point(219, 3);
            this.btnpPromptMake5.Size = new System.Drawing.Size(52, 26);
            this.btnpPromptMake5.Text = "P5";
            this.btnpPromptMake5.UseVisualStyleBackColor = true;
            this.btnpPromptMake5.Enabled = false;
            this.btnpPromptMake5.Name = "btnpPromptMake5";
            this.btnpPromptMake5.Click += new System.EventHandler(this.btnpPromptMake5_Click);
            // 
            // btnPrpmpt1
            // 
            this.btnPrpmpt1.Location = new System.Drawing.Point(279, 3);
            this.btnPrpmpt1.Size = new System.Drawing.Size(70, 26);
            this.btnPrpmpt1.Text = "P1保存";
            this.btnPrpmpt1.UseVisualStyleBackColor = true;
            this.btnPrpmpt1.Name = "btnPrpmpt1";
            this.btnPrpmpt1.Click += new System.EventHandler(this.btnPrpmpt1_Click);
            // 
            // btnBig
            // 
            this.btnBig.Location = new System.Drawing.Point(351, 3);
            this.btnBig.Size = new System.Drawing.Size(76, 26);
            this.btnBig.Text = "全文取得";
            this.btnBig.UseVisualStyleBackColor = true;
            this.btnBig.Name = "btnBig";
            this.btnBig.Click += new System.EventHandler(this.btnBig_Click);
            // 
            // button4
            // 
            this.button4.Location = new System.Drawing.Point(429, 3);
            this.button4.Size = new System.Drawing.Size(76, 26);
            this.button4.Text = "単語登録";
            this.button4.UseVisualStyleBackColor = true;
            this.button4.Name = "button4";
            this.button4.Click += new System.EventHandler(this.button4_Click_1);
            // 
            // checkHonyaku
            // 
            this.checkHonyaku.Location = new System.Drawing.Point(511, 7);
            this.checkHonyaku.Size = new System.Drawing.Size(72, 20);
            this.checkHonyaku.Text = "自動翻訳";
            this.checkHonyaku.UseVisualStyleBackColor = true;
            this.checkHonyaku.Name = "checkHonyaku";
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(3, 38);
            this.label21.Text = "回答取得中…";
            this.label21.ForeColor = System.Drawing.Color.Red;
            this.label21.Visible = false;
            this.label21.Name = "label21";
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(100, 34);
            this.textBox1.Size = new System.Drawing.Size(40, 23);
            this.textBox1.Name = "textBox1";
            // 
            // textBox2
            // 
            this.textBox2.Location = new System.Drawing.Point(144, 34);
            this.textBox2.Size = new System.Drawing.Size(40, 23);
            this.textBox2.Name = "textBox2";
            // 
            // comboAddQuestion
            // 
            this.comboAddQuestion.FormattingEnabled = true;
            this.comboAddQuestion.Location = new System.Drawing.Point(190, 34);
            this.comboAddQuestion.Size = new System.Drawing.Size(260, 23);
            this.comboAddQuestion.Name = "comboAddQuestion";
            // 
            // webView2
            // 
            this.webView2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.webView2.Name = "webView2";
            this.webView2.NavigationCompleted += new System.EventHandler<Microsoft.Web.WebView2.Core.CoreWebView2NavigationCompletedEventArgs>(this.webView2_NavigationCompleted_1);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.radioChat);
            this.panel2.Controls.Add(this.radioBing);
            this.panel2.Controls.Add(this.btnDeleteCookies);
            this.panel2.Controls.Add(this.btnDelHistry);
            this.panel2.Controls.Add(this.button2);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Size = new System.Drawing.Size(838, 32);
            this.panel2.Name = "panel2";
            // 
            // radioChat
            // 
            this.radioChat.Location = new System.Drawing.Point(6, 6);
            this.radioChat.Size = new System.Drawing.Size(76, 20);
            this.radioChat.Text = "ChatGPT";
            this.radioChat.UseVisualStyleBackColor = true;
            this.radioChat.Checked = true;
            this.radioChat.Name = "radioChat";
            this.radioChat.Click += new System.EventHandler(this.radioChat_Click);
            // 
            // radioBing
            // 
            this.radioBing.Location = new System.Drawing.Point(90, 6);
            this.radioBing.Size = new System.Drawing.Size(52, 20);
            this.radioBing.Text = "Bing";
            this.radioBing.UseVisualStyleBackColor = true;
            this.radioBing.Name = "radioBing";
            this.radioBing.Click += new System.EventHandler(this.radioBing_Click);
            // 
            // btnDeleteCookies
            // 
            this.btnDeleteCookies.Location = new System.Drawing.Point(160, 2);
            this.btnDeleteCookies.Size = new System.Drawing.Size(90, 26);
            this.btnDeleteCookies.Text = "Cookie削除";
            this.btnDeleteCookies.UseVisualStyleBackColor = true;
            this.btnDeleteCookies.Name = "btnDeleteCookies";
            this.btnDeleteCookies.Click += new System.EventHandler(this.btnDeleteCookies_Click);
            // 
            // btnDelHistry
            // 
            this.btnDelHistry.Location = new System.Drawing.Point(254, 2);
            this.btnDelHistry.Size = new System.Drawing.Size(90, 26);
            this.btnDelHistry.Text = "履歴削除";
            this.btnDelHistry.UseVisualStyleBackColor = true;
            this.btnDelHistry.Name = "btnDelHistry";
            this.btnDelHistry.Click += new System.EventHandler(this.btnDelHistry_Click);
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(348, 2);
            this.button2.Size = new System.Drawing.Size(70, 26);
            this.button2.Text = "Yahoo";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Name = "button2";
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // gcMultiRowKamoku
            // 
            this.gcMultiRowKamoku.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcMultiRowKamoku.Template = new Template1();
            this.gcMultiRowKamoku.ContextMenuStrip = this.contextMenuStrip1;
            this.gcMultiRowKamoku.Name = "gcMultiRowKamoku";
            this.gcMultiRowKamoku.DoubleClick += new System.EventHandler(this.gcMultiRowKamoku_DoubleClick);
            this.gcMultiRowKamoku.CellFormatting += new System.EventHandler<GrapeCity.Win.MultiRow.CellFormattingEventArgs>(this.gcMultiRowKamoku_CellFormatting);
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.label1);
            this.panel3.Controls.Add(this.combBeing);
            this.panel3.Controls.Add(this.combEnd);
            this.panel3.Controls.Add(this.checkIsHedder);
            this.panel3.Controls.Add(this.checkPiriodo);
            this.panel3.Controls.Add(this.txtFileName);
            this.panel3.Controls.Add(this.label2);
            this.panel3.Controls.Add(this.comKind);
            this.panel3.Controls.Add(this.txtSerch);
            this.panel3.Controls.Add(this.radioKaitou);
            this.panel3.Controls.Add(this.radioNihongo);
            this.panel3.Controls.Add(this.radioBikou);
            this.panel3.Controls.Add(this.btnSercg);
            this.panel3.Controls.Add(this.btnUpdate);
            this.panel3.Controls.Add(this.button3);
            this.panel3.Controls.Add(this.btnExcel);
            this.panel3.Controls.Add(this.btnToukei);
            this.panel3.Controls.Add(this.btnSpeak);
            this.panel3.Controls.Add(this.btnExFile1);
            this.panel3.Controls.Add(this.btnExfile2);
            this.panel3.Controls.Add(this.button12);
            this.panel3.Controls.Add(this.labelHozon);
            this.panel3.Controls.Add(this.label23);
            this.panel3.Controls.Add(this.label24);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Size = new System.Drawing.Size(838, 62);
            this.panel3.Name = "panel3";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 8);
            this.label1.Text = "範囲";
            this.label1.Name = "label1";
            // 
            // combBeing
            // 
            this.combBeing.FormattingEnabled = true;
            this.combBeing.Location = new System.Drawing.Point(36, 4);
            this.combBeing.Size = new System.Drawing.Size(50, 23);
            this.combBeing.Name = "combBeing";
            // 
            // combEnd
            // 
            this.combEnd.FormattingEnabled = true;
            this.combEnd.Location = new System.Drawing.Point(90, 4);
            this.combEnd.Size = new System.Drawing.Size(50, 23);
            this.combEnd.Name = "combEnd";
            // 
            // checkIsHedder
            // 
            this.checkIsHedder.Location = new System.Drawing.Point(146, 6);
            this.checkIsHedder.Size = new System.Drawing.Size(46, 20);
            this.checkIsHedder.Text = "全文";
            this.checkIsHedder.UseVisualStyleBackColor = true;
            this.checkIsHedder.Name = "checkIsHedder";
            // 
            // checkPiriodo
            // 
            this.checkPiriodo.Location = new System.Drawing.Point(200, 6);
            this.checkPiriodo.Size = new System.Drawing.Size(46, 20);
            this.checkPiriodo.Text = "改行";
            this.checkPiriodo.UseVisualStyleBackColor = true;
            this.checkPiriodo.Name = "checkPiriodo";
            // 
            // txtFileName
            // 
            this.txtFileName.Location = new System.Drawing.Point(254, 4);
            this.txtFileName.Size = new System.Drawing.Size(70, 23);
            this.txtFileName.Name = "txtFileName";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(330, 8);
            this.label2.Text = "種類";
            this.label2.Name = "label2";
            // 
            // comKind
            // 
            this.comKind.FormattingEnabled = true;
            this.comKind.Location = new System.Drawing.Point(362, 4);
            this.comKind.Size = new System.Drawing.Size(44, 23);
            this.comKind.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comKind.Name = "comKind";
            this.comKind.SelectedIndexChanged += new System.EventHandler(this.comKind_SelectedIndexChanged);
            // 
            // txtSerch
            // 
            this.txtSerch.Location = new System.Drawing.Point(410, 4);
            this.txtSerch.Size = new System.Drawing.Size(100, 23);
            this.txtSerch.Name = "txtSerch";
            // 
            // radioKaitou
            // 
            this.radioKaitou.Location = new System.Drawing.Point(514, 6);
            this.radioKaitou.Size = new System.Drawing.Size(46, 20);
            this.radioKaitou.Text = "回答";
            this.radioKaitou.UseVisualStyleBackColor = true;
            this.radioKaitou.Checked = true;
            this.radioKaitou.Name = "radioKaitou";
            // 
            // radioNihongo
            // 
            this.radioNihongo.Location = new System.Drawing.Point(566, 6);
            this.radioNihongo.Size = new System.Drawing.Size(59, 20);
            this.radioNihongo.Text = "日本語";
            this.radioNihongo.UseVisualStyleBackColor = true;
            this.radioNihongo.Name = "radioNihongo";
            // 
            // radioBikou
            // 
            this.radioBikou.Location = new System.Drawing.Point(632, 6);
            this.radioBikou.Size = new System.Drawing.Size(46, 20);
            this.radioBikou.Text = "備考";
            this.radioBikou.UseVisualStyleBackColor = true;
            this.radioBikou.Name = "radioBikou";
            // 
            // btnSercg
            // 
            this.btnSercg.Location = new System.Drawing.Point(690, 2);
            this.btnSercg.Size = new System.Drawing.Size(56, 26);
            this.btnSercg.Text = "検索";
            this.btnSercg.UseVisualStyleBackColor = true;
            this.btnSercg.Name = "btnSercg";
            this.btnSercg.Click += new System.EventHandler(this.btnSercg_Click);
            // 
            // btnUpdate
            // 
            this.btnUpdate.Location = new System.Drawing.Point(3, 32);
            this.btnUpdate.Size = new System.Drawing.Size(64, 26);
            this.btnUpdate.Text = "保存";
            this.btnUpdate.UseVisualStyleBackColor = true;
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.Click += new System.EventHandler(this.btnUpdate_Click);
            // 
            // button3
            // 
            this.button3.Location = new System.Drawing.Point(69, 32);
            this.button3.Size = new System.Drawing.Size(64, 26);
            this.button3.Text = "全削除";
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Name = "button3";
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // btnExcel
            // 
            this.btnExcel.Location = new System.Drawing.Point(135, 32);
            this.btnExcel.Size = new System.Drawing.Size(64, 26);
            this.btnExcel.Text = "Excel";
            this.btnExcel.UseVisualStyleBackColor = true;
            this.btnExcel.Name = "btnExcel";
            this.btnExcel.Click += new System.EventHandler(this.btnExcel_Click);
            // 
            // btnToukei
            // 
            this.btnToukei.Location = new System.Drawing.Point(201, 32);
            this.btnToukei.Size = new System.Drawing.Size(64, 26);
            this.btnToukei.Text = "統計";
            this.btnToukei.UseVisualStyleBackColor = true;
            this.btnToukei.Name = "btnToukei";
            this.btnToukei.Click += new System.EventHandler(this.btnToukei_Click);
            // 
            // btnSpeak
            // 
            this.btnSpeak.Location = new System.Drawing.Point(267, 32);
            this.btnSpeak.Size = new System.Drawing.Size(64, 26);
            this.btnSpeak.Text = "読上へ";
            this.btnSpeak.UseVisualStyleBackColor = true;
            this.btnSpeak.Name = "btnSpeak";
            this.btnSpeak.Click += new System.EventHandler(this.btnSpeak_Click);
            // 
            // btnExFile1
            // 
            this.btnExFile1.Location = new System.Drawing.Point(333, 32);
            this.btnExFile1.Size = new System.Drawing.Size(64, 26);
            this.btnExFile1.Text = "印刷1";
            this.btnExFile1.UseVisualStyleBackColor = true;
            this.btnExFile1.Name = "btnExFile1";
            this.btnExFile1.Click += new System.EventHandler(this.btnExFile1_Click);
            // 
            // btnExfile2
            // 
            this.btnExfile2.Location = new System.Drawing.Point(399, 32);
            this.btnExfile2.Size = new System.Drawing.Size(64, 26);
            this.btnExfile2.Text = "印刷2";
            this.btnExfile2.UseVisualStyleBackColor = true;
            this.btnExfile2.Name = "btnExfile2";
            this.btnExfile2.Click += new System.EventHandler(this.btnExfile2_Click);
            // 
            // button12
            // 
            this.button12.Location = new System.Drawing.Point(465, 32);
            this.button12.Size = new System.Drawing.Size(64, 26);
            this.button12.Text = "用例";
            this.button12.UseVisualStyleBackColor = true;
            this.button12.Name = "button12";
            this.button12.Click += new System.EventHandler(this.button12_Click);
            // 
            // labelHozon
            // 
            this.labelHozon.AutoSize = true;
            this.labelHozon.Location = new System.Drawing.Point(535, 38);
            this.labelHozon.Text = "保存しました";
            this.labelHozon.ForeColor = System.Drawing.Color.Red;
            this.labelHozon.Visible = false;
            this.labelHozon.Name = "labelHozon";
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(535, 38);
            this.label23.Text = "コピーしました";
            this.label23.ForeColor = System.Drawing.Color.Red;
            this.label23.Visible = false;
            this.label23.Name = "label23";
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(535, 38);
            this.label24.Text = "転記しました";
            this.label24.ForeColor = System.Drawing.Color.Red;
            this.label24.Visible = false;
            this.label24.Name = "label24";
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.gcMultiRowWord);
            this.panel4.Controls.Add(this.panel5);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel4.Size = new System.Drawing.Size(838, 170);
            this.panel4.Name = "panel4";
            // 
            // gcMultiRowWord
            // 
            this.gcMultiRowWord.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcMultiRowWord.Template = new Template3();
            this.gcMultiRowWord.ContextMenuStrip = this.contextMenuStrip3;
            this.gcMultiRowWord.Name = "gcMultiRowWord";
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.btnADTango);
            this.panel5.Controls.Add(this.btnUpdate2);
            this.panel5.Controls.Add(this.btnNankakNamaeTukete);
            this.panel5.Controls.Add(this.button13);
            this.panel5.Controls.Add(this.btnNniClose);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel5.Size = new System.Drawing.Size(838, 30);
            this.panel5.Name = "panel5";
            // 
            // btnADTango
            // 
            this.btnADTango.Location = new System.Drawing.Point(3, 2);
            this.btnADTango.Size = new System.Drawing.Size(84, 26);
            this.btnADTango.Text = "単語帳";
            this.btnADTango.UseVisualStyleBackColor = true;
            this.btnADTango.Name = "btnADTango";
            this.btnADTango.Click += new System.EventHandler(this.btnADTango_Click);
            // 
            // btnUpdate2
            // 
            this.btnUpdate2.Location = new System.Drawing.Point(89, 2);
            this.btnUpdate2.Size = new System.Drawing.Size(84, 26);
            this.btnUpdate2.Text = "単語保存";
            this.btnUpdate2.UseVisualStyleBackColor = true;
            this.btnUpdate2.Name = "btnUpdate2";
            this.btnUpdate2.Click += new System.EventHandler(this.btnUpdate2_Click);
            // 
            // btnNankakNamaeTukete
            // 
            this.btnNankakNamaeTukete.Location = new System.Drawing.Point(175, 2);
            this.btnNankakNamaeTukete.Size = new System.Drawing.Size(84, 26);
            this.btnNankakNamaeTukete.Text = "難覚保存";
            this.btnNankakNamaeTukete.UseVisualStyleBackColor = true;
            this.btnNankakNamaeTukete.Name = "btnNankakNamaeTukete";
            this.btnNankakNamaeTukete.Click += new System.EventHandler(this.btnNankakNamaeTukete_Click);
            // 
            // button13
            // 
            this.button13.Location = new System.Drawing.Point(261, 2);
            this.button13.Size = new System.Drawing.Size(84, 26);
            this.button13.Text = "難覚読込";
            this.button13.UseVisualStyleBackColor = true;
            this.button13.Name = "button13";
            this.button13.Click += new System.EventHandler(this.button13_Click);
            // 
            // btnNniClose
            // 
            this.btnNniClose.Location = new System.Drawing.Point(347, 2);
            this.btnNniClose.Size = new System.Drawing.Size(84, 26);
            this.btnNniClose.Text = "難覚閉じる";
            this.btnNniClose.UseVisualStyleBackColor = true;
            this.btnNniClose.Name = "btnNniClose";
            this.btnNniClose.Click += new System.EventHandler(this.btnNniClose_Click);
            // 
            // richTextBox
            // 
            this.richTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.richTextBox.Name = "richTextBox";
            // 
            // panel13
            // 
            this.panel13.Controls.Add(this.label3);
            this.panel13.Controls.Add(this.comboSpeed);
            this.panel13.Controls.Add(this.label4);
            this.panel13.Controls.Add(this.txtTitle);
            this.panel13.Controls.Add(this.checkRokuon);
            this.panel13.Controls.Add(this.btnYomiage);
            this.panel13.Controls.Add(this.btnPause);
            this.panel13.Controls.Add(this.btnStop);
            this.panel13.Controls.Add(this.progressBar1);
            this.panel13.Controls.Add(this.textPassTime);
            this.panel13.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel13.Size = new System.Drawing.Size(838, 62);
            this.panel13.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.panel13.Name = "panel13";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(3, 8);
            this.label3.Text = "速度";
            this.label3.Name = "label3";
            // 
            // comboSpeed
            // 
            this.comboSpeed.FormattingEnabled = true;
            this.comboSpeed.Location = new System.Drawing.Point(40, 4);
            this.comboSpeed.Size = new System.Drawing.Size(50, 23);
            this.comboSpeed.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboSpeed.Name = "comboSpeed";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(96, 8);
            this.label4.Text = "題名";
            this.label4.Name = "label4";
            // 
            // txtTitle
            // 
            this.txtTitle.Location = new System.Drawing.Point(134, 4);
            this.txtTitle.Size = new System.Drawing.Size(200, 23);
            this.txtTitle.Name = "txtTitle";
            // 
            // checkRokuon
            // 
            this.checkRokuon.Location = new System.Drawing.Point(342, 6);
            this.checkRokuon.Size = new System.Drawing.Size(86, 20);
            this.checkRokuon.Text = "録音(MP3)";
            this.checkRokuon.UseVisualStyleBackColor = true;
            this.checkRokuon.Name = "checkRokuon";
            // 
            // btnYomiage
            // 
            this.btnYomiage.Location = new System.Drawing.Point(440, 2);
            this.btnYomiage.Size = new System.Drawing.Size(80, 26);
            this.btnYomiage.Text = "読み上げ";
            this.btnYomiage.UseVisualStyleBackColor = true;
            this.btnYomiage.Name = "btnYomiage";
            this.btnYomiage.Click += new System.EventHandler(this.btnYomiage_Click);
            // 
            // btnPause
            // 
            this.btnPause.Location = new System.Drawing.Point(524, 2);
            this.btnPause.Size = new System.Drawing.Size(80, 26);
            this.btnPause.Text = "一時停止";
            this.btnPause.UseVisualStyleBackColor = true;
            this.btnPause.Enabled = false;
            this.btnPause.Name = "btnPause";
            this.btnPause.Click += new System.EventHandler(this.btnPause_Click);
            // 
            // btnStop
            // 
            this.btnStop.Location = new System.Drawing.Point(608, 2);
            this.btnStop.Size = new System.Drawing.Size(60, 26);
            this.btnStop.Text = "停止";
            this.btnStop.UseVisualStyleBackColor = true;
            this.btnStop.Enabled = false;
            this.btnStop.Name = "btnStop";
            this.btnStop.Click += new System.EventHandler(this.button4_Click);
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(3, 34);
            this.progressBar1.Size = new System.Drawing.Size(560, 22);
            this.progressBar1.Name = "progressBar1";
            // 
            // textPassTime
            // 
            this.textPassTime.Location = new System.Drawing.Point(570, 34);
            this.textPassTime.Size = new System.Drawing.Size(60, 23);
            this.textPassTime.Name = "textPassTime";
            // 
            // tabControl2
            // 
            this.tabControl2.Controls.Add(this.tabPage6);
            this.tabControl2.Controls.Add(this.tabPage7);
            this.tabControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl2.Name = "tabControl2";
            // 
            // tabPage6
            // 
            this.tabPage6.Controls.Add(this.btnSettei);
            this.tabPage6.Controls.Add(this.btnAdcollum);
            this.tabPage6.Text = "全般";
            this.tabPage6.UseVisualStyleBackColor = true;
            this.tabPage6.Name = "tabPage6";
            // 
            // tabPage7
            // 
            this.tabPage7.Controls.Add(this.label5);
            this.tabPage7.Controls.Add(this.textURL_ChatGPT);
            this.tabPage7.Controls.Add(this.label6);
            this.tabPage7.Controls.Add(this.labelSyutokuMoziretuVer);
            this.tabPage7.Controls.Add(this.scrDL);
            this.tabPage7.Controls.Add(this.btnSW);
            this.tabPage7.Controls.Add(this.button5);
            this.tabPage7.Text = "スクリプト・DeepL";
            this.tabPage7.UseVisualStyleBackColor = true;
            this.tabPage7.Name = "tabPage7";
            // 
            // btnSettei
            // 
            this.btnSettei.Location = new System.Drawing.Point(12, 12);
            this.btnSettei.Size = new System.Drawing.Size(120, 26);
            this.btnSettei.Text = "再起動";
            this.btnSettei.UseVisualStyleBackColor = true;
            this.btnSettei.Name = "btnSettei";
            this.btnSettei.Click += new System.EventHandler(this.btnSettei_Click);
            // 
            // btnAdcollum
            // 
            this.btnAdcollum.Location = new System.Drawing.Point(12, 44);
            this.btnAdcollum.Size = new System.Drawing.Size(120, 26);
            this.btnAdcollum.Text = "種類列の追加";
            this.btnAdcollum.UseVisualStyleBackColor = true;
            this.btnAdcollum.Name = "btnAdcollum";
            this.btnAdcollum.Click += new System.EventHandler(this.btnAdcollum_Click);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(12, 16);
            this.label5.Text = "ChatGPTのURL";
            this.label5.Name = "label5";
            // 
            // textURL_ChatGPT
            // 
            this.textURL_ChatGPT.Location = new System.Drawing.Point(110, 12);
            this.textURL_ChatGPT.Size = new System.Drawing.Size(420, 23);
            this.textURL_ChatGPT.Name = "textURL_ChatGPT";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(12, 48);
            this.label6.Text = "取得スクリプトのバージョン";
            this.label6.Name = "label6";
            // 
            // labelSyutokuMoziretuVer
            // 
            this.labelSyutokuMoziretuVer.AutoSize = true;
            this.labelSyutokuMoziretuVer.Location = new System.Drawing.Point(190, 48);
            this.labelSyutokuMoziretuVer.Text = "";
            this.labelSyutokuMoziretuVer.Name = "labelSyutokuMoziretuVer";
            // 
            // scrDL
            // 
            this.scrDL.Location = new System.Drawing.Point(260, 42);
            this.scrDL.Size = new System.Drawing.Size(110, 26);
            this.scrDL.Text = "スクリプトDL";
            this.scrDL.UseVisualStyleBackColor = true;
            this.scrDL.Name = "scrDL";
            this.scrDL.Click += new System.EventHandler(this.scrDL_Click);
            // 
            // btnSW
            // 
            this.btnSW.Location = new System.Drawing.Point(12, 80);
            this.btnSW.Size = new System.Drawing.Size(110, 26);
            this.btnSW.Text = "DeepL設定";
            this.btnSW.UseVisualStyleBackColor = true;
            this.btnSW.Name = "btnSW";
            this.btnSW.Click += new System.EventHandler(this.btnSW_Click);
            // 
            // button5
            // 
            this.button5.Location = new System.Drawing.Point(126, 80);
            this.button5.Size = new System.Drawing.Size(130, 26);
            this.button5.Text = "DeepL登録手順";
            this.button5.UseVisualStyleBackColor = true;
            this.button5.Name = "button5";
            this.button5.Click += new System.EventHandler(this.button3_Click_1);
            // 
            // timer1
            // 
            this.timer1.Interval = 2000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // timer3
            // 
            this.timer3.Enabled = true;
            this.timer3.Interval = 60000;
            this.timer3.Tick += new System.EventHandler(this.timer3_Tick);
            // 
            // FormMain
            // 
            this.AllowDrop = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(838, 541);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.panel6);
            this.Name = "FormMain";
            this.Text = AppGlobals.thisText;
            this.Load += new System.EventHandler(this.FormMain_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormMain_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormMain_FormClosed);
            this.DragDrop += new System.Windows.Forms.DragEventHandler(this.FormMain_DragDrop);
            this.DragEnter += new System.Windows.Forms.DragEventHandler(this.FormMain_DragEnter);
            this.contextMenuStrip2.ResumeLayout(false);
            this.contextMenuStrip1.ResumeLayout(false);
            this.contextMenuStrip3.ResumeLayout(false);
            this.tabPage7.ResumeLayout(false);
            this.tabPage7.PerformLayout();
            this.tabPage6.ResumeLayout(false);
            this.tabPage6.PerformLayout();
            this.tabControl2.ResumeLayout(false);
            this.tabControl2.PerformLayout();
            this.panel13.ResumeLayout(false);
            this.panel13.PerformLayout();
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panelPrompts.ResumeLayout(false);
            this.panelPrompts.PerformLayout();
            this.panel12.ResumeLayout(false);
            this.panel12.PerformLayout();
            this.tabPage5.ResumeLayout(false);
            this.tabPage5.PerformLayout();
            this.tabPage4.ResumeLayout(false);
            this.tabPage4.PerformLayout();
            this.tabPage3.ResumeLayout(false);
            this.tabPage3.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.panel6.ResumeLayout(false);
            this.panel6.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tabControl1.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.ContextMenuStrip contextMenuStrip2;
        private System.Windows.Forms.ToolStripMenuItem 翻訳ToolStripMenuItem;
        private System.Windows.Forms.ToolStripTextBox toolStripTextBox1;
        private System.Windows.Forms.ToolStripMenuItem 全翻訳ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 英和辞書ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 単語登録ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem コピーToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 全コピーToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem cLEARToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 両削除ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 上書ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem7;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem5;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem10;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem11;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem データ削除ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem x英作文転記ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem x転記ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem helloTalk用ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 上下表示ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem qA表示ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 日本語へ翻訳ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 上下表示エクセルToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 回答変更ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem プロンプト変更ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 画像登録ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 画像復元ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 単語確認ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem18;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem15;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem16;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem21;
        private System.Windows.Forms.ToolStripMenuItem hPアドレスToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem sHPアドレスToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem sLinkToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 日付ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem22;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem23;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem8;
        private System.Windows.Forms.ToolStripMenuItem 読み上げToolStripMenuItem;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip3;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem17;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem9;
        public System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Button btnPromp;
        private System.Windows.Forms.Button btnChatGPT;
        private System.Windows.Forms.Button btnDsp;
        private System.Windows.Forms.Button btnRecord;
        private System.Windows.Forms.Button buSet;
        private System.Windows.Forms.Button btnBrowser;
        private System.Windows.Forms.Button btnProductUp;
        private System.Windows.Forms.CheckBox checkSupplement;
        private System.Windows.Forms.Button btnHelp;
        private System.Windows.Forms.Button btnKitei;
        private System.Windows.Forms.Button btnUp;
        private System.Windows.Forms.Button btnMeMo;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.TabPage tabPage4;
        private System.Windows.Forms.TabPage tabPage5;
        private System.Windows.Forms.Panel panel12;
        public LineNumberedRichTextBox txtBody;
        private System.Windows.Forms.Panel panelPrompts;
        private System.Windows.Forms.RichTextBox txtPrP5;
        private System.Windows.Forms.RichTextBox txtPrP4;
        private System.Windows.Forms.RichTextBox txtPrP3;
        private System.Windows.Forms.RichTextBox txtPrP2;
        private System.Windows.Forms.RichTextBox txtPrP1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnpPromptMake;
        private System.Windows.Forms.Button btnpPromptMake2;
        private System.Windows.Forms.Button btnpPromptMake3;
        private System.Windows.Forms.Button btnpPromptMake4;
        private System.Windows.Forms.Button btnpPromptMake5;
        private System.Windows.Forms.Button btnPrpmpt1;
        private System.Windows.Forms.Button btnBig;
        private System.Windows.Forms.Button button4;
        public System.Windows.Forms.CheckBox checkHonyaku;
        public System.Windows.Forms.Label label21;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.TextBox textBox2;
        public System.Windows.Forms.ComboBox comboAddQuestion;
        private Microsoft.Web.WebView2.WinForms.WebView2 webView2;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.RadioButton radioChat;
        private System.Windows.Forms.RadioButton radioBing;
        private System.Windows.Forms.Button btnDeleteCookies;
        private System.Windows.Forms.Button btnDelHistry;
        private System.Windows.Forms.Button button2;
        public GrapeCity.Win.MultiRow.GcMultiRow gcMultiRowKamoku;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox combBeing;
        private System.Windows.Forms.ComboBox combEnd;
        private System.Windows.Forms.CheckBox checkIsHedder;
        private System.Windows.Forms.CheckBox checkPiriodo;
        private System.Windows.Forms.TextBox txtFileName;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox comKind;
        private System.Windows.Forms.TextBox txtSerch;
        private System.Windows.Forms.RadioButton radioKaitou;
        private System.Windows.Forms.RadioButton radioNihongo;
        private System.Windows.Forms.RadioButton radioBikou;
        private System.Windows.Forms.Button btnSercg;
        private System.Windows.Forms.Button btnUpdate;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.Button btnExcel;
        private System.Windows.Forms.Button btnToukei;
        private System.Windows.Forms.Button btnSpeak;
        private System.Windows.Forms.Button btnExFile1;
        private System.Windows.Forms.Button btnExfile2;
        private System.Windows.Forms.Button button12;
        private System.Windows.Forms.Label labelHozon;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Panel panel4;
        private GrapeCity.Win.MultiRow.GcMultiRow gcMultiRowWord;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Button btnADTango;
        private System.Windows.Forms.Button btnUpdate2;
        private System.Windows.Forms.Button btnNankakNamaeTukete;
        private System.Windows.Forms.Button button13;
        private System.Windows.Forms.Button btnNniClose;
        public System.Windows.Forms.RichTextBox richTextBox;
        private System.Windows.Forms.Panel panel13;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox comboSpeed;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtTitle;
        private System.Windows.Forms.CheckBox checkRokuon;
        private System.Windows.Forms.Button btnYomiage;
        private System.Windows.Forms.Button btnPause;
        private System.Windows.Forms.Button btnStop;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.TextBox textPassTime;
        public System.Windows.Forms.TabControl tabControl2;
        private System.Windows.Forms.TabPage tabPage6;
        private System.Windows.Forms.TabPage tabPage7;
        private System.Windows.Forms.Button btnSettei;
        private System.Windows.Forms.Button btnAdcollum;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox textURL_ChatGPT;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label labelSyutokuMoziretuVer;
        private System.Windows.Forms.Button scrDL;
        private System.Windows.Forms.Button btnSW;
        private System.Windows.Forms.Button button5;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Timer timer3;
    }
}
