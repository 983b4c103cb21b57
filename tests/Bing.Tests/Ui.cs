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
        public static readonly string Dir = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/');
        public static readonly List<string> Messages = new List<string>();
        /// <summary>The button the next message boxes are answered with.</summary>
        public static DialogResult Answer = DialogResult.OK;
        /// <summary>Called with each open dialog form (file dialogs, FormShow…) on every tick.</summary>
        public static Action<Form> OnForm;
        static System.Windows.Forms.Timer timer;
        static readonly FieldInfo msgText = typeof(MessageBox).GetNestedType("MessageBoxForm", BindingFlags.NonPublic)
            .GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);

        /// <summary>Readies a test: working folder, fake xdg-open, a message-box answerer on this thread.</summary>
        public static void Start()
        {
            Environment.CurrentDirectory = Dir;
            string bin = Path.Combine(Dir, "fakebin");
            Directory.CreateDirectory(bin);
            File.WriteAllText(Path.Combine(bin, "xdg-open"), "#!/bin/sh\necho \"$@\" >> \"" + Dir + "/opened.txt\"\n");
            System.Diagnostics.Process.Start("chmod", "+x " + bin + "/xdg-open").WaitForExit();
            if (!Environment.GetEnvironmentVariable("PATH").StartsWith(bin))
                Environment.SetEnvironmentVariable("PATH", bin + ":" + Environment.GetEnvironmentVariable("PATH"));
            File.Delete(Path.Combine(Dir, "opened.txt"));
            Messages.Clear();
            Answer = DialogResult.OK;
            OnForm = null;
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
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
            string f = Path.Combine(Dir, "opened.txt");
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

        public static T Open<T>() where T : Form => Application.OpenForms.OfType<T>().LastOrDefault();

        /// <summary>Starts the main window the way Program.Main does and waits for its browser.</summary>
        public static FormMain StartMain(bool freshDatabase = true)
        {
            Start();
            if (freshDatabase) File.Delete(Path.Combine(Dir, "pathData", "ZITEN.FBN"));
            var form = new FormMain();
            form.Show();
            var web = Get<Microsoft.Web.WebView2.WinForms.WebView2>(form, "webView2");
            Assert.True(Pump(() => web.CoreWebView2 != null, 30000), "browser did not start");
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
