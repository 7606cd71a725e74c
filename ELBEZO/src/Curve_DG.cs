namespace ELBEZO;

/// <summary> Methods of the  ICurve_DG class.</summary> 
class Curve_DG : UnkPi, ICurve_DG
{
     public Curve_DG(  nint iNative) : base(  iNative) 
    { }

    /// <summary>Gets the interval ranges for parameter t.
    /// <para>Sets the interval ranges for parameter t.
    ///          returns the interval ranges for parameter t.</para></summary>
    public RangeDg ParameterRange { get {  
       //  HRESULT GetParameterRange([out, retval]RangeDg_DG *val); 
       return   SerialiserDouble.DeSerialiseRangeDg(DgPi.DgPi_Ptr_Voi1_0("ICurve_DG", m_iNative, "GetParameterRange1"), true);
    }set {  
       //  HRESULT SetParameterRange([in] double min, [in] double max); 
       this.SetParameterRange(value.Min, value.Max);
    }}

    /// <summary>Sets the interval ranges for parameter t.</summary>
    /// <param name="min">minimum</param>
    /// <param name="max">maximum</param>
    public void SetParameterRange( double min,  double max)
     {
        //  HRESULT SetParameterRange([in] double min, [in] double max); 
        DgPi.DgPi_Voi_Dbl2_58("ICurve_DG", m_iNative, "SetParameterRange", min, max);
     }

    /// <summary>return true if the parameter range is finite
    ///          else returns false.</summary>
    public bool IsFiniteParameterRange( )
     {
        //  HRESULT IsFiniteParameterRange([out, retval]int *val); 
        return DgPi.DgPi_Int_Voi1_31("ICurve_DG", m_iNative, "IsFiniteParameterRange") != 0;
     }

    /// <summary>return true if the curve is closed
    ///          else returns false.</summary>
    public bool IsClosed( )
     {
        //  HRESULT IsClosed([out, retval]int *val); 
        return DgPi.DgPi_Int_Voi1_31("ICurve_DG", m_iNative, "IsClosed") != 0;
     }

    /// <summary>return true when the curve is periodic,
    ///          the parameter of the curve is treated as a phase
    ///          and evaluation is performed modulo the Period
    ///          returns false otherwise.</summary>
    public bool IsPeriodic( )
     {
        //  HRESULT IsPeriodic([out, retval]int *val); 
        return DgPi.DgPi_Int_Voi1_31("ICurve_DG", m_iNative, "IsPeriodic") != 0;
     }

    /// <summary>return the period of the parameter
    ///          the Period value is meaningless when the IsPeriodic method returns 0.</summary>
    public double GetPeriod( )
     {
        //  HRESULT GetPeriod([out, retval]double *val); 
        return DgPi.DgPi_Dbl_Voi1_41("ICurve_DG", m_iNative, "GetPeriod");
     }

    /// <summary>return the coordinates of the point.</summary>
    /// <param name="u">get the point on the curve at abscissa u.</param>
    public PointDg GetPoint( double u)
     {
        //  HRESULT GetPoint([in] double u, [out, retval]PointDg_DG **val); 
        return SerialiserDouble.DeSerialisePointDg(DgPi.DgPi_Ptr_Dbl1_59("ICurve_DG", m_iNative, "GetPoint", u), true);
     }

    /// <summary>returns the coordinate point of an intermediate point
    ///          that is located between the start point (at 0.0)
    ///          and end point (at 1.0) of the curve.</summary>
    /// <param name="ratio">ratio  value 0 and 1.0</param>
    public PointDg GetPointAtRatio( double ratio)
     {
        //  HRESULT GetPointAtRatio([in] double ratio, [out, retval]PointDg_DG **val); 
        return SerialiserDouble.DeSerialisePointDg(DgPi.DgPi_Ptr_Dbl1_59("ICurve_DG", m_iNative, "GetPointAtRatio", ratio), true);
     }

