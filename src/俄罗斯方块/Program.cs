/*
 * Starts the program. It registers a handler that shows Prinenix.UnknownExceptionHandler error
 * data in a message box, sets the message-box action a helper library uses, initialises OpenTK,
 * and then runs the main form.
 */
using System;
using System.Windows.Forms;
using Prinenix;

namespace 俄罗斯方块
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        internal static void Main()
        {
            // Subscribed before the form is created, so failures during startup also reach the
            // handler.
            Prinenix.UnknownExceptionHandler.ErrorHandlerEvent += Unknown_ErrorHandlerEvent;
            Prinenix.UnknownExceptionHandler.Init();
            old.Tools.IDisposableHelper.DefaultMessageBoxShowAction = PubClass.Msg_Show; //使用中文提示框,我自己有一个

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // Application.Run blocks until the main form closes, so OpenTK is disposed only after
            // the game has ended.
            using (OpenTK.Toolkit.Init(new OpenTK.ToolkitOptions { Backend = OpenTK.PlatformBackend.PreferNative })) //退出时释放OpenTK, 它的输入线程才会结束
                Application.Run(new frmMain());
        }


        private static void Unknown_ErrorHandlerEvent(UnknownExceptionHandler.ErrorData data)
        {
            MessageBox.Show(data.ToString(), "帮助我改善-本程序出错了");
        }
    }
}
