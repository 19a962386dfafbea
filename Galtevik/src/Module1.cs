/*
 * Declares, in one static class, the native entry points that the managed code calls and a few
 * static fields that native code can address directly. FixedAddressValueType keeps each field at
 * one address for the life of the application domain, so a native pointer to it stays valid across
 * garbage collections. Each DllImport must match the native calling convention: StdCall for Win32,
 * GDI+ and HawkNL, Cdecl for C runtime and free functions, and ThisCall for member functions whose
 * first argument is the object. Pointer arguments cross unmarshaled, so managed buffers must be
 * pinned. Many groups need a startup call before use and a matching close or free afterwards.
 */
#nullable disable
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;

internal partial class Module1
{
    /// <summary>
    /// Points at a run of parameterless native function pointers, as its delegate*&lt;void&gt;*
    /// type shows. __onexitend_app_domain has the same type. The fixed address lets native code
    /// read and update both in place while managed code runs.
    /// </summary>
    [FixedAddressValueType()]
    internal static unsafe delegate*<void>* __onexitbegin_app_domain;
    
    [FixedAddressValueType()]
    internal static unsafe delegate*<void>* __onexitend_app_domain;
    
    /// <summary>
    /// The field is unsigned, so it cannot hold a negative size: subtracting 1 from 0 wraps to
    /// 4294967295 instead of failing.
    /// </summary>
    [FixedAddressValueType()]
    internal static uint __exit_list_size_app_domain;
    
    /// <summary>
    /// The field is static and fixed in place, so every thread and every native pointer to it sees
    /// one shared value. The attribute adds no synchronization, so concurrent writers need a lock,
    /// such as the critical-section calls declared below.
    /// </summary>
    [FixedAddressValueType()]
    internal static int FiberIndex;
    
    /// <summary>
    /// First of four slots of the same state type (A to D). Each slot has its own fixed address, so
    /// writing through a pointer to one leaves the other three unchanged.
    /// </summary>
    [FixedAddressValueType()]
    internal static f.Progress.State ProgressStateA;
    
    /// <summary>
    /// Starts as false, the default for a static bool, and stays false until some code sets it.
    /// Another thread reading it without a lock can see a stale value.
    /// </summary>
    [FixedAddressValueType()]
    internal static bool IsInitialized;
    
    [FixedAddressValueType()]
    internal static f.Progress.State ProgressStateB;
    
    /// <summary>
    /// Starts at zero. As a 32-bit int it wraps from 2147483647 to -2147483648 when incremented in
    /// unchecked code.
    /// </summary>
    [FixedAddressValueType()]
    internal static int StateCounter;
    
    [FixedAddressValueType()]
    internal static f.Progress.State ProgressStateC;
    
    [FixedAddressValueType()]
    internal static f.Progress.State ProgressStateD;
    
    /// <summary>
    /// Untyped and null at start. Its type gives no hint of what it addresses, so code that
    /// dereferences it must learn the target type from the code that stored it.
    /// </summary>
    [FixedAddressValueType()]
    internal static unsafe void* FiberPointer;
    
    [FixedAddressValueType()]
    internal static int FiberFlags;
    
