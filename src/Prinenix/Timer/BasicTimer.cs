/*
 * Runs MainDeal over and over on its own thread, starting passes at least IntervalTime
 * milliseconds apart by sleeping in SleepTime-millisecond slices until the stopwatch reaches the
 * interval. Subclasses call Pause and Continue: the loop checks the pause flag at the top of each
 * pass, calls PreviewDeal, then blocks on PauseEvent. Stop releases a paused thread and raises the
 * exit flag, and Dispose also joins the thread before closing the event.
 */
using System;
using System.Threading;
using System.Diagnostics;

namespace Prinenix.Timer
{
	/// <summary>
	/// 定时器
	/// </summary>
	internal class BasicTimer<TDelegate> : IDisposable
	{
		/// <summary>
		/// 工作的线程
		/// </summary>
		private Thread WorkingThread;
		/// <summary>
		/// 循环体定时工作间隔时间(毫秒)
		/// </summary>
		private long IntervalTime;
		/// <summary>
		/// 循环间隔时睡眠的时间（毫秒）
		/// </summary>
		private int SleepTime = 1;
		/// <summary>
		/// 执行的动作
		/// </summary>
		protected TDelegate ActionContext;
		/// <summary>
		/// 标志是否处于暂停状态
		/// </summary>
		protected bool flag_IsPause = false;
		/// <summary>
		/// 暂停
		/// </summary>
		private AutoResetEvent PauseEvent = new AutoResetEvent(true);
		/// <summary>
		/// 标志是否退出工作线程
		/// </summary>
		protected bool flag_IsExit = false;
		/// <summary>
		/// 秒表
		/// </summary>
		protected Stopwatch Sw = new Stopwatch();
		/// <summary>
		/// 内部运行时间记数
		/// </summary>
		protected long DeltaTime = 0;

        #region Constructor
        /// <summary>
		/// 实例化定时器
		/// </summary>
		/// <param name="m_IntervalTime">间隔时间</param>
		/// <param name="m_Action">做的事情</param>
		internal BasicTimer(long m_IntervalTime, TDelegate m_Action)
		{
			IntervalTime = m_IntervalTime;
			ActionContext = m_Action;
		}

		/// <summary>
		/// 实例化定时器
		/// </summary>
		/// <param name="m_IntervalTime">间隔时间</param>
		/// <param name="m_SleepTime">微睡眠时间</param>
		/// <param name="m_Action">做的事情</param>
		internal BasicTimer(long m_IntervalTime, int m_SleepTime, TDelegate m_Action)
		{
			IntervalTime = m_IntervalTime;
			SleepTime = m_SleepTime;
			ActionContext = m_Action;
		}

		private BasicTimer() { }
        #endregion

        /// <summary>
        /// 判断杂项处置是否已经实施
        /// </summary>
        public bool IsDisposed { get; private set; }
        /// <summary>
        /// 释放此实例使用的所有资源
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        /// <summary>
        /// 释放使用的资源
        /// </summary>
        /// <param name="disposing"></param>
        private void Dispose(bool disposing)
        {
            if (IsDisposed)
                return;
            // Stop wakes a live paused thread, so the Join below does not wait forever on
            // PauseEvent.
            Stop();
            if (WorkingThread != null)
                WorkingThread.Join();
            PauseEvent.Close();
            IsDisposed = true;
        }
		
        /// <summary>
        ///  开启工作线程函数
        /// </summary>
        public void Start()
        {
            WorkingThread = new Thread(WorkThread_Detail);
            // A new thread's Name is null, so this gives the runtime type name followed by a dot.
            WorkingThread.Name = this.GetType().ToString() + "." + WorkingThread.Name;
            WorkingThread.Start();
        }
		
        /// <summary>
        ///  停止工作线程函数
        /// </summary>
        public void Stop()
        {
            if (WorkingThread != null)
                if (WorkingThread.IsAlive)
                    if (flag_IsPause)
                        Continue();
            // The flag is raised after any resume, so a released thread still completes the pass
            // it resumes into before the loop test sees it.
            flag_IsExit = true;
        }
		
        /// <summary>
        /// 暂停工作线程
        /// </summary>
        protected void Pause()
        {
            // The event is reset before the flag is set, so a thread that sees the flag finds the
            // event unsignalled and blocks.
            this.PauseEvent.Reset();
            flag_IsPause = true;
        }
		
        /// <summary>
        /// 继续工作线程
        /// </summary>
        protected void Continue()
        {
            flag_IsPause = false;
            this.PauseEvent.Set();
        }

        private void WorkThread_Detail()
        {
            while (!flag_IsExit)
            {
                if (flag_IsPause)
                {
                    Sw.Stop();
                    PreviewDeal();
                    // PauseEvent starts signalled, and as an AutoResetEvent it returns to
                    // unsignalled when Continue releases this wait.
                    PauseEvent.WaitOne();
                }
                // Timing covers MainDeal plus the wait, and Sw.Reset below restarts it from zero
                // on each pass.
                Sw.Start();
                MainDeal();
                // With IntervalTime 100 and MainDeal taking 30 ms, DeltaTime starts at 70 and the
                // sleep loop runs until it reaches 0 or less. A positive DeltaTime left by a
                // subclass skips this wait once and is then cleared.
                if (DeltaTime <= 0)
                    while ((DeltaTime = IntervalTime - (long)Sw.Elapsed.TotalMilliseconds) > 0) Thread.Sleep(SleepTime);
                else DeltaTime = 0;
                Sw.Reset();
            }
        }

        /// <summary>
        /// 主要处理动作
        /// </summary>
        protected virtual void MainDeal() { }

        /// <summary>
        /// 暂停前处理的动作
        /// </summary>
        protected virtual void PreviewDeal() { }
    }

}