    /// <summary>returns the first derivative as VectDg_DGvector.</summary>
    /// <param name="u"></param>
    public VectDg GetTangent( double u)
     {
        //  HRESULT GetTangent([in] double u, [out, retval]VectDg_DG **val); 
        return SerialiserDouble.DeSerialiseVectDg(DgPi.DgPi_Ptr_Dbl1_59("ICurve_DG", m_iNative, "GetTangent", u), true);
     }

    /// <summary>returns the start point or the end point of the curve.</summary>
    /// <param name="end">0 = StartPoin 1 = EndPoint</param>
    public PointDg GetEndPoint( int end)
     {
        //  HRESULT GetEndPoint([in] long end, [out, retval]PointDg_DG **val); 
        return SerialiserDouble.DeSerialisePointDg(DgPi.DgPi_Ptr_Int1_34("ICurve_DG", m_iNative, "GetEndPoint", end), true);
     }

    /// <summary>Modifies the locations of the start point of the curve or end point of the curve.</summary>
    /// <param name="end">A long value
    ///          0 = adjust location of the start point of the curve.
    ///          1 = adjust location of the end point of the curve.</param>
    /// <param name="point">adjusts the curve locations, <paramref name="point"/></param>
     public bool SlideEndPoint( int end,  PointDg point)
    {
        // The point is serialised into a native buffer; end must be 0 for the start point or 1 for
        // the end point, and a nonzero native result is reported as true.
        nint p1 = SerialiserDouble.Serialise(point);
         return DgPi.DgPi_Int_Int1Ptr1_60("ICurve_DG", m_iNative, "SlideEndPoint", end, p1)!= 0;
    }

    /// <summary>get the distance from the point to the curve.</summary>
    /// <param name="point">specifying the point from which distance is measured.</param>
    /// <param name="pointNearest">the nearest point location on the curve.</param>
     public double GetNearestPoint( PointDg point, out PointDg pointNearest)
    {
        // Both points go across as serialised buffers; the second is a zeroed placeholder that the
        // native call fills with the nearest point.
        nint p1 = SerialiserDouble.Serialise(point);
        nint p2 = SerialiserDouble.Serialise(new PointDg());
        // The return value is the distance, and the nearest point comes back only through the p2
        // buffer, so p2 must be read after this call.
        double dist = DgPi.DgPi_Dbl_Ptr2_61("ICurve_DG", m_iNative, "GetNearestPoint", p1, p2);
        // Passing true lets the deserialiser release the buffer once it has read the point.
        pointNearest = SerialiserDouble.DeSerialisePointDg(p2, true);
        return dist;
     }

    /// <summary>return the length of the curve.</summary>
    public double GetLength( )
     {
        //  HRESULT GetLength([out, retval]double *val); 
        return DgPi.DgPi_Dbl_Voi1_41("ICurve_DG", m_iNative, "GetLength");
     }

    /// <summary>return the length of the curve at abscissa u.</summary>
    /// <param name="u"></param>
    public double GetLengthAt( double u)
     {
        //  HRESULT GetLengthAt([in] double u, [out, retval]double *val); 
        return DgPi.DgPi_Dbl_Dbl1_62("ICurve_DG", m_iNative, "GetLengthAt", u);
     }

    /// <summary>get the abscissa u for a given length.</summary>
    /// <param name="length">specifying the abcissa u required.</param>
    public double GetParameterAtLength( double length)
     {
        //  HRESULT GetParameterAtLength([in] double length, [out, retval]double *val); 
        return DgPi.DgPi_Dbl_Dbl1_62("ICurve_DG", m_iNative, "GetParameterAtLength", length);
     }

    /// <summary>get the parameter t for a given ratio.</summary>
    /// <param name="ratio">specifying the parameter t required.</param>
     public double GetParameterAtRatio( double ratio)
    {
        // The ratio runs from 0.0 at the start point to 1.0 at the end point, as in
        // GetPointAtRatio.
        return DgPi.DgPi_Dbl_Dbl1_62("ICurve_DG", m_iNative, "GetParameterAtRatio", ratio);
    }

    /// <summary>give the  ratio from  the length.</summary>
    /// <param name="u"> ratio representing the relative position along the length of curve.</param>
     public double GetRatioAt( double u)
    {
        //  HRESULT GetRatioAt([in] double u, [out, retval]double *val); 
       return DgPi.DgPi_Dbl_Dbl1_62("ICurve_DG", m_iNative, "GetRatioAt", u);
    }

