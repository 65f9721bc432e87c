using System.Collections.Generic;
using System.Drawing;

namespace 俄罗斯方块
{
    /// <summary>
    /// 地板类
    /// </summary>
    public partial class Floor
    {
        
        /// <summary>
        /// The values are contiguous from 10 to 16. Create_MOBJ picks a type by adding a random
        /// offset to MOBJ_Cube, so any new value must extend this run.
        /// </summary>
        enum type_MOBJ : byte
        {
            MOBJ_Cube = 10,
            MOBJ_Line = 11,
            MOBJ_L_left = 12,
            MOBJ_L_right = 13,
            MOBJ_Soil = 14,
            MOBJ_Z_left = 15,
            MOBJ_Z_right = 16
        }

        public MOBJ_Base MOBJ, MOBJNext;
        public BoolArray floor_Ground;
        public bool IsGameOver;

        List<type_MOBJ> history_MOBJ;
        
        private int score;
        /// <summary>
        /// 游戏的记录
        /// </summary>
        public int Score
        {
            get { return score; }
            set { score = value; }
        }

        /// <summary>
        /// 创建一个MOBJ，随机创建一个类型
        /// </summary>
        /// <returns></returns>
        public MOBJ_Base Create_MOBJ()
        {
            MOBJ_Base rValue = null;
            type_MOBJ Type_Object;
            byte idx_history;

            //尽量减少重复产生相同类型的MOBJ
            while (true)
            {
                // Next(16 - 10 + 1) = Next(7) gives 0..6, so adding 10 yields one of the seven
                // types with equal chance.
                Type_Object = (type_MOBJ)(((byte)type_MOBJ.MOBJ_Cube) + PubClass.Randomer.Next((int)type_MOBJ.MOBJ_Z_right - (int)type_MOBJ.MOBJ_Cube + 1));
                if ((idx_history = (byte)history_MOBJ.FindIndex(o => o == Type_Object)) == 0) break;
                for (int k = PubClass.Randomer.Next(3); k >= 0; k--)
                    if (history_MOBJ.FindIndex(o => o == Type_Object) == idx_history) break;
                    else continue;
                break;
            }
            // Every created type is appended. Nothing here ever removes entries.
            history_MOBJ.Add(Type_Object);

            // Each enum member has a case, so any value produced above yields a piece.
            switch (Type_Object)
            {
                case type_MOBJ.MOBJ_Cube: rValue = new MOBJ_Cube(); break;
                case type_MOBJ.MOBJ_Line: rValue = new MOBJ_Line(); break;
                case type_MOBJ.MOBJ_L_left: rValue = new MOBJ_L_left(); break;
                case type_MOBJ.MOBJ_L_right: rValue = new MOBJ_L_right(); break;
                case type_MOBJ.MOBJ_Soil: rValue = new MOBJ_Soil(); break;
                case type_MOBJ.MOBJ_Z_left: rValue = new MOBJ_Z_left(); break;
                case type_MOBJ.MOBJ_Z_right: rValue = new MOBJ_Z_right(); break;
            }

            return rValue;
        }

        /// <summary>
        /// 打印背景的方块
        /// </summary>
        /// <param name="g"></param>
        public void PrintFloorBlocks(Graphics g)
        {
            // Every occupied ground cell is drawn with the current piece's block routine.
            for (int i = 0; i < floor_Ground.X; i++)
                for (int j = 0; j < floor_Ground.Y; j++)
                    if (floor_Ground.getValueAt(i, j))
                        MOBJ.display_Block(g, i, j);
        }

        /// <summary>
        /// 只打印当前的方块
        /// </summary>
        /// <param name="g"></param>
        public void PrintOnlyMOBJ(Graphics g)
        {
            MOBJ.DisplayBig(g);
        }

        public Floor()
        {
            floor_Ground = new BoolArray(FloorLength, FloorWidth, new ObjectPoint(0));
            history_MOBJ = new List<type_MOBJ>();
            //  随机产生第一个Block
            MOBJ = Create_MOBJ();
            MOBJNext = Create_MOBJ();
            // Centres the piece across FloorWidth using integer division. With a width of 10 and a
            // shape 3 wide, (10 - 3) / 2 = 3.
            MOBJ.Origin = new Point(0, (FloorWidth - MOBJ.nowShape.Y) / 2);
            //  初始的分数
            Score = 0;
            IsGameOver = false;
        }


    }
}
