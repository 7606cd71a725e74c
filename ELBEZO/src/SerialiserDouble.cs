/*
 * Moves geometry values between managed objects and flat native memory blocks allocated with
 * Marshal.AllocCoTaskMem. Each Serialise overload lays the values out as consecutive doubles in a
 * fixed order, copies them into a new block and returns the pointer, which the caller then owns
 * and must release with Marshal.FreeCoTaskMem. Each DeSerialise* reader copies a fixed count of
 * values out of a block into a new object and, unless freeMemory is false, frees the block, so the
 * pointer is dead afterwards. The extraDoubles argument only enlarges the allocation, leaving
 * trailing slots after the values. Raw copies go through CopyToNative and CopyToManaged via a byte
 * array.
 */
namespace ELBEZO {
  using System;
  using System.Runtime.InteropServices;
  using TELTALIA;

  // ********************************
  // *** class SerialiserDouble ***
  // ********************************
  internal static class SerialiserDouble {

    /// <summary>
    /// Extension on any unmanaged array: allocates Marshal.SizeOf&lt;T&gt;() bytes per element and
    /// copies the whole array, so double[2] gives a 16-byte block. An empty array fails
    /// CopyToNative's index check and throws.
    /// </summary>
    public static IntPtr Serialise<T>(this T[] arr) where T : unmanaged {
      int TSize = Marshal.SizeOf<T>();
      IntPtr ptrArr = Marshal.AllocCoTaskMem(TSize * arr.Length);
      SerialiserDouble.CopyToNative<T>(arr, 0, ptrArr, arr.Length);
      return ptrArr;
    }

    /// <summary>
    /// Lays out the two ranges as [min0, max0, min1, max1]; any extraDoubles slots after them stay
    /// 0.
    /// </summary>
    private static double[] SerialiseCore(RectangleDg rc, int extraDoubles) {
      double[] d = new double[4 + extraDoubles];
      int j = 0;
      for (int i = 0; i < 2; i++) {
        d[j++] = rc[i].m_min;
        d[j++] = rc[i].m_max;
      }
      return d;
    }

    /// <summary>
    /// Copies the full array, so the extra slots reach native memory as zeros: extraDoubles 2 gives
    /// six doubles, 48 bytes, the last two 0.
    /// </summary>
    public static IntPtr Serialise(RectangleDg rc, int extraDoubles = 0) {
      double[] d = SerialiseCore(rc, extraDoubles);
      IntPtr dataPtr = Marshal.AllocCoTaskMem(sizeof(Double) * d.Length);
      Marshal.Copy(d, 0, dataPtr, d.Length);
      return dataPtr;
    }

    /// <summary>
    /// Layout is [origin0, origin1, direction0, direction1], the order DeSerialise(Line2DDg,
    /// double[]) reads back.
    /// </summary>
    private static double[] SerialiseCore(Line2DDg line, int extraDoubles) {
      double[] d = new double[4 + extraDoubles];
      int j = 0;
      d[j++] = line.Origin[0];
      d[j++] = line.Origin[1];
      d[j++] = line.Direction[0];
      d[j++] = line.Direction[1];
      return d;
    }

    public static IntPtr Serialise(Line2DDg line, int extraDoubles = 0) {
      double[] d = SerialiseCore(line, extraDoubles);
      IntPtr dataPtr = Marshal.AllocCoTaskMem(sizeof(Double) * d.Length);
      Marshal.Copy(d, 0, dataPtr, d.Length);
      return dataPtr;
    }

    /// <summary>
    /// Allocates 3 + extraDoubles doubles but writes only x, y, z into the first three; the
    /// trailing slots keep whatever the fresh allocation held.
    /// </summary>
    public static IntPtr Serialise(double x, double y, double z, int extraDoubles = 0) {
      double[] d = new double[3 + extraDoubles];
      d[0] = x;
      d[1] = y; d[2] = z;
      IntPtr dataPtr = Marshal.AllocCoTaskMem(sizeof(Double) * d.Length);
      Marshal.Copy(d, 0, dataPtr, 3);
      return dataPtr;
    }