    /// <summary>Finds the intersections of both curves with default tolerance.</summary>
    /// <param name="curve">Second curve.</param>
    /// <param name="paramsThis">A new created array.</param>
    /// <param name="paramsCurve">A new created array.</param>
    /// <param name="haveTangentialIntersection">bool</param>
     public int GetIntersection( ICurve_DG curve, out IArrayDouble_DG paramsThis, out IArrayDouble_DG paramsCurve, out bool haveTangentialIntersection)
    {
        // Checked here as well as in the overload so that the parameter name in the exception
        // matches this method.
        if (curve == null) {
            throw new ArgumentNullException("curve");
        }
        // The default tolerance is Cs.Tol2, the same value used by the set-based overload below.
        return GetIntersection(curve, Cs.Tol2, out paramsThis, out paramsCurve, out haveTangentialIntersection);
    }


    ///  <summary>Finds the intersections of both curves with a specified tolerance.</summary>
    //      <param name="curve">Second curve.</param>
    //      <param name="tolerance">
    //      The tolerance is defined as ||this.Eval(p)-curve.Eval(c)||.
    //      Most of the time the intersection means overlap.
    //      Two curves are tangentially in contact when their normals
    //      coincide in the intersection point, but their tangent differ.</param>
    //      <param name="paramsThis">A new created array.</param>
    //      <param name="paramsCurve">A new created array .</param>
    //      <param name="haveTangentialIntersection">bool</param>
    //      <returns>
    //      DG_NOINTER = No intersection has been detected between objects.
    //      DG_BOUNDED = Bounded intersection between objects were found (parbegin or/and parend = inf.)
    //      DG_UNBOUNDED = Unbounded intersection between objects was found.
    //      </returns>
    public int GetIntersection( ICurve_DG curve, double tolerance, out IArrayDouble_DG paramsThis, 
        out IArrayDouble_DG paramsCurve, out bool haveTangentialIntersection)
     {
        // The curve is cast to Curve_DG below, so any other ICurve_DG implementation fails with an
        // InvalidCastException rather than a null error.
        if (curve == null) {
            throw new ArgumentNullException("curve");
        }
        // A two-slot pointer buffer receives the two native arrays; slot 0 is for this curve and
        // slot 1 for the other curve.
        nint pout = SerialiserDouble.Serialise(new nint[2]);
        // The tangential flag crosses as an int, because the native side has no bool.
        nint btang = SerialiserDouble.Serialise(new int[1]);//bool
        // The integer result is one of the DG_NOINTER, DG_BOUNDED or DG_UNBOUNDED codes listed in
        // the doc comment above.
        int result = (int)DgPi.DgPi_Int_Dbl1Ptr3_137
            ("ICurve_DG", m_iNative, "GetIntersection", tolerance, 
            ((Curve_DG)curve).Handle(), pout, btang);
        // Both buffers are read and released with true only after the call returns, since the
        // native side writes into them.
        nint[] pp = SerialiserDouble.DeSerialiseIntPtr<nint>(pout, 2, true);
        haveTangentialIntersection = SerialiserDouble.DeSerialiseIntPtr<int>(btang, 1, true)[0]!=0;
        // A zero slot means the native side created no array, so the out value is null rather than
        // a wrapper around a null pointer.
        paramsThis = pp[0] == IntPtr.Zero ? null : new ArrayDouble_DG(pp[0]);
        paramsCurve = pp[1] == IntPtr.Zero ? null : new ArrayDouble_DG(pp[1]);
        return result;
    }
     
