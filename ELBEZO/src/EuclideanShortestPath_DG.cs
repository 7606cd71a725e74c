/*
 * Wraps a native shortest-path object whose input points, entities and paths all live on the
 * native side. Points can be set by index, appended, or read back through a three-double buffer,
 * and objects come in one entity at a time or from a whole model. The Calculate overloads,
 * CalculatePerSegment and the output getters return paths as a curve or as arrays of surface
 * points. Reset and CloneNoPaths act on that native state.
 */
using static ELBEZO.DgPi;

namespace ELBEZO
{
    internal class EuclideanShortestPath_DG : UnkPi, IEuclideanShortestPath_DG
#pragma warning restore 0108, 0114
    {
        public EuclideanShortestPath_DG(System.IntPtr iNative) : base(iNative)
        {}
        /// <summary>
        /// InputPointCount can be set directly, and the index i taken by SetInputPoint and
        /// GetInputPoint is not range-checked here.
        /// </summary>
        public int InputPointCount { get => (int)DgPi_Int_Voi1_31("IEuclideanShortestPath_DG", m_iNative, "GetInputPointCount"); set => DgPi_Voi_Int1_14("IEuclideanShortestPath_DG", m_iNative, "SetInputPointCount", value); }
        public double Precision { get => DgPi_Dbl_Voi1_41("IEuclideanShortestPath_DG", m_iNative, "GetPrecision"); set => DgPi_Voi_Dbl1_44("IEuclideanShortestPath_DG", m_iNative, "SetPrecision", value); }
        public void AddObject(IEntity_DG obj)
        {
            if(obj == null) throw new System.ArgumentNullException(nameof(obj));
            DgPi_Voi_Ptr1_32("IEuclideanShortestPath_DG", m_iNative, "AddObject", (obj as Entity_DG).Handle());
        }
        public void AddAllObjects(IModel_DG objects)
        {
            if(objects == null) throw new System.ArgumentNullException(nameof(objects));
            // The model must be a Model_DG from this layer, as its handle is taken after a cast to
            // that class.
            DgPi_Voi_Ptr1_32("IEuclideanShortestPath_DG", m_iNative, "AddAllObjects", (objects as Model_DG).Handle());
        }
        public void SetInputPoint(int i, double x, double y, double z)
        {
            DgPi_Voi_Int1Dbl3_70("IEuclideanShortestPath_DG", m_iNative, "SetInputPoint", i, x, y, z);
        }
        public void GetInputPoint(int i, out double x, out double y, out double z)
        {
            // A three-double buffer is serialised first to give the native call somewhere to write
            // the point. The values are then read back as x, y, z in that order and split into the
            // out parameters.
            var buffer = SerialiserDouble.Serialise(new double[3]);
            DgPi_Voi_Int1Ptr1_35("IEuclideanShortestPath_DG", m_iNative, "GetInputPoint", i, buffer);
            ArrayExtensions.Deconstruct(SerialiserDouble.DeSerialiseIntPtr<double>(buffer, 3, true), out x, out y, out z);
        }
        public void AddInputPoint(double x, double y, double z)
        {
            DgPi_Voi_Dbl3_42("IEuclideanShortestPath_DG", m_iNative, "AddInputPoint", x, y, z);
        }
        public IPointArray_DG GetInputPointArray()
        {
            var i = DgPi_Ptr_Voi1_0("IEuclideanShortestPath_DG", m_iNative, "GetInputPointArray");
            if( i == System.IntPtr.Zero ) return null;
            return new PointArray_DG(i);
        }
        public ICurve_DG GetInputPath()
        {
            var i = DgPi_Ptr_Voi1_0("IEuclideanShortestPath_DG", m_iNative, "GetInputPath");
            if( i == System.IntPtr.Zero ) return null;
            return new Curve_DG(i);
        }
        public void MakeInputValid()
        {
            DgPi_Voi_Voi1_15("IEuclideanShortestPath_DG", m_iNative, "MakeInputValid");
        }
        public void Calculate(bool checkValidInput)
        {
            // checkValidInput is sent as 1 or 0, and this overload returns no result.
            DgPi_Voi_Int1_14("IEuclideanShortestPath_DG", m_iNative, "Calculate", (checkValidInput ? 1 : 0));
        }
        public ICurve_DG GetOutputPath()
        {
            var i = DgPi_Ptr_Voi1_0("IEuclideanShortestPath_DG", m_iNative, "GetOutputPath");
            if( i == System.IntPtr.Zero ) return null;
            return new Curve_DG(i);
        }
        public void Reset(bool pathOnly)
        {
            // pathOnly is sent as 1 or 0.
            DgPi_Voi_Int1_14("IEuclideanShortestPath_DG", m_iNative, "Reset", (pathOnly ? 1 : 0));
        }
        public ISurfacePointArray_DG GetOutputPath2()
        {
            var i = DgPi_Ptr_Voi1_0("IEuclideanShortestPath_DG", m_iNative, "GetOutputPath2");
            if( i == System.IntPtr.Zero ) return null;
            return new SurfacePointArray_DG(i);
        }
        public ISurfacePointArray_DG Calculate(PointDg from, PointDg to)
        {
            // This overload maps to the native name Calculate2. Both points are serialised by
            // SerialiserDouble, and the surface points come back as a new SurfacePointArray_DG, or
            // null for a zero handle.
            var i = DgPi_Ptr_Ptr2_123("IEuclideanShortestPath_DG", m_iNative, "Calculate2", SerialiserDouble.Serialise(from), SerialiserDouble.Serialise(to));
            if( i == System.IntPtr.Zero ) return null;
            return new SurfacePointArray_DG(i);
        }
        public ISurfacePointArray_DG CalculatePerSegment()
        {
            var i = DgPi_Ptr_Voi1_0("IEuclideanShortestPath_DG", m_iNative, "CalculatePerSegment");
            if( i == System.IntPtr.Zero ) return null;
            return new SurfacePointArray_DG(i);
        }
        public IArray_DG GetObjects()
        {
            var i = DgPi_Ptr_Voi1_0("IEuclideanShortestPath_DG", m_iNative, "GetObjects");
            if( i == System.IntPtr.Zero ) return null;
            // The objects come back as a generic Array_DG, not as an entity array.
            return new Array_DG(i);
        }
        public IEuclideanShortestPath_DG CloneNoPaths()
        {
            // Returns a new wrapper over the handle the native call gives back, or null when that
            // handle is zero.
            var i = DgPi_Ptr_Voi1_0("IEuclideanShortestPath_DG", m_iNative, "CloneNoPaths");
            if( i == System.IntPtr.Zero ) return null;
            return new EuclideanShortestPath_DG(i);
        }
   }
}
