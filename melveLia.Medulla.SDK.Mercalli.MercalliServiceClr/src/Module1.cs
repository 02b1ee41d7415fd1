/*
 * Declares the native entry points this mixed managed/native module calls, and implements the
 * managed side of its load, unload and exit sequence. Startup goes through RegisterNativeStartup,
 * which keeps an error message in a GCHandle slot at the start of the language-support block and
 * increments ky. The failure paths and OnProcessExit decrement ky and call yy() when it reaches
 * zero. The two _initatexit routines set up exit-list storage under a lock depth kept by
 * EnsureValueHandle. The remaining helpers convert strings, time codes and COM pointers, release
 * native holders through cast-and-destroy wrappers, report analysis progress to a service
 * component, and load or unload a support library held in one static handle.
 */
using System;
using System.Runtime.InteropServices;

internal partial class Module1
{
	/// <summary>
	/// Every static field here carries FixedAddressValueType, so the runtime keeps it at one
	/// address for its whole lifetime and a native pointer to it stays valid. StartupProgress
	/// shares the App.Progress.State type with ExitProgress, ThreadProgress and UnloadProgress.
	/// Each of the four has its own reset method further down that writes ms_notStarted.
	/// </summary>
	[System.Runtime.CompilerServices.FixedAddressValueType]
	internal static App.Progress.State StartupProgress;

	/// <summary>
	/// ClearShutdownPending writes false here. Nothing else in this class body writes to it.
	/// </summary>
	[System.Runtime.CompilerServices.FixedAddressValueType]
	internal static bool ShutdownPending;

	/// <summary>
	/// Progress marker for exit work. ResetExitProgress sets it back to ms_notStarted.
	/// </summary>
	[System.Runtime.CompilerServices.FixedAddressValueType]
	internal static App.Progress.State ExitProgress;

	/// <summary>
	/// Progress marker reset by ResetThreadProgress. It uses the same App.Progress.State values as
	/// the other three markers.
	/// </summary>
	[System.Runtime.CompilerServices.FixedAddressValueType]
	internal static App.Progress.State ThreadProgress;

	/// <summary>
	/// One-shot latch for OnProcessExit. Interlocked.Exchange writes 1 and returns the old value,
	/// so only the caller that sees 0 runs the exit work; every later caller sees 1 and skips it.
	/// ResetExitCallbackEntered writes 0, which lets one more call through.
	/// </summary>
	[System.Runtime.CompilerServices.FixedAddressValueType]
	internal static int ExitCallbackEntered;

	/// <summary>
	/// Gate tested before the latch in OnProcessExit. While it is 0, the &amp;&amp; short-circuits,
	/// so the handler returns without touching ExitCallbackEntered or ky. ResetExitHandlersArmed
	/// writes 0 to it.
	/// </summary>
	[System.Runtime.CompilerServices.FixedAddressValueType]
	internal static int ExitHandlersArmed;

	/// <summary>
	/// Progress marker reset by ResetUnloadProgress.
	/// </summary>
	[System.Runtime.CompilerServices.FixedAddressValueType]
	internal static App.Progress.State UnloadProgress;

	/// <summary>
	/// Entry capacity that _initatexit_app_domain records for the list it allocates. It is set to
	/// 32, which matches the 256-byte AllocHGlobal block at 8 bytes per entry (256 / 32 = 8).
	/// </summary>
	[System.Runtime.CompilerServices.FixedAddressValueType]
	internal static ulong __exit_list_size_app_domain;

	/// <summary>
	/// Start of the app-domain exit list. It holds the value _encode_pointer returned for the
	/// AllocHGlobal address, not the raw address.
	/// </summary>
	[System.Runtime.CompilerServices.FixedAddressValueType]
	internal static unsafe delegate*<void>* __onexitbegin_app_domain;

	/// <summary>
	/// End marker of the app-domain exit list. _initatexit_app_domain sets it equal to the start,
	/// so a new list holds no entries between begin and end.
	/// </summary>
	[System.Runtime.CompilerServices.FixedAddressValueType]
	internal static unsafe delegate*<void>* __onexitend_app_domain;

	/// <summary>
	/// Nesting count. EnsureValueHandle adds 1 on every call and first resets the count to 0 when
	/// it installs a new object; the two decrement methods subtract 1 and call aaj() when the count
	/// reaches 0. Example: Ensure, Ensure, Decrement, Decrement gives 1, 2, 1, 0, and aaj() runs
	/// only on the last step. A decrement with no matching Ensure takes the count below zero and
	/// aaj() is not called.
	/// </summary>
	[System.Runtime.CompilerServices.FixedAddressValueType]
	internal static int LockDepth;

	/// <summary>
	/// Raw handle value read by GetValueHandleObject. SetValueHandleObject and EnsureValueHandle
	/// set it to null just before they call aah.
	/// </summary>
	[System.Runtime.CompilerServices.FixedAddressValueType]
	internal static unsafe void* ValueHandle;

	/// <summary>
	/// Declared with MethodImplOptions.Unmanaged and no DllImport, so the body is native code, and
	/// PreserveSig passes the return value through exactly as declared. Each extern below uses
	/// either this form or the DllImport form that follows.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe void* _getFiberPtrId();

