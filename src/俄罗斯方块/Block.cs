/*
 * Draws one grid cell in the constructor: a square filled with the given colour, then outlined in
 * black.
 */
using System.Drawing;

namespace 俄罗斯方块
{
    /// <summary>
    /// 一个方格: 构造时在g上画出p(X为行, Y为列)处的格子
    /// </summary>
    public class Block
    {
        /// <summary>
        /// 格子的像素大小: big为游戏界面, small为预览界面
        /// </summary>
        private static readonly int[] Size = { 25, 20 };

        public Block(PubClass.type_Block i, Color c, Point p, Graphics g)
        {
            int size = Size[(int)i];
            using (SolidBrush brush = new SolidBrush(c))
                g.FillRectangle(brush, p.Y * size, p.X * size, size, size);
            // Width size-1 keeps the outline inside the same size-by-size square that the fill
            // covers.
            g.DrawRectangle(Pens.Black, p.Y * size, p.X * size, size - 1, size - 1);
        }
    }
}
