/*
 * A mutable holder for an integer X and Y pair; the empty constructor leaves both at zero until
 * they are set.
 */
namespace RightClickWin
{
    public class MouseHoldDownPositon
    {
        int m_x;
        public int X
        {
            get { return m_x; }
            set { m_x = value; }
        }
        int m_y;
        public int Y
        {
            get { return m_y; }
            set { m_y = value; }
        }
        public MouseHoldDownPositon()
        {
           
        }
    }
}
