/*
 * Declares the boundary between managed code and one native library: P/Invoke entry points grouped
 * by return type, plus the delegate types the library calls back through. Apart from AddRef and
 * the five registration imports, every entry point takes a class name, an instance pointer and a
 * method name, then a fixed list of typed arguments. A caller therefore picks an import by the
 * types it must pass and receive, and puts its target in those first three arguments. Callers
 * register their delegates against a native adaptor pointer and then make calls. The class holds
 * no state, so keeping delegates alive and pointers valid is up to its callers.
 */
using System;
using System.Runtime.InteropServices;

namespace ELBEZO
{
    /// <summary>
    /// Contains only extern declarations and delegate types, with no method bodies. Each import's
    /// behaviour is whatever the native export does; this class only fixes how arguments cross the
    /// boundary. The imports are internal, so only this assembly can call them, while the delegate
    /// types are public so handlers can be declared in other assemblies.
    /// </summary>
    public static class DgPi
    {
        #region DllImports

        /// <summary>
        /// The runtime looks this name up through its native library search on the first call to
        /// any import, not when the class is loaded. If the file cannot be found, every call throws
        /// DllNotFoundException. A single missing export throws EntryPointNotFoundException only
        /// for the import that names it.
        /// </summary>
        private const string libraryName = "DgPiAdaptor.dll";

        // Most DLL imports use a naming convention (encoding) to indicate the number and type of
        //  arguments and return values. These are intended to be easier to import and use within
        //  managed wrapper classes. 
        // Legend
        // Voi -> void
        // Str -> string
        // Int -> long (64-bit signed)
        // Dbl -> double
        // Ptr -> IntPtr
        // The end of each import trails one or more numbers to indicate overload distinction.

        [DllImport(libraryName, CharSet = CharSet.Ansi, SetLastError = true)]
        internal static extern long DgPi_AddRef_156(IntPtr iNative);

        /// <summary>
        /// The marshaler turns the delegate into a native function-pointer stub, and that stub
        /// lives only as long as the delegate object does. The caller must keep the delegate in a
        /// field for as long as the native side may call it. Otherwise garbage collection can
        /// reclaim the stub, and a later callback jumps into freed memory.
        /// </summary>
        [DllImport(libraryName, CharSet = CharSet.Ansi, SetLastError = true)]
        internal static extern void DgPi_RegisterCurObjectChangedCallback_18(
            [In, MarshalAs(UnmanagedType.FunctionPtr)] CurObjectCallBackType callBackFunction,
            IntPtr ptrNativeAdaptor);

        /// <summary>
        /// The same lifetime rule applies to this registration. Each registration import is typed
        /// to its own delegate, so a handler with the wrong signature fails at compile time instead
        /// of corrupting the stack at callback time.
        /// </summary>
        [DllImport(libraryName, CharSet = CharSet.Ansi, SetLastError = true)]
        internal static extern void DgPi_RegisterSelectionCallback_151(
            [In, MarshalAs(UnmanagedType.FunctionPtr)] SelectionCallBackType callBackFunction,
            IntPtr ptrNativeAdaptor);

        /// <summary>
        /// The ints delivered to this delegate are 32-bit, unlike the 64-bit long used by every Int
        /// import. A value outside the int range cannot come through this callback intact.
        /// </summary>
        [DllImport(libraryName, CharSet = CharSet.Ansi, SetLastError = true)]
        internal static extern void DgPi_RegisterInitIntCallback_150(
            [In, MarshalAs(UnmanagedType.FunctionPtr)] IntIntCallBackType callBackFunction,
            IntPtr ptrNativeAdaptor);

        /// <summary>
        /// The two object parameters of this delegate arrive as COM VARIANTs that the marshaler
        /// converts to managed objects. A handler must therefore test their runtime type, for
        /// example int, double or string, before using them.
        /// </summary>
        [DllImport(libraryName, CharSet = CharSet.Ansi, SetLastError = true)]
        internal static extern void DgPi_RegisterMicsCallback_152(
            [In, MarshalAs(UnmanagedType.FunctionPtr)] MiscCallBackType callBackFunction,
            IntPtr ptrNativeAdaptor);

        /// <summary>
        /// The delegate registered here receives no adaptor pointer. A handler shared by several
        /// adaptors cannot tell from its arguments which adaptor raised the event.
        /// </summary>
        [DllImport(libraryName, CharSet = CharSet.Ansi, SetLastError = true)]
        internal static extern void DgPi_RegisterNotifyExplorerCallback_157(
            [In, MarshalAs(UnmanagedType.FunctionPtr)] NotifyExplorerCallBackType callBackFunction,
            IntPtr ptrNativeAdaptor);

        #region ! void
        /// <summary>
        /// Worked reading of the legend: DgPi_Voi_Str1Int1_1 returns nothing and takes one string,
        /// then one 64-bit integer, after the three fixed arguments. With CharSet.Ansi, each string
        /// is copied into a null-terminated ANSI buffer for the duration of the call. Characters
        /// the current code page cannot hold are replaced, and a null string arrives as a null
        /// pointer.
        /// </summary>
        [DllImport(libraryName, CharSet = CharSet.Ansi, SetLastError = true)]
        internal static extern void DgPi_Voi_Str1Int1_1(string className,
            IntPtr ptrClassInstance, string method, string s0, long int0);

        /// <summary>
        /// The ANSI buffer made for s0 is released as soon as the call returns. Native code that
        /// wants to keep the text must copy it before returning.
        /// </summary>
        [DllImport(libraryName, CharSet = CharSet.Ansi, SetLastError = true)]
        internal static extern void DgPi_Voi_Str1_12(string className,
            IntPtr ptrClassInstance, string method, string s0);

        /// <summary>
        /// Each of the two strings gets its own temporary buffer, and they are passed in
        /// declaration order, s0 before s1.
        /// </summary>
        [DllImport(libraryName, CharSet = CharSet.Ansi, SetLastError = true)]
        internal static extern void DgPi_Voi_Str2_2(string className,
            IntPtr ptrClassInstance, string method, string s0, string s1);

        /// <summary>
        /// Voi1 stands for an empty argument list, so only the class name, instance pointer and
        /// method name are passed.
        /// </summary>
        [DllImport(libraryName, CharSet = CharSet.Ansi, SetLastError = true)]
        internal static extern void DgPi_Voi_Voi1_15(string className,
            IntPtr ptrClassInstance, string method);

