/*
 * Checks program-wide parts: the unhandled-error hook, the WAV resources and their playback, and
 * the input-device menu with no joystick attached. It also starts the built program under Mono and
 * checks that it exits through its menu when xdotool sends key presses.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Prinenix;
using Prinenix.ForOpenTK.EventBasedInput;
using Xunit;

namespace 俄罗斯方块.Tests
{
    public class ProgramTests
    {
        [Fact]
        public void AnUnhandledErrorReachesTheHandlerWithItsMessage()
        {
            UnknownExceptionHandler.ErrorData received = null;
            Action<UnknownExceptionHandler.ErrorData> handler = data => received = data;
            // ErrorHandlerEvent is static, so the handler is removed in finally; otherwise it
            // would also see later tests' errors.
            UnknownExceptionHandler.ErrorHandlerEvent += handler;
            try
            {
                UnknownExceptionHandler.Init();
                Exception error = new InvalidOperationException("方块出错");
                // Application.OnThreadException raises Application.ThreadException, the path an
                // error on the UI thread takes. received stays null unless the hook set up by Init
                // forwards the error.
                Application.OnThreadException(error);
                Assert.Same(error, received.ErrorException);
                Assert.Contains("方块出错", received.ToString());
            }
            finally
            {
                UnknownExceptionHandler.ErrorHandlerEvent -= handler;
            }
        }

        [Fact]
        public void SoundsComeFromTheResources()
        {
            // Each resource must start with the RIFF header of a WAV file, and playing one must
            // not throw.
            foreach (UnmanagedMemoryStream sound in new[] { Properties.Resources.fullline, Properties.Resources.levelup,
                Properties.Resources.gameover, Properties.Resources.WinSound })
                using (BinaryReader reader = new BinaryReader(sound))
                    Assert.Equal("RIFF", new string(reader.ReadChars(4)));
            SoundManager.PlaySound_FullLine();
        }

        [Fact]
        public void InputDeviceMenuFindsNoJoystick()
        {
            using (frmMain main = new frmMain())
            {
                // Loading the form starts the keyboard provider.
                Reflect.Call(main, "frmMain_Load", main, EventArgs.Empty);
                KeyboardEventProvider keyboard = Reflect.Get<KeyboardEventProvider>(main, "keyboardEventProvider");
                JoystickEventProvider joystick = Reflect.Get<JoystickEventProvider>(main, "joystickEventProvider");
                Assert.True(keyboard.IsProviding);

                ToolStripMenuItem inputDevice = Reflect.Get<ToolStripMenuItem>(main, "inputDeviceToolStripMenuItem");
                // With no joystick, opening the device menu adds no items but still starts the
                // joystick provider. Activating the menu bar then writes the not-found state into
                // the item text.
                Reflect.Call(main, "inputDeviceToolStripMenuItem_DropDownOpening", inputDevice, EventArgs.Empty);
                Assert.Empty(inputDevice.DropDownItems);
                Assert.True(joystick.IsProviding);
                Reflect.Call(main, "menuStrip1_MenuActivate", null, EventArgs.Empty);
                Assert.Equal("输入设备(J未检测到)ⓕ", inputDevice.Text);
                // Disposing a provider stops it, so IsProviding turns false.
                keyboard.Dispose();
                joystick.Dispose();
                Assert.False(joystick.IsProviding);
            }
        }

        /// <summary>
        /// Returns xdotool's standard output; for a search, this is the matching window ids, one
        /// per line.
        /// </summary>
        static string Xdotool(string args)
        {
            ProcessStartInfo info = new ProcessStartInfo("xdotool", args) { UseShellExecute = false, RedirectStandardOutput = true };
            using (Process p = Process.Start(info))
            {
                string output = p.StandardOutput.ReadToEnd();
                p.WaitForExit();
                return output;
            }
        }

        [Fact]
        public void ExitFromTheMenuEndsTheProcess()
        {
            string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "俄罗斯方块.exe");
            // Runs the built game as a separate Mono process, so exiting it ends only that
            // process.
            using (Process game = Process.Start(new ProcessStartInfo("mono", "\"" + exe + "\"") { UseShellExecute = false }))
            {
                try
                {
                    string window = "";
                    // Polls up to 100 times at 100 ms intervals, about ten seconds, for a visible
                    // window whose title matches v1.0 as a regex.
                    for (int wait = 0; wait < 100 && window == ""; wait++, Thread.Sleep(100))
                        window = Xdotool("search --onlyvisible --name \"v1\\.0\"").Trim(); // not the test process's own unshown frmMain windows
                    Assert.NotEqual("", window);
                    // Waits for the window to settle, then puts the pointer over the first match
                    // so the keys reach it.
                    Thread.Sleep(500);
                    Xdotool("mousemove --window " + window.Split('\n')[0] + " 200 200");
                    Xdotool("key alt+c Up Return"); // 操作(&C) > 退出
                    // The process must end within five seconds; otherwise finally kills it, so no
                    // game is left running.
                    Assert.True(game.WaitForExit(5000));
                }
                finally
                {
                    if (!game.HasExited) game.Kill();
                }
            }
        }
    }
}
