/*
 * Polls one joystick, selected by TargetJoystickID, on every tick. Each button from Button0 up to
 * Last goes through the shared DetectStatus with records kept in ButtonStatus. The first two axes
 * become four virtual direction buttons with their own records, so a tilted stick gets the same
 * down, repeat and up handling. One EventArg per category shares a single AxisArg snapshot, and
 * the four events are raised only when that arg carries a button or a direction. The target id is
 * read on each poll, so changing it takes effect on the next tick, and the existing button records
 * carry over.
 */
using System.Collections.Generic;
using OpenTK.Input;

namespace Prinenix.ForOpenTK.EventBasedInput
{
    /// <summary>
    /// 向订阅的目标事件分发实时读入的手柄数据  
    /// </summary>
    public class JoystickEventProvider : EventProvider
    {
        public class AxisArg
        {
            /// <summary>
            /// Raw values of Axis0 and Axis1 from the same poll.
            /// </summary>
            public float AxisHor, AxisVer;
        }

        public class EventArg
        {
            /// <summary>
            /// Set through the out parameters in CheckStatus, one flag per stick direction for this
            /// event's category.
            /// </summary>
            public bool AxisLeft, AxisRight, AxisUp, AxisDown;
            private readonly AxisArg Axis;

            private readonly ICollection<JoystickButton> list;

            internal EventArg(ICollection<JoystickButton> m_list, AxisArg m_Axis)
            {
                list = m_list;
                Axis = m_Axis;
            }

            public bool ContainsButton(JoystickButton key)
            {
                return list.Contains(key);
            }
            public bool HasDatas
            {
                get
                {
                    // True when a button is listed or any direction flag is set. In the press arg,
                    // a held direction therefore keeps the event firing on every poll.
                    return list.Count > 0 || AxisLeft || AxisRight || AxisUp || AxisDown;
                }
            }
        }

        public delegate void Handler(object sender, EventArg e);

        /// <summary>
        /// 事件: 按键按下的情况
        /// </summary>
        public event Handler ButtonsDown;

        /// <summary>
        /// 事件: 按下一次之后, 此事件不会触发, 直到释放了对应键位之后才会进行下一次触发
        /// </summary>
        public event Handler ButtonsDownOnce;

        /// <summary>
        /// 事件: 按键松开的情况
        /// </summary>
        public event Handler ButtonsUp;

        /// <summary>
        /// 事件: 应该在按下某一时段时调用的事件
        /// </summary>
        public event Handler ButtonsPress;

        /// <summary>
        /// One record per stick direction, kept across polls like the button records.
        /// </summary>
        private EventProvider.StatusData AxisStatus_Left, AxisStatus_Right, AxisStatus_Up, AxisStatus_Down;

        public JoystickEventProvider(long checkInterval) : base(checkInterval)
        {
            ButtonStatus = new Dictionary<JoystickButton, StatusData>();
            AxisStatus_Left = new StatusData();
            AxisStatus_Right = new StatusData();
            AxisStatus_Up = new StatusData();
            AxisStatus_Down = new StatusData();
            // The repeat delay is fixed at 250 ms here; nothing shown changes it.
            RepeatDelay = DEFAULT_REPEAT_DELAY;
        }

        public void ModifyTargetJoystickID(int targetJoystickID)
        {
            TargetJoystickID = targetJoystickID;
        }

        /// <summary>
        /// 摇杆偏离中心超过此值时, 算作按下了该方向
        /// </summary>
        private const float AXIS_THRESHOLD = 0.5f;

        /// <summary>
        /// 读取手柄状态的时间间隔(ms), 0为默认值
        /// </summary>
        public long JoystickRetrieveInterval
        {
            // This is the base CheckInterval, so a value of 0 or less polls every 30 ms.
            get { return CheckInterval; }
            set { CheckInterval = value; }
        }

        /// <summary>
        /// 以指定的时间间隔开始读取指定的手柄
        /// </summary>
        public void EnableJoyStickEvents(int targetJoystickID, long interval)
        {
            // The id and interval are set before starting because the interval is read at start.
            // If already providing, EnableToProvide returns early, so only the id change applies.
            ModifyTargetJoystickID(targetJoystickID);
            JoystickRetrieveInterval = interval;
            EnableToProvide();
        }

        /// <summary>
        /// 指定的手柄是否已连接, 并且正在被读取
        /// </summary>
        public bool IsJoystickConnectedAndEnabled(int joystickID)
        {
            // All three must hold: the timer is running, this id is the target, and the device
            // reports itself connected.
            return IsProviding && joystickID == TargetJoystickID && Joystick.GetState(joystickID).IsConnected;
        }

        private Dictionary<JoystickButton, StatusData> ButtonStatus;
        private long RepeatDelay;
        private int TargetJoystickID;

        /// <summary>
        /// 详见父类同名方法!!
        /// </summary>
        protected override void CheckStatus()
        {
            JoystickState state = Joystick.GetState(TargetJoystickID);
            AxisArg axis = new AxisArg { AxisHor = state.GetAxis(JoystickAxis.Axis0), AxisVer = state.GetAxis(JoystickAxis.Axis1) };
            List<JoystickButton> press = new List<JoystickButton>(), down = new List<JoystickButton>(),
                downOnce = new List<JoystickButton>(), up = new List<JoystickButton>();
            // Last itself is excluded; each button gets its own record on first check.
            for (JoystickButton button = JoystickButton.Button0; button < JoystickButton.Last; button++)
                DetectStatus(ButtonStatus, button, RepeatDelay, state.IsButtonDown(button), press, down, downOnce, up);
            EventArg argPress = new EventArg(press, axis), argDown = new EventArg(down, axis),
                argDownOnce = new EventArg(downOnce, axis), argUp = new EventArg(up, axis);

            //摇杆的四个方向, 向上为负
            bool left = axis.AxisHor < -AXIS_THRESHOLD, right = axis.AxisHor > AXIS_THRESHOLD,
                upward = axis.AxisVer < -AXIS_THRESHOLD, downward = axis.AxisVer > AXIS_THRESHOLD;
            // The threshold is strict: an AxisHor of -0.7 counts as left, while exactly -0.5 does
            // not and, if a left hold was recorded, ends it with an up.
            DetectStatus(AxisStatus_Left, RepeatDelay, left, !left, out argPress.AxisLeft, out argDown.AxisLeft, out argDownOnce.AxisLeft, out argUp.AxisLeft);
            DetectStatus(AxisStatus_Right, RepeatDelay, right, !right, out argPress.AxisRight, out argDown.AxisRight, out argDownOnce.AxisRight, out argUp.AxisRight);
            DetectStatus(AxisStatus_Up, RepeatDelay, upward, !upward, out argPress.AxisUp, out argDown.AxisUp, out argDownOnce.AxisUp, out argUp.AxisUp);
            DetectStatus(AxisStatus_Down, RepeatDelay, downward, !downward, out argPress.AxisDown, out argDown.AxisDown, out argDownOnce.AxisDown, out argUp.AxisDown);

            // Events fire in a fixed order per poll: press, down, down-once, up.
            Raise(ButtonsPress, argPress);
            Raise(ButtonsDown, argDown);
            Raise(ButtonsDownOnce, argDownOnce);
            Raise(ButtonsUp, argUp);
        }

        /// <summary>
        /// 有数据时才触发事件
        /// </summary>
        private void Raise(Handler handler, EventArg arg)
        {
            // Skips the call when nobody subscribed or the arg is empty.
            if (handler != null && arg.HasDatas)
                handler(this, arg);
        }
    }
}
