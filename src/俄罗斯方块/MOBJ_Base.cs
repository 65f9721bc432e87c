/*
 * Models a falling piece: its origin on the grid, its colour, and four BoolArray shapes, one for
 * each rotation state 0 to 3. Rotating only advances the state, and moving only changes the
 * origin. nowShape and NextShape pick the shape for the current and the next state, so callers can
 * test a placement before committing it. Drawing walks the current shape and draws a block for
 * each true cell, offset by the origin. Each subclass fills the four shape slots in its
 * constructor.
 */
using System;
using System.Drawing;

namespace 俄罗斯方块
{
    public class MOBJ_Base
    {
        /// <summary>
        /// Rotation state, kept in 0 to 3 by turnDirect; any value other than 0, 1 or 2 selects
        /// ShapeD in nowShape.
        /// </summary>
        protected int status = 0;
        public int Status //此形状现在是处于哪个状态(共四种状态)
        {
            get { return status; }
        }

        protected int shapekind = 0; //此形状是哪一种(共七种)

        /// <summary>
        /// X is the row and Y is the column, matching how DownOneLine and the move methods change
        /// it.
        /// </summary>
        protected Point origin;  //此物体的起点
        public Point Origin
        {
            get { return origin; }
            set { origin = value; }
        }

        protected Color Tint; //此物体的颜色
        public Color Color
        {
            get { return Tint; }
            set { Tint = value; }
        }

        //以下四个变量是储存四种状态下的物体的布尔形状
        protected BoolArray ShapeA;
        public BoolArray nowShape
        {
            get
            {
                if (status == 0)
                    return ShapeA;
                else if (status == 1)
                    return ShapeB;
                else if (status == 2)
                    return ShapeC;
                else
                    return ShapeD;
            }
        }

        protected BoolArray ShapeB;
        protected BoolArray ShapeC;
        protected BoolArray ShapeD;

        /// <summary>
        /// The shape the piece would have after one more turnDirect, so a caller can test a
        /// rotation before applying it.
        /// </summary>
        public BoolArray NextShape
        {
            get
            {
                if (status == 0)
                    return ShapeB;
                else if (status == 1)
                    return ShapeC;
                else if (status == 2)
                    return ShapeD;
                else
                    return ShapeA;
            }
        }

        public MOBJ_Base()
        {
        }

        /// <summary>
        /// 改变形状,顺时针旋转
        /// </summary>
        public virtual void turnDirect()
        {
            // Cycles 0, 1, 2, 3 and back to 0; for a piece whose ShapeC and ShapeD repeat ShapeA
            // and ShapeB, this alternates between two shapes.
            if (status == 0)
                status = 1;
            else if (status == 1)
                status = 2;
            else if (status == 2)
                status = 3;
            else
                status = 0;
        }



        /// <summary>
        /// 大屏幕显示形状(游戏界面)
        /// </summary>
        /// <param name="g"></param>
        public virtual void DisplayBig(Graphics g)
        {
        }

        /// <summary>
        /// 小屏幕显示形状(预览界面)
        /// </summary>
        /// <param name="g"></param>
        public virtual void DisplaySmall(Graphics g)
        {
        }

        /// <summary>
        /// 取消大屏幕显示形状(游戏界面)
        /// </summary>
        /// <param name="g"></param>
        public void UnDisplayBig(Graphics g)
        {
        }

        /// <summary>
        /// 往下移动一行
        /// </summary>
        public void DownOneLine()
        {
            // Rows grow downward, so moving down adds one to the row.
            origin.X += 1;
        }

        /// <summary>
        /// 往左移动一列
        /// </summary>
        public void MoveLeft()
        {
            // Columns grow to the right, so moving left subtracts one.
            origin.Y -= 1;
        }

        /// <summary>
        /// 往右移动一列
        /// </summary>
        public void MoveRight()
        {
            origin.Y += 1;
        }

        //以下为旧形状类使用的成员
        protected const int RightDirection = 1;
        protected bool Canturn;
        protected int requestTime, ThisTime;

        /// <summary>
        /// 所在行
        /// </summary>
        public int X
        {
            get { return origin.X; }
        }

        /// <summary>
        /// 所在列
        /// </summary>
        public int Y
        {
            get { return origin.Y; }
        }

        /// <summary>
        /// 当前状态下显示的形状
        /// </summary>
        protected BoolArray BoolTable_Show
        {
            get { return nowShape; }
            // The setter replaces only the shape slot of the current state; the other states keep
            // their shapes.
            set
            {
                if (status == 0)
                    ShapeA = value;
                else if (status == 1)
                    ShapeB = value;
                else if (status == 2)
                    ShapeC = value;
                else
                    ShapeD = value;
            }
        }

        /// <summary>
        /// 为此物体取一个颜色
        /// </summary>
        protected Color getColor()
        {
            // Next has an exclusive upper bound, so each channel falls in 64 to 255, which keeps
            // colours away from black.
            Tint = Color.FromArgb(PubClass.Randomer.Next(64, 256), PubClass.Randomer.Next(64, 256), PubClass.Randomer.Next(64, 256));
            return Tint;
        }

