/*
 * Wraps a native model handle, exposing its name and description, entity access by index or path,
 * adding and removing entities, dictionary-driven queries, a bounding box, loading and saving
 * through files or memory, a modified flag, and copying or cloning. Each member calls a DgPi entry
 * point with "IModel_DG", the handle m_iNative and a native method name. Bools are sent as 1 or 0,
 * and nonzero int results come back as true. Pointer results become new wrappers such as Entity_DG
 * or EntityArray_DG, or null when zero. ModelEnum lets the model be walked with foreach by
 * re-reading the entity count and fetching entities by index.
 */
using System;
using Microsoft.Win32;
using System.Collections;
using System.Drawing.Text;
using System.Windows.Forms;
using System.ComponentModel;

namespace ELBEZO
{
    //*********************************************************
    // CLASS: Model_DG : IModel_DG
    //*********************************************************

    internal class Model_DG : UnkPi, IModel_DG
    {
        public Model_DG(IntPtr iNative) : base(iNative) { }
        /// <summary>
        /// Both accessors go straight to native GetName and SetName, so nothing is cached and every
        /// read crosses into native code.
        /// </summary>
        public string Name
        {
            get => DgPi.DgPi_Str_Voi1_13("IModel_DG", m_iNative, "GetName");
            set => DgPi.DgPi_Voi_Str1_12("IModel_DG", m_iNative, "SetName", value);
        }
        public string Description
        {
            get => DgPi.DgPi_Str_Voi1_13("IModel_DG", m_iNative, "GetDescription");
            set => DgPi.DgPi_Voi_Str1_12("IModel_DG", m_iNative, "SetDescription", value);
        }
        public int GetEntityCount() // long
        {
            return (int)DgPi.DgPi_Int_Voi1_31("IModel_DG", m_iNative, "GetEntityCount");
        }
        public IEntity_DG GetEntityAt(int index) // long
        {
            IntPtr retVal;
            // A zero pointer becomes null; otherwise a fresh Entity_DG wraps it on every call,
            // which ModelEnum.Current relies on.
            retVal = DgPi.DgPi_Ptr_Int1_34("IModel_DG", m_iNative, "GetEntityAt", index);
            if (retVal == IntPtr.Zero)
            {
                return null;
            }
            return new Entity_DG(retVal);
        }
        public IEntity_DG GetEntity(string path) // long
        {
            IntPtr retVal;
            // The path string goes unchanged to native GetEntity, and a zero result is returned as
            // null.
            retVal = DgPi.DgPi_Ptr_Str1_29("IModel_DG", m_iNative, "GetEntity", path);
            if (retVal == IntPtr.Zero)
            {
                return null;
            }
            return new Entity_DG(retVal);
        }
        public IEntity_DG GetLastEntity() // long
        {
            IntPtr retVal;
            retVal = DgPi.DgPi_Ptr_Voi1_0("IModel_DG", m_iNative, "GetLastEntity");
            if (retVal == IntPtr.Zero)
            {
                return null;
            }
            return new Entity_DG(retVal);
        }
        public void AddEntity(IEntity_DG entity) // long
        {
            if (entity == null) throw new System.ArgumentNullException("entity");
            DgPi.DgPi_Voi_Ptr1_32("IModel_DG", m_iNative, "AddEntity", (((entity) as Entity_DG).Handle()));
        }
        public void InsertEntity(IEntity_DG entity, int indexAt) // long
        {
            if (entity == null) throw new System.ArgumentNullException("entity");
            // The native entry takes its int before its pointer, so indexAt is passed ahead of the
            // entity handle even though it comes second in this method's signature.
            DgPi.DgPi_Voi_Int1Ptr1_35("IModel_DG", m_iNative, "InsertEntity", indexAt, (((entity) as Entity_DG).Handle()));
        }
        public void Add(IEntityArray_DG entities, int insertAtOrNegative) // long
        {
            if (entities == null) throw new System.ArgumentNullException("entities");
            // insertAtOrNegative travels as the int argument ahead of the array handle, and is
            // passed through unchecked whether negative or not.
            DgPi.DgPi_Voi_Int1Ptr1_35("IModel_DG", m_iNative, "Add", insertAtOrNegative, (((entities) as EntityArray_DG).Handle()));
        }
        public IEntity_DG AddNewEntity() // long
        {
            IntPtr retVal;
            retVal = DgPi.DgPi_Ptr_Voi1_0("IModel_DG", m_iNative, "AddNewEntity");
            if (retVal == IntPtr.Zero)
            {
                return null;
            }
            return new Entity_DG(retVal);
        }
        public IEntity_DG AddNewEntity(string type) // long
        {
            IntPtr retVal;
            // This string overload targets the native name "AddNewEntity1", keeping it apart from
            // the parameterless "AddNewEntity" above.
            retVal = DgPi.DgPi_Ptr_Str1_29("IModel_DG", m_iNative, "AddNewEntity1", type);
            if (retVal == IntPtr.Zero)
            {
                return null;
            }
            return new Entity_DG(retVal);
        }
        public IEntity_DG AddBRepShape(IBRepShape_DG shape) // long
        {
            IntPtr retVal;
            if (shape == null) throw new System.ArgumentNullException("shape");
            retVal = DgPi.DgPi_Ptr_Ptr1_36("IModel_DG", m_iNative, "AddBRepShape", (((shape) as BRepShape_DG).Handle()));
            if (retVal == IntPtr.Zero)
            {
                return null;
            }
            return new Entity_DG(retVal);
        }
        public IEntity_DG AddNewBRepShape(ShapeType_DG type) // long
        {
            IntPtr retVal;
            // The ShapeType_DG value is sent as its underlying int.
            retVal = DgPi.DgPi_Ptr_Int1_34("IModel_DG", m_iNative, "AddNewBRepShape", (int)type);
            if (retVal == IntPtr.Zero)
            {
                return null;
            }
            return new Entity_DG(retVal);
        }
        public IEntity_DG AddNewBRepSolid() // long
        {
            IntPtr retVal;
            retVal = DgPi.DgPi_Ptr_Voi1_0("IModel_DG", m_iNative, "AddNewBRepSolid");
            if (retVal == IntPtr.Zero)
            {
                return null;
            }
            return new Entity_DG(retVal);
        }
        public IEntityArray_DG GetEntityArray(bool includeDescendents) // long
        {
            IntPtr retVal;
            // includeDescendents is converted to 1 or 0 for the native int parameter.
            retVal = DgPi.DgPi_Ptr_Int1_34("IModel_DG", m_iNative, "GetEntityArray", includeDescendents ? 1 : 0);
            if (retVal == IntPtr.Zero)
            {
                return null;
            }
            return new EntityArray_DG(retVal);
        }
        public IEntityArray_DG GetEntities(string path, bool includeDescendents) // long
        {
            IntPtr retVal;
            retVal = DgPi.DgPi_Ptr_Str1Int1_116("IModel_DG", m_iNative, "GetEntities", path, includeDescendents ? 1 : 0);
            if (retVal == IntPtr.Zero)
            {
                return null;
            }
            return new EntityArray_DG(retVal);
        }
        public string GetEntityPath(IEntity_DG entity) // long
        {
            if (entity == null) throw new System.ArgumentNullException("entity");
            return DgPi.DgPi_Str_Ptr1_38("IModel_DG", m_iNative, "GetEntityPath", (((entity) as Entity_DG).Handle()));
        }
        public void RemoveAt(int index) // long
        {
            DgPi.DgPi_Voi_Int1_14("IModel_DG", m_iNative, "RemoveAt", index);
        }
        public bool RemoveEntity(IEntity_DG entity) // long
        {
            if (entity == null) throw new System.ArgumentNullException("entity");
            // Unlike the other entity arguments here, an IEntity_DG that is not an Entity_DG is
            // not run through the as-cast: it is sent as a zero handle, and the native side
            // decides the result.
            IntPtr p = ((entity is Entity_DG) ? (((entity) as Entity_DG).Handle()) : IntPtr.Zero);
            return DgPi.DgPi_Int_Ptr1_39("IModel_DG", m_iNative, "RemoveEntity", p) != 0;
        }
        public void RemoveEntities(IEntityArray_DG entities) // long
        {
            if (entities == null) throw new System.ArgumentNullException("entities");
            DgPi.DgPi_Voi_Ptr1_32("IModel_DG", m_iNative, "RemoveEntities", (((entities) as EntityArray_DG).Handle()));
        }
        public int RemoveEntities1(string geometryType, bool topLevelOnly) // long
        {
            // topLevelOnly becomes 1 or 0, and the native int result is returned after a cast.
            return (int)DgPi.DgPi_Int_Str1Int1_40("IModel_DG", m_iNative, "RemoveEntities1", geometryType, topLevelOnly ? 1 : 0);
        }
        public void RemoveAll(bool includingDescendantsFromParents) // long
        {
            DgPi.DgPi_Voi_Int1_14("IModel_DG", m_iNative, "RemoveAll", includingDescendantsFromParents ? 1 : 0);
        }
        public int Find(IEntity_DG entity) // long
        {
            if (entity == null) throw new System.ArgumentNullException("entity");
            return (int)DgPi.DgPi_Int_Ptr1_39("IModel_DG", m_iNative, "Find", (((entity) as Entity_DG).Handle()));
        }
        public IEntityArray_DG Find(IDictionary_DG query) // long
        {
            IntPtr retVal;
            if (query == null) throw new System.ArgumentNullException("query");
            // This overload uses the native name "Find1" and returns an entity array, while
            // Find(IEntity_DG) uses "Find" and returns an int.
            retVal = DgPi.DgPi_Ptr_Ptr1_36("IModel_DG", m_iNative, "Find1", (((query) as Dictionary_DG).Handle()));
            if (retVal == IntPtr.Zero)
            {
                return null;
            }
            return new EntityArray_DG(retVal);
        }
        public string FindEntity(IDictionary_DG query) // long
        {
            if (query == null) throw new System.ArgumentNullException("query");
            return DgPi.DgPi_Str_Ptr1_38("IModel_DG", m_iNative, "FindEntity", (((query) as Dictionary_DG).Handle()));
        }
        public IMapUnkn_DG BuildChildToParentMap() // long
        {
            IntPtr retVal;
            retVal = DgPi.DgPi_Ptr_Voi1_0("IModel_DG", m_iNative, "BuildChildToParentMap");
            if (retVal == IntPtr.Zero)
            {
                return null;
            }
            return new MapUnkn_DG(retVal);
        }
        public BoxDg GetBoundingBox() // long
        {
            IntPtr pBox = DgPi.DgPi_Ptr_Voi1_0("IModel_DG", m_iNative, "GetBoundingBox");
            // SerialiserDouble converts the returned pointer to serialised box data into a BoxDg
            // value.
            return SerialiserDouble.DeSerialiseBoxDg(pBox, true);
        }
        public bool Load(string filePath) // long
        {
            return DgPi.DgPi_Int_Str1_8("IModel_DG", m_iNative, "Load", filePath) != 0;
        }
        public bool Load(string filePath, IDictionary_DG options) // long
        {
            if (options == null) throw new System.ArgumentNullException("options");
            // The options overload calls native "LoadEx", while the plain overload uses "Load";
            // both report success as a nonzero native int.
            return DgPi.DgPi_Int_Str1Ptr1_92("IModel_DG", m_iNative, "LoadEx", filePath, (((options) as Dictionary_DG).Handle())) != 0;
        }
        public bool LoadFromMemory(IBlob_DG data, CADFormat_DG format) // long
        {
            if (data == null) throw new System.ArgumentNullException("data");
            // format is passed as its int value before the blob handle, matching the
            // int-then-pointer shape of the entry point.
            return DgPi.DgPi_Int_Int1Ptr1_60("IModel_DG", m_iNative, "LoadFromMemory", (int)format, (((data) as Blob_DG).Handle())) != 0;
        }
        public bool LoadFromMemory(byte[] data, CADFormat_DG format) // long
        {
            // The byte array is serialised to a native pointer, and the call receives the format,
            // the length in bytes and that pointer, so a 1024-byte array is sent with length 1024.
            IntPtr pData = SerialiserDouble.Serialise<byte>(data);
            return DgPi.DgPi_Int_Int2Ptr1_147("IModel_DG", m_iNative, "LoadFromMemory1", (int)format, data.Length, pData) != 0;
        }
        public bool Save(string filePath) // long
        {
            return DgPi.DgPi_Int_Str1_8("IModel_DG", m_iNative, "Save", filePath) != 0;
        }
        public bool Save(string filePath, IDictionary_DG options) // long
        {
            if (options == null) throw new System.ArgumentNullException("options");
            return DgPi.DgPi_Int_Str1Ptr1_92("IModel_DG", m_iNative, "SaveEx", filePath, (((options) as Dictionary_DG).Handle())) != 0;
        }
        public IBlob_DG SaveToMemory(CADFormat_DG format) // long
        {
            IntPtr retVal;
            // A zero pointer becomes null. SaveToMemory1 below instead gives a managed byte[] by
            // deserialising the pointer it gets back.
            retVal = DgPi.DgPi_Ptr_Int1_34("IModel_DG", m_iNative, "SaveToMemory", (int)format);
            if (retVal == IntPtr.Zero)
            {
                return null;
            }
            return new Blob_DG(retVal);
        }
        public byte[] SaveToMemory1(CADFormat_DG format) // long
        {
            IntPtr p = DgPi.DgPi_Ptr_Int1_34("IModel_DG", m_iNative, "SaveToMemory1", (int)format);
            return SerialiserDouble.DeSerialiseInteropArray<byte>(p, true);
        }
        public CADFormat_DG DetectFormat(string filePath) // long
        {
            // The native int is cast to CADFormat_DG without a range check, so any value the
            // native side returns becomes an enum value, whether named or not.
            return (CADFormat_DG)DgPi.DgPi_Int_Str1_8("IModel_DG", m_iNative, "DetectFormat", filePath);
        }
        public bool IsPersistModified() // long
        {
            return DgPi.DgPi_Int_Voi1_31("IModel_DG", m_iNative, "IsPersistModified") != 0;
        }
        public void SetPersistModified(bool modified) // long
        {
            // true is sent as 1 and false as 0.
            DgPi.DgPi_Voi_Int1_14("IModel_DG", m_iNative, "SetPersistModified", modified ? 1 : 0);
        }
        public void Copy(IModel_DG model) // long
        {
            if (model == null) throw new System.ArgumentNullException("model");
            // The source must be a Model_DG, since its handle is read after an as-cast.
            DgPi.DgPi_Voi_Ptr1_32("IModel_DG", m_iNative, "Copy", (((model) as Model_DG).Handle()));
        }
        public IModel_DG Clone() // long
        {
            IntPtr retVal;
            retVal = DgPi.DgPi_Ptr_Voi1_0("IModel_DG", m_iNative, "Clone");
            if (retVal == IntPtr.Zero)
            {
                return null;
            }
            return new Model_DG(retVal);
        }
        public void UpdateDeep() // long
        {
            DgPi.DgPi_Voi_Voi1_15("IModel_DG", m_iNative, "UpdateDeep");
        }
        public IArrayString_DG ListEntities(IDictionary_DG query) // long
        {
            IntPtr retVal;
            if (query == null) throw new System.ArgumentNullException("query");
            retVal = DgPi.DgPi_Ptr_Ptr1_36("IModel_DG", m_iNative, "ListEntities", (((query) as Dictionary_DG).Handle()));
            if (retVal == IntPtr.Zero)
            {
                return null;
            }
            return new ArrayString_DG(retVal);
        }
        public void Detach(IEntity_DG entity)
        {
            if (entity == null) throw new System.ArgumentNullException("entity");
            DgPi.DgPi_Voi_Ptr1_32("IModel_DG", m_iNative, "Detach", (((entity) as Entity_DG).Handle()));
        }
        /// <summary>
        /// Shares the native name "FindEntity" with the dictionary overload; the two differ in
        /// entry point shape and return type.
        /// </summary>
        public int FindEntity(IEntity_DG entity, bool includeDescendents)
        {
            if (entity == null) throw new System.ArgumentNullException("entity");
            // includeDescendents goes as the int argument before the entity handle, and the native
            // int result is returned unchanged.
            return (int)DgPi.DgPi_Int_Int1Ptr1_60("IModel_DG", m_iNative, "FindEntity", includeDescendents ? 1 : 0, (((entity) as Entity_DG).Handle()));
        }
        public void SwapEntities(int index)
        {
            DgPi.DgPi_Voi_Int1_14("IModel_DG", m_iNative, "SwapEntities", index);
        }
        public void Join(IEntity_DG entity, IEntity_DG entityTo)
        {
            // entityTo is checked before entity, so when both are null the exception names
            // entityTo.
            if (entityTo == null) throw new System.ArgumentNullException("entityTo");
            if (entity == null) throw new System.ArgumentNullException("entity");
            // The two handles are passed in parameter order, with entity first and entityTo
            // second.
            DgPi.DgPi_Voi_Ptr2_50("IModel_DG", m_iNative, "Join", (((entity) as Entity_DG).Handle()), (((entityTo) as Entity_DG).Handle()));
        }
        public bool Replicate(IEntity_DG entity)
        {
            if (entity == null) throw new System.ArgumentNullException("entity");
            return DgPi.DgPi_Int_Ptr1_39("IModel_DG", m_iNative, "Replicate", (((entity) as Entity_DG).Handle())) != 0;
        }
        public double GetModelUnitSize()
        {
            return DgPi.DgPi_Dbl_Voi1_41("IModel_DG", m_iNative, "GetModelUnitSize");
        }
        /// <summary>
        /// Each call starts a new ModelEnum, so separate foreach loops over the same model do not
        /// share a position.
        /// </summary>
        public IEnumerator GetEnumerator() { return new ModelEnum(this); }
    }
    //*********************************************************
    // CLASS: ModelEnum :IEnumerator
    //*********************************************************

    internal class ModelEnum : IEnumerator
    {
        /// <summary>
        /// The model being walked; every step queries it through native calls.
        /// </summary>
        private Model_DG              m_o;
        /// <summary>
        /// Starts before the first entity so that the first MoveNext lands on index 0.
        /// </summary>
        private int                m_ind = -1;
        public ModelEnum(Model_DG o)
        {
            m_o = o;
        }
        public bool MoveNext()
        {
            m_ind++;
            // The count is fetched again on every step, so entities added or removed during a walk
            // change where it stops. With 2 entities, MoveNext returns true at indices 0 and 1 and
            // false at 2.
            return m_ind < m_o.GetEntityCount();
        }
        public void Reset()
        {
            m_ind = -1;
        }
        object IEnumerator.Current
        {
            // Each read of Current calls GetEntityAt again and yields a new Entity_DG, or null if
            // the native side returns zero.
            get { return m_o.GetEntityAt(m_ind); }
        }
    }
}
