internal partial class Module1
{
	/// <summary>
	/// FixedAddressValueType keeps this static field at one address for its whole lifetime, so
	/// native code holding its address stays valid. ResetStartupProgress sets it back to state 0.
	/// </summary>
	[System.Runtime.CompilerServices.FixedAddressValueType]
	internal static b.Progress.State StartupProgress;

	/// <summary>
	/// Flag that ResetUnloadRegistered clears to false. It is kept at a fixed address like the
	/// other fields here.
	/// </summary>
	[System.Runtime.CompilerServices.FixedAddressValueType]
	internal static bool unloadRegistered;

	/// <summary>
	/// ResetUnloadProgress sets this back to state 0.
	/// </summary>
	[System.Runtime.CompilerServices.FixedAddressValueType]
	internal static b.Progress.State UnloadProgress;

	/// <summary>
	/// ResetExitProgress sets this back to state 0.
	/// </summary>
	[System.Runtime.CompilerServices.FixedAddressValueType]
	internal static b.Progress.State ExitProgress;

	/// <summary>
	/// Stays 0 until OnAppDomainExit swaps in 1 with Interlocked.Exchange. Only the caller that
	/// sees the old 0 does the exit work, so concurrent exit events run it once. ResetExitHandled
	/// sets it back to 0, which allows one more run.
	/// </summary>
	[System.Runtime.CompilerServices.FixedAddressValueType]
	internal static int exitHandled;

	/// <summary>
	/// OnAppDomainExit does nothing while this is 0. ResetExitCallbackState sets it back to 0.
	/// </summary>
	[System.Runtime.CompilerServices.FixedAddressValueType]
	internal static int exitCallbackState;

	/// <summary>
	/// ResetRegistrationProgress sets this back to state 0.
	/// </summary>
	[System.Runtime.CompilerServices.FixedAddressValueType]
	internal static b.Progress.State RegistrationProgress;

	/// <summary>
	/// _initatexit_app_domain sets this to 32 entries, the number of function pointers its 256-byte
	/// block holds when a pointer is 8 bytes.
	/// </summary>
	[System.Runtime.CompilerServices.FixedAddressValueType]
	internal static ulong __exit_list_size_app_domain;

	/// <summary>
	/// Holds the encoded address of the AllocHGlobal block, not the raw one, so it has to go
	/// through _decode_pointer before use.
	/// </summary>
	[System.Runtime.CompilerServices.FixedAddressValueType]
	internal static unsafe delegate*<void>* __onexitbegin_app_domain;

	/// <summary>
	/// Set equal to the begin pointer during setup, so right after _initatexit_app_domain the range
	/// between begin and end is empty.
	/// </summary>
	[System.Runtime.CompilerServices.FixedAddressValueType]
	internal static unsafe delegate*<void>* __onexitend_app_domain;

	/// <summary>
	/// Nesting count: EnsureThreadObject adds 1, and ReleaseThreadLock and aco subtract 1, calling
	/// acf when the count reaches 0.
	/// </summary>
	[System.Runtime.CompilerServices.FixedAddressValueType]
	internal static int threadLockDepth;

	/// <summary>
	/// Raw GCHandle value read by GetThreadObject. SetThreadObject and EnsureThreadObject set it to
	/// null before calling acd.
	/// </summary>
	[System.Runtime.CompilerServices.FixedAddressValueType]
	internal static unsafe void* threadObjectHandle;

	/// <summary>
	/// Returns true for every value of __native_dllmain_reason except uint.MaxValue; for example, 0
	/// and 1 both give true.
	/// </summary>
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static bool IsDllMainUninitialized()
	{
		return __native_dllmain_reason != uint.MaxValue;
	}

	/// <summary>
	/// True only when __native_dllmain_reason is exactly 1.
	/// </summary>
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static bool zu()
	{
		return __native_dllmain_reason == 1;
	}

	/// <summary>
	/// True only when __native_dllmain_reason is exactly 0.
	/// </summary>
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static bool zv()
	{
		return __native_dllmain_reason == 0;
	}

	/// <summary>
	/// True for every value of __native_vcclrit_reason except uint.MaxValue.
	/// </summary>
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static bool zw()
	{
		return __native_vcclrit_reason != uint.MaxValue;
	}

