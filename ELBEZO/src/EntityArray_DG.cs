/*
 * Wraps a native array of entities and lets it be walked with foreach. EntityArray_DG forwards
 * count, lookup, insertion, search and removal to named IEntityArray_DG calls, wrapping returned
 * handles in new Entity_DG or EntityArray_DG objects and mapping a zero handle to null.
 * EntityArrayEnum holds only an index into its array. It asks the array for Count and GetAt on
 * every step, so it reads the native array live rather than a snapshot.
 */
using System.Collections;
using static ELBEZO.DgPi;

namespace ELBEZO
{
    internal class EntityArrayEnum : IEnumerator
    {
        private EntityArray_DG m_o;
        /// <summary>
        /// Starts before the first element so that the first MoveNext lands on index 0.
        /// </summary>
        private int m_ind = -1;
        public EntityArrayEnum(EntityArray_DG o)
        {
            m_o = o;
        }
        public bool MoveNext()
        {
            m_ind++;
            // Count is queried on every step, so adding or removing elements mid-loop moves the
            // end. With Count 2, successive calls reach index 0 (true), 1 (true) and 2 (false).
            return m_ind < m_o.Count;
        }
        public void Reset()
        {
            m_ind = -1;
        }
        /// <summary>
        /// Each read calls GetAt again and builds a new Entity_DG wrapper. The value is meaningful
        /// only after MoveNext has returned true.
        /// </summary>
        object IEnumerator.Current => m_o.GetAt(m_ind);
    }
    internal class EntityArray_DG : UnkPi, IEntityArray_DG
#pragma warning restore 0108, 0114
    {
        public EntityArray_DG(System.IntPtr iNative) : base(iNative)
        {}
        public int Count => (int)DgPi_Int_Voi1_31("IEntityArray_DG", m_iNative, "GetCount");
        public bool IsEmpty()
        {
            return DgPi_Int_Voi1_31("IEntityArray_DG", m_iNative, "IsEmpty") != 0;
        }
        public IEntity_DG GetAt(int index)
        {
            var i = DgPi_Ptr_Int1_34("IEntityArray_DG", m_iNative, "GetAt", index);
            if( i == System.IntPtr.Zero ) return null;
            return new Entity_DG(i);
        }
        public void SetAt(int index, IEntity_DG entity)
        {
            if(entity == null) throw new System.ArgumentNullException(nameof(entity));
            // The index is passed unchecked. The entity becomes a native handle through a cast to
            // Entity_DG, so it must be a wrapper created by this layer; null is rejected first.
            DgPi_Voi_Int1Ptr1_35("IEntityArray_DG", m_iNative, "SetAt", index, (entity as Entity_DG).Handle());
        }
        public void Add(IEntity_DG entity)
        {
            if(entity == null) throw new System.ArgumentNullException(nameof(entity));
            DgPi_Voi_Ptr1_32("IEntityArray_DG", m_iNative, "Add", (entity as Entity_DG).Handle());
        }
        public IEntity_DG AddNew()
        {
            var i = DgPi_Ptr_Voi1_0("IEntityArray_DG", m_iNative, "AddNew");
            if( i == System.IntPtr.Zero ) return null;
            return new Entity_DG(i);
        }
        public void InsertAt(int indexAt, IEntity_DG entity)
        {
            if(entity == null) throw new System.ArgumentNullException(nameof(entity));
            DgPi_Voi_Int1Ptr1_35("IEntityArray_DG", m_iNative, "InsertAt", indexAt, (entity as Entity_DG).Handle());
        }
        public int Find(IEntity_DG entity)
        {
            if(entity == null) throw new System.ArgumentNullException(nameof(entity));
            return (int)DgPi_Int_Ptr1_39("IEntityArray_DG", m_iNative, "Find", (entity as Entity_DG).Handle());
        }
        public IEntityArray_DG GetFlatDescendantArray(bool includeThis)
        {
            // includeThis is sent as 1 or 0, and the result is a new array wrapper or null.
            var i = DgPi_Ptr_Int1_34("IEntityArray_DG", m_iNative, "GetFlatDescendantArray", (includeThis ? 1 : 0));
            if( i == System.IntPtr.Zero ) return null;
            return new EntityArray_DG(i);
        }
        public IEntityArray_DG ListDescendants(IDictionary_DG query)
        {
            // Unlike the methods that throw on null, this one passes a null query as a zero handle
            // and leaves its meaning to the native side.
            var i = DgPi_Ptr_Ptr1_36("IEntityArray_DG", m_iNative, "ListDescendants", (query is null)?System.IntPtr.Zero:(query as Dictionary_DG).Handle());
            if( i == System.IntPtr.Zero ) return null;
            return new EntityArray_DG(i);
        }
        public void RemoveAt(int index)
        {
            DgPi_Voi_Int1_14("IEntityArray_DG", m_iNative, "RemoveAt", index);
        }
        public void Clear()
        {
            DgPi_Voi_Voi1_15("IEntityArray_DG", m_iNative, "Clear");
        }
        public void RemoveAll(IDictionary_DG filter)
        {
            // A null filter is likewise sent as a zero handle rather than rejected.
            DgPi_Voi_Ptr1_32("IEntityArray_DG", m_iNative, "RemoveAll", (filter is null)?System.IntPtr.Zero:(filter as Dictionary_DG).Handle());
        }
        public bool RemoveEntity(IEntity_DG entity, bool searchDescendants)
        {
            if(entity == null) throw new System.ArgumentNullException(nameof(entity));
            // The searchDescendants flag is sent as 1 or 0 ahead of the entity handle, and any
            // nonzero result gives true.
            return DgPi_Int_Int1Ptr1_60("IEntityArray_DG", m_iNative, "RemoveEntity", (searchDescendants ? 1 : 0), (entity as Entity_DG).Handle()) != 0;
        }
        public void RemoveEntities(IEntityArray_DG entities)
        {
            if(entities == null) throw new System.ArgumentNullException(nameof(entities));
            DgPi_Voi_Ptr1_32("IEntityArray_DG", m_iNative, "RemoveEntities", (entities as EntityArray_DG).Handle());
        }
        public void Append(IEntityArray_DG entities)
        {
            if(entities == null) throw new System.ArgumentNullException(nameof(entities));
            // The other array must be an EntityArray_DG from this layer, as its handle is taken
            // after a cast to that class.
            DgPi_Voi_Ptr1_32("IEntityArray_DG", m_iNative, "Append", (entities as EntityArray_DG).Handle());
        }
       public System.Collections.IEnumerator GetEnumerator()
        {
            return new EntityArrayEnum(this);
        }
   }
}
