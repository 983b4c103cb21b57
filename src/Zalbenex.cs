/*
 * Gathers small static helpers for a Windows Forms program: DES string encryption and decryption,
 * regex extraction, number parsing, file open and save dialogs, message boxes, a busy-wait delay,
 * an Internet Explorer version lookup, a day counter kept in a file, and an HTML fetch.
 * EncryptString and DecryptString both build their key and IV through ResizeBytesArray from the
 * same literal, so text only round-trips between these two methods. ProgressDays stores a start
 * date in a file and counts days from it, and iaShareOver compares that count with a limit.
 * DecryptString reports failure through Message before it returns an empty string. The helpers
 * keep no state between calls except the path field behind Path.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
namespace Bing
{

    #region ■　下記はすべて使用可能なメソッド　■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■

//　暗号化・復号化
//　zalbenex.EncryptString("あああ")
//　zalbenex.DecryptString("OOOOOOO")
//　------------------------------
//　正規をヌクヌク。いわば切り出し。
//　------------------------------
//ファイルを開いたり保存するもの：例⇒zalbenex.OpenFile(ExtendedFileFilterContents.AllFile)
//　------------------------------
//　(一行の短い)メッセージ表示　数字・文字列のどちらも表示できる
//　------------------------------
//　一定ミリ秒待ち。trueなら待っている間DoEventsする
//　------------------------------
//　文字列が数字かどうかの判定(変換できなければ-1)
//　------------------------------
//　文字列を空白と/で区切ってくれる。つまり分割
//　------------------------------
//　InternetExplorerのバージョンを取得可能
//　------------------------------
//　起動日から何日目か
//　-1：読み取りエラー
//　-2：変換エラー
//　1000：Okはみつかり

    #endregion

public class zalbenex
{

/// <summary>
/// Returns Base64 of the DES ciphertext of the UTF-8 bytes. With the library defaults of CBC mode
/// and PKCS7 padding, "あああ" is 9 bytes, which pads to 16 bytes and gives 24 Base64 characters.
/// </summary>
public static string EncryptString(string str)
{
//文字列をByte型配列に変換
byte[] data = Encoding.UTF8.GetBytes(str);

//DESCryptoServiceProviderオブジェクトの作成
System.Security.Cryptography.DESCryptoServiceProvider des = new System.Security.Cryptography.DESCryptoServiceProvider();

//共有鍵をバイト配列に変換
byte[] key = Encoding.UTF8.GetBytes("key");
//共有鍵を暗号化アルゴリズムで使える長さに変更(共有鍵をそのまま引数に指定するとエラー)
des.Key = ResizeBytesArray(key, des.Key.Length);

//初期化ベクトルを暗号化アルゴリズムで使える長さに変更
des.IV = ResizeBytesArray(key, des.IV.Length);

//暗号化データの出力先ストリーム
MemoryStream encryptStream;
ICryptoTransform encryptor;
encryptStream = new MemoryStream();
//Encrypt
encryptor = des.CreateEncryptor();
// Flushing the final block before ToArray matters: it writes the padded last block, and without it
// the output would be cut short and could not be decrypted.
CryptoStream cryptStream = new CryptoStream(encryptStream, encryptor, CryptoStreamMode.Write);

cryptStream.Write(data, 0, data.Length);
cryptStream.FlushFinalBlock();

//byte[]型配列を取得
byte[] encryptedData = encryptStream.ToArray();
cryptStream.Close();
encryptStream.Close();


//Base64文字列にして返す
return System.Convert.ToBase64String(encryptedData);
}


/// <summary>
/// Reverses EncryptString and must derive the key and IV exactly as it does. Bad Base64, a wrong
/// key or bad padding throws, and the catch turns that into a message box and an empty string. An
/// encrypted empty string also decrypts to "", so callers cannot tell the two cases apart.
/// </summary>
public static string DecryptString(string str)
{
try
{//復号化解除



    //DESCryptoServiceProviderオブジェクトの作成
    System.Security.Cryptography.DESCryptoServiceProvider des = new System.Security.Cryptography.DESCryptoServiceProvider();

    //共有鍵をバイト配列に変換
    byte[] key = Encoding.UTF8.GetBytes("key");
    //共有鍵を暗号化アルゴリズムで使える長さに変更(共有鍵をそのまま引数に指定するとエラー)
    des.Key = ResizeBytesArray(key, des.Key.Length);
    //初期化ベクトルを暗号化アルゴリズムで使える長さに変更
    des.IV = ResizeBytesArray(key, des.IV.Length);

    //復号化するデータの入力元ストリーム
    MemoryStream decryptStream;
    ICryptoTransform decryptor;
    decryptStream = new MemoryStream(Convert.FromBase64String(str));
    //Decrypt
    decryptor = des.CreateDecryptor();
    CryptoStream cryptStream =
    new CryptoStream(decryptStream, decryptor, CryptoStreamMode.Read);
    // The reader decodes UTF-8, matching the encoding EncryptString used.
    StreamReader sr = new StreamReader(cryptStream, Encoding.UTF8);
    //復号化して読み込む
    string plainText = sr.ReadToEnd();

    sr.Close();    //StreamReaderは閉じました
    cryptStream.Close();    //Streamも閉じました
    decryptStream.Close();

    return plainText;

}
catch
{
    zalbenex.Message("DecryptStringで例外発生");
    return "";

}
}

//バイト配列を指定した長さにして返す
private static byte[] ResizeBytesArray(byte[] bytes, int newSize)
{

    //新しいバイト配列
    byte[] newBytes = new byte[newSize];
    if (bytes.Length <= newSize)
    {
        //もとのバイト配列のほうが短いとき
        //先頭からコピーする
        for (int i = 0; i < bytes.Length; i++)
        {
            newBytes[i] = bytes[i];
        }
    }
    else
    {
        //もとのバイト配列が長いとき
        //newBytesの長さのバイト数ずつ処理する
        int pos = 0;
        for (int i = 0; i < bytes.Length; i++)
        {
            newBytes[pos++] ^= bytes[i];
            if (pos >= newBytes.Length)
                pos = 0;
        }
    }
    return newBytes;
}

/// <summary>
/// Returns group dore of the first match only, or "" when nothing matches. An index past the
/// pattern's groups yields a group with an empty Value rather than an exception.
/// </summary>
public static string SeikiNuku(string nakami,string seiki,int dore)// 正規抜く ペアリングとは 切り出しとは
{
    System.Text.RegularExpressions.Regex reg = new System.Text.RegularExpressions.Regex(seiki);
    System.Text.RegularExpressions.Match m = reg.Match(nakami);
    // 正規表現で一つでも当たるものがあるか探します。
    if (m.Success)
    {
        return m.Groups[dore].Value;
    }
    else
    {
        return "";
    }
}

/// <summary>
/// Same as the overload above with group 0, so it returns the whole first match.
/// </summary>
public static string SeikiNuku(string nakami,string seiki)// 正規抜く ペアリングとは 切り出しとは
{
    System.Text.RegularExpressions.Regex reg = new System.Text.RegularExpressions.Regex(seiki);
    System.Text.RegularExpressions.Match m = reg.Match(nakami);
    // 正規表現で一つでも当たるものがあるか探します。
    if (m.Success)
    {
        return m.Groups[0].Value;
    }
    else
    {
        return "";
    }
}

    /// <summary>
    /// Collects group dore from every match, in order. This is the only variant using Singleline,
    /// so '.' also matches newlines here, unlike SeikiNukuMulti.
    /// </summary>
    public static List<string> SeikiNukuMultiList(string nakami, string seiki, int dore)// 正規抜く ペアリングとは 切り出しとは
    {
        List<string> list = new List<string>();
        Regex reg = new Regex(seiki, RegexOptions.Singleline);
        foreach (Match match in reg.Matches(nakami))
        {
            list.Add(match.Groups[dore].Value);
        }
        return list;

    }

    /// <summary>
    /// Same collection as SeikiNukuMultiList but in a StringCollection and without Singleline, so
    /// '.' stops at line breaks.
    /// </summary>
    public static System.Collections.Specialized.StringCollection SeikiNukuMulti(string nakami, string seiki, int dore)// 正規抜く ペアリングとは 切り出しとは
    {
        System.Collections.Specialized.StringCollection sc = new System.Collections.Specialized.StringCollection();
        System.Text.RegularExpressions.Regex reg = new System.Text.RegularExpressions.Regex(seiki);

        foreach (System.Text.RegularExpressions.Match match in reg.Matches(nakami))
        {
            sc.Add(match.Groups[dore].Value);
        }
        return sc;

    }


    public static System.Collections.Specialized.StringCollection SeikiNukuMulti(string nakami, string seiki)// 正規抜く ペアリングとは 切り出しとは
    {
        System.Collections.Specialized.StringCollection sc = new System.Collections.Specialized.StringCollection();
        System.Text.RegularExpressions.Regex reg = new System.Text.RegularExpressions.Regex(seiki);

        foreach (System.Text.RegularExpressions.Match match in reg.Matches(nakami))
        {
            sc.Add(match.Groups[0].Value);
        }
        return sc;

    }

/// <summary>
/// Splits on each space and slash. Separators are not merged, so "a  b/c" gives "a", "", "b", "c".
/// </summary>
public static string[] Divide(string s)
{
    return s.Split(new Char[] { ' ', '/' });
}

/// <summary>
/// Parses with NumberStyles.Any and the invariant culture, so "1,000" gives 1000, "(5)" gives -5
/// and "1.0" gives 1, while "1.5" fails. Failure returns -1, the same value a genuine "-1"
/// produces.
/// </summary>
public static int ToInt32(string st)
{
int zi;


//数値の書式情報を無視して、変換できるかどうか調べる
if (int.TryParse(st, NumberStyles.Any, NumberFormatInfo.InvariantInfo, out zi) == false)
{
    zi = -1;//-1は変換できなかったんだよーーというコードにしておく
}
return zi;

}

/// <summary>
/// Same rules as ToInt32 for double, with -1 again meaning either failure or a real -1.
/// </summary>
public static double ToDouble(string st)
{
double zi;


//数値の書式情報を無視して、変換できるかどうか調べる
if (double.TryParse(st, NumberStyles.Any, NumberFormatInfo.InvariantInfo, out zi) == false)
{
    zi = -1;//-1は変換できなかったんだよーーというコードにしておく
}
return zi;

}


/// <summary>
/// Reads the "IE" value under HKLM Version Vector and returns only the text before the first dot. A
/// missing key or value gives an empty string.
/// </summary>
public static string GetIeVersion()
{
var ieVer = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"Software\Microsoft\Internet Explorer\Version Vector");
if (ieVer == null || ieVer.GetValue("IE") == null)
    return String.Empty;
    else
    return ieVer.GetValue("IE").ToString().Split('.')[0];
}

/// <summary>
/// The dialog result is not checked, so a cancelled dialog returns the default empty FileName. An
/// enum value with no case here (XML, for example) leaves the dialog's default filter.
/// </summary>
public static string OpenFile(ExtendedFileFilterContents filter)
{
OpenFileDialog defDialog = new OpenFileDialog();

defDialog.Title = "ファイルを開く";
switch (filter)
{
    case ExtendedFileFilterContents.AllFile:
        defDialog.Filter = "";
        break;
    case ExtendedFileFilterContents.MdbFile:
        defDialog.Filter = "データファイル(*.mdb)|*.mdb";
        break;
    case ExtendedFileFilterContents.CsvFile:
        defDialog.Filter = "CSVファイル(*.csv)|*.csv";
        break;
    case ExtendedFileFilterContents.ExeFile:
        defDialog.Filter = "Exeファイル(*.exe)|*.exe";
        break;
    case ExtendedFileFilterContents.LzhFile:
        defDialog.Filter = "LZHファイル(*.lzh)|*.lzh";
        break;
    case ExtendedFileFilterContents.ZipFile:
        defDialog.Filter = "Zipファイル(*.zip)|*.zip";
        break;
    case ExtendedFileFilterContents.XlsFile:
        defDialog.Filter = "Xlsファイル(*.xls)|*.xls";
        break;
    case ExtendedFileFilterContents.AUCFile:
        defDialog.Filter = "オークションメールファイル(*.auc)|*.auc";
        break;
}

defDialog.ShowDialog();
return defDialog.FileName;

}

/// <summary>
/// Like the overload above, but with the caller's title. An empty initialDirectory leaves the
/// dialog's default starting folder.
/// </summary>
public static string OpenFile(string title,ExtendedFileFilterContents filter, string initialDirectory)
{
OpenFileDialog defDialog = new OpenFileDialog();

defDialog.Title = title;
switch (filter)
{
    case ExtendedFileFilterContents.AllFile:
        defDialog.Filter = "";
        break;
    case ExtendedFileFilterContents.MdbFile:
        defDialog.Filter = "データファイル(*.mdb)|*.mdb";
        break;
    case ExtendedFileFilterContents.CsvFile:
        defDialog.Filter = "CSVファイル(*.csv)|*.csv";
        break;
    case ExtendedFileFilterContents.ExeFile:
        defDialog.Filter = "Exeファイル(*.exe)|*.exe";
        break;
    case ExtendedFileFilterContents.LzhFile:
        defDialog.Filter = "LZHファイル(*.lzh)|*.lzh";
        break;
    case ExtendedFileFilterContents.ZipFile:
        defDialog.Filter = "Zipファイル(*.zip)|*.zip";
        break;
    case ExtendedFileFilterContents.XlsFile:
        defDialog.Filter = "Xlsファイル(*.xls)|*.xls";
        break;
    case ExtendedFileFilterContents.AUCFile:
        defDialog.Filter = "オークションメールファイル(*.auc)|*.auc";
        break;
}
if (initialDirectory != "")
{
    defDialog.InitialDirectory = initialDirectory;
}
defDialog.ShowDialog();
return defDialog.FileName;

}

/// <summary>
/// Returns the chosen path or "" on cancel. It only picks a name and does not create or write the
/// file.
/// </summary>
public static string SaveFile(string title,ExtendedFileFilterContents filter, string initialDirectory)
{
SaveFileDialog defDialog = new SaveFileDialog();

defDialog.Title = title;
switch (filter)
{
    case ExtendedFileFilterContents.AllFile:
        defDialog.Filter = "";
        break;
    case ExtendedFileFilterContents.MdbFile:
        defDialog.Filter = "データファイル(*.mdb)|*.mdb";
        break;
    case ExtendedFileFilterContents.AUCFile:
        defDialog.Filter = "オークションメールファイル(*.auc)|*.auc";
        break;
    case ExtendedFileFilterContents.CsvFile:
        defDialog.Filter = "CSVファイル(*.csv)|*.csv";
        break;
    case ExtendedFileFilterContents.ExeFile:
        defDialog.Filter = "Exeファイル(*.exe)|*.exe";
        break;
    case ExtendedFileFilterContents.LzhFile:
        defDialog.Filter = "LZHファイル(*.lzh)|*.lzh";
        break;
    case ExtendedFileFilterContents.ZipFile:
        defDialog.Filter = "Zipファイル(*.zip)|*.zip";
        break;
    case ExtendedFileFilterContents.XlsFile:
        defDialog.Filter = "Xlsファイル(*.xls)|*.xls";
        break;
}
if (initialDirectory != "")
{
    defDialog.InitialDirectory = initialDirectory;
}
defDialog.ShowDialog();
return defDialog.FileName;

}

/// <summary>
/// The only dialog with an XML case. It always starts in the pathData folder under the
/// application's startup path.
/// </summary>
public static string SaveFile(ExtendedFileFilterContents filter)
{
SaveFileDialog defDialog = new SaveFileDialog();

defDialog.Title = "ファイルの保存";
switch (filter)
{
    case ExtendedFileFilterContents.AllFile:
        defDialog.Filter = "";
        break;
    case ExtendedFileFilterContents.MdbFile:
        defDialog.Filter = "データファイル(*.mdb)|*.mdb";
        break;
    case ExtendedFileFilterContents.AUCFile:
        defDialog.Filter = "オークションメールファイル(*.auc)|*.auc";
        break;
    case ExtendedFileFilterContents.CsvFile:
        defDialog.Filter = "CSVファイル(*.csv)|*.csv";
        break;
    case ExtendedFileFilterContents.ExeFile:
        defDialog.Filter = "Exeファイル(*.exe)|*.exe";
        break;
    case ExtendedFileFilterContents.LzhFile:
        defDialog.Filter = "LZHファイル(*.lzh)|*.lzh";
        break;
    case ExtendedFileFilterContents.ZipFile:
        defDialog.Filter = "Zipファイル(*.zip)|*.zip";
        break;
    case ExtendedFileFilterContents.XlsFile:
        defDialog.Filter = "Xlsファイル(*.xls)|*.xls";
        break;
    case ExtendedFileFilterContents.XML:
        defDialog.Filter = "XMLファイル(*.xml)|*.xml";
        break;
}
defDialog.InitialDirectory = System.Windows.Forms.Application.StartupPath + @"\pathData";
defDialog.ShowDialog();
return defDialog.FileName;

}

public static void Message(int i)
{
MessageBox.Show(i.ToString(), "情報", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
}

public static void Message(bool b)
{
MessageBox.Show(b.ToString(), "情報", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
}

public static void Message()
{
MessageBox.Show("実験","情報", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
}

public static void Message(string message)
{
MessageBox.Show(message, "情報", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
}

/// <summary>
/// Shows the same fixed text as the parameterless overload.
/// </summary>
public static void Message(long elapsedMilliseconds)
{
MessageBox.Show("実験", "情報", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
}

/// <summary>
/// Returns false only for the two OK/Cancel styles when the user does not press OK. Every other
/// style, and any unlisted value, returns true. The caption also changes with the style.
/// </summary>
public static bool Message(string message, MessageIcon icon)
{
switch (icon)
{
    case MessageIcon.Warning:
        MessageBox.Show(message, "情報", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        return true;
    case MessageIcon.Information:
        MessageBox.Show(message, "情報", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        return true;
    case MessageIcon.Question:
        MessageBox.Show(message, "確認", MessageBoxButtons.OK, MessageBoxIcon.Question);
        return true;
    case MessageIcon.WarningOKCancel:
        if (MessageBox.Show(message, "確認", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.OK)
        {
            return true;
        }
        else
        {
            return false;
        }
    case MessageIcon.Hand:
        MessageBox.Show(message, "確認", MessageBoxButtons.OK, MessageBoxIcon.Hand);
        return true;
    case MessageIcon.Stop:
        MessageBox.Show(message, "確認", MessageBoxButtons.OK, MessageBoxIcon.Stop);
        return true;
    case MessageIcon.StopOKCancel:
        if (MessageBox.Show(message, "確認", MessageBoxButtons.OKCancel, MessageBoxIcon.Stop) == DialogResult.OK)
        {
            return true;
        }
        else
        {
            return false;
        }
    default:
        return true;
}
}

/// <summary>
/// Spins on DateTime.Now instead of sleeping. A tick is 100 ns, so 500 ms means waiting for
/// 5,000,000 ticks. Without DoEvents the UI thread is blocked and a core stays busy. With it,
/// queued UI events, including clicks that call back into the program, run during the wait.
/// </summary>
public static void Sleep(long milliSecond,bool withDoEvents)
{

const long MilliSecToTick = 10000;
long start = DateTime.Now.Ticks;

while (DateTime.Now.Ticks - start < (milliSecond * MilliSecToTick))

{
    //Do Sleepするものじゃないけどね・・
    if (withDoEvents)
    {
        Application.DoEvents();

    }
}
}


/// <summary>
/// Read-only view of the static path field, which starts as an empty string.
/// </summary>
public static string Path
{
get
{
return path;
}
}

/// <summary>
/// Stores the day count in pasDay and returns true while it is below day. With day 30 and a date 10
/// days old, pasDay is 10 and the result is true. The codes -1 and -2 also fall below any positive
/// limit, while 1000 falls below only limits above 1000.
/// </summary>
public static bool iaShareOver(string kigenFN, int day, ref int pasDay)
{
pasDay = zalbenex.ProgressDays(kigenFN);//起動日から何日目か
if (pasDay < day)
{
    return true;
}
else
{
    return false;
}
}

/// <summary>
/// Counts days since a date kept in kigenFN.nkf in the SendTo folder. The file reading "OK" gives
/// 1000, a parseable date gives whole days up to today, and other text gives -2. A missing file or
/// folder is created with today's date, which gives 0, and any exception gives -1.
/// </summary>
public static int ProgressDays(string kigenFN)
{
string fNameSpecialFolder = System.Environment.GetFolderPath(System.Environment.SpecialFolder.SendTo);
string fNameFile = fNameSpecialFolder + "\\" + kigenFN + ".nkf";
string result;
int i = 0;
try
{
    if (System.IO.Directory.Exists(fNameSpecialFolder))
    {
        if (System.IO.File.Exists(fNameFile))
        {
            System.IO.StreamReader sr = new System.IO.StreamReader(fNameFile, Encoding.GetEncoding("Shift-JIS"));
            result = sr.ReadToEnd().Trim();
            if (result == "OK")//1行目に"OK"と書かれていたら問題ない
            {

                sr.Close();
                return 1000; //1000の意味は...起動日とは違った文字が書かれていた場合
            }
            DateTime startDate;
            if (DateTime.TryParse(result, out startDate))//書かれている日付と本日の差
            {
                sr.Close();
                // Both dates are whole days, so Days is an exact count; a stored date in the
                // future gives a negative value.
                i = ((TimeSpan)System.DateTime.Today.Subtract(startDate)).Days;
            }
            else
            {
                i = -2;//-2はパースエラー
            }
            return i; //0：パスした日数が0　-2：パースエラー
        }
        //fNameがなかったら
        System.IO.File.Create(fNameFile).Close(); //ファイル作成
        System.IO.StreamWriter sw = new System.IO.StreamWriter(fNameFile, false, Encoding.GetEncoding("Shift-JIS")); //ファイルに書き込み
        sw.WriteLine(System.DateTime.Today);
        sw.Close();
        return i;
    }
    System.IO.Directory.CreateDirectory(fNameSpecialFolder);
    System.IO.File.Create(fNameFile).Close(); //ファイル作成
    System.IO.StreamWriter sw2 = new System.IO.StreamWriter(fNameFile, false, Encoding.GetEncoding("Shift-JIS")); //ファイルに書き込み
    sw2.WriteLine(System.DateTime.Today);
    sw2.Close();
    return i;
}
catch
{
    return -1;
}
}

/// <summary>
/// Sends an HTTP request and always decodes the body as Shift_JIS, whatever the response declares.
/// Any exception returns "".
/// </summary>
public static string Zalbenex_yori(string url)
{
try
{
//サーバーからhtmlを取得する。
System.Net.HttpWebRequest req = (System.Net.HttpWebRequest)System.Net.WebRequest.Create(url);//HttpWebRequestオブジェクトを作成
System.Net.HttpWebResponse resp = (System.Net.HttpWebResponse)req.GetResponse();
System.IO.StreamReader sr = new System.IO.StreamReader(resp.GetResponseStream(), Encoding.GetEncoding("Shift_JIS"));
string str = "";
str = sr.ReadToEnd();//サーバーから取得したhtmlはsrに保存されています。	
sr.Close();
// An alternation of literal pieces matched case-sensitively, so lowercase tags are left in place.
string from = "<HEAD>|ZZ0ZZZ|<TITLE>|</TITLE>|</HEAD>|<BODY>|</BODY>|</HTML>|<HTML>";
str = Regex.Replace(str, from, ""); //HTMLのタグ部分をおき換える
// Only an uppercase <BR> becomes a CRLF line break.
str = Regex.Replace(str, "<BR>", "\r\n"); //改行を取得し直して変数に保存
return str;
}
catch
{
return "";
}

}

private static string path = "";

}
}
