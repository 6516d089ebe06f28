/*
 * Wraps managed objects in GCHandles so native-style code can hold them as 64-bit handle slots,
 * and manages the load and unload lifecycle of a mixed managed and native module. LoadNativeModule
 * raises loadCount and calls InitializeModule. On failure, CompleteFailedLoad undoes that
 * increment. OnProcessExit does the same decrement at process exit, and the caller that reaches
 * zero runs UnloadModule. A lock object with a signed nesting depth (lockDepth) guards the
 * creation of the managed exit-callback buffers. Most of the remaining methods follow one Alloc,
 * Set, Get, Free pattern over a slot, forward to native release helpers, or return fixed values.
 */
using System;
using Agilent.MassSpectrometry.DataAnalysis;
using Agilent.MassSpectrometry.MIDAC;

partial class Module1
{
    /// <summary>
    /// Each constant is an integer cast to a vendor enum. CreateScanFilter is the only method here
    /// that reads them.
    /// </summary>
    private const SpecType ScanSpecType = (SpecType)2;
    private const DesiredMSStorageType ProfileStorageType = (DesiredMSStorageType)2;
    private const DesiredMSStorageType PeakStorageType = (DesiredMSStorageType)3;

    /// <summary>
    /// The cookie argument is never read.
    /// </summary>
    [System.Security.SecurityCritical]
    internal unsafe static int ExitRuntime(void* cookie)
    {
        // The exit callback runs before any runtime shutdown, even when nativeStarted is false.
        _exit_callback();
        perProcessInitialized = false;
        // _cexit and the reset of the startup state happen only once per successful start.
        // Clearing nativeStarted stops a second call from running _cexit again.
        if (nativeStarted)
        {
            _cexit();
            __scrt_current_native_startup_state = __scrt_native_startup_state.not_initialized;
            nativeStarted = false;
        }
        // nativeInitialized is cleared on every call. The method always returns 0.
        nativeInitialized = false;
        return 0;
    }

    /// <summary>
    /// This decrement of loadCount pairs with the increment in LoadNativeModule. CompleteFailedLoad
    /// does the same decrement when a load fails instead.
    /// </summary>
    [System.Runtime.ConstrainedExecution.PrePrepareMethod, System.Runtime.ConstrainedExecution.ReliabilityContract(System.Runtime.ConstrainedExecution.Consistency.WillNotCorruptState, System.Runtime.ConstrainedExecution.Cer.Success), System.Security.SecurityCritical]
    internal static void OnProcessExit(object sender, EventArgs e)
    {
        // Interlocked.Exchange on unloaded lets the body run at most once, even if process exit is
        // signalled more than once or from several threads. Nothing runs while loaded is 0.
        if (loaded != 0 && (System.Threading.Interlocked.Exchange(ref unloaded, 1) == 0))
        {
            // The result of the decrement is taken before the exit callback runs. UnloadModule then
            // runs only in the caller that brought loadCount to zero, whatever the callback does to
            // the count.
            bool isZeroAfterDecrement = System.Threading.Interlocked.Decrement(ref loadCount) == 0;
            RunAppExitCallback();
            if (isZeroAfterDecrement)
            {
                UnloadModule();
            }
        }
    }

    /// <summary>
    /// This is called from LoadNativeModule's catch blocks only after loadCount was raised. It
    /// reverses that increment and runs the exit callback. If the cleanup itself fails, it reports
    /// both the original load failure and the cleanup failure.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough, System.Runtime.ConstrainedExecution.ReliabilityContract(System.Runtime.ConstrainedExecution.Consistency.WillNotCorruptState, System.Runtime.ConstrainedExecution.Cer.Success), System.Security.SecurityCritical]
    internal unsafe static void CompleteFailedLoad(global::h.LanguageSupport* languageSupport, Exception innerException)
    {
        // Any throw from the decrement, the callback or UnloadModule lands in one of the two
        // catches below. It is not passed on directly.
        try
        {
            // This mirrors OnProcessExit's decrement, undoing the increment made in
            // LoadNativeModule before InitializeModule failed.
            bool isZeroAfterDecrement = System.Threading.Interlocked.Decrement(ref loadCount) == 0;
            RunAppExitCallback();
            if (isZeroAfterDecrement)
            {
                UnloadModule();
            }
        }
        catch (Exception ex)
        {
            // innerException is the failure that started the cleanup, and ex is the failure raised
            // during cleanup. Both go into one nested load exception.
            ThrowNestedLoadException(innerException, ex);
        }
        catch
        {
            // The untyped catch handles throws that are not System.Exception, so no exception
            // object exists for the cleanup failure and null is passed.
            ThrowNestedLoadException(innerException, null);
        }
    }

    /// <summary>
    /// The languageSupport storage is reused as a StringHandle slot. A GCHandle with a null target
    /// is written into it, and the same pointer is returned. LoadNativeModule later writes its
    /// error message through this slot, so the slot must hold a live handle by then.
    /// </summary>
    [System.Security.SecurityCritical]
    internal unsafe static global::h.LanguageSupport* CreateHandleSlot(global::h.LanguageSupport* languageSupport)
    {
        AllocStringHandle((StringHandle*)languageSupport);
        return languageSupport;
    }

    /// <summary>
    /// This pairs with CreateHandleSlot. It frees the handle and zeroes the slot.
    /// </summary>
    [System.Security.SecurityCritical]
    internal unsafe static void FreeHandleSlot(global::h.LanguageSupport* languageSupport)
    {
        FreeStringHandle((StringHandle*)languageSupport);
    }