        /// <summary>
        /// Dbl values are 8-byte IEEE doubles passed by value. A native parameter declared as float
        /// would read the wrong bits.
        /// </summary>
        [DllImport(libraryName, CharSet = CharSet.Ansi, SetLastError = true)]
        internal static extern void DgPi_Voi_Str1Dbl1_6(string className,
            IntPtr ptrClassInstance, string method, string str0, double dbl0);

        /// <summary>
        /// IntPtr arguments pass through as raw pointer-sized values; the marshaler neither copies
        /// nor pins what they point to. Memory behind them, such as a block from
        /// Marshal.AllocHGlobal, must stay allocated until the call returns, and whoever allocated
        /// it frees it.
        /// </summary>
        [DllImport(libraryName, CharSet = CharSet.Ansi, SetLastError = true)]
        internal static extern void DgPi_Voi_Str1Ptr1_146(string className,
            IntPtr ptrClassInstance, string method, string str0, IntPtr ptr0);

        /// <summary>
        /// Int maps to C# long, which is always 64 bits, so the native parameter must be a 64-bit
        /// integer. A native long, which is 32 bits on Windows, would be read with the wrong width.
        /// </summary>
        [DllImport(libraryName, CharSet = CharSet.Ansi, SetLastError = true)]
        internal static extern void DgPi_Voi_Int1_14(string className,
            IntPtr ptrClassInstance, string method, long int0);

        /// <summary>
        /// Int1Dbl4 decodes to one long followed by four doubles, so the call carries 3 + 5 = 8
        /// arguments in all.
        /// </summary>
        [DllImport(libraryName, CharSet = CharSet.Ansi, SetLastError = true)]
        internal static extern void DgPi_Voi_Int1Dbl4_145(string className,
            IntPtr ptrClassInstance, string method, long int0, double dbl0, double dbl1, double dbl2, double dbl3);

        /// <summary>
        /// Here the integer comes before the string, the reverse of DgPi_Voi_Str1Int1_1. The two
        /// imports carry the same types but are not interchangeable, because argument order is part
        /// of each signature.
        /// </summary>
        [DllImport(libraryName, CharSet = CharSet.Ansi, SetLastError = true)]
        internal static extern void DgPi_Voi_Int1Str1_112(string className,
            IntPtr ptrClassInstance, string method, long int0, string s0);

        /// <summary>
        /// Nothing comes back from a void import. A native failure is visible only through
        /// Marshal.GetLastWin32Error, and only if the native side set a last-error value.
        /// </summary>
        [DllImport(libraryName, CharSet = CharSet.Ansi, SetLastError = true)]
        internal static extern void DgPi_Voi_Int2_33(string className,
            IntPtr ptrClassInstance, string method, long int0, long int1);

        /// <summary>
        /// Two longs and then one double, so 3 + 3 = 6 arguments.
        /// </summary>
        [DllImport(libraryName, CharSet = CharSet.Ansi, SetLastError = true)]
        internal static extern void DgPi_Voi_Int2Dbl1_82(string className,
            IntPtr ptrClassInstance, string method, long int0, long int1, double dbl0);

        /// <summary>
        /// Differs from the previous import only by a second trailing double, which gives 7
        /// arguments.
        /// </summary>
        [DllImport(libraryName, CharSet = CharSet.Ansi, SetLastError = true)]
        internal static extern void DgPi_Voi_Int2Dbl2_86(string className,
            IntPtr ptrClassInstance, string method, long int0, long int1, double dbl0, double dbl1);

        /// <summary>
        /// Int2Dbl5 decodes to two longs and five doubles, so 3 + 7 = 10 arguments.
        /// </summary>
        [DllImport(libraryName, CharSet = CharSet.Ansi, SetLastError = true)]
        internal static extern void DgPi_Voi_Int2Dbl5_114(string className,
            IntPtr ptrClassInstance, string method, long int0, long int1, double dbl0, double dbl1, double dbl2, double dbl3, double dbl4);

        /// <summary>
        /// The longest run of doubles in the class: one long and eight doubles, so 3 + 9 = 12
        /// arguments in all.
        /// </summary>
        [DllImport(libraryName, CharSet = CharSet.Ansi, SetLastError = true)]
        internal static extern void DgPi_Voi_Int1Dbl8_115(string className,
            IntPtr ptrClassInstance, string method, long int0, double dbl0, double dbl1, double dbl2, double dbl3, double dbl4, double dbl5, double dbl6, double dbl7);

        /// <summary>
        /// The type groups appear in the order Int, Dbl, Ptr, so the pointer comes after all four
        /// doubles: 3 + 7 = 10 arguments.
        /// </summary>
        [DllImport(libraryName, CharSet = CharSet.Ansi, SetLastError = true)]
        internal static extern void DgPi_Voi_Int2Dbl4Ptr1_78(string className,
            IntPtr ptrClassInstance, string method, long int0, long int1, double dbl0, double dbl1, double dbl2, double dbl3, IntPtr ptr0);

        /// <summary>
        /// Three longs, each passed as a full 64-bit value.
        /// </summary>
        [DllImport(libraryName, CharSet = CharSet.Ansi, SetLastError = true)]
        internal static extern void DgPi_Voi_Int3_83(string className,
            IntPtr ptrClassInstance, string method, long int0, long int1, long int2);

        /// <summary>
        /// Int3Dbl1Ptr1 carries three longs, one double and one pointer; the next import differs
        /// only by a second pointer at the end.
        /// </summary>
        [DllImport(libraryName, CharSet = CharSet.Ansi, SetLastError = true)]
        internal static extern void DgPi_Voi_Int3Dbl1Ptr1_76(string className,
            IntPtr ptrClassInstance, string method, long int0, long int1, long int2, double dbl0, IntPtr ptr0);

        /// <summary>
        /// Same leading types as the previous import, plus ptr1, which gives 3 + 6 = 9 arguments.
        /// </summary>
        [DllImport(libraryName, CharSet = CharSet.Ansi, SetLastError = true)]
        internal static extern void DgPi_Voi_Int3Dbl1Ptr2_77(string className,
            IntPtr ptrClassInstance, string method, long int0, long int1, long int2, double dbl0, IntPtr ptr0, IntPtr ptr1);

