/*
 * Builds the help and About forms to check that their texts and size come from their resources and
 * declared constants. It also runs the About link handler and the update-check handler, with
 * DialogCloser catching any message box they raise.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace 俄罗斯方块.Tests
{
    public class HelpAboutTests
    {
        [Fact]
        public void HelpBuildsFromItsResources()
        {
            using (frmHelp help = new frmHelp())
            {
                Assert.Equal("游戏说明", help.Text);
                Assert.Equal(FormBorderStyle.None, help.FormBorderStyle);
                Assert.Equal("关闭", Reflect.Get<Button>(help, "btnClose").Text);
                Assert.Equal("游戏控制", Reflect.Get<TabControl>(help, "tabcData").TabPages[1].Text);
            }
        }

        [Fact]
        public void AboutBuildsFromItsResourcesAndALinkNothingOpensShowsTheError()
        {
            using (FrmAbout about = new FrmAbout())
            {
                Assert.Equal("俄罗斯方块", Reflect.Get<Label>(about, "lblApplicationName").Text);
                Assert.Equal("版本:", Reflect.Get<Label>(about, "lblVersionKey").Text);
                // 360×240 matches display_width and display_height, the size used for the rounded
                // region.
                Assert.Equal(new System.Drawing.Size(360, 240), about.ClientSize);

                using (DialogCloser closer = DialogCloser.Start())
                {
                    // A program that cannot be started makes RunProgram show a box whose text has
                    // the error prefix, then the name on its own line.
                    Reflect.Call(about, "RunProgram", "no-such-program-here");
                    Assert.Contains("无法打开:\nno-such-program-here\n", Assert.Single(closer.Messages));
                }
            }
        }

        [Fact]
        public void CheckForUpdatesOpensTheUpdatePageWhenWininetSaysConnected()
        {
            // The network counts as up when a non-loopback interface has IFF_UP set in its hex
            // flags word. CheckNet must agree with this result, and only when the network is up
            // does the update check show anything.
            bool up = Directory.GetDirectories("/sys/class/net").Any(dir =>
            {
                int flags = Convert.ToInt32(File.ReadAllText(Path.Combine(dir, "flags")).Trim(), 16);
                return (flags & 0x1) != 0 && (flags & 0x8) == 0; // IFF_UP, not IFF_LOOPBACK
            });
            using (frmMain main = new frmMain())
            {
                Assert.Equal(up, (bool)Reflect.Call(main, "CheckNet"));
                using (DialogCloser closer = DialogCloser.Start())
                {
                    Reflect.Call(main, "检查更新ToolStripMenuItem_Click", null, EventArgs.Empty);
                    // Mono's Process.Start opens no URL, so the page shows in the error message.
                    if (up)
                        Assert.Contains(MyDeclare.WebsiteForUpdate + "?Version=1.0.0.0&Language=-1", Assert.Single(closer.Messages));
                    else
                        Assert.Empty(closer.Messages);
                }
            }
        }
    }
}
