/*
 * Shows line numbers beside a rich text box. A panel docked to the left paints a number for each
 * line currently visible in a RichTextBox that fills the rest of the control. The panel repaints
 * when the text box scrolls, changes text or size, or changes its font while that font also draws
 * the numbers. Most properties forward straight to the inner text box, so callers can use the
 * control much like a RichTextBox.
 */
using System;

using System.Windows.Forms;
using System.Drawing;

namespace Bing
{
public class LineNumberedRichTextBox : UserControl
{
    private readonly RichTextBox richTextBox;
    private readonly Panel lineNumberPanel;
    private Font lineNumberFont;

    private const int LINE_NUMBER_MARGIN = 5;

    public LineNumberedRichTextBox()
    {
        // インスタンスを生成
        this.lineNumberPanel = new Panel();
        this.lineNumberPanel.Dock = DockStyle.Left;            	// 親コントローラの左側にくっつける
        this.lineNumberPanel.Width = 40;            			// 幅40ピクセル
        this.lineNumberPanel.BackColor = SystemColors.ControlLightLight;    // 背景色をくすんだ白色に
        this.lineNumberPanel.BorderStyle = BorderStyle.None;                // 枠線は無し
        this.lineNumberPanel.Paint += new PaintEventHandler(this.LineNumberPanel_Paint);

        // インスタンスを生成
        this.richTextBox = new RichTextBox();
        this.richTextBox.Dock = DockStyle.Fill;           			// 親コントローラいっぱいに広がる
        this.richTextBox.BorderStyle = BorderStyle.None;			// 枠線は無し
        this.richTextBox.Multiline = true;						// 複数行入力できるように
        this.richTextBox.WordWrap = false;						// 増えた行の折り返しを無効(=行番号がずれないため)
        this.richTextBox.ScrollBars = RichTextBoxScrollBars.ForcedVertical;	// 縦スクロールを可能に
        this.richTextBox.Font = new Font("Consolas", 10);			// フォントはConsolas10ポイント

        // 縦スクロール時、行番号を表示している部分を再描画。
        this.richTextBox.VScroll += new EventHandler((s, e) => this.lineNumberPanel.Invalidate());

        // Textプロパティが変わった時、行番号を表示している部分を再描画。
        this.richTextBox.TextChanged += new EventHandler((s, e) => this.lineNumberPanel.Invalidate());

        // Sizeプロパティが変わった時、行番号を表示している部分を再描画。
        this.richTextBox.Resize += new EventHandler((s, e) => this.lineNumberPanel.Invalidate());

        // Fontプロパティが変わった時、行番号の方のフォントが必要ならば、
        // 行番号を表示している部分を再描画。
        this.richTextBox.FontChanged += new EventHandler((s, e) => {
            // The numbers follow the text box font only while no separate line-number font is set,
            // so only then does a font change need a repaint.
            if (this.lineNumberFont == null) this.lineNumberPanel.Invalidate();
        });

        // このコントローラの子コントローラにしてやる
        this.Controls.Add(this.richTextBox);
        // With the Fill text box added first and the Left panel last, docking gives the panel the
        // left strip before the text box takes what remains.
        this.Controls.Add(this.lineNumberPanel);
    }

    // 行番号に使うフォント
    // nullならばrichTextBoxのをそのまま使う
    public Font LineNumberFont
    {
        // Setting null makes the numbers follow the text box font again.
        get => this.lineNumberFont ?? this.richTextBox.Font;
        set
        {
            this.lineNumberFont = value;
            this.lineNumberPanel.Invalidate();
        }
    }

