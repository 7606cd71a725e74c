/*
 * Wraps a native map from UInt64 keys to UInt64 values. Keys and values cross as Int64 and return
 * through a UInt64 cast, keeping all 64 bits. Iteration runs on a cursor in the native map:
 * MoveNext advances it, ResetCurrentPosition rewinds it, and CurrentKey and CurrentValue read the
 * entry under it. MapUint64Enum only forwards to these, so every enumerator over one map shares
 * that cursor.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace ELBEZO
{
    internal class MapUint64_DG : UnkPi, IMapUint64_DG
    {
        public MapUint64_DG(IntPtr iNative) : base(iNative)
        {
        }

        public int Count
        {
            get { return (int)DgPi.DgPi_Int_Voi1_31("IMapUint64_DG", m_iNative, "GetCount"); }
        }

        public bool IsEmpty()
        {
            return (int)DgPi.DgPi_Int_Voi1_31("IMapUint64_DG", m_iNative, "IsEmpty") != 0;
        }

        public void SetAt(UInt64 key, UInt64 value)
        {
            // In the default unchecked context a key of 2^63 becomes Int64.MinValue here and is
            // read back as 2^63 by the UInt64 casts.
            DgPi.DgPi_Voi_Int2_33("IMapUint64_DG", m_iNative, "SetAt", (Int64)key, (Int64)value);
        }

        public bool Lookup(UInt64 key, out UInt64 value)
        {
            // The buffer is read back into value even when ret is 0, so value is meaningful only
            // when true is returned.
            IntPtr pValue = SerialiserDouble.Serialise(new UInt64[1] { 0 });
            Int64 ret = DgPi.DgPi_Int_Int1Ptr1_60("IMapUint64_DG", m_iNative, "Lookup", (Int64)key, pValue);
            value = SerialiserDouble.DeSerialiseIntPtr<UInt64>(pValue, 1, true)[0];

            return ret != 0;
        }

        public bool RemoveKey(UInt64 key)
        {
            return DgPi.DgPi_Int_Int1_11("IMapUint64_DG", m_iNative, "RemoveKey", (Int64)key) != 0;
        }

        public void Clear()
        {
            DgPi.DgPi_Voi_Voi1_15("IMapUint64_DG", m_iNative, "Clear");
        }

        public IEnumerator GetEnumerator()
        {
            return new MapUint64Enum(this);
        }

        public bool MoveNext()
        {
            return (int)DgPi.DgPi_Int_Voi1_31("IMapUint64_DG", m_iNative, "MoveNext") != 0;
        }

        public void ResetCurrentPosition()
        {
            DgPi.DgPi_Voi_Voi1_15("IMapUint64_DG", m_iNative, "ResetCurrentPosition");
        }

        public Tuple<UInt64, UInt64> GetCurrent()
        {
           // Key and value come from two separate native calls, both reading the entry under the
           // current cursor.
           return new Tuple<UInt64, UInt64>(CurrentKey(), CurrentValue());
        }

        public UInt64 CurrentKey()
        {
            return (UInt64)DgPi.DgPi_Int_Voi1_31("IMapUint64_DG", m_iNative, "CurrentKey");
        }

        public UInt64 CurrentValue()
        {
            return (UInt64)DgPi.DgPi_Int_Voi1_31("IMapUint64_DG", m_iNative, "CurrentValue");
        }
    }

    internal class MapUint64Enum : IEnumerator
    {
        MapUint64_DG m_o;

        public MapUint64Enum(MapUint64_DG o)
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

        public Tuple<UInt64, UInt64> GetCurrent()
        {
            return m_o.GetCurrent();
        }

        Object IEnumerator.Current { get { return GetCurrent(); } }
    }
}