	/// <summary>
	/// Trace: with dllmain reason uint.MaxValue the result is true. With reason 2 and vcclrit
	/// reason uint.MaxValue the result is also true, while reason 1 or 0 with vcclrit reason
	/// uint.MaxValue gives false. Any vcclrit reason other than uint.MaxValue gives true whatever
	/// the dllmain reason is.
	/// </summary>
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static bool IsNativeStartupPending()
	{
		if (__native_dllmain_reason == uint.MaxValue) return true;
		if (__native_vcclrit_reason != uint.MaxValue) return true;
		return !(__native_dllmain_reason == 1) &&
               !(__native_dllmain_reason == 0);
	}

	/// <summary>
	/// Ignores the cookie and always returns 0. The KeepAlive call only keeps a freshly boxed int
	/// reachable up to that point.
	/// </summary>
	internal static unsafe int NoOpCookieCallback(void* cookie)
	{
		System.GC.KeepAlive((object)int.MaxValue);
		return 0;
	}

	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static bool ShouldRunExitCleanup()
	{
		// True when zz() holds and mt is false, or when aaa() holds, mw is false and the native
		// startup state is 0. The second branch needs all three of its conditions.
		return (zz() && !mt) || (aaa() && !mw && __native_startup_state == (__enative_startup_state)0);
	}

	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static bool IsNativeStateReady()
	{
		return mv;
	}

	internal static void ResetExitCallbackState()
	{
		exitCallbackState = 0;
	}

	internal static void ResetExitHandled()
	{
		exitHandled = 0;
	}

	internal static void ResetUnloadRegistered()
	{
		unloadRegistered = false;
	}

	internal static void ResetStartupProgress()
	{
		StartupProgress = (b.Progress.State)0;
	}

	internal static void ResetExitProgress()
	{
		ExitProgress = (b.Progress.State)0;
	}

	internal static void ResetRegistrationProgress()
	{
		RegistrationProgress = (b.Progress.State)0;
	}

	internal static void ResetUnloadProgress()
	{
		UnloadProgress = (b.Progress.State)0;
	}

	/// <summary>
	/// The message is stored before aad runs, so anything that reads the handle afterwards sees
	/// this text. _this must already hold a handle from AllocHandle, because SetHandleMessage reads
	/// the handle from its first pointer-sized slot.
	/// </summary>
	internal static unsafe void ReportAppDomainInitFailure(b.LanguageSupport* _this)
	{
		SetHandleMessage((Opal8*)_this, "The C++ module failed to load while attempting to initialize the default appdomain.\n");
		aad();
	}

	/// <summary>
	/// Records the failure text first and then registers OnAppDomainExit through
	/// RegisterAppExitHandler, so the exit path is hooked even on this failure path.
	/// </summary>
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	internal static unsafe void ReportUnloadRegistrationFailure(b.LanguageSupport* _this)
	{
		SetHandleMessage((Opal8*)_this, "The C++ module failed to load during registration for the unload events.\n");
		RegisterAppExitHandler((System.EventHandler)OnAppDomainExit);
	}

	internal static void RunAppExitCallback()
	{
		_app_exit_callback();
	}

	/// <summary>
	/// Runs _exit_callback before clearing any flags. _cexit runs only while nf is set, and nf and
	/// the startup state are reset right after, so a second call skips _cexit. Always returns 0.
	/// </summary>
	internal static unsafe int RunExitCleanup(void* cookie)
	{
		_exit_callback();
		mt=false;
		if (nf)
		{
			_cexit();
			__native_startup_state=(__enative_startup_state)0;
			nf=false;
		}
		mw=false;
		return 0;
	}