        /// <summary>
        /// Three longs followed by one pointer, with no double between them.
        /// </summary>
        [DllImport(libraryName, CharSet = CharSet.Ansi, SetLastError = true)]
        internal static extern void DgPi_Voi_Int3Ptr1_142(string className,
            IntPtr ptrClassInstance, string method, long int0, long int1, long int2, IntPtr ptr0);

        /// <summary>
        /// Int3Ptr4 decodes to three longs and four pointers, so 3 + 7 = 10 arguments.
        /// </summary>
        [DllImport(libraryName, CharSet = CharSet.Ansi, SetLastError = true)]
        internal static extern void DgPi_Voi_Int3Ptr4_74(string className,
            IntPtr ptrClassInstance, string method, long int0, long int1, long int2, IntPtr ptr0, IntPtr ptr1, IntPtr ptr2, IntPtr ptr3);

        /// <summary>
        /// Four longs only, so 7 arguments.
        /// </summary>
        [DllImport(libraryName, CharSet = CharSet.Ansi, SetLastError = true)]
        internal static extern void DgPi_Voi_Int4_129(string className,
            IntPtr ptrClassInstance, string method, long int0, long int1, long int2, long int3);

        /// <summary>
        /// Int4Ptr5 carries 3 + 9 = 12 arguments. The next import adds one more pointer, which
        /// gives 13.
        /// </summary>
        [DllImport(libraryName, CharSet = CharSet.Ansi, SetLastError = true)]
        internal static extern void DgPi_Voi_Int4Ptr5_132(string className,
            IntPtr ptrClassInstance, string method, long int0, long int1, long int2, long int3, IntPtr ptr0, IntPtr ptr1, IntPtr ptr2, IntPtr ptr3, IntPtr ptr4);

        /// <summary>
        /// The widest void signature in the class: 4 longs and 6 pointers after the fixed three, so
        /// 13 arguments.
        /// </summary>
        [DllImport(libraryName, CharSet = CharSet.Ansi, SetLastError = true)]
        internal static extern void DgPi_Voi_Int4Ptr6_133(string className,
            IntPtr ptrClassInstance, string method, long int0, long int1, long int2, long int3, IntPtr ptr0, IntPtr ptr1, IntPtr ptr2, IntPtr ptr3, IntPtr ptr4, IntPtr ptr5);

        /// <summary>
        /// Pointer counts in this Int2Ptr family run from one to four across this import and the
        /// next three.
        /// </summary>
        [DllImport(libraryName, CharSet = CharSet.Ansi, SetLastError = true)]
        internal static extern void DgPi_Voi_Int2Ptr1_55(string className,
            IntPtr ptrClassInstance, string method, long int0, long int1, IntPtr ptr0);

        [DllImport(libraryName, CharSet = CharSet.Ansi, SetLastError = true)]
        internal static extern void DgPi_Voi_Int2Ptr2_54(string className,
            IntPtr ptrClassInstance, string method, long int0, long int1, IntPtr ptr0, IntPtr ptr1);

        /// <summary>
        /// Int2Ptr3 takes two longs and three pointers, so 8 arguments in all.
        /// </summary>
        [DllImport(libraryName, CharSet = CharSet.Ansi, SetLastError = true)]
        internal static extern void DgPi_Voi_Int2Ptr3_75(string className,
            IntPtr ptrClassInstance, string method, long int0, long int1, IntPtr ptr0, IntPtr ptr1, IntPtr ptr2);

        [DllImport(libraryName, CharSet = CharSet.Ansi, SetLastError = true)]
        internal static extern void DgPi_Voi_Int2Ptr4_118(string className,
            IntPtr ptrClassInstance, string method, long int0, long int1, IntPtr ptr0, IntPtr ptr1, IntPtr ptr2, IntPtr ptr3);

        /// <summary>
        /// Int1Dbl1 through Int1Dbl4 share one long and then add one double per step, so they carry
        /// 5, 6, 7 and 8 arguments.
        /// </summary>
        [DllImport(libraryName, CharSet = CharSet.Ansi, SetLastError = true)]
        internal static extern void DgPi_Voi_Int1Dbl1_48(string className,
            IntPtr ptrClassInstance, string method, long int0, double dbl0);

        [DllImport(libraryName, CharSet = CharSet.Ansi, SetLastError = true)]
        internal static extern void DgPi_Voi_Int1Dbl2_72(string className,
            IntPtr ptrClassInstance, string method, long int0, double dbl0, double dbl1);

        [DllImport(libraryName, CharSet = CharSet.Ansi, SetLastError = true)]
        internal static extern void DgPi_Voi_Int1Dbl3_70(string className,
            IntPtr ptrClassInstance, string method, long int0, double dbl0, double dbl1, double dbl2);

        [DllImport(libraryName, CharSet = CharSet.Ansi, SetLastError = true)]
        internal static extern void DgPi_Voi_Int1Dbl4_155(string className,
            IntPtr ptrClassInstance, string method, long int0, double dbl0, double dbl1, double dbl2, double dbl3);

        /// <summary>
        /// One long, one double, then pointers; the Ptr count distinguishes this import from the
        /// next two.
        /// </summary>
        [DllImport(libraryName, CharSet = CharSet.Ansi, SetLastError = true)]
        internal static extern void DgPi_Voi_Int1Dbl1Ptr1_79(string className,
            IntPtr ptrClassInstance, string method, long int0, double dbl0, IntPtr ptr0);

        [DllImport(libraryName, CharSet = CharSet.Ansi, SetLastError = true)]
        internal static extern void DgPi_Voi_Int1Dbl1Ptr2_80(string className,
            IntPtr ptrClassInstance, string method, long int0, double dbl0, IntPtr ptr0, IntPtr ptr1);

        /// <summary>
        /// Int1Dbl1Ptr4 carries 3 + 6 = 9 arguments.
        /// </summary>
        [DllImport(libraryName, CharSet = CharSet.Ansi, SetLastError = true)]
        internal static extern void DgPi_Voi_Int1Dbl1Ptr4_117(string className,
            IntPtr ptrClassInstance, string method, long int0, double dbl0, IntPtr ptr0, IntPtr ptr1, IntPtr ptr2, IntPtr ptr3);

