/*
 * Starts the Windows Forms app as a single instance. A named mutex tells a first launch from a
 * repeat one. A first launch runs FormMain inside a handler that reports any escaping exception in
 * a message box. A repeat launch finds another process with the same name and restores and brings
 * forward its main window instead. The mutex is kept reachable until the form loop ends and is
 * disposed in finally.
 */
using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Threading;

namespace Bing
{
    static class Program
    {
        /// <summary>
        /// 既に起動しているプロセスを前面に表示する
        /// </summary>
        const int SW_RESTORE = 9;


        [DllImport("user32.dll")]
        private static extern bool SetForegroundWindow(IntPtr hWnd);
        [DllImport("user32.dll")]
        private static extern bool ShowWindowAsync(IntPtr hWnd, int nCmdShow);


        /// <summary>
        /// アプリケーションのメイン エントリ ポイントです。
        /// </summary>
        [STAThread]
        static void Main()
        {
            //二重起動のチェック
            bool createdNew;
            // The mutex is created without taking ownership; createdNew alone decides the branch,
            // and the name is ProductName, so any process opened under the same product name
            // counts as the same app.
            System.Threading.Mutex mutex = new System.Threading.Mutex(false, System.Windows.Forms.Application.ProductName, out createdNew);

            try
            {
                if (createdNew)
                {
                    //最初に起動する時の処理。以前のインスタンスが実行されていない場合
                    System.Windows.Forms.Application.EnableVisualStyles();
                    System.Windows.Forms.Application.SetCompatibleTextRenderingDefault(false);

                    //ユーザーサポートの例外ハンドラ
                    try
                    {

                        // Run blocks until FormMain closes, so everything below runs only after
                        // the session ends.
                        System.Windows.Forms.Application.Run(new FormMain());

                    }catch(Exception ex)
                    {
                        string errMessage = ex.Message;
                        if (ex.InnerException != null)
                        {
                            // The text holds the outer exception's message plus the inner
                            // exception's message and stack trace; the outer stack trace is not
                            // shown.
                            errMessage += ("\n--- InnerException ---\n" + ex.InnerException.Message + "\n" + ex.InnerException.StackTrace);
                        }

                        System.Windows.Forms.MessageBox.Show("エラー:\n"+ errMessage, "例外",System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Stop);


                    }

                }
                else
                {
                    //多重起動の場合
                    Process current = Process.GetCurrentProcess();
                    foreach (Process process in Process.GetProcessesByName(current.ProcessName))
                    {
                        // The current process also appears in the name lookup and is skipped by
                        // comparing Ids.
                        if (process.Id != current.Id)
                        {
                            //プロセスのメインウィンドウのハンドルを取得
                            IntPtr hWnd = process.MainWindowHandle;
                            if (hWnd == IntPtr.Zero)
                            {
                                // The loop handles only the first other process found; if that one
                                // has no main window handle yet, nothing is activated.
                                break;
                            }
                            //アクティブにする
                            ShowWindowAsync(hWnd, SW_RESTORE);
                            // The window is restored first so that a minimized window is shown
                            // again before it is brought to the front.
                            SetForegroundWindow(hWnd);
                            break;
                        }
                    }
                }
                // Referencing the mutex after Run returns keeps it from being collected during the
                // session, which would free the name and let a second launch start normally.
                GC.KeepAlive(mutex);




            }
            finally
            {
                if (mutex != null)
                {
                    mutex.Dispose();
                    mutex = null;
                } 
            }
        }
    }
}
