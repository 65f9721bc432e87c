using System;

namespace old.Tools
{
    /// <summary>
    /// 释放资源时的辅助工具
    /// </summary>
    static class IDisposableHelper
    {
        /// <summary>
        /// 默认的提示框显示方法(参数: 消息)
        /// </summary>
        public static Action<string> DefaultMessageBoxShowAction ;
    }
}
