using System;
using System.Drawing.Printing;
using System.Windows.Forms;

using System.Runtime.InteropServices;



namespace Bing
{
class RichTextBoxPrint
{
#region RichTextBox対応印刷


[DllImport("user32.dll", CharSet = CharSet.Auto)]
private static extern int SendMessage(IntPtr hWnd, int msg, int wParam, IntPtr lParam);

private struct STRUCT_CHARRANGE
{
    public int cpMin; //First character of range (0 for start of doc)
    public int cpMax; //Last character of range (-1 for end of doc)
}

private struct STRUCT_RECT
{
    public int left;
    public int top;
    public int right;
    public int bottom;
}

private struct STRUCT_FORMATRANGE
{
    public IntPtr hdc; //Actual DC to draw on
    public IntPtr hdcTarget; //Target DC for determining text formatting
    public STRUCT_RECT rc; //Region of the DC to draw to (in twips)
    public STRUCT_RECT rcPage; //Region of the whole DC (page size) (in twips)
    public STRUCT_CHARRANGE chrg; //Range of text to draw (see earlier declaration)
}
    private const int WM_USER = 0x0400; 
    private const int EM_FORMATRANGE = WM_USER + 57;

    private RichTextBox richTextBox;
    private int m_nFirstCharOnPage;
    //印刷する前に必要な初期化などを行う
    public RichTextBoxPrint(RichTextBox rich)
{
richTextBox = rich;
}
    #endregion

    #region [プリントドキュメント制御]

    /// <summary>
    /// RichTextコンテンツを印刷する
    /// </summary>
    /// <param name="printDoc">指定のプリントドキュメントに送る</param>
    public void PrintRichTextContents(System.Drawing.Printing.PrintDocument printDoc)
{
//イベントのセット
printDoc.BeginPrint += new PrintEventHandler(printDoc_BeginPrint);
printDoc.PrintPage += new PrintPageEventHandler(printDoc_PrintPage);

try
{
    //印刷の開始
    printDoc.Print();
}
finally
{
    //イベントを解除
    printDoc.BeginPrint -= new PrintEventHandler(printDoc_BeginPrint);
    printDoc.PrintPage -= new PrintPageEventHandler(printDoc_PrintPage);
}
}
    #endregion

    #region [プリントイベント]
    /// <summary>
    /// 印刷開始時点の処理
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void printDoc_BeginPrint(object sender, PrintEventArgs e)
{
m_nFirstCharOnPage = 0;
}

    /// <summary>
    /// 印刷する毎に実行される処理
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void printDoc_PrintPage(object sender, PrintPageEventArgs e)
{
//FormatRangeメソッドを使用して文字列をページに合わせ印刷
m_nFirstCharOnPage = FormatRange(false, e, m_nFirstCharOnPage, richTextBox.TextLength);

//残りの文字列があるかどうか
//文字列がなくなるまで連続して印刷ページが発行される
e.HasMorePages = (m_nFirstCharOnPage < richTextBox.TextLength);
}
#endregion

/// <summary>
/// RichTextBoxコントロールのFormatRangeメソッドを使用して
/// 値の範囲を印刷またはプレビュー表示する
/// </summary>
/// <param name="measureOnly">[in] trueならデバイスに描画しない</param>
/// <param name="e">[in] PrintPageイベントの引数</param>
/// <param name="charFrom">[in] 印刷開始位置</param>
/// <param name="charTo">[in] 印刷終了位置</param>
/// <returns>印刷しきれなかった次のページの開始位置</returns>
private int FormatRange(bool measureOnly, PrintPageEventArgs e, int charFrom, int charTo)
{
//指定する印刷する範囲（現在のページ）
STRUCT_CHARRANGE cr;
cr.cpMin = charFrom;
cr.cpMax = charTo;

//上下左右に指定できる範囲
STRUCT_RECT rc;
rc.top = HundredthInchToTwips(e.MarginBounds.Top);
rc.bottom = HundredthInchToTwips(e.MarginBounds.Bottom);
rc.left = HundredthInchToTwips(e.MarginBounds.Left);
rc.right = HundredthInchToTwips(e.MarginBounds.Right);

//ページ範囲の指定
STRUCT_RECT rcPage;
rcPage.top = HundredthInchToTwips(e.PageBounds.Top);
rcPage.bottom = HundredthInchToTwips(e.PageBounds.Bottom);
rcPage.left = HundredthInchToTwips(e.PageBounds.Left);
rcPage.right = HundredthInchToTwips(e.PageBounds.Right);

//デバイスコンテキストの取得
IntPtr hdc = e.Graphics.GetHdc();

STRUCT_FORMATRANGE fr;
fr.chrg = cr;
fr.hdc = hdc;
fr.hdcTarget = hdc;
fr.rc = rc;
fr.rcPage = rcPage;

int wParam = measureOnly ? 0 : 1;

//使用するメモリを確保する
IntPtr lParam = System.Runtime.InteropServices.Marshal.AllocCoTaskMem(System.Runtime.InteropServices.Marshal.SizeOf(fr));

//構造体から先ほど確保したメモリへ転送する
System.Runtime.InteropServices.Marshal.StructureToPtr(fr, lParam, false);

//テキストの印刷を行う
int res = SendMessage(richTextBox.Handle, EM_FORMATRANGE, wParam, lParam);

//メモリを解放する
System.Runtime.InteropServices.Marshal.FreeCoTaskMem(lParam);

//取得したデバイスコンテキストを解放する
e.Graphics.ReleaseHdc(hdc);

return res;
}

/// <summary>
/// 1/100インチの単位をTWIPSへ変換
/// </summary>
/// <param name="n">1/100インチの単位</param>
/// <returns>TWIPSへ変換後の数値</returns>
private int HundredthInchToTwips(int n)
{
//1/100インチをTWIPS(1440TWIPS/1inch)単位に変換して返す
return (int)(n * 14.4);
}
}
}
