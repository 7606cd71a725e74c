/*
 * Wraps a native entity that sits in a tree of parent and child entities, and lets its children be
 * walked with foreach. Entity_DG forwards naming, visibility, geometry, location, appearance,
 * child management, path lookup, bounds, saving, copying and subtraction to named IEntity_DG
 * calls. Returned handles are wrapped in new Entity_DG, EntityArray_DG, Geometry_DG, Frame_DG and
 * other wrappers, and a zero handle gives null. EntityEnum keeps just a child index and asks the
 * entity for its child count and the child at that index on each step.
 */
using System.Collections;
using static ELBEZO.DgPi;

namespace ELBEZO
{
    internal class EntityEnum : IEnumerator
    {
        private Entity_DG m_o;
        /// <summary>
        /// Starts at -1 so that the first MoveNext moves to child 0.
        /// </summary>
        private int m_ind = -1;
        public EntityEnum(Entity_DG o)
        {
            m_o = o;
        }
        public bool MoveNext()
        {
            m_ind++;
            // The child count is re-read on each step, so children added or removed during a
            // foreach change where the loop stops.
            return m_ind < m_o.GetChildCount();
        }
        public void Reset()
        {
            m_ind = -1;
        }
        /// <summary>
        /// Builds a new Entity_DG for the current child on every read, and is meaningful only after
        /// MoveNext returned true.
        /// </summary>
        object IEnumerator.Current => m_o.GetChildAt(m_ind);
    }
    internal class Entity_DG : UnkPi, IEntity_DG
#pragma warning restore 0108, 0114
    {
        public Entity_DG(System.IntPtr iNative) : base(iNative)
        {
            // Unlike the other wrappers in these files, this constructor calls DgPi_AddRef_156 on
            // the incoming handle. It therefore runs for every entity returned by the methods
            // below and by the enumerators.
            DgPi_AddRef_156(iNative);
        }
        public string Name { get => DgPi_Str_Voi1_13("IEntity_DG", m_iNative, "GetName"); set => DgPi_Voi_Str1_12("IEntity_DG", m_iNative, "SetName", value); }
        /// <summary>
        /// The setter goes through the pointer-returning native call and ignores its result.
        /// SetGeometryTypeEx is the form that hands back a geometry wrapper.
        /// </summary>
        public string GeometryType { get => DgPi_Str_Voi1_13("IEntity_DG", m_iNative, "GetGeometryType"); set => DgPi_Ptr_Str1_29("IEntity_DG", m_iNative, "SetGeometryType", value); }
        public bool Visible { get => DgPi_Int_Voi1_31("IEntity_DG", m_iNative, "IsVisible") != 0; set => DgPi_Voi_Int1_14("IEntity_DG", m_iNative, "SetVisible", (value ? 1 : 0)); }
        public bool Transient { get => DgPi_Int_Voi1_31("IEntity_DG", m_iNative, "IsTransient") != 0; set => DgPi_Voi_Int1_14("IEntity_DG", m_iNative, "SetTransient", (value ? 1 : 0)); }
        public IGeometry_DG GetGeometry()
        {
            var i = DgPi_Ptr_Voi1_0("IEntity_DG", m_iNative, "GetGeometry");
            if( i == System.IntPtr.Zero ) return null;
            return new Geometry_DG(i);
        }
        public void AttachGeometry(IGeometry_DG geometry)
        {
            if(geometry == null) throw new System.ArgumentNullException(nameof(geometry));
            // The geometry must be a Geometry_DG from this layer, since its handle is taken after
            // a cast to that class.
            DgPi_Voi_Ptr1_32("IEntity_DG", m_iNative, "AttachGeometry", (geometry as Geometry_DG).Handle());
        }
        public IFrame_DG GetLocation()
        {
            var i = DgPi_Ptr_Voi1_0("IEntity_DG", m_iNative, "GetLocation");
            if( i == System.IntPtr.Zero ) return null;
            return new Frame_DG(i);
        }
        public IFrame_DG GetLocationDetached()
        {
            var i = DgPi_Ptr_Voi1_0("IEntity_DG", m_iNative, "GetLocationDetached");
            if( i == System.IntPtr.Zero ) return null;
            return new Frame_DG(i);
        }
        public IAppearance_DG GetAppearance()
        {
            var i = DgPi_Ptr_Voi1_0("IEntity_DG", m_iNative, "GetAppearance");
            if( i == System.IntPtr.Zero ) return null;
            return new Appearance_DG(i);
        }
        public void SetColor(System.Drawing.Color clr)
        {
            // As for 2D entities, each channel is divided by 255.0, so Color.FromArgb(128, 0, 255)
            // sends about 0.502, 0 and 1.0. Alpha is dropped.
            DgPi_Voi_Dbl3_42("IEntity_DG", m_iNative, "SetColor", clr.R/255.0, clr.G/255.0, clr.B/255.0);
        }
        public void SetVisible(bool visible, bool includeDescendents)
        {
            // This two-flag overload maps to the native name SetVisible1, with visible first and
            // includeDescendents second, each as 1 or 0. The Visible property uses SetVisible
            // instead.
            DgPi_Voi_Int2_33("IEntity_DG", m_iNative, "SetVisible1", (visible ? 1 : 0), (includeDescendents ? 1 : 0));
        }
        public int GetChildCount()
        {
            return (int)DgPi_Int_Voi1_31("IEntity_DG", m_iNative, "GetChildCount");
        }
        public IEntity_DG GetChildAt(int index)
        {
            // No range check is made here: the index goes straight to the native call, and a zero
            // handle back yields null.
            var i = DgPi_Ptr_Int1_34("IEntity_DG", m_iNative, "GetChildAt", index);
            if( i == System.IntPtr.Zero ) return null;
            return new Entity_DG(i);
        }
        public IEntity_DG GetEntity(string path)
        {
            // The path string goes unchanged to the native GetEntity call; a zero handle back
            // gives null.
            var i = DgPi_Ptr_Str1_29("IEntity_DG", m_iNative, "GetEntity", path);
            if( i == System.IntPtr.Zero ) return null;
            return new Entity_DG(i);
        }
        public IEntity_DG GetLastChild()
        {
            var i = DgPi_Ptr_Voi1_0("IEntity_DG", m_iNative, "GetLastChild");
            if( i == System.IntPtr.Zero ) return null;
            return new Entity_DG(i);
        }
        public void AddChild(IEntity_DG entity)
        {
            if(entity == null) throw new System.ArgumentNullException(nameof(entity));
            DgPi_Voi_Ptr1_32("IEntity_DG", m_iNative, "AddChild", (entity as Entity_DG).Handle());
        }
        public void Add(IEntityArray_DG entities, int insertAtOrNegative)
        {
            if(entities == null) throw new System.ArgumentNullException(nameof(entities));
            // insertAtOrNegative is passed unchanged and unchecked, ahead of the array handle.
            DgPi_Voi_Int1Ptr1_35("IEntity_DG", m_iNative, "Add", insertAtOrNegative, (entities as EntityArray_DG).Handle());
        }
        public IEntity_DG AddNewChild()
        {
            var i = DgPi_Ptr_Voi1_0("IEntity_DG", m_iNative, "AddNewChild");
            if( i == System.IntPtr.Zero ) return null;
            return new Entity_DG(i);
        }
        public IEntity_DG AddNewChild(string type)
        {
            // This overload maps to the native name AddNewChild1, distinct from the no-argument
            // AddNewChild.
            var i = DgPi_Ptr_Str1_29("IEntity_DG", m_iNative, "AddNewChild1", type);
            if( i == System.IntPtr.Zero ) return null;
            return new Entity_DG(i);
        }
        public IEntity_DG AddChildBRepShape(IBRepShape_DG shape)
        {
            if(shape == null) throw new System.ArgumentNullException(nameof(shape));
            var i = DgPi_Ptr_Ptr1_36("IEntity_DG", m_iNative, "AddChildBRepShape", (shape as BRepShape_DG).Handle());
            if( i == System.IntPtr.Zero ) return null;
            return new Entity_DG(i);
        }
        public IEntity_DG AddNewChildBRepShape(ShapeType_DG type)
        {
            // The ShapeType_DG value is sent as its underlying int.
            var i = DgPi_Ptr_Int1_34("IEntity_DG", m_iNative, "AddNewChildBRepShape", (int) type);
            if( i == System.IntPtr.Zero ) return null;
            return new Entity_DG(i);
        }
        public IEntity_DG AddNewChildBRepSolid()
        {
            var i = DgPi_Ptr_Voi1_0("IEntity_DG", m_iNative, "AddNewChildBRepSolid");
            if( i == System.IntPtr.Zero ) return null;
            return new Entity_DG(i);
        }
        public IEntityArray_DG GetChildArray(bool includeDescendents)
        {
            var i = DgPi_Ptr_Int1_34("IEntity_DG", m_iNative, "GetChildArray", (includeDescendents ? 1 : 0));
            if( i == System.IntPtr.Zero ) return null;
            return new EntityArray_DG(i);
        }
        public IEntityArray_DG GetEntities(string path, bool includeDescendents)
        {
            // The path and the includeDescendents flag (as 1 or 0) go together in one native call,
            // and the result is a new EntityArray_DG or null.
            var i = DgPi_Ptr_Str1Int1_116("IEntity_DG", m_iNative, "GetEntities", path, (includeDescendents ? 1 : 0));
            if( i == System.IntPtr.Zero ) return null;
            return new EntityArray_DG(i);
        }
        public string GetEntityPath(IEntity_DG entity)
        {
            if(entity == null) throw new System.ArgumentNullException(nameof(entity));
            return DgPi_Str_Ptr1_38("IEntity_DG", m_iNative, "GetEntityPath", (entity as Entity_DG).Handle());
        }
        public void RemoveAt(int index)
        {
            DgPi_Voi_Int1_14("IEntity_DG", m_iNative, "RemoveAt", index);
        }
        public bool RemoveEntity(IEntity_DG entity)
        {
            if(entity == null) throw new System.ArgumentNullException(nameof(entity));
            return DgPi_Int_Ptr1_39("IEntity_DG", m_iNative, "RemoveEntity", (entity as Entity_DG).Handle()) != 0;
        }
        public void RemoveEntities(IEntityArray_DG entities)
        {
            if(entities == null) throw new System.ArgumentNullException(nameof(entities));
            DgPi_Voi_Ptr1_32("IEntity_DG", m_iNative, "RemoveEntities", (entities as EntityArray_DG).Handle());
        }
        public void RemoveAll(bool includingDescendantsFromParents)
        {
            // The flag is sent as 1 or 0, and nothing is returned.
            DgPi_Voi_Int1_14("IEntity_DG", m_iNative, "RemoveAll", (includingDescendantsFromParents ? 1 : 0));
        }
        public int Find(IEntity_DG entity)
        {
            if(entity == null) throw new System.ArgumentNullException(nameof(entity));
            return (int)DgPi_Int_Ptr1_39("IEntity_DG", m_iNative, "Find", (entity as Entity_DG).Handle());
        }
        public IMapUnkn_DG BuildChildToParentMap()
        {
            var i = DgPi_Ptr_Voi1_0("IEntity_DG", m_iNative, "BuildChildToParentMap");
            if( i == System.IntPtr.Zero ) return null;
            return new MapUnkn_DG(i);
        }
        public BoxDg GetBoundingBox(bool includeDescendants)
        {
            // The box comes back as a serialised pointer that SerialiserDouble turns into a BoxDg
            // value. includeDescendants is sent as 1 or 0.
            return SerialiserDouble.DeSerialiseBoxDg(DgPi_Ptr_Int1_34("IEntity_DG", m_iNative, "GetBoundingBox", (includeDescendants ? 1 : 0)), true);
        }
        public bool SaveAs(string filePath, bool includeChildren)
        {
            // The file path is passed as given, with includeChildren as 1 or 0, and any nonzero
            // native result gives true.
            return DgPi_Int_Str1Int1_40("IEntity_DG", m_iNative, "SaveAs", filePath, (includeChildren ? 1 : 0)) != 0;
        }
        public void Copy(IEntity_DG entity)
        {
            if(entity == null) throw new System.ArgumentNullException(nameof(entity));
            // Copy passes the other entity's handle to this entity's native Copy and returns
            // nothing. Clone, by contrast, returns a new wrapper over the handle the native Clone
            // call gives back.
            DgPi_Voi_Ptr1_32("IEntity_DG", m_iNative, "Copy", (entity as Entity_DG).Handle());
        }
        public IEntity_DG Clone()
        {
            var i = DgPi_Ptr_Voi1_0("IEntity_DG", m_iNative, "Clone");
            if( i == System.IntPtr.Zero ) return null;
            return new Entity_DG( i);
        }
        public IDictionary_DG GetExtendedProperties()
        {
            var i = DgPi_Ptr_Voi1_0("IEntity_DG", m_iNative, "GetExtendedProperties");
            if( i == System.IntPtr.Zero ) return null;
            return new Dictionary_DG(i);
        }
        public IGeometry_DG SetGeometryTypeEx(string type, IDictionary_DG context)
        {
            // context must be a non-null Dictionary_DG, while type is passed through without any
            // check.
            if(context == null) throw new System.ArgumentNullException(nameof(context));
            var i = DgPi_Ptr_Str1Ptr1_30("IEntity_DG", m_iNative, "SetGeometryTypeEx", type, (context as Dictionary_DG).Handle());
            if( i == System.IntPtr.Zero ) return null;
            return new Geometry_DG(i);
        }
        /// <summary>
        /// Asks the native side whether both wrappers stand for the same entity; two wrappers
        /// over one entity are different managed objects.
        /// </summary>
        public bool IsEqualTo(IEntity_DG entity)
        {
            if(entity == null) throw new System.ArgumentNullException(nameof(entity));
            return DgPi_Int_Ptr1_39("IEntity_DG", m_iNative, "IsEqualTo", (entity as Entity_DG).Handle()) != 0;
        }
        /// <summary>
        /// Returns null for a top-level entity.
        /// </summary>
        public IEntity_DG GetParent()
        {
            var i = DgPi_Ptr_Voi1_0("IEntity_DG", m_iNative, "GetParent");
            if( i == System.IntPtr.Zero ) return null;
            return new Entity_DG(i);
        }
        public int FindChild(IEntity_DG entity)
        {
            if(entity == null) throw new System.ArgumentNullException(nameof(entity));
            // FindChild and Find both send the entity handle and return the native int unchanged.
            // They differ only in the native method they call.
            return (int)DgPi_Int_Ptr1_39("IEntity_DG", m_iNative, "FindChild", (entity as Entity_DG).Handle());
        }
        public void SwapEntities(int index)
        {
            // Only one index is passed, and the wrapper does no range check on it.
            DgPi_Voi_Int1_14("IEntity_DG", m_iNative, "SwapEntities", index);
        }
        public bool Subtract(bool keepOrientation, IEntity_DG entity, IView_DG view)
        {
            if(entity == null) throw new System.ArgumentNullException(nameof(entity));
            if(view == null) throw new System.ArgumentNullException(nameof(view));
            // The flag goes first as 0 or 1, then the entity and view handles.
            return DgPi_Int_Int1Ptr2_157("IEntity_DG", m_iNative, "Subtract", (keepOrientation ? 1 : 0), (entity as Entity_DG).Handle(), (view as View_DG).Handle()) != 0;
        }
        public PointDg GetLocalFrameOrigin()
        {
            // The origin arrives as a serialised pointer and is rebuilt as a PointDg by
            // SerialiserDouble.
            return SerialiserDouble.DeSerialisePointDg(DgPi_Ptr_Voi1_0("IEntity_DG", m_iNative, "GetLocalFrameOrigin"), true);
        }
       public System.Collections.IEnumerator GetEnumerator()
        {
            // Each call returns a fresh EntityEnum starting before the first child, so separate
            // foreach loops do not share a position.
            return new EntityEnum(this);
        }
   }
}