    /// <summary>
    /// The message is stored in the languageSupport slot before anything can fail. On any failure,
    /// the catch blocks read it back and pass it to ThrowLoadException. This method therefore never
    /// returns normally after a failure: it either rethrows as a load exception or lets
    /// CompleteFailedLoad throw a nested one.
    /// </summary>
    [System.Security.SecurityCritical, System.Diagnostics.DebuggerStepThrough, System.Runtime.ConstrainedExecution.ReliabilityContract(System.Runtime.ConstrainedExecution.Consistency.WillNotCorruptState, System.Runtime.ConstrainedExecution.Cer.Success)]
    internal unsafe static void LoadNativeModule(global::h.LanguageSupport* languageSupport)
    {
        bool flag = false;
        System.Runtime.CompilerServices.RuntimeHelpers.PrepareConstrainedRegions();
        try
        {
            // If this call throws, flag is still false, so loadCount is left alone and only the
            // load exception is thrown.
            SetHandleString((StringHandle*)languageSupport, "The C++ module failed to load.\n");
            System.Runtime.CompilerServices.RuntimeHelpers.PrepareConstrainedRegions();
            try
            {
            }
            finally
            {
                // The increment sits in the finally of an empty try so it cannot be cut off
                // between the increment and setting flag. flag then tells the catch blocks whether
                // loadCount was raised and must be undone through CompleteFailedLoad.
                System.Threading.Interlocked.Increment(ref loadCount);
                flag = true;
            }
            // InitializeModule runs only after loadCount has been raised. Any failure here reaches
            // a catch with flag true.
            InitializeModule(languageSupport);
        }
        catch (Exception ex)
        {
            // When flag is false, the failure came before the increment, so there is nothing to
            // undo.
            if (flag)
            {
                CompleteFailedLoad(languageSupport, ex);
            }
            // This line runs only if CompleteFailedLoad returned normally. A throw from inside it
            // replaces this load exception.
            ThrowLoadException(GetHandleString((StringHandle*)languageSupport), ex);
        }
        catch
        {
            if (flag)
            {
                CompleteFailedLoad(languageSupport, (Exception)null);
            }
            ThrowLoadException(GetHandleString((StringHandle*)languageSupport), (Exception)null);
        }
    }

    /// <summary>
    /// The slot holds the raw 64-bit value of a GCHandle. The handle is rebuilt from that value,
    /// and its Target is cast to the expected type. A slot that holds zero, such as one already
    /// freed, makes the conversion throw InvalidOperationException. A null target returns null.
    /// Every Get* method below follows this pattern for its own target type.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal unsafe static string GetHandleString(StringHandle* handle)
    {
        // The slot is read as a long on every platform, matching the way the Alloc* methods store
        // it.
        nint value = new IntPtr(*(long*)handle);
        System.Runtime.InteropServices.GCHandle gcHandle = (System.Runtime.InteropServices.GCHandle)value;
        return (string)gcHandle.Target;
    }

    /// <summary>
    /// The target is replaced in place. The handle value does not change, so the slot is not
    /// rewritten and the same pointer is returned for chaining. Every Set* method below works the
    /// same way.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough, System.Security.SecurityCritical]
    internal unsafe static StringHandle* SetHandleString(StringHandle* handle, string target)
    {
        nint value = new IntPtr(*(long*)handle);
        System.Runtime.InteropServices.GCHandle gcHandle = (System.Runtime.InteropServices.GCHandle)value;
        gcHandle.Target = target;
        return handle;
    }

    /// <summary>
    /// Freeing releases the GCHandle, and the slot is then set to zero. A later Get or Free on the
    /// same slot hits the zero value and throws InvalidOperationException rather than reaching a
    /// freed handle. Every Free* method below follows this pattern.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough, System.Security.SecurityCritical]
    internal unsafe static void FreeStringHandle(StringHandle* handle)
    {
        nint value = new IntPtr(*(long*)handle);
        System.Runtime.InteropServices.GCHandle gcHandle = (System.Runtime.InteropServices.GCHandle)value;
        gcHandle.Free();
        *(long*)handle = 0L;
    }

    /// <summary>
    /// GCHandle.Alloc(null) creates a normal handle with no target. Set* fills in the target later.
    /// The slot is overwritten without freeing what it held, so call this only on a slot that is
    /// empty or already freed. Every Alloc* method below follows this pattern.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough, System.Security.SecuritySafeCritical]
    internal unsafe static StringHandle* AllocStringHandle(StringHandle* handle)
    {
        nint value = (nint)System.Runtime.InteropServices.GCHandle.Alloc(null);
        *(long*)handle = (long)value.ToPointer();
        return handle;
    }

    [System.Diagnostics.DebuggerStepThrough, System.Security.SecurityCritical]
    internal unsafe static ValueType GetSavedValue()
    {
        // Returns null when lockHandle is 0 and no value has been saved.
        if (lockHandle != 0)
        {
            nint value = new IntPtr(lockHandle);
            // FromIntPtr rebuilds the handle from the raw value kept in lockHandle. What comes
            // back is the GCHandle struct boxed as a ValueType, not the object it refers to.
            return (ValueType)System.Runtime.InteropServices.GCHandle.FromIntPtr(value);
        }
        return null;
    }

    [System.Diagnostics.DebuggerStepThrough, System.Security.SecurityCritical]
    internal unsafe static void SetSavedValue(object value)
    {
        // AcquireLockCounter calls this only when IsLockObjectCreated reports no lock object yet.
        lockHandle = 0L;
        AllocLockHandle(value);
    }

    [System.Diagnostics.DebuggerStepThrough, System.Security.SecurityCritical]
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool IsLockObjectCreated()
    {
        return GetLockObject() != null;
    }

    [System.Diagnostics.DebuggerStepThrough, System.Security.SecurityCritical]
    internal static void AcquireLockCounter()
    {
        // The lock object is created on the first acquire, which the load makes through
        // _initatexit_app_domain.
        if (!IsLockObjectCreated())
        {
            // The depth is reset when the object is created, so the first acquire leaves lockDepth
            // at 1 and a second nested acquire leaves it at 2.
            SetSavedValue(new object());
            lockDepth = 0;
        }
        // lockDepth is a signed byte, so the nesting depth is bounded by sbyte range.
        lockDepth = (sbyte)(lockDepth + 1);
    }

