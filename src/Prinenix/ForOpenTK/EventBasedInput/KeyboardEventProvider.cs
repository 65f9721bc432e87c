/*
 * Polls the keyboard state on every tick and checks each Key value from 0 up to LastKey through
 * the shared DetectStatus, using the Status records. Results are collected into four fresh lists.
 * KeyPress, KeyDown, KeyDownOnce and KeyUp are then raised in that order, each only when its list
 * is non-empty.
 */
using System.Collections.Generic;
using OpenTK.Input;

namespace Prinenix.ForOpenTK.EventBasedInput
{
    /// <summary>
    /// 向订阅的目标事件分发实时读入的键盘数据
    /// </summary>  
    public class KeyboardEventProvider : EventProvider
    {
        /// <summary>
        /// One record per key, created lazily and kept across polls so holds and repeat timing
        /// persist.
        /// </summary>
        private Dictionary<Key, StatusData> Status;
        private long RepeatDelay;

        public KeyboardEventProvider(long checkInterval) : base(checkInterval)
        {
            Status = new Dictionary<Key, StatusData>();
            // Fixed at 250 ms; nothing shown changes it.
            RepeatDelay = DEFAULT_REPEAT_DELAY;
        }

        public class EventArg
        {
            private readonly ICollection<Key> list;

            internal EventArg(ICollection<Key> m_list)
            {
                // Keeps the given collection as is; CheckStatus builds new lists each poll, so
                // each event sees only that poll's keys.
                list = m_list;
            }

            /// <summary>
            /// 是否有对应的值
            /// </summary>
            public bool Contains(Key key)
            {
                return list.Contains(key);
            }
        }

        public delegate void Handler(object sender, EventArg e);

        /// <summary>
        /// 事件: 键盘按下的情况
        /// </summary>
        public event Handler KeyDown;

        /// <summary>
        /// 事件: 按下一次之后, 此事件不会触发, 直到释放了对应键位之后才会进行下一次触发
        /// </summary>
        public event Handler KeyDownOnce;

        /// <summary>
        /// 事件: 按键松开时
        /// </summary>
        public event Handler KeyUp;

        /// <summary>
        /// 事件: 应该在按下时某一时段调用的事件
        /// </summary>
        public event Handler KeyPress;

        /// <summary>
        /// 详见父类同名方法!!
        /// </summary>
        protected override void CheckStatus()
        {
            KeyboardState state = Keyboard.GetState();
            List<Key> press = new List<Key>(), down = new List<Key>(), downOnce = new List<Key>(), up = new List<Key>();
            // LastKey is excluded from the scan.
            for (Key key = 0; key < Key.LastKey; key++)
                DetectStatus(Status, key, RepeatDelay, state.IsKeyDown(key), press, down, downOnce, up);

            Raise(KeyPress, press);
            Raise(KeyDown, down);
            Raise(KeyDownOnce, downOnce);
            Raise(KeyUp, up);
        }

        /// <summary>
        /// 有按键时才触发事件
        /// </summary>
        private void Raise(Handler handler, List<Key> keys)
        {
            if (handler != null && keys.Count > 0)
                handler(this, new EventArg(keys));
        }
    }
}