	/// <summary>
	/// DllImport form. Cdecl means the caller removes the arguments from the stack after the call.
	/// SetLastError = true makes the runtime save the thread's last Win32 error right after the
	/// call, so Marshal.GetLastWin32Error can read it later.
	/// </summary>
	[System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public extern static void _amsg_exit(int p0);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern void __security_init_cookie();

	[System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public extern static void Sleep(uint p0);

	/// <summary>
	/// Both catch blocks of RegisterNativeStartup call this overload. They pass the slot's current
	/// message and the caught exception, or null when the thrown object is not a System.Exception.
	/// </summary>
	[System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public extern static void ThrowModuleLoadException(string p0, System.Exception p1);

	/// <summary>
	/// Message-only overload. RegisterNativeStartup calls the two-argument overload in both of its
	/// catch blocks instead.
	/// </summary>
	[System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public extern static void ThrowModuleLoadException(string p0);

	[System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public extern static void ThrowModuleLoadFailure();

	/// <summary>
	/// Called from OnManagedExceptionInLoader's catch blocks. The first argument is the original
	/// loader exception; the second is the exception raised while cleaning up after it, or null.
	/// </summary>
	[System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public extern static void ThrowNestedModuleLoadException(System.Exception p0, System.Exception p1);

	/// <summary>
	/// OnUnloadRegistrationFailed passes OnProcessExit here as a System.EventHandler. OnProcessExit
	/// must keep its (object, EventArgs) signature for that method-group conversion to compile.
	/// </summary>
	[System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public extern static void RegisterModuleUninitializer(System.EventHandler p0);

	/// <summary>
	/// AppDomainExitHandler calls this only while lg is set. It runs before the native startup
	/// state is put back to __uninitialized.
	/// </summary>
	[System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public extern static void _cexit();

	[System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public unsafe extern static std.locale.facet* RegisterFacet(std.locale.facet* p0);

	[System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public unsafe extern static std.ac* ConstructNarrowString(std.ac* p0, std.ac* p1);

	[System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public unsafe extern static void DestroyNarrowString(std.ac* p0);

	/// <summary>
	/// ToManagedString(std.ac*) uses this to get the sbyte* it then decodes through the sbyte*
	/// overload.
	/// </summary>
	[System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public unsafe extern static sbyte* NarrowStringData(std.ac* p0);

	[System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public unsafe extern static void* @new(ulong p0);

	/// <summary>
	/// DestroyFacetNode, DestroyAnalysisIterator and DestroyDeshaker call this only when bit 0 of
	/// their flags argument is set. They call it after the object's own teardown has already run.
	/// </summary>
	[System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public unsafe extern static void delete(void* p0);

	[System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public unsafe extern static void DeleteArray(void* p0);

	/// <summary>
	/// Paired with LeaveLock using the same int argument. _Fac_tidy_m passes 0 to both and calls
	/// LeaveLock only when its flag shows that EnterLock was reached.
	/// </summary>
	[System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public extern static void EnterLock(int p0);

	/// <summary>
	/// Releases the lock taken by EnterLock with the same number. Calling it without a matching
	/// EnterLock is avoided in _Fac_tidy_m by the flag check.
	/// </summary>
	[System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public extern static void LeaveLock(int p0);

	[System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public unsafe extern static std.exception* CopyException(std.exception* p0, std.exception* p1);

	[System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public unsafe extern static void DestroyException(std.exception* p0);

	/// <summary>
	/// _AtModuleExit_m calls this when exit-function registration returns nonzero, instead of
	/// returning an error to its caller.
	/// </summary>
	[System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public extern static void abort();

	/// <summary>
	/// Both _initatexit routines keep only the value this returns for their AllocHGlobal block, not
	/// the raw address.
	/// </summary>
	[System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public unsafe extern static void* _encode_pointer(void* p0);

	[System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public unsafe extern static void* _decode_pointer(void* p0);

	[System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public unsafe extern static void* _encoded_null();

	[System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public unsafe extern static int __FrameUnwindFilter(_EXCEPTION_POINTERS* p0);

	[System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public extern static void terminate();

	[System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public unsafe extern static std.cp* ConstructWideString(std.cp* p0, std.cp* p1);

	/// <summary>
	/// ToManagedString(std.cp*) uses this. Its char* result is then read as UTF-16 text.
	/// </summary>
	[System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public unsafe extern static char* WideStringData(std.cp* p0);

	[System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public unsafe extern static std.ac* ConstructNarrowString(std.ac* p0, sbyte* p1);

	[System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public unsafe extern static std.ac* ConstructNarrowString(std.ac* p0);

	[System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public unsafe extern static sbyte* ExceptionWhat(std.exception* p0);

	[System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public unsafe extern static std.cp* ConstructWideString(std.cp* p0, char* p1);

	[System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public unsafe extern static void DestroyWideString(std.cp* p0);

	[System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public unsafe extern static std.cp* ConstructWideString(std.cp* p0);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public unsafe extern static melveLia.Medulla.de* ConstructStreamPtr(melveLia.Medulla.de* p0, melveLia.Medulla.Media.IMediaStream* p1);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public unsafe extern static melveLia.Medulla.Media.IMediaStream* AssignStreamPtr(melveLia.Medulla.de* p0, melveLia.Medulla.de* p1);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public unsafe extern static melveLia.Medulla.Media.IMediaStream* StreamHolderDetach(melveLia.Medulla.df* p0);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public unsafe extern static void DestroyStreamHolder(melveLia.Medulla.df* p0);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public unsafe extern static melveLia.Medulla.Media.IMediaStream* StreamHolderGet(melveLia.Medulla.df* p0);

	/// <summary>
	/// The IMediaRenderFrameOperator** it returns has the same type that CreateRenderOperator and
	/// ReleaseRenderOperator take, so the holder's slot can be passed to them directly.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public unsafe extern static melveLia.Medulla.Media.IMediaRenderFrameOperator** RenderOperatorHolderAddress(melveLia.Medulla.dg* p0);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public unsafe extern static melveLia.Medulla.Media.IMediaRenderFrameOperator* RenderOperatorHolderGet(melveLia.Medulla.dg* p0);

	/// <summary>
	/// Holder pairs follow one pattern: each Construct*Handle takes and returns one pointer type,
	/// while the matching Destroy*Holder takes a different type (here cz* versus dh*). The
	/// Release*Handle methods near the end connect the two by reinterpreting one pointer type as
	/// the other.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public unsafe extern static melveLia.Medulla.cz* ConstructEngineHandle(melveLia.Medulla.cz* p0);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public unsafe extern static void DestroyEngineHolder(melveLia.Medulla.dh* p0);

	/// <summary>
	/// Returns IMercalliEngine**, the same type that CreateEngine, ReleaseEngine, AddRefEngine and
	/// GetDeshakerEngine take, so the engine holder's slot fits each of them.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public unsafe extern static melveLia.Medulla.SDK.Mercalli.IMercalliEngine** EngineHolderAddress(melveLia.Medulla.dh* p0);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public unsafe extern static melveLia.Medulla.LongEnvelope* EngineHolderEnvelope(melveLia.Medulla.dh* p0);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public unsafe extern static melveLia.Medulla.cy* ConstructVideoStreamHandle(melveLia.Medulla.cy* p0);

	/// <summary>
	/// ReleaseTrackHandle reaches this by casting its melveLia.Medulla.cy* argument to dj*.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public unsafe extern static void DestroyVideoStreamHolder(melveLia.Medulla.dj* p0);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public unsafe extern static melveLia.Medulla.Media.IMediaVideoStream* VideoStreamHolderGet(melveLia.Medulla.dj* p0);

	/// <summary>
	/// Its IMediaVideoStream** result matches the out parameter of GetFirstVideoStream and
	/// GetDeshakerVideoStream.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public unsafe extern static melveLia.Medulla.Media.IMediaVideoStream** VideoStreamHolderAddress(melveLia.Medulla.dj* p0);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public unsafe extern static melveLia.Medulla.cw* ConstructFrameFactoryHandle(melveLia.Medulla.cw* p0);

	/// <summary>
	/// ReleaseRenderOperatorHandle reaches this by casting a melveLia.Medulla.cw* to dk*.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public unsafe extern static void DestroyFrameFactoryHolder(melveLia.Medulla.dk* p0);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public unsafe extern static melveLia.Medulla.Media.IMediaFrameFactory* FrameFactoryHolderGet(melveLia.Medulla.dk* p0);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public unsafe extern static melveLia.Medulla.Media.IMediaFrameFactory** FrameFactoryHolderAddress(melveLia.Medulla.dk* p0);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public unsafe extern static melveLia.Medulla.cx* ConstructStreamCollectionHandle(melveLia.Medulla.cx* p0);

	/// <summary>
	/// ReleaseLayerHandle reaches this by casting a melveLia.Medulla.cx* to dl*.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public unsafe extern static void DestroyStreamCollectionHolder(melveLia.Medulla.dl* p0);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public unsafe extern static melveLia.Medulla.Media.IMediaStreamCollection* StreamCollectionHolderGet(melveLia.Medulla.dl* p0);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public unsafe extern static melveLia.Medulla.Media.IMediaStreamCollection** StreamCollectionHolderAddress(melveLia.Medulla.dl* p0);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public unsafe extern static melveLia.Medulla.LongPacket* StreamCollectionHolderPacket(melveLia.Medulla.dl* p0);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public unsafe extern static melveLia.Medulla.da* ConstructUnitHandle(melveLia.Medulla.da* p0);

	/// <summary>
	/// ReleaseEngineHandle reaches this by casting a melveLia.Medulla.da* to dn*.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public unsafe extern static void DestroyUnitHolder(melveLia.Medulla.dn* p0);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public unsafe extern static melveLia.Medulla.SDK.Mercalli.IMercalliUnit* UnitHolderGet(melveLia.Medulla.dn* p0);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public unsafe extern static melveLia.Medulla.SDK.Mercalli.IMercalliUnit** UnitHolderAddress(melveLia.Medulla.dn* p0);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public unsafe extern static melveLia.Medulla.LongToken* UnitHolderToken(melveLia.Medulla.dn* p0);

	/// <summary>
	/// MarshalAs U1 reads the result as a one-byte bool rather than the four-byte default for bool
	/// in platform calls. Every other bool return and bool parameter in this class carries the same
	/// attribute.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	public unsafe extern static bool UnitHolderIsEmpty(melveLia.Medulla.dn* p0);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public unsafe extern static melveLia.Medulla.db* ConstructOperatingHandle(melveLia.Medulla.db* p0);

	/// <summary>
	/// ReleaseUnitHandle reaches this by casting a melveLia.Medulla.db* to dq*.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public unsafe extern static void DestroyOperatingHolder(melveLia.Medulla.dq* p0);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public unsafe extern static melveLia.Medulla.SDK.Mercalli.IMercalliOperating** OperatingHolderAddress(melveLia.Medulla.dq* p0);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public unsafe extern static melveLia.Medulla.LongTicket* OperatingHolderTicket(melveLia.Medulla.dq* p0);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public unsafe extern static melveLia.Medulla.dc* ConstructSplitscreenHandle(melveLia.Medulla.dc* p0);

	/// <summary>
	/// ReleaseDeshakerHandle reaches this by casting a melveLia.Medulla.dc* to ds*.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public unsafe extern static void DestroySplitscreenHolder(melveLia.Medulla.ds* p0);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public unsafe extern static melveLia.Medulla.Media.IMediaControlSplitscreen** SplitscreenHolderAddress(melveLia.Medulla.ds* p0);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public unsafe extern static melveLia.Medulla.LongCluster* SplitscreenHolderCluster(melveLia.Medulla.ds* p0);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public unsafe extern static melveLia.Medulla.dd* ConstructOperatorStreamHandle(melveLia.Medulla.dd* p0);

	/// <summary>
	/// ReleaseEventHandle reaches this by casting a melveLia.Medulla.dd* to du*.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public unsafe extern static void DestroyOperatorStreamHolder(melveLia.Medulla.du* p0);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public unsafe extern static melveLia.Medulla.Media.IMediaCustomRenderFrameOperatorStream** OperatorStreamHolderAddress(melveLia.Medulla.du* p0);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public unsafe extern static melveLia.Medulla.LongStub* OperatorStreamHolderStub(melveLia.Medulla.du* p0);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public unsafe extern static melveLia.Medulla.Media.IMediaCustomRenderFrameOperatorStream* OperatorStreamHolderGet(melveLia.Medulla.du* p0);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public unsafe extern static int ReleaseOperatorStream(melveLia.Medulla.Media.IMediaCustomRenderFrameOperatorStream** p0);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public unsafe extern static melveLia.Medulla.Media.IMediaRenderFrameOperator* RenderOperatorHolderDetach(melveLia.Medulla.dg* p0);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	public unsafe extern static bool RenderOperatorHolderIsEmpty(melveLia.Medulla.dg* p0);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public unsafe extern static int ReleaseRenderOperator(melveLia.Medulla.Media.IMediaRenderFrameOperator** p0);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public unsafe extern static melveLia.Medulla.SDK.Mercalli.IMercalliEngine* EngineHolderGet(melveLia.Medulla.dh* p0);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public unsafe extern static melveLia.Medulla.LongCarrier* RenderOperatorHolderCarrier(melveLia.Medulla.dg* p0);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public unsafe extern static int CreateRenderOperator(melveLia.Medulla.Media.IMediaRenderFrameOperator** p0);

	[System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public unsafe extern static int CreateClassObject(_GUID* p0, _GUID* p1, void** p2);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public unsafe extern static int CreateEngine(melveLia.Medulla.SDK.Mercalli.IMercalliEngine** p0);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public unsafe extern static void DestroyAuxHolder(melveLia.Medulla.dw* p0);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public unsafe extern static melveLia.Medulla.dw* ConstructAuxHolder(melveLia.Medulla.dw* p0);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public unsafe extern static melveLia.Medulla.Media.IMediaStream** StreamHolderAddress(melveLia.Medulla.df* p0);

	/// <summary>
	/// The IMediaVideoStream** out parameter has the type VideoStreamHolderAddress returns.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public unsafe extern static int GetFirstVideoStream(melveLia.Medulla.Media.IMediaStreamCollection* p0, melveLia.Medulla.Media.IMediaVideoStream** p1);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public unsafe extern static void DestroyStreamPtr(melveLia.Medulla.de* p0);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public unsafe extern static melveLia.Medulla.de* ConstructStreamPtr(melveLia.Medulla.de* p0);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public unsafe extern static melveLia.Medulla.IValueSet* ValueSetHolderGet(melveLia.Medulla.dz* p0);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public unsafe extern static melveLia.Medulla.IValueSet** ValueSetHolderAddress(melveLia.Medulla.dz* p0);

	/// <summary>
	/// Every export-parameter call takes the CMediaExportParam* first. The object is initialized by
	/// ConstructExportParam and torn down by DestroyExportParam.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public unsafe extern static int ExportParamGetValueSet(melveLia.Medulla.Media.CMediaExportParam* p0, melveLia.Medulla.IValueSet** p1);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public unsafe extern static void ExportParamPrepare(melveLia.Medulla.Media.CMediaExportParam* p0);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public unsafe extern static void ExportParamReset(melveLia.Medulla.Media.CMediaExportParam* p0);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public unsafe extern static void ExportParamFinish(melveLia.Medulla.Media.CMediaExportParam* p0);

	/// <summary>
	/// Fills a CSourceLocation from two sbyte* strings and an int. NewException and
	/// ThrowMedullaException both take a CSourceLocation*.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public unsafe extern static melveLia.Medulla.CSourceLocation* ConstructSourceLocation(melveLia.Medulla.CSourceLocation* p0, sbyte* p1, int p2, sbyte* p3);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public unsafe extern static void ExportParamSetFlag(melveLia.Medulla.Media.CMediaExportParam* p0, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool p1);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public unsafe extern static void ExportParamSetFormat(melveLia.Medulla.Media.CMediaExportParam* p0, _GUID* p1);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public unsafe extern static void ExportParamSetCodec(melveLia.Medulla.Media.CMediaExportParam* p0, _GUID* p1);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public unsafe extern static void ExportParamSetStart(melveLia.Medulla.Media.CMediaExportParam* p0, melveLia.Medulla.Media.TimeCode_Type* p1);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public unsafe extern static void ExportParamSetEnd(melveLia.Medulla.Media.CMediaExportParam* p0, melveLia.Medulla.Media.TimeCode_Type* p1);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public unsafe extern static void ExportParamSetSourceFile(melveLia.Medulla.Media.CMediaExportParam* p0, std.cp* p1);

	[System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public unsafe extern static std.cp* AssignWideString(std.cp* p0, std.cp* p1);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public unsafe extern static void ExportParamSetTargetFile(melveLia.Medulla.Media.CMediaExportParam* p0, std.cp* p1);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public unsafe extern static int CreateTranscoderProcess(melveLia.Medulla.Media.IMediaTranscoderProcess** p0);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public unsafe extern static void DestroyExportParam(melveLia.Medulla.Media.CMediaExportParam* p0);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public unsafe extern static melveLia.Medulla.Media.CMediaExportParam* ConstructExportParam(melveLia.Medulla.Media.CMediaExportParam* p0);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public unsafe extern static void DestroyTranscoderHolder(melveLia.Medulla.dy* p0);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public unsafe extern static melveLia.Medulla.dy* ConstructTranscoderHolder(melveLia.Medulla.dy* p0);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public extern static uint GetDefaultOptionFlags();

	/// <summary>
	/// ToNativeTimeCode calls this with a managed TimeCode's Value, Step and Scale, in that order.
	/// BuildTimeCode and ComposeTimeCode have the same three-long signature and also return
	/// TimeCode_Type by value.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public extern static melveLia.Medulla.Media.TimeCode_Type CreateTimeCode(long p0, long p1, long p2);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public unsafe extern static int BeginAnalysisIteration(melveLia.Medulla.SDK.Mercalli.CDeshaker.AnalysisIterator* p0, melveLia.Medulla.SDK.Mercalli.CDeshaker* p1, melveLia.Medulla.SDK.Mercalli.CDeshaker.AnalysisOptions* p2, melveLia.Medulla.SDK.Mercalli.CDeshaker.AnalysisControl* p3);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public extern static melveLia.Medulla.Media.TimeCode_Type BuildTimeCode(long p0, long p1, long p2);

	[System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public unsafe extern static void* memset(void* p0, int p1, ulong p2);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public unsafe extern static melveLia.Medulla.SDK.Mercalli.CDeshaker.AnalysisOptions* ConstructAnalysisOptions(melveLia.Medulla.SDK.Mercalli.CDeshaker.AnalysisOptions* p0);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public unsafe extern static int OpenDeshakerMedia(melveLia.Medulla.SDK.Mercalli.CDeshaker* p0, char* p1, _GUID* p2);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public unsafe extern static int AttachEngine(melveLia.Medulla.SDK.Mercalli.CDeshaker* p0, melveLia.Medulla.SDK.Mercalli.IMercalliEngine* p1);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public unsafe extern static int ReleaseEngine(melveLia.Medulla.SDK.Mercalli.IMercalliEngine** p0);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public unsafe extern static melveLia.Medulla.SDK.Mercalli.CDeshaker.AnalysisIterator* ConstructAnalysisIterator(melveLia.Medulla.SDK.Mercalli.CDeshaker.AnalysisIterator* p0);

	/// <summary>
	/// Initializes a CDeshaker in the storage it is given and returns that same pointer type.
	/// DestroyDeshaker runs DestructDeshaker and then frees the memory only when asked to.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public unsafe extern static melveLia.Medulla.SDK.Mercalli.CDeshaker* ConstructDeshaker(melveLia.Medulla.SDK.Mercalli.CDeshaker* p0);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public unsafe extern static void DestructDeshaker(melveLia.Medulla.SDK.Mercalli.CDeshaker* p0);

	/// <summary>
	/// DestroyAnalysisIterator calls this before it decides whether to free the iterator's memory.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public unsafe extern static void DestructAnalysisIterator(melveLia.Medulla.SDK.Mercalli.CDeshaker.AnalysisIterator* p0);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public unsafe extern static void AdvanceAnalysisIterator(melveLia.Medulla.SDK.Mercalli.CDeshaker.AnalysisIterator* p0);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public unsafe extern static int AnalysisIteratorStatus(melveLia.Medulla.SDK.Mercalli.CDeshaker.AnalysisIterator* p0);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public unsafe extern static int AnalysisIteratorPosition(melveLia.Medulla.SDK.Mercalli.CDeshaker.AnalysisIterator* p0);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public unsafe extern static float AnalysisIteratorProgress(melveLia.Medulla.SDK.Mercalli.CDeshaker.AnalysisIterator* p0);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public unsafe extern static melveLia.Medulla.Media.ICommonMediaVideoCpuFrame* CpuFrameHolderGet(melveLia.Medulla.ek* p0);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public unsafe extern static int ApplyFrameOptions(melveLia.Medulla.el* p0, melveLia.Medulla.IValueSet* p1);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public unsafe extern static melveLia.Medulla.el* ConstructFrameOptions(melveLia.Medulla.el* p0);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public unsafe extern static void DestroyOptionsHolder(melveLia.Medulla.em* p0);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public unsafe extern static melveLia.Medulla.ej* ConstructMediaHandle(melveLia.Medulla.ej* p0);

	/// <summary>
	/// ReleaseMediaHandle reaches this by casting a melveLia.Medulla.ej* to en*.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public unsafe extern static void DestroyMediaHolder(melveLia.Medulla.en* p0);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public unsafe extern static melveLia.Medulla.Media.IMedia** MediaHolderAddress(melveLia.Medulla.en* p0);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public unsafe extern static melveLia.Medulla.LongHandle* MediaHolderHandle(melveLia.Medulla.en* p0);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	public unsafe extern static bool EngineHolderIsEmpty(melveLia.Medulla.dh* p0);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public unsafe extern static int ApplyScaleOptions(melveLia.Medulla.ep* p0, melveLia.Medulla.IValueSet* p1);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public unsafe extern static melveLia.Medulla.ep* ConstructScaleOptions(melveLia.Medulla.ep* p0);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public unsafe extern static int ApplyCropOptions(melveLia.Medulla.eq* p0, melveLia.Medulla.IValueSet* p1);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public unsafe extern static melveLia.Medulla.eq* ConstructCropOptions(melveLia.Medulla.eq* p0);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public unsafe extern static melveLia.Medulla.Media.WideMediaRecord* ConstructWideMediaRecord(melveLia.Medulla.Media.WideMediaRecord* p0);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public unsafe extern static melveLia.Medulla.eh* ConstructFrameHandle(melveLia.Medulla.eh* p0);

	/// <summary>
	/// ReleaseEventHandleCallback reaches this by casting a melveLia.Medulla.eh* to er*.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public unsafe extern static void DestroyFrameHolder(melveLia.Medulla.er* p0);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public unsafe extern static melveLia.Medulla.Media.IMediaFrame* FrameHolderGet(melveLia.Medulla.er* p0);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public unsafe extern static melveLia.Medulla.Media.IMediaFrame** FrameHolderAddress(melveLia.Medulla.er* p0);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public unsafe extern static int ApplyColorOptions(melveLia.Medulla.es* p0, melveLia.Medulla.IValueSet* p1);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public unsafe extern static melveLia.Medulla.es* ConstructColorOptions(melveLia.Medulla.es* p0);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public unsafe extern static int ApplyRenderOptions(melveLia.Medulla.et* p0, melveLia.Medulla.IValueSet* p1);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public unsafe extern static melveLia.Medulla.et* ConstructRenderOptions(melveLia.Medulla.et* p0);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public unsafe extern static int ConvertWideMediaFrame(melveLia.Medulla.Media.WideMediaRecord* p0, melveLia.Medulla.Media.IMediaFrame* p1, melveLia.Medulla.Media.IMediaFrame* p2);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public unsafe extern static void AnalysisControlEnd(melveLia.Medulla.SDK.Mercalli.CDeshaker.AnalysisControl* p0, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool p1);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public unsafe extern static void AnalysisControlFrame(melveLia.Medulla.SDK.Mercalli.CDeshaker.AnalysisControl* p0, melveLia.Medulla.Media.IMediaFrame* p1);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public unsafe extern static void AnalysisControlProgress(melveLia.Medulla.SDK.Mercalli.CDeshaker.AnalysisControl* p0, float p1, melveLia.Medulla.Media.TimeCode_Type* p2);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	public unsafe extern static bool AnalysisControlIsAborted(melveLia.Medulla.SDK.Mercalli.CDeshaker.AnalysisControl* p0);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public unsafe extern static void AnalysisControlBegin(melveLia.Medulla.SDK.Mercalli.CDeshaker.AnalysisControl* p0, melveLia.Medulla.Media.TimeBounds_Type* p1);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public unsafe extern static int CreateFrameConvertService(melveLia.Medulla.Media.IMediaFrameConvertService** p0, _GUID* p1, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool p2);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public unsafe extern static void ThrowMedullaException(melveLia.Medulla.CSourceLocation* p0, melveLia.Medulla.IException* p1);

	[System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public unsafe extern static void __CxxUnregisterExceptionObject(void* p0, int p1);

	[System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public extern static int __CxxQueryExceptionSize();

	[System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public unsafe extern static int __CxxDetectRethrow(void* p0);

	[System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public unsafe extern static int __CxxRegisterExceptionObject(void* p0, void* p1);

	[System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public unsafe extern static int __CxxExceptionFilter(void* p0, void* p1, int p2, void* p3);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public unsafe extern static int ConvertFrame(melveLia.Medulla.Media.IMediaFrameConvertService* p0, melveLia.Medulla.IValueSet* p1, melveLia.Medulla.Media.IMediaFrame* p2, melveLia.Medulla.Media.IMediaFrame* p3);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public unsafe extern static int ApplyVideoFrameFormatOptions(melveLia.Medulla.Media.CVideoFrameFormatOptions* p0, melveLia.Medulla.IValueSet* p1);

	[System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public unsafe extern static melveLia.Medulla.IException* NewException(int p0, melveLia.Medulla.CSourceLocation* p1, sbyte* p2);

	[System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public unsafe extern static void _CxxThrowException(void* p0, _s__ThrowInfo* p1);

	/// <summary>
	/// The CDeshaker setters, such as this one and SetPanLimit further down, return a one-byte
	/// bool. The matching getters, such as GetPanLimit and IsPanEnabled, take only the CDeshaker*.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	public unsafe extern static bool SetDeshakerEnabled(melveLia.Medulla.SDK.Mercalli.CDeshaker* p0, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool p1);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public unsafe extern static int ReleaseMedia(melveLia.Medulla.Media.IMedia** p0);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public unsafe extern static int GetDeshakerVideoStream(melveLia.Medulla.SDK.Mercalli.CDeshaker* p0, melveLia.Medulla.Media.IMediaVideoStream** p1);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public unsafe extern static int GetDeshakerRenderOperator(melveLia.Medulla.SDK.Mercalli.CDeshaker* p0, melveLia.Medulla.Media.IMediaRenderFrameOperator** p1);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public unsafe extern static void ConstructLocalIdentity(melveLia.Medulla.SDK.Mercalli.CLocalMercalliIdentity* p0);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public unsafe extern static int ApplyLocalIdentity(melveLia.Medulla.SDK.Mercalli.IMercalliEngine* p0, melveLia.Medulla.SDK.Mercalli.CLocalMercalliIdentity* p1);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public unsafe extern static int ApplyLocalIdentity(melveLia.Medulla.SDK.Mercalli.CDeshaker* p0, melveLia.Medulla.SDK.Mercalli.CLocalMercalliIdentity* p1);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public unsafe extern static int ApplyGlobalIdentity(melveLia.Medulla.SDK.Mercalli.CDeshaker* p0, melveLia.Medulla.SDK.Mercalli.CGlobMercalliIdentity* p1);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public unsafe extern static void DestroyIdentity(melveLia.Medulla.SDK.Mercalli.CMercalliIdentity* p0);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public unsafe extern static int SetDeshakerUnit(melveLia.Medulla.SDK.Mercalli.CDeshaker* p0, melveLia.Medulla.SDK.Mercalli.IMercalliUnit* p1, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool p2);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	public unsafe extern static bool IsDeshakerAnalyzed(melveLia.Medulla.SDK.Mercalli.CDeshaker* p0);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public unsafe extern static _GUID* GetDeshakerProfile(melveLia.Medulla.SDK.Mercalli.CDeshaker* p0, _GUID* p1);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public unsafe extern static int GetDeshakerMode(melveLia.Medulla.SDK.Mercalli.CDeshaker* p0);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public unsafe extern static int GetBorderMode(melveLia.Medulla.SDK.Mercalli.CDeshaker* p0);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public unsafe extern static float GetPanLimit(melveLia.Medulla.SDK.Mercalli.CDeshaker* p0);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public unsafe extern static float GetTiltLimit(melveLia.Medulla.SDK.Mercalli.CDeshaker* p0);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public unsafe extern static float GetZoomLimit(melveLia.Medulla.SDK.Mercalli.CDeshaker* p0);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public unsafe extern static float GetRollLimit(melveLia.Medulla.SDK.Mercalli.CDeshaker* p0);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public unsafe extern static float GetSmoothing(melveLia.Medulla.SDK.Mercalli.CDeshaker* p0);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public unsafe extern static float GetZoomRange(melveLia.Medulla.SDK.Mercalli.CDeshaker* p0);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	public unsafe extern static bool IsPanEnabled(melveLia.Medulla.SDK.Mercalli.CDeshaker* p0);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	public unsafe extern static bool IsTiltEnabled(melveLia.Medulla.SDK.Mercalli.CDeshaker* p0);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	public unsafe extern static bool IsZoomEnabled(melveLia.Medulla.SDK.Mercalli.CDeshaker* p0);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	public unsafe extern static bool IsRollEnabled(melveLia.Medulla.SDK.Mercalli.CDeshaker* p0);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	public unsafe extern static bool IsRollingShutterEnabled(melveLia.Medulla.SDK.Mercalli.CDeshaker* p0);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	public unsafe extern static bool IsBorderFillEnabled(melveLia.Medulla.SDK.Mercalli.CDeshaker* p0);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	public unsafe extern static bool IsAutoZoomEnabled(melveLia.Medulla.SDK.Mercalli.CDeshaker* p0);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	public unsafe extern static bool IsDeshakerReady(melveLia.Medulla.SDK.Mercalli.CDeshaker* p0);

	/// <summary>
	/// These time-code helpers take TimeCode_Type by pointer. CreateTimeCode, BuildTimeCode and
	/// ComposeTimeCode instead return it by value.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public unsafe extern static long TimeCodeToFrame(melveLia.Medulla.Media.TimeCode_Type* p0);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public unsafe extern static long RescaleTimeCode(melveLia.Medulla.Media.TimeCode_Type* p0, long p1);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public unsafe extern static int CompareTimeCodes(melveLia.Medulla.Media.TimeCode_Type* p0, melveLia.Medulla.Media.TimeCode_Type* p1);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	public unsafe extern static bool TimeCodesEqual(melveLia.Medulla.Media.TimeCode_Type* p0, melveLia.Medulla.Media.TimeCode_Type* p1);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public unsafe extern static _GUID* GetCameraProfile(melveLia.Medulla.SDK.Mercalli.CDeshaker* p0, _GUID* p1);

	[System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public unsafe extern static int memcmp(void* p0, void* p1, ulong p2);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public unsafe extern static int CompareGuids(_GUID* p0, _GUID* p1);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public unsafe extern static int CreateUnit(melveLia.Medulla.SDK.Mercalli.IMercalliUnit** p0, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool p1);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public unsafe extern static int OpenDeshakerMedia(melveLia.Medulla.SDK.Mercalli.CDeshaker* p0, melveLia.Medulla.Media.IMedia* p1);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public unsafe extern static int ReleaseUnit(melveLia.Medulla.SDK.Mercalli.IMercalliUnit** p0);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public unsafe extern static int AddRefEngine(melveLia.Medulla.SDK.Mercalli.IMercalliEngine** p0);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public unsafe extern static melveLia.Medulla.Media.IMedia* MediaHolderGet(melveLia.Medulla.en* p0);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public unsafe extern static int GetDeshakerEngine(melveLia.Medulla.SDK.Mercalli.CDeshaker* p0, melveLia.Medulla.SDK.Mercalli.IMercalliEngine** p1);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public unsafe extern static void ClampTimeCode(melveLia.Medulla.Media.TimeCode_Type* p0, melveLia.Medulla.Media.TimeCode_Type* p1, melveLia.Medulla.Media.TimeCode_Type* p2);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public unsafe extern static melveLia.Medulla.Media.TimeCode_Type SubtractTimeCodes(melveLia.Medulla.Media.TimeCode_Type* p0, melveLia.Medulla.Media.TimeCode_Type* p1);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public unsafe extern static int GetDeshakerTimeRange(melveLia.Medulla.SDK.Mercalli.CDeshaker* p0, melveLia.Medulla.Media.TimeBounds_Type* p1);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public unsafe extern static int RunAnalysis(melveLia.Medulla.SDK.Mercalli.CDeshaker* p0, melveLia.Medulla.SDK.Mercalli.CDeshaker.AnalysisOptions* p1, melveLia.Medulla.SDK.Mercalli.CDeshaker.AnalysisControl* p2);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public unsafe extern static melveLia.Medulla.Media.ICommonMediaVideoCpuFrame* CpuFrameHolderDetach(melveLia.Medulla.ek* p0);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public unsafe extern static melveLia.Medulla.LongNode* CpuFrameHolderNode(melveLia.Medulla.ek* p0);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public unsafe extern static melveLia.Medulla.Media.ICommonMediaVideoCpuFrame** CpuFrameHolderAddress(melveLia.Medulla.ek* p0);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public unsafe extern static int ReleaseCpuFrame(melveLia.Medulla.Media.ICommonMediaVideoCpuFrame** p0);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public unsafe extern static int LockObject(melveLia.Medulla.CObjectLock* p0, IUnknown* p1, uint p2);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public unsafe extern static void DestroyObjectLock(melveLia.Medulla.CObjectLock* p0);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public unsafe extern static melveLia.Medulla.CObjectLock* ConstructObjectLock(melveLia.Medulla.CObjectLock* p0);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public unsafe extern static void DestroyMediaSettings(melveLia.Medulla.Media.CMediaSettings* p0);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public unsafe extern static melveLia.Medulla.Media.CMediaSettings* ConstructMediaSettings(melveLia.Medulla.Media.CMediaSettings* p0, melveLia.Medulla.Media.IMediaSettings* p1);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public unsafe extern static void DestroySettingsHolder(melveLia.Medulla.fa* p0);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public unsafe extern static melveLia.Medulla.fa* ConstructSettingsHolder(melveLia.Medulla.fa* p0);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public unsafe extern static int GetFrameTimeCode(melveLia.Medulla.SDK.Mercalli.CDeshaker* p0, int p1, melveLia.Medulla.Media.TimeCode_Type* p2, int p3);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public unsafe extern static void* AllocateMemory(ulong p0);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public unsafe extern static _GUID* GetDeshakerClassId(melveLia.Medulla.SDK.Mercalli.CDeshaker* p0, _GUID* p1);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public unsafe extern static int GetSuppressionLimits(melveLia.Medulla.SDK.Mercalli.CDeshaker* p0, melveLia.Medulla.SDK.Mercalli.SuppressionLimitsInfo_Type* p1);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public extern static melveLia.Medulla.Media.TimeCode_Type ComposeTimeCode(long p0, long p1, long p2);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public unsafe extern static int GetMotionFrameInfoAt(melveLia.Medulla.SDK.Mercalli.CDeshaker* p0, melveLia.Medulla.Media.TimeCode_Type* p1, melveLia.Medulla.SDK.Mercalli.MotionFrameInfo_Type* p2, int p3);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public unsafe extern static int GetMotionFrameInfo(melveLia.Medulla.SDK.Mercalli.CDeshaker* p0, int p1, melveLia.Medulla.SDK.Mercalli.MotionFrameInfo_Type* p2);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public unsafe extern static int GetMotionFrameCount(melveLia.Medulla.SDK.Mercalli.CDeshaker* p0);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public unsafe extern static int SetAnalysisQuality(melveLia.Medulla.SDK.Mercalli.CDeshaker* p0, float p1);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	public unsafe extern static bool SetDeshakerProfile(melveLia.Medulla.SDK.Mercalli.CDeshaker* p0, _GUID* p1);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	public unsafe extern static bool SetDeshakerMode(melveLia.Medulla.SDK.Mercalli.CDeshaker* p0, int p1);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	public unsafe extern static bool SetBorderMode(melveLia.Medulla.SDK.Mercalli.CDeshaker* p0, int p1);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	public unsafe extern static bool SetPanLimit(melveLia.Medulla.SDK.Mercalli.CDeshaker* p0, float p1);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	public unsafe extern static bool SetTiltLimit(melveLia.Medulla.SDK.Mercalli.CDeshaker* p0, float p1);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	public unsafe extern static bool SetZoomLimit(melveLia.Medulla.SDK.Mercalli.CDeshaker* p0, float p1);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	public unsafe extern static bool SetRollLimit(melveLia.Medulla.SDK.Mercalli.CDeshaker* p0, float p1);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	public unsafe extern static bool SetSmoothing(melveLia.Medulla.SDK.Mercalli.CDeshaker* p0, float p1);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	public unsafe extern static bool SetZoomRange(melveLia.Medulla.SDK.Mercalli.CDeshaker* p0, float p1);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	public unsafe extern static bool SetPanEnabled(melveLia.Medulla.SDK.Mercalli.CDeshaker* p0, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool p1);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	public unsafe extern static bool SetTiltEnabled(melveLia.Medulla.SDK.Mercalli.CDeshaker* p0, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool p1);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	public unsafe extern static bool SetZoomEnabled(melveLia.Medulla.SDK.Mercalli.CDeshaker* p0, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool p1);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	public unsafe extern static bool SetRollEnabled(melveLia.Medulla.SDK.Mercalli.CDeshaker* p0, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool p1);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	public unsafe extern static bool SetRollingShutterEnabled(melveLia.Medulla.SDK.Mercalli.CDeshaker* p0, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool p1);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	public unsafe extern static bool SetCameraProfile(melveLia.Medulla.SDK.Mercalli.CDeshaker* p0, _GUID* p1);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public unsafe extern static void SetDeshakerModified(melveLia.Medulla.SDK.Mercalli.CDeshaker* p0, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool p1);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public extern static melveLia.Medulla.SDK.Mercalli.InheritBool_Enum GetDefaultInheritBool();

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	public extern static bool IsDefaultEnabled();

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public unsafe extern static _GUID* GetDefaultProfile();

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public unsafe extern static int GetMotionCompensationInfo(melveLia.Medulla.SDK.Mercalli.CDeshaker* p0, melveLia.Medulla.SDK.Mercalli.MotionCompensationInfo_Type* p1);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public unsafe extern static int ResetDeshaker(melveLia.Medulla.SDK.Mercalli.CDeshaker* p0);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	public unsafe extern static bool IsNullGuid(_GUID* p0);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	public extern static bool InheritBoolToBool(melveLia.Medulla.SDK.Mercalli.InheritBool_Enum p0);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	public extern static bool NormalizeBool([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool p0);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public unsafe extern static melveLia.Medulla.Media.TimeCode_Type AddTimeCodes(melveLia.Medulla.Media.TimeCode_Type* p0, melveLia.Medulla.Media.TimeCode_Type* p1);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public unsafe extern static long TimeCodeValue(melveLia.Medulla.Media.TimeCode_Type* p0);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public unsafe extern static long TimeCodeToScale(melveLia.Medulla.Media.TimeCode_Type* p0, long p1);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	public unsafe extern static bool TimeCodeLess(melveLia.Medulla.Media.TimeCode_Type* p0, melveLia.Medulla.Media.TimeCode_Type* p1);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	public unsafe extern static bool GetUnitTimeBounds(melveLia.Medulla.SDK.Mercalli.IMercalliUnit* p0, melveLia.Medulla.Media.TimeBounds_Type* p1);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public unsafe extern static sbyte* strrchr(sbyte* p0, int p1);

	[System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public unsafe extern static std.NativeSpan* AssignNativeSpan(std.NativeSpan* p0, std.NativeSpan* p1);

	/// <summary>
	/// The support-library routines near the end use LoadLibraryA and FreeLibrary. A null
	/// HINSTANCE__* from LoadLibraryA is the failure value those routines test for.
	/// </summary>
	[System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public unsafe extern static uint GetModuleFileNameA(HINSTANCE__* p0, sbyte* p1, uint p2);

	[System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public unsafe extern static sbyte* FindLastChar(sbyte* p0, int p1);

	[System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public unsafe extern static HINSTANCE__* LoadLibraryA(sbyte* p0);

	[System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public unsafe extern static int FreeLibrary(HINSTANCE__* p0);

	[System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public unsafe extern static sbyte* strncat(sbyte* p0, sbyte* p1, ulong p2);

	/// <summary>
	/// Returns false only while __native_dllmain_reason still holds uint.MaxValue. Any other stored
	/// value, including 0 and 1, gives true.
	/// </summary>
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static bool IsDllMainUninitialized()
	{
		if (__native_dllmain_reason == uint.MaxValue)
		{
			return false;
		}
		return true;
	}

	/// <summary>
	/// True only when __native_dllmain_reason is exactly 1. IsNativeShutdownInProgress accepts 1
	/// and 0 alike.
	/// </summary>
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static bool IsDllProcessAttach()
	{
		return (__native_dllmain_reason == 1u) ? true : false;
	}

	/// <summary>
	/// True only when __native_dllmain_reason is exactly 0.
	/// </summary>
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static bool IsDllProcessDetach()
	{
		return (__native_dllmain_reason == 0u) ? true : false;
	}

	/// <summary>
	/// Applies the IsDllMainUninitialized test to __native_vcclrit_reason: false only while it
	/// holds uint.MaxValue, true for every other value.
	/// </summary>
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static bool IsVcclritUninitialized()
	{
		if (__native_vcclrit_reason == uint.MaxValue)
		{
			return false;
		}
		return true;
	}

	/// <summary>
	/// False only when __native_vcclrit_reason is uint.MaxValue and __native_dllmain_reason is 0 or
	/// 1; every other combination gives true. Examples: dllmain 1 with vcclrit MaxValue gives
	/// false. dllmain MaxValue returns true at the first test. dllmain 1 with vcclrit 5 returns
	/// true at the second test. dllmain 2 with vcclrit MaxValue reaches the last line and gives
	/// true.
	/// </summary>
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal unsafe static bool IsNativeShutdownInProgress()
	{
		if (__native_dllmain_reason == uint.MaxValue)
		{
			return true;
		}
		if (__native_vcclrit_reason != uint.MaxValue)
		{
			return true;
		}
		return __native_dllmain_reason != 1u && __native_dllmain_reason != 0u;
	}

	/// <summary>
	/// Ignores cookie and returns 0. The GC.KeepAlive call receives a boxed constant and changes no
	/// state here.
	/// </summary>
	internal unsafe static int ExitCallbackNoOp(void* cookie)
	{
		GC.KeepAlive(int.MaxValue);
		return 0;
	}

	/// <summary>
	/// True in two cases: yd() holds while ku is false, or ye() holds while kx is false and
	/// __native_startup_state is still __uninitialized. ye() is evaluated only when the first case
	/// fails. After AppDomainExitHandler has run with lg set, ku and kx are false and the state is
	/// __uninitialized, so the result then reduces to yd() || ye().
	/// </summary>
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static bool ShouldRunExitCleanup()
	{
		if ((yd() && !ku) || (ye() && !kx && __native_startup_state == __enative_startup_state.__uninitialized))
		{
			return true;
		}
		return false;
	}

	/// <summary>
	/// Returns kw as stored, with no side effects.
	/// </summary>
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static bool IsStartupComplete()
	{
		return kw;
	}

	/// <summary>
	/// After this runs, the next OnProcessExit stops at its first test and never reaches the latch.
	/// </summary>
	internal static void ResetExitHandlersArmed()
	{
		ExitHandlersArmed = 0;
	}

	/// <summary>
	/// Reopens the latch, so the next OnProcessExit call made while ExitHandlersArmed is nonzero
	/// runs the exit work again.
	/// </summary>
	internal static void ResetExitCallbackEntered()
	{
		ExitCallbackEntered = 0;
	}

	internal static void ClearShutdownPending()
	{
		ShutdownPending = false;
	}

	/// <summary>
	/// Each of the four Reset*Progress methods writes ms_notStarted into its own progress field and
	/// changes nothing else.
	/// </summary>
	internal static void ResetStartupProgress()
	{
		StartupProgress = App.Progress.State.ms_notStarted;
	}

	internal static void ResetThreadProgress()
	{
		ThreadProgress = App.Progress.State.ms_notStarted;
	}

	internal static void ResetUnloadProgress()
	{
		UnloadProgress = App.Progress.State.ms_notStarted;
	}

	internal static void ResetExitProgress()
	{
		ExitProgress = App.Progress.State.ms_notStarted;
	}

	/// <summary>
	/// Replaces the slot's message with an appdomain-initialization text before calling yh(). If a
	/// failure follows, RegisterNativeStartup's catch blocks report whatever message the slot holds
	/// at that moment.
	/// </summary>
	internal unsafe static void OnAppDomainInitFailed(App.LanguageSupport* languageSupport)
	{
		SetGcHandleMessage((GcHandleSlot*)languageSupport, "The C++ module failed to load while attempting to initialize the default appdomain.\n");
		yh();
	}

	/// <summary>
	/// Stores the unload-registration message first, then registers OnProcessExit through
	/// RegisterModuleUninitializer. If that registration fails, the message already in the slot
	/// names this stage.
	/// </summary>
	[System.Diagnostics.DebuggerStepThrough]
	internal unsafe static void OnUnloadRegistrationFailed(App.LanguageSupport* languageSupport)
	{
		SetGcHandleMessage((GcHandleSlot*)languageSupport, "The C++ module failed to load during registration for the unload events.\n");
		RegisterModuleUninitializer(OnProcessExit);
	}

	/// <summary>
	/// Only forwards to _app_exit_callback. OnManagedExceptionInLoader goes through this wrapper
	/// while OnProcessExit calls the callback directly, so both paths run the same exit callback.
	/// </summary>
	internal static void RunAppExitCallback()
	{
		_app_exit_callback();
	}

	/// <summary>
	/// Runs _exit_callback first, then clears ku. The _cexit call and the state reset run only
	/// while lg is set, and lg is cleared with them, so a second call skips that block. kx is
	/// cleared last, cookie is ignored, and the result is always 0.
	/// </summary>
	internal unsafe static int AppDomainExitHandler(void* cookie)
	{
		_exit_callback();
		ku = false;
		if (lg)
		{
			// _cexit runs before the state goes back to __uninitialized, so code that checks the
			// state during _cexit still sees the earlier value.
			_cexit();
			__native_startup_state = __enative_startup_state.__uninitialized;
			lg = false;
		}
		kx = false;
		return 0;
	}

	/// <summary>
	/// Does the process-exit work at most once per arming: ExitHandlersArmed must be nonzero, and
	/// this call must be the one that flips the latch from 0 to 1. Because &amp;&amp;
	/// short-circuits, the latch stays untouched while the gate is 0. ResetExitCallbackEntered must
	/// run before this can fire again.
	/// </summary>
	[System.Runtime.ConstrainedExecution.PrePrepareMethod]
	[System.Runtime.ConstrainedExecution.ReliabilityContract(System.Runtime.ConstrainedExecution.Consistency.WillNotCorruptState, System.Runtime.ConstrainedExecution.Cer.Success)]
	internal unsafe static void OnProcessExit(object source, EventArgs arguments)
	{
		if (ExitHandlersArmed != 0 && System.Threading.Interlocked.Exchange(ref ExitCallbackEntered, 1) == 0)
		{
			// The decrement result is captured before _app_exit_callback runs, so whether yy()
			// runs depends only on whether this call took ky to 0. Example: ky at 1 drops to 0 and
			// yy() runs after the callback; ky at 2 drops to 1 and yy() is skipped.
			bool value = System.Threading.Interlocked.Decrement(ref ky) == 0;
			_app_exit_callback();
			if (value)
			{
				yy();
			}
		}
	}

	/// <summary>
	/// Cleanup for a failed load. It undoes RegisterNativeStartup's increment of ky, runs the app
	/// exit callback, and calls yy() when ky reaches 0. The catch blocks keep a failure during this
	/// cleanup from replacing the original one by handing both to ThrowNestedModuleLoadException.
	/// </summary>
	[System.Diagnostics.DebuggerStepThrough]
	[System.Runtime.ConstrainedExecution.ReliabilityContract(System.Runtime.ConstrainedExecution.Consistency.WillNotCorruptState, System.Runtime.ConstrainedExecution.Cer.Success)]
	internal unsafe static void OnManagedExceptionInLoader(App.LanguageSupport* languageSupport, System.Exception innerException)
	{
		try
		{
			bool value = System.Threading.Interlocked.Decrement(ref ky) == 0;
			RunAppExitCallback();
			if (value)
			{
				yy();
			}
		}
		catch (System.Exception ex)
		{
			// innerException is the loader failure that led here; ex is the exception the cleanup
			// itself raised.
			ThrowNestedModuleLoadException(innerException, ex);
		}
		catch
		{
			// A thrown object that is not a System.Exception has nothing to pass, so null takes
			// the second position.
			ThrowNestedModuleLoadException(innerException, null);
		}
	}

	/// <summary>
	/// Requires the language-support block's GCHandle slot to be allocated already (see
	/// AllocGcHandleSlot), because SetGcHandleMessage reads it first. On success ky stays
	/// incremented. On failure the increment is undone, if it happened, before the load error is
	/// reported with the slot's message.
	/// </summary>
	[System.Diagnostics.DebuggerStepThrough]
	[System.Runtime.ConstrainedExecution.ReliabilityContract(System.Runtime.ConstrainedExecution.Consistency.WillNotCorruptState, System.Runtime.ConstrainedExecution.Cer.Success)]
	internal unsafe static void RegisterNativeStartup(App.LanguageSupport* languageSupport)
	{
		bool flag = false;
		// PrepareConstrainedRegions readies the handlers of the next try ahead of time, so the
		// catch and finally blocks here are not cut short by out-of-memory or thread-abort
		// conditions under .NET Framework.
		System.Runtime.CompilerServices.RuntimeHelpers.PrepareConstrainedRegions();
		try
		{
			SetGcHandleMessage((GcHandleSlot*)languageSupport, "The C++ module failed to load.\n");
			System.Runtime.CompilerServices.RuntimeHelpers.PrepareConstrainedRegions();
			try
			{
			}
			finally
			{
				// Incrementing ky and setting flag in the finally of an empty try keeps an
				// asynchronous abort from landing between them. flag is therefore true exactly
				// when the increment happened, and the catch blocks undo only a real increment.
				System.Threading.Interlocked.Increment(ref ky);
				flag = true;
			}
			// Any exception escaping yv(languageSupport) lands in the catch blocks below with ky
			// already incremented.
			yv(languageSupport);
		}
		catch (System.Exception ex)
		{
			// Cleanup runs before the message is read. If OnManagedExceptionInLoader raises an
			// exception itself, the ThrowModuleLoadException call below is not reached.
			if (flag)
			{
				OnManagedExceptionInLoader(languageSupport, ex);
			}
			// Reads the message the slot holds now. A SetGcHandleMessage call made after the one
			// above, such as OnAppDomainInitFailed's, replaces the text, so the report names the
			// last stage that stored one.
			ThrowModuleLoadException(GetGcHandleMessage((GcHandleSlot*)languageSupport), ex);
		}
		catch
		{
			// Same handling for a thrown object that is not a System.Exception. null goes to both
			// the cleanup and the load-exception report.
			if (flag)
			{
				OnManagedExceptionInLoader(languageSupport, null);
			}
			ThrowModuleLoadException(GetGcHandleMessage((GcHandleSlot*)languageSupport), null);
		}
	}

	/// <summary>
	/// Treats the first 8 bytes of the App.LanguageSupport block as a GcHandleSlot, allocates the
	/// handle there, and returns the same block pointer so the call can be chained.
	/// </summary>
	internal unsafe static App.LanguageSupport* AllocGcHandleSlot(App.LanguageSupport* languageSupport)
	{
		AllocateGcHandle((GcHandleSlot*)languageSupport);
		return languageSupport;
	}

	/// <summary>
	/// Frees the handle at the start of the block and leaves zero there. GetGcHandleMessage on that
	/// block cannot be used again until AllocGcHandleSlot runs.
	/// </summary>
	internal unsafe static void FreeGcHandleSlot(App.LanguageSupport* languageSupport)
	{
		FreeGcHandle((GcHandleSlot*)languageSupport);
	}

	/// <summary>
	/// The handle value is written as a 64-bit integer into the first 8 bytes of slot.
	/// SetGcHandleMessage can later attach a string to it, and FreeGcHandle must release it exactly
	/// once.
	/// </summary>
	[System.Diagnostics.DebuggerStepThrough]
	internal unsafe static GcHandleSlot* AllocateGcHandle(GcHandleSlot* slot)
	{
		// GCHandle.Alloc(null) creates a Normal handle with no target yet. Until a message is set,
		// GetGcHandleMessage returns null.
		IntPtr handle = (IntPtr)GCHandle.Alloc(null);
		*(long*)slot = handle.ToInt64();
		return slot;
	}

	/// <summary>
	/// Rebuilds the GCHandle from the stored 64-bit value, frees it, then writes 0 so the slot no
	/// longer holds the freed value. A second call would convert IntPtr.Zero to a GCHandle, which
	/// throws InvalidOperationException.
	/// </summary>
	[System.Diagnostics.DebuggerStepThrough]
	internal unsafe static void FreeGcHandle(GcHandleSlot* slot)
	{
		IntPtr value = new IntPtr(*(long*)slot);
		GCHandle gCHandle = (GCHandle)value;
		gCHandle.Free();
		*(long*)slot = 0L;
	}

	/// <summary>
	/// Rebuilds the handle from the slot and replaces its target with message, so the handle stops
	/// referencing the previous string. The slot must hold a live handle; a zeroed slot makes the
	/// GCHandle conversion throw InvalidOperationException. It returns slot for chaining.
	/// </summary>
	[System.Diagnostics.DebuggerStepThrough]
	internal unsafe static GcHandleSlot* SetGcHandleMessage(GcHandleSlot* slot, string message)
	{
		IntPtr value = new IntPtr(*(long*)slot);
		GCHandle gCHandle = (GCHandle)value;
		gCHandle.Target = message;
		return slot;
	}

	/// <summary>
	/// Casts the handle's target to string. A handle still holding the null target from
	/// AllocateGcHandle yields null, and a non-string target would throw InvalidCastException.
	/// </summary>
	internal unsafe static string GetGcHandleMessage(GcHandleSlot* slot)
	{
		IntPtr value = new IntPtr(*(long*)slot);
		GCHandle gCHandle = (GCHandle)value;
		return (string)gCHandle.Target;
	}

	/// <summary>
	/// Assignment that returns left and reads nothing from right, so the target keeps its own
	/// state.
	/// </summary>
	[System.Runtime.CompilerServices.SpecialName]
	internal unsafe static std._Container_base_aux* ContainerBaseAuxAssign(std._Container_base_aux* left, std._Container_base_aux* right)
	{
		return left;
	}

	/// <summary>
	/// Registers pf through _atexit_m_appdomain. Any nonzero result is treated as a failed
	/// registration and leads to abort() rather than a return value, so this method's callers never
	/// see the failure.
	/// </summary>
	internal unsafe static void _AtModuleExit_m(delegate*<void> pf)
	{
		if (_atexit_m_appdomain(pf) != 0)
		{
			abort();
		}
	}

	/// <summary>
	/// Empties the list headed by oi while holding native lock 0, destroying and freeing each node
	/// in list order. The lock is released in the outer finally even if DestroyFacetNode throws. In
	/// that case the failing node is already off the list, and oi points at the first node not yet
	/// reached.
	/// </summary>
	internal unsafe static void _Fac_tidy_m()
	{
		int state = 0;
		bool flag = false;
		System.Runtime.CompilerServices.RuntimeHelpers.PrepareConstrainedRegions();
		try
		{
			System.Runtime.CompilerServices.RuntimeHelpers.PrepareConstrainedRegions();
			try
			{
			}
			finally
			{
				// The lock is taken in the finally of an empty try, so acquiring it and setting
				// flag = true happen together, with no asynchronous abort between them.
				EnterLock(state);
				flag = true;
			}
			// The loop ends only when the head becomes null; with an empty list it runs zero
			// times.
			while (oi != null)
			{
				std._Fac_node* val = oi;
				// The next pointer is read from the node's first field before the node is handed
				// to DestroyFacetNode. With flags 1u, bit 0 is set, so DestroyFacetNode also frees
				// the node.
				oi = *(std._Fac_node**)oi;
				DestroyFacetNode(val, 1u);
			}
		}
		finally
		{
			// flag makes LeaveLock run only when the EnterLock above was reached.
			if (flag)
			{
				LeaveLock(state);
			}
		}
	}

	/// <summary>
	/// Calls aaa(node), then frees the node with delete only when bit 0 of flags is set. flags 1
	/// destroys and frees; flags 0 only runs aaa. The same address is returned either way, so after
	/// a call with bit 0 set the returned pointer must not be dereferenced.
	/// </summary>
	internal unsafe static void* DestroyFacetNode(std._Fac_node* node, uint flags)
	{
		aaa(node);
		if ((flags & 1u) != 0)
		{
			delete(node);
		}
		return node;
	}

	/// <summary>
	/// Like ContainerBaseAuxAssign, it returns left and copies nothing from right.
	/// </summary>
	[System.Runtime.CompilerServices.SpecialName]
	internal unsafe static std.NativeBuffer* AxAssign(std.NativeBuffer* left, std.NativeBuffer* right)
	{
		return left;
	}

	/// <summary>
	/// Returns null when ValueHandle is null. Otherwise GCHandle.FromIntPtr rebuilds the handle,
	/// and the cast to System.ValueType boxes the GCHandle struct itself, so the caller receives
	/// the handle rather than its target. The null check keeps a zero value away from FromIntPtr,
	/// which throws InvalidOperationException for zero.
	/// </summary>
	[System.Diagnostics.DebuggerStepThrough]
	internal unsafe static System.ValueType GetValueHandleObject()
	{
		if (ValueHandle != null)
		{
			IntPtr value = new IntPtr(ValueHandle);
			return (System.ValueType)GCHandle.FromIntPtr(value);
		}
		return null;
	}

	/// <summary>
	/// Sets ValueHandle to null before passing value to aah, so GetValueHandleObject returns null
	/// unless a non-null value is stored again afterwards.
	/// </summary>
	[System.Diagnostics.DebuggerStepThrough]
	internal unsafe static void SetValueHandleObject(object value)
	{
		ValueHandle = null;
		aah(value);
	}

	/// <summary>
	/// True when aai() returns a non-null object. EnterHandleLock, ExitHandleLock and both Try
	/// variants lock on that same object.
	/// </summary>
	[System.Diagnostics.DebuggerStepThrough]
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static bool HasValueHandle()
	{
		if (aai() == null)
		{
			return false;
		}
		return true;
	}

	/// <summary>
	/// Installs a new plain object through aah only when HasValueHandle reports none, then adds one
	/// level to LockDepth. Every call must be balanced by one DecrementLockDepth or
	/// DecrementLockDepthAndRelease.
	/// </summary>
	[System.Diagnostics.DebuggerStepThrough]
	internal unsafe static void EnsureValueHandle()
	{
		if (!HasValueHandle())
		{
			object obj = new object();
			ValueHandle = null;
			aah(obj);
			// LockDepth restarts at 0 only when a new object is installed, so the increment below
			// leaves it at 1 after a fresh install. When an object already exists, the count grows
			// from its current value.
			LockDepth = 0;
		}
		LockDepth++;
	}

	/// <summary>
	/// Subtracts one level and calls aaj() when the count reaches exactly 0. Example: from 2 the
	/// count goes to 1 with no call; from 1 it goes to 0 and aaj() runs.
	/// </summary>
	[System.Diagnostics.DebuggerStepThrough]
	internal static void DecrementLockDepth()
	{
		LockDepth--;
		if (LockDepth == 0)
		{
			aaj();
		}
	}

	/// <summary>
	/// Unlike TryEnterHandleLock, it does not check HasValueHandle first. A null result from aai()
	/// makes Monitor.Enter throw ArgumentNullException.
	/// </summary>
	[System.Diagnostics.DebuggerStepThrough]
	internal static void EnterHandleLock()
	{
		System.Threading.Monitor.Enter(aai());
	}

	/// <summary>
	/// Must run on the thread that entered. Monitor.Exit throws SynchronizationLockException when
	/// this thread does not hold the lock, and ArgumentNullException when aai() returns null.
	/// </summary>
	[System.Diagnostics.DebuggerStepThrough]
	internal static void ExitHandleLock()
	{
		System.Threading.Monitor.Exit(aai());
	}

	/// <summary>
	/// The return value tells the caller whether it must later release the lock. With no object it
	/// returns false at once. When an object exists, Monitor.Enter waits until the lock is free, so
	/// this never times out.
	/// </summary>
	[System.Diagnostics.DebuggerStepThrough]
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static bool TryEnterHandleLock()
	{
		bool result = false;
		if (HasValueHandle())
		{
			System.Threading.Monitor.Enter(aai());
			result = true;
		}
		return result;
	}

	/// <summary>
	/// Releases only when an object exists and reports whether it did. When an object exists, the
	/// calling thread must hold its lock, or Monitor.Exit throws.
	/// </summary>
	[System.Diagnostics.DebuggerStepThrough]
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static bool TryExitHandleLock()
	{
		bool result = false;
		if (HasValueHandle())
		{
			System.Threading.Monitor.Exit(aai());
			result = true;
		}
		return result;
	}

	/// <summary>
	/// Always adds one to LockDepth before checking, even when the check then reports false. A
	/// caller that backs out must therefore still balance it with a decrement.
	/// </summary>
	[System.Diagnostics.DebuggerStepThrough]
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static bool EnsureAndCheckHandle()
	{
		EnsureValueHandle();
		return HasValueHandle();
	}

	/// <summary>
	/// Performs the same steps as DecrementLockDepth: it subtracts one and calls aaj() when the
	/// count reaches 0.
	/// </summary>
	[System.Diagnostics.DebuggerStepThrough]
	internal static void DecrementLockDepthAndRelease()
	{
		LockDepth--;
		if (LockDepth == 0)
		{
			aaj();
		}
	}

	/// <summary>
	/// Allocates the list storage for qz, ra and qy only when EnsureAndCheckHandle succeeds, then
	/// returns 1. Otherwise it returns 0 and allocates nothing. ra starts equal to qz, the encoded
	/// block address.
	/// </summary>
	[System.Diagnostics.DebuggerStepThrough]
	internal unsafe static int _initatexit_m()
	{
		int result = 0;
		if (EnsureAndCheckHandle())
		{
			// AllocHGlobal returns unmanaged memory that the garbage collector neither moves nor
			// frees. When allocation fails it throws OutOfMemoryException rather than returning
			// zero.
			IntPtr hGlobal = System.Runtime.InteropServices.Marshal.AllocHGlobal(256);
			qz = (delegate*<void>*)_encode_pointer((void*)hGlobal);
			ra = qz;
			// The 32 written here times 8 bytes equals the 256-byte block above. It matches the
			// value _initatexit_app_domain stores in __exit_list_size_app_domain.
			qy = 32uL;
			result = 1;
		}
		return result;
	}

	/// <summary>
	/// Performs the same steps as _initatexit_m on the app-domain fields, but returns 1 whether or
	/// not the list was allocated. When EnsureAndCheckHandle is false, the three app-domain list
	/// fields keep their previous values.
	/// </summary>
	[System.Diagnostics.DebuggerStepThrough]
	internal unsafe static int _initatexit_app_domain()
	{
		if (EnsureAndCheckHandle())
		{
			IntPtr hGlobal = System.Runtime.InteropServices.Marshal.AllocHGlobal(256);
			__onexitbegin_app_domain = (delegate*<void>*)_encode_pointer((void*)hGlobal);
			__onexitend_app_domain = __onexitbegin_app_domain;
			__exit_list_size_app_domain = 32uL;
		}
		// Unlike _initatexit_m, the result does not depend on the branch above.
		return 1;
	}

	/// <summary>
	/// Takes the module containing App.ThisModule, so tokens resolved through it are looked up in
	/// that module's metadata.
	/// </summary>
	[System.Diagnostics.DebuggerStepThrough]
	internal static ModuleHandle GetThisModuleHandle()
	{
		return typeof(App.ThisModule).Module.ModuleHandle;
	}

	/// <summary>
	/// Treats the pointer's numeric value as a metadata method token. The value is cast to int,
	/// keeping the low 32 bits, resolved in this module, and the method's native entry address is
	/// returned as a function pointer. A value that is not a valid method token in this module
	/// makes ResolveMethodHandle throw.
	/// </summary>
	[System.Diagnostics.DebuggerStepThrough]
	internal unsafe static delegate*<void*> ResolveMethodPointer(delegate*<void*> methodToken)
	{
		return (delegate*<void*>)GetThisModuleHandle().ResolveMethodHandle((int)methodToken).GetFunctionPointer().ToPointer();
	}

	/// <summary>
	/// Gets the character data through WideStringData and converts it with the char* overload, so a
	/// null data pointer becomes an empty string.
	/// </summary>
	internal unsafe static string ToManagedString(std.cp* s)
	{
		return ToManagedString((char*)WideStringData(s));
	}

	/// <summary>
	/// Gets the byte data through NarrowStringData and converts it with the sbyte* overload.
	/// </summary>
	internal unsafe static string ToManagedString(std.ac* s)
	{
		return ToManagedString((sbyte*)NarrowStringData(s));
	}

	/// <summary>
	/// A null pointer gives an empty string, not null. Otherwise Marshal.PtrToStringAnsi decodes
	/// bytes up to the first zero byte.
	/// </summary>
	internal unsafe static string ToManagedString(sbyte* s)
	{
		if (s == null)
		{
			return "";
		}
		return Marshal.PtrToStringAnsi(new IntPtr((void*)s));
	}

	/// <summary>
	/// A null pointer gives an empty string. Otherwise Marshal.PtrToStringUni reads UTF-16 chars up
	/// to the first zero char.
	/// </summary>
	internal unsafe static string ToManagedString(char* s)
	{
		if (s == null)
		{
			return "";
		}
		return Marshal.PtrToStringUni(new IntPtr((void*)s));
	}

	/// <summary>
	/// With a null obj it returns a fixed negative code, which COM treats as failure, and clears
	/// *ppv. Otherwise it forwards the query and returns the wrapper's result unchanged.
	/// </summary>
	internal unsafe static int QueryComInterface(melveLia.MedullaClr.ComObject obj, _GUID* iid, void** ppv)
	{
		int result;
		if (obj == null)
		{
			result = -2147467261;
			*(long*)ppv = 0L;
		}
		else
		{
			// aaz produces a System.Guid from the native IID pointer. The IntPtr carries the
			// address of the caller's ppv slot and is passed by ref to QueryInterface.
			System.Guid guid = aaz(iid);
			IntPtr ppv2 = new IntPtr((void*)ppv);
			result = obj.QueryInterface(guid, ref ppv2);
		}
		return result;
	}

	/// <summary>
	/// Performs the same null handling and forwarding as the ComObject overload, for a ValueEditor.
	/// </summary>
	internal unsafe static int QueryComInterface(melveLia.MedullaClr.ValueEditor obj, _GUID* iid, void** ppv)
	{
		int result;
		if (obj == null)
		{
			result = -2147467261;
			*(long*)ppv = 0L;
		}
		else
		{
			System.Guid guid = aaz(iid);
			IntPtr ppv2 = new IntPtr((void*)ppv);
			result = obj.QueryInterface(guid, ref ppv2);
		}
		return result;
	}

	/// <summary>
	/// Has two failure cases with different negative codes: a null obj, and a null ToComObject()
	/// result. Both clear *ppv. Only when a ComObject is obtained is the query forwarded, and its
	/// result returned unchanged.
	/// </summary>
	internal unsafe static int QueryComInterface(melveLia.MedullaClr.ValueSetObject obj, _GUID* iid, void** ppv)
	{
		int num = 0;
		melveLia.MedullaClr.ComObject obj2 = null;
		int result;
		if (obj == null)
		{
			num = -2147467261;
			*(long*)ppv = 0L;
		}
		else
		{
			// The ValueSetObject is queried through the ComObject it converts to, not directly.
			obj2 = obj.ToComObject();
			if (obj2 == null)
			{
				num = -2147467259;
				*(long*)ppv = 0L;
			}
			else
			{
				System.Guid guid = aaz(iid);
				IntPtr ppv2 = new IntPtr((void*)ppv);
				num = obj2.QueryInterface(guid, ref ppv2);
			}
		}
		result = num;
		return result;
	}

	/// <summary>
	/// Rejects a null pointer with a NullReferenceException whose message is the parameter name.
	/// Otherwise it creates a new ComObject on every call, so two calls with the same pointer give
	/// two distinct wrappers.
	/// </summary>
	internal unsafe static melveLia.MedullaClr.ComObject WrapComObject(IUnknown* unkObject)
	{
		if (unkObject == null)
		{
			throw new System.NullReferenceException("unkObject");
		}
		return new melveLia.MedullaClr.ComObject(new IntPtr((void*)unkObject));
	}

	/// <summary>
	/// Performs the same null check and per-call wrapping as WrapComObject, producing a
	/// ValueEditor.
	/// </summary>
	internal unsafe static melveLia.MedullaClr.ValueEditor WrapValueEditor(IUnknown* unkObject)
	{
		if (unkObject == null)
		{
			throw new System.NullReferenceException("unkObject");
		}
		return new melveLia.MedullaClr.ValueEditor(new IntPtr((void*)unkObject));
	}

	/// <summary>
	/// Performs the same null check and per-call wrapping as WrapComObject, producing an
	/// AsyncTaskProgress.
	/// </summary>
	internal unsafe static melveLia.MedullaClr.AsyncTaskProgress WrapAsyncTaskProgress(IUnknown* unkObject)
	{
		if (unkObject == null)
		{
			throw new System.NullReferenceException("unkObject");
		}
		return new melveLia.MedullaClr.AsyncTaskProgress(new IntPtr((void*)unkObject));
	}

	/// <summary>
	/// Copies the managed time code field by field: Value, Step and Scale become CreateTimeCode's
	/// first, second and third arguments.
	/// </summary>
	internal static melveLia.Medulla.Media.TimeCode_Type ToNativeTimeCode(melveLia.MedullaClr.MediaClr.TimeCode tc)
	{
		return CreateTimeCode(tc.Value, tc.Step, tc.Scale);
	}

	/// <summary>
	/// Reinterprets the melveLia.Medulla.cw* as melveLia.Medulla.dk*, the type
	/// DestroyFrameFactoryHolder takes. The cast converts nothing, so the pointer must actually
	/// address a dk.
	/// </summary>
	internal unsafe static void ReleaseRenderOperatorHandle(melveLia.Medulla.cw* handle)
	{
		DestroyFrameFactoryHolder((melveLia.Medulla.dk*)handle);
	}

	/// <summary>
	/// Reinterprets cx* as dl* for DestroyStreamCollectionHolder, with the same requirement that
	/// the pointer address that type.
	/// </summary>
	internal unsafe static void ReleaseLayerHandle(melveLia.Medulla.cx* handle)
	{
		DestroyStreamCollectionHolder((melveLia.Medulla.dl*)handle);
	}

	internal unsafe static void ReleaseTrackHandle(melveLia.Medulla.cy* handle)
	{
		DestroyVideoStreamHolder((melveLia.Medulla.dj*)handle);
	}

	/// <summary>
	/// Reinterprets cz* as dh* for DestroyEngineHolder.
	/// </summary>
	internal unsafe static void ReleaseSourceHandle(melveLia.Medulla.cz* handle)
	{
		DestroyEngineHolder((melveLia.Medulla.dh*)handle);
	}

	internal unsafe static void ReleaseEngineHandle(melveLia.Medulla.da* handle)
	{
		DestroyUnitHolder((melveLia.Medulla.dn*)handle);
	}

	internal unsafe static void ReleaseUnitHandle(melveLia.Medulla.db* handle)
	{
		DestroyOperatingHolder((melveLia.Medulla.dq*)handle);
	}

	internal unsafe static void ReleaseDeshakerHandle(melveLia.Medulla.dc* handle)
	{
		DestroySplitscreenHolder((melveLia.Medulla.ds*)handle);
	}

	internal unsafe static void ReleaseEventHandle(melveLia.Medulla.dd* handle)
	{
		DestroyOperatorStreamHolder((melveLia.Medulla.du*)handle);
	}

	/// <summary>
	/// Runs DestructAnalysisIterator, then frees the memory with delete only when bit 0 of flags is
	/// set. flags 1 destroys and frees; flags 0 only destroys. The same address is returned either
	/// way.
	/// </summary>
	internal unsafe static void* DestroyAnalysisIterator(melveLia.Medulla.SDK.Mercalli.CDeshaker.AnalysisIterator* ai, uint flags)
	{
		DestructAnalysisIterator(ai);
		if ((flags & 1u) != 0)
		{
			delete(ai);
		}
		return ai;
	}

	/// <summary>
	/// Follows the same pattern as DestroyAnalysisIterator for a CDeshaker: DestructDeshaker always
	/// runs, and delete runs only when bit 0 of flags is set.
	/// </summary>
	internal unsafe static void* DestroyDeshaker(melveLia.Medulla.SDK.Mercalli.CDeshaker* cde, uint flags)
	{
		DestructDeshaker(cde);
		if ((flags & 1u) != 0)
		{
			delete(cde);
		}
		return cde;
	}

	internal unsafe static void ResetAnalysisControl(melveLia.Medulla.SDK.Mercalli.MercalliServiceClr.c.AnalysisControl* clr)
	{
	}

	/// <summary>
	/// Has an empty body, so the calls after each abt lookup in the three callbacks below leave the
	/// component as it is.
	/// </summary>
	internal unsafe static void ReleaseServiceComponent(melveLia.Medulla.SDK.Mercalli.MercalliServiceClr.c.AnalysisControl* clr, melveLia.Medulla.SDK.Mercalli.MercalliServiceClr.MercalliMediaServiceComponent ser)
	{
	}

	/// <summary>
	/// abt(cde) gives the service component for this control, or null; with null the call changes
	/// nothing.
	/// </summary>
	internal unsafe static void BeginAnalysisProgress(melveLia.Medulla.SDK.Mercalli.MercalliServiceClr.c.AnalysisControl* cde, melveLia.Medulla.Media.TimeBounds_Type* timeRange)
	{
		melveLia.Medulla.SDK.Mercalli.MercalliServiceClr.MercalliMediaServiceComponent mercalliMediaServiceComponent = null;
		mercalliMediaServiceComponent = abt(cde);
		if (mercalliMediaServiceComponent != null)
		{
			// Progress is set to 0 before Analyzing becomes true, so code that reads progress once
			// Analyzing is set finds 0.
			mercalliMediaServiceComponent.AnalyzingProgress = 0f;
			mercalliMediaServiceComponent.Analyzing = true;
		}
		ReleaseServiceComponent(cde, mercalliMediaServiceComponent);
	}

	/// <summary>
	/// Clears Analyzing on the component when abt returns one. AnalyzingProgress keeps its last
	/// value.
	/// </summary>
	internal unsafe static void EndAnalysisProgress(melveLia.Medulla.SDK.Mercalli.MercalliServiceClr.c.AnalysisControl* cde, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool aborted)
	{
		melveLia.Medulla.SDK.Mercalli.MercalliServiceClr.MercalliMediaServiceComponent mercalliMediaServiceComponent = null;
		mercalliMediaServiceComponent = abt(cde);
		if (mercalliMediaServiceComponent != null)
		{
			mercalliMediaServiceComponent.Analyzing = false;
		}
		ReleaseServiceComponent(cde, mercalliMediaServiceComponent);
	}

	/// <summary>
	/// Called while analysis runs. It pumps window messages, then reports whether analysis should
	/// stop.
	/// </summary>
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal unsafe static bool IsAnalysisAborted(melveLia.Medulla.SDK.Mercalli.MercalliServiceClr.c.AnalysisControl* cde)
	{
		melveLia.Medulla.SDK.Mercalli.MercalliServiceClr.MercalliMediaServiceComponent mercalliMediaServiceComponent = null;
		bool result;
		mercalliMediaServiceComponent = abt(cde);
		// Application.DoEvents processes pending window messages on the calling thread, so a UI on
		// that thread stays responsive while this is polled. It can also re-enter other event
		// handlers before the abort flag is read.
		System.Windows.Forms.Application.DoEvents();
		int num;
		// A missing component counts as aborted. The result is false only when a component exists
		// and AbortingAnalyze is not set; otherwise it is true.
		if (mercalliMediaServiceComponent != null && !mercalliMediaServiceComponent.AbortingAnalyze)
		{
			num = 0;
		}
		else
		{
			num = 1;
		}
		bool value = num != 0;
		ReleaseServiceComponent(cde, mercalliMediaServiceComponent);
		result = value;
		return result;
	}

	/// <summary>
	/// Reinterprets eh* as er* for DestroyFrameHolder.
	/// </summary>
	internal unsafe static void ReleaseEventHandleCallback(melveLia.Medulla.eh* handle)
	{
		DestroyFrameHolder((melveLia.Medulla.er*)handle);
	}

	/// <summary>
	/// Reinterprets ei* as em* for DestroyOptionsHolder.
	/// </summary>
	internal unsafe static void ReleaseOptionsHandle(melveLia.Medulla.ei* handle)
	{
		DestroyOptionsHolder((melveLia.Medulla.em*)handle);
	}

	internal unsafe static void ReleaseMediaHandle(melveLia.Medulla.ej* handle)
	{
		DestroyMediaHolder((melveLia.Medulla.en*)handle);
	}

	/// <summary>
	/// Passes 3u to the support entry point and casts the returned pointer to the version-3
	/// structure without checking it for null.
	/// </summary>
	internal unsafe static melveLia_PA_Support_Version_3* GetSupportVersion3()
	{
		melveLia_PA_Support_Version_3* result = (melveLia_PA_Support_Version_3*)melveLia_PA_Support(3u);
		return result;
	}

	/// <summary>
	/// Clears wz. Both support-library routines call this right after setting the library handle to
	/// null.
	/// </summary>
	internal unsafe static void ResetSupportLibraryHandle()
	{
		wz = null;
	}

	/// <summary>
	/// Does nothing when no library is held, so repeated calls are harmless. Otherwise it unloads
	/// the library and clears both globals, letting the open routine load again.
	/// </summary>
	internal unsafe static void melveliaPA_CloseSupportLibrary()
	{
		if ((long*)gb_melveliaPaSupportLibrary != null)
		{
			FreeLibrary(gb_melveliaPaSupportLibrary);
			gb_melveliaPaSupportLibrary = null;
			ResetSupportLibraryHandle();
		}
	}

	/// <summary>
	/// Loads a library only when none is held. Later calls return 1 without loading and ignore the
	/// fileName they are given.
	/// </summary>
	internal unsafe static int melveliaPA_OpenSupportLibraryPath(sbyte* fileName)
	{
		if (gb_melveliaPaSupportLibrary == null)
		{
			gb_melveliaPaSupportLibrary = LoadLibraryA(fileName);
			// A successful load is kept only if acm() then returns nonzero. A zero result unloads
			// the library and clears both globals, so this call returns 0. A null from
			// LoadLibraryA skips this block.
			if ((long*)gb_melveliaPaSupportLibrary != null && acm() == 0)
			{
				FreeLibrary(gb_melveliaPaSupportLibrary);
				gb_melveliaPaSupportLibrary = null;
				ResetSupportLibraryHandle();
			}
		}
		int result;
		// The result reflects the global handle, not this call's load. A library kept from an
		// earlier call gives 1 here.
		if (gb_melveliaPaSupportLibrary != null)
		{
			result = 1;
		}
		else
		{
			result = 0;
		}
		return result;
	}
}