        [DllImport(libraryName, CharSet = CharSet.Ansi, SetLastError = true)]
        internal static extern void DgPi_Voi_Int1Dbl2Ptr1_120(string className,
            IntPtr ptrClassInstance, string method, long int0, double dbl0, double dbl1, IntPtr ptr0);

        /// <summary>
        /// Int2Dbl1Ptr1, Int2Dbl1Ptr2 and Int2Dbl1Ptr4 differ only in how many pointers follow the
        /// double: one, two and four.
        /// </summary>
        [DllImport(libraryName, CharSet = CharSet.Ansi, SetLastError = true)]
        internal static extern void DgPi_Voi_Int2Dbl1Ptr1_130(string className,
            IntPtr ptrClassInstance, string method, long int0, long int1, double dbl0, IntPtr ptr0);

        [DllImport(libraryName, CharSet = CharSet.Ansi, SetLastError = true)]
        internal static extern void DgPi_Voi_Int2Dbl1Ptr2_119(string className,
            IntPtr ptrClassInstance, string method, long int0, long int1, double dbl0, IntPtr ptr0, IntPtr ptr1);

        [DllImport(libraryName, CharSet = CharSet.Ansi, SetLastError = true)]
        internal static extern void DgPi_Voi_Int2Dbl1Ptr4_81(string className,
            IntPtr ptrClassInstance, string method, long int0, long int1, double dbl0, IntPtr ptr0, IntPtr ptr1, IntPtr ptr2, IntPtr ptr3);

        /// <summary>
        /// Two longs and three doubles, so 8 arguments.
        /// </summary>
        [DllImport(libraryName, CharSet = CharSet.Ansi, SetLastError = true)]
        internal static extern void DgPi_Voi_Int2Dbl3_115(string className,
            IntPtr ptrClassInstance, string method, long int0, long int1, double dbl0, double dbl1, double dbl2);

        /// <summary>
        /// The Int1PtrN imports take one long followed by N pointers, for N from 1 to 4.
        /// </summary>
        [DllImport(libraryName, CharSet = CharSet.Ansi, SetLastError = true)]
        internal static extern void DgPi_Voi_Int1Ptr1_35(string className,
            IntPtr ptrClassInstance, string method, long int0, IntPtr ptr0);

        [DllImport(libraryName, CharSet = CharSet.Ansi, SetLastError = true)]
        internal static extern void DgPi_Voi_Int1Ptr2_71(string className,
            IntPtr ptrClassInstance, string method, long int0, IntPtr ptr0, IntPtr ptr1);

        [DllImport(libraryName, CharSet = CharSet.Ansi, SetLastError = true)]
        internal static extern void DgPi_Voi_Int1Ptr3_111(string className,
            IntPtr ptrClassInstance, string method, long int0, IntPtr ptr0, IntPtr ptr1, IntPtr ptr2);

        [DllImport(libraryName, CharSet = CharSet.Ansi, SetLastError = true)]
        internal static extern void DgPi_Voi_Int1Ptr4_148(string className,
            IntPtr ptrClassInstance, string method, long int0, IntPtr ptr0, IntPtr ptr1, IntPtr ptr2, IntPtr ptr3);

        /// <summary>
        /// The DblN imports pass N doubles and nothing else after the fixed three. The family has
        /// 1, 2, 3, 4, 6 and 7 but no 5.
        /// </summary>
        [DllImport(libraryName, CharSet = CharSet.Ansi, SetLastError = true)]
        internal static extern void DgPi_Voi_Dbl1_44(string className,
            IntPtr ptrClassInstance, string method, double dbl0);

        [DllImport(libraryName, CharSet = CharSet.Ansi, SetLastError = true)]
        internal static extern void DgPi_Voi_Dbl2_58(string className,
            IntPtr ptrClassInstance, string method, double dbl0, double dbl1);

        [DllImport(libraryName, CharSet = CharSet.Ansi, SetLastError = true)]
        internal static extern void DgPi_Voi_Dbl3_42(string className,
            IntPtr ptrClassInstance, string method, double dbl0, double dbl1, double dbl2);

        [DllImport(libraryName, CharSet = CharSet.Ansi, SetLastError = true)]
        internal static extern void DgPi_Voi_Dbl4_52(string className,
            IntPtr ptrClassInstance, string method, double dbl0, double dbl1, double dbl2, double dbl3);

        [DllImport(libraryName, CharSet = CharSet.Ansi, SetLastError = true)]
        internal static extern void DgPi_Voi_Dbl6_150(string className,
            IntPtr ptrClassInstance, string method, double dbl0, double dbl1, double dbl2, double dbl3, double dbl4, double dbl5);

        /// <summary>
        /// Dbl7 decodes to seven doubles, so 10 arguments.
        /// </summary>
        [DllImport(libraryName, CharSet = CharSet.Ansi, SetLastError = true)]
        internal static extern void DgPi_Voi_Dbl7_53(string className,
            IntPtr ptrClassInstance, string method, double dbl0, double dbl1, double dbl2, double dbl3, double dbl4, double dbl5, double dbl6);

        /// <summary>
        /// Three doubles, then one pointer.
        /// </summary>
        [DllImport(libraryName, CharSet = CharSet.Ansi, SetLastError = true)]
        internal static extern void DgPi_Voi_Dbl3Ptr1_100(string className,
            IntPtr ptrClassInstance, string method, double dbl0, double dbl1, double dbl2, IntPtr ptr0);

        /// <summary>
        /// The Dbl1PtrN imports take one double followed by N pointers, for N from 1 to 3.
        /// </summary>
        [DllImport(libraryName, CharSet = CharSet.Ansi, SetLastError = true)]
        internal static extern void DgPi_Voi_Dbl1Ptr1_51(string className,
            IntPtr ptrClassInstance, string method, double dbl0, IntPtr ptr0);

        [DllImport(libraryName, CharSet = CharSet.Ansi, SetLastError = true)]
        internal static extern void DgPi_Voi_Dbl1Ptr2_73(string className,
            IntPtr ptrClassInstance, string method, double dbl0, IntPtr ptr0, IntPtr ptr1);