    [System.Diagnostics.DebuggerStepThrough, System.Security.SecurityCritical]
    internal static void ReleaseLockCounter()
    {
        // FreeLockHandle runs only when the depth drops to exactly 0. Each release must therefore
        // match an earlier acquire.
        lockDepth = (sbyte)(lockDepth - 1);
        // For example, a depth of 2 drops to 1 and the method returns. A depth of 1 drops to 0 and
        // the lock handle is freed. A release at depth 0 gives -1, which falls into default, so
        // nothing is freed.
        switch (lockDepth)
        {
        case 0:
            FreeLockHandle();
            break;
        default:
            return;
        }
    }

    /// <summary>
    /// This uses Monitor on the shared lock object. If no lock object exists, Monitor.Enter
    /// receives null and throws ArgumentNullException. TryEnterLock checks for the object first.
    /// </summary>
    [System.Security.SecurityCritical, System.Diagnostics.DebuggerStepThrough]
    internal static void EnterLock()
    {
        System.Threading.Monitor.Enter(GetLockObject());
    }

    /// <summary>
    /// The calling thread must hold the monitor from an earlier EnterLock. Otherwise Monitor.Exit
    /// throws SynchronizationLockException.
    /// </summary>
    [System.Security.SecurityCritical, System.Diagnostics.DebuggerStepThrough]
    internal static void ExitLock()
    {
        System.Threading.Monitor.Exit(GetLockObject());
    }

    /// <summary>
    /// The result is true only when the monitor was actually entered. Only a true result should be
    /// matched by an exit.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough, System.Security.SecurityCritical]
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool TryEnterLock()
    {
        bool result = false;
        if (IsLockObjectCreated())
        {
            EnterLock();
            result = true;
        }
        return result;
    }

    /// <summary>
    /// This exits only when the lock object exists and reports whether it did. The same thread must
    /// have entered the lock earlier.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough, System.Security.SecurityCritical]
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool TryExitLock()
    {
        bool result = false;
        if (IsLockObjectCreated())
        {
            ExitLock();
            result = true;
        }
        return result;
    }

    /// <summary>
    /// Each call raises lockDepth, creating the lock object if needed, and then reports whether the
    /// object is visible through GetLockObject. Whatever the result, each call must be balanced by
    /// one ReleaseLockDepth so the depth can return to 0.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough, System.Security.SecurityCritical]
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool EnsureLockInitialized()
    {
        AcquireLockCounter();
        return IsLockObjectCreated();
    }

    /// <summary>
    /// This pairs with EnsureLockInitialized. The lock handle is freed only when this release
    /// brings lockDepth to 0.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough, System.Security.SecurityCritical]
    internal static void ReleaseLockDepth()
    {
        ReleaseLockCounter();
    }

    [System.Security.SecurityCritical, System.Diagnostics.DebuggerStepThrough]
    internal unsafe static int _initatexit_m()
    {
        int result = 0;
        // The buffer is set up only when the lock object exists. Otherwise the method returns 0
        // and leaves __onexitbegin_m, __onexitend_m and __exit_list_size_m unchanged.
        if (EnsureLockInitialized())
        {
            // 256 bytes holds 32 pointer-sized entries of 8 bytes each. This matches the count
            // stored in __exit_list_size_m below.
            IntPtr intPtr = System.Runtime.InteropServices.Marshal.AllocHGlobal(256);
            // The buffer address is stored encoded through EncodePointer, so readers must decode
            // it before use. Begin and end start equal, which means the list starts with no
            // entries.
            __onexitbegin_m = (delegate*<void>*)EncodePointer(intPtr.ToPointer());
            __onexitend_m = __onexitbegin_m;
            __exit_list_size_m = 32uL;
            result = 1;
        }
        return result;
    }

    /// <summary>
    /// This sets up the app-domain exit list in the same way as _initatexit_m. It returns 1 even
    /// when the lock object is missing and the list fields were left unchanged.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough, System.Security.SecurityCritical]
    internal unsafe static int _initatexit_app_domain()
    {
        if (EnsureLockInitialized())
        {
            IntPtr intPtr = System.Runtime.InteropServices.Marshal.AllocHGlobal(256);
            __onexitbegin_app_domain = (delegate*<void>*)EncodePointer(intPtr.ToPointer());
            __onexitend_app_domain = __onexitbegin_app_domain;
            __exit_list_size_app_domain = 32uL;
        }
        return 1;
    }

    /// <summary>
    /// The handle is that of the module defining global::h.ThisModule. ResolveMethodPointer
    /// resolves tokens against this module.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    internal static ModuleHandle GetThisModuleHandle()
    {
        return typeof(global::h.ThisModule).Module.ModuleHandle;
    }

    /// <summary>
    /// The numeric value of methodToken is treated as a metadata method token in this module, not
    /// as an address. It is resolved with ModuleHandle.ResolveMethodHandle, and the resulting
    /// function pointer is returned.
    /// </summary>
    [System.Security.SecurityCritical, System.Diagnostics.DebuggerStepThrough]
    internal unsafe static delegate*<void*> ResolveMethodPointer(delegate*<void*> methodToken)
    {
        return (delegate*<void*>)GetThisModuleHandle().ResolveMethodHandle((int)(nint)methodToken).GetFunctionPointer()
            .ToPointer();
    }

