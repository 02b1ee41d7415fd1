internal partial class Module1
{
	/// <summary>
	/// Returns an untyped address that callers must cast before reading through it. With Unmanaged
	/// and PreserveSig the signature is used exactly as written, so no result conversion or
	/// exception mapping takes place.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged |
                                         System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe void* _getFiberPtrId();

	/// <summary>
	/// Takes a single int code and returns nothing. SetLastError = true makes the runtime save the
	/// thread's Win32 error right after the call, so Marshal.GetLastWin32Error still sees it even
	/// if later managed code runs first.
	/// </summary>
	[System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention =
                                         System.Runtime.InteropServices.CallingConvention.Cdecl)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern void _amsg_exit(int p0);

	/// <summary>
	/// In the Microsoft C runtime this seeds the global security cookie that stack-buffer checks
	/// compare against on function exit. It has to run before any checked frame is entered, or that
	/// frame would see the cookie change under it.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged |
                                         System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern void __security_init_cookie();

	/// <summary>
	/// Win32 Sleep suspends the calling thread for the given number of milliseconds. A value of 0
	/// gives up the rest of the time slice to any ready thread. The uint argument cannot be
	/// negative, so the largest value is uint.MaxValue.
	/// </summary>
	[System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention =
                                         System.Runtime.InteropServices.CallingConvention.Cdecl)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern void Sleep(uint p0);

	/// <summary>
	/// RunNativeStartup calls this overload with the text kept in the GCHandle of the
	/// LanguageSupport object and the exception it caught, or with null when the thrown object was
	/// not a System.Exception. Because the DllImport sets no CharSet, the string is marshaled as
	/// ANSI text.
	/// </summary>
	[System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention =
                                         System.Runtime.InteropServices.CallingConvention.Cdecl)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern void aep(string p0, System.Exception p1);

	/// <summary>
	/// Overload without the exception argument. With two overloads of different arity, callers
	/// choose one just by how many arguments they pass, and a null second argument still binds to
	/// the two-argument form.
	/// </summary>
	[System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention =
                                         System.Runtime.InteropServices.CallingConvention.Cdecl)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern void aep(string p0);

	/// <summary>
	/// Takes no arguments and returns nothing, so the only way it can report back is through the
	/// thread's last Win32 error, which SetLastError keeps for Marshal.GetLastWin32Error.
	/// </summary>
	[System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention =
                                         System.Runtime.InteropServices.CallingConvention.Cdecl)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern void ReportFatalErrorAndExit();

	/// <summary>
	/// aaw calls this from its catch blocks: the first argument is the exception that started the
	/// failure path and the second is the exception thrown while the exit callback ran, or null
	/// when that thrown object was not CLS-compliant.
	/// </summary>
	[System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention =
                                         System.Runtime.InteropServices.CallingConvention.Cdecl)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern void ReportNestedException(System.Exception p0, System.Exception p1);

	/// <summary>
	/// ReportUnloadRegistrationFailure passes OnAppDomainExit here as a System.EventHandler. When
	/// native code keeps a delegate's function pointer, the delegate has to stay reachable for as
	/// long as that pointer may still be called.
	/// </summary>
	[System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention =
                                         System.Runtime.InteropServices.CallingConvention.Cdecl)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern void RegisterAppExitHandler(System.EventHandler p0);

	/// <summary>
	/// In the C runtime this runs the registered exit-time handlers and terminators without ending
	/// the process. RunExitCleanup calls it only while nf is set and then clears nf, so a second
	/// cleanup pass does not run the handlers again.
	/// </summary>
	[System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention =
                                         System.Runtime.InteropServices.CallingConvention.Cdecl)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern void _cexit();

	/// <summary>
	/// Takes and returns a pointer to std.locale.facet. Both pointers cross as raw addresses with
	/// no marshaling, so the facet has to stay alive and unmoved for the whole call.
	/// </summary>
	[System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention =
                                         System.Runtime.InteropServices.CallingConvention.Cdecl)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe std.locale.facet* aeu(std.locale.facet* p0);

	/// <summary>
	/// One of three aev overloads: this one takes two std.ag pointers, another takes std.ag and
	/// sbyte, and a third takes one std.ag. Passing a bare null as the second argument is ambiguous
	/// between this form and the sbyte form and will not compile.
	/// </summary>
	[System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention =
                                         System.Runtime.InteropServices.CallingConvention.Cdecl)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe std.ag* aev(std.ag* p0, std.ag* p1);

	/// <summary>
	/// Takes a std.ag pointer and returns nothing. After this call the pointer should not be handed
	/// to GetStdCStringPointer or to ads.
	/// </summary>
	[System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention =
                                         System.Runtime.InteropServices.CallingConvention.Cdecl)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe void ReleaseStdObject(std.ag* p0);

	/// <summary>
	/// ads(std.ag*) turns the result into a managed string with Marshal.PtrToStringAnsi. The
	/// returned bytes must therefore end with a zero byte, and a null result becomes an empty
	/// string there rather than null.
	/// </summary>
	[System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention =
                                         System.Runtime.InteropServices.CallingConvention.Cdecl)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe sbyte* GetStdCStringPointer(std.ag* p0);

	/// <summary>
	/// The @ prefix lets the C# keyword new be used as a method name. The byte count is a 64-bit
	/// ulong, and the result is an untyped address.
	/// </summary>
	[System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention =
                                         System.Runtime.InteropServices.CallingConvention.Cdecl)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe void* @new(ulong p0);

	/// <summary>
	/// abx passes each std._Fac_node here after abw has run, and only when bit 0 of its flags is
	/// set. Once this returns, the node's memory must not be read again.
	/// </summary>
	[System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention =
                                         System.Runtime.InteropServices.CallingConvention.Cdecl)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe void delete(void* p0);

	/// <summary>
	/// Takes any address as void* and returns nothing. No type information crosses the call, so the
	/// callee relies entirely on what the caller passes.
	/// </summary>
	[System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention =
                                         System.Runtime.InteropServices.CallingConvention.Cdecl)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe void aey(void* p0);

	/// <summary>
	/// _Fac_tidy_m calls this with status 0 inside a finally block of an empty try. That placement
	/// means the call cannot be cut off by an asynchronous thread abort before _Fac_tidy_m records
	/// that it happened.
	/// </summary>
	[System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention =
                                         System.Runtime.InteropServices.CallingConvention.Cdecl)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern void aez(int p0);

	/// <summary>
	/// _Fac_tidy_m calls this from its outer finally with the same status value it gave aez. The
	/// call is skipped when aez never ran, so every afa call has an earlier matching aez call.
	/// </summary>
	[System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention =
                                         System.Runtime.InteropServices.CallingConvention.Cdecl)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern void afa(int p0);

	/// <summary>
	/// Takes two std.exception pointers and returns one. All three are raw addresses, so the
	/// objects behind them have to stay valid while the call runs.
	/// </summary>
	[System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention =
                                         System.Runtime.InteropServices.CallingConvention.Cdecl)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe std.exception* afb(std.exception* p0, std.exception* p1);

	/// <summary>
	/// Takes a std.exception pointer and returns nothing. The pointer goes through unchanged, with
	/// no managed copy of the object made.
	/// </summary>
	[System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention =
                                         System.Runtime.InteropServices.CallingConvention.Cdecl)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe void afc(std.exception* p0);

	/// <summary>
	/// C runtime abort ends the process abnormally without running exit-time handlers.
	/// _AtModuleExit_m calls it when registering an exit function fails, so that failure does not
	/// return to the caller.
	/// </summary>
	[System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention =
                                         System.Runtime.InteropServices.CallingConvention.Cdecl)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern void abort();

	/// <summary>
	/// Encodes an address with a process-specific value. Only _decode_pointer gives the original
	/// back, so the list starts stored by _initatexit_m and _initatexit_app_domain must be decoded
	/// before they are dereferenced.
	/// </summary>
	[System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention =
                                         System.Runtime.InteropServices.CallingConvention.Cdecl)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe void* _encode_pointer(void* p0);

	/// <summary>
	/// Reverses _encode_pointer. Passing an address that was never encoded gives back an unrelated
	/// value, not the input.
	/// </summary>
	[System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention =
                                         System.Runtime.InteropServices.CallingConvention.Cdecl)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe void* _decode_pointer(void* p0);

	/// <summary>
	/// Returns the encoded form of a null address. A slot that holds encoded pointers has to be
	/// compared with this value, not with plain null, to find out whether it is empty.
	/// </summary>
	[System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention =
                                         System.Runtime.InteropServices.CallingConvention.Cdecl)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe void* _encoded_null();

	/// <summary>
	/// Takes the exception record and context pair that structured exception handling passes to a
	/// filter. The int result is the filter's verdict.
	/// </summary>
	[System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention =
                                         System.Runtime.InteropServices.CallingConvention.Cdecl)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe int __FrameUnwindFilter(_EXCEPTION_POINTERS* p0);

	/// <summary>
	/// In the C++ runtime, terminate calls the current terminate handler, which by default aborts.
	/// It is not expected to return to its caller.
	/// </summary>
	[System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention =
                                         System.Runtime.InteropServices.CallingConvention.Cdecl)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern void terminate();

	/// <summary>
	/// Returns the address of an IUnknown pointer reached from a dv, so a caller can both read and
	/// overwrite that interface pointer in place. alt takes the same dv and returns the pointer
	/// value itself.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged |
                                         System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe IUnknown** afd(melveLia.Medulla.dv* p0);

	/// <summary>
	/// Maps a dw pointer to a dx pointer. Both are passed as raw addresses, so the dw object has to
	/// stay valid for the whole call.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged |
                                         System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe melveLia.Medulla.dx* afe(melveLia.Medulla.dw* p0);

	/// <summary>
	/// Returns an IValueSet pointer from a dw. akz has the same signature, and alc returns the
	/// address of an IValueSet pointer from the same kind of dw.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged |
                                         System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe melveLia.Medulla.IValueSet* aff(melveLia.Medulla.dw* p0);

	/// <summary>
	/// Takes and returns a dh pointer. acx reads dh memory as a dy when it forwards to afh.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged |
                                         System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe melveLia.Medulla.dh* afg(melveLia.Medulla.dh* p0);

	/// <summary>
	/// acx reaches this function by casting a dh pointer to dy. Whatever a dh points to must
	/// therefore also be valid when read as a dy, because the address crosses unchanged.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged |
                                         System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe void afh(melveLia.Medulla.dy* p0);

	/// <summary>
	/// Returns an ICollection pointer from a dy. afj returns the address of such a pointer from the
	/// same argument.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged |
                                         System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe melveLia.Medulla.ICollection* afi(melveLia.Medulla.dy* p0);

	/// <summary>
	/// Gives the address of an ICollection pointer, which lets a caller replace the stored pointer,
	/// not just read it.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged |
                                         System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe melveLia.Medulla.ICollection** afj(melveLia.Medulla.dy* p0);

	/// <summary>
	/// Maps a dy pointer to a dz pointer. No marshaling is involved, so the result is exactly the
	/// address the callee returns.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged |
                                         System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe melveLia.Medulla.dz* afk(melveLia.Medulla.dy* p0);

	/// <summary>
	/// Takes and returns a dg pointer. acw forwards a dg to afm after casting it to ea.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged |
                                         System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe melveLia.Medulla.dg* afl(melveLia.Medulla.dg* p0);

	/// <summary>
	/// acw calls this function with a dg pointer cast to ea. The dg memory must hold a layout the
	/// callee can use as an ea.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged |
                                         System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe void afm(melveLia.Medulla.ea* p0);

	/// <summary>
	/// Returns the address of an IMasterBootstrap pointer from an ea, so the pointer stored there
	/// can be overwritten through it. afo returns the pointer value from the same argument.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged |
                                         System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe melveLia.Medulla.IMasterBootstrap** afn(melveLia.Medulla.ea* p0);

	/// <summary>
	/// Reads an IMasterBootstrap pointer out of an ea. The value comes back with no added reference
	/// counting on the managed side.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged |
                                         System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe melveLia.Medulla.IMasterBootstrap* afo(melveLia.Medulla.ea* p0);

	/// <summary>
	/// Returns an IReadValueSerializer pointer from an eb. ajn returns the address of such a
	/// pointer, and ajj returns an fo pointer from the same eb.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged |
                                         System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe melveLia.Medulla.IReadValueSerializer* afp(melveLia.Medulla.eb* p0);

	/// <summary>
	/// Takes and returns a dq pointer. adk forwards a dq to afr as an ec.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged |
                                         System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe melveLia.Medulla.dq* afq(melveLia.Medulla.dq* p0);

	/// <summary>
	/// adk casts a dq pointer to ec before calling this function. The address is passed through
	/// unchanged.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged |
                                         System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe void afr(melveLia.Medulla.ec* p0);

	/// <summary>
	/// Returns an IEnumeratorGUID pointer from an ec. aft gives the address of such a pointer
	/// instead.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged |
                                         System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe melveLia.Medulla.IEnumeratorGUID* afs(melveLia.Medulla.ec* p0);

	/// <summary>
	/// Gives the address of an IEnumeratorGUID pointer held for an ec, so a caller can write a new
	/// pointer into that slot.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged |
                                         System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe melveLia.Medulla.IEnumeratorGUID** aft(melveLia.Medulla.ec* p0);

	/// <summary>
	/// Maps an ec pointer to an ed pointer. Neither side is marshaled.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged |
                                         System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe melveLia.Medulla.ed* afu(melveLia.Medulla.ec* p0);

	/// <summary>
	/// Returns the address of an IMemorySegment32 pointer from an ee. Because this is a double
	/// pointer, a write through it changes what later readers of that slot see.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged |
                                         System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe melveLia.Medulla.IMemorySegment32** afv(melveLia.Medulla.ee* p0);

	/// <summary>
	/// Maps an ee pointer to an ef pointer. The ee has to stay valid for the duration of the call.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged |
                                         System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe melveLia.Medulla.ef* afw(melveLia.Medulla.ee* p0);

	/// <summary>
	/// Maps an eg pointer to an eh pointer. ake and akh take the same eg and return an IDataStream
	/// pointer and the address of one.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged |
                                         System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe melveLia.Medulla.eh* afx(melveLia.Medulla.eg* p0);

	/// <summary>
	/// Takes and returns a dc pointer. acs forwards a dc to afz after casting it to ei.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged |
                                         System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe melveLia.Medulla.dc* afy(melveLia.Medulla.dc* p0);

	/// <summary>
	/// acs calls this function with a dc pointer read as an ei. The cast changes only the static
	/// type, not the address.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged |
                                         System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe void afz(melveLia.Medulla.ei* p0);

	/// <summary>
	/// Returns an IValue pointer from an ei. agb returns the address of such a pointer from the
	/// same argument.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged |
                                         System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe melveLia.Medulla.IValue* aga(melveLia.Medulla.ei* p0);

	/// <summary>
	/// Gives the address of an IValue pointer reached from an ei, which a caller can use to read or
	/// replace that pointer.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged |
                                         System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe melveLia.Medulla.IValue** agb(melveLia.Medulla.ei* p0);

	/// <summary>
	/// Maps an ei pointer to an ej pointer. No managed copy of either object is made.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged |
                                         System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe melveLia.Medulla.ej* agc(melveLia.Medulla.ei* p0);

	/// <summary>
	/// Takes and returns a dd pointer. act forwards a dd to age as an ek.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged |
                                         System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe melveLia.Medulla.dd* agd(melveLia.Medulla.dd* p0);

	/// <summary>
	/// act passes a dd pointer cast to ek. The callee sees the same address that act received.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged |
                                         System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe void age(melveLia.Medulla.ek* p0);

	/// <summary>
	/// Returns the address of an ICloneable pointer from an ek. This ICloneable is the one in the
	/// melveLia.Medulla namespace, not System.ICloneable.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged |
                                         System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe melveLia.Medulla.ICloneable** agf(melveLia.Medulla.ek* p0);

	/// <summary>
	/// Maps an ek pointer to an el pointer. The ek must stay valid while the call runs.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged |
                                         System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe melveLia.Medulla.el* agg(melveLia.Medulla.ek* p0);

	/// <summary>
	/// Takes and returns a de pointer. acu forwards a de to agi as an em.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged |
                                         System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe melveLia.Medulla.de* agh(melveLia.Medulla.de* p0);

	/// <summary>
	/// acu reaches this function by casting a de pointer to em. The address is passed through
	/// unchanged.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged |
                                         System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe void agi(melveLia.Medulla.em* p0);

	/// <summary>
	/// Returns an IValueEditor pointer from an em. agk returns the address of such a pointer from
	/// the same argument.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged |
                                         System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe melveLia.Medulla.IValueEditor* agj(melveLia.Medulla.em* p0);

	/// <summary>
	/// Gives the address of an IValueEditor pointer for an em, so a caller can overwrite the stored
	/// pointer.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged |
                                         System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe melveLia.Medulla.IValueEditor** agk(melveLia.Medulla.em* p0);

	/// <summary>
	/// Takes and returns a df pointer. acv forwards a df to agm as an en.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged |
                                         System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe melveLia.Medulla.df* agl(melveLia.Medulla.df* p0);

	/// <summary>
	/// acv calls this function with a df pointer cast to en. The same en type is also read by agn,
	/// ago and apg.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged |
                                         System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe void agm(melveLia.Medulla.en* p0);

	/// <summary>
	/// Returns the address of an IModifiedCounter pointer from an en. ago returns the pointer value
	/// from the same en.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged |
                                         System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe melveLia.Medulla.IModifiedCounter** agn(melveLia.Medulla.en* p0);

	/// <summary>
	/// Reads an IModifiedCounter pointer out of an en. No managed wrapper is created; the caller
	/// receives the raw pointer.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged |
                                         System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe melveLia.Medulla.IModifiedCounter* ago(melveLia.Medulla.en* p0);

	/// <summary>
	/// Takes an eo pointer and returns nothing. Unlike most void functions in this group, no cast
	/// wrapper calls it.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged |
                                         System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe void agp(melveLia.Medulla.eo* p0);

	/// <summary>
	/// Takes and returns an eo pointer. Both ends are raw addresses, so the eo must not move during
	/// the call.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged |
                                         System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe melveLia.Medulla.eo* agq(melveLia.Medulla.eo* p0);

	/// <summary>
	/// Passes an eo pointer together with a 64-bit signed value and returns an int status. The
	/// caller has to check the int, because it is not turned into an exception.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged |
                                         System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe int agr(melveLia.Medulla.eo* p0, long p1);

	/// <summary>
	/// Returns a byte pointer from an eo. The signature does not say how many bytes are readable
	/// there, so that length must come from elsewhere.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged |
                                         System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe byte* ags(melveLia.Medulla.eo* p0);

	/// <summary>
	/// Takes and returns a di pointer. acz forwards a di to agu as an ep.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged |
                                         System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe melveLia.Medulla.di* agt(melveLia.Medulla.di* p0);

	/// <summary>
	/// acz passes a di pointer cast to ep. The ep type is also read by agv, agw and apl.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged |
                                         System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe void agu(melveLia.Medulla.ep* p0);

	/// <summary>
	/// Returns an IFileStream pointer from an ep. agw returns the address of such a pointer from
	/// the same ep.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged |
                                         System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe melveLia.Medulla.IFileStream* agv(melveLia.Medulla.ep* p0);

	/// <summary>
	/// Gives the address of an IFileStream pointer held for an ep, which lets a caller replace the
	/// stored stream pointer.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged |
                                         System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe melveLia.Medulla.IFileStream** agw(melveLia.Medulla.ep* p0);

	/// <summary>
	/// Takes and returns a dj pointer. ada forwards a dj to agy as an eq.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged |
                                         System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe melveLia.Medulla.dj* agx(melveLia.Medulla.dj* p0);

	/// <summary>
	/// ada casts a dj pointer to eq before calling this function. The address crosses unchanged.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged |
                                         System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe void agy(melveLia.Medulla.eq* p0);

	/// <summary>
	/// Returns an IMemoryStream pointer from an eq. ahc has the identical signature under a
	/// different name.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged |
                                         System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe melveLia.Medulla.IMemoryStream* agz(melveLia.Medulla.eq* p0);

	/// <summary>
	/// Gives the address of an IMemoryStream pointer for an eq, so the pointer in that slot can be
	/// overwritten.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged |
                                         System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe melveLia.Medulla.IMemoryStream** aha(melveLia.Medulla.eq* p0);

	/// <summary>
	/// Maps an eq pointer to an er pointer. Neither pointer is marshaled.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged |
                                         System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe melveLia.Medulla.er* ahb(melveLia.Medulla.eq* p0);

	/// <summary>
	/// Same parameter and return types as agz. Because the names differ, no overload resolution is
	/// involved in choosing between them.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged |
                                         System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe melveLia.Medulla.IMemoryStream* ahc(melveLia.Medulla.eq* p0);

	/// <summary>
	/// One-argument ahd: takes and returns a cx pointer. adb forwards a cx through adf to ahe.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged |
                                         System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe melveLia.Medulla.cx* ahd(melveLia.Medulla.cx* p0);

	/// <summary>
	/// Two-argument ahd adds an IUnknown pointer. Calls choose this overload or the one-argument
	/// one by argument count, so a null second argument still binds here.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged |
                                         System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe melveLia.Medulla.cx* ahd(melveLia.Medulla.cx* p0, IUnknown* p1);

	/// <summary>
	/// Reached from adf, which adb calls with a cx cast to dk. The address reaches this function
	/// after two casts, cx to dk and dk to es, without changing.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged |
                                         System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe void ahe(melveLia.Medulla.es* p0);

	/// <summary>
	/// Returns an ITaskAbortable pointer from an es. ail returns the address of such a pointer from
	/// the same es.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged |
                                         System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe melveLia.Medulla.ITaskAbortable* ahf(melveLia.Medulla.es* p0);

	/// <summary>
	/// One-argument ahg: takes and returns a cy pointer. adc forwards a cy through adg to ahh.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged |
                                         System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe melveLia.Medulla.cy* ahg(melveLia.Medulla.cy* p0);

	/// <summary>
	/// Two-argument ahg adds an IUnknown pointer. It is chosen over the one-argument form by
	/// argument count alone.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged |
                                         System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe melveLia.Medulla.cy* ahg(melveLia.Medulla.cy* p0, IUnknown* p1);

	/// <summary>
	/// Reached from adg, which adc calls with a cy cast to dl. The address arrives here unchanged.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged |
                                         System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe void ahh(melveLia.Medulla.et* p0);

	/// <summary>
	/// Returns an ITaskStatus pointer from an et. aim returns the address of such a pointer from
	/// the same argument.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged |
                                         System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe melveLia.Medulla.ITaskStatus* ahi(melveLia.Medulla.et* p0);

	/// <summary>
	/// One-argument ahj: takes and returns a cz pointer. ade forwards a cz through adh to ahk.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged |
                                         System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe melveLia.Medulla.cz* ahj(melveLia.Medulla.cz* p0);

	/// <summary>
	/// Two-argument ahj adds an IUnknown pointer and is picked by argument count.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged |
                                         System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe melveLia.Medulla.cz* ahj(melveLia.Medulla.cz* p0, IUnknown* p1);

	/// <summary>
	/// Reached from adh, which ade calls with a cz cast to dm. The same address passes through both
	/// casts.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged |
                                         System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe void ahk(melveLia.Medulla.eu* p0);

	/// <summary>
	/// Returns an ITaskProgressable pointer from an eu. ain returns the address of such a pointer
	/// instead.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged |
                                         System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe melveLia.Medulla.ITaskProgressable* ahl(melveLia.Medulla.eu* p0);

	/// <summary>
	/// Takes and returns a dn pointer. adi forwards a dn to ahn as an ev.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged |
                                         System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe melveLia.Medulla.dn* ahm(melveLia.Medulla.dn* p0);

	/// <summary>
	/// adi casts a dn pointer to ev before calling this function. The ev type is also read by aho,
	/// ahp, apm and apn.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged |
                                         System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe void ahn(melveLia.Medulla.ev* p0);

	/// <summary>
	/// Returns the address of an ITouchModified pointer from an ev, so a caller can write a new
	/// pointer into that slot.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged |
                                         System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe melveLia.Medulla.ITouchModified** aho(melveLia.Medulla.ev* p0);

	/// <summary>
	/// Returns an ITouchModified pointer from an ev. apm has the identical signature under a
	/// different name.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged |
                                         System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe melveLia.Medulla.ITouchModified* ahp(melveLia.Medulla.ev* p0);

	/// <summary>
	/// Takes and returns a dp pointer. adj forwards a dp to ahr as an ew.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged |
                                         System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe melveLia.Medulla.dp* ahq(melveLia.Medulla.dp* p0);

	/// <summary>
	/// adj passes a dp pointer cast to ew. No conversion happens beyond the cast.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged |
                                         System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe void ahr(melveLia.Medulla.ew* p0);

	/// <summary>
	/// Returns the address of an IModifiedService pointer from an ew. A write through it replaces
	/// the pointer stored at that location.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged |
                                         System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe melveLia.Medulla.IModifiedService** ahs(melveLia.Medulla.ew* p0);

	/// <summary>
	/// Maps an ew pointer to an ex pointer. The ew must stay valid for the whole call.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged |
                                         System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe melveLia.Medulla.ex* aht(melveLia.Medulla.ew* p0);

	/// <summary>
	/// Takes and returns a dr pointer. adl forwards a dr to ahv as an ey.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged |
                                         System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe melveLia.Medulla.dr* ahu(melveLia.Medulla.dr* p0);

	/// <summary>
	/// adl reaches this function by casting a dr pointer to ey. The address is not changed.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged |
                                         System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe void ahv(melveLia.Medulla.ey* p0);

	/// <summary>
	/// Returns the address of an ICollectionGUID pointer from an ey, which a caller can both read
	/// and overwrite.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged |
                                         System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe melveLia.Medulla.ICollectionGUID** ahw(melveLia.Medulla.ey* p0);

	/// <summary>
	/// Maps an ey pointer to an ez pointer. Neither pointer is marshaled.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged |
                                         System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe melveLia.Medulla.ez* ahx(melveLia.Medulla.ey* p0);

	/// <summary>
	/// Takes and returns a ds pointer. ado forwards a ds to ahz as an fa.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged |
                                         System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe melveLia.Medulla.ds* ahy(melveLia.Medulla.ds* p0);

	/// <summary>
	/// ado passes a ds pointer cast to fa. The address crosses unchanged.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged |
                                         System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe void ahz(melveLia.Medulla.fa* p0);

	/// <summary>
	/// Returns the address of an IMedullaDeviceHost pointer from an fa. The interface lives in the
	/// MedullaDevices namespace.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged |
                                         System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe melveLia.Medulla.MedullaDevices.IMedullaDeviceHost** aia(melveLia.Medulla.fa* p0);

	/// <summary>
	/// Maps an fa pointer to an fb pointer. The fa must not move during the call.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged |
                                         System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe melveLia.Medulla.fb* aib(melveLia.Medulla.fa* p0);

	/// <summary>
	/// Takes and returns a du pointer. adp forwards a du to aid as an fc.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged |
                                         System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe melveLia.Medulla.du* aic(melveLia.Medulla.du* p0);

	/// <summary>
	/// adp casts a du pointer to fc before calling this function. The same fc type is read by aie,
	/// aif and amy.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged |
                                         System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe void aid(melveLia.Medulla.fc* p0);

	/// <summary>
	/// Returns an IMedullaDevice pointer from an fc. aif returns the address of such a pointer
	/// instead.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged |
                                         System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe melveLia.Medulla.MedullaDevices.IMedullaDevice* aie(melveLia.Medulla.fc* p0);

	/// <summary>
	/// Gives the address of an IMedullaDevice pointer held for an fc, so that pointer can be
	/// replaced through it.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged |
                                         System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe melveLia.Medulla.MedullaDevices.IMedullaDevice** aif(melveLia.Medulla.fc* p0);

	/// <summary>
	/// Passes an fd and an IValueSet and returns an int status. The caller has to check the status
	/// itself.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged |
                                         System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe int aig(melveLia.Medulla.fd* p0, melveLia.Medulla.IValueSet* p1);

	/// <summary>
	/// Takes and returns an fd pointer. aii also returns an fd pointer but takes an fe as well.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged |
                                         System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe melveLia.Medulla.fd* aih(melveLia.Medulla.fd* p0);

	/// <summary>
	/// Takes an fd and an fe and returns an fd pointer. Both inputs are raw addresses that have to
	/// stay valid during the call.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged |
                                         System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe melveLia.Medulla.fd* aii(melveLia.Medulla.fd* p0, melveLia.Medulla.fe* p1);

	/// <summary>
	/// Takes an fe and the address of a window handle, so the callee can read or write the HWND
	/// stored there, and returns an fe pointer.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged |
                                         System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe melveLia.Medulla.fe* aij(melveLia.Medulla.fe* p0, HWND__** p1);

	/// <summary>
	/// Takes two int addresses and returns an int. The callee can read or write either int, so both
	/// must point at live storage. amc has the same signature.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged |
                                         System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe int aik(int* p0, int* p1);

	/// <summary>
	/// Returns the address of an ITaskAbortable pointer from an es. ahf returns the pointer value
	/// from the same es.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged |
                                         System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe melveLia.Medulla.ITaskAbortable** ail(melveLia.Medulla.es* p0);

	/// <summary>
	/// Returns the address of an ITaskStatus pointer from an et. ahi returns the pointer value
	/// itself.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged |
                                         System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe melveLia.Medulla.ITaskStatus** aim(melveLia.Medulla.et* p0);

	/// <summary>
	/// Returns the address of an ITaskProgressable pointer from an eu. ahl returns the pointer
	/// value from the same eu.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged |
                                         System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe melveLia.Medulla.ITaskProgressable** ain(melveLia.Medulla.eu* p0);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged |
                                         System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe void* aio(ulong p0);

	/// <summary>
	/// Takes an IValueSet and two GUIDs by address and returns an int. _GUID is the 16-byte Windows
	/// GUID structure, passed by reference so no copy is made. ajw and aky(IValueSet*, _GUID*,
	/// _GUID*) have the same signature.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged |
                                         System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe int CompareValueSetGuids(melveLia.Medulla.IValueSet* p0, _GUID* p1, _GUID* p2);

	/// <summary>
	/// Takes a CMedullaSettings pointer and returns an int status. The callee may write into the
	/// structure, so the caller has to pass live, writable memory.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged |
                                         System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe int GetMedullaSettingsInfo(melveLia.Medulla.CMedullaSettings* p0);

	/// <summary>
	/// Takes a CMedullaSettings pointer and returns nothing. After this call the structure should
	/// not be passed to GetMedullaSettingsInfo again without preparing it first.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged |
                                         System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe void ReleaseMedullaSettings(melveLia.Medulla.CMedullaSettings* p0);

	/// <summary>
	/// Takes and returns a CMedullaSettings pointer. amv also takes a CMedullaSettings, together
	/// with an IMedullaSettings.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged |
                                         System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe melveLia.Medulla.CMedullaSettings* ais(melveLia.Medulla.CMedullaSettings* p0);

	/// <summary>
	/// Common Controls call that shows or hides the drag image while a drag is in progress without
	/// locking the window. The int argument is a Win32 BOOL, where nonzero means show.
	/// </summary>
	[System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention =
                                         System.Runtime.InteropServices.CallingConvention.Cdecl)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern int ImageList_DragShowNolock(int p0);

	/// <summary>
	/// Unlocks the given window and hides the drag image. It reverses ImageList_DragEnter, and the
	/// call order is BeginDrag, then DragEnter, then DragMove, then DragLeave, then EndDrag.
	/// </summary>
	[System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention =
                                         System.Runtime.InteropServices.CallingConvention.Cdecl)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe int ImageList_DragLeave(HWND__* p0);

	/// <summary>
	/// Locks updates to the window and shows the drag image at the given x and y, measured from the
	/// window's upper-left corner. ImageList_DragLeave undoes the lock.
	/// </summary>
	[System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention =
                                         System.Runtime.InteropServices.CallingConvention.Cdecl)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe int ImageList_DragEnter(HWND__* p0, int p1, int p2);

	/// <summary>
	/// Ends the drag that ImageList_BeginDrag started. It takes no arguments because Common
	/// Controls holds only one drag image at a time.
	/// </summary>
	[System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention =
                                         System.Runtime.InteropServices.CallingConvention.Cdecl)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern void ImageList_EndDrag();

	/// <summary>
	/// Moves the drag image to a new x and y. The int result is a BOOL, where nonzero means
	/// success.
	/// </summary>
	[System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention =
                                         System.Runtime.InteropServices.CallingConvention.Cdecl)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern int ImageList_DragMove(int p0, int p1);

	/// <summary>
	/// Starts a drag from one image of an image list. The three ints are the image index and the
	/// hotspot's x and y offsets inside the image. A zero result means the drag did not start.
	/// </summary>
	[System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention =
                                         System.Runtime.InteropServices.CallingConvention.Cdecl)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe int ImageList_BeginDrag(_IMAGELIST* p0, int p1, int p2, int p3);

	/// <summary>
	/// Turns a GUID, passed by address, into a byte-string pointer. The signature does not say who
	/// owns that memory.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged |
                                         System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe sbyte* ait(_GUID* p0);

	/// <summary>
	/// Takes a byte string, a GUID and a bool, and returns a byte-string pointer. MarshalAs U1
	/// sends the bool as a single byte, 1 for true and 0 for false.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged |
                                         System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe sbyte* aiu(sbyte* p0, _GUID* p1, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool p2);

	/// <summary>
	/// Takes a byte-string pointer and an int and returns an int. The string must stay valid, and
	/// end with a zero byte if the callee scans it.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged |
                                         System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe int aiv(sbyte* p0, int p1);

	/// <summary>
	/// Takes an IUnknown, a GUID and a void** in the riid/ppv pattern of COM QueryInterface, then
	/// two more GUIDs and an IValueSet, and returns an int status. The void** must point at
	/// writable pointer-sized storage.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged |
                                         System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe int aiw(IUnknown* p0, _GUID* p1, void** p2, _GUID* p3, _GUID* p4, melveLia.Medulla.IValueSet* p5);

	/// <summary>
	/// Second aiw overload: takes an IUnknown, the address of an IDataStream pointer, two GUIDs and
	/// an IValueSet. It differs from the first overload in arity, so argument count alone selects
	/// it.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged |
                                         System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe int aiw(IUnknown* p0, melveLia.Medulla.IDataStream** p1, _GUID* p2, _GUID* p3, melveLia.Medulla.IValueSet* p4);

	/// <summary>
	/// Takes an IReadValueSerializer, a GUID and a void** in the riid/ppv pattern and returns an
	/// int status. The void** has to address pointer-sized, writable storage.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged |
                                         System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe int aix(melveLia.Medulla.IReadValueSerializer* p0, _GUID* p1, void** p2);

	/// <summary>
	/// Takes a CWriteValueSerializer pointer and returns an int status. The caller checks the int,
	/// because no exception is raised from it.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged |
                                         System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe int aiy(melveLia.Medulla.CWriteValueSerializer* p0);

	/// <summary>
	/// Takes an IWriteValueSerializer and an IUnknown and returns an int. ajr has the identical
	/// signature under another name.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged |
                                         System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe int aiz(melveLia.Medulla.IWriteValueSerializer* p0, IUnknown* p1);

	/// <summary>
	/// Takes an IDataStream, the address of an IReadValueSerializer pointer and a GUID. The double
	/// pointer lets the callee hand back a serializer through the caller's variable.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged |
                                         System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe int aja(melveLia.Medulla.IDataStream* p0, melveLia.Medulla.IReadValueSerializer** p1, _GUID* p2);

	/// <summary>
	/// Takes a CReadValueSerializer and an IDataStream and returns an int status. Both objects must
	/// stay valid during the call.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged |
                                         System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe int ajb(melveLia.Medulla.CReadValueSerializer* p0, melveLia.Medulla.IDataStream* p1);

	/// <summary>
	/// Takes and returns a CReadValueSerializer pointer. adn forwards this type to ajo as an fq.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged |
                                         System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe melveLia.Medulla.CReadValueSerializer* ajc(melveLia.Medulla.CReadValueSerializer* p0);

	/// <summary>
	/// Takes an fh pointer and returns nothing. aje takes and returns the same type.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged |
                                         System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe void ajd(melveLia.Medulla.fh* p0);

	/// <summary>
	/// Takes and returns an fh pointer. The address crosses without marshaling.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged |
                                         System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe melveLia.Medulla.fh* aje(melveLia.Medulla.fh* p0);

	/// <summary>
	/// Takes an IWriteValueSerializer, a GUID and a void** in the riid/ppv pattern, and returns an
	/// int status.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged |
                                         System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe int ajf(melveLia.Medulla.IWriteValueSerializer* p0, _GUID* p1, void** p2);

	/// <summary>
	/// Takes a CWriteValueSerializer and the address of an IDataStream pointer, so the callee can
	/// store a stream pointer in the caller's variable.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged |
                                         System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe int ajg(melveLia.Medulla.CWriteValueSerializer* p0, melveLia.Medulla.IDataStream** p1);

	/// <summary>
	/// Two-argument ajh: takes a CWriteValueSerializer and an IWriteValueSerializer and returns the
	/// CWriteValueSerializer type. The one-argument overload is chosen by arity.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged |
                                         System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe melveLia.Medulla.CWriteValueSerializer* ajh(melveLia.Medulla.CWriteValueSerializer* p0, melveLia.Medulla.IWriteValueSerializer* p1);

	/// <summary>
	/// Takes a CWriteValueSerializer and a GUID by address and returns an int status.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged |
                                         System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe int aji(melveLia.Medulla.CWriteValueSerializer* p0, _GUID* p1);

	/// <summary>
	/// One-argument ajh: takes and returns a CWriteValueSerializer pointer. adm forwards this type
	/// to ajt as an fk.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged |
                                         System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe melveLia.Medulla.CWriteValueSerializer* ajh(melveLia.Medulla.CWriteValueSerializer* p0);

	/// <summary>
	/// Maps an eb pointer to an fo pointer. afp and ajn take the same eb type.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged |
                                         System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe melveLia.Medulla.fo* ajj(melveLia.Medulla.eb* p0);

	/// <summary>
	/// Maps an fj pointer to an fp pointer. ajq and ajs take the same fj type.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged |
                                         System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe melveLia.Medulla.fp* ajk(melveLia.Medulla.fj* p0);

	/// <summary>
	/// Takes an IValueSet, a byte-string pointer and an int, and returns an int status.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged |
                                         System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe int ajl(melveLia.Medulla.IValueSet* p0, sbyte* p1, int p2);

	/// <summary>
	/// Takes an IReadValueSerializer and an IUnknown and returns an int status.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged |
                                         System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe int ajm(melveLia.Medulla.IReadValueSerializer* p0, IUnknown* p1);

	/// <summary>
	/// Returns the address of an IReadValueSerializer pointer from an eb, so a caller can overwrite
	/// the pointer stored there.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged |
                                         System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe melveLia.Medulla.IReadValueSerializer** ajn(melveLia.Medulla.eb* p0);

	/// <summary>
	/// adn calls this function with a CReadValueSerializer pointer cast to fq. The address is
	/// unchanged by the cast.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged |
                                         System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe void ajo(melveLia.Medulla.fq* p0);

	/// <summary>
	/// Takes and returns an fq pointer. Neither end is marshaled.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged |
                                         System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe melveLia.Medulla.fq* ajp(melveLia.Medulla.fq* p0);

	/// <summary>
	/// Returns an IWriteValueSerializer pointer from an fj. ajs returns the address of such a
	/// pointer from the same fj.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged |
                                         System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe melveLia.Medulla.IWriteValueSerializer* ajq(melveLia.Medulla.fj* p0);

	/// <summary>
	/// Identical in signature to aiz: an IWriteValueSerializer and an IUnknown in, an int status
	/// out.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged |
                                         System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe int ajr(melveLia.Medulla.IWriteValueSerializer* p0, IUnknown* p1);

	/// <summary>
	/// Gives the address of an IWriteValueSerializer pointer for an fj. A write through it replaces
	/// the stored pointer.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged |
                                         System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe melveLia.Medulla.IWriteValueSerializer** ajs(melveLia.Medulla.fj* p0);

	/// <summary>
	/// adm calls this function with a CWriteValueSerializer pointer cast to fk. The address crosses
	/// unchanged.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged |
                                         System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe void ajt(melveLia.Medulla.fk* p0);

	/// <summary>
	/// Takes and returns an fk pointer. The fk must stay valid during the call.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged |
                                         System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe melveLia.Medulla.fk* aju(melveLia.Medulla.fk* p0);

	/// <summary>
	/// Takes an fr and an IValueSet and returns an IValueSet pointer. ald and ale take the same fr
	/// type.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged |
                                         System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe melveLia.Medulla.IValueSet* ajv(melveLia.Medulla.fr* p0, melveLia.Medulla.IValueSet* p1);

	/// <summary>
	/// Same signature as CompareValueSetGuids and aky(IValueSet*, _GUID*, _GUID*): an IValueSet and
	/// two GUIDs by address, with an int result.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged |
                                         System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe int ajw(melveLia.Medulla.IValueSet* p0, _GUID* p1, _GUID* p2);

	/// <summary>
	/// Takes an IDataStream, an IUnknown, two GUIDs and an IValueSet, and returns an int status.
	/// Its parameters mirror the second aiw overload, with the stream passed directly instead of by
	/// its address.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged |
                                         System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe int ajx(melveLia.Medulla.IDataStream* p0, IUnknown* p1, _GUID* p2, _GUID* p3, melveLia.Medulla.IValueSet* p4);

	/// <summary>
	/// Takes the address of an IModifiedService pointer, so the callee can write an interface
	/// pointer into the caller's variable. The caller must check the int before using that pointer.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged |
                                         System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe int ajy(melveLia.Medulla.IModifiedService** p0);

	/// <summary>
	/// Takes the address of an IValueSet pointer and returns an int status. aoh has the same
	/// signature.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged |
                                         System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe int ajz(melveLia.Medulla.IValueSet** p0);

	/// <summary>
	/// user32 SetWindowTextW sets a window's title or control text from a zero-terminated UTF-16
	/// string, which is what char* gives in C#. A zero result means failure, and SetLastError keeps
	/// the error code for Marshal.GetLastWin32Error.
	/// </summary>
	[System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention =
                                         System.Runtime.InteropServices.CallingConvention.Cdecl)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe int SetWindowTextW(HWND__* p0, char* p1);

	/// <summary>
	/// Turns an int into a byte-string pointer. The signature does not say who owns the returned
	/// memory.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged |
                                         System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe sbyte* aka(int p0);

	/// <summary>
	/// Takes the address of an IMemoryStream pointer and returns an int status. Success lets the
	/// callee fill the caller's variable.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged |
                                         System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe int akb(melveLia.Medulla.IMemoryStream** p0);

	/// <summary>
	/// Takes a CPersistentEnvarc and an IDataStream and returns an int status. acy forwards
	/// CPersistentEnvarc to akt after casting it to CEnvarc.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged |
                                         System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe int akc(melveLia.Medulla.CPersistentEnvarc* p0, melveLia.Medulla.IDataStream* p1);

	/// <summary>
	/// Takes the address of an IFileStream pointer, a UTF-16 string and a uint, and returns an int
	/// status. akg has the identical signature.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged |
                                         System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe int akd(melveLia.Medulla.IFileStream** p0, char* p1, uint p2);

	/// <summary>
	/// Returns an IDataStream pointer from an eg. akh returns the address of such a pointer from
	/// the same eg.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged |
                                         System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe melveLia.Medulla.IDataStream* ake(melveLia.Medulla.eg* p0);

	/// <summary>
	/// akf with two ISequentialDataStream pointers and an int. The other akf takes IValueTree and
	/// GUID arguments, so the argument types alone pick the overload.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged |
                                         System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe int akf(melveLia.Medulla.ISequentialDataStream* p0, melveLia.Medulla.ISequentialDataStream* p1, int p2);

	/// <summary>
	/// Same signature as akd: a stream pointer slot, a UTF-16 string and a uint in, an int out.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged |
                                         System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe int akg(melveLia.Medulla.IFileStream** p0, char* p1, uint p2);

	/// <summary>
	/// Gives the address of an IDataStream pointer for an eg, so the stored pointer can be replaced
	/// through it.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged |
                                         System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe melveLia.Medulla.IDataStream** akh(melveLia.Medulla.eg* p0);

	/// <summary>
	/// Three-argument aki: a CPersistentEnvarc, a GUID and a void** in the riid/ppv pattern. The
	/// two-argument aki is chosen by arity.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged |
                                         System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe int aki(melveLia.Medulla.CPersistentEnvarc* p0, _GUID* p1, void** p2);

	/// <summary>
	/// Two-argument aki: a CPersistentEnvarc and the address of an IDataStream pointer for the
	/// callee to fill.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged |
                                         System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe int aki(melveLia.Medulla.CPersistentEnvarc* p0, melveLia.Medulla.IDataStream** p1);

	/// <summary>
	/// Takes an ft pointer and returns nothing. akk takes and returns the same type.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged |
                                         System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe void akj(melveLia.Medulla.ft* p0);

	/// <summary>
	/// Takes and returns an ft pointer. The ft is passed as a raw address.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged |
                                         System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe melveLia.Medulla.ft* akk(melveLia.Medulla.ft* p0);

	/// <summary>
	/// akl with a std.fu pointer as the third argument; the other akl takes char*. A bare null
	/// third argument is ambiguous between them and will not compile. ala has this exact signature.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged |
                                         System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe int akl(melveLia.Medulla.IValueSet* p0, _GUID* p1, std.fu* p2);

	/// <summary>
	/// Pointer form of an IValueSet, GUID and int call: the int* lets the callee write a value
	/// back. akn is the matching form that sends the int by value.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged |
                                         System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe int akm(melveLia.Medulla.IValueSet* p0, _GUID* p1, int* p2);

	/// <summary>
	/// Value form matching akm: the int is passed by value, so the callee cannot change the
	/// caller's copy.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged |
                                         System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe int akn(melveLia.Medulla.IValueSet* p0, _GUID* p1, int p2);

	/// <summary>
	/// Takes a CPersistentEnvarc and an int and returns the CPersistentEnvarc type. akv has the
	/// same shape for CEnvarc.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged |
                                         System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe melveLia.Medulla.CPersistentEnvarc* ako(melveLia.Medulla.CPersistentEnvarc* p0, int p1);

	/// <summary>
	/// Pointer form for a signed byte with an IValueSet and a GUID. akr is the matching form that
	/// sends the byte by value.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged |
                                         System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe int akp(melveLia.Medulla.IValueSet* p0, _GUID* p1, sbyte* p2);

	/// <summary>
	/// The bool* is a raw address of a one-byte C# bool. The callee writes a single byte there, and
	/// the caller reads any nonzero byte as true.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged |
                                         System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe int akq(melveLia.Medulla.IValueSet* p0, _GUID* p1, bool* p2);

	/// <summary>
	/// Value form for a signed byte, matching the pointer form akp.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged |
                                         System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe int akr(melveLia.Medulla.IValueSet* p0, _GUID* p1, sbyte p2);

	/// <summary>
	/// Value form for a bool, matching akq. MarshalAs U1 sends it as one byte, 0 or 1. apz has the
	/// same signature.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged |
                                         System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe int aks(melveLia.Medulla.IValueSet* p0, _GUID* p1, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool p2);

	/// <summary>
	/// acy calls this function with a CPersistentEnvarc pointer cast to CEnvarc. The
	/// CPersistentEnvarc memory must be usable as a CEnvarc.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged |
                                         System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe void akt(melveLia.Medulla.CEnvarc* p0);

	/// <summary>
	/// Takes a CEnvarc and a GUID by address and returns an int status.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged |
                                         System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe int aku(melveLia.Medulla.CEnvarc* p0, _GUID* p1);

	/// <summary>
	/// Takes a CEnvarc and an int and returns the CEnvarc type, mirroring ako for
	/// CPersistentEnvarc.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged |
                                         System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe melveLia.Medulla.CEnvarc* akv(melveLia.Medulla.CEnvarc* p0, int p1);

	/// <summary>
	/// akw with a UTF-16 char pointer; the other overload takes sbyte*. A bare null argument is
	/// ambiguous between the two and needs a cast.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged |
                                         System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe void akw(char* p0);

	/// <summary>
	/// Takes a uint and returns a uint, with no pointers involved. This is the only declaration
	/// here whose argument and result are both plain 32-bit unsigned values.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged |
                                         System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern uint akx(uint p0);

	/// <summary>
	/// aky with an IValueSet and two GUIDs. The other aky takes an IValue and one GUID, so both
	/// arity and type select the overload.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged |
                                         System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe int aky(melveLia.Medulla.IValueSet* p0, _GUID* p1, _GUID* p2);

	/// <summary>
	/// Returns an IValueSet pointer from a dw. It has the same signature as aff.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged |
                                         System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe melveLia.Medulla.IValueSet* akz(melveLia.Medulla.dw* p0);

	/// <summary>
	/// Identical in signature to the std.fu form of akl: an IValueSet, a GUID and a std.fu in, an
	/// int out.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged |
                                         System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe int ala(melveLia.Medulla.IValueSet* p0, _GUID* p1, std.fu* p2);

	/// <summary>
	/// One-argument alb on std.fu. The two-argument overloads take a second std.fu or a char*, and
	/// a bare null second argument is ambiguous between those two.
	/// </summary>
	[System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention =
                                         System.Runtime.InteropServices.CallingConvention.Cdecl)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe std.fu* alb(std.fu* p0);

	/// <summary>
	/// Gives the address of an IValueSet pointer for a dw, so a caller can overwrite it. aff and
	/// akz return the pointer value from the same type.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged |
                                         System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe melveLia.Medulla.IValueSet** alc(melveLia.Medulla.dw* p0);

	/// <summary>
	/// Takes an fr pointer and returns nothing. ale takes and returns the same type.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged |
                                         System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe void ald(melveLia.Medulla.fr* p0);

	/// <summary>
	/// Takes and returns an fr pointer. No marshaling is involved.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged |
                                         System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe melveLia.Medulla.fr* ale(melveLia.Medulla.fr* p0);

	/// <summary>
	/// Takes a CSourceLocation, two byte strings and an int between them, and returns the
	/// CSourceLocation type. NewException and amt also take a CSourceLocation.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged |
                                         System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe melveLia.Medulla.CSourceLocation* alg(melveLia.Medulla.CSourceLocation* p0, sbyte* p1, int p2, sbyte* p3);

	/// <summary>
	/// C++ exception-runtime helper that takes the storage address used by
	/// __CxxRegisterExceptionObject and an int. It belongs to the same register/unregister
	/// sequence.
	/// </summary>
	[System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention =
                                         System.Runtime.InteropServices.CallingConvention.Cdecl)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe void __CxxUnregisterExceptionObject( void* p0, int p1);

	/// <summary>
	/// Takes no arguments and returns an int, which callers use as the size of the storage the C++
	/// exception-object register call works with.
	/// </summary>
	[System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention =
                                         System.Runtime.InteropServices.CallingConvention.Cdecl)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern int __CxxQueryExceptionSize();

	/// <summary>
	/// Takes an exception record as an untyped address and returns an int. Nothing is marshaled on
	/// the way in or out.
	/// </summary>
	[System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention =
                                         System.Runtime.InteropServices.CallingConvention.Cdecl)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe int __CxxDetectRethrow( void* p0);

	/// <summary>
	/// Takes two untyped addresses and returns an int. Its counterpart
	/// __CxxUnregisterExceptionObject takes the same storage address later.
	/// </summary>
	[System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention =
                                         System.Runtime.InteropServices.CallingConvention.Cdecl)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe int __CxxRegisterExceptionObject( void* p0,  void* p1);

	/// <summary>
	/// Takes three untyped addresses and an int and returns the filter verdict as an int. Every
	/// pointer crosses unmarshaled.
	/// </summary>
	[System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention =
                                         System.Runtime.InteropServices.CallingConvention.Cdecl)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe int __CxxExceptionFilter( void* p0,  void* p1, int p2,  void* p3);

	/// <summary>
	/// Takes an ICollection and a std.fu and returns an int status.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged |
                                         System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe int alh(melveLia.Medulla.ICollection* p0, std.fu* p1);

	/// <summary>
	/// Takes the address of an IMasterBootstrap pointer, so the callee can place a pointer there.
	/// The int result reports whether that happened.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged |
                                         System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe int ali(melveLia.Medulla.IMasterBootstrap** p0);

	/// <summary>
	/// Takes an fz pointer and two 32-bit floats and returns the fz type. The floats are passed by
	/// value.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged |
                                         System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe melveLia.Medulla.fz* alj(melveLia.Medulla.fz* p0, float p1, float p2);

	/// <summary>
	/// Takes a ga pointer and three 32-bit floats and returns the ga type.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged |
                                         System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe melveLia.Medulla.ga* alk(melveLia.Medulla.ga* p0, float p1, float p2, float p3);

	/// <summary>
	/// ads(std.fu*) reads this result with Marshal.PtrToStringUni, so it must point at
	/// zero-terminated UTF-16 text. A null result turns into an empty string there.
	/// </summary>
	[System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention =
                                         System.Runtime.InteropServices.CallingConvention.Cdecl)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe char* alm(std.fu* p0);

	/// <summary>
	/// Returns a 64-bit unsigned value for a std.fu. Nothing shown here narrows it to int, so it is
	/// kept as a full ulong.
	/// </summary>
	[System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention =
                                         System.Runtime.InteropServices.CallingConvention.Cdecl)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe ulong aln(std.fu* p0);

	/// <summary>
	/// Takes a std.fu pointer and returns nothing. The address passes through unchanged.
	/// </summary>
	[System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention =
                                         System.Runtime.InteropServices.CallingConvention.Cdecl)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe void alo(std.fu* p0);

	/// <summary>
	/// Compares two GUIDs passed by address and returns a bool read as one byte because of
	/// MarshalAs U1, so any nonzero byte means true.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged |
                                         System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	public static extern unsafe bool alp(_GUID* p0, _GUID* p1);

	/// <summary>
	/// C runtime memcmp compares the first count bytes of two buffers and returns a negative, zero
	/// or positive int by the first byte that differs, compared as unsigned. The count is a 64-bit
	/// ulong, and both buffers must hold at least that many bytes.
	/// </summary>
	[System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention =
                                         System.Runtime.InteropServices.CallingConvention.Cdecl)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe int memcmp( void* p0,  void* p1, ulong p2);

	/// <summary>
	/// Takes two GUIDs by address and returns an int. amn has the identical signature.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged |
                                         System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe int alq(_GUID* p0, _GUID* p1);

	/// <summary>
	/// alr with a gb and an IUnknown; the other alr takes two gb pointers. A bare null second
	/// argument is ambiguous between them.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged |
                                         System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe IUnknown* alr(melveLia.Medulla.gb* p0, IUnknown* p1);

	/// <summary>
	/// Takes an IValue and the address of an IValue pointer for the callee to fill, and returns an
	/// int status.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged |
                                         System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe int als(melveLia.Medulla.IValue* p0, melveLia.Medulla.IValue** p1);

	/// <summary>
	/// Takes two GUIDs and a void** in the class-id, interface-id and out-pointer pattern used by
	/// COM class factories, and returns an int status. SetLastError keeps the Win32 error for the
	/// caller.
	/// </summary>
	[System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention =
                                         System.Runtime.InteropServices.CallingConvention.Cdecl)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe int CreateClassObject( _GUID* p0,  _GUID* p1,  void** p2);

	/// <summary>
	/// Returns an IUnknown pointer from a dv. afd returns the address of that pointer instead.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged |
                                         System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe IUnknown* alt(melveLia.Medulla.dv* p0);

	/// <summary>
	/// Takes a gb pointer and returns nothing. alv takes and returns the same type.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged |
                                         System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe void alu(melveLia.Medulla.gb* p0);

	/// <summary>
	/// Takes and returns a gb pointer. The gb is passed as a raw address.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged |
                                         System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe melveLia.Medulla.gb* alv(melveLia.Medulla.gb* p0);

	/// <summary>
	/// Takes and returns an fy pointer. alx takes the same type and returns nothing.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged |
                                         System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe melveLia.Medulla.fy* alw(melveLia.Medulla.fy* p0);

	/// <summary>
	/// Takes an fy pointer and returns nothing. The address crosses unchanged.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged |
                                         System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe void alx(melveLia.Medulla.fy* p0);

	/// <summary>
	/// Returns the address of an IDisposable pointer from a gc. This is the melveLia.Medulla
	/// IDisposable, not System.IDisposable.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged |
                                         System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe melveLia.Medulla.IDisposable** aly(melveLia.Medulla.gc* p0);

	/// <summary>
	/// Maps a gc pointer to a gd pointer. The gc must stay valid during the call.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged |
                                         System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe melveLia.Medulla.gd* alz(melveLia.Medulla.gc* p0);

	/// <summary>
	/// Takes an IUnknown and returns an int. ams has the identical signature.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged |
                                         System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe int ama(IUnknown* p0);

	/// <summary>
	/// user32 call that returns the current double-click time in milliseconds as a uint.
	/// </summary>
	[System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention =
                                         System.Runtime.InteropServices.CallingConvention.Cdecl)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern uint GetDoubleClickTime();

	/// <summary>
	/// user32 call that returns the window the user is working in. It can be null, for example
	/// while activation is changing.
	/// </summary>
	[System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention =
                                         System.Runtime.InteropServices.CallingConvention.Cdecl)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe HWND__* GetForegroundWindow();

	/// <summary>
	/// Returns the active window attached to the calling thread's message queue, or null when that
	/// thread has none.
	/// </summary>
	[System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention =
                                         System.Runtime.InteropServices.CallingConvention.Cdecl)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe HWND__* GetActiveWindow();

	/// <summary>
	/// Returns a window's parent or owner, or null. When the result is null, the last Win32 error
	/// kept by SetLastError tells a missing parent apart from a failure.
	/// </summary>
	[System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention =
                                         System.Runtime.InteropServices.CallingConvention.Cdecl)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe HWND__* GetParent(HWND__* p0);

	/// <summary>
	/// Returns the window with keyboard focus if it is attached to the calling thread's message
	/// queue, and null otherwise.
	/// </summary>
	[System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention =
                                         System.Runtime.InteropServices.CallingConvention.Cdecl)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe HWND__* GetFocus();

	/// <summary>
	/// tagPOINT is passed by value as two 32-bit ints in screen coordinates. The result is the
	/// window at that point, or null when there is none.
	/// </summary>
	[System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention =
                                         System.Runtime.InteropServices.CallingConvention.Cdecl)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe HWND__* WindowFromPoint(tagPOINT p0);

	/// <summary>
	/// alb with two std.fu pointers. A null literal in the second position cannot be told apart
	/// from the char* overload.
	/// </summary>
	[System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention =
                                         System.Runtime.InteropServices.CallingConvention.Cdecl)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe std.fu* alb(std.fu* p0, std.fu* p1);

	/// <summary>
	/// aev with a std.ag and a byte string. The byte string should end with a zero byte if the
	/// callee scans it.
	/// </summary>
	[System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention =
                                         System.Runtime.InteropServices.CallingConvention.Cdecl)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe std.ag* aev(std.ag* p0, sbyte* p1);

	/// <summary>
	/// One-argument aev on std.ag, chosen over the two-argument forms by arity.
	/// </summary>
	[System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention =
                                         System.Runtime.InteropServices.CallingConvention.Cdecl)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe std.ag* aev(std.ag* p0);

	/// <summary>
	/// Maps a std.exception pointer to a byte-string pointer. ads(sbyte*) can turn such a pointer
	/// into a managed string and returns an empty string for null.
	/// </summary>
	[System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention =
                                         System.Runtime.InteropServices.CallingConvention.Cdecl)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe sbyte* amb(std.exception* p0);

	/// <summary>
	/// alb with a std.fu and a UTF-16 char pointer. The string should be zero-terminated if the
	/// callee scans it.
	/// </summary>
	[System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention =
                                         System.Runtime.InteropServices.CallingConvention.Cdecl)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe std.fu* alb(std.fu* p0, char* p1);

	/// <summary>
	/// Same signature as aik: two int addresses in, an int out. The callee may write through either
	/// address.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged |
                                         System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe int amc(int* p0,  int* p1);

	/// <summary>
	/// gdi32 GetPixel returns the color at x and y as a uint, or CLR_INVALID (0xFFFFFFFF) when the
	/// point is outside the clipping region.
	/// </summary>
	[System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention =
                                         System.Runtime.InteropServices.CallingConvention.Cdecl)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe uint GetPixel(HDC__* p0, int p1, int p2);

	/// <summary>
	/// Releases a device context from GetWindowDC. It returns 1 when the context was released and 0
	/// when it was not, and it must run on the thread that got the context.
	/// </summary>
	[System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention =
                                         System.Runtime.InteropServices.CallingConvention.Cdecl)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe int ReleaseDC(HWND__* p0, HDC__* p1);

	/// <summary>
	/// Fills the tagRECT at the given address with the window's outer bounds in screen coordinates.
	/// A zero result means failure, and the rectangle must not be used then.
	/// </summary>
	[System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention =
                                         System.Runtime.InteropServices.CallingConvention.Cdecl)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe int GetWindowRect(HWND__* p0, tagRECT* p1);

	/// <summary>
	/// Returns a device context for the whole window, title bar and borders included. Each context
	/// has to be given back with ReleaseDC, and a null result means failure.
	/// </summary>
	[System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention =
                                         System.Runtime.InteropServices.CallingConvention.Cdecl)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe HDC__* GetWindowDC(HWND__* p0);

	/// <summary>
	/// Returns the desktop window handle. It takes no arguments.
	/// </summary>
	[System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention =
                                         System.Runtime.InteropServices.CallingConvention.Cdecl)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe HWND__* GetDesktopWindow();

	/// <summary>
	/// Takes a std.length_error pointer and a uint and returns an untyped address.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged |
                                         System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe void* amd(std.length_error* p0, uint p1);

	/// <summary>
	/// Takes two std.NativeRefPair pointers and returns one. Unlike amf, it is declared without
	/// DllImport.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged |
                                         System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe std.NativeRefPair* ame(std.NativeRefPair* p0, std.NativeRefPair* p1);

	/// <summary>
	/// Takes two std.NativePointerPair pointers and returns one. SetLastError keeps the Win32 error
	/// after the call.
	/// </summary>
	[System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention =
                                         System.Runtime.InteropServices.CallingConvention.Cdecl)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe std.NativePointerPair* amf(std.NativePointerPair* p0, std.NativePointerPair* p1);

	/// <summary>
	/// Takes and returns a kt pointer. aeb forwards a kt to amh as a ku.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged |
                                         System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe melveLia.Medulla.kt* amg(melveLia.Medulla.kt* p0);

	/// <summary>
	/// aeb calls this function with a kt pointer cast to ku. The address is passed through
	/// unchanged.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged |
                                         System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe void amh(melveLia.Medulla.ku* p0);

	/// <summary>
	/// Returns an IMedullaCommand pointer from a ku. amk has the identical signature, and amj
	/// returns the address of such a pointer.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged |
                                         System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe melveLia.Medulla.IMedullaCommand* ami(melveLia.Medulla.ku* p0);

	/// <summary>
	/// Gives the address of an IMedullaCommand pointer for a ku, so the pointer stored there can be
	/// overwritten.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged |
                                         System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe melveLia.Medulla.IMedullaCommand** amj(melveLia.Medulla.ku* p0);

	/// <summary>
	/// Same parameter and return types as ami. The name alone decides which one a call reaches.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged |
                                         System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe melveLia.Medulla.IMedullaCommand* amk(melveLia.Medulla.ku* p0);

	/// <summary>
	/// Takes a kv and an IValueSet and returns an int status. This is the same shape as aig for fd
	/// and amw for ky.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged |
                                         System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe int aml(melveLia.Medulla.kv* p0, melveLia.Medulla.IValueSet* p1);

	/// <summary>
	/// Takes and returns a kv pointer. No marshaling is applied.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged |
                                         System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe melveLia.Medulla.kv* amm(melveLia.Medulla.kv* p0);

	/// <summary>
	/// C runtime memset writes the low byte of the int value into count bytes at the destination
	/// and returns the destination address. The count is a 64-bit ulong.
	/// </summary>
	[System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention =
                                         System.Runtime.InteropServices.CallingConvention.Cdecl)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe void* memset( void* p0, int p1, ulong p2);

	/// <summary>
	/// Same signature as alq: two GUIDs by address in, an int out.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged |
                                         System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe int amn(_GUID* p0, _GUID* p1);

	/// <summary>
	/// Takes an IUnknown, a GUID and an IValueSet and returns an int status.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged |
                                         System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe int amo(IUnknown* p0, _GUID* p1, melveLia.Medulla.IValueSet* p2);

	/// <summary>
	/// Value form for a 64-bit long with an IValueSet and a GUID. amu is the matching pointer form.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged |
                                         System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe int amq(melveLia.Medulla.IValueSet* p0, _GUID* p1, long p2);

	/// <summary>
	/// COM CoCreateGuid writes a new GUID into the 16 bytes at the given address and returns an
	/// HRESULT, where a negative value means failure and the GUID must not be used.
	/// </summary>
	[System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention =
                                         System.Runtime.InteropServices.CallingConvention.Cdecl)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe int CoCreateGuid(_GUID* p0);

	/// <summary>
	/// Same parameter shape as CoCreateGuid, a GUID address in and an int out, but declared without
	/// DllImport.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged |
                                         System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe int CreateGuid(_GUID* p0);

	/// <summary>
	/// Returns the Win32 id of the calling thread. An id is unique only while its thread runs and
	/// can be reused after that thread ends.
	/// </summary>
	[System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention =
                                         System.Runtime.InteropServices.CallingConvention.Cdecl)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern uint GetCurrentThreadId();

	/// <summary>
	/// Takes nothing and returns a 64-bit unsigned value.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged |
                                         System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern ulong amr();

	/// <summary>
	/// Identical in signature to ama: an IUnknown in, an int out.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged |
                                         System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe int ams(IUnknown* p0);

	/// <summary>
	/// Takes a CSourceLocation and an IException and returns nothing. NewException produces an
	/// IException pointer from a CSourceLocation.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged |
                                         System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe void amt(melveLia.Medulla.CSourceLocation* p0, melveLia.Medulla.IException* p1);

	/// <summary>
	/// Pointer form for a 64-bit long, matching amq. The callee can write the long through the
	/// address.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged |
                                         System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe int amu(melveLia.Medulla.IValueSet* p0, _GUID* p1, long* p2);

	/// <summary>
	/// Takes a CMedullaSettings and an IMedullaSettings and returns an int status.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged |
                                         System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe int amv(melveLia.Medulla.CMedullaSettings* p0, melveLia.Medulla.IMedullaSettings* p1);

	/// <summary>
	/// Takes an int, a CSourceLocation and a byte string and returns an IException pointer. amt
	/// accepts the same two pointer types.
	/// </summary>
	[System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention =
                                         System.Runtime.InteropServices.CallingConvention.Cdecl)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe melveLia.Medulla.IException* NewException(int p0, melveLia.Medulla.CSourceLocation* p1, sbyte* p2);

	/// <summary>
	/// The Microsoft C++ runtime's throw primitive raises a C++ exception from an object address
	/// and its throw information. It does not return normally; control continues in a matching
	/// handler.
	/// </summary>
	[System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention =
                                         System.Runtime.InteropServices.CallingConvention.Cdecl)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe void _CxxThrowException( void* p0,  _s__ThrowInfo* p1);

	/// <summary>
	/// Takes a ky and an IValueSet and returns an int status.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged |
                                         System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe int amw(melveLia.Medulla.ky* p0, melveLia.Medulla.IValueSet* p1);

	/// <summary>
	/// Takes and returns a ky pointer. The address crosses without marshaling.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged |
                                         System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe melveLia.Medulla.ky* amx(melveLia.Medulla.ky* p0);

	/// <summary>
	/// Maps an fc pointer to a kz pointer. fc is also the type aid receives from adp.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged |
                                         System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe melveLia.Medulla.kz* amy(melveLia.Medulla.fc* p0);

	/// <summary>
	/// Takes and returns a kw pointer. aec forwards a kw to ana as an la.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged |
                                         System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe melveLia.Medulla.kw* amz(melveLia.Medulla.kw* p0);

	/// <summary>
	/// aec calls this function with a kw pointer cast to la. The address is passed through
	/// unchanged.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged |
                                         System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe void ana(melveLia.Medulla.la* p0);

	/// <summary>
	/// Returns the address of an IMedullaDeviceInteraction pointer from an la. ane returns the
	/// pointer value from the same la.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged |
                                         System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe melveLia.Medulla.MedullaDevices.IMedullaDeviceInteraction** anb(melveLia.Medulla.la* p0);

	/// <summary>
	/// Maps an la pointer to an lb pointer. The la must stay valid during the call.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged |
                                         System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe melveLia.Medulla.lb* anc(melveLia.Medulla.la* p0);

	/// <summary>
	/// Reads an IMedullaDeviceInteraction pointer out of an la and returns it as a raw pointer.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged |
                                         System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe melveLia.Medulla.MedullaDevices.IMedullaDeviceInteraction* ane(melveLia.Medulla.la* p0);

	/// <summary>
	/// Takes and returns a kx pointer. aed forwards a kx to ang as an lc.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged |
                                         System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe melveLia.Medulla.kx* anf(melveLia.Medulla.kx* p0);

	/// <summary>
	/// aed calls this function with a kx pointer cast to lc. The same lc type is read by anh and
	/// ani.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged |
                                         System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe void ang(melveLia.Medulla.lc* p0);

	/// <summary>
	/// Returns the address of an IPop pointer from an lc, so the stored pointer can be replaced
	/// through it.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged |
                                         System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe melveLia.Medulla.IPop** anh(melveLia.Medulla.lc* p0);

	/// <summary>
	/// Returns an IPop pointer from an lc. The value comes back as a raw pointer.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged |
                                         System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe melveLia.Medulla.IPop* ani(melveLia.Medulla.lc* p0);

	/// <summary>
	/// aky with an IValue and a GUID, chosen over the three-argument IValueSet form by arity.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged |
                                         System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe int aky(melveLia.Medulla.IValue* p0, _GUID* p1);

	/// <summary>
	/// alr with two gb pointers. A bare null second argument is ambiguous with the IUnknown
	/// overload.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged |
                                         System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe IUnknown* alr(melveLia.Medulla.gb* p0, melveLia.Medulla.gb* p1);

	/// <summary>
	/// Returns the address of an IStack pointer from an ho. ank returns the pointer value from the
	/// same ho.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged |
                                         System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe melveLia.Medulla.IStack** anj(melveLia.Medulla.ho* p0);

	/// <summary>
	/// Reads an IStack pointer out of an ho. No marshaling is applied.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged |
                                         System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe melveLia.Medulla.IStack* ank(melveLia.Medulla.ho* p0);

	/// <summary>
	/// Returns an IDictionaryGUID pointer from an ht. aqa has the identical signature, anz returns
	/// the address of such a pointer, and aqb returns an hu pointer.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged |
                                         System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe melveLia.Medulla.IDictionaryGUID* anl(melveLia.Medulla.ht* p0);

	/// <summary>
	/// Takes and returns an ld pointer. aee forwards an ld to ann as an lg.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged |
                                         System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe melveLia.Medulla.ld* anm(melveLia.Medulla.ld* p0);

	/// <summary>
	/// aee calls this function with an ld pointer cast to lg. The address is passed through
	/// unchanged.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged |
                                         System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe void ann(melveLia.Medulla.lg* p0);

	/// <summary>
	/// Returns the address of an ISTProcessingTask pointer from an lg. anq returns the pointer
	/// value from the same lg.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged |
                                         System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe melveLia.Medulla.ISTProcessingTask** ano(melveLia.Medulla.lg* p0);

	/// <summary>
	/// Maps an lg pointer to an lh pointer. The lg must stay valid during the call.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged |
                                         System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe melveLia.Medulla.lh* anp(melveLia.Medulla.lg* p0);

	/// <summary>
	/// Reads an ISTProcessingTask pointer out of an lg and returns it as a raw pointer.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged |
                                         System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe melveLia.Medulla.ISTProcessingTask* anq(melveLia.Medulla.lg* p0);

	/// <summary>
	/// Takes and returns an le pointer. aef forwards an le to ans as an li.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged |
                                         System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe melveLia.Medulla.le* anr(melveLia.Medulla.le* p0);

	/// <summary>
	/// aef calls this function with an le pointer cast to li. The address is unchanged by the cast.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged |
                                         System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe void ans(melveLia.Medulla.li* p0);

	/// <summary>
	/// Returns an ITaskPerformST pointer from an li. anu returns the address of such a pointer
	/// instead.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged |
                                         System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe melveLia.Medulla.ITaskPerformST* ant(melveLia.Medulla.li* p0);

	/// <summary>
	/// Gives the address of an ITaskPerformST pointer for an li, so the stored pointer can be
	/// overwritten.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged |
                                         System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe melveLia.Medulla.ITaskPerformST** anu(melveLia.Medulla.li* p0);

	/// <summary>
	/// Takes and returns an lf pointer. aeg forwards an lf to anw as an lj.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged |
                                         System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe melveLia.Medulla.lf* anv(melveLia.Medulla.lf* p0);

	/// <summary>
	/// aeg calls this function with an lf pointer cast to lj. The address is passed through
	/// unchanged.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged |
                                         System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe void anw(melveLia.Medulla.lj* p0);

	/// <summary>
	/// Returns an IPush pointer from an lj. The name any, in the next declaration, is an ordinary
	/// identifier in C#, not a keyword.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged |
                                         System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe melveLia.Medulla.IPush* anx(melveLia.Medulla.lj* p0);

	/// <summary>
	/// Gives the address of an IPush pointer for an lj, which a caller can read or overwrite.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged |
                                         System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe melveLia.Medulla.IPush** any(melveLia.Medulla.lj* p0);

	/// <summary>
	/// Returns the address of an IDictionaryGUID pointer from an ht, so a caller can replace the
	/// stored pointer.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged |
                                         System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe melveLia.Medulla.IDictionaryGUID** anz(melveLia.Medulla.ht* p0);

	/// <summary>
	/// Takes the address of an IDictionaryGUID pointer for the callee to fill and returns an int
	/// status. aqc has the identical signature.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged |
                                         System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe int aoa(melveLia.Medulla.IDictionaryGUID** p0);

	/// <summary>
	/// Takes a go pointer and returns nothing. aoc takes and returns the same type.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged |
                                         System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe void aob(melveLia.Medulla.go* p0);

	/// <summary>
	/// Takes and returns a go pointer. The go is passed as a raw address.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged |
                                         System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe melveLia.Medulla.go* aoc(melveLia.Medulla.go* p0);

	/// <summary>
	/// Takes the address of an ISTProcessingTask pointer and returns an int status. The pointer
	/// should be used only after the caller has checked that status.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged |
                                         System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe int aod(melveLia.Medulla.ISTProcessingTask** p0);

	/// <summary>
	/// Takes the address of an IStack pointer and returns an int status.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged |
                                         System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe int aoe(melveLia.Medulla.IStack** p0);

	/// <summary>
	/// Takes a gm pointer and returns nothing. aog takes and returns the same type.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged |
                                         System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe void aof(melveLia.Medulla.gm* p0);

	/// <summary>
	/// Takes and returns a gm pointer. No marshaling is applied.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged |
                                         System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe melveLia.Medulla.gm* aog(melveLia.Medulla.gm* p0);

	/// <summary>
	/// Same signature as ajz: the address of an IValueSet pointer in, an int status out.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged |
                                         System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe int aoh(melveLia.Medulla.IValueSet** p0);

	/// <summary>
	/// Returns an IUndoSectionRecorder pointer from an hx. The aot overload with two arguments also
	/// takes an IUndoSectionRecorder.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged |
                                         System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe melveLia.Medulla.IUndoSectionRecorder* aoi(melveLia.Medulla.hx* p0);

	/// <summary>
	/// Takes and returns an lk pointer. aei forwards an lk to aok as an ln.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged |
                                         System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe melveLia.Medulla.lk* aoj(melveLia.Medulla.lk* p0);

	/// <summary>
	/// aei calls this function with an lk pointer cast to ln. The address is passed through
	/// unchanged.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged |
                                         System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe void aok(melveLia.Medulla.ln* p0);

	/// <summary>
	/// Returns the address of an IValueUndoService pointer from an ln. aom returns the pointer
	/// value from the same ln.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged |
                                         System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe melveLia.Medulla.IValueUndoService** aol(melveLia.Medulla.ln* p0);

	/// <summary>
	/// Reads an IValueUndoService pointer out of an ln and returns it as a raw pointer.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged |
                                         System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe melveLia.Medulla.IValueUndoService* aom(melveLia.Medulla.ln* p0);

	/// <summary>
	/// Takes and returns an ll pointer. aek forwards an ll through ael, as an lm, to aop as an lo.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged |
                                         System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe melveLia.Medulla.ll* aon(melveLia.Medulla.ll* p0);

	/// <summary>
	/// Takes an ll and a std.fu and returns an int status.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged |
                                         System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe int aoo(melveLia.Medulla.ll* p0, std.fu* p1);

	/// <summary>
	/// Reached from ael, which aek calls with an ll cast to lm. The same address arrives here after
	/// two casts.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged |
                                         System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe void aop(melveLia.Medulla.lo* p0);

	/// <summary>
	/// Returns the address of an IUndoSerializeRecorder pointer from an lo, so the stored pointer
	/// can be replaced.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged |
                                         System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe melveLia.Medulla.IUndoSerializeRecorder** aoq(melveLia.Medulla.lo* p0);

	/// <summary>
	/// Maps an lo pointer to an lp pointer. The lo must stay valid during the call.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged |
                                         System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe melveLia.Medulla.lp* aor(melveLia.Medulla.lo* p0);

	/// <summary>
	/// Takes a CUndoSectionRecorder and the address of an IUndoSerializeRecorder pointer for the
	/// callee to fill, and returns an int status.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged |
                                         System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe int aos(melveLia.Medulla.CUndoSectionRecorder* p0, melveLia.Medulla.IUndoSerializeRecorder** p1);

	/// <summary>
	/// Two-argument aot: takes a CUndoSectionRecorder and an IUndoSectionRecorder and returns the
	/// CUndoSectionRecorder type. aej forwards CUndoSectionRecorder to aow as a gq.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged |
                                         System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe melveLia.Medulla.CUndoSectionRecorder* aot(melveLia.Medulla.CUndoSectionRecorder* p0, melveLia.Medulla.IUndoSectionRecorder* p1);

	/// <summary>
	/// akl with a UTF-16 char pointer as its third argument, selected over the std.fu form by
	/// argument type.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged |
                                         System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe int akl(melveLia.Medulla.IValueSet* p0, _GUID* p1, char* p2);

	/// <summary>
	/// Takes a CUndoSectionRecorder and a std.fu and returns an int status.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged |
                                         System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe int aou(melveLia.Medulla.CUndoSectionRecorder* p0, std.fu* p1);

	/// <summary>
	/// Takes a CUndoSectionRecorder, an IUndoService and a GUID and returns an int status. apc has
	/// the same shape for CUndoNavigation.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged |
                                         System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe int aov(melveLia.Medulla.CUndoSectionRecorder* p0, melveLia.Medulla.IUndoService* p1, _GUID* p2);

	/// <summary>
	/// aej calls this function with a CUndoSectionRecorder pointer cast to gq. The address crosses
	/// unchanged.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged |
                                         System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe void aow(melveLia.Medulla.gq* p0);

	/// <summary>
	/// One-argument aot on CUndoSectionRecorder, chosen over the two-argument form by arity.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged |
                                         System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe melveLia.Medulla.CUndoSectionRecorder* aot(melveLia.Medulla.CUndoSectionRecorder* p0);

	/// <summary>
	/// Takes a CUndoNavigation and two int addresses the callee may write to, and returns an int
	/// status. Both ints must be live, writable storage.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged |
                                         System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe int aox(melveLia.Medulla.CUndoNavigation* p0, int* p1, int* p2);

	/// <summary>
	/// Takes the address of an IValueUndoService pointer for the callee to fill and returns an int
	/// status.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged |
                                         System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe int aoy(melveLia.Medulla.IValueUndoService** p0);

	/// <summary>
	/// Takes a CUndoNavigation and an int and returns an int. apa has the identical signature.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged |
                                         System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe int aoz(melveLia.Medulla.CUndoNavigation* p0, int p1);

	/// <summary>
	/// Same parameter and return types as aoz. Only the name tells the two apart.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged |
                                         System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe int apa(melveLia.Medulla.CUndoNavigation* p0, int p1);

	/// <summary>
	/// Takes a CUndoNavigation and returns an int, with no other input.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged |
                                         System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe int apb(melveLia.Medulla.CUndoNavigation* p0);

	/// <summary>
	/// Takes a CUndoNavigation, an IUndoService and a GUID, mirroring aov for CUndoSectionRecorder.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged |
                                         System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe int apc(melveLia.Medulla.CUndoNavigation* p0, melveLia.Medulla.IUndoService* p1, _GUID* p2);

	/// <summary>
	/// aeh calls this function with a CUndoNavigation pointer cast to gp. The address is passed
	/// through unchanged.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged |
                                         System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe void apd(melveLia.Medulla.gp* p0);

	/// <summary>
	/// Takes and returns a CUndoNavigation pointer. No marshaling is applied.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged |
                                         System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe melveLia.Medulla.CUndoNavigation* ape(melveLia.Medulla.CUndoNavigation* p0);

	/// <summary>
	/// Takes a std.fu and a 64-bit unsigned value and returns a UTF-16 char pointer. SetLastError
	/// keeps the Win32 error after the call.
	/// </summary>
	[System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention =
                                         System.Runtime.InteropServices.CallingConvention.Cdecl)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe char* apf(std.fu* p0, ulong p1);

	/// <summary>
	/// Maps an en pointer to an lu pointer. en is also the type agm receives from acv.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged |
                                         System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe melveLia.Medulla.lu* apg(melveLia.Medulla.en* p0);

	/// <summary>
	/// Takes and returns an lr pointer. aem forwards an lr to api as an lv.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged |
                                         System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe melveLia.Medulla.lr* aph(melveLia.Medulla.lr* p0);

	/// <summary>
	/// aem calls this function with an lr pointer cast to lv. The address is unchanged by the cast.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged |
                                         System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe void api(melveLia.Medulla.lv* p0);

	/// <summary>
	/// Returns the address of an IValueTree pointer from an lv. apk returns the pointer value from
	/// the same lv.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged |
                                         System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe melveLia.Medulla.IValueTree** apj(melveLia.Medulla.lv* p0);

	/// <summary>
	/// Reads an IValueTree pointer out of an lv and returns it as a raw pointer.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged |
                                         System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe melveLia.Medulla.IValueTree* apk(melveLia.Medulla.lv* p0);

	/// <summary>
	/// Maps an ep pointer to an lw pointer. ep is also the type agu receives from acz.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged |
                                         System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe melveLia.Medulla.lw* apl(melveLia.Medulla.ep* p0);

	/// <summary>
	/// Same parameter and return types as ahp: an ev in, an ITouchModified pointer out.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged |
                                         System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe melveLia.Medulla.ITouchModified* apm(melveLia.Medulla.ev* p0);

	/// <summary>
	/// Maps an ev pointer to an lx pointer. The ev must stay valid during the call.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged |
                                         System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe melveLia.Medulla.lx* apn(melveLia.Medulla.ev* p0);

	/// <summary>
	/// Takes and returns an ls pointer. aen forwards an ls to app as an ly.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged |
                                         System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe melveLia.Medulla.ls* apo(melveLia.Medulla.ls* p0);

	/// <summary>
	/// aen calls this function with an ls pointer cast to ly. The address is passed through
	/// unchanged.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged |
                                         System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe void app(melveLia.Medulla.ly* p0);

	/// <summary>
	/// Returns the address of an IObjectLock pointer from an ly, so the stored pointer can be
	/// overwritten.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged |
                                         System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe melveLia.Medulla.IObjectLock** apq(melveLia.Medulla.ly* p0);

	/// <summary>
	/// Maps an ly pointer to an lz pointer. Neither pointer is marshaled.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged |
                                         System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe melveLia.Medulla.lz* apr(melveLia.Medulla.ly* p0);

	/// <summary>
	/// Takes and returns an lt pointer. aeo forwards an lt to apt as an ma.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged |
                                         System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe melveLia.Medulla.lt* aps(melveLia.Medulla.lt* p0);

	/// <summary>
	/// aeo calls this function with an lt pointer cast to ma. The address crosses unchanged.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged |
                                         System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe void apt(melveLia.Medulla.ma* p0);

	/// <summary>
	/// Returns the address of an IValueSetNode pointer from an ma, which a caller can read or
	/// replace.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged |
                                         System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe melveLia.Medulla.IValueSetNode** apu(melveLia.Medulla.ma* p0);

	/// <summary>
	/// Maps an ma pointer to an mb pointer. The ma must stay valid during the call.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged |
                                         System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe melveLia.Medulla.mb* apv(melveLia.Medulla.ma* p0);

	/// <summary>
	/// Takes an IValueTree and a std.ag and returns an int status.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged |
                                         System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe int apx(melveLia.Medulla.IValueTree* p0, std.ag* p1);

	/// <summary>
	/// akw with a byte-string pointer, selected over the char* form by argument type.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged |
                                         System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe void akw(sbyte* p0);

	/// <summary>
	/// Takes an IValueTree and returns an int, with no other input.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged |
                                         System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe int apy(melveLia.Medulla.IValueTree* p0);

	/// <summary>
	/// Same signature as aks: an IValueSet and a GUID, plus a bool sent as one byte, 0 or 1.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged |
                                         System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe int apz(melveLia.Medulla.IValueSet* p0, _GUID* p1, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool p2);

	/// <summary>
	/// Same parameter and return types as anl: an ht in, an IDictionaryGUID pointer out.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged |
                                         System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe melveLia.Medulla.IDictionaryGUID* aqa(melveLia.Medulla.ht* p0);

	/// <summary>
	/// Maps an ht pointer to an hu pointer. The ht must stay valid during the call.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged |
                                         System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe melveLia.Medulla.hu* aqb(melveLia.Medulla.ht* p0);

	/// <summary>
	/// Same signature as aoa: the address of an IDictionaryGUID pointer in, an int status out.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged |
                                         System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe int aqc(melveLia.Medulla.IDictionaryGUID** p0);

	/// <summary>
	/// Takes a std.fu and a GUID by address and returns an int status.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged |
                                         System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe int aqd(std.fu* p0, _GUID* p1);

	/// <summary>
	/// Takes two IValueTree pointers, each followed by two GUIDs, and returns an int status. The
	/// IValueTree form of akf has exactly the same signature.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged |
                                         System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe int aqe(melveLia.Medulla.IValueTree* p0, _GUID* p1, _GUID* p2, melveLia.Medulla.IValueTree* p3, _GUID* p4, _GUID* p5);

	/// <summary>
	/// akf with IValueTree and GUID arguments; the argument types select it over the
	/// ISequentialDataStream overload.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged |
                                         System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe int akf(melveLia.Medulla.IValueTree* p0, _GUID* p1, _GUID* p2, melveLia.Medulla.IValueTree* p3, _GUID* p4, _GUID* p5);

	/// <summary>
	/// Takes an IValueTree and three GUIDs by address and returns an int status.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged |
                                         System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe int aqf(melveLia.Medulla.IValueTree* p0, _GUID* p1, _GUID* p2, _GUID* p3);

	/// <summary>
	/// Takes an IValueTree, two GUIDs and a UTF-16 string, and returns an int status. aqi has the
	/// identical signature.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged |
                                         System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe int aqg(melveLia.Medulla.IValueTree* p0, _GUID* p1, _GUID* p2, char* p3);

	/// <summary>
	/// Takes an IValueTree, two GUIDs and a std.fu, and returns an int status. aqj has the
	/// identical signature.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged |
                                         System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe int aqh(melveLia.Medulla.IValueTree* p0, _GUID* p1, _GUID* p2, std.fu* p3);

	/// <summary>
	/// Same parameter and return types as aqg. Only the name tells the two apart.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged |
                                         System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe int aqi(melveLia.Medulla.IValueTree* p0, _GUID* p1, _GUID* p2, char* p3);

	/// <summary>
	/// Same parameter and return types as aqh. Only the name tells the two apart.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged |
                                         System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe int aqj(melveLia.Medulla.IValueTree* p0, _GUID* p1, _GUID* p2, std.fu* p3);

	/// <summary>
	/// Takes an IValueTree and two GUIDs and returns an int status. aqp has the identical
	/// signature.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged |
                                         System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe int aqk(melveLia.Medulla.IValueTree* p0, _GUID* p1, _GUID* p2);

	/// <summary>
	/// Takes an IValueTree, a uint, two GUIDs and a void** the callee can fill, and returns an int
	/// status. aqm has the identical signature.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged |
                                         System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe int aql(melveLia.Medulla.IValueTree* p0, uint p1, _GUID* p2, _GUID* p3, void** p4);

	/// <summary>
	/// Same parameter and return types as aql. The void** must address pointer-sized, writable
	/// storage.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged |
                                         System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe int aqm(melveLia.Medulla.IValueTree* p0, uint p1, _GUID* p2, _GUID* p3, void** p4);

	/// <summary>
	/// Takes an IValueTree, three GUIDs and a void** out-pointer, and returns an int status.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged |
                                         System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe int aqn(melveLia.Medulla.IValueTree* p0, _GUID* p1, _GUID* p2, _GUID* p3, void** p4);

	/// <summary>
	/// Takes an IValueTree, two GUIDs and the address of an IValueSet pointer for the callee to
	/// fill, and returns an int status.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged |
                                         System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe int aqo(melveLia.Medulla.IValueTree* p0, _GUID* p1, _GUID* p2, melveLia.Medulla.IValueSet** p3);

	/// <summary>
	/// Same parameter and return types as aqk. Only the name tells the two apart.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged |
                                         System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe int aqp(melveLia.Medulla.IValueTree* p0, _GUID* p1, _GUID* p2);

	/// <summary>
	/// Takes a UTF-16 string, an IUnknown, two GUIDs and an IValueSet. aqs takes the same types
	/// with the first two swapped, so passing the arguments in the wrong order does not compile.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged |
                                         System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe int aqq(char* p0, IUnknown* p1, _GUID* p2, _GUID* p3, melveLia.Medulla.IValueSet* p4);

	/// <summary>
	/// Takes the address of an IFileStream pointer for the callee to fill and returns an int
	/// status.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged |
                                         System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe int aqr(melveLia.Medulla.IFileStream** p0);

	/// <summary>
	/// Takes an IUnknown, a UTF-16 string, two GUIDs and an IValueSet. It is the swapped-order
	/// counterpart of aqq.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged |
                                         System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe int aqs(IUnknown* p0, char* p1, _GUID* p2, _GUID* p3, melveLia.Medulla.IValueSet* p4);

	/// <summary>
	/// Takes the address of an IValueTree pointer and returns an int status. The pointer written
	/// there should be used only after that status has been checked.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged |
                                         System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe int aqt(melveLia.Medulla.IValueTree** p0);
}
