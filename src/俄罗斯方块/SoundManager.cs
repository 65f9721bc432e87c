/*
 * Static helpers that each play one embedded resource through a new SoundPlayer; SoundPlayer.Play
 * returns without waiting for playback to finish.
 */
using System.IO;
using System.Media;
namespace 俄罗斯方块
{
    static class SoundManager
    {
        public static void PlaySound_Win()
        {
            SND(Properties.Resources.WinSound);
        }
        public static void PlaySound_GameOver()
        {
            SND(Properties.Resources.gameover);
        }
        public static void PlaySound_LevelUp()
        {
            SND(Properties.Resources.levelup);
        }
        public static void PlaySound_FullLine()
        {
            SND(Properties.Resources.fullline);
        }

        private static void SND(UnmanagedMemoryStream stream)
        {
            new SoundPlayer(stream).Play();
        }
    }
}
