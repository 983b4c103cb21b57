// Stand-in for the DeepL translation API (POST /v2/translate): a local HttpListener server that
// checks auth_key and returns a marked, word-table "translation" in DeepL's JSON shape.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;

namespace DeepL
{
    public class DeepLServer : IDisposable
    {
        static readonly string[] Pairs = {
            "hello","こんにちは", "world","世界", "i","私", "my","私の", "you","あなた", "your","あなたの",
            "he","彼", "she","彼女", "we","私たち", "they","彼ら", "it","それ", "this","これ", "that","あれ",
            "is","です", "are","です", "am","です", "good","良い", "bad","悪い", "morning","朝", "day","日",
            "night","夜", "cat","猫", "dog","犬", "book","本", "water","水", "eat","食べる", "drink","飲む",
            "go","行く", "come","来る", "see","見る", "like","好き", "love","愛", "thank","ありがとう",
            "thanks","ありがとう", "yes","はい", "no","いいえ", "and","と", "not","ない", "time","時間",
            "today","今日", "tomorrow","明日", "school","学校", "friend","友達", "name","名前",
            "english","英語", "japanese","日本語", "study","勉強する", "word","単語", "question","質問",
            "answer","答え", "very","とても", "big","大きい", "small","小さい", "new","新しい" };
        static readonly Dictionary<string, string> EnJa = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        static readonly List<KeyValuePair<string, string>> JaEn = new List<KeyValuePair<string, string>>();

        static DeepLServer()
        {
            for (int i = 0; i < Pairs.Length; i += 2)
            {
                EnJa[Pairs[i]] = Pairs[i + 1];
                if (!JaEn.Any(p => p.Key == Pairs[i + 1]))
                    JaEn.Add(new KeyValuePair<string, string>(Pairs[i + 1], Pairs[i] == "i" ? "I" : Pairs[i]));
            }
            JaEn.Sort((a, b) => b.Key.Length - a.Key.Length); // longest match first
        }

        readonly HttpListener listener = new HttpListener();
        readonly string key;

        public DeepLServer(int port, string key)
        {
            this.key = key;
            listener.Prefixes.Add($"http://127.0.0.1:{port}/");
        }

        public void Start()
        {
            listener.Start();
            new Thread(() =>
            {
                try
                {
                    while (listener.IsListening)
                    {
                        var ctx = listener.GetContext();
                        ThreadPool.QueueUserWorkItem(_ => Handle(ctx));
                    }
                }
                catch (Exception) { } // listener closed
            }) { IsBackground = true }.Start();
        }

        public void Dispose() => listener.Close();

        void Handle(HttpListenerContext ctx)
        {
            int status = 200;
            string json;
            if (ctx.Request.HttpMethod != "POST" || ctx.Request.Url.AbsolutePath.TrimEnd('/') != "/v2/translate")
            {
                status = 404; json = "{\"message\":\"Not found\"}";
            }
            else
            {
                string body;
                using (var r = new StreamReader(ctx.Request.InputStream, Encoding.UTF8)) body = r.ReadToEnd();
                // A repeated text field keeps only its last value, so one translation comes back
                // where DeepL returns one per text.
                var form = ParseForm(body);
                form.TryGetValue("text", out var text);
                form.TryGetValue("target_lang", out var target);
                target = (target ?? "").Trim().ToUpperInvariant();
                // Only an auth_key form field is checked; unlike DeepL, a key sent in an
                // Authorization header gets 403 here.
                if (!form.TryGetValue("auth_key", out var k) || k != key)
                {
                    status = 403; json = "{\"message\":\"Wrong endpoint or invalid auth_key\"}";
                }
                else if (string.IsNullOrEmpty(text))
                {
                    status = 400; json = "{\"message\":\"Parameter 'text' not specified.\"}";
                }
                else if (target != "JA" && !target.StartsWith("EN"))
                {
                    // DeepL supports many more target languages; here any target other than JA or
                    // one starting with EN gets this 400.
                    status = 400; json = "{\"message\":\"Value for 'target_lang' not supported.\"}";
                }
                else
                {
                    // Detection only yields JA (any kana or CJK ideograph) or EN, and a
                    // source_lang field is ignored.
                    string src = Regex.IsMatch(text, @"[\p{IsHiragana}\p{IsKatakana}\p{IsCJKUnifiedIdeographs}]") ? "JA" : "EN";
                    string result = Regex.Replace(text, @"[^\r\n]+", m => TranslateLine(m.Value, target == "JA"));
                    json = "{\"translations\":[{\"detected_source_language\":\"" + src + "\",\"text\":\"" + Escape(result) + "\"}]}";
                }
            }
            var bytes = Encoding.UTF8.GetBytes(json);
            ctx.Response.StatusCode = status;
            ctx.Response.ContentType = "application/json; charset=utf-8";
            ctx.Response.ContentLength64 = bytes.Length;
            ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
            ctx.Response.Close();
        }

        static Dictionary<string, string> ParseForm(string body)
        {
            var form = new Dictionary<string, string>();
            foreach (var part in body.Split('&'))
            {
                int eq = part.IndexOf('=');
                if (eq > 0)
                    form[WebUtility.UrlDecode(part.Substring(0, eq))] = WebUtility.UrlDecode(part.Substring(eq + 1));
            }
            return form;
        }

        static string TranslateLine(string line, bool toJa)
        {
            if (string.IsNullOrWhiteSpace(line)) return line;
            var m = Regex.Match(line, @"^(\s*\d+[.)]\s*)?(.*)$");
            string rest = m.Groups[2].Value;
            if (toJa)
                rest = "【訳】" + Regex.Replace(rest, "[A-Za-z]+", w => EnJa.TryGetValue(w.Value, out var ja) ? ja : w.Value);
            else
            {
                foreach (var p in JaEn) rest = rest.Replace(p.Key, " " + p.Value + " ");
                rest = "[EN] " + Regex.Replace(rest, " {2,}", " ").Trim();
            }
            return m.Groups[1].Value + rest;
        }

        static string Escape(string s)
        {
            var sb = new StringBuilder();
            foreach (char c in s)
            {
                if (c == '"' || c == '\\') sb.Append('\\').Append(c);
                else if (c == '\n') sb.Append("\\n");
                else if (c == '\r') sb.Append("\\r");
                else if (c == '\t') sb.Append("\\t");
                else if (c < ' ') sb.Append("\\u").Append(((int)c).ToString("x4"));
                else sb.Append(c);
            }
            return sb.ToString();
        }

        static void Main(string[] args)
        {
            if (args.Length < 2) { Console.Error.WriteLine("usage: DeepL.exe <port> <key>"); return; }
            var server = new DeepLServer(int.Parse(args[0]), args[1]);
            server.Start();
            Console.WriteLine($"DeepL stand-in listening on http://127.0.0.1:{args[0]}/v2/translate");
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