    /// <summary>Finds the intersections of both curves with default tolerance.</summary>
    /// <param name="curve">Second curve.</param>
    /// <param name="paramsThis">set of ranges</param>
    /// <param name="paramsCurve">set of ranges</param>
    /// <param name="flagsTangential">array of flags</param>
    /// <returns>true on success</returns>
     public bool GetIntersection( ICurve_DG curve, out ISetR1_DG paramsThis, 
         out ISetR1_DG paramsCurve, out IArrayBool_DG flagsTangential)
    {
        if (curve == null) {
            throw new ArgumentNullException("curve");
        }
        // Uses the same Cs.Tol2 default tolerance as the array-based overload.
        return GetIntersection(curve, Cs.Tol2, out paramsThis, out paramsCurve, out flagsTangential);
    }
     
    /// <summary>Finds the intersections of both curves with a specified tolerance.</summary>
    /// <param name="curve">second curve for which intersection is detected.</param>
    /// <param name="tolerance">
    /// The tolerance is defined as ||this.Eval(p)-curve.Eval(c)||.
    /// Most of the time the intersection means overlap.
    /// Two curves are tangentially in contact when their normals coincide in the intersection point, but their tangent differ.</param>
    /// <param name="paramsThis">set of ranges depicting the domain of the first curve</param>
    /// <param name="paramsCurve">set of ranges depicting the domain of the second curve</param>
    /// <param name="flagsTangential">array depicting whether the intersection is tangential or not</param>
    /// <returns>true on success</returns>
     public bool GetIntersection( ICurve_DG curve, double tolerance,  out ISetR1_DG paramsThis, 
         out ISetR1_DG paramsCurve, out IArrayBool_DG flagsTangential)
     {
        if (curve == null) {
            throw new ArgumentNullException("curve");
        }
        // Three result slots: the ranges on this curve, the ranges on the other curve, and the
        // tangential flags.
        nint pout = SerialiserDouble.Serialise(new nint[3]);
        // The native method name "GetIntersection1" tells this overload apart from the array-based
        // one on the native side.
        int result = (int)DgPi.DgPi_Int_Dbl1Ptr2_69("ICurve_DG", m_iNative, "GetIntersection1", tolerance, ((Curve_DG)curve).Handle(), pout);
        nint[] pp = SerialiserDouble.DeSerialiseIntPtr<nint>(pout, 3, true);
        // Any slot may be zero, so each out value can independently be null.
        paramsThis = pp[0] == IntPtr.Zero ? null : new SetR1_DG(pp[0]);
        paramsCurve = pp[1] == IntPtr.Zero ? null : new SetR1_DG(pp[1]);
        flagsTangential = pp[2] == IntPtr.Zero ? null : new ArrayBool_DG(pp[2]);
        // This overload reduces the native code to success or failure, unlike the array-based
        // overload which returns the raw code.
        return result != 0;
    }
     
    /// <summary>locates the point of a curve
    ///          on the curve or whether it is on the left or the right side of the curve.</summary>
    /// <param name="point">locate the point location along the curve.</param>
    public PointVsCurveLocation_DG GetPointLocation(PointDg point)
    {
        // Without a tolerance argument, the native side decides when a point counts as lying on
        // the curve.
        nint ppt = SerialiserDouble.Serialise(point);
        return (PointVsCurveLocation_DG)DgPi.DgPi_Int_Ptr1_39("ICurve_DG", m_iNative, "GetPointLocation", ppt);
    }

     /// <summary>locates the point of a curve
     ///          on the curve or whether it is on the left or the right side of the curve.</summary>
    /// <param name="point">locate the point location along the curve.</param>
    /// <param name="tolerance">It is an allowance value.When the distance between the given point and the curve is less than the tolerance value,the point is considered to be on the curve.</param>
    public PointVsCurveLocation_DG GetPointLocation(PointDg point, double tolerance)
    {
        nint ppt = SerialiserDouble.Serialise(point);
        // The tolerance is passed before the point, matching the parameter order of the native
        // binding.
        return (PointVsCurveLocation_DG)DgPi.DgPi_Int_Dbl1Ptr1_56("ICurve_DG", m_iNative, "GetPointLocation", tolerance, ppt);
     }

     /// <summary>Inverts the direction of the curve.</summary>
     public void Reverse( )
     {
        // The curve is reversed in place and nothing is returned.
        DgPi.DgPi_Voi_Voi1_15("ICurve_DG", m_iNative, "Reverse");
     }
}
