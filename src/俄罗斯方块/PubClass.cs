using System;
using System.Collections.Generic;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using 俄罗斯方块.Business;

namespace 俄罗斯方块
{
    public class PubClass
    {
        public enum type_Block { big = 0, small = 1 }
        /// <summary>
        /// CH_SIMPLIFIED is a const, so it is usable here although declared below; it is sent as
        /// Language=-1.
        /// </summary>
        public static int Soft_flag = CH_SIMPLIFIED;
        /// <summary>
        /// 简体中文(Soft_flag的默认值)
        /// </summary>
        public const int CH_SIMPLIFIED = -1;
        internal static Dictionary<TextureKey, int> FriendlyTextures = new Dictionary<TextureKey, int>();
        /// <summary>
        /// One shared generator, so pieces created in quick succession do not repeat one time-based
        /// seed.
        /// </summary>
        internal static readonly Random Randomer = new Random();

        /// <summary>
        /// 中文提示框
        /// </summary>
        public static void Msg_Show(string msg)
        {
            MessageBox.Show(msg, "提示");
        }

        /// <summary>
        /// 关于窗口
        /// </summary>
        public static class About
        {
            public static void Dialog()
            {
                using (FrmAbout frm = new FrmAbout())
                {
                    frm.VisibleChanged += delegate //Esc隐藏窗体时结束对话框(Mono里Hide不会结束ShowDialog)
                    {
                        if (!frm.Visible)
                            frm.DialogResult = DialogResult.Cancel;
                    };
                    frm.ShowDialog();
                }
            }
        }

        /// <summary>
        /// 全局配置: 保存在程序旁的文本配置文件里, 每行 "键=值"
        /// </summary>
        public static class GlobalString
        {
            /// <summary>
            /// Order gives the level: index 0 is level 1, so ID_CharLevel("魔界至尊") is 5.
            /// </summary>
            private static readonly string[] CharLevelNames = { "魔法学徒", "魔导士", "魔导师", "魔神", "魔界至尊" };
            private static string ConfigFile;

            public static int DefaultLevel = 1;
            /// <summary>
            /// 定时器的基本间隔(ms)
            /// </summary>
            public static int m_Interval = 100;
            /// <summary>
            /// 玩家已达到的等级称号
            /// </summary>
            public static string CurrentCharName = CharLevelNames[0];

            public static string CharLevelName(int level)
            {
                // Levels outside 1..5 give an empty name instead of throwing.
                return level >= 1 && level <= CharLevelNames.Length ? CharLevelNames[level - 1] : "";
            }

            /// <summary>
            /// 称号对应的等级, 未知的称号为0
            /// </summary>
            public static int ID_CharLevel(string name)
            {
                // IndexOf gives -1 for an unknown name, so the result is 0.
                return Array.IndexOf(CharLevelNames, name) + 1;
            }

            /// <summary>
            /// 读取配置, path为""时使用程序旁的默认文件; 文件不存在时使用默认值
            /// </summary>
            public static void FillConfig(string path)
            {
                // Kept for Write_ConfigFile_DefaultLevel, so FillConfig must run before any write.
                ConfigFile = path == "" ? Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "config.txt") : path;
                // Reset first, so a missing file or key leaves defaults and not values from an
                // earlier read.
                DefaultLevel = 1;
                CurrentCharName = CharLevelNames[0];
                if (!File.Exists(ConfigFile))
                    return;
                foreach (string line in File.ReadAllLines(ConfigFile))
                {
                    // Split only at the first '='; unknown keys are ignored and a later line
                    // overrides an earlier one. A non-numeric DefaultLevel makes int.Parse throw.
                    string[] kv = line.Split(new[] { '=' }, 2);
                    if (kv[0] == "DefaultLevel")
                        DefaultLevel = int.Parse(kv[1]);
                    else if (kv[0] == "CurrentCharName")
                        CurrentCharName = kv[1];
                }
            }

            public static void Write_ConfigFile_DefaultLevel(int level)
            {
                DefaultLevel = level;
                // Rewrites the whole file with both keys; the current rank is saved with the
                // level.
                File.WriteAllLines(ConfigFile, new[] { "DefaultLevel=" + level, "CurrentCharName=" + CurrentCharName });
            }
        }
    }
}