    /// <summary>
    /// As with the x, y, z overload, only the three coordinates are written into a block sized 3 +
    /// extraDoubles.
    /// </summary>
    public static IntPtr Serialise(PointDg pt, int extraDoubles) {
      double[] d = new double[3 + extraDoubles];
      d[0] = pt[0];
      d[1] = pt[1]; d[2] = pt[2];
      IntPtr dataPtr = Marshal.AllocCoTaskMem(sizeof(Double) * d.Length);
      Marshal.Copy(d, 0, dataPtr, 3);
      return dataPtr;
    }

    /// <summary>
    /// Two doubles, [Min, Max], with no room for extras; DeSerialiseRangeDg reads this layout.
    /// </summary>
    public static IntPtr Serialise(RangeDg r) {
      double[] d = new double[2] { r.Min, r.Max };
      return Serialise<double>(d);
    }

    public static IntPtr Serialise(T2DDg pt) {
      return Serialise(pt, 0);
    }

    /// <summary>
    /// Writes [x, y] followed by extraDoubles zeros, copying the whole array.
    /// </summary>
    public static IntPtr Serialise(T2DDg pt, int extraDoubles) {
      double[] d = new double[2 + extraDoubles];
      d[0] = pt[0];
      d[1] = pt[1];
      IntPtr dataPtr = Marshal.AllocCoTaskMem(sizeof(Double) * d.Length);
      Marshal.Copy(d, 0, dataPtr, d.Length);
      return dataPtr;
    }

    public static IntPtr Serialise(PointDg pt) {
      return Serialise(pt, 0);
    }

    public static IntPtr Serialise(VectDg v) {
      return Serialise(v, 0);
    }

    /// <summary>
    /// Like the point overload: three components written into a block sized 3 + extraDoubles.
    /// </summary>
    public static IntPtr Serialise(VectDg v, int extraDoubles) {
      double[] d = new double[3 + extraDoubles];
      d[0] = v[0];
      d[1] = v[1]; d[2] = v[2];
      IntPtr dataPtr = Marshal.AllocCoTaskMem(sizeof(Double) * d.Length);
      Marshal.Copy(d, 0, dataPtr, 3);
      return dataPtr;
    }

    /// <summary>
    /// Layout is [origin0..2, direction0..2], matching DeSerialise(LineDg, double[]).
    /// </summary>
    private static double[] SerialiseCore(LineDg line, int extraDoubles) {
      double[] d = new double[6 + extraDoubles];
      int j = 0;
      d[j++] = line.Origin[0];
      d[j++] = line.Origin[1]; d[j++] = line.Origin[2];
      d[j++] = line.Direction[0];
      d[j++] = line.Direction[1]; d[j++] = line.Direction[2];
      return d;
    }

    /// <summary>
    /// Writes only the six line values; extra slots are allocated but not written.
    /// </summary>
    public static IntPtr Serialise(LineDg line, int extraDoubles) {
      double[] d = SerialiseCore(line, extraDoubles);
      IntPtr dataPtr = Marshal.AllocCoTaskMem(sizeof(Double) * d.Length);
      Marshal.Copy(d, 0, dataPtr, 6);
      return dataPtr;
    }

    public static IntPtr Serialise(LineDg line) {
      return Serialise(line, 0);
    }

    /// <summary>
    /// Overwrites the components of line's existing Origin and Direction in place from d[0..5]; d
    /// needs at least six elements.
    /// </summary>
    public static void DeSerialise(LineDg line, double[] d) {
      line.Origin[0] = d[0];
      line.Origin[1] = d[1];
      line.Origin[2] = d[2];
      line.Direction[0] = d[3];
      line.Direction[1] = d[4];
      line.Direction[2] = d[5];
    }
    /// <summary>
    /// When freeMemory is true the native block is released after the copy, so data must not be used
    /// again.
    /// </summary>
    public static LineDg DeSerialiseLineDg(IntPtr data, bool freeMemory = true) {
      // Reads six doubles whatever the extra slot count, so blocks from Serialise(LineDg,
      // extraDoubles) read back too.
      double[] d = DeSerialiseIntPtr<double>(data, 6, freeMemory);
      LineDg ret = new LineDg();
      DeSerialise(ret, d);
      return ret;
    }