    /// <summary>
    /// This builds a filter for exactly one scan. For example, CreateScanFilter(42, true) gives
    /// ScanIds {42}, SpectrumType ScanSpecType and DesiredMSStorageType ProfileStorageType. Passing
    /// false selects PeakStorageType instead.
    /// </summary>
    internal static IBDASpecFilter CreateScanFilter(int scanId, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool preferProfileData)
    {
        IBDASpecFilter filter = new BDASpecFilter();
        int[] array = new int[1];
        array[0] = scanId;
        filter.ScanIds = array;
        filter.SpectrumType = ScanSpecType;
        if (preferProfileData)
        {
            filter.DesiredMSStorageType = ProfileStorageType;
        }
        else
        {
            filter.DesiredMSStorageType = PeakStorageType;
        }
        return filter;
    }

    /// <summary>
    /// This returns false without reading self.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal unsafe static bool HasMassHunterData(global::dordalio.vendor_api.Agilent.MassHunterDataImpl* self)
    {
        return false;
    }

    /// <summary>
    /// The string buffer is reinterpreted as a RawBuffer and handed to DestroyString.
    /// </summary>
    internal unsafe static void ReleaseStdStringBuffer(global::std.StdStringBuffer* self)
    {
        DestroyString((global::std.RawBuffer*)self);
    }

    /// <summary>
    /// The facet's memory is released through FreeOwnedBlock.
    /// </summary>
    internal unsafe static void ReleaseStdLocaleFacet(global::std.StdLocaleFacet* self)
    {
        FreeOwnedBlock(self);
    }

    /// <summary>
    /// The buffer handle's memory is released through FreeOwnedBlock, as with
    /// ReleaseStdLocaleFacet.
    /// </summary>
    internal unsafe static void ReleaseNowideBuffer(global::boost.nowide.detail.NowideBufferHandle* self)
    {
        FreeOwnedBlock(self);
    }

    /// <summary>
    /// This returns false without reading self.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal unsafe static bool CanCloseMassHunterData(global::dordalio.vendor_api.Agilent.MassHunterDataImpl* self)
    {
        return false;
    }

    /// <summary>
    /// This returns 0 without reading self.
    /// </summary>
    internal unsafe static int GetMassHunterDataCount(global::dordalio.vendor_api.Agilent.MassHunterDataImpl* self)
    {
        return 0;
    }

    /// <summary>
    /// This returns false without reading self.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal unsafe static bool IsScanRecordValid(global::dordalio.vendor_api.Agilent.ScanRecordImpl* self)
    {
        return false;
    }

    /// <summary>
    /// The Get pattern returns the IBDAChromData target. A target of another type throws
    /// InvalidCastException.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal unsafe static IBDAChromData GetChromData(global::ChromDataHandle* handle)
    {
        nint value = new IntPtr(*(long*)handle);
        System.Runtime.InteropServices.GCHandle gcHandle = (System.Runtime.InteropServices.GCHandle)value;
        return (IBDAChromData)gcHandle.Target;
    }

    /// <summary>
    /// This frees the chromatogram handle and zeroes the slot, so any copy made by
    /// CopyChromDataHandle still needs its own free.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough, System.Security.SecurityCritical]
    internal unsafe static void FreeChromDataHandle(global::ChromDataHandle* handle)
    {
        nint value = new IntPtr(*(long*)handle);
        System.Runtime.InteropServices.GCHandle gcHandle = (System.Runtime.InteropServices.GCHandle)value;
        gcHandle.Free();
        *(long*)handle = 0L;
    }

    /// <summary>
    /// This gives handle a second, independent GCHandle to the same object that source refers to.
    /// Source is not changed. Each slot must later be freed on its own, and freeing one leaves the
    /// other valid.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal unsafe static global::ChromDataHandle* CopyChromDataHandle(global::ChromDataHandle* handle, global::ChromDataHandle* source)
    {
        nint value = new IntPtr(*(long*)source);
        // Only the reference is shared. The IBDAChromData object itself is not duplicated.
        nint value2 = (nint)System.Runtime.InteropServices.GCHandle.Alloc(((System.Runtime.InteropServices.GCHandle)value).Target);
        *(long*)handle = (long)value2.ToPointer();
        return handle;
    }

    /// <summary>
    /// This reads the IBDASpecData target through the Get pattern.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal unsafe static IBDASpecData GetSpecData(global::SpecDataHandle* handle)
    {
        nint value = new IntPtr(*(long*)handle);
        System.Runtime.InteropServices.GCHandle gcHandle = (System.Runtime.InteropServices.GCHandle)value;
        return (IBDASpecData)gcHandle.Target;
    }

    /// <summary>
    /// This frees the spectrum handle and zeroes its slot.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough, System.Security.SecurityCritical]
    internal unsafe static void FreeSpecDataHandle(global::SpecDataHandle* handle)
    {
        nint value = new IntPtr(*(long*)handle);
        System.Runtime.InteropServices.GCHandle gcHandle = (System.Runtime.InteropServices.GCHandle)value;
        gcHandle.Free();
        *(long*)handle = 0L;
    }

    /// <summary>
    /// This reads the IMSScanRecord target through the Get pattern.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal unsafe static IMSScanRecord GetScanRecord(global::ScanRecordHandle* handle)
    {
        nint value = new IntPtr(*(long*)handle);
        System.Runtime.InteropServices.GCHandle gcHandle = (System.Runtime.InteropServices.GCHandle)value;
        return (IMSScanRecord)gcHandle.Target;
    }

    /// <summary>
    /// This frees the scan record handle and zeroes its slot.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough, System.Security.SecurityCritical]
    internal unsafe static void FreeScanRecordHandle(global::ScanRecordHandle* handle)
    {
        nint value = new IntPtr(*(long*)handle);
        System.Runtime.InteropServices.GCHandle gcHandle = (System.Runtime.InteropServices.GCHandle)value;
        gcHandle.Free();
        *(long*)handle = 0L;
    }

