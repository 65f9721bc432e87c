/*
 * Z-shaped falling piece built on two 3x3 grids: the base class's ShapeA and ShapeC slots hold one
 * grid, and ShapeB and ShapeD hold the other, so the four slots alternate between them. Both
 * drawing overrides call DisplayShape with the colour chosen at construction, passing true for big
 * and false for small.
 */
using System.Drawing;

namespace 俄罗斯方块
{
    /// <summary>
    /// 移动物体   零-left   Z_Left
    /// <para/>    __
    /// <para/>  __|
    /// </summary>
    class MOBJ_Z_left : MOBJ_Base
    {
        Color color;

        BoolArray Shape_A, Shape_B;

        public MOBJ_Z_left()
        {
            this.color = getColor();
            // Row 1 fills columns 1 and 2 and row 2 fills columns 0 and 1.
            Shape_A = new BoolArray(new bool[,] { { false, false, false }, { false, true, true }, { true, true, false } });
            Shape_B = new BoolArray(new bool[,] { { false, true, false }, { false, true, true }, { false, false, true } });
            ShapeA = ShapeC = Shape_A;
            ShapeB = ShapeD = Shape_B;
        }

        public override void DisplayBig(Graphics g)
        {
            DisplayShape(g, this.color, true);
        }

        public override void DisplaySmall(Graphics g)
        {
            DisplayShape(g, this.color, false);
        }
    }
}
