// Stand-in for the Microsoft.Web.WebView2 WinForms control: the page runs in Debian's headless
// Chromium, driven through the DevTools protocol over a WebSocket.
using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.WebSockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Microsoft.Web.WebView2.Core;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Microsoft.Web.WebView2.WinForms
{
    /// <summary>
    /// The page loads in a headless Chromium process driven over the DevTools protocol, so the
    /// control paints only the current URL as text instead of the rendered page as WebView2 does.
    /// </summary>
    public class WebView2 : Control
    {
        Task init;
        Uri pending;
        public CoreWebView2 CoreWebView2 { get; private set; }
        public event EventHandler<CoreWebView2NavigationCompletedEventArgs> NavigationCompleted;

        public Uri Source
        {
            get => CoreWebView2 != null ? new Uri(CoreWebView2.Source) : pending;
            // Unlike WebView2, setting Source before initialization does not start it; the URI
            // waits in pending until EnsureCoreWebView2Async is called.
            set { if (CoreWebView2 != null) CoreWebView2.Navigate(value.ToString()); else pending = value; }
        }

        /// <summary>
        /// The environment argument is ignored; every call after the first returns the same task.
        /// </summary>
        public Task EnsureCoreWebView2Async(CoreWebView2Environment environment = null) => init ?? (init = Start());

        async Task Start()
        {
            var core = await CoreWebView2.StartAsync();
            core.NavigationCompleted += (s, e) => { Invalidate(); NavigationCompleted?.Invoke(this, e); };
            CoreWebView2 = core;
            if (pending != null) core.Navigate(pending.ToString());
        }

        public Task<string> ExecuteScriptAsync(string script) => CoreWebView2.ExecuteScriptAsync(script);

        protected override void OnPaint(PaintEventArgs e) =>
            TextRenderer.DrawText(e.Graphics, CoreWebView2?.Source ?? "", Font, ClientRectangle, ForeColor, TextFormatFlags.WordBreak);

        protected override void Dispose(bool disposing)
        {
            CoreWebView2?.Close();
            base.Dispose(disposing);
        }
    }
}

namespace Microsoft.Web.WebView2.Core
{
    public class CoreWebView2Environment { }

    public class CoreWebView2NavigationCompletedEventArgs : EventArgs
    {
        public bool IsSuccess { get; internal set; }
    }

    [Flags]
    public enum CoreWebView2BrowsingDataKinds { Cookies = 64 }

    public class CoreWebView2CookieManager
    {
        internal CoreWebView2 Core;
        public void DeleteAllCookies() => Core.Send("Network.clearBrowserCookies");
    }

    public class CoreWebView2Profile
    {
        internal CoreWebView2 Core;
        public async Task ClearBrowsingDataAsync(CoreWebView2BrowsingDataKinds dataKinds)
        {
            if (dataKinds.HasFlag(CoreWebView2BrowsingDataKinds.Cookies)) await Core.Send("Network.clearBrowserCookies");
        }
    }

    public class CoreWebView2
    {
        Process proc;
        string dir;
        readonly ClientWebSocket ws = new ClientWebSocket();
        readonly SemaphoreSlim sendLock = new SemaphoreSlim(1);
        readonly ConcurrentDictionary<int, TaskCompletionSource<JObject>> calls = new ConcurrentDictionary<int, TaskCompletionSource<JObject>>();
        readonly SynchronizationContext ui = SynchronizationContext.Current;
        int lastId, closed;
        bool navFailed;

        public string Source { get; private set; } = "about:blank";
        public CoreWebView2CookieManager CookieManager { get; }
        public CoreWebView2Profile Profile { get; }
        public event EventHandler<CoreWebView2NavigationCompletedEventArgs> NavigationCompleted;

        CoreWebView2()
        {
            CookieManager = new CoreWebView2CookieManager { Core = this };
            Profile = new CoreWebView2Profile { Core = this };
        }

