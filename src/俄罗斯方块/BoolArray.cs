/*
 * Holds a fixed-size grid of booleans for piece shapes. Cells are addressed by row and column over
 * one BitArray in row-major order, and cloning copies the bits. ObjectPoint is a small read-only
 * pair of coordinates.
 */
using System;
using System.Collections;

namespace 俄罗斯方块
{    
    public class BoolArray : ICloneable
    {        
        /// <summary>
        /// Cell (r, c) is bit r * ColumnSize + c, and the length is fixed at RowSize * ColumnSize.
        /// </summary>
        private BitArray data; //以后速度方面不满足再减小数据存储量，这个类的使用太方便了。
        private int RowSize;
        private int ColumnSize;
        
        private BoolArray()
        { }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="m_RowSize"></param>
        /// <param name="m_ColumnSize"></param>

        public BoolArray(int m_RowSize, int m_ColumnSize)
        {
            this.RowSize = m_RowSize;
            this.ColumnSize = m_ColumnSize;
            // Every cell starts false, so a new grid is empty.
            data = new BitArray(RowSize * ColumnSize, defaultValue: false);
        }

        /// <summary>
        /// 构造函数, 带有起点
        /// </summary>
        public BoolArray(int m_RowSize, int m_ColumnSize, ObjectPoint m_Origin) : this(m_RowSize, m_ColumnSize)
        {
        }

        /// <summary>
        /// 行数
        /// </summary>
        public int X
        {
            get { return RowSize; }
        }

        /// <summary>
        /// 列数
        /// </summary>
        public int Y
        {
            get { return ColumnSize; }
        }

        /// <summary>
        /// 逐行填充
        /// </summary>
        public void Fill(params bool[] values)
        {
            // Writes from bit 0 onward in row-major order. With fewer values, the remaining cells
            // keep their state; with more values than cells, the BitArray indexer throws.
            for (int index = 0; index < values.Length; index++)
                data[index] = values[index];
        }

        public bool getValueAt(int rowIndex, int columnIndex)
        {
            return this[rowIndex, columnIndex];
        }

        /// <summary>
        /// Takes dimension 0 as rows and dimension 1 as columns, then copies each cell through the
        /// indexer.
        /// </summary>
        public BoolArray(bool[,] sharpData) : this(sharpData.GetLength(0), sharpData.GetLength(1))
        {
            for (int rowIndex = 0; rowIndex < sharpData.GetLength(0); rowIndex++)
                for (int columnIndex = 0; columnIndex < sharpData.GetLength(1); columnIndex++)
                    this[rowIndex, columnIndex] = sharpData[rowIndex, columnIndex];
        }

        /// <summary>
        /// 设置/取得具体某个元素
        /// </summary>
        /// <param name="rowIndex"></param>
        /// <param name="columnIndex"></param>
        /// <returns></returns>
        public bool this[int rowIndex,int columnIndex]
        {
            get 
            {
                // Example: in a 3 by 3 grid, row 1 column 2 maps to 1 * 3 + 2 = 5.
                int index = rowIndex * ColumnSize + columnIndex; //转换为线性索引              
                return data[index];
            }
            set 
            {
                int index = rowIndex * ColumnSize + columnIndex; //转换为线性索引  
                data[index] = value;            
            }
        }

        /// <summary>
        /// 复制
        /// </summary>
        /// <returns></returns>
        public object Clone()
        {
            BoolArray newBool = new BoolArray(this.RowSize,this.ColumnSize);

            // The BitArray is cloned so the copy and the original no longer share cells; the sizes
            // come from the constructor call.
            newBool.data = (BitArray)this.data.Clone();

            return newBool;
        }
    }

    /// <summary>
    /// 物体上的一个点
    /// </summary>
    public class ObjectPoint
    {
        public readonly int X, Y;

        /// <summary>
        /// A single coordinate sets Y to 0.
        /// </summary>
        public ObjectPoint(int x) : this(x, 0)
        {
        }

        public ObjectPoint(int x, int y)
        {
            X = x;
            Y = y;
        }
    }
}
