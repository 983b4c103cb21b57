/*
 * Static helpers that turn a byte array into an Image, pick the text to look up from a rich text
 * box, and build a Firebird embedded connection string for a database file. The two SelectWord
 * overloads apply the same rule to RichTextBox and LineNumberedRichTextBox. When nothing is
 * selected, both fall back to AppGlobals.GetLineString.
 */
using FirebirdSql.Data.FirebirdClient;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Bing
{
    class Func
    {
        /// <summary>
        /// ImageConverter decodes the bytes. Any exception during conversion is caught and null is
        /// returned, so callers must check the result for null.
        /// </summary>
        public static Image ByteArrayToImage(byte[] b)
        {
            try
            {
                ImageConverter imgconv = new ImageConverter();
                return (Image)imgconv.ConvertFrom(b);
            }
            catch(Exception)
            {
                return null;
            }
        }
        #region 抽出
        //選択単語抽出
        public static string SelectWord(RichTextBox textb, string menuText)
        {
            // A non-empty menuText wins and is returned untrimmed. Otherwise the trimmed
            // selection is used, or the current line when nothing is selected.
            string sarch = "";
            if (menuText == "")
            {
                if (textb.SelectedText == "")
                {
                    sarch = AppGlobals.GetLineString(textb);
                }
                else
                {
                    sarch = textb.SelectedText.Trim();
                }
            }
            else
            {
                sarch = menuText;
            }
            return sarch;
        }
        /// <summary>
        /// Same rule as the RichTextBox overload: a non-empty menuText wins, then the trimmed
        /// selection, then the current line.
        /// </summary>
        public static string SelectWord(LineNumberedRichTextBox textb, string menuText)
        {
            string sarch = "";
            if (menuText == "")
            {
                if (textb.SelectedText == "")
                {
                    sarch = AppGlobals.GetLineString(textb);
                }
                else
                {
                    sarch = textb.SelectedText.Trim();
                }
            }
            else
            {
                sarch = menuText;
            }
            return sarch;
        }
        #endregion
        /// <summary>
        /// Builds a UTF-8 connection to an embedded server loaded from fbclient.dll. Pooling is
        /// off, so every open creates a new connection, and closing it does not leave the file held
        /// by a pool.
        /// </summary>
        public static string GetConnectionString(string filname)
        {
            FbConnectionStringBuilder fbConnectionStringBuilder = new FbConnectionStringBuilder
            {
                Database = filname,
                Charset = FbCharset.Utf8.ToString(),
                UserID = "SYSDBA",
                Password = "masterkey",
                ServerType = FbServerType.Embedded,
                Pooling = false,
                ClientLibrary = "fbclient.dll"
            };
            return fbConnectionStringBuilder.ToString();
        }
    }
}