        /// <summary>
        /// 在游戏界面的row行column列画一格
        /// </summary>
        protected void display_Block_Big(Graphics g, int row, int column, Color color)
        {
            // Passes row and column as the Point's X and Y; the Block is not kept after
            // construction.
            new Block(PubClass.type_Block.big, color, new Point(row, column), g);
        }

        /// <summary>
        /// 在预览界面的row行column列画一格
        /// </summary>
        protected void display_Block_Small(Graphics g, int row, int column, Color color)
        {
            new Block(PubClass.type_Block.small, color, new Point(row, column), g);
        }

        /// <summary>
        /// 画出当前状态的形状, big为游戏界面, 否则为预览界面
        /// </summary>
        protected void DisplayShape(Graphics g, Color color, bool big)
        {
            // Cell (i, j) of the shape is drawn at row X + i, column Y + j; false cells draw
            // nothing.
            BoolArray shape = nowShape;
            // Loops over shape.X rows and shape.Y columns, which are the BoolArray's row and
            // column counts.
            for (int i = 0; i < shape.X; i++)
                for (int j = 0; j < shape.Y; j++)
                    if (shape.getValueAt(i, j))
                        if (big)
                            display_Block_Big(g, X + i, Y + j, color);
                        else
                            display_Block_Small(g, X + i, Y + j, color);
        }

        /// <summary>
        /// 画地板上的一格
        /// </summary>
        public void display_Block(Graphics g, int row, int column)
        {
            // Draws one landed floor cell in gray on the game area.
            display_Block_Big(g, row, column, Color.Gray);
        }
    }
    /// <summary>
    /// Each instance gets its own four BoolArray objects from the field initialisers.
    /// </summary>
    class MOBJ_L_right : MOBJ_Base //L向右突出
    {
        private Color color = Color.FromArgb(-16744192);
        /// <summary>
        /// Each shape is a 3 by 3 grid given row by row, and its true cells are the piece.
        /// </summary>
        private BoolArray Shape_A = new BoolArray(new Boolean[,] { { false, false, false }, { true, true, true }, { true, false, false } }); //形状A
        private BoolArray Shape_B = new BoolArray(new Boolean[,] { { true, true, false }, { false, true, false }, { false, true, false } }); //形状B
        private BoolArray Shape_C = new BoolArray(new Boolean[,] { { false, false, true }, { true, true, true }, { false, false, false } }); //形状C
        private BoolArray Shape_D = new BoolArray(new Boolean[,] { { false, true, false }, { false, true, false }, { false, true, true } }); //形状D
        //由上组合而成
        /// <summary>
        /// 构造
        /// </summary>
        public MOBJ_L_right() : base()
        {
            // Field initialisers run before this body, so the shape fields are already built when
            // they are copied into the base slots.
            shapekind = 1;
            Tint = color;
            ShapeA = Shape_A;
            ShapeB = Shape_B;
            ShapeC = Shape_C;
            ShapeD = Shape_D;
        }

        /// <summary>
        /// 大屏幕显示形状(游戏界面)
        /// </summary>
        /// <param name="g"></param>
        public override void DisplayBig(Graphics g)
        {
            DisplayShape(g, color, true);
        }


        /// <summary>
        /// 小屏幕显示形状(预览界面)
        /// </summary>
        /// <param name="g"></param>
        public override void DisplaySmall(Graphics g)
        {
            DisplayShape(g, color, false);
        }
    }

    /// <summary>
    /// Has only two distinct shapes: the four rotation slots hold A, B, A, B.
    /// </summary>
    class MOBJ_Z_right : MOBJ_Base //Z向右突出
    {
        private Color color = Color.Red;
        private BoolArray Shape_A = new BoolArray(new Boolean[,] { { false, false, false }, { true, true, false }, { false, true, true } }); //形状A
        private BoolArray Shape_B = new BoolArray(new Boolean[,] { { false, true, false }, { true, true, false }, { true, false, false } }); //形状B
        //由上组合而成
        /// <summary>
        /// 构造
        /// </summary>
        public MOBJ_Z_right()
            : base()
        {
            shapekind = 2;
            Tint = color;
            ShapeA = Shape_A;
            ShapeB = Shape_B;
            // Reusing A and B for states 2 and 3 makes turnDirect alternate between the two
            // shapes.
            ShapeC = Shape_A;
            ShapeD = Shape_B;
        }

        /// <summary>
        /// 大屏幕显示形状(游戏界面)
        /// </summary>
        /// <param name="g"></param>
        public override void DisplayBig(Graphics g)
        {
            DisplayShape(g, color, true);
        }

        /// <summary>
        /// 小屏幕显示形状(预览界面)
        /// </summary>
        /// <param name="g"></param>
        public override void DisplaySmall(Graphics g)
        {
            DisplayShape(g, color, false);
        }
    }

    
}