    /// <summary>
    /// This returns the dictionary held by the slot, which is null until SetSignalInfoMap runs
    /// after AllocSignalInfoMapHandle. The usual order is Alloc, Set, any number of Get calls, then
    /// Free.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal unsafe static System.Collections.Generic.Dictionary<string, ISignalInfo> GetSignalInfoMap(global::SignalInfoMapHandle* handle)
    {
        nint value = new IntPtr(*(long*)handle);
        System.Runtime.InteropServices.GCHandle gcHandle = (System.Runtime.InteropServices.GCHandle)value;
        return (System.Collections.Generic.Dictionary<string, ISignalInfo>)gcHandle.Target;
    }

    /// <summary>
    /// This stores the dictionary reference in the existing handle. The previous target is simply
    /// dropped.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough, System.Security.SecurityCritical]
    internal unsafe static global::SignalInfoMapHandle* SetSignalInfoMap(global::SignalInfoMapHandle* handle, System.Collections.Generic.Dictionary<string, ISignalInfo> target)
    {
        nint value = new IntPtr(*(long*)handle);
        System.Runtime.InteropServices.GCHandle gcHandle = (System.Runtime.InteropServices.GCHandle)value;
        gcHandle.Target = target;
        return handle;
    }

    /// <summary>
    /// This frees the signal map handle and zeroes its slot.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough, System.Security.SecurityCritical]
    internal unsafe static void FreeSignalInfoMapHandle(global::SignalInfoMapHandle* handle)
    {
        nint value = new IntPtr(*(long*)handle);
        System.Runtime.InteropServices.GCHandle gcHandle = (System.Runtime.InteropServices.GCHandle)value;
        gcHandle.Free();
        *(long*)handle = 0L;
    }

    /// <summary>
    /// This creates an empty handle for a signal info map.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough, System.Security.SecuritySafeCritical]
    internal unsafe static global::SignalInfoMapHandle* AllocSignalInfoMapHandle(global::SignalInfoMapHandle* handle)
    {
        nint value = (nint)System.Runtime.InteropServices.GCHandle.Alloc(null);
        *(long*)handle = (long)value.ToPointer();
        return handle;
    }

    /// <summary>
    /// This returns the whole IBDAChromData array stored in the slot, not a copy of it.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal unsafe static IBDAChromData[] GetChromDataArray(global::ChromDataArrayHandle* handle)
    {
        nint value = new IntPtr(*(long*)handle);
        System.Runtime.InteropServices.GCHandle gcHandle = (System.Runtime.InteropServices.GCHandle)value;
        return (IBDAChromData[])gcHandle.Target;
    }

    /// <summary>
    /// This replaces the stored array reference in place.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough, System.Security.SecurityCritical]
    internal unsafe static global::ChromDataArrayHandle* SetChromDataArray(global::ChromDataArrayHandle* handle, IBDAChromData[] target)
    {
        nint value = new IntPtr(*(long*)handle);
        System.Runtime.InteropServices.GCHandle gcHandle = (System.Runtime.InteropServices.GCHandle)value;
        gcHandle.Target = target;
        return handle;
    }

    /// <summary>
    /// This frees the array handle and zeroes its slot.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough, System.Security.SecurityCritical]
    internal unsafe static void FreeChromDataArrayHandle(global::ChromDataArrayHandle* handle)
    {
        nint value = new IntPtr(*(long*)handle);
        System.Runtime.InteropServices.GCHandle gcHandle = (System.Runtime.InteropServices.GCHandle)value;
        gcHandle.Free();
        *(long*)handle = 0L;
    }

    /// <summary>
    /// This creates an empty handle for a chromatogram array.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough, System.Security.SecuritySafeCritical]
    internal unsafe static global::ChromDataArrayHandle* AllocChromDataArrayHandle(global::ChromDataArrayHandle* handle)
    {
        nint value = (nint)System.Runtime.InteropServices.GCHandle.Alloc(null);
        *(long*)handle = (long)value.ToPointer();
        return handle;
    }

    /// <summary>
    /// This reads the IMsdrDataReader target through the Get pattern.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal unsafe static IMsdrDataReader GetMsdrReader(global::MsdrReaderHandle* handle)
    {
        nint value = new IntPtr(*(long*)handle);
        System.Runtime.InteropServices.GCHandle gcHandle = (System.Runtime.InteropServices.GCHandle)value;
        return (IMsdrDataReader)gcHandle.Target;
    }

    /// <summary>
    /// This does the same work as GetMsdrReader on the same handle type.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal unsafe static IMsdrDataReader GetMsdrDataReader(global::MsdrReaderHandle* handle)
    {
        nint value = new IntPtr(*(long*)handle);
        System.Runtime.InteropServices.GCHandle gcHandle = (System.Runtime.InteropServices.GCHandle)value;
        return (IMsdrDataReader)gcHandle.Target;
    }

    /// <summary>
    /// This stores the reader in the existing handle and returns the slot for chaining.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough, System.Security.SecurityCritical]
    internal unsafe static global::MsdrReaderHandle* SetMsdrReader(global::MsdrReaderHandle* handle, IMsdrDataReader target)
    {
        nint value = new IntPtr(*(long*)handle);
        System.Runtime.InteropServices.GCHandle gcHandle = (System.Runtime.InteropServices.GCHandle)value;
        gcHandle.Target = target;
        return handle;
    }

    /// <summary>
    /// This frees the reader handle and zeroes its slot.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough, System.Security.SecurityCritical]
    internal unsafe static void FreeMsdrReaderHandle(global::MsdrReaderHandle* handle)
    {
        nint value = new IntPtr(*(long*)handle);
        System.Runtime.InteropServices.GCHandle gcHandle = (System.Runtime.InteropServices.GCHandle)value;
        gcHandle.Free();
        *(long*)handle = 0L;
    }

    /// <summary>
    /// This creates an empty handle for an IMsdrDataReader.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough, System.Security.SecuritySafeCritical]
    internal unsafe static global::MsdrReaderHandle* AllocMsdrReaderHandle(global::MsdrReaderHandle* handle)
    {
        nint value = (nint)System.Runtime.InteropServices.GCHandle.Alloc(null);
        *(long*)handle = (long)value.ToPointer();
        return handle;
    }

