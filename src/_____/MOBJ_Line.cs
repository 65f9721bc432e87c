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
            this.requestTime = 25;
            this.Shape_A = new BoolArray(5, 1, new ObjectPoint(4));
            this.Shape_B = new BoolArray(1, 5, new ObjectPoint(RightDiection));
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
            this.BoolTable_Show = this.Shape_A;
            this.ThisTime = this.requestTime;
        }


        public override void DisplayBig(Graphics g)
        {
            for (int i = 0; i < Shape_A.X; i++)
                if (this.BoolTable_Show.getValueAt(i, 0))
                    display_Block_Big(g, this.X + i, this.Y, this.color);

        }

        public override void DisplaySmall(Graphics g)
        {
            for (int i = 0; i < Shape_B.Y; i++)
                if (this.BoolTable_Show.getValueAt(0, i))
                    display_Block_Small(g, X, Y + i, this.color);
        }

    }
}
