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
            this.BoolTable_Show = Shape_A;
        }


        public override void turnDirect()
        {

        }

        public override void DisplayBig(Graphics g)
        {
            for (int i = 0; i < 2; i++)
                for (int j = 0; j < 2; j++)
                    if (this.BoolTable_Show.getValueAt(i, j))
                        display_Block_Big(g, X + i, Y + j, this.color);
        }

        public override void DisplaySmall(Graphics g)
        {
            for (int i = 0; i < 2; i++)
                for (int j = 0; j < 2; j++)
                    if (this.BoolTable_Show.getValueAt(i, j))
                        display_Block_Small(g, X + i, Y + j, this.color);
        }

    }
}