    /// <summary>
    /// This reads the IBDAMSScanFileInformation target through the Get pattern.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal unsafe static IBDAMSScanFileInformation GetScanFileInfo(global::ScanFileInfoHandle* handle)
    {
        nint value = new IntPtr(*(long*)handle);
        System.Runtime.InteropServices.GCHandle gcHandle = (System.Runtime.InteropServices.GCHandle)value;
        return (IBDAMSScanFileInformation)gcHandle.Target;
    }

    /// <summary>
    /// This replaces the scan file information target in place.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough, System.Security.SecurityCritical]
    internal unsafe static global::ScanFileInfoHandle* SetScanFileInfo(global::ScanFileInfoHandle* handle, IBDAMSScanFileInformation target)
    {
        nint value = new IntPtr(*(long*)handle);
        System.Runtime.InteropServices.GCHandle gcHandle = (System.Runtime.InteropServices.GCHandle)value;
        gcHandle.Target = target;
        return handle;
    }

    /// <summary>
    /// This frees the scan file information handle and zeroes its slot.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough, System.Security.SecurityCritical]
    internal unsafe static void FreeScanFileInfoHandle(global::ScanFileInfoHandle* handle)
    {
        nint value = new IntPtr(*(long*)handle);
        System.Runtime.InteropServices.GCHandle gcHandle = (System.Runtime.InteropServices.GCHandle)value;
        gcHandle.Free();
        *(long*)handle = 0L;
    }

    /// <summary>
    /// This creates an empty handle for scan file information.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough, System.Security.SecuritySafeCritical]
    internal unsafe static global::ScanFileInfoHandle* AllocScanFileInfoHandle(global::ScanFileInfoHandle* handle)
    {
        nint value = (nint)System.Runtime.InteropServices.GCHandle.Alloc(null);
        *(long*)handle = (long)value.ToPointer();
        return handle;
    }

    /// <summary>
    /// This frees the IMS reader handle and zeroes the slot, so GetImsReader on it afterwards
    /// throws.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough, System.Security.SecurityCritical]
    internal unsafe static void FreeImsReaderHandle(global::ImsReaderHandle* handle)
    {
        nint value = new IntPtr(*(long*)handle);
        System.Runtime.InteropServices.GCHandle gcHandle = (System.Runtime.InteropServices.GCHandle)value;
        gcHandle.Free();
        *(long*)handle = 0L;
    }

    /// <summary>
    /// This creates an empty IMS reader handle, which SetImsReader fills later.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough, System.Security.SecuritySafeCritical]
    internal unsafe static global::ImsReaderHandle* AllocImsReaderHandle(global::ImsReaderHandle* handle)
    {
        nint value = (nint)System.Runtime.InteropServices.GCHandle.Alloc(null);
        *(long*)handle = (long)value.ToPointer();
        return handle;
    }

    /// <summary>
    /// A null array throws at the Length check. A non-empty array is wrapped in a temporary
    /// GCHandle whose value is passed to AssignFloatArray.
    /// </summary>
    internal unsafe static void PinFloatArray(float[] managedArray, global::dordalio.util.BinaryDataBuffer* binaryData)
    {
        // An empty array never gets a handle. It goes to ClearBinaryDataBuffer instead.
        if (managedArray.Length == 0)
        {
            // The buffer is cleared rather than left with stale contents when there is nothing to
            // assign.
            ClearBinaryDataBuffer(binaryData);
            return;
        }
        // The handle lives only for the AssignFloatArray call and is freed right after it, so
        // AssignFloatArray must not keep the pointer it receives.
        System.Runtime.InteropServices.GCHandle gcHandle = System.Runtime.InteropServices.GCHandle.Alloc(managedArray);
        // handleToFree is a copy of the same handle struct. Freeing it releases the handle that
        // was passed on.
        System.Runtime.InteropServices.GCHandle handleToFree = gcHandle;
        nint value = (nint)gcHandle;
        AssignFloatArray(binaryData, value.ToPointer());
        handleToFree.Free();
    }

    /// <summary>
    /// DestroyDevice always runs. The memory is released only when bit 0 of flags is set. For
    /// example, flags 0 destroys the object only, while flags 1 or 3 destroys it and then calls
    /// delete. The same pointer is returned in both cases.
    /// </summary>
    internal unsafe static void* DeleteDevice(global::dordalio.vendor_api.Agilent.j.Device* device, uint flags)
    {
        DestroyDevice(device);
        if ((flags & 1) != 0)
        {
            delete(device, 328uL);
        }
        return device;
    }

    internal unsafe static void* DeleteSignal(global::dordalio.vendor_api.Agilent.Signal* signal, uint flags)
    {
        // This uses the same flags rule as DeleteDevice: bit 0 decides whether the memory is
        // released after DestroySignal.
        DestroySignal(signal);
        if ((flags & 1) != 0)
        {
            delete(signal, 104uL);
        }
        return signal;
    }

    internal unsafe static void ReleaseWeakCount(global::boost.detail.SharedCountWeak* counted)
    {
        // Every ReleaseShared* and ReleaseWeakCount method forwards to ReleaseCountedObject. The
        // cast assumes counted points at an object with the sp_counted_base layout, whatever its
        // declared wrapper type.
        ReleaseCountedObject((global::boost.detail.sp_counted_base*)counted);
    }

    internal unsafe static void ReleaseSharedCount(global::boost.detail.SharedCountOwner* counted)
    {
        ReleaseCountedObject((global::boost.detail.sp_counted_base*)counted);
    }

    internal unsafe static void ReleaseSharedCountOwner(global::boost.detail.SharedCountPtr* counted)
    {
        ReleaseCountedObject((global::boost.detail.sp_counted_base*)counted);
    }

