namespace ELBEZO
{
    using System;
    using System.Collections;

    /// <summary>
    /// The PointArray_DG is a derived class. It is simply a dynamic array of points.
    /// </summary>
    internal class PointArray_DG : UnkPi, IPointArray_DG
    {
        /// <summary>
        /// Constructor for internal use.
        /// </summary>
        /// <param name="iNative">The native object.</param>
        public PointArray_DG(IntPtr iNative)
          : base(iNative)
        {
        }

        /// <summary>
        /// Gets or sets number of points currently in the array.
        /// </summary>
        public int Count
        {
            get
            {
                // Count is read from native code on every access, so it reflects adds and removes
                // made through any wrapper of the same array.
                return (int)DgPi.DgPi_Int_Voi1_31("IPointArray_DG", m_iNative,
                  "GetCount");
            }

            set
            {
                // Setting Count resizes the native array directly.
                DgPi.DgPi_Voi_Int1_14("IPointArray_DG", m_iNative,
                  "SetCount", value);
            }
        }

        /// <summary>
        /// Gets whether there are points in the array.
        /// </summary>
        /// <returns>True if empty, else false.</returns>
        public bool IsEmpty()
        {
            return Count == 0;
        }

        /// <summary>
        /// Gets point at given index. If the index is out of the bounds of the arrays size, the last 
        /// point is returned.
        /// </summary>
        /// <param name="index">The index of the point.</param>
        /// <returns>The current point, null if not allocated yet.</returns>
        public PointDg GetPoint(int index)
        {
            // Per the summary an out-of-range index yields the last point rather than an error.
            return SerialiserDouble.DeSerialisePointDg(
              DgPi.DgPi_Ptr_Int1_34("IPointArray_DG", m_iNative,
                "GetPoint", index), freeMemory: true);
        }

        /// <summary>
        /// Sets the point at the index specified.
        /// </summary>
        /// <param name="index">The index of the point to set.</param>
        /// <param name="pt">The point to set.</param>
        public void SetPoint(int index, PointDg pt)
        {
            IntPtr iPoint = SerialiserDouble.Serialise(pt);

            DgPi.DgPi_Voi_Int1Ptr1_35("IPointArray_DG", m_iNative,
              "SetPoint", index, iPoint);
        }

        /// <summary>
        /// Sets the point at the index specified.
        /// </summary>
        /// <param name="index">The index of the point to set.</param>
        /// <param name="x">Point x.</param>
        /// <param name="y">Point y.</param>
        /// <param name="z">Point z.</param>
        public void SetPoint(int index, double x, double y, double z)
        {
            DgPi.DgPi_Voi_Int1Dbl3_70("IPointArray_DG", m_iNative,
              "SetPoint1", index, x, y, z);
        }

        /// <summary>
        /// Adds a point at the end of the array, increasing the size by one.
        /// </summary>
        /// <param name="pt">The point.</param>
        public void Add(PointDg pt)
        {
            IntPtr iPoint = SerialiserDouble.Serialise(pt);

            DgPi.DgPi_Voi_Ptr1_32("IPointArray_DG", m_iNative,
              "Add", iPoint);
        }

        /// <summary>
        /// Adds a point at the end of the array, increasing the size by one.
        /// </summary>
        /// <param name="x">Point x.</param>
        /// <param name="y">Point y.</param>
        /// <param name="z">Point z.</param>
        public void Add(double x, double y, double z)
        {
            // The three coordinates are packed into one buffer for the native Add1 overload.
            IntPtr iPoint = SerialiserDouble.Serialise(x, y, z);

            DgPi.DgPi_Voi_Ptr1_32("IPointArray_DG", m_iNative,
              "Add1", iPoint);
        }

        /// <summary>
        /// Inserts a point at the given position into the array, always incrementing the size by one.
        /// </summary>
        /// <param name="indexAt">The index at which to insert the point after.</param>
        /// <param name="pt">The point to insert.</param>
        public void InsertAt(int indexAt, PointDg pt)
        {
            IntPtr iPoint = SerialiserDouble.Serialise(pt);

            // Per the summary the point goes after indexAt, and the size always grows by one.
            DgPi.DgPi_Voi_Int1Ptr1_35("IPointArray_DG", m_iNative, "InsertAt", 
              indexAt, iPoint);
        }

        /// <summary>
        /// Removes a point at the position given.
        /// </summary>
        /// <param name="index">The index of the point to remove.</param>
        public void RemoveAt(int index)
        {
            DgPi.DgPi_Voi_Int1_14("IPointArray_DG", m_iNative,
              "RemoveAt", index);
        }

        /// <summary>
        /// Removes all the points in the array.
        /// </summary>
        public void RemoveAll()
        {
            DgPi.DgPi_Voi_Voi1_15("IPointArray_DG", m_iNative,
              "RemoveAll");
        }

        /// <summary>
        /// Returns the native index of a matching point; the value for no match is decided
        /// natively.
        /// </summary>
        public int FindPoint(PointDg pt)
        {
            IntPtr iPoint = SerialiserDouble.Serialise(pt);

            return (int)DgPi.DgPi_Int_Ptr1_39("IPointArray_DG", m_iNative,
              "FindPoint", iPoint);
        }

        /// <summary>
        /// Same search as FindPoint, but points within the given tolerance count as a match.
        /// </summary>
        public int FindPoint(PointDg pt, double tolerance)
        {
            IntPtr iPoint = SerialiserDouble.Serialise(pt);

            return (int)DgPi.
              DgPi_Int_Dbl1Ptr1_56("IPointArray_DG", m_iNative, "FindPoint1",
                tolerance, iPoint);
        }

        public void Copy(IPointArray_DG iArray)
        {
            if (iArray == null)
            {
                throw new ArgumentNullException(nameof(iArray));
            }

            DgPi.DgPi_Voi_Ptr1_32("IPointArray_DG", m_iNative,
              "Copy", (iArray as PointArray_DG).Handle());
        }

        public void Append(IPointArray_DG iArray)
        {
            if (iArray == null)
            {
                throw new ArgumentNullException(nameof(iArray));
            }

            DgPi.DgPi_Voi_Ptr1_32("IPointArray_DG", m_iNative,
              "Append", (iArray as PointArray_DG).Handle());
        }

        public void InsertArrayAt(int indexAt, IPointArray_DG iArray)
        {
            if (iArray == null)
            {
                throw new ArgumentNullException(nameof(iArray));
            }

            DgPi.DgPi_Voi_Int1Ptr1_35("IPointArray_DG", m_iNative,
              "InsertArrayAt", indexAt, (iArray as PointArray_DG).Handle());
        }

        public IEnumerator GetEnumerator()
        {
            return new PointArrayEnum(this);
        }
    }

    /// <summary>
    /// Enumerates points by index, fetching each one natively and boxing it as an object.
    /// </summary>
    internal class PointArrayEnum : IEnumerator
    {
        private PointArray_DG m_o;
        /// <summary>
        /// Starts before the first point so the first MoveNext lands on index 0.
        /// </summary>
        private int m_ind = -1;

        public PointArrayEnum(PointArray_DG o)
        {
            m_o = o;
        }

        public bool MoveNext()
        {
            m_ind++;

            // Count is read again on every step, so changes to the array during enumeration alter
            // how many points are visited.
            return m_ind < m_o.Count;
        }

        public void Reset()
        {
            m_ind = -1;
        }

        object IEnumerator.Current
        {
            // Reading Current before MoveNext or after the end passes an out-of-range index, which
            // per GetPoint returns the last point.
            get { return m_o.GetPoint(m_ind); }
        }
    }
}
