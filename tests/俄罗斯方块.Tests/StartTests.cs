/*
 * Checks start-up state against config.txt beside the tests. A level and rank written to the file
 * must show in a new window, and a level picked from the menu must be the one the next window
 * starts with. The rank names must also map to levels 1 to 5 in both directions.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace 俄罗斯方块.Tests
{
    public class StartTests
    {
        static readonly string ConfigFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "config.txt");

        [Fact]
        public void MainWindowStartsWithTheConfiguredLevel()
        {
            // The written rank name must appear on the level label of a window created afterwards.
            File.WriteAllLines(ConfigFile, new[] { "DefaultLevel=3", "CurrentCharName=魔导师" });
            using (frmMain main = new frmMain())
            {
                Assert.StartsWith("俄罗斯方块 v", main.Text);
                Assert.Equal("魔导师", Reflect.Get<Label>(main, "lblLevelName").Text);
                // Before a game starts, Start is enabled and Pause is disabled.
                Assert.True(Reflect.Get<ToolStripMenuItem>(main, "开始ToolStripMenuItem").Enabled);
                Assert.False(Reflect.Get<ToolStripMenuItem>(main, "暂停ToolStripMenuItem").Enabled);
            }
        }

        [Fact]
        public void ChosenLevelIsTheLevelOfTheNextStart()
        {
            // With no config file, the menu choice must be saved for the next frmMain and must set
            // DefaultLevel to 4.
            File.Delete(ConfigFile);
            using (frmMain main = new frmMain())
                Reflect.Call(main, "级魔神ToolStripMenuItem_Click", null, EventArgs.Empty);
            using (frmMain main = new frmMain())
                Assert.Equal("魔神", Reflect.Get<Label>(main, "lblLevelName").Text);
            Assert.Equal(4, PubClass.GlobalString.DefaultLevel);
        }

        [Fact]
        public void RanksAreTheFiveOfTheLevelMenu()
        {
            Assert.Equal("魔法学徒", PubClass.GlobalString.CharLevelName(1));
            Assert.Equal("魔界至尊", PubClass.GlobalString.CharLevelName(5));
            Assert.Equal(5, PubClass.GlobalString.ID_CharLevel("魔界至尊"));
            // A name that is not one of the five ranks maps to 0.
            Assert.Equal(0, PubClass.GlobalString.ID_CharLevel("无名"));
        }
    }
}
