using System.Drawing;

namespace 俄罗斯方块
{
    /// <summary>
    /// Placeholder type whose constructor takes its arguments but stores none of them.
    /// </summary>
    public class Block
    {
        public Block(PubClass.type_Block i, Color c, Point p, Graphics g)
        {
            
        }
    }
}
