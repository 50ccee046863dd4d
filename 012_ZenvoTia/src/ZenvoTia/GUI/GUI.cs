/*
 * Defines a three-way check state, where 2 marks partial, and SizeMode values for resize handles,
 * moving, end points and line-junction edits.
 */
using System.Windows.Forms;

namespace ZenvoTia.GUI
{
    public enum CheckStateEnum
    {
        Partial_Checked = 2,
        Checked = 1,
        Unchecked = 0,
    }

    public enum SizeMode
    {
        DeleteLineJunction = 14,
        CreateLineJunction = 13,
        MoveLineJunction = 12,
        StartPoint = 10,
        MiddleLeft = 8,
        BottomLeft = 7,
        BottomMiddle = 6,
        BottomRight = 5,
        MiddleRight = 4,
        TopRight = 3,
        TopMiddle = 2,
        TopLeft = 1,
        None = 0,
        /// <summary>
        /// EndPoint and Move are listed out of order but keep their explicit values 11 and 9.
        /// </summary>
        EndPoint = 11,
        Move = 9,
    }
}
