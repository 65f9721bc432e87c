using System.Diagnostics;

namespace Prinenix
{
    class EventLogger
    {
        /// <summary>
        /// Serializes the source check, source creation and write, so two threads cannot both try
        /// to register the same source.
        /// </summary>
        static object locker = new object();
        static string LogSource = string.Empty, LogType = string.Empty;
        /// <param name="ApplicationName">将要保存的软件名称</param>
        /// <param name="LoggerTypeName">将要保存的类型名称</param>
        public static void Init(string ApplicationName, string LoggerTypeName)
        {
	        LogSource = ApplicationName;
	        LogType = LoggerTypeName;
        }

        #region 记录事件日志

        /// <summary>
        /// 记录事件日志
        /// </summary>
        /// <param name="message">要记录的消息体</param>
        /// <param name="EntryType">事件类型</param>
        /// <param name="eventID">事件ID</param>
        /// <param name="category">相关类别ID</param>
        public static void WriteLog(string message, EventLogEntryType EntryType, int eventID, short category)
        {
            lock (locker)
            {
                // A source has to be registered before entries can be written under it.
                // CreateEventSource ties LogSource to the log named LogType and may fail without
                // administrative rights.
                if (!EventLog.SourceExists(LogSource))
                    EventLog.CreateEventSource(LogSource, LogType);
                using (EventLog myLog = new EventLog())
                {
                    // Entries are written under LogSource, so they land in whichever log that
                    // source was registered to.
                    myLog.Source = LogSource;
                    myLog.WriteEntry(message, EntryType, eventID, category);
                }
            }
        }
        
        /// <summary>
        /// 记录事件日志
        /// </summary>
        /// <param name="message">要记录的消息体</param>
        /// <param name="EntryType">事件类型</param>
        /// <param name="eventID">事件ID</param>
        /// <remarks>相关类别ID默认为0</remarks>
        public static void WriteLog(string message, EventLogEntryType EntryType, int eventID)
        {
	        WriteLog(message, EntryType, eventID, 0);
        }
        
        /// <summary>
        /// 记录事件日志
        /// </summary>
        /// <param name="message">要记录的消息体</param>
        /// <param name="EntryType">事件类型</param>
        /// <remarks>事件ID默认为0，相关类别ID默认为0</remarks>
        public static void WriteLog(string message, EventLogEntryType EntryType)
        {
	        WriteLog(message, EntryType, 0, 0);
        }
        
        /// <summary>
        /// 记录事件日志
        /// </summary>
        /// <param name="data">将要记录的信息</param>
        /// <param name="EntryType">事件类型</param>
        public static void WriteLog(UnknownExceptionHandler.ErrorData data, EventLogEntryType EntryType)
        {
	        // The exception message comes first, then a blank line, then the stack trace.
	        WriteLog(data.ErrorException.Message + "\n\n" + data.ErrorException.StackTrace, EntryType);
        }

        #endregion
    }
}
