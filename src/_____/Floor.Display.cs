using System.Drawing;

namespace 俄罗斯方块
{
    public partial class Floor
    {
        /// <summary>
        /// 地板的行数(450像素)和列数(250像素), 每格25像素的正方形
        /// </summary>
        public const int FloorLength = 18, FloorHeigth = 10;

        /// <summary>
        /// 大屏幕显示地板上的方块
        /// </summary>
        public void DisplayBig(Graphics g)
        {
            PrintFloorBlocks(g);
        }
    }
}
