/*
 * An abstract base class that polls input on a timer and turns each poll's raw "is held" flag into
 * four results: press, down, down-once and up. EnableToProvide builds a SupplyThread whose tick
 * calls the subclass's CheckStatus. DisableToProvide stops and disposes it, and Dispose calls
 * DisableToProvide once. Inside CheckStatus, subclasses pass each input's current flag to
 * DetectStatus. DetectStatus keeps the per-input history in a StatusData record that lives across
 * polls, so the same record must be passed for the same input on every tick.
 */
using System;
using System.Collections.Generic;
using Prinenix.Timer;

namespace Prinenix.ForOpenTK.EventBasedInput
{
    /// <summary>
    /// 类库: 向项目分发事件数据
    /// </summary>
    public abstract class EventProvider : IDisposable
    {
        /// <summary>
        /// Per-input memory between polls. It records whether the input is currently counted as
        /// held and when that hold began, which drives the repeat delay.
        /// </summary>
        internal class StatusData
        {
            public AbsoluteTimePoint TimePoint_FirstlyDown;
            public bool IsPressedOrReleased = false;
        }

        /// <summary>
        /// 默认信息刷新延迟事件
        /// </summary>
        protected const long DEFAULT_REPEAT_DELAY = 250;
        /// <summary>
        /// 默认信息刷新的时间间隔
        /// </summary>
        protected const long DEFAULT_CHECK_INTERVAL = 30;

        /// <summary>
        /// 获取一个值, 该值指示此实例是否已经被释放
        /// </summary>
        public bool IsDisposed { get; private set; } = false;

        /// <summary>
        /// 刷新输入状态的时间间隔(ms), 0或以下时使用DEFAULT_CHECK_INTERVAL
        /// </summary>
        protected long CheckInterval;

        /// <summary>
        /// 供应线程: 每隔CheckInterval调用一次CheckStatus
        /// </summary>
        private class SupplyThread : BasicTimer<Action>
        {
            internal SupplyThread(long interval, Action action) : base(interval, action) { }

            /// <summary>
            /// Each timer tick runs ActionContext; SupplyThread is built with CheckStatus as its
            /// action, so one tick means one poll.
            /// </summary>
            protected override void MainDeal()
            {
                ActionContext();
            }
        }
        /// <summary>
        /// Null whenever no timer is running. IsProviding and both enable and disable guards use
        /// this field as the running flag.
        /// </summary>
        private SupplyThread Supplier;

        /// <summary>
        /// 获取一个值, 该值指示供应线程是否在运行
        /// </summary>
        public bool IsProviding
        {
            get { return Supplier != null; }
        }





        /// <summary>
        /// 实例初始化 参数: `刷新输入状态的时间间隔`
        /// </summary>
        public EventProvider(long checkInterval)
        {
            // The interval is only read when EnableToProvide builds the timer, so changing it
            // while providing has no effect until the next disable and enable.
            CheckInterval = checkInterval;
        }

        /// <summary>
        /// 检查并记录状态
        /// </summary>
        protected abstract void CheckStatus();

        /// <summary>
        /// 真正的 释放 资源方法, 请不要直接调用法, 否则可能会重复*的释放, 请使用 Dispose 方法  
        /// 
        /// 自动从输入事件队列调用 DisableToProvide 方法 并释放资源
        /// <para>Dispose()(接口)->Dispose(bool disposing)->DisableToProvide();</para>
        /// </summary>
        /// <param name="disposing">指示托管资源是否应被释放</param>
        private void Dispose(bool disposing)
        {
            // Makes repeated Dispose calls do nothing after the first.
            if (IsDisposed)
                return;
            DisableToProvide();
            IsDisposed = true;
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// 进入供应线程
        /// <para>若要禁用调用 DisableToProvide 方法</para>  
        /// <para>或者使用 Dispose 方法直接释放</para>
        /// </summary>
        public void EnableToProvide()
        {
            // Stops a second call from starting a second timer that would poll in parallel.
            if (Supplier != null)
                return;
            // For example, a CheckInterval of 0 or -5 gives a 30 ms timer, and 100 gives 100 ms.
            Supplier = new SupplyThread(CheckInterval > 0 ? CheckInterval : DEFAULT_CHECK_INTERVAL, CheckStatus);
            Supplier.Start();
        }

        /// <summary>
        /// 退出供应线程
        /// <para>若要再次启动调用 EnableToProvider 方法</para>  
        /// <para>或者使用 Dispose 方法直接释放</para>  
        /// </summary>
        public void DisableToProvide()
        {
            if (Supplier == null)
                return;
            Supplier.Stop();
            Supplier.Dispose();
            // Clearing the field lets a later EnableToProvide start a fresh timer.
            Supplier = null;
        }



        /// <summary>
        /// <para>提供实时状态刷的新方法</para>  
        /// <para>捕获按键时, 搞的这个东西</para>  
        /// </summary>
        internal void DetectStatus(StatusData current, long RepeatDelay, bool isPressed, bool isReleased, out bool isPress, out bool isDown, out bool isDownOnce, out bool isUp)
        {
            // isPress simply mirrors the raw flag on every poll, whether the hold is new or not.
            isPress = isPressed;
            isDown = isDownOnce = isUp = false;
            if (isPressed)
            {
                if (!current.IsPressedOrReleased) //刚按下
                {
                    current.IsPressedOrReleased = true;
                    current.TimePoint_FirstlyDown = AbsoluteTimePoint.Now;
                    // The first poll of a hold sets both down and down-once; down-once fires only
                    // here, once per hold.
                    isDown = isDownOnce = true;
                }
                else //按住不放: 过了RepeatDelay之后每次都算按下
                    isDown = (AbsoluteTimePoint.Now - current.TimePoint_FirstlyDown).TotalMilliseconds >= RepeatDelay;
            }
            else if (isReleased && current.IsPressedOrReleased) //松开
            {
                // Up is reported only if a hold was recorded, so a never-pressed input yields
                // nothing; the record is reset for the next hold.
                current.IsPressedOrReleased = false;
                current.TimePoint_FirstlyDown = AbsoluteTimePoint.Empty;
                isUp = true;
            }
        }

        /// <summary>
        /// 检测一个输入的状态(记录在records里), 并按结果把它加入 按住/按下/按下一次/松开 的列表
        /// </summary>
        internal void DetectStatus<T>(Dictionary<T, StatusData> records, T input, long RepeatDelay, bool isPressed,
            List<T> press, List<T> down, List<T> downOnce, List<T> up)
        {
            StatusData current;
            // Creates the record the first time an input is seen, so the dictionary grows to one
            // entry per input ever checked.
            if (!records.TryGetValue(input, out current))
                records[input] = current = new StatusData();
            bool isPress, isDown, isDownOnce, isUp;
            // Released is passed as !isPressed, so any poll where the input is not held ends the
            // hold.
            DetectStatus(current, RepeatDelay, isPressed, !isPressed, out isPress, out isDown, out isDownOnce, out isUp);
            // Inputs are appended in the order the caller checks them.
            if (isPress) press.Add(input);
            if (isDown) down.Add(input);
            if (isDownOnce) downOnce.Add(input);
            if (isUp) up.Add(input);
        }
    }
}
