using System;

namespace Prinenix.ForOpenTK.EventBasedInput
{
    /// <summary>
    /// 类库: 向项目分发事件数据
    /// </summary>
    public abstract class EventProvider : IDisposable
    {
        /// <summary>
        /// Per-input record: the moment the input first went down, and a flag for whether it was
        /// pressed or released.
        /// </summary>
        internal class StatusData
        {
            /// <summary>
            /// Set when the input first goes down, and used as the base for the repeat delay.
            /// </summary>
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
        /// 获取一个值, 该值指示供应线程是否在运行
        /// </summary>
        public bool IsProviding { get; private set; }





        /// <summary>
        /// 实例初始化 参数: `刷新输入状态的时间间隔`
        /// </summary>
        public EventProvider(long checkInterval)
        {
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
        }

        /// <summary>
        /// Public entry point for release. The private Dispose(bool) behind it must not be called
        /// directly, or resources may be released twice.
        /// </summary>
        public void Dispose()
        {
        }

        /// <summary>
        /// 进入供应线程
        /// <para>若要禁用调用 DisableToProvide 方法</para>  
        /// <para>或者使用 Dispose 方法直接释放</para>
        /// </summary>
        public void EnableToProvide()
        {
            IsProviding = true;
        }

        /// <summary>
        /// 退出供应线程
        /// <para>若要再次启动调用 EnableToProvider 方法</para>  
        /// <para>或者使用 Dispose 方法直接释放</para>  
        /// </summary>
        public void DisableToProvide()
        {
            IsProviding = false;
        }



        /// <summary>
        /// <para>提供实时状态刷的新方法</para>  
        /// <para>捕获按键时, 搞的这个东西</para>  
        /// </summary>
        internal void DetectStatus(StatusData current, long RepeatDelay, bool isPressed, bool isReleased, out bool isPress, out bool isDown, out bool isDownOnce, out bool isUp)
        {
            // Every out parameter must be assigned before return. isPress and isUp pass the inputs
            // through unchanged.
            isPress = isPressed;
            isUp = isReleased;
            // isDown and isDownOnce stay false here for every input.
            isDown = false;
            isDownOnce = false;
        }
    }
}
