/*
 * Downloads a page and turns it into text. The whole response body is read into one byte array and
 * decoded once as ASCII to find a charset declaration. It is then decoded again in the encoding
 * that declaration names.
 */
using System;
using System.Text;
using System.IO;
using System.Net;
using System.Windows.Forms;

namespace Bing
{
   public class ClassWebGet
    {

        //ページを丸読み
        byte[] ReadBytes(Stream stream)
        {
            // The array grows by copying it whole into a new one for each chunk. A 3000-byte body
            // read as 1024, 1024 and 952 bytes passes through arrays of 1024, 2048 and 3000 bytes.
            byte[] buf = new byte[0];
            byte[] tmp = new byte[1024];
            while (true)
            {
                int len = stream.Read(tmp, 0, 1024);
                if (len <= 0)
                {
                    break;
                }
                buf = AppendBuffer(buf, tmp, len);
            }
            return buf;
        }

        byte[] AppendBuffer(byte[] buf, byte[] tmp, int len)
        {
            byte[] newBuf = new byte[buf.Length + len];
            System.Buffer.BlockCopy(buf, 0, newBuf, 0, buf.Length);
            System.Buffer.BlockCopy(tmp, 0, newBuf, buf.Length, len);
            return newBuf;
        }




        public string GetHttp(string adress)
		{

			string txt = "";

			try
			{
				WebRequest req = WebRequest.Create(adress);
				// 15000 milliseconds, so GetResponse gives up after 15 seconds.
				req.Timeout = 15000;
				byte[] body;
				using (HttpWebResponse res = (HttpWebResponse)req.GetResponse())
				{
					body = ReadBytes(res.GetResponseStream());
				}
                // This ASCII text stays the result if no line yields a charset name, or if
                // GetEncoding throws on the name found. An error before this point returns the
                // empty string.
                txt = System.Text.Encoding.ASCII.GetString(body);
                string[] lines = txt.Split('\n');
                foreach (string line in lines)
                {
                    // Upper-casing lets the pattern match charset written in any case. The first
                    // line giving a non-empty name wins.
                    string s = line.ToUpper();
                    s = zalbenex.SeikiNuku(s, @"(CHARSET)([ =]+)([-A-Z_0-9]+)", 3);
                    if (s != "")
                    {
                        txt = System.Text.Encoding.GetEncoding(s).GetString(body);
                        break;
                    }
                }
            }

			catch (Exception ex)
			{
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}

			return txt;

		}

	}
}