        [DllImport(libraryName, CharSet = CharSet.Ansi, SetLastError = true)]
        internal static extern void DgPi_Voi_Dbl1Ptr3_84(string className,
            IntPtr ptrClassInstance, string method, double dbl0, IntPtr ptr0, IntPtr ptr1, IntPtr ptr2);

        /// <summary>
        /// The Dbl2PtrN imports take two doubles followed by N pointers, for N from 1 to 3.
        /// </summary>
        [DllImport(libraryName, CharSet = CharSet.Ansi, SetLastError = true)]
        internal static extern void DgPi_Voi_Dbl2Ptr1_128(string className,
            IntPtr ptrClassInstance, string method, double dbl0, double dbl1, IntPtr ptr0);

        [DllImport(libraryName, CharSet = CharSet.Ansi, SetLastError = true)]
        internal static extern void DgPi_Voi_Dbl2Ptr2_127(string className,
            IntPtr ptrClassInstance, string method, double dbl0, double dbl1, IntPtr ptr0, IntPtr ptr1);

        [DllImport(libraryName, CharSet = CharSet.Ansi, SetLastError = true)]
        internal static extern void DgPi_Voi_Dbl2Ptr3_153(string className,
            IntPtr ptrClassInstance, string method, double dbl0, double dbl1, IntPtr ptr0, IntPtr ptr1, IntPtr ptr2);

        /// <summary>
        /// The PtrN imports pass only raw pointers after the fixed three. Each pointer is copied by
        /// value and nothing it points to is marshaled.
        /// </summary>
        [DllImport(libraryName, CharSet = CharSet.Ansi, SetLastError = true)]
        internal static extern void DgPi_Voi_Ptr1_32(string className,
            IntPtr ptrClassInstance, string method, IntPtr ptr0);

        [DllImport(libraryName, CharSet = CharSet.Ansi, SetLastError = true)]
        internal static extern void DgPi_Voi_Ptr2_50(string className,
            IntPtr ptrClassInstance, string method, IntPtr ptr0, IntPtr ptr1);

        [DllImport(libraryName, CharSet = CharSet.Ansi, SetLastError = true)]
        internal static extern void DgPi_Voi_Ptr3_43(string className,
            IntPtr ptrClassInstance, string method, IntPtr ptr0, IntPtr ptr1, IntPtr ptr2);

        [DllImport(libraryName, CharSet = CharSet.Ansi, SetLastError = true)]
        internal static extern void DgPi_Voi_Ptr4_136(string className,
            IntPtr ptrClassInstance, string method, IntPtr ptr0, IntPtr ptr1, IntPtr ptr2, IntPtr ptr3);

        [DllImport(libraryName, CharSet = CharSet.Ansi, SetLastError = true)]
        internal static extern void DgPi_Voi_Ptr5_140(string className,
            IntPtr ptrClassInstance, string method, IntPtr ptr0, IntPtr ptr1, IntPtr ptr2, IntPtr ptr3, IntPtr ptr4);

        /// <summary>
        /// Ptr7 is the largest pointer-only signature: 3 + 7 = 10 arguments.
        /// </summary>
        [DllImport(libraryName, CharSet = CharSet.Ansi, SetLastError = true)]
        internal static extern void DgPi_Voi_Ptr7_149(string className,
            IntPtr ptrClassInstance, string method, IntPtr ptr0, IntPtr ptr1, IntPtr ptr2, IntPtr ptr3, IntPtr ptr4, IntPtr ptr5, IntPtr ptr6);
        #endregion

        #region ! string
        /// <summary>
        /// For a BStr return, the native function must return a COM BSTR. The marshaler copies it
        /// into a managed string and frees it with SysFreeString, so native code must not free or
        /// reuse it afterwards. A null BSTR comes back as null. Returned strings are UTF-16 BSTRs,
        /// even though string arguments travel as ANSI.
        /// </summary>
        [DllImport(libraryName, CharSet = CharSet.Ansi, SetLastError = true)]
        [return: MarshalAs(UnmanagedType.BStr)]
        internal static extern string DgPi_Str_Voi1_13(string className,
            IntPtr ptrClassInstance, string method);

        /// <summary>
        /// The string argument is converted to ANSI and the result is converted from a BSTR, so
        /// text that round-trips can lose characters on the way in but not on the way out.
        /// </summary>
        [DllImport(libraryName, CharSet = CharSet.Ansi, SetLastError = true)]
        [return: MarshalAs(UnmanagedType.BStr)]
        internal static extern string DgPi_Str_Str1_4(string className,
            IntPtr ptrClassInstance, string method, string s0);

        /// <summary>
        /// One 64-bit integer in, one BSTR out, freed by the marshaler as described above.
        /// </summary>
        [DllImport(libraryName, CharSet = CharSet.Ansi, SetLastError = true)]
        [return: MarshalAs(UnmanagedType.BStr)]
        internal static extern string DgPi_Str_Int1_28(string className,
            IntPtr ptrClassInstance, string method, long int0);

        /// <summary>
        /// The pointer argument passes through unchanged, and only the returned BSTR is converted
        /// and freed.
        /// </summary>
        [DllImport(libraryName, CharSet = CharSet.Ansi, SetLastError = true)]
        [return: MarshalAs(UnmanagedType.BStr)]
        internal static extern string DgPi_Str_Ptr1_38(string className,
            IntPtr ptrClassInstance, string method, IntPtr ptr0);
        #endregion

        #region ! long
        /// <summary>
        /// Int returns come back as full 64-bit values with no conversion. The native function must
        /// return a 64-bit integer, or the upper bits are undefined.
        /// </summary>
        [DllImport(libraryName, CharSet = CharSet.Ansi, SetLastError = true)]
        internal static extern long DgPi_Int_Voi1_31(string className,
            IntPtr ptrClassInstance, string method);

        /// <summary>
        /// One ANSI string in, one 64-bit integer out.
        /// </summary>
        [DllImport(libraryName, CharSet = CharSet.Ansi, SetLastError = true)]
        internal static extern long DgPi_Int_Str1_8(string className,
            IntPtr ptrClassInstance, string method, string s0);

        /// <summary>
        /// A string and then a long, in that order.
        /// </summary>
        [DllImport(libraryName, CharSet = CharSet.Ansi, SetLastError = true)]
        internal static extern long DgPi_Int_Str1Int1_40(string className,
            IntPtr ptrClassInstance, string method, string s0, long int0);