    public static void DeSerialise(Line2DDg line, double[] d) {
      line.Origin[0] = d[0];
      line.Origin[1] = d[1];
      line.Direction[0] = d[2];
      line.Direction[1] = d[3];
    }

    public static Line2DDg DeSerialiseLine2DDg(IntPtr data, bool freeMemory = true) {
      // Reads four doubles in the Line2DDg layout.
      double[] d = DeSerialiseIntPtr<double>(data, 4, freeMemory);
      Line2DDg ret = new Line2DDg();
      DeSerialise(ret, d);
      return ret;
    }

    public static BoxDg DeSerialiseBoxDg(IntPtr data, bool freeMemory = true) {
      // Six doubles as per-axis min then max, the layout SerialiseCore(BoxDg) writes.
      double[] d = DeSerialiseIntPtr<double>(data, 6, freeMemory);
      BoxDg ret = new BoxDg();
      DeSerialise(ret, d);
      return ret;
    }

    /// <summary>
    /// Writes into box's own ranges through its indexer, axes 0 to 2.
    /// </summary>
    private static void DeSerialise(BoxDg box, double[] d) {
      box[0].Min = d[0]; box[0].Max = d[1];
      box[1].Min = d[2]; box[1].Max = d[3];
      box[2].Min = d[4]; box[2].Max = d[5];
    }

    /// <summary>
    /// Origin from d[0..2], normal from d[3..5], the order SerialiseCore(PlaneDg) writes.
    /// </summary>
    public static void DeSerialise(PlaneDg plane, double[] d) {
      plane.Origin[0] = d[0];
      plane.Origin[1] = d[1];
      plane.Origin[2] = d[2];
      plane.Normal[0] = d[3];
      plane.Normal[1] = d[4];
      plane.Normal[2] = d[5];
    }
    public static PlaneDg DeSerialisePlaneDg(IntPtr data, bool freeMemory = true) {
      double[] d = DeSerialiseIntPtr<double>(data, 6, freeMemory);
      PlaneDg ret = new PlaneDg();
      DeSerialise(ret, d);
      return ret;
    }

    public static PointDg DeSerialisePointDg(IntPtr data, bool freeMemory = true) {
      // Reads three doubles; any trailing extra slots are ignored.
      double[] d = DeSerialiseIntPtr<double>(data, 3, freeMemory);
      return new PointDg(d[0], d[1], d[2]);
    }
    public static VectDg DeSerialiseVectDg(IntPtr data, bool freeMemory = true) {
      double[] d = DeSerialiseIntPtr<double>(data, 3, freeMemory);
      return new VectDg(d[0], d[1], d[2]);
    }

    public static T2DDg DeSerialiseT2DDg(IntPtr data, bool freeMemory = true) {
      double[] d = DeSerialiseIntPtr<double>(data, 2, freeMemory);
      return new T2DDg(d[0], d[1]);
    }

    public static PairIntDg DeSerialisePairIntDg(IntPtr data, bool freeMemory = true) {
      // Reads two 32-bit ints, 8 bytes, not doubles.
      int[] d = DeSerialiseIntPtr<int>(data, 2, freeMemory);
      return new PairIntDg(d[0], d[1]);
    }

    // *** Range ***
    public static RangeDg DeSerialiseRangeDg(double[] d) {
      // Fills the fields directly from d[0] and d[1]; d needs at least two elements.
      RangeDg ret = new RangeDg();
      ret.m_min = d[0];
      ret.m_max = d[1];

      return ret;
    }

