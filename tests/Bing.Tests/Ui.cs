using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Bing.Tests
{
    /// <summary>
    /// Runs the program's own forms in the test: answers its message boxes (recording their text),
    /// pumps the message loop, calls private handlers, and stands in for the desktop's xdg-open.
    /// </summary>
    static class Ui
    {
        /// <summary>The program's folder: Application.StartupPath, which here is the test host's.</summary>
        public static readonly string Dir = Application.StartupPath;
        static readonly string Output = Path.GetDirectoryName(new Uri(typeof(Ui).Assembly.CodeBase).LocalPath);
        public static readonly List<string> Messages = new List<string>();
        /// <summary>The button the next message boxes are answered with.</summary>
        public static DialogResult Answer = DialogResult.OK;
        /// <summary>Called with each open dialog form (file dialogs, FormShow…) on every tick.</summary>
        public static Action<Form> OnForm;
        static System.Windows.Forms.Timer timer;
        static readonly FieldInfo msgText = typeof(MessageBox).GetNestedType("MessageBoxForm", BindingFlags.NonPublic)
            .GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);

        static Control host;

        // Resolves the program's packages (System.Resources.Extensions for its resx) from the test output.
        static Ui() => AppDomain.CurrentDomain.AssemblyResolve += (s, e) =>
        {
            string f = Path.Combine(Output, new AssemblyName(e.Name).Name + ".dll");
            return File.Exists(f) ? Assembly.LoadFrom(f) : null;
        };

        /// <summary>
        /// Runs a test on the one UI thread that all tests share (the program's awaits come back
        /// to the thread whose message loop started first), after readying the working folder, the
        /// fake xdg-open and the message-box answerer.
        /// </summary>
        public static void Run(Action test)
        {
            if (host == null)
            {
                var ready = new ManualResetEvent(false);
                var thread = new Thread(() =>
                {
                    host = new Control();
                    host.CreateControl();
                    SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
                    ready.Set();
                    Application.Run();
                }) { IsBackground = true };
                thread.SetApartmentState(ApartmentState.STA);
                thread.Start();
                ready.WaitOne();
            }
            Exception error = null;
            host.Invoke(new Action(() =>
            {
                try { Start(); test(); }
                catch (Exception e) { error = e; }
            }));
            if (error != null) System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(error).Throw();
        }

        static void Start()
        {
            // The shipped data (pathData, print) and the fbclient.dll link sit in the test output; the program looks in its folder.
            foreach (var d in new[] { "pathData", "print", "fbclient.dll" })
                System.Diagnostics.Process.Start("sh", "-c 'rm -rf \"$1\" && ln -s \"$0\" \"$1\"' \"" + Output + "/" + d + "\" \"" + Dir + "/" + d + "\"").WaitForExit();
            Environment.CurrentDirectory = Dir;
            string bin = Path.Combine(Output, "fakebin");
            Directory.CreateDirectory(bin);
            File.WriteAllText(Path.Combine(bin, "xdg-open"), "#!/bin/sh\necho \"$@\" >> \"" + Output + "/opened.txt\"\n");
            System.Diagnostics.Process.Start("chmod", "+x " + bin + "/xdg-open").WaitForExit();
            if (!Environment.GetEnvironmentVariable("PATH").StartsWith(bin))
                Environment.SetEnvironmentVariable("PATH", bin + ":" + Environment.GetEnvironmentVariable("PATH"));
            File.Delete(Path.Combine(Output, "opened.txt"));
            Messages.Clear();
            Answer = DialogResult.OK;
            OnForm = null;
            if (timer == null)
            {
                Application.ThreadException += (s, e) => Messages.Add(e.Exception.ToString());
                AppDomain.CurrentDomain.UnhandledException += (s, e) => Messages.Add(e.ExceptionObject.ToString());
            }
            timer?.Dispose();
            timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
                {
                    if (msgText.DeclaringType.IsInstanceOfType(f))
                    {
                        Messages.Add((string)msgText.GetValue(f));
                        f.DialogResult = Answer;
                    }
                    else OnForm?.Invoke(f);
                }
            };
            timer.Start();
        }

        /// <summary>What the program handed to the desktop (xdg-open) so far.</summary>
        public static string Opened()
        {
            string f = Path.Combine(Output, "opened.txt");
            return File.Exists(f) ? File.ReadAllText(f) : "";
        }

        public static bool Pump(Func<bool> until, int ms = 15000)
        {
            var end = DateTime.Now.AddMilliseconds(ms);
            while (!until())
            {
                if (DateTime.Now > end) return false;
                Application.DoEvents();
                Thread.Sleep(20);
            }
            return true;
        }

        public static void Wait(int ms) => Pump(() => false, ms);

        public static object Call(object target, string method, params object[] args)
        {
            var t = target as Type ?? target.GetType();
            var m = t.GetMethods(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static)
                .First(x => x.Name == method && x.GetParameters().Length == args.Length
                    && x.GetParameters().Zip(args, (p, a) => a == null || p.ParameterType.IsInstanceOfType(a)).All(ok => ok));
            try { return m.Invoke(target is Type ? null : target, args); }
            catch (TargetInvocationException e) { throw e.InnerException; }
        }

        public static T Get<T>(object target, string field) =>
            (T)target.GetType().GetField(field, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance).GetValue(target);

        /// <summary>Sets the control that the context menu was opened from, as a right click would.</summary>
        public static void From(ContextMenuStrip menu, Control source) =>
            typeof(ContextMenuStrip).GetField("source_control", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(menu, source);

        public static T Open<T>() where T : Form => Application.OpenForms.OfType<T>().LastOrDefault();

        static bool started;

        /// <summary>
        /// Starts the main window the way Program.Main does and waits for its browser. The first
        /// start in the process finds no database and creates it; later ones empty its tables
        /// (an embedded database stays attached, so it cannot be deleted again).
        /// </summary>
        public static FormMain StartMain(bool freshDatabase = true)
        {
            if (!started) File.Delete(Path.Combine(Dir, "pathData", "ZITEN.FBN"));
            var form = new FormMain();
            form.Show();
            var web = Get<Microsoft.Web.WebView2.WinForms.WebView2>(form, "webView2");
            Assert.True(Pump(() => web.CoreWebView2 != null, 30000), "browser did not start: " + string.Join("|", Messages));
            if (freshDatabase && started)
                foreach (var table in new[] { "chatGPT", "wordtable" }) DB.Commit(AppGlobals.conString, "DELETE FROM " + table);
            started = true;
            return form;
        }

        public static void Close(Form form)
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().ToArray()) if (f != form) f.Dispose();
            form.Close();
            form.Dispose();
            Application.DoEvents();
        }
    }
}