        /// <summary>
        /// The string is copied to a temporary ANSI buffer and the pointer is passed as is; only
        /// the buffer is released after the call.
        /// </summary>
        [DllImport(libraryName, CharSet = CharSet.Ansi, SetLastError = true)]
        internal static extern long DgPi_Int_Str1Ptr1_92(string className,
            IntPtr ptrClassInstance, string method, string s0, IntPtr ptr0);

        /// <summary>
        /// With SetLastError = true, the runtime captures the native last-error value after the
        /// call. Read it with Marshal.GetLastWin32Error immediately afterward, before any other
        /// interop call overwrites it.
        /// </summary>
        [DllImport(libraryName, CharSet = CharSet.Ansi, SetLastError = true)]
        internal static extern long DgPi_Int_Int1_11(string className,
            IntPtr ptrClassInstance, string method, long int0);

        /// <summary>
        /// Int3Dbl1 decodes to three longs and one double, so 7 arguments, returning a long.
        /// </summary>
        [DllImport(libraryName, CharSet = CharSet.Ansi, SetLastError = true)]
        internal static extern long DgPi_Int_Int3Dbl1_143(string className,
            IntPtr ptrClassInstance, string method, long int0, long int1, long int2, double dbl0);

        /// <summary>
        /// Int2Dbl2Ptr2 carries two longs, two doubles and two pointers, so 9 arguments.
        /// </summary>
        [DllImport(libraryName, CharSet = CharSet.Ansi, SetLastError = true)]
        internal static extern long DgPi_Int_Int2Dbl2Ptr2_88(string className,
            IntPtr ptrClassInstance, string method, long int0, long int1, double dbl0, double dbl1, IntPtr ptr0, IntPtr ptr1);

        /// <summary>
        /// One long, one double, one pointer, so 6 arguments.
        /// </summary>
        [DllImport(libraryName, CharSet = CharSet.Ansi, SetLastError = true)]
        internal static extern long DgPi_Int_Int1Dbl1Ptr1_107(string className,
            IntPtr ptrClassInstance, string method, long int0, double dbl0, IntPtr ptr0);

        /// <summary>
        /// Int1Ptr1 and Int1Ptr2 differ only by the trailing pointer count.
        /// </summary>
        [DllImport(libraryName, CharSet = CharSet.Ansi, SetLastError = true)]
        internal static extern long DgPi_Int_Int1Ptr1_60(string className,
            IntPtr ptrClassInstance, string method, long int0, IntPtr ptr0);

        [DllImport(libraryName, CharSet = CharSet.Ansi, SetLastError = true)]
        internal static extern long DgPi_Int_Int1Ptr2_157(string className,
            IntPtr ptrClassInstance, string method, long int0, IntPtr ptr0, IntPtr ptr1);

        /// <summary>
        /// Two longs, then one pointer.
        /// </summary>
        [DllImport(libraryName, CharSet = CharSet.Ansi, SetLastError = true)]
        internal static extern long DgPi_Int_Int2Ptr1_147(string className,
            IntPtr ptrClassInstance, string method, long int0, long int1, IntPtr ptr0);

        /// <summary>
        /// The Int_DblN imports take N doubles, for N from 1 to 4, and return a long.
        /// </summary>
        [DllImport(libraryName, CharSet = CharSet.Ansi, SetLastError = true)]
        internal static extern long DgPi_Int_Dbl1_57(string className,
            IntPtr ptrClassInstance, string method, double dbl0);

        [DllImport(libraryName, CharSet = CharSet.Ansi, SetLastError = true)]
        internal static extern long DgPi_Int_Dbl2_49(string className,
            IntPtr ptrClassInstance, string method, double dbl0, double dbl1);

        [DllImport(libraryName, CharSet = CharSet.Ansi, SetLastError = true)]
        internal static extern long DgPi_Int_Dbl3_113(string className,
            IntPtr ptrClassInstance, string method, double dbl0, double dbl1, double dbl2);

        [DllImport(libraryName, CharSet = CharSet.Ansi, SetLastError = true)]
        internal static extern long DgPi_Int_Dbl4_151(string className,
            IntPtr ptrClassInstance, string method, double dbl0, double dbl1, double dbl2, double dbl3);

        /// <summary>
        /// One double followed by one, two or three pointers across this import and the next two.
        /// </summary>
        [DllImport(libraryName, CharSet = CharSet.Ansi, SetLastError = true)]
        internal static extern long DgPi_Int_Dbl1Ptr1_56(string className,
            IntPtr ptrClassInstance, string method, double dbl0, IntPtr ptr0);

        [DllImport(libraryName, CharSet = CharSet.Ansi, SetLastError = true)]
        internal static extern long DgPi_Int_Dbl1Ptr2_69(string className,
            IntPtr ptrClassInstance, string method, double dbl0, IntPtr ptr0, IntPtr ptr1);

        [DllImport(libraryName, CharSet = CharSet.Ansi, SetLastError = true)]
        internal static extern long DgPi_Int_Dbl1Ptr3_137(string className,
            IntPtr ptrClassInstance, string method, double dbl0, IntPtr ptr0, IntPtr ptr1, IntPtr ptr2);

        /// <summary>
        /// The Int_PtrN imports take only pointers, for N from 1 to 3, and return a long.
        /// </summary>
        [DllImport(libraryName, CharSet = CharSet.Ansi, SetLastError = true)]
        internal static extern long DgPi_Int_Ptr1_39(string className,
            IntPtr ptrClassInstance, string method, IntPtr ptr0);

        [DllImport(libraryName, CharSet = CharSet.Ansi, SetLastError = true)]
        internal static extern long DgPi_Int_Ptr2_45(string className,
            IntPtr ptrClassInstance, string method, IntPtr ptr0, IntPtr ptr1);

        [DllImport(libraryName, CharSet = CharSet.Ansi, SetLastError = true)]
        internal static extern long DgPi_Int_Ptr3_99(string className,
            IntPtr ptrClassInstance, string method, IntPtr ptr0, IntPtr ptr1, IntPtr ptr2);
        #endregion