    public static RangeDg DeSerialiseRangeDg(IntPtr data, bool freeMemory = true) {
      double[] d = DeSerialiseIntPtr<double>(data, 2, freeMemory);
      return DeSerialiseRangeDg(d);
    }

    public static RectangleDg DeSerialiseRectangleDg(IntPtr data, bool freeMemory = true) {
      // Passes the four doubles to the RectangleDg constructor in block order.
      double[] d = DeSerialiseIntPtr<double>(data, 4, freeMemory);
      return new RectangleDg(d[0], d[1], d[2], d[3]);
    }

    /// <summary>
    /// Copies exactly size elements; the native block must be at least that large. If freeMemory is true,
    /// the block must have come from AllocCoTaskMem.
    /// </summary>
    public static T[] DeSerialiseIntPtr<T>(this IntPtr data, int size, bool freeMemory = true) where T : unmanaged {
      T[] d = new T[size];
      SerialiserDouble.CopyToManaged<T>(data, d, 0, size);
      // The copy is finished before the free, so the returned array never refers to the released
      // block.
      if (freeMemory) {
        Marshal.FreeCoTaskMem(data);
      }
      return d;
    }

    /// <summary>
    /// Releases what a VARIANT written by Marshal.GetNativeVariantForObject owns, as VariantClear
    /// does: a text's BSTR or an object's interface reference. The buffer stays the caller's.
    /// </summary>
    public static void ClearVariant(IntPtr pVariant) {
      short vt = Marshal.ReadInt16(pVariant);
      // vt is the first 16-bit field; after three reserved 16-bit words the value union starts at
      // byte offset 8 on both 32- and 64-bit layouts.
      IntPtr value = Marshal.ReadIntPtr(pVariant, 8);
      // Other variant types, such as numbers, own nothing and are left as they are.
      if (vt == (short)VarEnum.VT_BSTR)
        Marshal.FreeBSTR(value);
      else if ((vt == (short)VarEnum.VT_UNKNOWN || vt == (short)VarEnum.VT_DISPATCH) && value != IntPtr.Zero)
        Marshal.Release(value);
    }

    public static T[] DeSerialiseInteropArray<T>(IntPtr data, bool freeMemory = true) where T : unmanaged {
      // The block starts with a 32-bit element count and the elements follow right after it: a
      // count of 3 followed by three doubles yields a three-element array, and a count of 0 an
      // empty one.
      int[] buff = new int[1];
      Marshal.Copy(data, buff, 0, 1);
      int dim = buff[0];
      // A negative count makes this allocation throw.
      T[] d = new T[dim];
      SerialiserDouble.CopyToManaged<T>(data + sizeof(int), d, 0, dim);
      // Frees from the block's start, which covers the count prefix too.
      if (freeMemory)
        Marshal.FreeCoTaskMem(data);
      return d;
    }

    /// <summary>
    /// Checks arguments in order, then pins source so the garbage collector cannot move it while
    /// its address is used. startIndex must be below source.Length, so an empty source always
    /// throws, even with length 0.
    /// </summary>
    private static void CopyToNative<T>(T[] source, int startIndex, IntPtr destination, int length) where T : unmanaged {
      if (source == null) {
        throw new ArgumentNullException("source");
      }
      else if (destination == IntPtr.Zero) {
        throw new ArgumentNullException("destination");
      }
      else if (startIndex < 0 || startIndex >= source.Length) {
        throw new ArgumentOutOfRangeException("startIndex", "Start index is out of range");
      }
      else if ((startIndex + length) > source.Length) {
        throw new ArgumentException("The sum of startIndex and length is greater than the length of the source array");
      }
      GCHandle sourceHandle = GCHandle.Alloc(source, GCHandleType.Pinned);
      try {
        long startOffset = startIndex * Marshal.SizeOf<T>();
        IntPtr sourcePtr = IntPtr.Add(sourceHandle.AddrOfPinnedObject(), (int)startOffset);
        // Data passes through a byte array because Marshal.Copy has no overload for a generic T[];
        // it holds length times element size bytes, so 3 doubles are 24 bytes.
        byte[] buff = new byte[length * Marshal.SizeOf<T>()];
        Marshal.Copy(sourcePtr, buff, 0, buff.Length);
        Marshal.Copy(buff, 0, destination, buff.Length);
      }
      finally {
        // Unpinning in finally keeps the array from staying pinned when a copy throws.
        sourceHandle.Free();
      }
    }

