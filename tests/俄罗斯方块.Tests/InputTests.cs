/*
 * Checks the keyboard polling layer in three parts. DetectStatus turns successive pressed or
 * released samples into press, down, once and up flags. KeyboardEventProvider turns a real key
 * held over several polls into one KeyDownOnce and one KeyUp. BasicTimer's polling thread halts on
 * Pause, resumes on Continue and ends on Dispose.
 */
using System.Diagnostics;
using System.Threading;
using OpenTK.Input;
using Prinenix.ForOpenTK.EventBasedInput;
using Xunit;

namespace 俄罗斯方块.Tests
{
    public class InputTests
    {
        [Fact]
        public void DetectStatusReportsPressHoldRepeatAndRelease()
        {
            KeyboardEventProvider provider = new KeyboardEventProvider(0);
            EventProvider.StatusData status = new EventProvider.StatusData();
            bool press, down, once, up;

            // On the first pressed sample, with a 100 ms repeat interval, press, down and once are
            // all set.
            provider.DetectStatus(status, 100, true, false, out press, out down, out once, out up);
            Assert.Equal(new[] { true, true, true, false }, new[] { press, down, once, up });

            // While the key is still held within 100 ms, only press is set.
            provider.DetectStatus(status, 100, true, false, out press, out down, out once, out up);
            Assert.Equal(new[] { true, false, false, false }, new[] { press, down, once, up });

            // After 150 ms, past the 100 ms interval, down fires again as a repeat, but once does
            // not.
            Thread.Sleep(150);
            provider.DetectStatus(status, 100, true, false, out press, out down, out once, out up);
            Assert.Equal(new[] { true, true, false, false }, new[] { press, down, once, up });

            // Release sets up once. A second released sample does not set it again, and a new
            // press sets once again.
            provider.DetectStatus(status, 100, false, true, out press, out down, out once, out up);
            Assert.Equal(new[] { false, false, false, true }, new[] { press, down, once, up });

            provider.DetectStatus(status, 100, false, true, out press, out down, out once, out up);
            Assert.False(up);
            provider.DetectStatus(status, 100, true, false, out press, out down, out once, out up);
            Assert.True(once);
        }

        static void Xdotool(string args)
        {
            using (Process p = Process.Start(new ProcessStartInfo("xdotool", args) { UseShellExecute = false }))
                p.WaitForExit();
            // The pause lets the X server deliver the key event before the next poll.
            Thread.Sleep(150);
        }

        [Fact]
        public void KeyDownOnceIsRaisedOnceForAPressHeldOverSeveralPolls()
        {
            OpenTK.Toolkit.Init(new OpenTK.ToolkitOptions { Backend = OpenTK.PlatformBackend.PreferNative }); // as Program.Main
            int once = 0, released = 0;
            using (KeyboardEventProvider provider = new KeyboardEventProvider(0))
            {
                provider.KeyDownOnce += (sender, e) => { if (e.Contains(Key.P)) once++; };
                provider.KeyUp += (sender, e) => { if (e.Contains(Key.P)) released++; };
                // A poll before the key goes down records the released state as the baseline.
                Reflect.Call(provider, "CheckStatus");
                Xdotool("keydown p");
                // Five polls while p is held must raise KeyDownOnce only on the first poll.
                for (int poll = 0; poll < 5; poll++)
                    Reflect.Call(provider, "CheckStatus");
                Xdotool("keyup p");
                Reflect.Call(provider, "CheckStatus");
            }
            Assert.Equal(1, once);
            Assert.Equal(1, released);
        }

        class CountingTimer : Prinenix.Timer.BasicTimer<System.Action>
        {
            public int Deals;
            /// <summary>
            /// Polls at interval 10 with no action; MainDeal only counts calls, so the tests can
            /// see whether the thread runs.
            /// </summary>
            public CountingTimer() : base(10, null) { }
            protected override void MainDeal() { Deals++; }
        }

        [Fact]
        public void PollingTimerStopsWhilePausedAndGoesOnAfterContinue()
        {
            using (CountingTimer timer = new CountingTimer())
            {
                timer.Start();
                Reflect.Call(timer, "Pause");
                // The first 100 ms lets any call already in progress finish before the count is
                // taken; the next 100 ms must add no calls.
                Thread.Sleep(100);
                int paused = timer.Deals;
                Thread.Sleep(100);
                Assert.Equal(paused, timer.Deals);
                Reflect.Call(timer, "Continue");
                Thread.Sleep(200);
                // The 200 ms after Continue must bring more than three calls.
                Assert.True(timer.Deals > paused + 3, "deals after continue: " + (timer.Deals - paused));
            }
        }

        [Fact]
        public void DisposingAStartedPollingTimerEndsItsThread()
        {
            CountingTimer timer = new CountingTimer();
            timer.Start();
            Thread.Sleep(50);
            // Once Dispose returns, the count must stop changing.
            timer.Dispose();
            int disposed = timer.Deals;
            Thread.Sleep(100);
            Assert.Equal(disposed, timer.Deals);
        }
    }
}
