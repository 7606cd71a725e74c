/*
 * Wraps a native map whose keys and values are both IUnk objects, passed by the handles of their
 * UnkPi wrappers and returned as new UnkPi wrappers, or null for a zero handle. Null keys and
 * values are refused before any native call. Iteration uses a cursor kept in the native map, and
 * MapUnknEnum only forwards MoveNext, Reset and Current to it.
 */
using System;
using System.Collections;

namespace ELBEZO
{
    internal class MapUnkn_DG : UnkPi, IMapUnkn_DG
    {
        public MapUnkn_DG(IntPtr iNative) : base(iNative)
        {
        }

        public int Count
        {
            get { return (int)DgPi.DgPi_Int_Voi1_31("IMapUnkn_DG", m_iNative, "GetCount"); }
        }

        public bool IsEmpty()
        {
            return DgPi.DgPi_Int_Voi1_31("IMapUnkn_DG", m_iNative, "IsEmpty") != 0;
        }

        public bool IsIn(IUnk key)
        {
            if (key == null) { throw new ArgumentNullException("key"); }
            return DgPi.DgPi_Int_Ptr1_39("IMapUnkn_DG", m_iNative, "IsIn", (key as UnkPi).Handle()) != 0;
        }

        public IUnk GetAt(IUnk key)
        {
            if (key == null) { throw new ArgumentNullException("key"); }
            // A zero native handle comes back as null, so a null result here cannot by itself tell
            // a missing key apart; IsIn answers membership.
            IntPtr value = DgPi.DgPi_Ptr_Ptr1_36("IMapUnkn_DG", m_iNative, "GetAt", (key as UnkPi).Handle());
            if (value == IntPtr.Zero)
                return null;
            return new UnkPi(value);
        }

        public void SetAt(IUnk key, IUnk value)
        {
            if (key == null) { throw new ArgumentNullException("key"); }
            if (value == null) { throw new ArgumentNullException("value"); }
            DgPi.DgPi_Voi_Ptr2_50("IMapUnkn_DG", m_iNative, "SetAt", (key as UnkPi).Handle(), (value as UnkPi).Handle());
        }

        public void RemoveAt(IUnk key)
        {
            if (key == null) { throw new ArgumentNullException("key"); }
            DgPi.DgPi_Voi_Ptr1_32("IMapUnkn_DG", m_iNative, "RemoveAt", (key as UnkPi).Handle());
        }

        public void Clear()
        {
            DgPi.DgPi_Voi_Voi1_15("IMapUnkn_DG", m_iNative, "Clear");
        }

        public IEnumerator GetEnumerator()
        {
            return new MapUnknEnum(this);
        }

        public bool MoveNext()
        {
            return DgPi.DgPi_Int_Voi1_31("IMapUnkn_DG", m_iNative, "MoveNext") != 0;
        }

        public void ResetCurrentPosition()
        {
            DgPi.DgPi_Voi_Voi1_15("IMapUnkn_DG", m_iNative, "ResetCurrentPosition");
        }

        public Tuple<IUnk, IUnk> GetCurrent()
        {
            IUnk k = CurrentKey();
            IUnk v = CurrentValue();
            // Null is returned only when both handles are zero; if just one is zero the tuple
            // holds null in that slot.
            if ((k == null) && (v == null))
                return null;
            return new Tuple<IUnk, IUnk>(k, v);
        }

        public IUnk CurrentKey()
        {
            IntPtr key = DgPi.DgPi_Ptr_Voi1_0("IMapUnkn_DG", m_iNative, "CurrentKey");
            if (key == IntPtr.Zero)
                return null;
            return new UnkPi(key);
        }

        public IUnk CurrentValue()
        {
            IntPtr value = DgPi.DgPi_Ptr_Voi1_0("IMapUnkn_DG", m_iNative, "CurrentValue");
            if (value == IntPtr.Zero)
                return null;
            return new UnkPi(value);
        }
    }

    /// <summary>
    /// Holds no position of its own, so Reset on any enumerator rewinds the cursor that every other
    /// enumerator of the same map is using.
    /// </summary>
    internal class MapUnknEnum : IEnumerator
    {
        MapUnkn_DG m_o;

        public MapUnknEnum(MapUnkn_DG o)
        {
            m_o = o;
        }
        public bool MoveNext()
        {
            return m_o.MoveNext();
        }

        public void Reset()
        {
            m_o.ResetCurrentPosition();
        }

        public Tuple<IUnk, IUnk> GetCurrent()
        {
            return m_o.GetCurrent();
        }

        Object IEnumerator.Current { get { return GetCurrent(); } }
    }
}
