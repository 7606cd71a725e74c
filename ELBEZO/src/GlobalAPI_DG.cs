using static ELBEZO.DgPi;
using System;
using System.Linq;

namespace ELBEZO
{
	/// <summary>
	/// <para>A singleton interface providing global functionality to all extensions.
	/// </para>
	/// 
    /// <para>It's a good idea to call LockInitialisationContext at the beginning of
    /// any extension that may be launched while another extension is running. 
    /// When the function returns, original import parameters remain
    /// in place even if the user has launched another extension.
    /// </para>
    /// 
	/// <para>References passed to launchExplorer should have the same dependency context. </para>
	/// </summary>
	internal class GlobalAPI_DG : UnkPi, IGlobalAPI_DG
    {
        public GlobalAPI_DG(nint iNative) : base(iNative) { }

        /// <summary>
        /// Ensures the import parameters and other internal import state remain fixed in memory for other extensions, so that this 
        /// extension can run unaffected if the user launches other extensions.
        /// </summary>
        public IControlInitialisationContext_DG LockInitialisationContext()
        {
            // The host hands back a native pointer; zero means no context could be locked, so
            // callers get null rather than a wrapper around an empty handle.
            nint ret = DgPi_Ptr_Voi1_0("IGlobalAPI_DG", m_iNative, "LockInitialisationContext");
            if (ret == IntPtr.Zero) return null;
            return new ControlInitialisationContext_DG(ret);
        }

        /// <summary>
        /// Gets an interface for placing objects in the current project.
        /// </summary>
        public IObjectGenerator_DG GetGenerator()
        {
            // Each call builds a new wrapper over whatever pointer the host returns, so two calls
            // may give distinct managed objects for the same native generator.
            nint ret = DgPi_Ptr_Voi1_0("IGlobalAPI_DG", m_iNative, "GetGenerator");
            if (ret == IntPtr.Zero) return null;
            return new ObjectGenerator_DG(ret);
        }

        /// <summary>
        /// <para>Launch the internal Explorer dialog to examine a data container. The Explorer dialog is modal.</para>
        /// 
        /// <para>The referenced model and view should have the same dependency context and has no effect when invoked 
        /// from (or during the execution of) a core extension.</para>
        /// </summary>
        public void LaunchExplorer(IModel_DG model, IView_DG view)
        {
            // Both arguments are checked before the casts below, which would otherwise fail on
            // null with a less useful exception.
            if (model == null) { throw new ArgumentNullException("model"); }
            if (view == null) { throw new ArgumentNullException("view"); }
            // The casts assume the concrete wrapper types; any other implementation of IModel_DG
            // or IView_DG throws InvalidCastException here.
            DgPi_Voi_Ptr2_50("IGlobalAPI_DG", m_iNative, "LaunchExplorer", ((Model_DG)model).Handle(), ((View_DG)view).Handle());
        }

        /// <summary>
        /// <para>Inspect the internal reference count (Gocad's usage count) of an interface.</para>
        /// <para>Increment and decrement shall not be called on an interface that is managed by the plugin layer, as this
        /// can result in false positives for the validity of acquired interfaces.</para>
        /// </summary>
        public int GetReferenceCount(IUnk anInterface)
        {
            if (anInterface == null) { throw new ArgumentNullException("anInterface"); }
            // The native count comes back as a wider integer and is narrowed to int; the cast to
            // UnkPi requires the interface to be one of these wrappers.
            return (int)DgPi_Int_Ptr1_39("IGlobalAPI_DG", m_iNative, "GetReferenceCount", ((UnkPi)anInterface).Handle());
        }

        /// <summary>
        /// <para>Increment the reference count of an interface, without incrementing the owner's reference count.</para>
        /// <para>Returns the Gocad reference count after the increment.</para>
        /// <para>This is generally not a safe operation.</para>
        /// </summary>
        public int AddRefUnsafe(IUnk anInterface)
        {
            if (anInterface == null) { throw new ArgumentNullException("anInterface"); }
            // Unlike GetReferenceCount, this changes the host's count; every call needs a matching
            // ReleaseUnsafe or the object is held beyond its owner's lifetime.
            return (int)DgPi_Int_Ptr1_39("IGlobalAPI_DG", m_iNative, "AddRefUnsafe", ((UnkPi)anInterface).Handle());
        }

        /// <summary>
        /// <para>Decrement the reference count of an interface, without decrementing the owner's reference count.</para>
        /// <para>Returns the Gocad reference count after the decrement.</para>
        /// <para>This is generally not a safe operation.</para>
        /// </summary>
        public int ReleaseUnsafe(IUnk anInterface)
        {
            if (anInterface == null) { throw new ArgumentNullException("anInterface"); }
            // Releasing more often than AddRefUnsafe was called can drop the host's count below
            // what the owner relies on.
            return (int)DgPi_Int_Ptr1_39("IGlobalAPI_DG", m_iNative, "ReleaseUnsafe", ((UnkPi)anInterface).Handle());
        }

        /// <summary>
        /// <para>Attempts to locate a technology based upon its name. This is mostly used for logging.</para>
        /// </summary>
        public ITechnology_DG GetTechnology(string name)
        {
            // The name is passed through unchecked; an unknown name yields a zero pointer and
            // therefore null.
            nint ret = DgPi_Ptr_Str1_29("IGlobalAPI_DG", m_iNative, "GetTechnology", name);
            if (ret == IntPtr.Zero) return null;
            return new Technology_DG(ret);
        }

        /// <summary>
        /// Access a dictionary of context parameters useful for running Core plugins.
        /// </summary>
        public IDictionary_DG GetCoreContext()
        {
            // Null means the host offers no core context, so callers should test the result before
            // use.
            nint ret = DgPi_Ptr_Voi1_0("IGlobalAPI_DG", m_iNative, "GetCoreContext");
            if (ret == IntPtr.Zero) return null;
            return new Dictionary_DG(ret);
        }
    }
}
