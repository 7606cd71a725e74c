/*
 * Wraps a native object's distance, proximity and bounds queries behind IMetrics_DG. Inputs are
 * serialised through SerialiserDouble. Output points, boxes and maps come back through
 * native-filled buffers or returned pointers and are then deserialised. The other object in
 * pairwise queries must be a Metrics_DG so its handle can be passed.
 */
using System;

namespace ELBEZO;

internal class Metrics_DG : UnkPi, IMetrics_DG
{
    public Metrics_DG(IntPtr iNative) : base(iNative) { }
    
    public double DistPoint(PointDg point, out PointDg pointNearest)
    {
        // The nearest-point buffer starts as a default point; the native side fills it and it is
        // read back after the call.
        IntPtr pPointNearest = SerialiserDouble.Serialise(new PointDg());
        double dist = DgPi.DgPi_Dbl_Ptr2_61("IMetrics_DG", m_iNative, "DistPoint", SerialiserDouble.Serialise(point), pPointNearest);
        pointNearest = SerialiserDouble.DeSerialisePointDg(pPointNearest, true);
        return dist;
    }

    public double Dist(IMetrics_DG metricObjectOther, out PointDg pointThis, out PointDg pointOther)
    {
        if (metricObjectOther == null) throw new ArgumentNullException(nameof(metricObjectOther));
        IntPtr pPointThis = SerialiserDouble.Serialise(new PointDg());
        IntPtr pPointOther = SerialiserDouble.Serialise(new PointDg());
        // The native side fills the near point on this object first, then the one on the other
        // object.
        double dist = DgPi.DgPi_Dbl_Ptr3_93("IMetrics_DG", m_iNative, "Dist", (metricObjectOther as Metrics_DG)!.Handle(), pPointThis, pPointOther);
        pointThis = SerialiserDouble.DeSerialisePointDg(pPointThis, true);
        pointOther = SerialiserDouble.DeSerialisePointDg(pPointOther, true);
        return dist;
    }

    public double Dist(IMetrics_DG metricObjectOther, MetrDistContext_DG context, out IMapUnkn_DG nearestThisToOtherMap)
    {
        if (metricObjectOther == null) throw new ArgumentNullException(nameof(metricObjectOther));
        IntPtr pContext = SerialiserDouble.Serialise<double>(new[] { System.Convert.ToDouble(context.includeChildren), System.Convert.ToDouble(context.needAll), context.tolerance, context.precision });
        // A one-slot buffer receives the map pointer; a null pointer leaves the out map null.
        IntPtr pMap = SerialiserDouble.Serialise(new IntPtr[1]);
        double dist = DgPi.DgPi_Dbl_Ptr3_93("IMetrics_DG", m_iNative, "Dist1", (metricObjectOther as Metrics_DG)!.Handle(), pContext, pMap);
        var result = SerialiserDouble.DeSerialiseIntPtr<IntPtr>(pMap, 1, true);
        nearestThisToOtherMap = result[0] == IntPtr.Zero ? null : new MapUnkn_DG(result[0]);
        return dist;
    }

    public bool IsCloserThan(IMetrics_DG metricObjectOther, double distance, MetrIsCloserThanContext_DG context)
    {
        if (metricObjectOther == null) throw new ArgumentNullException(nameof(metricObjectOther));
        // The context is packed as three ints in the order includeChildren, further, quickCheck,
        // each 1 or 0 through Convert.ToInt32.
        IntPtr pContext = SerialiserDouble.Serialise(new[] { System.Convert.ToInt32(context.includeChildren), System.Convert.ToInt32(context.further), System.Convert.ToInt32(context.quickCheck) });
        // The distance is passed before the two pointers, and any nonzero result means true.
        return DgPi.DgPi_Int_Dbl1Ptr2_69("IMetrics_DG", m_iNative, "IsCloserThan", distance, (metricObjectOther as Metrics_DG)!.Handle(), pContext) != 0;
    }

    public BoxDg GetDimensions()
    {
        return SerialiserDouble.DeSerialiseBoxDg(DgPi.DgPi_Ptr_Voi1_0("IMetrics_DG", m_iNative, "GetDimensions"), true);
    }

    public BoxDg GetLocalDimensions(BoxDg localBox)
    {
        return SerialiserDouble.DeSerialiseBoxDg(DgPi.DgPi_Ptr_Ptr1_36("IMetrics_DG", m_iNative, "GetLocalDimensions", SerialiserDouble.Serialise(localBox, 0)), true);
    }

    public int GetPointLocation(PointDg point)
    {
        return (int)DgPi.DgPi_Int_Ptr1_39("IMetrics_DG", m_iNative, "GetPointLocation", SerialiserDouble.Serialise(point));
    }

    public int GetPointLocation(PointDg point, double tolerance)
    {
        // The tolerance overload uses "GetPointLocation1", with the tolerance before the point
        // pointer. The location comes back as a plain int.
        return (int)DgPi.DgPi_Int_Dbl1Ptr1_56("IMetrics_DG", m_iNative, "GetPointLocation1", tolerance, SerialiserDouble.Serialise(point));
    }

    public double GetSize()
    {
        return DgPi.DgPi_Dbl_Voi1_41("IMetrics_DG", m_iNative, "GetSize");
    }
}
