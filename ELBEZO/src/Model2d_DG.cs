/*
 * Wraps a native 2D model handle so managed code can count, fetch, add, remove, find and copy its
 * entities. Every member forwards to a DgPi entry point, passing the interface name "IModel2d_DG",
 * the handle m_iNative held by UnkPi, and a native method name. Arguments that are wrappers are
 * passed as their Handle(). Pointer results are wrapped in new Entity2d_DG or Model2d_DG objects,
 * and a zero pointer becomes null. Indices are plain ints passed straight through without managed
 * range checks.
 */
using System;
using Microsoft.Win32;
using System.Drawing.Text;
using System.Windows.Forms;

namespace ELBEZO
{
    //*********************************************************
    // CLASS: Model2d_DG : IModel2d_DG
    //*********************************************************

    internal class Model2d_DG : UnkPi, IModel2d_DG
    {
        public Model2d_DG(IntPtr iNative) : base(iNative) { }

        public int GetEntityCount() // long
        {
            // Casts the native integer result to int, so a model holding three entities returns 3.
            return (int)DgPi.DgPi_Int_Voi1_31("IModel2d_DG", m_iNative, "GetEntityCount");
        }
        public IEntity2d_DG GetEntityAt(int index) // long
        {
            IntPtr retVal;
            retVal = DgPi.DgPi_Ptr_Int1_34("IModel2d_DG", m_iNative, "GetEntityAt", index);
            // A zero pointer is reported as null instead of a wrapper around a zero handle;
            // otherwise each call builds a new Entity2d_DG, so two calls for the same index give
            // distinct managed objects.
            if (retVal == IntPtr.Zero)
            {
                return null;
            }
            return new Entity2d_DG(retVal);
        }
        public void AddEntity(IEntity2d_DG entity) // long
        {
            if (entity == null) throw new System.ArgumentNullException("entity");
            // The entity must be an Entity2d_DG, since its native handle is read through an
            // as-cast before the call.
            DgPi.DgPi_Voi_Ptr1_32("IModel2d_DG", m_iNative, "AddEntity", (((entity) as Entity2d_DG).Handle()));
        }
        public IEntity2d_DG AddNewEntity(string type) // long
        {
            IntPtr retVal;
            // The type string goes unchanged to the native "AddNewEntity" entry; a zero result
            // becomes null.
            retVal = DgPi.DgPi_Ptr_Str1_29("IModel2d_DG", m_iNative, "AddNewEntity", type);
            if (retVal == IntPtr.Zero)
            {
                return null;
            }
            return new Entity2d_DG(retVal);
        }
        public void RemoveAt(int index) // long
        {
            DgPi.DgPi_Voi_Int1_14("IModel2d_DG", m_iNative, "RemoveAt", index);
        }
        public bool RemoveEntity(IEntity2d_DG entity) // long
        {
            if (entity == null) throw new System.ArgumentNullException("entity");
            // A nonzero native result maps to true and zero to false.
            return DgPi.DgPi_Int_Ptr1_39("IModel2d_DG", m_iNative, "RemoveEntity", (((entity) as Entity2d_DG).Handle())) != 0;
        }
        public void RemoveAll() // long
        {
            DgPi.DgPi_Voi_Voi1_15("IModel2d_DG", m_iNative, "RemoveAll");
        }
        public int Find(IEntity2d_DG entity) // long
        {
            if (entity == null) throw new System.ArgumentNullException("entity");
            // Returns the native integer result after a cast to int.
            return (int)DgPi.DgPi_Int_Ptr1_39("IModel2d_DG", m_iNative, "Find", (((entity) as Entity2d_DG).Handle()));
        }
        public IEntity2d_DG FindEntity(IDictionary_DG query) // long
        {
            IntPtr retVal;
            if (query == null) throw new System.ArgumentNullException("query");
            retVal = DgPi.DgPi_Ptr_Ptr1_36("IModel2d_DG", m_iNative, "FindEntity", (((query) as Dictionary_DG).Handle()));
            if (retVal == IntPtr.Zero)
            {
                return null;
            }
            return new Entity2d_DG(retVal);
        }
        public RectangleDg GetBoundingRectangle() // long
        {
            IntPtr pRect = DgPi.DgPi_Ptr_Voi1_0("IModel2d_DG", m_iNative, "GetBoundingRectangle");
            // The native call returns a pointer to serialised rectangle data, which
            // SerialiserDouble turns into a RectangleDg value.
            return SerialiserDouble.DeSerialiseRectangleDg(pRect, true);
        }
        public void Copy(IModel2d_DG model) // long
        {
            if (model == null) throw new System.ArgumentNullException("model");
            // Copy returns nothing and hands the source handle to this model's native object,
            // whereas Clone returns a new Model2d_DG around whatever pointer the native side hands
            // back.
            DgPi.DgPi_Voi_Ptr1_32("IModel2d_DG", m_iNative, "Copy", (((model) as Model2d_DG).Handle()));
        }
        public IModel2d_DG Clone() // long
        {
            IntPtr retVal;
            retVal = DgPi.DgPi_Ptr_Voi1_0("IModel2d_DG", m_iNative, "Clone");
            if (retVal == IntPtr.Zero)
            {
                return null;
            }
            return new Model2d_DG(retVal);
        }
    }
}
