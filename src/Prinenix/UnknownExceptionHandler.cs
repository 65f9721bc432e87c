using System;
using System.Windows.Forms;
//
using System.Threading;

namespace Prinenix
{
	/// <summary>
	/// 未知异常检测和处理类，用于其他类自动捕获未知异常情况使用
	/// </summary>
	internal class UnknownExceptionHandler
	{
		/// <summary>
		/// Every captured exception goes to all subscribers. With no subscriber, the handlers do
		/// nothing.
		/// </summary>
		internal static event Action<ErrorData> ErrorHandlerEvent;
		
		internal static string TerminatingDialog_Message = string.Empty;
		
		internal static string TerminatingDialog_Title = string.Empty;
		
		/// <summary>
		/// 初始化异常处理
		/// </summary>
		internal static void Init()
		{
			// CatchException sends UI-thread exceptions to ThreadException instead of the default
			// crash dialog. This must be set before the first window is created.
			Application.SetUnhandledExceptionMode(UnhandledExceptionMode.CatchException);
			Application.ThreadException += Application_ThreadException;
			// Covers exceptions on threads that ThreadException does not see.
			AppDomain.CurrentDomain.UnhandledException += CurrentDomain_UnhandledException;
		}

		private static void Application_ThreadException(object sender, ThreadExceptionEventArgs e)
		{
			ErrorData data = new ErrorData();
			data.HandleType = Type_UnknownExceptionHandler.Application_ThreadException;
			data.Sender = sender;
			data.ErrorException = e.Exception;
			data.ThreadName = Thread.CurrentThread.Name;
			if (ErrorHandlerEvent != null) ErrorHandlerEvent(data);
		}

		private static void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
		{
			// ExceptionObject is typed as object, so it is cast before being stored.
			Exception ex = (Exception)e.ExceptionObject;
			ErrorData data = new ErrorData();
			data.HandleType = Type_UnknownExceptionHandler.AppDomain_CurrentDomain_UnhandledException;
			data.Sender = sender;
			data.ErrorException = ex;
			data.ThreadName = Thread.CurrentThread.Name;
			if (ErrorHandlerEvent != null) ErrorHandlerEvent(data);
		}
		
        /// <summary>
        /// 异常类型
        /// </summary>
        [Flags]
        internal enum Type_UnknownExceptionHandler
        {
	        Application_ThreadException = 0,
	        AppDomain_CurrentDomain_UnhandledException = 1
        }
		
        internal class ErrorData
        {
	        public Type_UnknownExceptionHandler HandleType { get; set; }
	        public object Sender { get; set; }
	        public Exception ErrorException { get; set; }
	        public string ThreadName { get; set; }

	        public override string ToString()
	        {
		        // The format is the handler type, then the thread name in parentheses, a blank
		        // line, and the full exception text.
		        return HandleType + " (线程: " + ThreadName + ")\n\n" + ErrorException;
	        }
        }

    }

}