    /// <summary>
    /// Has no DllImport, so it binds to native code inside this module instead of to an exported
    /// library function. PreserveSig hands back the native return value unchanged, here an untyped
    /// pointer.
    /// </summary>
    [MethodImplAttribute(MethodImplOptions.PreserveSig |
     MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static extern unsafe void* _getFiberPtrId();
    
    /// <summary>
    /// C runtime routine that reports the given runtime error code and ends the process, so no
    /// statement after the call runs.
    /// </summary>
    [DllImportAttribute("__Internal", SetLastError=true,
     CallingConvention=CallingConvention.Cdecl)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static extern void _amsg_exit(int errorCode);
    
    /// <summary>
    /// Sets up the C runtime's stack-overrun check value. It has to run before any function that
    /// verifies that value returns; otherwise that function sees a changed value and stops the
    /// process.
    /// </summary>
    [MethodImplAttribute(MethodImplOptions.PreserveSig |
     MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static extern void __security_init_cookie();
    
    /// <summary>
    /// Win32 Sleep blocks the calling thread for at least the given number of milliseconds. 0 gives
    /// the rest of the time slice to other ready threads, and 0xFFFFFFFF (INFINITE) never wakes. On
    /// a thread that pumps window messages, no messages are handled while it sleeps.
    /// </summary>
    [DllImportAttribute("__Internal", SetLastError=true,
     CallingConvention=CallingConvention.StdCall)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static extern void Sleep(uint milliseconds);
    
    /// <summary>
    /// The string uses default DllImport marshaling: a null-terminated ANSI copy made just for the
    /// call. Characters outside the system code page can therefore arrive altered, and the native
    /// side cannot keep the pointer after it returns.
    /// </summary>
    [DllImportAttribute("__Internal", SetLastError=true,
     CallingConvention=CallingConvention.Cdecl)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static extern void ReportFailure(string message,
     System.Exception exception);
    
    /// <summary>
    /// Uses the same string marshaling as ReportFailure: an ANSI copy that lives only for the
    /// duration of the call.
    /// </summary>
    [DllImportAttribute("__Internal", SetLastError=true,
     CallingConvention=CallingConvention.Cdecl)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static extern void ReportMessage(string message);
    
    [DllImportAttribute("__Internal", SetLastError=true,
     CallingConvention=CallingConvention.Cdecl)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static extern void ResetFailureState();
    
    [DllImportAttribute("__Internal", SetLastError=true,
     CallingConvention=CallingConvention.Cdecl)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static extern void ChainExceptions(System.Exception current,
     System.Exception next);
    
    /// <summary>
    /// The delegate becomes a native function pointer, but native code holding that pointer does
    /// not keep the delegate alive. The caller must keep a managed reference for as long as the
    /// handler may run; otherwise a later call can land on collected code.
    /// </summary>
    [DllImportAttribute("__Internal", SetLastError=true,
     CallingConvention=CallingConvention.Cdecl)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static extern void RegisterExitHandler(System.EventHandler handler);
    
    /// <summary>
    /// Runs the C runtime's exit-time cleanup, such as registered atexit handlers and flushing of
    /// open C streams, without ending the process, so code after the call keeps running.
    /// </summary>
    [DllImportAttribute("__Internal", SetLastError=true,
     CallingConvention=CallingConvention.Cdecl)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static extern void _cexit();
    
    /// <summary>
    /// C++ terminate. By default it calls abort, so control does not return to the caller.
    /// </summary>
    [DllImportAttribute("__Internal", SetLastError=true,
     CallingConvention=CallingConvention.Cdecl)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static extern void terminate();
    
    /// <summary>
    /// ThisCall sends facet as the hidden object pointer rather than as an ordinary argument, so it
    /// must point at a live object of that type. A null or freed pointer reaches native member code
    /// with no managed check in between.
    /// </summary>
    [DllImportAttribute("__Internal", SetLastError=true,
     CallingConvention=CallingConvention.ThisCall)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static extern unsafe std.locale.facet* ReleaseLocaleFacet(
     std.locale.facet* facet);
    
    /// <summary>
    /// ThisCall member call with instance as the object and source as the argument. Both must point
    /// at objects already set up, for example by ConstructStringStream, and the returned pointer
    /// can feed the next call.
    /// </summary>
    [DllImportAttribute("__Internal", SetLastError=true,
     CallingConvention=CallingConvention.ThisCall)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static extern unsafe std.al* AssignStringStream(std.al* instance,
     std.al* source);
    
    [DllImportAttribute("__Internal", SetLastError=true,
     CallingConvention=CallingConvention.ThisCall)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static extern unsafe void DestroyStringStream(std.al* instance);
    
    /// <summary>
    /// Returns a pointer into storage held by instance. Read it only while instance is alive and
    /// unchanged; copy the text out if it must outlast later calls on instance.
    /// </summary>
    [DllImportAttribute("__Internal", SetLastError=true,
     CallingConvention=CallingConvention.ThisCall)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static extern unsafe sbyte* GetStringStreamData(std.al* instance);
    
    /// <summary>
    /// The @ prefix lets the C# keyword new serve as the method name, so callers write
    /// Module1.@new(size). Blocks from it go back through delete, not free or GdipFree, because
    /// each allocator keeps its own bookkeeping.
    /// </summary>
    [DllImportAttribute("__Internal", SetLastError=true,
     CallingConvention=CallingConvention.Cdecl)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static extern unsafe void* @new(uint size);
    
    [DllImportAttribute("__Internal", SetLastError=true,
     CallingConvention=CallingConvention.Cdecl)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static extern unsafe void delete(void* block);
    
    [DllImportAttribute("__Internal", SetLastError=true,
     CallingConvention=CallingConvention.Cdecl)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static extern unsafe void ReleaseMemoryBlock(void* block);
    
    [DllImportAttribute("__Internal", SetLastError=true,
     CallingConvention=CallingConvention.Cdecl)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static extern void SetExitCode(int code);
    
    [DllImportAttribute("__Internal", SetLastError=true,
     CallingConvention=CallingConvention.Cdecl)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static extern void SetPriorityLevel(int level);
    
    /// <summary>
    /// ThisCall copy from source into instance that returns an exception pointer. Both must point
    /// at constructed objects, such as ConstructException or ConstructExceptionMessage produce.
    /// </summary>
    [DllImportAttribute("__Internal", SetLastError=true,
     CallingConvention=CallingConvention.ThisCall)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static extern unsafe std.exception* AssignException(
     std.exception* instance, std.exception* source);
    
    /// <summary>
    /// Counterpart of the Construct calls for the same type. Run it once per constructed object
    /// before that object's storage is reused or released.
    /// </summary>
    [DllImportAttribute("__Internal", SetLastError=true,
     CallingConvention=CallingConvention.ThisCall)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static extern unsafe void DestroyException(std.exception* instance);
    
    /// <summary>
    /// C runtime abort ends the process at once with exit code 3. It skips the atexit handlers and
    /// C stream flushing that _cexit would perform.
    /// </summary>
    [DllImportAttribute("__Internal", SetLastError=true,
     CallingConvention=CallingConvention.Cdecl)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static extern void abort();
    
    /// <summary>
    /// _encode_pointer and _decode_pointer are inverses within the same process: decoding an
    /// encoded pointer gives back the original address. The encoded form cannot be used directly as
    /// an address.
    /// </summary>
    [DllImportAttribute("__Internal", SetLastError=true,
     CallingConvention=CallingConvention.Cdecl)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static extern unsafe void* _encode_pointer(void* pointer);
    
    [DllImportAttribute("__Internal", SetLastError=true,
     CallingConvention=CallingConvention.Cdecl)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static extern unsafe void* _decode_pointer(void* pointer);
    
    /// <summary>
    /// Returns what encoding a null pointer yields. Code can test an encoded slot for emptiness by
    /// comparing against this value instead of against zero.
    /// </summary>
    [DllImportAttribute("__Internal", SetLastError=true,
     CallingConvention=CallingConvention.Cdecl)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static extern unsafe void* _encoded_null();
    
    /// <summary>
    /// Takes the exception record and context pair that an exception filter receives and returns a
    /// filter decision. The pointers are valid only during the filter call.
    /// </summary>
    [DllImportAttribute("__Internal", SetLastError=true,
     CallingConvention=CallingConvention.Cdecl)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static extern unsafe int __FrameUnwindFilter(
     _EXCEPTION_POINTERS* exceptionPointers);
    
    [DllImportAttribute("__Internal", SetLastError=true,
     CallingConvention=CallingConvention.ThisCall)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static extern unsafe std.al* ConstructStringStream(std.al* instance);
    
    /// <summary>
    /// No length travels with text, so it must end in a zero byte; an unterminated buffer makes the
    /// native side read past its end. Use AssignStreamChars when the length is known.
    /// </summary>
    [DllImportAttribute("__Internal", SetLastError=true,
     CallingConvention=CallingConvention.ThisCall)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static extern unsafe std.al* AssignStreamFromChars(std.al* instance,
     sbyte* text);
    
    /// <summary>
    /// Takes one narrow character by value. A C# char cast to sbyte keeps only its low 8 bits, so
    /// 0x263A becomes 0x3A.
    /// </summary>
    [DllImportAttribute("__Internal", SetLastError=true,
     CallingConvention=CallingConvention.ThisCall)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static extern unsafe std.al* AppendStreamCharacter(std.al* instance,
     sbyte character);
    
    /// <summary>
    /// value is both the operand and the return, which lets calls chain. It must point at caller
    /// storage that outlives the call.
    /// </summary>
    [DllImportAttribute("__Internal", SetLastError=true,
     CallingConvention=CallingConvention.ThisCall)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static extern unsafe std.da* ExtractStreamValue(std.al* instance,
     std.da* value);
    
    [DllImportAttribute("__Internal", SetLastError=true,
     CallingConvention=CallingConvention.ThisCall)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static extern unsafe std.cr* ExtractStreamChar(std.al* instance,
     std.cr* value);
    
    /// <summary>
    /// Has the same operand-and-return shape as ExtractStreamValue, so value again has to be live
    /// caller storage.
    /// </summary>
    [DllImportAttribute("__Internal", SetLastError=true,
     CallingConvention=CallingConvention.ThisCall)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static extern unsafe std.da* InsertStreamValue(std.al* instance,
     std.da* value);
    
    [DllImportAttribute("__Internal", SetLastError=true,
     CallingConvention=CallingConvention.ThisCall)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static extern unsafe std.cr* InsertStreamChar(std.al* instance,
     std.cr* value);
    
    /// <summary>
    /// The count is unsigned: computing count - 1 when it is 0 gives 4294967295, not -1.
    /// </summary>
    [DllImportAttribute("__Internal", SetLastError=true,
     CallingConvention=CallingConvention.ThisCall)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static extern unsafe uint GetStreamCount(std.al* instance);
    
    /// <summary>
    /// Builds a text object in caller-supplied storage. Every char* in this group carries UTF-16
    /// code units, matching C# char, so a string pinned with fixed can be passed without
    /// conversion.
    /// </summary>
    [DllImportAttribute("__Internal", SetLastError=true,
     CallingConvention=CallingConvention.ThisCall)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static extern unsafe NativeBlock* ConstructText(NativeBlock* instance);
    
    /// <summary>
    /// text must end in a zero char. Pinning a C# string with fixed gives such a pointer, because
    /// the runtime stores a terminating null after the string data.
    /// </summary>
    [DllImportAttribute("__Internal", SetLastError=true,
     CallingConvention=CallingConvention.ThisCall)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static extern unsafe NativeBlock* AppendTextChars(
     NativeBlock* instance, char* text);
    
    /// <summary>
    /// Only instance is modified; other is only read. The returned pointer lets calls chain.
    /// </summary>
    [DllImportAttribute("__Internal", SetLastError=true,
     CallingConvention=CallingConvention.ThisCall)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static extern unsafe NativeBlock* AppendText(NativeBlock* instance,
     NativeBlock* other);
    
    [DllImportAttribute("__Internal", SetLastError=true,
     CallingConvention=CallingConvention.ThisCall)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static extern unsafe void ClearText(NativeBlock* instance);
    
    /// <summary>
    /// Replaces the contents of instance with those of source. Both must already be constructed,
    /// for example by ConstructText.
    /// </summary>
    [DllImportAttribute("__Internal", SetLastError=true,
     CallingConvention=CallingConvention.ThisCall)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static extern unsafe NativeBlock* AssignText(NativeBlock* instance,
     NativeBlock* source);
    
    /// <summary>
    /// Same zero-terminated UTF-16 requirement as AppendTextChars, but replaces the contents
    /// instead of extending them.
    /// </summary>
    [DllImportAttribute("__Internal", SetLastError=true,
     CallingConvention=CallingConvention.ThisCall)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static extern unsafe NativeBlock* AssignTextChars(
     NativeBlock* instance, char* text);
    
    /// <summary>
    /// result is caller storage for a std.cq value that the call fills and returns. MatchText below
    /// uses the same out-parameter shape.
    /// </summary>
    [DllImportAttribute("__Internal", SetLastError=true,
     CallingConvention=CallingConvention.ThisCall)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static extern unsafe std.cq* FindText(NativeBlock* instance,
     std.cq* result);
    
    /// <summary>
    /// index is unsigned, so a negative C# int cast to uint becomes a huge value: -1 becomes
    /// 4294967295, far past any text length.
    /// </summary>
    [DllImportAttribute("__Internal", SetLastError=true,
     CallingConvention=CallingConvention.ThisCall)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static extern unsafe char* GetTextCharAt(NativeBlock* instance,
     uint index);
    
    /// <summary>
    /// Takes the same unsigned index as GetTextCharAt, so the same warning about casting negative
    /// values applies.
    /// </summary>
    [DllImportAttribute("__Internal", SetLastError=true,
     CallingConvention=CallingConvention.ThisCall)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static extern unsafe char* GetTextCharPointer(NativeBlock* instance,
     uint index);
    
    /// <summary>
    /// Pointer into the text object's own storage. It stays readable only until the object is
    /// changed or destroyed.
    /// </summary>
    [DllImportAttribute("__Internal", SetLastError=true,
     CallingConvention=CallingConvention.ThisCall)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static extern unsafe char* GetTextData(NativeBlock* instance);
    
    [DllImportAttribute("__Internal", SetLastError=true,
     CallingConvention=CallingConvention.ThisCall)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static extern unsafe uint GetTextLength(NativeBlock* instance);
    
    /// <summary>
    /// length is unsigned. Passing a negative int cast to uint asks for billions of units, not a
    /// shrink.
    /// </summary>
    [DllImportAttribute("__Internal", SetLastError=true,
     CallingConvention=CallingConvention.ThisCall)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static extern unsafe void ResizeText(NativeBlock* instance,
     uint length);
    
    /// <summary>
    /// destination must hold at least count chars and stay pinned for the call. The uint result is
    /// the number the native side reports; check it rather than assuming count.
    /// </summary>
    [DllImportAttribute("__Internal", SetLastError=true,
     CallingConvention=CallingConvention.ThisCall)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static extern unsafe uint CopyTextTo(NativeBlock* instance,
     char* destination, uint count);
    
    /// <summary>
    /// result must be caller storage for a NativeBlock and is returned filled. offset and count are
    /// unsigned: offset 2 and count 3 on a ten-unit text names units 2, 3 and 4.
    /// </summary>
    [DllImportAttribute("__Internal", SetLastError=true,
     CallingConvention=CallingConvention.ThisCall)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static extern unsafe NativeBlock* SubstringText(NativeBlock* instance,
     NativeBlock* result, uint offset, uint count);
    
    [DllImportAttribute("__Internal", SetLastError=true,
     CallingConvention=CallingConvention.ThisCall)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static extern unsafe NativeHandle* CompareRanges(
     NativeHandle* instance, NativeHandle* other);
    
    [DllImportAttribute("__Internal", SetLastError=true,
     CallingConvention=CallingConvention.ThisCall)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static extern unsafe sbyte* GetStreamNarrowData(std.al* instance);
    
    /// <summary>
    /// Returns a zero-terminated UTF-16 pointer owned by the text object. Stop reading it once the
    /// object is changed or destroyed.
    /// </summary>
    [DllImportAttribute("__Internal", SetLastError=true,
     CallingConvention=CallingConvention.ThisCall)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static extern unsafe char* GetTextCString(NativeBlock* instance);
    
    /// <summary>
    /// Exchanges contents between two constructed objects. Neither pointer changes; only what the
    /// objects hold is exchanged.
    /// </summary>
    [DllImportAttribute("__Internal", SetLastError=true,
     CallingConvention=CallingConvention.ThisCall)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static extern unsafe void SwapText(NativeBlock* instance,
     NativeBlock* other);
    
    /// <summary>
    /// Returns a narrow, zero-terminated string owned by the exception object. Copy it, for example
    /// with Marshal.PtrToStringAnsi, before DestroyException runs.
    /// </summary>
    [DllImportAttribute("__Internal", SetLastError=true,
     CallingConvention=CallingConvention.ThisCall)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static extern unsafe sbyte* GetExceptionMessage(
     std.exception* instance);
    
    /// <summary>
    /// The U1 return attribute reads a one-byte native bool. Without it the marshaler would read a
    /// four-byte Win32 BOOL, and unrelated upper bytes could turn a false result into true. Cdecl
    /// fits a free function that takes both operands explicitly.
    /// </summary>
    [DllImportAttribute("__Internal", SetLastError=true,
     CallingConvention=CallingConvention.Cdecl)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    [return: MarshalAs(UnmanagedType.U1)]
    public static extern unsafe bool TextEquals(NativeBlock* left,
     NativeBlock* right);
    
    /// <summary>
    /// The argument must be EOF or a value from 0 to 255. Lowercase letters map by the current C
    /// locale, so 97 gives 65, and other values come back unchanged.
    /// </summary>
    [DllImportAttribute("__Internal", SetLastError=true,
     CallingConvention=CallingConvention.Cdecl)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static extern int toupper(int character);
    
    /// <summary>
    /// Copies count bytes and allows source and destination to overlap. It returns 0 on success. If
    /// count exceeds destinationSize (for example count 10 into destinationSize 8) or a pointer is
    /// null, it does not copy, returns an error code and runs the invalid-parameter handler.
    /// </summary>
    [DllImportAttribute("__Internal", SetLastError=true,
     CallingConvention=CallingConvention.Cdecl)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static extern unsafe int memmove_s(void* destination,
     uint destinationSize, void* source, uint count);
    
    /// <summary>
    /// Closes search handles from FindFirstVolumeW; CloseHandle is not the matching call for them.
    /// A nonzero return means success.
    /// </summary>
    [DllImportAttribute("__Internal", SetLastError=true,
     CallingConvention=CallingConvention.StdCall)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static extern unsafe int FindVolumeClose(void* findHandle);
    
    /// <summary>
    /// Writes the next volume name into volumeName, whose bufferLength counts chars, not bytes. It
    /// returns 0 when the list ends. Because SetLastError is true, Marshal.GetLastWin32Error then
    /// reads ERROR_NO_MORE_FILES (18).
    /// </summary>
    [DllImportAttribute("__Internal", SetLastError=true,
     CallingConvention=CallingConvention.StdCall)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static extern unsafe int FindNextVolumeW(void* findHandle,
     char* volumeName, uint bufferLength);
    
    /// <summary>
    /// rootPath must end in a backslash, as in C:\. Buffer sizes count chars. Any output pointer
    /// may be null to skip that field, and the call returns 0 on failure.
    /// </summary>
    [DllImportAttribute("__Internal", SetLastError=true,
     CallingConvention=CallingConvention.StdCall)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static extern unsafe int GetVolumeInformationW(char* rootPath,
     char* volumeNameBuffer, uint volumeNameSize, uint* serialNumber,
     uint* maximumComponentLength, uint* fileSystemFlags,
     char* fileSystemNameBuffer, uint fileSystemNameSize);
    
    /// <summary>
    /// Fills pathNames with zero-terminated paths followed by one more zero. A volume mounted only
    /// at C:\ yields C, colon, backslash and two zeros: 5 chars. If bufferLength is too small, the
    /// call fails with ERROR_MORE_DATA and returnLength holds the needed count.
    /// </summary>
    [DllImportAttribute("__Internal", SetLastError=true,
     CallingConvention=CallingConvention.StdCall)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static extern unsafe int GetVolumePathNamesForVolumeNameW(
     char* volumeName, char* pathNames, uint bufferLength,
     uint* returnLength);
    
    /// <summary>
    /// Writes zero-terminated target strings followed by an extra zero, and returns the number of
    /// chars stored. It returns 0 on failure, including when maxLength is too small.
    /// </summary>
    [DllImportAttribute("__Internal", SetLastError=true,
     CallingConvention=CallingConvention.StdCall)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static extern unsafe uint QueryDosDeviceW(char* deviceName,
     char* targetPath, uint maxLength);
    
    /// <summary>
    /// Begins a volume scan and writes the first volume name into volumeName. Failure returns
    /// INVALID_HANDLE_VALUE (-1), not null. FindNextVolumeW continues the scan, and FindVolumeClose
    /// must end it.
    /// </summary>
    [DllImportAttribute("__Internal", SetLastError=true,
     CallingConvention=CallingConvention.StdCall)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static extern unsafe void* FindFirstVolumeW(char* volumeName,
     uint bufferLength);
    
    /// <summary>
    /// Same one-byte return marshaling as TextEquals.
    /// </summary>
    [DllImportAttribute("__Internal", SetLastError=true,
     CallingConvention=CallingConvention.Cdecl)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    [return: MarshalAs(UnmanagedType.U1)]
    public static extern unsafe bool TextLessThan(NativeBlock* left,
     NativeBlock* right);
    
    /// <summary>
    /// Same one-byte return marshaling as TextEquals. It lets callers test inequality without
    /// negating TextEquals.
    /// </summary>
    [DllImportAttribute("__Internal", SetLastError=true,
     CallingConvention=CallingConvention.Cdecl)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    [return: MarshalAs(UnmanagedType.U1)]
    public static extern unsafe bool TextNotEquals(NativeBlock* left,
     NativeBlock* right);
    
    /// <summary>
    /// Free function: result is caller storage that receives left (zero-terminated UTF-16) joined
    /// with right, and is returned.
    /// </summary>
    [DllImportAttribute("__Internal", SetLastError=true,
     CallingConvention=CallingConvention.Cdecl)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static extern unsafe NativeBlock* PrependTextChars(
     NativeBlock* result, char* left, NativeBlock* right);
    
    /// <summary>
    /// Shares its name with the two-argument ThisCall AppendTextChars above. C# chooses the
    /// overload by argument count, so picking the wrong calling convention shows up as a compile
    /// error, not a silent mismatch.
    /// </summary>
    [DllImportAttribute("__Internal", SetLastError=true,
     CallingConvention=CallingConvention.Cdecl)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static extern unsafe NativeBlock* AppendTextChars(
     NativeBlock* result, NativeBlock* left, char* right);
    
    /// <summary>
    /// Queues the message on the window's thread and returns without waiting for it to be handled;
    /// nonzero means it was queued. Anything that wParam or lParam points to must stay valid until
    /// the receiving thread processes the message.
    /// </summary>
    [DllImportAttribute("__Internal", SetLastError=true,
     CallingConvention=CallingConvention.StdCall)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static extern unsafe int PostMessageW(NativeWindowHandle* window,
     uint message, uint wParam, int lParam);
    
    /// <summary>
    /// Invokes the C runtime's invalid-parameter handler. By default that handler ends the process,
    /// so code after the call does not run.
    /// </summary>
    [DllImportAttribute("__Internal", SetLastError=true,
     CallingConvention=CallingConvention.Cdecl)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static extern void _invalid_parameter_noinfo();
    
    /// <summary>
    /// Pairs with __CxxRegisterExceptionObject: each registration is matched by one unregister.
    /// rethrow is nonzero when the exception continues outward.
    /// </summary>
    [DllImportAttribute("__Internal", SetLastError=true,
     CallingConvention=CallingConvention.Cdecl)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static extern unsafe void __CxxUnregisterExceptionObject(
     void* exceptionObject, int rethrow);
    
    /// <summary>
    /// Reports how many bytes the storage argument of __CxxRegisterExceptionObject needs, so that
    /// storage can be sized before registering.
    /// </summary>
    [DllImportAttribute("__Internal", SetLastError=true,
     CallingConvention=CallingConvention.Cdecl)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static extern int __CxxQueryExceptionSize();
    
    /// <summary>
    /// Takes the exception pointers that a filter receives and returns nonzero when they describe a
    /// rethrow of the exception already being handled.
    /// </summary>
    [DllImportAttribute("__Internal", SetLastError=true,
     CallingConvention=CallingConvention.Cdecl)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static extern unsafe int __CxxDetectRethrow(void* exceptionPointers);
    
    /// <summary>
    /// storage must hold at least as many bytes as __CxxQueryExceptionSize reports, and must stay
    /// in place until the matching unregister.
    /// </summary>
    [DllImportAttribute("__Internal", SetLastError=true,
     CallingConvention=CallingConvention.Cdecl)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static extern unsafe int __CxxRegisterExceptionObject(
     void* exceptionPointers, void* storage);
    
    /// <summary>
    /// Decides whether a native C++ exception matches the catch type described by type and
    /// adjectives. Its int result serves as an exception filter value.
    /// </summary>
    [DllImportAttribute("__Internal", SetLastError=true,
     CallingConvention=CallingConvention.Cdecl)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static extern unsafe int __CxxExceptionFilter(void* exceptionPointers,
     void* type, int adjectives, void* handler);
    
    /// <summary>
    /// Raises a native C++ exception built from exceptionObject and described by throwInfo. It does
    /// not return normally.
    /// </summary>
    [DllImportAttribute("__Internal", SetLastError=true,
     CallingConvention=CallingConvention.StdCall)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static extern unsafe void _CxxThrowException(void* exceptionObject,
     _s__ThrowInfo* throwInfo);
    
    [DllImportAttribute("__Internal", SetLastError=true,
     CallingConvention=CallingConvention.ThisCall)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static extern unsafe std.exception* ConstructException(
     std.exception* instance);
    
    /// <summary>
    /// message is a pointer to a pointer to narrow zero-terminated text. The caller passes the
    /// address of a local sbyte*, not the text itself.
    /// </summary>
    [DllImportAttribute("__Internal", SetLastError=true,
     CallingConvention=CallingConvention.ThisCall)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static extern unsafe std.exception* ConstructExceptionMessage(
     std.exception* instance, sbyte** message);
    
    /// <summary>
    /// Counts UTF-16 units before the terminating zero, so a buffer holding abc gives 3. An
    /// unterminated buffer is read past its end.
    /// </summary>
    [DllImportAttribute("__Internal", SetLastError=true,
     CallingConvention=CallingConvention.Cdecl)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static extern unsafe uint wcslen(char* text);
    
    [DllImportAttribute("__Internal", SetLastError=true,
     CallingConvention=CallingConvention.ThisCall)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static extern unsafe std.al* AppendStreamBuffer(std.al* instance,
     std.al* other);
    
    /// <summary>
    /// Takes the same unsigned index as GetTextCharAt, so a negative int cast to uint points far
    /// past the data.
    /// </summary>
    [DllImportAttribute("__Internal", SetLastError=true,
     CallingConvention=CallingConvention.ThisCall)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static extern unsafe sbyte* GetStreamCharPointer(std.al* instance,
     uint index);
    
    [DllImportAttribute("__Internal", SetLastError=true,
     CallingConvention=CallingConvention.ThisCall)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static extern unsafe sbyte* GetStreamCharPointerAt(std.al* instance,
     uint index);
    
    /// <summary>
    /// Seeds the sequence that rand returns. The same seed always replays the same sequence.
    /// </summary>
    [DllImportAttribute("__Internal", SetLastError=true,
     CallingConvention=CallingConvention.Cdecl)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static extern void srand(uint seed);
    
    /// <summary>
    /// Returns values from 0 to RAND_MAX, which is 32767 in the Microsoft C runtime. rand() % 6
    /// gives 0 to 5, with a slight bias toward low values.
    /// </summary>
    [DllImportAttribute("__Internal", SetLastError=true,
     CallingConvention=CallingConvention.Cdecl)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static extern int rand();
    
    /// <summary>
    /// Returns seconds since 1970-01-01 UTC as a 64-bit value. It also stores the result through
    /// time when time is not null, so passing null is enough.
    /// </summary>
    [DllImportAttribute("__Internal", SetLastError=true,
     CallingConvention=CallingConvention.Cdecl)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static extern unsafe long _time64(long* time);
    
    [DllImportAttribute("__Internal", SetLastError=true,
     CallingConvention=CallingConvention.ThisCall)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static extern unsafe void ResetDeque(std.dq* instance);
    
    /// <summary>
    /// count sets how many bytes to take from text, so the buffer does not need a terminating zero
    /// and may contain zero bytes. It must hold at least count bytes.
    /// </summary>
    [DllImportAttribute("__Internal", SetLastError=true,
     CallingConvention=CallingConvention.ThisCall)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static extern unsafe std.al* AssignStreamChars(std.al* instance,
     sbyte* text, uint count);
    
    /// <summary>
    /// offset is the unsigned index where the search starts. text has no length argument, so it
    /// must be zero-terminated.
    /// </summary>
    [DllImportAttribute("__Internal", SetLastError=true,
     CallingConvention=CallingConvention.ThisCall)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static extern unsafe uint FindInStream(std.al* instance,
     sbyte* text, uint offset);
    
    /// <summary>
    /// Same result-storage shape as SubstringText, with narrow text: result receives the slice and
    /// is returned.
    /// </summary>
    [DllImportAttribute("__Internal", SetLastError=true,
     CallingConvention=CallingConvention.ThisCall)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static extern unsafe std.al* SubstringStream(std.al* instance,
     std.al* result, uint offset, uint count);
    
    /// <summary>
    /// An int offset limits one move to -2147483648 through 2147483647. SeekBufferLong takes a
    /// 64-bit offset for positions beyond that.
    /// </summary>
    [DllImportAttribute("__Internal", SetLastError=true,
     CallingConvention=CallingConvention.ThisCall)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static extern unsafe std.az* SeekBuffer(std.az* instance,
     int offset);
    
    [DllImportAttribute("__Internal", SetLastError=true,
     CallingConvention=CallingConvention.ThisCall)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static extern unsafe std.az* SeekBufferLong(std.az* instance,
     long offset);
    
    [DllImportAttribute("__Internal", SetLastError=true,
     CallingConvention=CallingConvention.ThisCall)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static extern unsafe std.dq* InsertDeque(std.dq* instance,
     int first, int second);
    
    /// <summary>
    /// Closes handles from CreateFileW, CreatePipe and CreateProcessW. Search handles go to
    /// FindClose or FindVolumeClose instead. It returns 0 on failure, and each handle is closed
    /// once.
    /// </summary>
    [DllImportAttribute("__Internal", SetLastError=true,
     CallingConvention=CallingConvention.StdCall)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static extern unsafe int CloseHandle(void* handle);
    
    /// <summary>
    /// Flushes buffered output, then closes the stream. It returns 0 on success or EOF (-1). The
    /// stream pointer must not be used afterwards, even if the call failed.
    /// </summary>
    [DllImportAttribute("__Internal", SetLastError=true,
     CallingConvention=CallingConvention.Cdecl)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static extern unsafe int fclose(_iobuf* stream);
    
    /// <summary>
    /// Parses a leading double and ignores what follows: 3.5abc gives 3.5, and text with no number
    /// gives 0.0, which looks the same as a real zero. The decimal point follows the current C
    /// locale.
    /// </summary>
    [DllImportAttribute("__Internal", SetLastError=true,
     CallingConvention=CallingConvention.Cdecl)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static extern unsafe double atof(sbyte* text);
    
    /// <summary>
    /// origin is 0 (SEEK_SET), 1 (SEEK_CUR) or 2 (SEEK_END). fseek(f, 0, 2) followed by ftell gives
    /// the file size. The int offset cannot reach past 2147483647 bytes.
    /// </summary>
    [DllImportAttribute("__Internal", SetLastError=true,
     CallingConvention=CallingConvention.Cdecl)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static extern unsafe int fseek(_iobuf* stream, int offset, int origin);
    
    /// <summary>
    /// Creates an anonymous pipe and writes one handle for each end. size 0 picks the default
    /// buffer size. A read on the read end waits until data arrives or every handle to the write
    /// end is closed, so stray copies of the write end keep readers waiting.
    /// </summary>
    [DllImportAttribute("__Internal", SetLastError=true,
     CallingConvention=CallingConvention.StdCall)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static extern unsafe int CreatePipe(void** readPipe, void** writePipe,
     _SECURITY_ATTRIBUTES* attributes, uint size);
    
    /// <summary>
    /// Returns the current position as an int, or -1 on error. Files past 2147483647 bytes cannot
    /// be reported.
    /// </summary>
    [DllImportAttribute("__Internal", SetLastError=true,
     CallingConvention=CallingConvention.Cdecl)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static extern unsafe int ftell(_iobuf* stream);
    
    /// <summary>
    /// Returns how many whole items were written, less than count on error. Writing size 4 and
    /// count 10 reports 10 when all 40 bytes are written.
    /// </summary>
    [DllImportAttribute("__Internal", SetLastError=true,
     CallingConvention=CallingConvention.Cdecl)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static extern unsafe uint fwrite(void* buffer, uint size,
     uint count, _iobuf* stream);
    
    /// <summary>
    /// Returns the number of whole items read, not bytes. With size 4 and count 10 and only 30
    /// bytes left, it returns 7, and the 2 trailing bytes count toward no item.
    /// </summary>
    [DllImportAttribute("__Internal", SetLastError=true,
     CallingConvention=CallingConvention.Cdecl)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static extern unsafe uint fread(void* buffer, uint size,
     uint count, _iobuf* stream);
    
    /// <summary>
    /// Failure returns INVALID_HANDLE_VALUE (-1), not null, so test against -1. creationDisposition
    /// 3 (OPEN_EXISTING) fails if the file is missing. Close the handle with CloseHandle.
    /// </summary>
    [DllImportAttribute("__Internal", SetLastError=true,
     CallingConvention=CallingConvention.StdCall)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static extern unsafe void* CreateFileW(char* fileName,
     uint desiredAccess, uint shareMode, _SECURITY_ATTRIBUTES* attributes,
     uint creationDisposition, uint flagsAndAttributes, void* templateFile);
    
    /// <summary>
    /// Returns 0 on failure. On a pipe whose write ends are all closed, the last error is
    /// ERROR_BROKEN_PIPE (109), which marks the end of the data. bytesRead can be less than
    /// bytesToRead.
    /// </summary>
    [DllImportAttribute("__Internal", SetLastError=true,
     CallingConvention=CallingConvention.StdCall)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static extern unsafe int ReadFile(void* file, void* buffer,
     uint bytesToRead, uint* bytesRead, _OVERLAPPED* overlapped);
    
    /// <summary>
    /// Requests termination and returns without waiting for the process to end. Wait on the process
    /// handle with WaitForSingleObject before relying on it being gone. exitCode becomes what
    /// GetExitCodeProcess reports.
    /// </summary>
    [DllImportAttribute("__Internal", SetLastError=true,
     CallingConvention=CallingConvention.StdCall)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static extern unsafe int TerminateProcess(void* process,
     uint exitCode);
    
    /// <summary>
    /// Writes STILL_ACTIVE (259) while the process runs. A process that itself exits with 259 looks
    /// the same, so WaitForSingleObject gives the surer answer.
    /// </summary>
    [DllImportAttribute("__Internal", SetLastError=true,
     CallingConvention=CallingConvention.StdCall)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static extern unsafe int GetExitCodeProcess(void* process,
     uint* exitCode);
    
    /// <summary>
    /// Wide-path form of fopen. It returns null on failure. Mode text such as rb opens in binary;
    /// without b, text mode turns CR LF into LF on read.
    /// </summary>
    [DllImportAttribute("__Internal", SetLastError=true,
     CallingConvention=CallingConvention.Cdecl)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static extern unsafe _iobuf* _wfopen(char* fileName, char* mode);
    
    /// <summary>
    /// Returns 0 (WAIT_OBJECT_0) when the handle is signaled, 0x102 (WAIT_TIMEOUT) when
    /// milliseconds pass first, and 0xFFFFFFFF on failure. Timeout 0 polls, and 0xFFFFFFFF waits
    /// without limit.
    /// </summary>
    [DllImportAttribute("__Internal", SetLastError=true,
     CallingConvention=CallingConvention.StdCall)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static extern unsafe uint WaitForSingleObject(void* handle,
     uint milliseconds);
    
    /// <summary>
    /// With mask and flags for HANDLE_FLAG_INHERIT (1), setting flags to 0 stops child processes
    /// from inheriting the handle. A parent uses this on its own pipe end so that the child's exit
    /// can close the pipe.
    /// </summary>
    [DllImportAttribute("__Internal", SetLastError=true,
     CallingConvention=CallingConvention.StdCall)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static extern unsafe int SetHandleInformation(void* handle,
     uint mask, uint flags);
    
    /// <summary>
    /// commandLine must be a writable buffer, because the function may change it in place.
    /// inheritHandles must be nonzero to pass pipe ends through startupInfo. On success, close both
    /// handles in processInformation when done with them.
    /// </summary>
    [DllImportAttribute("__Internal", SetLastError=true,
     CallingConvention=CallingConvention.StdCall)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static extern unsafe int CreateProcessW(char* applicationName,
     char* commandLine, _SECURITY_ATTRIBUTES* processAttributes,
     _SECURITY_ATTRIBUTES* threadAttributes, int inheritHandles,
     uint creationFlags, void* environment, char* currentDirectory,
     _STARTUPINFOW* startupInfo, _PROCESS_INFORMATION* processInformation);
    
    [DllImportAttribute("__Internal", SetLastError=true,
     CallingConvention=CallingConvention.Cdecl)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static extern unsafe void* AllocateBlock(uint size);
    
    /// <summary>
    /// Looks at a pipe without blocking or removing data. buffer may be null with bufferSize 0 to
    /// read only totalBytesAvailable. 0 available means a ReadFile now would wait.
    /// </summary>
    [DllImportAttribute("__Internal", SetLastError=true,
     CallingConvention=CallingConvention.StdCall)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static extern unsafe int PeekNamedPipe(void* pipe, void* buffer,
     uint bufferSize, uint* bytesRead, uint* totalBytesAvailable,
     uint* bytesLeftThisMessage);
    
    /// <summary>
    /// Free function: result receives left followed by the zero-terminated narrow text right, and
    /// is returned.
    /// </summary>
    [DllImportAttribute("__Internal", SetLastError=true,
     CallingConvention=CallingConvention.Cdecl)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static extern unsafe std.al* ConcatStreamChars(std.al* result,
     std.al* left, sbyte* right);
    
    /// <summary>
    /// Mirror of ConcatStreamChars: the narrow text comes first and the stream object second.
    /// </summary>
    [DllImportAttribute("__Internal", SetLastError=true,
     CallingConvention=CallingConvention.Cdecl)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static extern unsafe std.al* ConcatCharsStream(std.al* result,
     sbyte* left, std.al* right);
    
    /// <summary>
    /// Free function that writes left joined with right into result and returns result. result must
    /// be caller storage separate from its operands.
    /// </summary>
    [DllImportAttribute("__Internal", SetLastError=true,
     CallingConvention=CallingConvention.Cdecl)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static extern unsafe NativeBlock* ConcatText(NativeBlock* result,
     NativeBlock* left, NativeBlock* right);
    
    /// <summary>
    /// path is a text object, so its contents travel as UTF-16, not as narrow bytes.
    /// </summary>
    [DllImportAttribute("__Internal", SetLastError=true,
     CallingConvention=CallingConvention.Cdecl)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static extern unsafe std.au* InitializeStreamBuffer(std.au* instance,
     NativeBlock* path);
    
    [DllImportAttribute("__Internal", SetLastError=true,
     CallingConvention=CallingConvention.ThisCall)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static extern unsafe void DisposePointerBuffer(std.dp* instance);
    
    [DllImportAttribute("__Internal", SetLastError=true,
     CallingConvention=CallingConvention.ThisCall)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static extern unsafe int CompareTextChars(NativeBlock* instance,
     char* text);
    
    /// <summary>
    /// value points at a caller-owned int, such as the address of a local. The returned std.at
    /// pointer lets reads chain.
    /// </summary>
    [DllImportAttribute("__Internal", SetLastError=true,
     CallingConvention=CallingConvention.ThisCall)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static extern unsafe std.at* GetIteratorValue(std.at* instance,
     int* value);
    
    [DllImportAttribute("__Internal", SetLastError=true,
     CallingConvention=CallingConvention.ThisCall)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static extern unsafe std.dp* AssignPointerBuffer(std.dp* instance,
     std.al* source, int first, int second);
    
    /// <summary>
    /// If the buffer is too small, it returns the needed size including the terminator: a 20-char
    /// short path with bufferLength 10 returns 21. Otherwise it returns the copied length without
    /// the terminator, and 0 on failure.
    /// </summary>
    [DllImportAttribute("__Internal", SetLastError=true,
     CallingConvention=CallingConvention.StdCall)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static extern unsafe uint GetShortPathNameW(char* longPath,
     char* shortPath, uint bufferLength);
    
    /// <summary>
    /// Returns 0 when no more entries remain, with last error ERROR_NO_MORE_FILES (18). The entries
    /// . and .. are listed like any other entry and usually need skipping.
    /// </summary>
    [DllImportAttribute("__Internal", SetLastError=true,
     CallingConvention=CallingConvention.StdCall)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static extern unsafe int FindNextFileW(void* findHandle,
     _WIN32_FIND_DATAW* findData);
    
    /// <summary>
    /// path must hold at least MAX_PATH (260) chars, because the call takes no size. It returns 0
    /// for items that are not file-system folders.
    /// </summary>
    [DllImportAttribute("__Internal", SetLastError=true,
     CallingConvention=CallingConvention.StdCall)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static extern unsafe int SHGetPathFromIDListW(_ITEMIDLIST* idList,
     char* path);
    
    /// <summary>
    /// Gives the shell's allocator. Lists from SHGetSpecialFolderLocation are freed through it, and
    /// the allocator is released when no longer needed.
    /// </summary>
    [DllImportAttribute("__Internal", SetLastError=true,
     CallingConvention=CallingConvention.StdCall)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static extern unsafe int SHGetMalloc(IMalloc** allocator);
    
    /// <summary>
    /// Ends a search from FindFirstFileW. It is the matching close for those handles; CloseHandle
    /// is not.
    /// </summary>
    [DllImportAttribute("__Internal", SetLastError=true,
     CallingConvention=CallingConvention.StdCall)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static extern unsafe int FindClose(void* findHandle);
    
    /// <summary>
    /// Writes an item list allocated by the shell into idList. Pass it to SHGetPathFromIDListW,
    /// then free it with the allocator from SHGetMalloc.
    /// </summary>
    [DllImportAttribute("__Internal", SetLastError=true,
     CallingConvention=CallingConvention.StdCall)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static extern unsafe int SHGetSpecialFolderLocation(
     NativeWindowHandle* owner, int folder, _ITEMIDLIST** idList);
    
    /// <summary>
    /// The source and target fields of the operation are lists of paths, each ending in a zero,
    /// with one more zero after the last. A single terminator makes the call read past the path. It
    /// returns 0 on success.
    /// </summary>
    [DllImportAttribute("__Internal", SetLastError=true,
     CallingConvention=CallingConvention.StdCall)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static extern unsafe int SHFileOperationW(
     _SHFILEOPSTRUCTW* operation);
    
    /// <summary>
    /// Creates one directory level only: a missing parent makes it fail. An existing directory
    /// fails with ERROR_ALREADY_EXISTS (183).
    /// </summary>
    [DllImportAttribute("__Internal", SetLastError=true,
     CallingConvention=CallingConvention.StdCall)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static extern unsafe int CreateDirectoryW(char* path,
     _SECURITY_ATTRIBUTES* attributes);
    
    /// <summary>
    /// fileName is a pattern such as C:\dir\*. Failure returns INVALID_HANDLE_VALUE (-1). The first
    /// match is written into findData, FindNextFileW continues, and FindClose ends the search.
    /// </summary>
    [DllImportAttribute("__Internal", SetLastError=true,
     CallingConvention=CallingConvention.StdCall)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static extern unsafe void* FindFirstFileW(char* fileName,
     _WIN32_FIND_DATAW* findData);
    
    /// <summary>
    /// MarshalAs U2 sends right as a 16-bit UTF-16 unit. Default DllImport char marshaling would
    /// narrow it to one ANSI byte.
    /// </summary>
    [DllImportAttribute("__Internal", SetLastError=true,
     CallingConvention=CallingConvention.Cdecl)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static extern unsafe NativeBlock* AppendTextCharValue(
     NativeBlock* result, NativeBlock* left,
     [MarshalAs(UnmanagedType.U2)] char right);
    
    /// <summary>
    /// index selects the value, for example -16 (GWL_STYLE) for the style bits. It returns 0 on
    /// failure, which is also a valid stored value.
    /// </summary>
    [DllImportAttribute("__Internal", SetLastError=true,
     CallingConvention=CallingConvention.StdCall)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static extern unsafe int GetWindowLongW(NativeWindowHandle* window,
     int index);
    
    /// <summary>
    /// Returns the previous value, so the caller can restore it. A previous value of 0 and a
    /// failure both return 0, so telling them apart needs the last error.
    /// </summary>
    [DllImportAttribute("__Internal", SetLastError=true,
     CallingConvention=CallingConvention.StdCall)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static extern unsafe int SetWindowLongW(NativeWindowHandle* window,
     int index, int newValue);
    
    /// <summary>
    /// Returns a handle that must later be passed to UnregisterDeviceNotification, or null on
    /// failure. Notifications arrive as messages to the recipient.
    /// </summary>
    [DllImportAttribute("__Internal", SetLastError=true,
     CallingConvention=CallingConvention.StdCall)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static extern unsafe void* RegisterDeviceNotificationW(
     void* recipient, void* notificationFilter, uint flags);
    
    /// <summary>
    /// Null moduleName gives the handle of the running executable. The handle is not
    /// reference-counted, so it is not freed.
    /// </summary>
    [DllImportAttribute("__Internal", SetLastError=true,
     CallingConvention=CallingConvention.StdCall)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static extern unsafe HINSTANCE__* GetModuleHandleW(char* moduleName);
    
    /// <summary>
    /// Returns null on failure. className must already be registered with RegisterClassW. A parent
    /// of HWND_MESSAGE (-3) makes a message-only window that never shows but still receives
    /// messages.
    /// </summary>
    [DllImportAttribute("__Internal", SetLastError=true,
     CallingConvention=CallingConvention.StdCall)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static extern unsafe NativeWindowHandle* CreateWindowExW(
     uint exStyle, char* className, char* windowName, uint style, int x,
     int y, int width, int height, NativeWindowHandle* parent,
     HMENU__* menu, HINSTANCE__* instance, void* parameter);
    
    /// <summary>
    /// Returns the class atom, or 0 on failure. If the window procedure stored in the class comes
    /// from a managed delegate, that delegate must stay reachable while windows of the class exist.
    /// </summary>
    [DllImportAttribute("__Internal", SetLastError=true,
     CallingConvention=CallingConvention.StdCall)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static extern unsafe ushort RegisterClassW(tagWNDCLASSW* windowClass);
    
    /// <summary>
    /// Takes the handle from RegisterDeviceNotificationW. After this call no further notifications
    /// arrive for it, and it returns 0 on failure.
    /// </summary>
    [DllImportAttribute("__Internal", SetLastError=true,
     CallingConvention=CallingConvention.StdCall)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static extern unsafe int UnregisterDeviceNotification(
     void* notification);
    
    /// <summary>
    /// Default handling for messages a window procedure does not process itself. Skipping it for
    /// unhandled messages leaves windows unable to close, size or paint normally.
    /// </summary>
    [DllImportAttribute("__Internal", SetLastError=true,
     CallingConvention=CallingConvention.StdCall)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static extern unsafe int DefWindowProcW(NativeWindowHandle* window,
     uint message, uint wParam, int lParam);
    
    [DllImportAttribute("__Internal", SetLastError=true,
     CallingConvention=CallingConvention.ThisCall)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static extern unsafe std.cq* MatchText(NativeBlock* instance,
     std.cq* result);
    
    /// <summary>
    /// Narrow-path form of _wfopen. The file name is interpreted in the system code page, so names
    /// with other characters may not open; it returns null on failure.
    /// </summary>
    [DllImportAttribute("__Internal", SetLastError=true,
     CallingConvention=CallingConvention.Cdecl)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static extern unsafe _iobuf* fopen(sbyte* fileName, sbyte* mode);
    
    /// <summary>
    /// failIfExists nonzero makes the copy fail if newFileName exists; 0 overwrites. It returns 0
    /// on failure.
    /// </summary>
    [DllImportAttribute("__Internal", SetLastError=true,
     CallingConvention=CallingConvention.StdCall)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static extern unsafe int CopyFileW(char* existingFileName,
     char* newFileName, int failIfExists);
    
    /// <summary>
    /// Same one-byte return marshaling as TextEquals. right is zero-terminated UTF-16.
    /// </summary>
    [DllImportAttribute("__Internal", SetLastError=true,
     CallingConvention=CallingConvention.Cdecl)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    [return: MarshalAs(UnmanagedType.U1)]
    public static extern unsafe bool TextMatchesChars(NativeBlock* left,
     char* right);
    
    [DllImportAttribute("__Internal", SetLastError=true,
     CallingConvention=CallingConvention.ThisCall)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static extern unsafe uint GetTextCapacity(NativeBlock* instance);
    
    /// <summary>
    /// Frees the section's resources. No thread may hold or wait on it at that point, and it cannot
    /// be entered again until it is re-initialized.
    /// </summary>
    [DllImportAttribute("__Internal", SetLastError=true,
     CallingConvention=CallingConvention.StdCall)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static extern unsafe void DeleteCriticalSection(
     _RTL_CRITICAL_SECTION* criticalSection);
    
    /// <summary>
    /// Blocks until the calling thread owns the section. A thread that already owns it re-enters at
    /// once, and each Enter needs a matching LeaveCriticalSection.
    /// </summary>
    [DllImportAttribute("__Internal", SetLastError=true,
     CallingConvention=CallingConvention.StdCall)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static extern unsafe void EnterCriticalSection(
     _RTL_CRITICAL_SECTION* criticalSection);
    
    /// <summary>
    /// Must be called by the owning thread, once per EnterCriticalSection. Extra calls corrupt the
    /// section's count.
    /// </summary>
    [DllImportAttribute("__Internal", SetLastError=true,
     CallingConvention=CallingConvention.StdCall)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static extern unsafe void LeaveCriticalSection(
     _RTL_CRITICAL_SECTION* criticalSection);
    
    /// <summary>
    /// Must run before any other call on the section, and only once per section until
    /// DeleteCriticalSection. The struct has to stay at one address, so it lives in native or fixed
    /// memory.
    /// </summary>
    [DllImportAttribute("__Internal", SetLastError=true,
     CallingConvention=CallingConvention.StdCall)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static extern unsafe void InitializeCriticalSection(
     _RTL_CRITICAL_SECTION* criticalSection);
    
    /// <summary>
    /// Counts units before the terminating zero. The text must be terminated, or the count runs
    /// past the buffer.
    /// </summary>
    [DllImportAttribute("__Internal", SetLastError=true,
     CallingConvention=CallingConvention.Cdecl)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static extern unsafe uint GetCStringLength(char* text);
    
    /// <summary>
    /// Takes ushort* instead of char*. A pinned C# string passes after casting char* to ushort*,
    /// since both are 16-bit. The one-byte bool return uses U1 as TextEquals does.
    /// </summary>
    [DllImportAttribute("__Internal", SetLastError=true,
     CallingConvention=CallingConvention.Cdecl)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    [return: MarshalAs(UnmanagedType.U1)]
    public static extern unsafe bool CompareUnicodeStrings(ushort* left,
     ushort* right);
    
    [DllImportAttribute("__Internal", SetLastError=true,
     CallingConvention=CallingConvention.Cdecl)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static extern ushort GetDefaultCharacter();
    
    /// <summary>
    /// ThisCall on a stream base object with a one-byte bool return, like TextEquals. Both stream
    /// tests read state the stream already holds.
    /// </summary>
    [DllImportAttribute("__Internal", SetLastError=true,
     CallingConvention=CallingConvention.ThisCall)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    [return: MarshalAs(UnmanagedType.U1)]
    public static extern unsafe bool IsStreamGood(std.ios_base* instance);
    
    [DllImportAttribute("__Internal", SetLastError=true,
     CallingConvention=CallingConvention.ThisCall)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    [return: MarshalAs(UnmanagedType.U1)]
    public static extern unsafe bool IsStreamFailed(std.ios_base* instance);
    
    [DllImportAttribute("__Internal", SetLastError=true,
     CallingConvention=CallingConvention.ThisCall)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static extern unsafe int GetStreamFlags(std.ios_base* instance);
    
    [DllImportAttribute("__Internal", SetLastError=true,
     CallingConvention=CallingConvention.ThisCall)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static extern unsafe int GetStreamPrecision(std.ios_base* instance);
    
    /// <summary>
    /// For standard ios_base precision, the returned int is the previous precision, which callers
    /// can pass back later to restore it.
    /// </summary>
    [DllImportAttribute("__Internal", SetLastError=true,
     CallingConvention=CallingConvention.ThisCall)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static extern unsafe int SetStreamPrecision(std.ios_base* instance,
     int precision);
    
    [DllImportAttribute("__Internal", SetLastError=true,
     CallingConvention=CallingConvention.ThisCall)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static extern unsafe void ResetStreamState(std.em* instance);
    
    [DllImportAttribute("__Internal", SetLastError=true,
     CallingConvention=CallingConvention.ThisCall)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static extern unsafe void ReleaseStreamBuffer(std.eo* instance);
    
    /// <summary>
    /// reraise is marshaled as a one-byte bool, matching native bool, instead of the four-byte
    /// Win32 BOOL used by default.
    /// </summary>
    [DllImportAttribute("__Internal", SetLastError=true,
     CallingConvention=CallingConvention.ThisCall)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static extern unsafe void SetStreamFlag(std.ba* instance, int state,
     [MarshalAs(UnmanagedType.U1)] bool reraise);
    
    [DllImportAttribute("__Internal", SetLastError=true,
     CallingConvention=CallingConvention.ThisCall)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static extern unsafe std.bb* GetStreamLocale(std.ba* instance);
    
    [DllImportAttribute("__Internal", SetLastError=true,
     CallingConvention=CallingConvention.ThisCall)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static extern unsafe std.az* GetBufferHandle(std.az* instance);
    
    /// <summary>
    /// fileName is zero-terminated UTF-16, and mode is a flag combination passed through unchanged.
    /// </summary>
    [DllImportAttribute("__Internal", SetLastError=true,
     CallingConvention=CallingConvention.ThisCall)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static extern unsafe std.au* InitializeStream(std.au* instance,
     char* fileName, int mode);
    
    [DllImportAttribute("__Internal", SetLastError=true,
     CallingConvention=CallingConvention.ThisCall)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static extern unsafe std.em* SetStreamState(std.em* instance,
     int state);
    
    [DllImportAttribute("__Internal", SetLastError=true,
     CallingConvention=CallingConvention.ThisCall)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    [return: MarshalAs(UnmanagedType.U1)]
    public static extern unsafe bool IsStreamEof(std.em* instance);
    
    /// <summary>
    /// offset and count are ints. buffer must hold at least offset plus count bytes and stay pinned
    /// for the call.
    /// </summary>
    [DllImportAttribute("__Internal", SetLastError=true,
     CallingConvention=CallingConvention.ThisCall)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static extern unsafe void SeekStreamBuffer(std.em* instance,
     sbyte* buffer, int offset, int count);
    
    [DllImportAttribute("__Internal", SetLastError=true,
     CallingConvention=CallingConvention.ThisCall)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static extern unsafe void FlushStreamState(std.em* instance);
    
    [DllImportAttribute("__Internal", SetLastError=true,
     CallingConvention=CallingConvention.ThisCall)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static extern unsafe std.eo* ShiftStreamPosition(std.eo* instance,
     int offset);
    
    /// <summary>
    /// Same buffer rule as SeekStreamBuffer: buffer must hold offset plus count bytes.
    /// </summary>
    [DllImportAttribute("__Internal", SetLastError=true,
     CallingConvention=CallingConvention.ThisCall)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static extern unsafe void WriteStreamBuffer(std.eo* instance,
     sbyte* buffer, int offset, int count);
    
    [DllImportAttribute("__Internal", SetLastError=true,
     CallingConvention=CallingConvention.ThisCall)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static extern unsafe void FlushStream(std.eo* instance);
    
    /// <summary>
    /// Same U2 marshaling as AppendTextCharValue, so the full UTF-16 unit reaches native code.
    /// </summary>
    [DllImportAttribute("__Internal", SetLastError=true,
     CallingConvention=CallingConvention.ThisCall)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static extern unsafe ushort WidenChar(std.bb* instance,
     [MarshalAs(UnmanagedType.U2)] char character);
    
    [DllImportAttribute("__Internal", SetLastError=true,
     CallingConvention=CallingConvention.ThisCall)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static extern unsafe void ResetWidener(std.bb* instance);
    
    /// <summary>
    /// Return marshaled as U2 so that the 16-bit native result maps directly onto C# char.
    /// </summary>
    [DllImportAttribute("__Internal", SetLastError=true,
     CallingConvention=CallingConvention.ThisCall)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    [return: MarshalAs(UnmanagedType.U2)]
    public static extern unsafe char GetStreamCharacter(std.ba* instance);
    
    [DllImportAttribute("__Internal", SetLastError=true,
     CallingConvention=CallingConvention.ThisCall)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static extern unsafe void ClearWidener(std.bb* instance);
    
    [DllImportAttribute("__Internal", SetLastError=true,
     CallingConvention=CallingConvention.ThisCall)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static extern unsafe std.az* GetStreamBufferPointer(std.ba* instance);
    
    [DllImportAttribute("__Internal", SetLastError=true,
     CallingConvention=CallingConvention.ThisCall)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static extern unsafe void DestroyBufferHandle(std.az* instance);
    
    /// <summary>
    /// buffer must hold at least count chars and stay pinned for the call.
    /// </summary>
    [DllImportAttribute("__Internal", SetLastError=true,
     CallingConvention=CallingConvention.ThisCall)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static extern unsafe int ReadWidenedChars(std.bb* instance,
     char* buffer, int count);
    
    /// <summary>
    /// One-byte bool return, as with the other U1-marked declarations.
    /// </summary>
    [DllImportAttribute("__Internal", SetLastError=true,
     CallingConvention=CallingConvention.Cdecl)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    [return: MarshalAs(UnmanagedType.U1)]
    public static extern bool IsLocaleReady();
    
    [DllImportAttribute("__Internal", SetLastError=true,
     CallingConvention=CallingConvention.Cdecl)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static extern unsafe std.az* AttachBuffer(std.az* instance,
     NativeBlock* path);
    
    /// <summary>
    /// Writes a new string format into clone that the caller owns. It returns Status Ok (0) on
    /// success, and GDI+ must already be started.
    /// </summary>
    [DllImportAttribute("__Internal", SetLastError=true,
     CallingConvention=CallingConvention.StdCall)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static extern unsafe Gdiplus.Status GdipCloneStringFormat(
     Gdiplus.GpStringFormat* format, Gdiplus.GpStringFormat** clone);
    
    /// <summary>
    /// Copies a path into clone. The copy is independent of the source, so each one is released on
    /// its own.
    /// </summary>
    [DllImportAttribute("__Internal", SetLastError=true,
     CallingConvention=CallingConvention.StdCall)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static extern unsafe Gdiplus.Status GdipClonePath(
     Gdiplus.GpPath* path, Gdiplus.GpPath** clone);
    
    /// <summary>
    /// Called when a pure virtual member is invoked; by default it ends the process.
    /// </summary>
    [DllImportAttribute("__Internal", SetLastError=true,
     CallingConvention=CallingConvention.Cdecl)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static extern int _purecall();
    
    /// <summary>
    /// Must succeed, returning Ok (0), before any other Gdip call. The token it writes must reach
    /// GdiplusShutdown. input selects the GDI+ version and must be filled before the call.
    /// </summary>
    [DllImportAttribute("__Internal", SetLastError=true,
     CallingConvention=CallingConvention.StdCall)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static extern unsafe Gdiplus.Status GdiplusStartup(uint* token,
     Gdiplus.GdiplusStartupInput* input,
     Gdiplus.GdiplusStartupOutput* output);
    
    /// <summary>
    /// Takes the token from GdiplusStartup. All images and other GDI+ objects should be disposed
    /// first, because calls made after shutdown fail.
    /// </summary>
    [DllImportAttribute("__Internal", SetLastError=true,
     CallingConvention=CallingConvention.StdCall)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static extern void GdiplusShutdown(uint token);
    
    /// <summary>
    /// malloc(0) may return null or a unique pointer. Blocks go back through free, never through
    /// delete or GdipFree.
    /// </summary>
    [DllImportAttribute("__Internal", SetLastError=true,
     CallingConvention=CallingConvention.Cdecl)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static extern unsafe void* malloc(uint size);
    
    /// <summary>
    /// Takes blocks from malloc. free(null) does nothing, and freeing the same block twice corrupts
    /// the heap.
    /// </summary>
    [DllImportAttribute("__Internal", SetLastError=true,
     CallingConvention=CallingConvention.Cdecl)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static extern unsafe void free(void* block);
    
    /// <summary>
    /// Writes a copy into clone that must be released with GdipDisposeImage, independent of the
    /// source image.
    /// </summary>
    [DllImportAttribute("__Internal", SetLastError=true,
     CallingConvention=CallingConvention.StdCall)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static extern unsafe Gdiplus.Status GdipCloneImage(
     Gdiplus.GpImage* image, Gdiplus.GpImage** clone);
    
    /// <summary>
    /// encoder is the CLSID of an encoder chosen from the GdipGetImageEncoders list, for example by
    /// MIME type. Saving over the file the image was loaded from fails while that image is still
    /// alive, because loading keeps the file locked.
    /// </summary>
    [DllImportAttribute("__Internal", SetLastError=true,
     CallingConvention=CallingConvention.StdCall)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static extern unsafe Gdiplus.Status GdipSaveImageToFile(
     Gdiplus.GpImage* image, char* fileName, _GUID* encoder,
     Gdiplus.EncoderParameters* parameters);
    
    /// <summary>
    /// count and size must be the values from GdipGetImageEncodersSize. encoders must point at size
    /// bytes, which exceeds count times the struct size because the encoder strings are stored
    /// after the array.
    /// </summary>
    [DllImportAttribute("__Internal", SetLastError=true,
     CallingConvention=CallingConvention.StdCall)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static extern unsafe Gdiplus.Status GdipGetImageEncoders(
     uint count, uint size, Gdiplus.ImageCodecInfo* encoders);
    
    /// <summary>
    /// Releases an image from load or clone calls, and unlocks the file it was loaded from. The
    /// pointer must not be used afterwards.
    /// </summary>
    [DllImportAttribute("__Internal", SetLastError=true,
     CallingConvention=CallingConvention.StdCall)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static extern unsafe Gdiplus.Status GdipDisposeImage(
     Gdiplus.GpImage* image);
    
    /// <summary>
    /// First step of encoder lookup: it reports the encoder count and the total bytes needed. The
    /// caller allocates that many bytes and passes both values to GdipGetImageEncoders.
    /// </summary>
    [DllImportAttribute("__Internal", SetLastError=true,
     CallingConvention=CallingConvention.StdCall)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static extern unsafe Gdiplus.Status GdipGetImageEncodersSize(
     uint* count, uint* size);
    
    /// <summary>
    /// Allocates from the GDI+ heap. Blocks go back through GdipFree, not free or delete.
    /// </summary>
    [DllImportAttribute("__Internal", SetLastError=true,
     CallingConvention=CallingConvention.StdCall)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static extern unsafe void* GdipAlloc(uint size);
    
    /// <summary>
    /// Like GdipLoadImageFromFile, but applies the color profile embedded in the file. The file
    /// stays locked until GdipDisposeImage.
    /// </summary>
    [DllImportAttribute("__Internal", SetLastError=true,
     CallingConvention=CallingConvention.StdCall)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static extern unsafe Gdiplus.Status GdipLoadImageFromFileICM(
     char* fileName, Gdiplus.GpImage** image);
    
    /// <summary>
    /// Writes the loaded image into image on Ok (0). The file stays open and locked until the image
    /// is disposed.
    /// </summary>
    [DllImportAttribute("__Internal", SetLastError=true,
     CallingConvention=CallingConvention.StdCall)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static extern unsafe Gdiplus.Status GdipLoadImageFromFile(
     char* fileName, Gdiplus.GpImage** image);
    
    /// <summary>
    /// Releases blocks from GdipAlloc only.
    /// </summary>
    [DllImportAttribute("__Internal", SetLastError=true,
     CallingConvention=CallingConvention.StdCall)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static extern unsafe void GdipFree(void* block);
    
    /// <summary>
    /// Returns the byte size of the version resource, or 0 if there is none. The caller allocates
    /// that many bytes for GetFileVersionInfoW, and handle is set to 0.
    /// </summary>
    [DllImportAttribute("__Internal", SetLastError=true,
     CallingConvention=CallingConvention.StdCall)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static extern unsafe uint GetFileVersionInfoSizeW(char* fileName,
     uint* handle);
    
    /// <summary>
    /// Returns the number of chars copied. If the path does not fit, it returns size with a
    /// truncated path: a 300-char path with size 260 returns 260. Null module means the executable.
    /// </summary>
    [DllImportAttribute("__Internal", SetLastError=true,
     CallingConvention=CallingConvention.StdCall)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static extern unsafe uint GetModuleFileNameW(HINSTANCE__* module,
     char* fileName, uint size);
    
    /// <summary>
    /// subBlock \ gives the fixed version info. buffer receives a pointer into block, not a copy,
    /// so it is valid only while block lives.
    /// </summary>
    [DllImportAttribute("__Internal", SetLastError=true,
     CallingConvention=CallingConvention.StdCall)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static extern unsafe int VerQueryValueW(void* block, char* subBlock,
     void** buffer, uint* length);
    
    /// <summary>
    /// data must be the size that GetFileVersionInfoSizeW returned, passed as length. handle is
    /// ignored.
    /// </summary>
    [DllImportAttribute("__Internal", SetLastError=true,
     CallingConvention=CallingConvention.StdCall)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static extern unsafe int GetFileVersionInfoW(char* fileName,
     uint handle, uint length, void* data);
    
    /// <summary>
    /// Like AssignStreamChars: count gives the byte length, so text may contain zero bytes and
    /// needs no terminator.
    /// </summary>
    [DllImportAttribute("__Internal", SetLastError=true,
     CallingConvention=CallingConvention.ThisCall)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static extern unsafe std.al* AssignStreamWithLength(std.al* instance,
     sbyte* text, uint count);
    
    /// <summary>
    /// Returns the library's last error code. When that code signals a system error,
    /// nlGetSystemError gives the underlying OS error.
    /// </summary>
    [DllImportAttribute("__Internal", SetLastError=true,
     CallingConvention=CallingConvention.StdCall)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static extern uint nlGetError();
    
    /// <summary>
    /// Returns a byte used as a boolean: nonzero on success, 0 on failure.
    /// </summary>
    [DllImportAttribute("__Internal", SetLastError=true,
     CallingConvention=CallingConvention.StdCall)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static extern byte nlEnable(uint name);
    
    /// <summary>
    /// Ends the networking library started by nlInit. Open sockets should be closed with nlClose
    /// first.
    /// </summary>
    [DllImportAttribute("__Internal", SetLastError=true,
     CallingConvention=CallingConvention.StdCall)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static extern void nlShutdown();
    
    /// <summary>
    /// Returns the number of bytes sent, or -1 (NL_INVALID) on error. buffer must hold at least
    /// bytes bytes and stay pinned for the call.
    /// </summary>
    [DllImportAttribute("__Internal", SetLastError=true,
     CallingConvention=CallingConvention.StdCall)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static extern unsafe int nlWrite(int socket, void* buffer, int bytes);
    
    [DllImportAttribute("__Internal", SetLastError=true,
     CallingConvention=CallingConvention.StdCall)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static extern int nlGetSystemError();
    
    /// <summary>
    /// Sets the port inside address, which must already hold a resolved address, for example from
    /// nlGetAddrFromName.
    /// </summary>
    [DllImportAttribute("__Internal", SetLastError=true,
     CallingConvention=CallingConvention.StdCall)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static extern unsafe byte nlSetAddrPort(_NLaddress* address,
     ushort port);
    
    /// <summary>
    /// Must succeed before any other nl call. nlSelectNetwork then chooses the transport before
    /// sockets are opened.
    /// </summary>
    [DllImportAttribute("__Internal", SetLastError=true,
     CallingConvention=CallingConvention.StdCall)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static extern byte nlInit();
    
    /// <summary>
    /// Closes a socket from nlOpen. The socket number must not be reused afterwards.
    /// </summary>
    [DllImportAttribute("__Internal", SetLastError=true,
     CallingConvention=CallingConvention.StdCall)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static extern byte nlClose(int socket);
    
    /// <summary>
    /// Resolves name into address and may block during lookup. Because name is char*, the text is
    /// passed as UTF-16.
    /// </summary>
    [DllImportAttribute("__Internal", SetLastError=true,
     CallingConvention=CallingConvention.StdCall)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static extern unsafe byte nlGetAddrFromName(char* name,
     _NLaddress* address);
    
    /// <summary>
    /// Chooses the transport for later nlOpen calls. It must follow nlInit and come before sockets
    /// are opened.
    /// </summary>
    [DllImportAttribute("__Internal", SetLastError=true,
     CallingConvention=CallingConvention.StdCall)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static extern byte nlSelectNetwork(uint network);
    
    /// <summary>
    /// Returns the number of bytes received, or -1 (NL_INVALID) on error. buffer must hold at least
    /// bytes bytes and stay pinned for the call.
    /// </summary>
    [DllImportAttribute("__Internal", SetLastError=true,
     CallingConvention=CallingConvention.StdCall)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static extern unsafe int nlRead(int socket, void* buffer, int bytes);
    
    /// <summary>
    /// Returns text owned by the library. Copy it instead of freeing it.
    /// </summary>
    [DllImportAttribute("__Internal", SetLastError=true,
     CallingConvention=CallingConvention.StdCall)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static extern unsafe char* nlGetSystemErrorStr(int error);
    
    /// <summary>
    /// Connects socket to address, whose port was set by nlSetAddrPort. It returns 0 on failure,
    /// and nlGetError tells why.
    /// </summary>
    [DllImportAttribute("__Internal", SetLastError=true,
     CallingConvention=CallingConvention.StdCall)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static extern unsafe byte nlConnect(int socket, _NLaddress* address);
    
    /// <summary>
    /// Returns a message for a code from nlGetError. The text belongs to the library and is not
    /// freed.
    /// </summary>
    [DllImportAttribute("__Internal", SetLastError=true,
     CallingConvention=CallingConvention.StdCall)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static extern unsafe char* nlGetErrorStr(uint error);
    
    /// <summary>
    /// Returns a socket number, or -1 (NL_INVALID) on failure. Port 0 lets the system choose the
    /// local port.
    /// </summary>
    [DllImportAttribute("__Internal", SetLastError=true,
     CallingConvention=CallingConvention.StdCall)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static extern int nlOpen(ushort port, uint type);
    
    /// <summary>
    /// Counts bytes before the terminating zero. An unterminated buffer is read past its end.
    /// </summary>
    [DllImportAttribute("__Internal", SetLastError=true,
     CallingConvention=CallingConvention.Cdecl)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static extern unsafe uint GetNarrowStringLength(sbyte* text);
    
    /// <summary>
    /// Both arguments are pointers to caller-owned ints, and the result is a one-byte bool.
    /// </summary>
    [DllImportAttribute("__Internal", SetLastError=true,
     CallingConvention=CallingConvention.Cdecl)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    [return: MarshalAs(UnmanagedType.U1)]
    public static extern unsafe bool CompareIntegerValues(int* left, int* right);
    
    [DllImportAttribute("__Internal", SetLastError=true,
     CallingConvention=CallingConvention.Cdecl)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static extern int GetStatusValue();
    
    [DllImportAttribute("__Internal", SetLastError=true,
     CallingConvention=CallingConvention.Cdecl)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static extern unsafe std.aw* ReleaseNumpunct(std.aw* instance);
    
    /// <summary>
    /// Like _getFiberPtrId, it has no DllImport, so it binds to native code within this module.
    /// </summary>
    [MethodImplAttribute(MethodImplOptions.PreserveSig |
     MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static extern unsafe void* AllocateLocaleMemory(std.en* instance,
     uint size);
    
    [DllImportAttribute("__Internal", SetLastError=true,
     CallingConvention=CallingConvention.ThisCall)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static extern unsafe void DestroyLocaleFacet(std.en* instance);
    
    /// <summary>
    /// Same one-byte bool marshaling for reraise as SetStreamFlag.
    /// </summary>
    [DllImportAttribute("__Internal", SetLastError=true,
     CallingConvention=CallingConvention.ThisCall)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static extern unsafe void SetIosFlag(std.ax* instance, int state,
     [MarshalAs(UnmanagedType.U1)] bool reraise);
    
    [DllImportAttribute("__Internal", SetLastError=true,
     CallingConvention=CallingConvention.ThisCall)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static extern unsafe std.ay* GetIosStreambuf(std.ax* instance);
    
    [DllImportAttribute("__Internal", SetLastError=true,
     CallingConvention=CallingConvention.ThisCall)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static extern unsafe std.aw* GetNumpunctFacet(std.aw* instance);
    
    /// <summary>
    /// name is zero-terminated narrow text, and the three ints pass through unchanged.
    /// </summary>
    [DllImportAttribute("__Internal", SetLastError=true,
     CallingConvention=CallingConvention.ThisCall)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static extern unsafe std.en* CreateFacetWithName(std.en* instance,
     sbyte* name, int category, int first, int second);
    
    [DllImportAttribute("__Internal", SetLastError=true,
     CallingConvention=CallingConvention.ThisCall)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static extern unsafe void DestroyFacetBase(std.en* instance);
    
    /// <summary>
    /// The returned int is the native result for one written character. sbyte keeps only the low 8
    /// bits of any wider value.
    /// </summary>
    [DllImportAttribute("__Internal", SetLastError=true,
     CallingConvention=CallingConvention.ThisCall)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static extern unsafe int WriteCharToStream(std.ay* instance,
     sbyte character);
    
    [DllImportAttribute("__Internal", SetLastError=true,
     CallingConvention=CallingConvention.ThisCall)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static extern unsafe void ClearStreamWriter(std.ay* instance);
    
    [DllImportAttribute("__Internal", SetLastError=true,
     CallingConvention=CallingConvention.ThisCall)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static extern unsafe sbyte GetStreamFill(std.ax* instance);
    
    [DllImportAttribute("__Internal", SetLastError=true,
     CallingConvention=CallingConvention.ThisCall)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static extern unsafe void ResetStreamWriter(std.ay* instance);
    
    [DllImportAttribute("__Internal", SetLastError=true,
     CallingConvention=CallingConvention.ThisCall)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static extern unsafe std.aw* GetStreamCodecvt(std.ax* instance);
    
    [DllImportAttribute("__Internal", SetLastError=true,
     CallingConvention=CallingConvention.ThisCall)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static extern unsafe void DestroyNumpunct(std.aw* instance);
    
    /// <summary>
    /// Returns an int from the native side; buffer must hold at least count bytes and stay pinned
    /// for the call.
    /// </summary>
    [DllImportAttribute("__Internal", SetLastError=true,
     CallingConvention=CallingConvention.ThisCall)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static extern unsafe int WriteStreamChars(std.ay* instance,
     sbyte* buffer, int count);
    
    [DllImportAttribute("__Internal", SetLastError=true,
     CallingConvention=CallingConvention.Cdecl)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static extern unsafe std.aw* ConstructNumpunct(std.aw* instance,
     std.al* name);
    
    /// <summary>
    /// text must be zero-terminated narrow text, because no length accompanies it.
    /// </summary>
    [DllImportAttribute("__Internal", SetLastError=true,
     CallingConvention=CallingConvention.ThisCall)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static extern unsafe std.al* AppendStreamChars(std.al* instance,
     sbyte* text);
    
    /// <summary>
    /// value points at a caller-owned float, such as the address of a local, and the returned
    /// pointer lets reads chain.
    /// </summary>
    [DllImportAttribute("__Internal", SetLastError=true,
     CallingConvention=CallingConvention.ThisCall)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static extern unsafe std.at* GetIteratorFloatValue(std.at* instance,
     float* value);
    
    /// <summary>
    /// Free function: result receives left followed by right and is returned. It is the stream
    /// counterpart of ConcatText.
    /// </summary>
    [DllImportAttribute("__Internal", SetLastError=true,
     CallingConvention=CallingConvention.Cdecl)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static extern unsafe std.al* ConcatStreams(std.al* result,
     std.al* left, std.al* right);
    
    /// <summary>
    /// prefix must be zero-terminated narrow text. The result is a one-byte bool, as with the other
    /// U1 returns.
    /// </summary>
    [DllImportAttribute("__Internal", SetLastError=true,
     CallingConvention=CallingConvention.Cdecl)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    [return: MarshalAs(UnmanagedType.U1)]
    public static extern unsafe bool StreamHasPrefix(std.al* instance,
     sbyte* prefix);
    
    [DllImportAttribute("__Internal", SetLastError=true,
     CallingConvention=CallingConvention.ThisCall)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static extern unsafe void apd(std._Iterator_base_aux* self);
    
    [DllImportAttribute("__Internal", SetLastError=true,
     CallingConvention=CallingConvention.ThisCall)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static extern unsafe void ape(std._Iterator_base_aux* self, std._Container_base_aux* container);
    
    [DllImportAttribute("__Internal", SetLastError=true,
     CallingConvention=CallingConvention.ThisCall)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static extern unsafe std._Container_base_aux* apf(std._Iterator_base_aux* self);
    
    [DllImportAttribute("__Internal", SetLastError=true,
     CallingConvention=CallingConvention.ThisCall)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    [return: MarshalAs(UnmanagedType.U1)]
    public static extern unsafe bool apg(std._Iterator_base_aux* self, std._Iterator_base_aux* _Right);
    
    [DllImportAttribute("__Internal", SetLastError=true,
     CallingConvention=CallingConvention.ThisCall)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    [return: MarshalAs(UnmanagedType.U1)]
    public static extern unsafe bool aph(std._Iterator_base_aux* self);
    
    [DllImportAttribute("__Internal", SetLastError=true,
     CallingConvention=CallingConvention.ThisCall)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static extern unsafe std.fb._Node** arc(std.dh* self);
    
    [DllImportAttribute("__Internal", SetLastError=true,
     CallingConvention=CallingConvention.Cdecl)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static extern unsafe sbyte* arz(std.fb._Node* _Pnode);
    
    [DllImportAttribute("__Internal", SetLastError=true,
     CallingConvention=CallingConvention.ThisCall)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static extern unsafe std.fb._Node** asi(std.dh* self);
    
    [DllImportAttribute("__Internal", SetLastError=true,
     CallingConvention=CallingConvention.ThisCall)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static extern unsafe std.fb._Node** atk(std.dh* self);
    
    [DllImportAttribute("__Internal", SetLastError=true,
     CallingConvention=CallingConvention.ThisCall)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static extern unsafe std.fb._Node* atm(std.dh* self);
    
    [DllImportAttribute("__Internal", SetLastError=true,
     CallingConvention=CallingConvention.ThisCall)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static extern unsafe ILDVDAuthorMovie* baf(ILDVDAuthorMovie* self, ILDVDAuthorMovie* other);
    
    [DllImportAttribute("__Internal", SetLastError=true,
     CallingConvention=CallingConvention.ThisCall)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static extern unsafe void bbl(SettingsMap* self);
    
    [DllImportAttribute("__Internal", SetLastError=true,
     CallingConvention=CallingConvention.ThisCall)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static extern unsafe ILIniFileValue* bbm(std.jx* self, NativeBlock* _Keyval);
    
    [DllImportAttribute("__Internal", SetLastError=true,
     CallingConvention=CallingConvention.ThisCall)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static extern unsafe SettingsMap* bbw(SettingsMap* self, SettingsMap* other);
    
    [DllImportAttribute("__Internal", SetLastError=true,
     CallingConvention=CallingConvention.ThisCall)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static extern unsafe std.kc._Node* bdc(SettingsMap* self, NativeBlock* _Keyval);
    
    [DllImportAttribute("__Internal", SetLastError=true,
     CallingConvention=CallingConvention.ThisCall)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static extern unsafe std.km._Node* bds(ValueMap* self, NativeBlock* _Keyval);
    
    [DllImportAttribute("__Internal", SetLastError=true,
     CallingConvention=CallingConvention.ThisCall)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static extern unsafe void bfe(SettingsMap.const_iterator* self);
    
    [DllImportAttribute("__Internal", SetLastError=true,
     CallingConvention=CallingConvention.ThisCall)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static extern unsafe void bff(SettingsMap.const_iterator* self);
    
    [DllImportAttribute("__Internal", SetLastError=true,
     CallingConvention=CallingConvention.ThisCall)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static extern unsafe void bfh(ValueMap.const_iterator* self);
    
    [DllImportAttribute("__Internal", SetLastError=true,
     CallingConvention=CallingConvention.ThisCall)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static extern unsafe void bfi(ValueMap.const_iterator* self);
    
    [DllImportAttribute("__Internal", SetLastError=true,
     CallingConvention=CallingConvention.ThisCall)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static extern unsafe void bgz(WtvDevice* self);
    
    [DllImportAttribute("__Internal", SetLastError=true,
     CallingConvention=CallingConvention.ThisCall)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static extern unsafe void bhs(std.dh* self);
    
    [DllImportAttribute("__Internal", SetLastError=true,
     CallingConvention=CallingConvention.ThisCall)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static extern unsafe void bjh(ValueMap* self);
    
    [DllImportAttribute("__Internal", SetLastError=true,
     CallingConvention=CallingConvention.ThisCall)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static extern unsafe void bjm(std.nc* self);
    
    [DllImportAttribute("__Internal", SetLastError=true,
     CallingConvention=CallingConvention.ThisCall)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static extern unsafe void bkx(std.nc.const_iterator* self);
    
    [DllImportAttribute("__Internal", SetLastError=true,
     CallingConvention=CallingConvention.ThisCall)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static extern unsafe std.nj._Node* blt(std.nc* self, NativeBlock* _Keyval);
    
    [DllImportAttribute("__Internal", SetLastError=true,
     CallingConvention=CallingConvention.ThisCall)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static extern unsafe void bmn(std.nc.const_iterator* self);
    
    [DllImportAttribute("__Internal", SetLastError=true,
     CallingConvention=CallingConvention.Cdecl)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static extern unsafe void bnw(std.km._Node* _Pnode);
    
    [DllImportAttribute("__Internal", SetLastError=true,
     CallingConvention=CallingConvention.ThisCall)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static extern unsafe NativeBlock* bui(NativeBlock* self);
    
    [DllImportAttribute("__Internal", SetLastError=true,
     CallingConvention=CallingConvention.ThisCall)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static extern unsafe NativeBlock* bui(NativeBlock* self, NativeBlock* other);
    
    [DllImportAttribute("__Internal", SetLastError=true,
     CallingConvention=CallingConvention.ThisCall)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static extern unsafe void buj(NativeBlock* self);
    
    [DllImportAttribute("__Internal", SetLastError=true,
     CallingConvention=CallingConvention.ThisCall)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static extern unsafe NativeBlock* buk(NativeBlock* self, NativeBlock* other);
    
    [DllImportAttribute("__Internal", SetLastError=true,
     CallingConvention=CallingConvention.ThisCall)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static extern unsafe uint buo(NativeBlock* self);
    
    [DllImportAttribute("__Internal", SetLastError=true,
     CallingConvention=CallingConvention.Cdecl)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static extern unsafe int wtoi(NativeBlock* text);
    
    [DllImportAttribute("__Internal", SetLastError=true,
     CallingConvention=CallingConvention.Cdecl)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    public static extern unsafe void* @new(uint size, void* where);
}
