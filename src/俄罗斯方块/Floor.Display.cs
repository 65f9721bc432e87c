/*
 * Moves the queued piece into play: NextMOBJ makes MOBJNext the current piece, places it in the
 * top row, centred across the 18×10 grid, and then creates a new queued piece.
 */
using System.Drawing;

namespace 俄罗斯方块
{
    public partial class Floor
    {
        /// <summary>
        /// 地板的行数(450像素)和列数(250像素), 每格25像素的正方形
        /// </summary>
        public const int FloorLength = 18, FloorWidth = 10;

        /// <summary>
        /// 大屏幕显示地板上的方块
        /// </summary>
        public void DisplayBig(Graphics g)
        {
            PrintFloorBlocks(g);
        }

        /// <summary>
        /// MOBJNext成为当前的方块, 从顶部中间进入; 再产生新的MOBJNext
        /// </summary>
        public void NextMOBJ()
        {
            MOBJ = MOBJNext;
            // The division drops any remainder: a 2-column shape starts at column (10-2)/2 = 4,
            // and a 5-column shape at (10-5)/2 = 2.
            MOBJ.Origin = new Point(0, (FloorWidth - MOBJ.nowShape.Y) / 2);
            MOBJNext = Create_MOBJ();
        }
    }
}