    internal unsafe static void ReleaseSharedCountPtr(global::boost.detail.SharedCountRef* counted)
    {
        ReleaseCountedObject((global::boost.detail.sp_counted_base*)counted);
    }

    internal unsafe static void ReleaseSharedCountRef(global::boost.detail.SharedCountSlot* counted)
    {
        ReleaseCountedObject((global::boost.detail.sp_counted_base*)counted);
    }

    internal unsafe static void ReleaseSharedCountBase(global::boost.detail.SharedCountNode* counted)
    {
        ReleaseCountedObject((global::boost.detail.sp_counted_base*)counted);
    }

    /// <summary>
    /// This returns DeviceType.MS without reading self.
    /// </summary>
    internal unsafe static global::dordalio.vendor_api.Agilent.DeviceType GetMidacDeviceType(global::dordalio.vendor_api.Agilent.MidacDataImpl* self)
    {
        return global::dordalio.vendor_api.Agilent.DeviceType.MS;
    }

    /// <summary>
    /// This returns true without reading self.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal unsafe static bool IsMidacDataOpen(global::dordalio.vendor_api.Agilent.MidacDataImpl* self)
    {
        return true;
    }

    /// <summary>
    /// This returns 0.0 without reading self.
    /// </summary>
    internal unsafe static double GetMidacScanValue(global::dordalio.vendor_api.Agilent.MidacScanRecord* self)
    {
        return 0.0;
    }

    /// <summary>
    /// This returns false without reading self.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal unsafe static bool HasMidacScanPrecursor(global::dordalio.vendor_api.Agilent.MidacScanRecord* self)
    {
        return false;
    }

    /// <summary>
    /// This returns false without reading self, which is consistent with IsMidacScanProfile
    /// returning true.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal unsafe static bool IsMidacScanCentroid(global::dordalio.vendor_api.Agilent.MidacScanRecord* self)
    {
        return false;
    }

    /// <summary>
    /// This returns true without reading self.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal unsafe static bool IsMidacScanProfile(global::dordalio.vendor_api.Agilent.MidacScanRecord* self)
    {
        return true;
    }

    /// <summary>
    /// This reads the IMidacSpecDataMs target through the Get pattern.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal unsafe static IMidacSpecDataMs GetMidacSpecData(global::MidacSpecDataHandle* handle)
    {
        nint value = new IntPtr(*(long*)handle);
        System.Runtime.InteropServices.GCHandle gcHandle = (System.Runtime.InteropServices.GCHandle)value;
        return (IMidacSpecDataMs)gcHandle.Target;
    }

    /// <summary>
    /// This replaces the spectrum data target in place.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough, System.Security.SecurityCritical]
    internal unsafe static global::MidacSpecDataHandle* SetMidacSpecData(global::MidacSpecDataHandle* handle, IMidacSpecDataMs target)
    {
        nint value = new IntPtr(*(long*)handle);
        System.Runtime.InteropServices.GCHandle gcHandle = (System.Runtime.InteropServices.GCHandle)value;
        gcHandle.Target = target;
        return handle;
    }

    /// <summary>
    /// This frees the spectrum data handle and zeroes its slot.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough, System.Security.SecurityCritical]
    internal unsafe static void FreeMidacSpecDataHandle(global::MidacSpecDataHandle* handle)
    {
        nint value = new IntPtr(*(long*)handle);
        System.Runtime.InteropServices.GCHandle gcHandle = (System.Runtime.InteropServices.GCHandle)value;
        gcHandle.Free();
        *(long*)handle = 0L;
    }

    /// <summary>
    /// This creates an empty handle for IMidacSpecDataMs.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough, System.Security.SecuritySafeCritical]
    internal unsafe static global::MidacSpecDataHandle* AllocMidacSpecDataHandle(global::MidacSpecDataHandle* handle)
    {
        nint value = (nint)System.Runtime.InteropServices.GCHandle.Alloc(null);
        *(long*)handle = (long)value.ToPointer();
        return handle;
    }

    /// <summary>
    /// This reads the IMidacMsDetailsSpec target through the Get pattern.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal unsafe static IMidacMsDetailsSpec GetMidacDetailsSpec(global::MidacDetailsSpecHandle* handle)
    {
        nint value = new IntPtr(*(long*)handle);
        System.Runtime.InteropServices.GCHandle gcHandle = (System.Runtime.InteropServices.GCHandle)value;
        return (IMidacMsDetailsSpec)gcHandle.Target;
    }

    /// <summary>
    /// This frees the details handle and zeroes its slot.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough, System.Security.SecurityCritical]
    internal unsafe static void FreeMidacDetailsSpecHandle(global::MidacDetailsSpecHandle* handle)
    {
        nint value = new IntPtr(*(long*)handle);
        System.Runtime.InteropServices.GCHandle gcHandle = (System.Runtime.InteropServices.GCHandle)value;
        gcHandle.Free();
        *(long*)handle = 0L;
    }

    /// <summary>
    /// This reads the IMidacFrameInfo target through the Get pattern.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal unsafe static IMidacFrameInfo GetMidacFrameInfo(global::MidacFrameInfoHandle* handle)
    {
        nint value = new IntPtr(*(long*)handle);
        System.Runtime.InteropServices.GCHandle gcHandle = (System.Runtime.InteropServices.GCHandle)value;
        return (IMidacFrameInfo)gcHandle.Target;
    }

    /// <summary>
    /// This replaces the frame information target in place.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough, System.Security.SecurityCritical]
    internal unsafe static global::MidacFrameInfoHandle* SetMidacFrameInfo(global::MidacFrameInfoHandle* handle, IMidacFrameInfo target)
    {
        nint value = new IntPtr(*(long*)handle);
        System.Runtime.InteropServices.GCHandle gcHandle = (System.Runtime.InteropServices.GCHandle)value;
        gcHandle.Target = target;
        return handle;
    }

