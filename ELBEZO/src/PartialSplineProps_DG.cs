/*
 * Wraps a native spline properties object covering degree, knots and multiplicities, poles, closed
 * and periodic state, end parameters, knot insertion and removal, reversal, range and origin. Each
 * call goes through DgPi with "IPartialSplineProps_DG" and m_iNative, choosing an entry point by
 * argument shape. The entry points used here list ints before doubles before pointers, so several
 * methods pass arguments in a different order from their own signatures. Bools are sent as 1 or 0,
 * arrays as ArrayDouble_DG or ArrayInt_DG handles, and FindParameter reads its two outputs back
 * from a native buffer.
 */
using System;
using Microsoft.Win32;
using System.Drawing.Text;
using System.Windows.Forms;

namespace ELBEZO
{
    //*********************************************************
    // CLASS: PartialSplineProps_DG : IPartialSplineProps_DG
    //*********************************************************

    internal class PartialSplineProps_DG : UnkPi, IPartialSplineProps_DG
    {
        public PartialSplineProps_DG(IntPtr iNative) : base(iNative) { }
        public int Degree
        {
            get
            {
                return (int)DgPi.DgPi_Int_Voi1_31("IPartialSplineProps_DG", m_iNative, "GetDegree");
            }
            set => DgPi.DgPi_Voi_Int1_14("IPartialSplineProps_DG", m_iNative, "SetDegree", value);
        }
        public int GetKnotCount() // long
        {
            return (int)DgPi.DgPi_Int_Voi1_31("IPartialSplineProps_DG", m_iNative, "GetKnotCount");
        }
        public double GetKnot(int index) // long
        {
            return DgPi.DgPi_Dbl_Int1_47("IPartialSplineProps_DG", m_iNative, "GetKnot", index);
        }
        public IArrayDouble_DG GetKnots() // long
        {
            // The returned pointer is wrapped directly, without the zero check other members use,
            // so this never returns null; GetMultiplicities and GetKnotSequence behave the same
            // way.
            return new ArrayDouble_DG(DgPi.DgPi_Ptr_Voi1_0("IPartialSplineProps_DG", m_iNative, "GetKnots"));
        }
        public void SetKnot(int index, double knot) // long
        {
            DgPi.DgPi_Voi_Int1Dbl1_48("IPartialSplineProps_DG", m_iNative, "SetKnot", index, knot);
        }
        public void SetKnot(int index, double knot, int multiplicity) // overload
        {
            // Named "SetKnot1" natively. Multiplicity goes before knot because the entry takes its
            // two ints first, so SetKnot(2, 0.5, 3) sends 2, 3, 0.5.
            DgPi.DgPi_Voi_Int2Dbl1_82("IPartialSplineProps_DG", m_iNative, "SetKnot1", index, multiplicity, knot);
        }
        public void SetKnots(IArrayDouble_DG knots) // long
        {
            if (knots == null) throw new System.ArgumentNullException("knots");
            DgPi.DgPi_Voi_Ptr1_32("IPartialSplineProps_DG", m_iNative, "SetKnots", (((knots) as ArrayDouble_DG).Handle()));
        }
        public int GetMultiplicity(int indexKnot) // long
        {
            return (int)DgPi.DgPi_Int_Int1_11("IPartialSplineProps_DG", m_iNative, "GetMultiplicity", indexKnot);
        }
        public IArrayInt_DG GetMultiplicities() // long
        {
            return new ArrayInt_DG(DgPi.DgPi_Ptr_Voi1_0("IPartialSplineProps_DG", m_iNative, "GetMultiplicities"));
        }
        public void SetMultiplicity(int indexKnot, int multiplicity) // overload
        {
            DgPi.DgPi_Voi_Int2_33("IPartialSplineProps_DG", m_iNative, "SetMultiplicity", indexKnot, multiplicity);
        }
        public void SetMultiplicity(int indexKnot0, int indexKnot1, int multiplicity) // overload
        {
            // The three-argument overload uses the native name "SetMultiplicity1" and passes
            // indexKnot0, indexKnot1 and multiplicity in that order.
            DgPi.DgPi_Voi_Int3_83("IPartialSplineProps_DG", m_iNative, "SetMultiplicity1", indexKnot0, indexKnot1, multiplicity);
        }
        public int GetPoleCount() // long
        {
            return (int)DgPi.DgPi_Int_Voi1_31("IPartialSplineProps_DG", m_iNative, "GetPoleCount");
        }
        public bool IsClosed() // long
        {
            return DgPi.DgPi_Int_Voi1_31("IPartialSplineProps_DG", m_iNative, "IsClosed") != 0;
        }
        public bool IsPeriodic() // long
        {
            return DgPi.DgPi_Int_Voi1_31("IPartialSplineProps_DG", m_iNative, "IsPeriodic") != 0;
        }
        public void SetPeriodic(bool periodic) // long
        {
            DgPi.DgPi_Voi_Int1_14("IPartialSplineProps_DG", m_iNative, "SetPeriodic", periodic ? 1 : 0);
        }
        public bool IsRational() // long
        {
            return DgPi.DgPi_Int_Voi1_31("IPartialSplineProps_DG", m_iNative, "IsRational") != 0;
        }
        public double GetEndParameter(bool first) // long
        {
            // first is sent as 1 for true and 0 for false; GetEndKnotIndex uses the same mapping.
            return DgPi.DgPi_Dbl_Int1_47("IPartialSplineProps_DG", m_iNative, "GetEndParameter", first ? 1 : 0);
        }
        public void InsertKnot(double u, int multiplicity, double tolerance, bool add) // long
        {
            // Reorders arguments for the ints-then-doubles entry, so InsertKnot(0.25, 2, 1e-6,
            // true) sends 2, 1, 0.25, 1e-6.
            DgPi.DgPi_Voi_Int2Dbl2_86("IPartialSplineProps_DG", m_iNative, "InsertKnot", multiplicity, add ? 1 : 0, u, tolerance);
        }
        public void InsertKnots(IArrayDouble_DG knots, IArrayInt_DG multiplicities, double tolerance, bool add) // long
        {
            if (knots == null) throw new System.ArgumentNullException("knots");
            if (multiplicities == null) throw new System.ArgumentNullException("multiplicities");
            // add and tolerance come before the knot and multiplicity handles, and both arrays
            // must be non-null ArrayDouble_DG and ArrayInt_DG wrappers.
            DgPi.DgPi_Voi_Int1Dbl1Ptr2_80("IPartialSplineProps_DG", m_iNative, "InsertKnots", add ? 1 : 0, tolerance, (((knots) as ArrayDouble_DG).Handle()), (((multiplicities) as ArrayInt_DG).Handle()));
        }
        public void RemoveKnot(int index, int multiplicity, double tolerance) // long
        {
            // index and multiplicity precede tolerance, which already matches the signature order.
            DgPi.DgPi_Voi_Int2Dbl1_82("IPartialSplineProps_DG", m_iNative, "RemoveKnot", index, multiplicity, tolerance);
        }
        public void Reverse() // long
        {
            DgPi.DgPi_Voi_Voi1_15("IPartialSplineProps_DG", m_iNative, "Reverse");
        }
        public void SetRange(double min, double max) // long
        {
            // min and max are passed in that order with no managed check that min is below max.
            DgPi.DgPi_Voi_Dbl2_58("IPartialSplineProps_DG", m_iNative, "SetRange", min, max);
        }
        public void SetOrigin(int indexKnot) // long
        {
            DgPi.DgPi_Voi_Int1_14("IPartialSplineProps_DG", m_iNative, "SetOrigin", indexKnot);
        }
        public int GetEndKnotIndex(bool first) // long
        {
            return (int)DgPi.DgPi_Int_Int1_11("IPartialSplineProps_DG", m_iNative, "GetEndKnotIndex", first ? 1 : 0);
        }
        public IArrayDouble_DG GetKnotSequence() // long
        {
            return new ArrayDouble_DG(DgPi.DgPi_Ptr_Voi1_0("IPartialSplineProps_DG", m_iNative, "GetKnotSequence"));
        }
        public int GetKnotDistributionType() // long
        {
            return (int)DgPi.DgPi_Int_Voi1_31("IPartialSplineProps_DG", m_iNative, "GetKnotDistributionType");
        }
        public void FindParameter(double u, double tolerance, out int i0, out int i1, bool withKnotRepetition) // long
        {
            IntPtr p;
            // A two-int buffer is serialised so the native call has somewhere to write the two
            // indices.
            p = SerialiserDouble.Serialise<int>(new int[2]);
            // The flag, u and tolerance precede the buffer pointer; afterwards the two ints are
            // read back from the buffer and deconstructed into i0 and i1.
            DgPi.DgPi_Voi_Int1Dbl2Ptr1_120("IPartialSplineProps_DG", m_iNative, "FindParameter", withKnotRepetition ? 1 : 0, u, tolerance, p);
            (i0, i1) = SerialiserDouble.DeSerialiseIntPtr<int>(p, 2, true);
        }
    }
}
