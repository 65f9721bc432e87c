using System.IO;
using System.Media;
namespace 俄罗斯方块
{
    static class SoundManager
    {
        public static void PlaySound_Win()
        {
        }
        public static void PlaySound_GameOver()
        {
        }
        public static void PlaySound_LevelUp()
        {
        }
        public static void PlaySound_FullLine()
        {
        }

        /// <summary>
        /// Takes one of the UnmanagedMemoryStream sounds that Resources exposes.
        /// </summary>
        private static void SND(UnmanagedMemoryStream stream)
        {
        }
    }
}
