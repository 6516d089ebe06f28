using System;
using System.Runtime.InteropServices;

// The load and unload of the module, its exit lists and its lock object.
internal partial class Module1
{
	internal static bool perProcessInitialized;
	internal static bool nativeStarted;
	internal static bool nativeInitialized;
	internal static int loaded;
	internal static int unloaded;
	internal static int loadCount;
	// The IntPtr of the lock object's GCHandle, or 0 when none is saved.
	internal static long lockHandle;
	// The lock object's depth.
	internal static sbyte lockDepth;
	// The encoded start and end of the module's exit list, and its size in entries.
	internal static unsafe delegate*<void>* __onexitbegin_m;
	internal static unsafe delegate*<void>* __onexitend_m;
	internal static ulong __exit_list_size_m;
	// The encoded start and end of the app domain's exit list, and its size in entries.
	internal static unsafe delegate*<void>* __onexitbegin_app_domain;
	internal static unsafe delegate*<void>* __onexitend_app_domain;
	internal static ulong __exit_list_size_app_domain;
	internal static __scrt_native_startup_state __scrt_current_native_startup_state;
	internal static bool firstFlag;
	internal static bool secondFlag;
	// The value that ResetFirstFlag and ResetSecondFlag give firstFlag and secondFlag.
	internal static bool flagResetValue;

	// The first use of Module1 loads the module.
	static unsafe Module1()
	{
		h.LanguageSupport languageSupport;
		CreateHandleSlot(&languageSupport);
		try
		{
			LoadNativeModule(&languageSupport);
		}
		finally
		{
			FreeHandleSlot(&languageSupport);
		}
	}

	internal static unsafe void InitializeModule(h.LanguageSupport* languageSupport)
	{
		_initatexit_app_domain();
		_initatexit_m();
		__scrt_current_native_startup_state = __scrt_native_startup_state.initialized;
		nativeStarted = perProcessInitialized = nativeInitialized = true;
		AppDomain.CurrentDomain.ProcessExit += OnProcessExit;
		loaded = 1;
	}

	internal static unsafe void UnloadModule()
	{
		ExitRuntime(null);
	}

	internal static unsafe void _exit_callback()
	{
		RunExitList(ref __onexitbegin_m, ref __onexitend_m);
	}

	internal static unsafe void RunAppExitCallback()
	{
		RunExitList(ref __onexitbegin_app_domain, ref __onexitend_app_domain);
	}

	// Where the list exists, calls its entries newest first, frees it, and releases the lock depth
	// that its _initatexit took.
	private static unsafe void RunExitList(ref delegate*<void>* begin, ref delegate*<void>* end)
	{
		if (begin == null)
		{
			return;
		}
		delegate*<void>* first = (delegate*<void>*)DecodePointer(begin);
		for (delegate*<void>* entry = (delegate*<void>*)DecodePointer(end); entry > first; )
		{
			entry--;
			(*entry)();
		}
		Marshal.FreeHGlobal((IntPtr)first);
		begin = null;
		end = null;
		ReleaseLockDepth();
	}

	internal static void ThrowLoadException(string message, Exception inner)
	{
		throw new InvalidOperationException(message, inner);
	}

	internal static void ThrowNestedLoadException(Exception inner, Exception nested)
	{
		throw new AggregateException(Array.FindAll(new[] { inner, nested }, e => e != null));
	}

	internal static void AllocLockHandle(object value)
	{
		lockHandle = (long)GCHandle.ToIntPtr(GCHandle.Alloc(value));
	}

	internal static object GetLockObject()
	{
		ValueType saved = GetSavedValue();
		return saved == null ? null : ((GCHandle)saved).Target;
	}

	internal static void FreeLockHandle()
	{
		((GCHandle)GetSavedValue()).Free();
		lockHandle = 0L;
	}
}
