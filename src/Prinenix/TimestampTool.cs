/*
 * Wraps Stopwatch to read raw high-resolution tick timestamps and to fail early when the machine
 * lacks a high-resolution counter.
 */
using System;
using System.Diagnostics;

namespace Prinenix
{
    /// <summary>
    /// 取得高精度的时间戳(Stopwatch的tick数)
    /// </summary>
    static class TimestampTool
    {
        /// <summary>
        /// 取得现在的时间戳, 单位是Stopwatch的tick, 除以Stopwatch.Frequency即为秒
        /// </summary>
        public static long GetTimestamp()
        {
            return Stopwatch.GetTimestamp();
        }

        /// <summary>
        /// 检查是否支持高精度时间戳, 不支持时抛出异常
        /// </summary>
        public static void CheckTimestampIsSupported()
        {
            // Without high resolution, Stopwatch falls back to the system timer, so this throws
            // instead.
            if (!Stopwatch.IsHighResolution)
                throw new NotSupportedException("本机不支持高精度计时器(Stopwatch)");
        }
    }
}
