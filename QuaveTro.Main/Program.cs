/*
 * Starts the desktop application. Main logs the start, exits early if another process with the
 * same name is running, and otherwise registers skins, hooks the UI-thread and AppDomain exception
 * handlers, shows a loading form and runs FormMain. Every exception path is formatted by
 * GetExceptionStr and written through AppLog. AppPerformance keeps static state shared across
 * calls: a single waiting form and the timestamp that GetMilliseconds reads and resets.
 */
using System;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using QuaveTro.Common;

namespace QuaveTro.Main
{ 
    internal static class Program
    { 
        [STAThread] 
        static void Main() {

            // GetMilliseconds measures the time since AppPerformance was first used, then resets
            // its mark so the next call counts from here.
            AppLog.WriteLog(string.Format("[Test]程序开始Main方法开始，时间:{0} 毫秒数:{1}", DateTime.Now.ToLongTimeString(), AppPerformance.GetMilliseconds()),"");
            
            try
            {
                if (ApplicationIsRunning())
                {
                    XtraMessageBox.Show("抓抓已经运行了:)", "温馨提示");
                    Application.Exit();
                }
                else
                {
                    DevExpress.UserSkins.BonusSkins.Register();
                    DevExpress.UserSkins.OfficeSkins.Register();
                    DevExpress.Skins.SkinManager.EnableFormSkins();
                    // CatchException must be set before any form is created, so it comes before
                    // ShowLoadForm; it sends UI-thread exceptions to Application_ThreadException
                    // instead of ending the process.
                    Application.SetUnhandledExceptionMode(UnhandledExceptionMode.CatchException);
                    Application.ThreadException += new System.Threading.ThreadExceptionEventHandler(Application_ThreadException);

                    Application.EnableVisualStyles();
                    //打开主Form
                    AppPerformance.ShowLoadForm();
                    AppLog.WriteLog(DateTime.Now.ToString() + "启动运行", "");
                    QuaveTro.Common.IniHelper.SetApplicationName(System.IO.Path.GetFileName(Application.ExecutablePath));
                    // Covers exceptions thrown on non-UI threads; the handler only logs them and
                    // shows nothing to the user.
                    AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(CurrentDomain_UnhandledException);

                    Application.Run(new FormMain());
                }
            }
            catch (Exception exp)
            {
                string errorStr = GetExceptionStr(exp);
                AppLog.WriteError(errorStr, "");
                XtraMessageBox.Show("应用程序发生致命错误，请联系作者：author@mail.example", "温馨提示");
            }

        }
        private static void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            // ExceptionObject can be an object that is not an Exception; such objects are not
            // logged.
            if (e.ExceptionObject is Exception)
            {
                Exception exp = e.ExceptionObject as Exception;
                AppLog.WriteError(GetExceptionStr(exp), "");
            }
        }
        static void Application_ThreadException(object sender, System.Threading.ThreadExceptionEventArgs e)
        {
            AppLog.WriteError(GetExceptionStr(e.Exception), "");
            XtraMessageBox.Show(e.Exception.Message, "温馨提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }
        private static string GetExceptionStr(Exception exp)
        {
            // Only the first inner exception's message is included; deeper inner exceptions are
            // dropped.
            string innerExceptionStr = exp.InnerException == null ? string.Empty : exp.InnerException.Message;
            return string.Format(
                "异常信息:{0}\r\nInnerException信息:{1}\r\n帮助文件链接:{2}\r\n导致错误的应用程序或对象的名称:{3}\r\n堆栈信息:{4}\r\n引发异常的方法:{5}", 
                exp.Message, innerExceptionStr, exp.HelpLink, exp.Source, exp.StackTrace, exp.TargetSite);
        }
        private static bool ApplicationIsRunning()
        {
            string applicationName = System.Diagnostics.Process.GetCurrentProcess().ProcessName;
            AppLog.Write(applicationName,QuaveTro.Common.LogType.Warn, "");
            // The returned array includes this process. With one instance the length is 1 and the
            // upper bound is 0, so the method returns false; with a second instance the upper
            // bound is 1, so it returns true.
            if (System.Diagnostics.Process.GetProcessesByName(applicationName).GetUpperBound(0) > 0)
            {
                return true;
            }
            return false;
        }
    }

    public class AppPerformance
    {
        private static FormWaiting waitingForm = null;
        /// <summary>
        /// Set when the class is first used; GetMilliseconds reads it and resets it.
        /// </summary>
        public static DateTime lastTime = DateTime.Now;

        public static int GetMilliseconds()
        {
            // For example, if lastTime was 250 ms ago, this returns 250 and lastTime moves to now.
            int milliseconds = (int)(DateTime.Now - lastTime).TotalMilliseconds;
            lastTime = DateTime.Now;
            return milliseconds;
        }

        public static void ShowLoadForm()
        {
            // Creates the form only once and reuses the same instance on later calls.
            if (waitingForm == null)
            {
                waitingForm = new FormWaiting("正在启动抓抓……");
            }
            waitingForm.Show();
            waitingForm.Refresh();
            // No message loop runs before Application.Run, so DoEvents lets the form paint.
            Application.DoEvents();
        }

        public static void ChangeText(string text)
        {
            // Before ShowLoadForm has run, the field is null and this method does nothing.
            if (waitingForm != null)
            {
                waitingForm.ChangeText(text);
                waitingForm.Refresh();
                Application.DoEvents();
            }
        }

        public static void CloseLoadForm()
        {
            if (waitingForm != null)
            {
                waitingForm.Close();
            }
        }
    }
}