        // Starts Chromium with a fresh profile, finds the DevTools port and attaches to the page.
        internal static async Task<CoreWebView2> StartAsync()
        {
            var c = new CoreWebView2();
            c.dir = Path.Combine(Path.GetTempPath(), "webview2-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(c.dir);
            c.proc = Process.Start(new ProcessStartInfo(Environment.GetEnvironmentVariable("CHROMIUM_PATH") ?? "/usr/bin/chromium",
                "--headless --no-sandbox --disable-gpu --no-first-run --disable-background-networking --disable-component-update " +
                $"--disable-sync --remote-debugging-port=0 \"--user-data-dir={c.dir}\" about:blank")
            { UseShellExecute = false, RedirectStandardError = true, RedirectStandardOutput = true });
            c.proc.BeginErrorReadLine();
            c.proc.BeginOutputReadLine();
            AppDomain.CurrentDomain.ProcessExit += (s, e) => c.Close();
            string wsUrl = null;
            for (int i = 0; wsUrl == null; i++)
            {
                if (i > 600 || c.proc.HasExited) { c.Close(); throw new InvalidOperationException("Chromium did not start"); }
                await Task.Delay(50);
                try
                {
                    string port = File.ReadAllLines(Path.Combine(c.dir, "DevToolsActivePort"))[0];
                    string list = await new WebClient().DownloadStringTaskAsync($"http://127.0.0.1:{port}/json/list");
                    wsUrl = (string)JArray.Parse(list).FirstOrDefault(t => (string)t["type"] == "page")?["webSocketDebuggerUrl"];
                }
                catch (Exception) { }
            }
            await c.ws.ConnectAsync(new Uri(wsUrl), CancellationToken.None);
            Task.Run(c.ReceiveLoop);
            await c.Send("Page.enable");
            return c;
        }

        internal async Task<JObject> Send(string method, object parameters = null)
        {
            int id = Interlocked.Increment(ref lastId);
            var tcs = calls[id] = new TaskCompletionSource<JObject>(TaskCreationOptions.RunContinuationsAsynchronously);
            var msg = new JObject { ["id"] = id, ["method"] = method, ["params"] = JObject.FromObject(parameters ?? new object()) };
            await sendLock.WaitAsync();
            try { await ws.SendAsync(new ArraySegment<byte>(Encoding.UTF8.GetBytes(msg.ToString(Formatting.None))), WebSocketMessageType.Text, true, CancellationToken.None); }
            finally { sendLock.Release(); }
            return await tcs.Task;
        }

        async Task ReceiveLoop()
        {
            var buf = new byte[65536];
            var ms = new MemoryStream();
            try
            {
                while (ws.State == WebSocketState.Open)
                {
                    var r = await ws.ReceiveAsync(new ArraySegment<byte>(buf), CancellationToken.None);
                    if (r.MessageType == WebSocketMessageType.Close) break;
                    ms.Write(buf, 0, r.Count);
                    if (!r.EndOfMessage) continue;
                    var reader = new JsonTextReader(new StringReader(Encoding.UTF8.GetString(ms.ToArray()))) { DateParseHandling = DateParseHandling.None };
                    ms.SetLength(0);
                    var m = JObject.Load(reader);
                    if (m["id"] != null && calls.TryRemove((int)m["id"], out var tcs)) tcs.SetResult(m);
                    else if ((string)m["method"] == "Page.frameNavigated" && m["params"]["frame"]["parentId"] == null)
                    {
                        var f = m["params"]["frame"];
                        navFailed = f["unreachableUrl"] != null;
                        Source = (string)(f["unreachableUrl"] ?? f["url"]);
                    }
                    else if ((string)m["method"] == "Page.loadEventFired")
                    {
                        // Completion is raised on the page load event; this args type carries only
                        // IsSuccess, which is false just when the last main-frame navigation
                        // reported an unreachable URL.
                        var e = new CoreWebView2NavigationCompletedEventArgs { IsSuccess = !navFailed };
                        if (ui != null) ui.Post(_ => NavigationCompleted?.Invoke(this, e), null);
                        else NavigationCompleted?.Invoke(this, e);
                    }
                }
            }
            catch (Exception) { }
            foreach (var t in calls.Values) t.TrySetCanceled();
        }

        public async void Navigate(string uri)
        {
            Source = uri;
            try { await Send("Page.navigate", new { url = uri }); }
            catch (Exception) { }
        }

        // Answers the value as JSON text, "null" for undefined or an exception, as WebView2 does.
        public async Task<string> ExecuteScriptAsync(string javaScript)
        {
            var m = await Send("Runtime.evaluate", new { expression = javaScript, returnByValue = true, awaitPromise = true });
            var v = m["result"]?["exceptionDetails"] == null ? m["result"]?["result"]?["value"] : null;
            return v == null ? "null" : v.ToString(Formatting.None);
        }

        // Ends Chromium and removes its profile folder.
        internal void Close()
        {
            if (Interlocked.Exchange(ref closed, 1) == 1) return;
            ws.Abort();
            try { proc.Kill(); proc.WaitForExit(3000); } catch (Exception) { }
            for (int i = 0; i < 10 && Directory.Exists(dir); i++)
                try { Directory.Delete(dir, true); } catch (Exception) { Thread.Sleep(100); }
        }
    }
}
