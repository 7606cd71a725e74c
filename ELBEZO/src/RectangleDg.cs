namespace ELBEZO
{
    /// <summary>
    /// Axis-aligned rectangle held as two ranges, index 0 for x (or u) and 1 for y (or v); the 2-D
    /// counterpart of BoxDg. Every constructor calls Construct first, so every slot holds its own
    /// RangeDg.
    /// </summary>
    public class RectangleDg
    {
        private void Construct()
        {
            m_range = new RangeDg[2];
            for (byte i = 0; i < 2; ++i)
            {
                m_range[i] = new RangeDg();
            }
        }
        private RangeDg[] m_range = new RangeDg[2];
        /// <summary>
        /// Both ranges start empty, as new RangeDg() creates them.
        /// </summary>
        public RectangleDg()
        {
            Construct();
        }
        /// <summary>
        /// The same order SerialiserDouble writes: x min, x max, y min, y max.
        /// </summary>
        public RectangleDg(double minx, double maxx, double miny, double maxy)
        {
            Construct();
            m_range[0].Set(minx, maxx);
            m_range[1].Set(miny, maxy);
        }
        /// <summary>
        /// Copies the values, so the rectangle shares no RangeDg with the arguments; BoxDg's cross
        /// sections rely on this.
        /// </summary>
        public RectangleDg(RangeDg rangeX, RangeDg rangeY)
        {
            Construct();
            m_range[0].Copy(rangeX);
            m_range[1].Copy(rangeY);
        }
        /// <summary>
        /// Returns the stored range itself, so changing it changes this rectangle.
        /// </summary>
        public RangeDg this[int index]
        {
            get { return m_range[index]; }
        }
    }
}
