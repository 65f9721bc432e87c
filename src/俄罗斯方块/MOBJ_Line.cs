using System.Drawing;

namespace 俄罗斯方块
{
    class MOBJ_Line : MOBJ_Base
    {
        Color color;
        BoolArray Shape_A, Shape_B;

        public MOBJ_Line()
            : base()
        {
            this.color = getColor();
            this.Canturn = true;
            // Must be set before ThisTime copies it at the end of the constructor, or the line
            // would take the base default.
            this.requestTime = 25;
            this.Shape_A = new BoolArray(5, 1, new ObjectPoint(4));
            this.Shape_B = new BoolArray(1, 5, new ObjectPoint(RightDirection));
            this.Shape_A.Fill(
                true, // *****
                true,
                true,
                true,
                true
            );
            this.Shape_B.Fill(
                true,
                true,
                true,
                true,
                true
            );
            // A and C share the 5×1 array and B and D share the 1×5 one, so turning alternates
            // between just two shapes.
            ShapeA = ShapeC = this.Shape_A;
            ShapeB = ShapeD = this.Shape_B;
            this.BoolTable_Show = this.Shape_A;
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