	/// <summary>
	/// Example: with exitCallbackState 1, exitHandled 0 and mx 1, the Exchange sees 0, mx drops to
	/// 0, _app_exit_callback runs and then aau runs. A second event sees exitHandled already 1 and
	/// does nothing.
	/// </summary>
	[System.Runtime.ConstrainedExecution.ReliabilityContractAttribute(
            System.Runtime.ConstrainedExecution.Consistency.WillNotCorruptState,
            System.Runtime.ConstrainedExecution.Cer.Success)]
	[System.Runtime.ConstrainedExecution.PrePrepareMethodAttribute()]
	internal static void OnAppDomainExit(object source, System.EventArgs arguments)
	{
		if (exitCallbackState != 0 && System.Threading.Interlocked.Exchange(ref exitHandled, 1) == 0)
		{
			bool flag;
			// The counter is decremented before the callback, but aau waits until after it, so aau
			// never runs ahead of _app_exit_callback.
			flag = System.Threading.Interlocked.Decrement(ref mx) == 0;
			_app_exit_callback();
			if (flag)
				aau();
		}
	}

	/// <summary>
	/// Undoes the mx increment made in RunNativeStartup and runs the exit callback. Anything that
	/// throws here is reported together with the original exception, so the startup failure is not
	/// lost.
	/// </summary>
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.Runtime.ConstrainedExecution.ReliabilityContractAttribute(
            System.Runtime.ConstrainedExecution.Consistency.WillNotCorruptState,
            System.Runtime.ConstrainedExecution.Cer.Success)]
	internal static unsafe void aaw(b.LanguageSupport* _this, System.Exception innerException)
	{
		try
		{
			bool flag;
			flag = System.Threading.Interlocked.Decrement(ref mx) == 0;
			RunAppExitCallback();
			if (flag)
				aau();
		}
		catch (System.Exception ex) when (ex is not System.Runtime.CompilerServices.RuntimeWrappedException)
		{
			ReportNestedException(innerException, ex);
		}
		catch (System.Exception)
		{
			ReportNestedException(innerException, null);
		}
	}

	/// <summary>
	/// Sets the failure message, raises mx and runs aar. If aar throws, aaw undoes the increment
	/// and aep reports the stored message with the exception.
	/// </summary>
	[System.Runtime.ConstrainedExecution.ReliabilityContractAttribute(
            System.Runtime.ConstrainedExecution.Consistency.WillNotCorruptState,
            System.Runtime.ConstrainedExecution.Cer.Success)]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	internal static unsafe void RunNativeStartup(b.LanguageSupport* _this)
	{
		bool flag = false;

		// PrepareConstrainedRegions marks the following try as a constrained execution region, so
		// the runtime prepares its handlers before the try body runs.
		System.Runtime.CompilerServices.RuntimeHelpers.PrepareConstrainedRegions();
		try
		{
			SetHandleMessage((Opal8*)_this, "The C++ module failed to load.\n");

			System.Runtime.CompilerServices.RuntimeHelpers.PrepareConstrainedRegions();
			// The increment sits in the finally of an empty try, where an asynchronous thread
			// abort cannot interrupt it, so flag is true exactly when mx was raised.
			try
			{
			}
			finally
			{
				System.Threading.Interlocked.Increment(ref mx);
				flag = true;
			}

			// aar runs only after mx has been raised. That way a failure inside it always finds a
			// matching increment for aaw to undo.
			aar(_this);
		}
		catch (System.Exception ex3) when (ex3 is not System.Runtime.CompilerServices.RuntimeWrappedException)
		{
			// Without this check, a failure before the increment would make aaw decrement mx that
			// was never raised.
			if (flag)
				aaw(_this, ex3);

			// The text reported is whatever the handle holds at this point, normally the message
			// set at the start of the try unless aar replaced it.
			aep(GetHandleMessage((Opal8*)_this), ex3);
		}
		catch (System.Exception)
		{
			if (flag)
				aaw(_this, null);

			aep(GetHandleMessage((Opal8*)_this), null);
		}
	}

	/// <summary>
	/// Gives _this a fresh GCHandle through AllocHandle and returns the same pointer, so the call
	/// can be used inside an expression.
	/// </summary>
	internal static unsafe b.LanguageSupport* AllocGCHandleAndReturn(b.LanguageSupport* _this)
	{
		AllocHandle((Opal8*)_this);
		return _this;
	}

	internal static unsafe void FreeGCHandle(b.LanguageSupport* _this)
	{
		FreeHandle((Opal8*)_this);
	}

	/// <summary>
	/// GCHandle.Alloc(null) makes a normal handle with no target. Its raw value goes into the first
	/// pointer-sized slot of _this, where SetHandleMessage, GetHandleMessage and FreeHandle later
	/// read it.
	/// </summary>
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	internal static unsafe Opal8* AllocHandle(Opal8* _this)
	{
		System.IntPtr handle = (System.IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(null);
		*(void**)_this = handle.ToPointer();
		return _this;
	}

	/// <summary>
	/// Frees the handle and then sets the slot to null, so the same handle is not freed twice.
	/// Converting a zero IntPtr back to a GCHandle fails rather than reaching a freed handle.
	/// </summary>
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	internal static unsafe void FreeHandle(Opal8* _this)
	{
		System.IntPtr intPtr = new System.IntPtr(*(void**)_this);
		System.Runtime.InteropServices.GCHandle gCHandle = (System.Runtime.InteropServices.GCHandle)intPtr;
		gCHandle.Free();
		*(void**)_this = null;
	}

	/// <summary>
	/// Replaces the handle's target with the given string and returns _this. The handle must
	/// already exist, from AllocHandle, or the conversion from the slot fails.
	/// </summary>
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	internal static unsafe Opal8* SetHandleMessage(Opal8* _this, string value)
	{
		System.IntPtr intPtr = new System.IntPtr(*(void**)_this);
		System.Runtime.InteropServices.GCHandle gCHandle = (System.Runtime.InteropServices.GCHandle)intPtr;
		gCHandle.Target = value;
		return _this;
	}

	/// <summary>
	/// Casts the target to string: a null target gives null, and a target that is not a string
	/// throws InvalidCastException.
	/// </summary>
	internal static unsafe string GetHandleMessage(Opal8* _this)
	{
		System.IntPtr intPtr = new System.IntPtr(*(void**)_this);
		System.Runtime.InteropServices.GCHandle gCHandle = (System.Runtime.InteropServices.GCHandle)intPtr;
		return (string)gCHandle.Target;
	}

	/// <summary>
	/// Returns its first argument unchanged and ignores the second.
	/// </summary>
	[System.Runtime.CompilerServices.SpecialName]
	internal static unsafe std._Container_base_aux* abg(std._Container_base_aux* _, std._Container_base_aux* __empty_global_ctor_arg)
	{
		return _;
	}

	/// <summary>
	/// Any nonzero result from _atexit_m_appdomain ends the process through abort, so callers never
	/// see a failed registration.
	/// </summary>
	internal static unsafe void _AtModuleExit_m(delegate*<void> pf)
	{
		if (_atexit_m_appdomain(pf) != 0)
			abort();
	}

	/// <summary>
	/// Pops every node off the list headed by ql and destroys each one with abx. aez and afa
	/// bracket the loop with the same status, and afa runs only when aez did. On an empty list the
	/// loop body never runs, but the pair still runs.
	/// </summary>
	internal static unsafe void _Fac_tidy_m()
	{
		std._Fac_node* pnext;
		int status = 0;
		bool number = false;

		status = 0;

		System.Runtime.CompilerServices.RuntimeHelpers.PrepareConstrainedRegions();
		try
		{
			System.Runtime.CompilerServices.RuntimeHelpers.PrepareConstrainedRegions();
			try
			{
			}
			finally
			{
				aez(status);
				number = true;
			}

			while (ql != null)
			{
				pnext = ql;
				// The head moves on, reading the next pointer from the node's first field, before
				// abx frees the node, so the next pointer is never read from freed memory.
				ql = *(std._Fac_node**)ql;
				std._Fac_node* _Pn = (std._Fac_node*)pnext;

				// Flag 1 makes abx delete the node after running abw.
				abx(_Pn, 1u);
			}
		}
		finally
		{
			if (number)
				afa(status);
		}
	}

	/// <summary>
	/// Always runs abw. Memory is deleted only when bit 0 of _Flags is set: for example, 1 or 3
	/// deletes and 0 or 2 does not. The same address comes back either way and must not be
	/// dereferenced after a delete.
	/// </summary>
	internal static unsafe void* abx(std._Fac_node* _this, uint _Flags)
	{
		abw(_this);
		if ((_Flags & 1u) != 0u)
			delete((void*)_this);
		return (void*)_this;
	}

	/// <summary>
	/// Returns its first argument unchanged and ignores the second.
	/// </summary>
	[System.Runtime.CompilerServices.SpecialName]
	internal static unsafe std.NativeHandle* abz(std.NativeHandle* _, std.NativeHandle* __empty_global_ctor_arg)
	{
		return _;
	}

	/// <summary>
	/// Returns the GCHandle built from the stored value, boxed as a ValueType, not the handle's
	/// target. With no stored handle it returns null.
	/// </summary>
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	internal static unsafe System.ValueType GetThreadObject()
	{
		if (threadObjectHandle != null)
		{
			System.IntPtr cookieHandle = new System.IntPtr(threadObjectHandle);
			return (System.ValueType)System.Runtime.InteropServices.GCHandle.FromIntPtr(cookieHandle);
		}
		return null;
	}

	/// <summary>
	/// Sets the stored handle to null first and then hands the value to acd.
	/// </summary>
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	internal static unsafe void SetThreadObject(object value)
	{
		threadObjectHandle = null;
		acd(value);
	}

	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static bool HasThreadObject()
	{
		return ace() != null;
	}

	/// <summary>
	/// The first call creates a lock object, stores it through acd and resets the depth to 0, then
	/// increments it to 1. A second call finds the object present and raises the depth to 2.
	/// </summary>
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	internal static unsafe void EnsureThreadObject()
	{
		if (!HasThreadObject())
		{
			object lockObject = new object();
			threadObjectHandle = null;
			acd(lockObject);
			threadLockDepth = 0;
		}

		threadLockDepth++;
	}

	/// <summary>
	/// Example: a depth of 2 becomes 1 and nothing else happens. A depth of 1 becomes 0 and acf
	/// runs.
	/// </summary>
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	internal static void ReleaseThreadLock()
	{
		threadLockDepth--;
		if (threadLockDepth == 0)
			acf();
	}

	/// <summary>
	/// Monitor.Enter throws ArgumentNullException if ace() returns null. Each Enter needs a
	/// matching ExitThreadLock on the same thread, because Monitor.Exit from another thread throws
	/// SynchronizationLockException.
	/// </summary>
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	internal static void EnterThreadLock()
	{
		System.Threading.Monitor.Enter(ace());
	}

	[System.Diagnostics.DebuggerStepThroughAttribute()]
	internal static void ExitThreadLock()
	{
		System.Threading.Monitor.Exit(ace());
	}

	/// <summary>
	/// Returns false without locking when there is no thread object. Only a true result obliges the
	/// caller to call ExitThreadLock or TryExitThreadLock later.
	/// </summary>
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static bool TryEnterThreadLock()
	{
		bool acquired = false;
		if (HasThreadObject())
		{
			System.Threading.Monitor.Enter(ace());
			acquired = true;
		}

		return acquired;
	}

	/// <summary>
	/// Releases the lock only when a thread object exists. The caller must hold that lock, or
	/// Monitor.Exit throws SynchronizationLockException.
	/// </summary>
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static bool TryExitThreadLock()
	{
		bool released = false;
		if (HasThreadObject())
		{
			System.Threading.Monitor.Exit(ace());
			released = true;
		}

		return released;
	}

	/// <summary>
	/// Creates the object if needed and raises the depth by 1, then reports whether ace() now gives
	/// an object.
	/// </summary>
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static bool EnsureThreadObjectAndCheck()
	{
		EnsureThreadObject();
		return HasThreadObject();
	}

	/// <summary>
	/// Performs the same decrement-and-release steps as ReleaseThreadLock.
	/// </summary>
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	internal static void aco()
	{
		threadLockDepth--;
		if (threadLockDepth == 0)
			acf();
	}

	/// <summary>
	/// Returns 1 only when the thread object check succeeds and the list was set up, and 0
	/// otherwise.
	/// </summary>
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	internal static unsafe int _initatexit_m()
	{
		bool flag = true;

		int num = 0;
		if (EnsureThreadObjectAndCheck() == flag)
		{
			// 256 bytes hold 32 function pointers of 8 bytes each in a 64-bit process, which
			// matches the 32 stored in sx below.
			sy = (delegate*<void>*)(void*)System.Runtime.InteropServices.Marshal.AllocHGlobal(256);
			// From here on the stored start address is encoded, and sz receives the same encoded
			// value.
			sy = (delegate*<void>*)_encode_pointer(sy);
			sz = sy;
			sx = 32uL;
			num = 1;
		}

		return num;
	}

	/// <summary>
	/// Returns 1 even when the thread object check fails and no list is allocated, so the result
	/// does not show whether the setup ran.
	/// </summary>
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	internal static unsafe int _initatexit_app_domain()
	{
		bool flag = true;

		if (EnsureThreadObjectAndCheck() == flag)
		{
			__onexitbegin_app_domain = (delegate*<void>*)(void*)System.Runtime.InteropServices.Marshal.AllocHGlobal(256);
			__onexitbegin_app_domain = (delegate*<void>*)_encode_pointer(__onexitbegin_app_domain);
			__onexitend_app_domain = __onexitbegin_app_domain;
			__exit_list_size_app_domain = 32uL;
		}

		return 1;
	}

	/// <summary>
	/// Returns the handle of the module that defines b.ThisModule.
	/// </summary>
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	internal static System.ModuleHandle GetThisModuleHandle()
	{
		return typeof(b.ThisModule).Module.ModuleHandle;
	}

	/// <summary>
	/// Reads the pointer's value as a 32-bit metadata token, resolves it to a method in this module
	/// and returns the method's native entry point. Only the low 32 bits of the pointer value are
	/// used.
	/// </summary>
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	internal static unsafe delegate*<void*> ResolveMethodPointer(delegate*<void*> methodToken)
	{
		return (delegate*<void*>)GetThisModuleHandle().ResolveMethodHandle((int)(nint)methodToken).GetFunctionPointer().ToPointer();
	}

	/// <summary>
	/// The wrappers from here on change only the static pointer type and forward the same address,
	/// so each source type must be usable as its target type.
	/// </summary>
	internal static unsafe void acs(melveLia.Medulla.dc* _this)
	{
		afz((melveLia.Medulla.ei*)_this);
	}

	internal static unsafe void act(melveLia.Medulla.dd* _this)
	{
		age((melveLia.Medulla.ek*)_this);
	}

	internal static unsafe void acu(melveLia.Medulla.de* _this)
	{
		agi((melveLia.Medulla.em*)_this);
	}

	internal static unsafe void acv(melveLia.Medulla.df* _this)
	{
		agm((melveLia.Medulla.en*)_this);
	}

	internal static unsafe void acw(melveLia.Medulla.dg* _this)
	{
		afm((melveLia.Medulla.ea*)_this);
	}

	internal static unsafe void acx(melveLia.Medulla.dh* _this)
	{
		afh((melveLia.Medulla.dy*)_this);
	}

	internal static unsafe void acy(melveLia.Medulla.CPersistentEnvarc* _this)
	{
		akt((melveLia.Medulla.CEnvarc*)_this);
	}

	internal static unsafe void acz(melveLia.Medulla.di* _this)
	{
		agu((melveLia.Medulla.ep*)_this);
	}

	internal static unsafe void ada(melveLia.Medulla.dj* _this)
	{
		agy((melveLia.Medulla.eq*)_this);
	}

	/// <summary>
	/// adb goes through two casts, cx to dk and then dk to es, before reaching ahe.
	/// </summary>
	internal static unsafe void adb(melveLia.Medulla.cx* _this)
	{
		adf((melveLia.Medulla.dk*)_this);
	}

	internal static unsafe void adc(melveLia.Medulla.cy* _this)
	{
		adg((melveLia.Medulla.dl*)_this);
	}

	internal static unsafe void ade(melveLia.Medulla.cz* _this)
	{
		adh((melveLia.Medulla.dm*)_this);
	}

	internal static unsafe void adf(melveLia.Medulla.dk* _this)
	{
		ahe((melveLia.Medulla.es*)_this);
	}

	internal static unsafe void adg(melveLia.Medulla.dl* _this)
	{
		ahh((melveLia.Medulla.et*)_this);
	}

	internal static unsafe void adh(melveLia.Medulla.dm* _this)
	{
		ahk((melveLia.Medulla.eu*)_this);
	}

	internal static unsafe void adi(melveLia.Medulla.dn* _this)
	{
		ahn((melveLia.Medulla.ev*)_this);
	}

	internal static unsafe void adj(melveLia.Medulla.dp* _this)
	{
		ahr((melveLia.Medulla.ew*)_this);
	}

	internal static unsafe void adk(melveLia.Medulla.dq* _this)
	{
		afr((melveLia.Medulla.ec*)_this);
	}

	internal static unsafe void adl(melveLia.Medulla.dr* _this)
	{
		ahv((melveLia.Medulla.ey*)_this);
	}

	internal static unsafe void adm(melveLia.Medulla.CWriteValueSerializer* _this)
	{
		ajt((melveLia.Medulla.fk*)_this);
	}

	internal static unsafe void adn(melveLia.Medulla.CReadValueSerializer* _this)
	{
		ajo((melveLia.Medulla.fq*)_this);
	}

	internal static unsafe void ado(melveLia.Medulla.ds* _this)
	{
		ahz((melveLia.Medulla.fa*)_this);
	}

	internal static unsafe void adp(melveLia.Medulla.du* _this)
	{
		aid((melveLia.Medulla.fc*)_this);
	}

	/// <summary>
	/// Reads the std.fu as UTF-16 text through alm. A null pointer from alm gives an empty string.
	/// </summary>
	internal static unsafe string ads(std.fu* s)
	{
		return ads(alm(s));
	}

	/// <summary>
	/// Reads the std.ag as ANSI text through GetStdCStringPointer. A null pointer gives an empty
	/// string.
	/// </summary>
	internal static unsafe string ads(std.ag* s)
	{
		return ads(GetStdCStringPointer(s));
	}

	/// <summary>
	/// Returns an empty string, not null, for a null pointer. Otherwise it reads bytes up to the
	/// first zero and decodes them with the system ANSI code page.
	/// </summary>
	internal static unsafe string ads(sbyte* s)
	{
		if (s == null)
			return "";
		else
			return System.Runtime.InteropServices.Marshal.PtrToStringAnsi((System.IntPtr)s);
	}

	/// <summary>
	/// Returns an empty string, not null, for a null pointer. Otherwise it reads UTF-16 code units
	/// up to the first zero.
	/// </summary>
	internal static unsafe string ads(char* s)
	{
		if (s == null)
			return "";
		else
			return System.Runtime.InteropServices.Marshal.PtrToStringUni((System.IntPtr)s);
	}

	/// <summary>
	/// With a null object, 8 bytes of zero go to *ppv and the well-known E_POINTER value 0x80004003
	/// comes back. Otherwise the native GUID becomes a System.Guid through adt and QueryInterface
	/// runs with the ppv address.
	/// </summary>
	internal static unsafe int adv(melveLia.MedullaClr.ComObject obj, _GUID* iid, void** ppv)
	{
		if (obj == null)
		{
			*(long*)ppv = 0L;
			return unchecked((int)0x80004003);
		}

		System.Guid riid = adt((_GUID*)iid);
		var ptr = (System.IntPtr)ppv;
		return obj.QueryInterface(riid, ref ptr);
	}

	/// <summary>
	/// Follows the same null and QueryInterface steps as the ComObject overload, applied to a
	/// ValueEditor.
	/// </summary>
	internal static unsafe int adv(melveLia.MedullaClr.ValueEditor obj, _GUID* iid, void** ppv)
	{
		if (obj == null)
		{
			*(long*)ppv = 0L;
			return unchecked((int)0x80004003);
		}

		System.Guid riid = adt((_GUID*)iid);
		var ptr = (System.IntPtr)ppv;
		return obj.QueryInterface(riid, ref ptr);
	}

	/// <summary>
	/// Adds one more step to the ComObject overload: when ToComObject returns null, *ppv is zeroed
	/// and the well-known E_FAIL value 0x80004005 is returned.
	/// </summary>
	internal static unsafe int adv(melveLia.MedullaClr.ValueSetObject obj, _GUID* iid, void** ppv)
	{
		if (obj == null)
		{
			*(long*)ppv = 0L;
			return unchecked((int)0x80004003);
		}

		melveLia.MedullaClr.ComObject unkObject = obj.ToComObject();
		if (unkObject == null)
		{
			*(long*)ppv = 0L;
			return unchecked((int)0x80004005);
		}

		System.Guid riid = adt((_GUID*)iid);
		var ptr = (System.IntPtr)ppv;
		return unkObject.QueryInterface(riid, ref ptr);
	}

	/// <summary>
	/// A null pointer throws NullReferenceException whose message is the parameter name. Each call
	/// makes a new ComObject for the same pointer.
	/// </summary>
	internal static unsafe melveLia.MedullaClr.ComObject WrapComObject(IUnknown* unkObject)
	{
		if (unkObject == null)
			throw new System.NullReferenceException(nameof(unkObject));

		return new melveLia.MedullaClr.ComObject((System.IntPtr)unkObject);
	}

	/// <summary>
	/// A null pointer throws NullReferenceException with the parameter name as its message.
	/// Otherwise the result is a new ValueEditor around the pointer.
	/// </summary>
	internal static unsafe melveLia.MedullaClr.ValueEditor WrapValueEditor(IUnknown* unkObject)
	{
		if (unkObject == null)
			throw new System.NullReferenceException(nameof(unkObject));

		return new melveLia.MedullaClr.ValueEditor((System.IntPtr)unkObject);
	}

	/// <summary>
	/// A null pointer throws NullReferenceException with the parameter name as its message.
	/// Otherwise the result is a new AsyncTaskProgress around the pointer.
	/// </summary>
	internal static unsafe melveLia.MedullaClr.AsyncTaskProgress WrapAsyncTaskProgress(IUnknown* unkObject)
	{
		if (unkObject == null)
			throw new System.NullReferenceException(nameof(unkObject));

		return new melveLia.MedullaClr.AsyncTaskProgress((System.IntPtr)unkObject);
	}

	/// <summary>
	/// Like the wrappers above, the wrappers from here down forward the same address under a new
	/// pointer type.
	/// </summary>
	internal static unsafe void aeb(melveLia.Medulla.kt* _this)
	{
		amh((melveLia.Medulla.ku*)_this);
	}

	internal static unsafe void aec(melveLia.Medulla.kw* _this)
	{
		ana((melveLia.Medulla.la*)_this);
	}

	internal static unsafe void aed(melveLia.Medulla.kx* _this)
	{
		ang((melveLia.Medulla.lc*)_this);
	}

	internal static unsafe void aee(melveLia.Medulla.ld* _this)
	{
		ann((melveLia.Medulla.lg*)_this);
	}

	internal static unsafe void aef(melveLia.Medulla.le* _this)
	{
		ans((melveLia.Medulla.li*)_this);
	}

	internal static unsafe void aeg(melveLia.Medulla.lf* _this)
	{
		anw((melveLia.Medulla.lj*)_this);
	}

	internal static unsafe void aeh(melveLia.Medulla.CUndoNavigation* _this)
	{
		apd((melveLia.Medulla.gp*)_this);
	}

	internal static unsafe void aei(melveLia.Medulla.lk* _this)
	{
		aok((melveLia.Medulla.ln*)_this);
	}

	internal static unsafe void aej(melveLia.Medulla.CUndoSectionRecorder* _this)
	{
		aow((melveLia.Medulla.gq*)_this);
	}

	/// <summary>
	/// aek reaches aop in two steps, ll to lm through ael and then lm to lo.
	/// </summary>
	internal static unsafe void aek(melveLia.Medulla.ll* _this)
	{
		ael((melveLia.Medulla.lm*)_this);
	}

	internal static unsafe void ael(melveLia.Medulla.lm* _this)
	{
		aop((melveLia.Medulla.lo*)_this);
	}

	internal static unsafe void aem(melveLia.Medulla.lr* _this)
	{
		api((melveLia.Medulla.lv*)_this);
	}

	internal static unsafe void aen(melveLia.Medulla.ls* _this)
	{
		app((melveLia.Medulla.ly*)_this);
	}

	internal static unsafe void aeo(melveLia.Medulla.lt* _this)
	{
		apt((melveLia.Medulla.ma*)_this);
	}
}
