using System;
using System.Collections.Generic;
using System.Drawing.Imaging;
using System.Windows.Forms;
using 俄罗斯方块.Business;

namespace 俄罗斯方块
{
    public class PubClass
    {
        public enum type_Block { big = 0, small = 1 }
        public static int Soft_flag = -1;
        internal static Dictionary<TextureKey, int> FriendlyTextures = new Dictionary<TextureKey, int>();
        internal static readonly Random Randomer = new Random();
    }
}
