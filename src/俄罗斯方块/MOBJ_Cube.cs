using System.Drawing;

namespace 俄罗斯方块
{
    class MOBJ_Cube : MOBJ_Base
    {
        Color color;
        BoolArray Shape_A;
        
        public MOBJ_Cube()
            : base()
        {
            this.color = getColor();
            Shape_A = new BoolArray(2, 2, new ObjectPoint(0, 0));
            Shape_A.Fill(
                true,      //  **
                true,      //  **
                true,
                true
            );
            // All four orientation slots share one 2×2 array, so turning never changes the square.
            ShapeA = ShapeB = ShapeC = ShapeD = Shape_A;
            this.BoolTable_Show = Shape_A;
        }


        /// <summary>
        /// Left empty because every orientation of the square is the same.
        /// </summary>
        public override void turnDirect()
        {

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
