using System;
using System.Drawing;

namespace 俄罗斯方块
{
    /// <summary>
    /// 土块形方块类
    /// </summary>
    class MOBJ_Soil: MOBJ_Base
    {

        Color color;
        BoolArray Shape_A, Shape_B, Shape_C, Shape_D;

        public MOBJ_Soil()
            : base()
        {
            this.color = getColor();
            this.Canturn = true;
            // Fill takes values row by row: A is 2 rows of 3, B is 3 rows of 2, and C and D are
            // 3×3.
            this.Shape_A = new BoolArray(2, 3, new ObjectPoint(RightDirection));   //  **
            this.Shape_B = new BoolArray(3, 2, new ObjectPoint(0));               //   **
            this.Shape_C = new BoolArray(3, 3);                                   //  ***
            this.Shape_D = new BoolArray(3, 3);                                   //   *  
            this.Shape_A.Fill(
                false, true, true,
                true, true, false
            );
            this.Shape_B.Fill(
                true, false,
                true, true,
                false, true
            );
            this.Shape_C.Fill(
                false, true, false,
                true, true, true,
                false, false, false
            );
            this.Shape_D.Fill(
                false, true, false,
                false, true, true,
                false, true, false
            );

            // Turning cycles through the four arrays A to D, and the piece starts in A.
            ShapeA = this.Shape_A;
            ShapeB = this.Shape_B;
            ShapeC = this.Shape_C;
            ShapeD = this.Shape_D;
            this.BoolTable_Show = this.Shape_A;
            // The countdown starts from the requestTime left by the base class, since this piece
            // does not set its own.
            this.ThisTime = this.requestTime;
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
