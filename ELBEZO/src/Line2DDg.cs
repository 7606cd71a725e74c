namespace ELBEZO
{
    /// <summary>
    /// Infinite line in the plane given by an origin point and a direction, both T2DDg; the 2-D
    /// counterpart of LineDg.
    /// </summary>
    public class Line2DDg
    {
        /// <summary>
        /// The x axis: origin (0,0) and direction (1,0).
        /// </summary>
        public Line2DDg()
        {
            m_origin    = new T2DDg();
            m_direction = new T2DDg(1.0, 0.0);
        }

        /// <summary>
        /// Returns the stored point itself, so Origin[0] = x changes the line; the setter stores
        /// the given reference.
        /// </summary>
        public T2DDg Origin
        {
            set
            {
                m_origin = value;
            }
            get
            {
                return m_origin;
            }
        }

        /// <summary>
        /// Returns the stored vector itself; the setter stores the given reference without
        /// normalising it.
        /// </summary>
        public T2DDg Direction
        {
            set
            {
                m_direction = value;
            }
            get
            {
                return m_direction;
            }
        }

        private T2DDg       m_origin;
        private T2DDg       m_direction;
    } // class Line2DDg
}