    /// <summary>
    /// Reverse of CopyToNative: reads length times element size bytes from source into a byte
    /// array, then Buffer.BlockCopy places them at byte offset startIndex times element size.
    /// Unlike CopyToNative, length 0 with an empty destination passes the checks. Buffer.BlockCopy
    /// accepts only arrays of primitive types, so T must be one such as double or int, not a
    /// struct.
    /// </summary>
    private static void CopyToManaged<T>(IntPtr source, T[] destination, int startIndex, int length) where T : unmanaged {
      if (source == IntPtr.Zero) {
        throw new ArgumentNullException("source");
      }
      else if (destination == null) {
        throw new ArgumentNullException("destination");
      }
      else if (startIndex < 0) {
        throw new ArgumentOutOfRangeException("startIndex", "ArgumentOutOfRange_StartIndex");
      }
      else if (length < 0) {
        throw new ArgumentOutOfRangeException("length", "ArgumentOutOfRange_NeedNonNegNum");
      }
      else if ((startIndex + length) > destination.Length) {
        throw new ArgumentException("The sum of startIndex and length is greater than the length of the destination array");
      }
      int destSize = length * Marshal.SizeOf<T>();
      byte[] tempDestination = new byte[destSize];
      Marshal.Copy(source, tempDestination, 0, destSize);
      Buffer.BlockCopy(tempDestination, 0, destination, startIndex * Marshal.SizeOf<T>(), destSize);
    }

    /// <summary>
    /// Layout is [min0, max0, min1, max1, min2, max2], matching DeSerialise(BoxDg, double[]).
    /// </summary>
    private static double[] SerialiseCore(BoxDg box, int extraDoubles) {
      double[] d = new double[6 + extraDoubles];
      int j = 0;
      for (int i = 0; i < 3; i++) {
        d[j++] = box[i].m_min;
        d[j++] = box[i].m_max;
      }
      return d;
    }
    
    /// <summary>
    /// Copies the full array, extra zero slots included.
    /// </summary>
    public static IntPtr Serialise(BoxDg box, int extraDoubles = 0) {
      double[] d = SerialiseCore(box, extraDoubles);
      IntPtr dataPtr = Marshal.AllocCoTaskMem(sizeof(Double) * d.Length);
      Marshal.Copy(d, 0, dataPtr, d.Length);
      return dataPtr;
    }
    
    /// <summary>
    /// Layout is [origin0..2, normal0..2], matching DeSerialise(PlaneDg, double[]).
    /// </summary>
    private static double[] SerialiseCore(PlaneDg plane, int extraDoubles) {
      double[] d = new double[6 + extraDoubles];
      int j = 0;
      d[j++] = plane.Origin[0];
      d[j++] = plane.Origin[1]; d[j++] = plane.Origin[2];
      d[j++] = plane.Normal[0];
      d[j++] = plane.Normal[1]; d[j++] = plane.Normal[2];
      return d;
    }

    /// <summary>
    /// Only the six plane values are copied.
    /// </summary>
    public static IntPtr Serialise(PlaneDg plane, int extraDoubles = 0) {
      double[] d = SerialiseCore(plane, extraDoubles);
      IntPtr dataPtr = Marshal.AllocCoTaskMem(sizeof(Double) * d.Length);
      Marshal.Copy(d, 0, dataPtr, 6);
      return dataPtr;
    }
  } // class SerialiserDouble

} // namespace ELBEZO