    /// <summary>
    /// This frees the frame information handle and zeroes its slot.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough, System.Security.SecurityCritical]
    internal unsafe static void FreeMidacFrameInfoHandle(global::MidacFrameInfoHandle* handle)
    {
        nint value = new IntPtr(*(long*)handle);
        System.Runtime.InteropServices.GCHandle gcHandle = (System.Runtime.InteropServices.GCHandle)value;
        gcHandle.Free();
        *(long*)handle = 0L;
    }

    /// <summary>
    /// This creates an empty handle for IMidacFrameInfo.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough, System.Security.SecuritySafeCritical]
    internal unsafe static global::MidacFrameInfoHandle* AllocMidacFrameInfoHandle(global::MidacFrameInfoHandle* handle)
    {
        nint value = (nint)System.Runtime.InteropServices.GCHandle.Alloc(null);
        *(long*)handle = (long)value.ToPointer();
        return handle;
    }

    /// <summary>
    /// This reads the IImsCcsInfoReader target through the Get pattern.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal unsafe static IImsCcsInfoReader GetImsCcsReader(global::ImsCcsReaderHandle* handle)
    {
        nint value = new IntPtr(*(long*)handle);
        System.Runtime.InteropServices.GCHandle gcHandle = (System.Runtime.InteropServices.GCHandle)value;
        return (IImsCcsInfoReader)gcHandle.Target;
    }

    /// <summary>
    /// This stores the CCS reader in the existing handle.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough, System.Security.SecurityCritical]
    internal unsafe static global::ImsCcsReaderHandle* SetImsCcsReader(global::ImsCcsReaderHandle* handle, IImsCcsInfoReader target)
    {
        nint value = new IntPtr(*(long*)handle);
        System.Runtime.InteropServices.GCHandle gcHandle = (System.Runtime.InteropServices.GCHandle)value;
        gcHandle.Target = target;
        return handle;
    }

    /// <summary>
    /// This frees the CCS reader handle and zeroes its slot.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough, System.Security.SecurityCritical]
    internal unsafe static void FreeImsCcsReaderHandle(global::ImsCcsReaderHandle* handle)
    {
        nint value = new IntPtr(*(long*)handle);
        System.Runtime.InteropServices.GCHandle gcHandle = (System.Runtime.InteropServices.GCHandle)value;
        gcHandle.Free();
        *(long*)handle = 0L;
    }

    /// <summary>
    /// This creates an empty handle for IImsCcsInfoReader.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough, System.Security.SecuritySafeCritical]
    internal unsafe static global::ImsCcsReaderHandle* AllocImsCcsReaderHandle(global::ImsCcsReaderHandle* handle)
    {
        nint value = (nint)System.Runtime.InteropServices.GCHandle.Alloc(null);
        *(long*)handle = (long)value.ToPointer();
        return handle;
    }

    /// <summary>
    /// This reads the IMidacImsReader target through the Get pattern.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal unsafe static IMidacImsReader GetImsReader(global::ImsReaderHandle* handle)
    {
        nint value = new IntPtr(*(long*)handle);
        System.Runtime.InteropServices.GCHandle gcHandle = (System.Runtime.InteropServices.GCHandle)value;
        return (IMidacImsReader)gcHandle.Target;
    }

    /// <summary>
    /// This does the same work as GetImsReader on the same handle type.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal unsafe static IMidacImsReader GetImsDataReader(global::ImsReaderHandle* handle)
    {
        nint value = new IntPtr(*(long*)handle);
        System.Runtime.InteropServices.GCHandle gcHandle = (System.Runtime.InteropServices.GCHandle)value;
        return (IMidacImsReader)gcHandle.Target;
    }

    /// <summary>
    /// This stores the IMS reader in a handle made by AllocImsReaderHandle.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough, System.Security.SecurityCritical]
    internal unsafe static global::ImsReaderHandle* SetImsReader(global::ImsReaderHandle* handle, IMidacImsReader target)
    {
        nint value = new IntPtr(*(long*)handle);
        System.Runtime.InteropServices.GCHandle gcHandle = (System.Runtime.InteropServices.GCHandle)value;
        gcHandle.Target = target;
        return handle;
    }

    /// <summary>
    /// This forwards to ReleaseCountedObject with the same layout cast as ReleaseWeakCount.
    /// </summary>
    internal unsafe static void ReleaseSharedCountCell(global::boost.detail.SharedCountCell* counted)
    {
        ReleaseCountedObject((global::boost.detail.sp_counted_base*)counted);
    }

    /// <summary>
    /// This forwards to ReleaseCountedObject with the same layout cast.
    /// </summary>
    internal unsafe static void ReleaseSharedCountSlot(global::boost.detail.SharedCountEntry* counted)
    {
        ReleaseCountedObject((global::boost.detail.sp_counted_base*)counted);
    }

    /// <summary>
    /// This forwards to ReleaseCountedObject with the same layout cast.
    /// </summary>
    internal unsafe static void ReleaseSharedCountNode(global::boost.detail.SharedCountLink* counted)
    {
        ReleaseCountedObject((global::boost.detail.sp_counted_base*)counted);
    }

    /// <summary>
    /// This returns true without reading self.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal unsafe static bool IsUimfReaderOpen(global::dordalio.vendor_api.UIMF.UIMFReaderImpl* self)
    {
        return true;
    }

    /// <summary>
    /// This returns false without reading self.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal unsafe static bool HasUimfReaderError(global::dordalio.vendor_api.UIMF.UIMFReaderImpl* self)
    {
        return false;
    }

    /// <summary>
    /// The mutex storage is released through FreeOwnedBlock, as with the other std wrappers here.
    /// </summary>
    internal unsafe static void ReleaseStdMutex(global::std.StdMutex* self)
    {
        FreeOwnedBlock(self);
    }
}