        #region ! double
        /// <summary>
        /// Double returns are read as 8-byte IEEE values with no conversion. The native function
        /// must return double, not float.
        /// </summary>
        [DllImport(libraryName, CharSet = CharSet.Ansi, SetLastError = true)]
        internal static extern double DgPi_Dbl_Voi1_41(string className,
            IntPtr ptrClassInstance, string method);

        /// <summary>
        /// The string argument is converted to ANSI for the call; the result is a plain double.
        /// </summary>
        [DllImport(libraryName, CharSet = CharSet.Ansi, SetLastError = true)]
        internal static extern double DgPi_Dbl_Str1_3(string className,
            IntPtr ptrClassInstance, string method, string s0);

        /// <summary>
        /// One long in; Int2 in the next import adds a second long.
        /// </summary>
        [DllImport(libraryName, CharSet = CharSet.Ansi, SetLastError = true)]
        internal static extern double DgPi_Dbl_Int1_47(string className,
            IntPtr ptrClassInstance, string method, long int0);

        [DllImport(libraryName, CharSet = CharSet.Ansi, SetLastError = true)]
        internal static extern double DgPi_Dbl_Int2_110(string className,
            IntPtr ptrClassInstance, string method, long int0, long int1);

        /// <summary>
        /// One double in and one double out.
        /// </summary>
        [DllImport(libraryName, CharSet = CharSet.Ansi, SetLastError = true)]
        internal static extern double DgPi_Dbl_Dbl1_62(string className,
            IntPtr ptrClassInstance, string method, double dbl0);

        /// <summary>
        /// The Dbl_PtrN imports take N pointers, for N from 1 to 3, and return a double.
        /// </summary>
        [DllImport(libraryName, CharSet = CharSet.Ansi, SetLastError = true)]
        internal static extern double DgPi_Dbl_Ptr1_46(string className,
            IntPtr ptrClassInstance, string method, IntPtr ptr0);

        [DllImport(libraryName, CharSet = CharSet.Ansi, SetLastError = true)]
        internal static extern double DgPi_Dbl_Ptr2_61(string className,
            IntPtr ptrClassInstance, string method, IntPtr ptr0, IntPtr ptr1);

        [DllImport(libraryName, CharSet = CharSet.Ansi, SetLastError = true)]
        internal static extern double DgPi_Dbl_Ptr3_93(string className,
            IntPtr ptrClassInstance, string method, IntPtr ptr0, IntPtr ptr1, IntPtr ptr2);
        #endregion

        #region ! IntPtr
        /// <summary>
        /// IntPtr returns come back as the raw address. The marshaler never frees what they point
        /// to, and the declaration does not say who owns that memory. A zero result arrives as
        /// IntPtr.Zero without any exception.
        /// </summary>
        [DllImport(libraryName, CharSet = CharSet.Ansi, SetLastError = true)]
        internal static extern IntPtr DgPi_Ptr_Voi1_0(string className,
            IntPtr ptrClassInstance, string method);

        /// <summary>
        /// One ANSI string in, and a raw pointer out.
        /// </summary>
        [DllImport(libraryName, CharSet = CharSet.Ansi, SetLastError = true)]
        internal static extern IntPtr DgPi_Ptr_Str1_29(string className,
            IntPtr ptrClassInstance, string method, string s0);

        /// <summary>
        /// A string and then a long, returning a pointer.
        /// </summary>
        [DllImport(libraryName, CharSet = CharSet.Ansi, SetLastError = true)]
        internal static extern IntPtr DgPi_Ptr_Str1Int1_116(string className,
            IntPtr ptrClassInstance, string method, string s0, long int0);

        /// <summary>
        /// The string is converted and the pointer argument is passed unchanged.
        /// </summary>
        [DllImport(libraryName, CharSet = CharSet.Ansi, SetLastError = true)]
        internal static extern IntPtr DgPi_Ptr_Str1Ptr1_30(string className,
            IntPtr ptrClassInstance, string method, string s0, IntPtr ptr0);

        /// <summary>
        /// A single long in, returning a raw pointer.
        /// </summary>
        [DllImport(libraryName, CharSet = CharSet.Ansi, SetLastError = true)]
        internal static extern IntPtr DgPi_Ptr_Int1_34(string className,
            IntPtr ptrClassInstance, string method, long int0);

        /// <summary>
        /// Two longs and a pointer, so 6 arguments.
        /// </summary>
        [DllImport(libraryName, CharSet = CharSet.Ansi, SetLastError = true)]
        internal static extern IntPtr DgPi_Ptr_Int2Ptr1_104(string className,
            IntPtr ptrClassInstance, string method, long int0, long int1, IntPtr ptr0);

        [DllImport(libraryName, CharSet = CharSet.Ansi, SetLastError = true)]
        internal static extern IntPtr DgPi_Ptr_Int2_109(string className,
            IntPtr ptrClassInstance, string method, long int0, long int1);

        /// <summary>
        /// One long and one double; the next import adds a second leading long.
        /// </summary>
        [DllImport(libraryName, CharSet = CharSet.Ansi, SetLastError = true)]
        internal static extern IntPtr DgPi_Ptr_Int1Dbl1_85(string className,
            IntPtr ptrClassInstance, string method, long int0, double dbl0);

        [DllImport(libraryName, CharSet = CharSet.Ansi, SetLastError = true)]
        internal static extern IntPtr DgPi_Ptr_Int2Dbl1_144(string className,
            IntPtr ptrClassInstance, string method, long int0, long int1, double dbl0);

        /// <summary>
        /// Int1Dbl1Ptr1 carries one long, one double and one pointer.
        /// </summary>
        [DllImport(libraryName, CharSet = CharSet.Ansi, SetLastError = true)]
        internal static extern IntPtr DgPi_Ptr_Int1Dbl1Ptr1_139(string className,
            IntPtr ptrClassInstance, string method, long int0, double dbl0, IntPtr ptr0);

        /// <summary>
        /// One long followed by one, two or three pointers across this import and the next two.
        /// </summary>
        [DllImport(libraryName, CharSet = CharSet.Ansi, SetLastError = true)]
        internal static extern IntPtr DgPi_Ptr_Int1Ptr1_101(string className,
            IntPtr ptrClassInstance, string method, long int0, IntPtr ptr0);

        [DllImport(libraryName, CharSet = CharSet.Ansi, SetLastError = true)]
        internal static extern IntPtr DgPi_Ptr_Int1Ptr2_126(string className,
            IntPtr ptrClassInstance, string method, long int0, IntPtr ptr0, IntPtr ptr1);

