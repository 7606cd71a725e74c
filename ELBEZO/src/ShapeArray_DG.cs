/*
 * Lets managed code read and edit a native array of B-rep shapes by index. Reads wrap each
 * returned handle in a new BRepShape_DG, and writes pass the shape's handle. ShapeArrayEnum walks
 * indices 0 to Count - 1 through GetAt.
 */
using System;
using System.Collections;

namespace ELBEZO
{
	/// <summary>
	/// Wraps a native shape array; shapes cross the boundary as raw handles taken with Handle().
	/// </summary>
	internal class ShapeArray_DG : UnkPi, IShapeArray_DG, IUnk
	{
		#region Constructors

		public ShapeArray_DG ( IntPtr iNative ) : base ( iNative )
		{
		}

		#endregion

		#region IShapeArray_DG

		public int Count => ( int ) DgPi.DgPi_Int_Voi1_31 ( "IShapeArray_DG", m_iNative, "GetCount" );

		public bool IsEmpty ()
		{
			return DgPi.DgPi_Int_Voi1_31 ( "IShapeArray_DG", m_iNative, "IsEmpty" ) != 0;
		}

		public IBRepShape_DG GetAt ( int index )
		{
			var pBRepShape = DgPi.DgPi_Ptr_Int1_34 ( "IShapeArray_DG", m_iNative, "GetAt", index );
			// A zero handle from native code maps to null instead of to a wrapper around an empty
			// pointer.
			if ( pBRepShape == IntPtr.Zero ) { return null; }
			return new BRepShape_DG ( pBRepShape );
		}

		public void SetAt ( int index, IBRepShape_DG shape )
		{
			// Null is rejected here; a non-null shape that is not a BRepShape_DG makes the as-cast
			// null and throws on Handle().
			if ( shape == null ) { throw new ArgumentNullException ( nameof ( shape ) ); }
			DgPi.DgPi_Voi_Int1Ptr1_35 ( "IShapeArray_DG", m_iNative, "SetAt", index, (shape as BRepShape_DG).Handle() ); 
		}

		public void Add ( IBRepShape_DG shape )
		{
			// As in SetAt, null throws ArgumentNullException before any native call is made.
			if ( shape == null ) { throw new ArgumentNullException ( nameof ( shape ) ); }
			DgPi.DgPi_Voi_Ptr1_32 ( "IShapeArray_DG", m_iNative, "Add", (shape as BRepShape_DG).Handle() );
		}

		public void InsertAt ( int indexAt, IBRepShape_DG shape )
		{
			if ( shape == null ) { throw new ArgumentNullException ( nameof ( shape ) ); }
			DgPi.DgPi_Voi_Int1Ptr1_35 ( "IShapeArray_DG", m_iNative, "InsertAt", indexAt, (shape as BRepShape_DG).Handle() ); 
		}

		public int Find ( IBRepShape_DG shape )
		{
			if ( shape == null ) { throw new ArgumentNullException ( nameof ( shape ) ); }
			// The native integer is cast to int and returned with no check.
			return ( int ) DgPi.DgPi_Int_Ptr1_39 ( "IShapeArray_DG", m_iNative, "Find", (shape as BRepShape_DG).Handle() );
		}

		public void RemoveAt ( int index )
		{
			// The index goes to native code as given; no bounds test is made on the managed side.
			DgPi.DgPi_Voi_Int1_14 ( "IShapeArray_DG", m_iNative, "RemoveAt", index );
		}

		public void RemoveAll () => DgPi.DgPi_Voi_Voi1_15 ( "IShapeArray_DG", m_iNative, "RemoveAll" );

		public bool RemoveShape ( IBRepShape_DG shape )
		{
			if ( shape == null ) { throw new ArgumentNullException ( nameof ( shape ) ); }
			// Any nonzero native result is reported as true.
			return DgPi.DgPi_Int_Ptr1_39 ( "IShapeArray_DG", m_iNative, "RemoveShape", (shape as BRepShape_DG).Handle() ) != 0;
		}

		public IEnumerator GetEnumerator () => new ShapeArrayEnum ( this );

		#endregion

	}
	internal class ShapeArrayEnum : IEnumerator
	{
		private ShapeArray_DG m_o;
		private int           m_ind = -1;
		public ShapeArrayEnum ( ShapeArray_DG o ) { m_o = o; }
		/// <summary>
		/// Count is queried on every step, so the bound is the array size at that moment.
		/// </summary>
		public bool   MoveNext () { m_ind++; return m_ind < m_o.Count; }
		public void   Reset    () { m_ind = -1; }
		/// <summary>
		/// Each read of Current calls GetAt again and so builds a new BRepShape_DG wrapper.
		/// </summary>
		object IEnumerator.Current => m_o.GetAt ( m_ind );
	}
}