    // 行番号を表示している部分の再描画ルーチン
    void LineNumberPanel_Paint(object sender, PaintEventArgs e)
    {
        var g = e.Graphics;

        // 背景を再描画
        g.Clear(this.lineNumberPanel.BackColor);

        // 見えている最初の行の最初の文字の(行番号を表示している部分から見て)座標を取得
        var startIndex = this.richTextBox.GetCharIndexFromPosition(new Point(0, 0));
        // Line indexes are zero-based. Taking the lines at the top-left and bottom-left points
        // bounds the loop to the visible lines, however long the text is.
        var startLineNo = this.richTextBox.GetLineFromCharIndex(startIndex);

        // 見えている最終行の最初の文字の(行番号を表示している部分から見て)座標を取得
        var endIndex = this.richTextBox.GetCharIndexFromPosition(new Point(0, this.richTextBox.ClientSize.Height));
        var endLineNo = this.richTextBox.GetLineFromCharIndex(endIndex);

        var font = this.LineNumberFont;

        // 行番号を書くのに必要な高さを取得
        float lineNumberHeight = font.GetHeight(e.Graphics);

        using (Brush brush = new SolidBrush(Color.Gray))
        using (StringFormat format = new StringFormat(StringFormatFlags.NoClip))
        {
            format.LineAlignment = StringAlignment.Center;  	// 行番号を表示している部分の縦方向に中央に
            format.Alignment = StringAlignment.Far;         	// 行番号を表示している部分の右側にくっつけ

            // 見えている行の数だけ繰り返す
            for (var lineNo = startLineNo; lineNo <= endLineNo; lineNo++)
            {
                // 該当行の行頭の文字がどこにあるか(文字の何文字目から数え始めて何文字目にあるか)を取得
                var firstCharIndex = this.richTextBox.GetFirstCharIndexFromLine(lineNo);
                // A negative index means there is no such line, so nothing is drawn for it.
                if (firstCharIndex < 0) continue;

                // その文字の位置を(行番号用の部分からみて)座標で取得
                var start = this.richTextBox.GetPositionFromCharIndex(firstCharIndex);
                // A line whose top lies above the client area is skipped, so a first line partly
                // scrolled off gets no number.
                if (start.Y < 0) continue;

                // The box is one font-height tall at the line's top, and its right edge stops
                // LINE_NUMBER_MARGIN short of the panel. With width 40, numbers end at x 35,
                // right-aligned and centred vertically.
                var rect = new RectangleF(0, start.Y, this.lineNumberPanel.Width - LINE_NUMBER_MARGIN, lineNumberHeight);

                // 行番号を表示
                e.Graphics.DrawString((lineNo + 1).ToString(), font, brush, rect, format);
            }
        }
    }

    // 操作をRitchTextBoxに流すためにプロパティを用意しておく

 
    public override Font Font { get => this.richTextBox.Font;
        // Font on this control means the text box font. The panel repaints only when the numbers
        // are drawn in that font.
        set
        {
            this.richTextBox.Font = value;
            if (this.lineNumberFont == null) this.lineNumberPanel.Invalidate();
        }
    }

     public override Color BackColor
    {
        get => this.richTextBox.BackColor;
        set
        {
            // Both parts take the colour, so the number strip matches the text area.
            this.richTextBox.BackColor = value;
            this.lineNumberPanel.BackColor = value;
            this.lineNumberPanel.Invalidate();
        }
    }

     /// <summary>
     /// These members read and write the inner text box directly. Anything not forwarded here has
     /// to go through InnerRichTextBox.
     /// </summary>
     public override string Text { get => this.richTextBox.Text; set => this.richTextBox.Text = value; }
    public bool WordWrap { get => this.richTextBox.WordWrap; set => this.richTextBox.WordWrap = value; }
    public RichTextBoxScrollBars ScrollBars { get => this.richTextBox.ScrollBars; set => this.richTextBox.ScrollBars = value; }
    public bool ReadOnly { get => this.richTextBox.ReadOnly; set => this.richTextBox.ReadOnly = value; }
    public bool DetectUrls { get => this.richTextBox.DetectUrls; set => this.richTextBox.DetectUrls = value; }
    public string[] Lines { get => this.richTextBox.Lines; set => this.richTextBox.Lines = value; }
    public string SelectedText { get => this.richTextBox.SelectedText; set => this.richTextBox.SelectedText = value; }
    public int SelectionStart { get => this.richTextBox.SelectionStart; set => this.richTextBox.SelectionStart = value; }
    public int SelectionLength { get => this.richTextBox.SelectionLength; set => this.richTextBox.SelectionLength = value; }
    public Color SelectionColor { get => this.richTextBox.SelectionColor; set => this.richTextBox.SelectionColor = value; }
    public Color SelectionBackColor { get => this.richTextBox.SelectionBackColor; set => this.richTextBox.SelectionBackColor = value; }
    public bool ShortcutsEnabled { get => this.richTextBox.ShortcutsEnabled; set => this.richTextBox.ShortcutsEnabled = value; }
    public HorizontalAlignment SelectionAlignment { get => this.richTextBox.SelectionAlignment; set => this.richTextBox.SelectionAlignment = value; }

    public override ContextMenuStrip ContextMenuStrip { get => this.richTextBox.ContextMenuStrip; set => this.richTextBox.ContextMenuStrip = value; }
    public string Rtf { get => this.richTextBox.Rtf; set => this.richTextBox.Rtf = value; }

    // もろもろ操作したい場合はこれで内部コントローラを取得するしかないかも。
    // 中途半端ならいっそテンプレートスタイル（コントローラを継承する）の方が楽かも
    public RichTextBox InnerRichTextBox { get => this.richTextBox; }
}
}