        [DllImport(libraryName, CharSet = CharSet.Ansi, SetLastError = true)]
        internal static extern IntPtr DgPi_Ptr_Int1Ptr3_135(string className,
            IntPtr ptrClassInstance, string method, long int0, IntPtr ptr0, IntPtr ptr1, IntPtr ptr2);

        /// <summary>
        /// Three longs, then one or two pointers across this import and the next.
        /// </summary>
        [DllImport(libraryName, CharSet = CharSet.Ansi, SetLastError = true)]
        internal static extern IntPtr DgPi_Ptr_Int3Ptr1_141(string className,
            IntPtr ptrClassInstance, string method, long int0, long int1, long int2, IntPtr ptr0);

        [DllImport(libraryName, CharSet = CharSet.Ansi, SetLastError = true)]
        internal static extern IntPtr DgPi_Ptr_Int3Ptr2_138(string className,
            IntPtr ptrClassInstance, string method, long int0, long int1, long int2, IntPtr ptr0, IntPtr ptr1);

        /// <summary>
        /// The Ptr_DblN imports take N doubles, for N from 1 to 3, and return a pointer.
        /// </summary>
        [DllImport(libraryName, CharSet = CharSet.Ansi, SetLastError = true)]
        internal static extern IntPtr DgPi_Ptr_Dbl1_59(string className,
            IntPtr ptrClassInstance, string method, double dbl0);

        [DllImport(libraryName, CharSet = CharSet.Ansi, SetLastError = true)]
        internal static extern IntPtr DgPi_Ptr_Dbl2_122(string className,
            IntPtr ptrClassInstance, string method, double dbl0, double dbl1);

        [DllImport(libraryName, CharSet = CharSet.Ansi, SetLastError = true)]
        internal static extern IntPtr DgPi_Ptr_Dbl3_121(string className,
            IntPtr ptrClassInstance, string method, double dbl0, double dbl1, double dbl2);

        /// <summary>
        /// One or two doubles, then one pointer, across this import and the next.
        /// </summary>
        [DllImport(libraryName, CharSet = CharSet.Ansi, SetLastError = true)]
        internal static extern IntPtr DgPi_Ptr_Dbl1Ptr1_131(string className,
            IntPtr ptrClassInstance, string method, double dbl0, IntPtr ptr0);

        [DllImport(libraryName, CharSet = CharSet.Ansi, SetLastError = true)]
        internal static extern IntPtr DgPi_Ptr_Dbl2Ptr1_105(string className,
            IntPtr ptrClassInstance, string method, double dbl0, double dbl1, IntPtr ptr0);

        /// <summary>
        /// The Ptr_PtrN imports take N pointers, for N from 1 to 5, and return a pointer.
        /// </summary>
        [DllImport(libraryName, CharSet = CharSet.Ansi, SetLastError = true)]
        internal static extern IntPtr DgPi_Ptr_Ptr1_36(string className,
            IntPtr ptrClassInstance, string method, IntPtr ptr0);

        [DllImport(libraryName, CharSet = CharSet.Ansi, SetLastError = true)]
        internal static extern IntPtr DgPi_Ptr_Ptr2_123(string className,
            IntPtr ptrClassInstance, string method, IntPtr ptr0, IntPtr ptr1);

        [DllImport(libraryName, CharSet = CharSet.Ansi, SetLastError = true)]
        internal static extern IntPtr DgPi_Ptr_Ptr3_124(string className,
            IntPtr ptrClassInstance, string method, IntPtr ptr0, IntPtr ptr1, IntPtr ptr2);

        [DllImport(libraryName, CharSet = CharSet.Ansi, SetLastError = true)]
        internal static extern IntPtr DgPi_Ptr_Ptr4_125(string className,
            IntPtr ptrClassInstance, string method, IntPtr ptr0, IntPtr ptr1, IntPtr ptr2, IntPtr ptr3);

        /// <summary>
        /// Ptr5 in and pointer out: 3 + 5 = 8 arguments.
        /// </summary>
        [DllImport(libraryName, CharSet = CharSet.Ansi, SetLastError = true)]
        internal static extern IntPtr DgPi_Ptr_Ptr5_134(string className,
            IntPtr ptrClassInstance, string method, IntPtr ptr0, IntPtr ptr1, IntPtr ptr2, IntPtr ptr3, IntPtr ptr4);
        #endregion

        #endregion

        #region CallBacks

        /// <summary>
        /// Every callback delegate uses cdecl, while the imports use the platform default, which is
        /// stdcall on 32-bit Windows. On x86, native code must call these through cdecl pointers or
        /// the stack is cleaned up twice or not at all. On 64-bit there is only one convention.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate void CurObjectCallBackType(IntPtr ptrNativeAdaptor, IntPtr ptrIEntityArray_DG);

        /// <summary>
        /// Three 32-bit ints follow the adaptor pointer; in the first, callBackEventType, handlers
        /// select the event.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate void IntIntCallBackType(IntPtr ptrNativeAdaptor, int callBackEventType, int n0, int n1);

        /// <summary>
        /// One int and four pointers follow the adaptor pointer. Every pointer arrives as a raw
        /// IntPtr, so the handler must read through it with Marshal calls or a wrapper of its own.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate void SelectionCallBackType(IntPtr ptrNativeAdaptor, int SelectionItemType_DG_val,
                                                   IntPtr ptrIList_DG_elements, IntPtr ptrIEntity_DG_entity, IntPtr ptrIDictionary_DG_context);

        /// <summary>
        /// UnmanagedType.Struct on an object parameter means COM VARIANT. Each VARIANT is converted
        /// to the matching managed type, for example VT_I4 to int or VT_BSTR to string, before the
        /// handler runs.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate void MiscCallBackType(IntPtr ptrNativeAdaptor, int callBackEventType,
                                                    [MarshalAs(UnmanagedType.Struct)] object par0,
                                                    [MarshalAs(UnmanagedType.Struct)] object par1);

        /// <summary>
        /// Takes only two ints, with no adaptor pointer, unlike the other four delegate types.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate void NotifyExplorerCallBackType(int eventID, int data);

        #endregion
    }
}
