/*
 * Wraps a raw timestamp from TimestampTool.GetTimestamp as a point in time that can be compared.
 * Instances come from Now or Empty. Subtracting two points gives the nested TimeSpan, which keeps
 * the tick difference. It turns that difference into milliseconds, seconds and larger units by
 * dividing by the Stopwatch frequency, which the static constructor caches once. Equality,
 * ordering and hashing look only at the stored tick value.
 */
using System;

namespace Prinenix  
{
    /// <summary>
    /// 表示特定的时间点，并且可以进行比较和减法运算。
    /// <para>精度是TimestampTool.GetTimestamp的精度</para>
    /// </summary>
    class AbsoluteTimePoint : IEquatable<AbsoluteTimePoint>
    {
        /// <summary>
        /// Raw timestamp, which the nested TimeSpan treats as Stopwatch ticks because its
        /// conversions divide by Stopwatch.Frequency; Empty sets it to Double.MaxValue.
        /// </summary>
        double TickValue;

        /// <summary>
        /// 定义表示时间流逝的结构，目前仅仅是封装了double
        /// </summary>
        internal struct TimeSpan  
        {
            double DeltaTicks;//该时间点距上一个时间点所经过的tick数
            internal TimeSpan(double deltaTicks)
            {
                DeltaTicks = deltaTicks;
            }
            public double TotalMilliseconds
            {
                // Example: with a frequency of 10,000,000 ticks per second, DeltaTicks of
                // 25,000,000 gives TotalSeconds 2.5 and TotalMilliseconds 2500.
                get { return DeltaTicks / Stopwatch_Frequency * 1000.0;  }
            }
            public double TotalSeconds
            {
                get { return DeltaTicks / Stopwatch_Frequency; }
            }
            public double TotalMinutes
            {
                get { return DeltaTicks / Stopwatch_Frequency / 60; }
            }
            public double TotalHours
            {
                get { return DeltaTicks / Stopwatch_Frequency / 60 / 60; }
            }
            public double TotalDays
            {
                get { return DeltaTicks / Stopwatch_Frequency / 60 / 60 / 24; }
            }
            /// <summary>
            /// 取得时间的字符串表示
            /// </summary>
            /// <param name="format">日期/时间的格式字符串</param>
            /// <returns></returns>
            public string ToString(string format)
            {
                // Formatting goes through System.TimeSpan, so format takes TimeSpan format
                // strings.
                return Convert2SystemTimeSpan().ToString(format);
            }
            /// <summary>
            /// 转换为System.TimeSpan的时间
            /// </summary>
            /// <returns></returns>
            public System.TimeSpan Convert2SystemTimeSpan()
            {
                // Goes through TotalDays times TicksPerDay to reach 100-nanosecond System ticks,
                // and the cast to long drops any fraction; for example, 2.5 seconds becomes
                // 25,000,000 System ticks.
                return System.TimeSpan.FromTicks((long)(TotalDays * System.TimeSpan.TicksPerDay));
            }
        }

        public static TimeSpan operator -(AbsoluteTimePoint TimePoin1, AbsoluteTimePoint TimePoin2)
        {
            // The result is negative when the left point is the earlier one.
            return new TimeSpan(TimePoin1.TickValue - TimePoin2.TickValue);
        }

        public static bool operator ==(AbsoluteTimePoint TimePoin1, AbsoluteTimePoint TimePoin2)
        {
            return TimePoin1.TickValue == TimePoin2.TickValue;
        }
        public static bool operator !=(AbsoluteTimePoint TimePoin1, AbsoluteTimePoint TimePoin2)
        {
            return TimePoin1.TickValue != TimePoin2.TickValue;
        }
        public static bool operator >(AbsoluteTimePoint TimePoin1, AbsoluteTimePoint TimePoin2)
        {
            return TimePoin1.TickValue > TimePoin2.TickValue;
        }
        public static bool operator >=(AbsoluteTimePoint TimePoin1, AbsoluteTimePoint TimePoin2)
        {
            return TimePoin1.TickValue >= TimePoin2.TickValue;
        }
        public static bool operator <(AbsoluteTimePoint TimePoin1, AbsoluteTimePoint TimePoin2)
        {
            return TimePoin1.TickValue < TimePoin2.TickValue;
        }
        public static bool operator <=(AbsoluteTimePoint TimePoin1, AbsoluteTimePoint TimePoin2)
        {
            return TimePoin1.TickValue <= TimePoin2.TickValue;
        }

        public bool Equals(AbsoluteTimePoint value)
        {
            return this == value;
        }
        public override bool Equals(Object value)
        {
            // A null value or any other type fails the is test and returns false.
            if (value is AbsoluteTimePoint)
                return Equals((AbsoluteTimePoint)value);

            return false;
        }
        public static bool Equals(AbsoluteTimePoint TimePoin1, AbsoluteTimePoint TimePoin2)
        {
            return TimePoin1.TickValue == TimePoin2.TickValue;
        }
        public override int GetHashCode()
        {
            // Hashing the same double that the operators compare keeps equal points hashing alike.
            return TickValue.GetHashCode();
        }

        //--------------------------------------------


        private static double Stopwatch_Frequency;  //定义全局变量-StopWatch的精度

        /// <summary>
        /// 取得现在的这一时间点
        /// </summary>
        public static AbsoluteTimePoint Now
        {
            get
            {
                AbsoluteTimePoint temp = new AbsoluteTimePoint();
                // Each call reads a fresh timestamp into a new instance.
                temp.TickValue = TimestampTool.GetTimestamp();
                return temp;
            }
        }


        /// <summary>
        /// 取得为空的时间点，此时间点将大于任何其他时间点。
        /// </summary>
        public static AbsoluteTimePoint Empty
        {
            get
            {
                AbsoluteTimePoint temp = new AbsoluteTimePoint();
                // Double.MaxValue is greater than or equal to every timestamp, which lets Empty
                // compare after every point from Now.
                temp.TickValue = Double.MaxValue;
                return temp;
            }
        }


        /// <summary>
        /// Private, so instances only come from Now and Empty.
        /// </summary>
        private AbsoluteTimePoint()
        { }

        static AbsoluteTimePoint()
        {
            // Runs once before the type is first used. The support check runs before the frequency
            // is cached, and the nested TimeSpan conversions read this cached value.
            TimestampTool.CheckTimestampIsSupported();
            Stopwatch_Frequency = System.Diagnostics.Stopwatch.Frequency;            
        }

    }
}
