internal partial class Module1
{
	/// <summary>
	/// Copies source into a through CopyIteratorBase, with both seen as the shared iterator base.
	/// It returns a so that assignments can be chained like an assignment operator.
	/// </summary>
	[System.Runtime.CompilerServices.SpecialName]
	internal static unsafe boost.iterators.IteratorHandle* CopyAssignIterator(boost.iterators.IteratorHandle* a, boost.iterators.IteratorHandle* source)
	{
		CopyIteratorBase((boost.algorithm.IteratorBase*)a, (boost.algorithm.IteratorBase*)source);
		return a;
	}

	/// <summary>
	/// DestroyString runs on the block at a before any memory is released, so its cleanup always
	/// sees live storage.
	/// </summary>
	internal static unsafe void* ReleaseStorage(std.RawBuffer* a, uint flags)
	{
		DestroyString(a);
		// Bit 0 of flags decides what happens to the memory. When it is clear, only DestroyString's
		// cleanup runs; when it is set, the 32-byte block is also handed to delete. The
		// pointer is returned either way.
		if ((flags & 1) != 0)
		{
			delete((void*)a, 32);
		}

		return (void*)a;
	}

	internal static unsafe void ReleaseDetailCount(boost.detail.SharedCountBase* a)
	{
		// This and the five other release helpers shaped like it differ only in pointer type;
		// each passes the same counted base to ReleaseCountedObject.
		ReleaseCountedObject((boost.detail.sp_counted_base*)a);
	}

	internal static unsafe void ReleaseWeakCount(boost.detail.WeakCountBase* a)
	{
		ReleaseCountedObject((boost.detail.sp_counted_base*)a);
	}

	internal static unsafe void ReleaseSharedState(boost.detail.SharedStateBase* a)
	{
		ReleaseCountedObject((boost.detail.sp_counted_base*)a);
	}

	internal static unsafe void ReleaseCountedBase(boost.detail.CountedBaseHandle* a)
	{
		ReleaseCountedObject((boost.detail.sp_counted_base*)a);
	}

	/// <summary>
	/// ClearFunctionBase zeroes the first 8 bytes of a, which empties the stored callable slot. The
	/// same pointer is returned for chaining.
	/// </summary>
	internal static unsafe boost.FunctionHandle* ResetFunction(boost.FunctionHandle* a)
	{
		ClearFunctionBase((boost.function_base*)a);
		return a;
	}

	/// <summary>
	/// Both reset helpers write the same flagResetValue. This one sets only firstFlag and
	/// ResetSecondFlag sets only secondFlag.
	/// </summary>
	internal static unsafe void ResetFirstFlag()
	{
		firstFlag = flagResetValue;
	}

	internal static unsafe void ResetSecondFlag()
	{
		secondFlag = flagResetValue;
	}

	/// <summary>
	/// Allocates a 96-byte Impl, builds a spectrum parameter inside it and installs it with
	/// SetIteratorImpl. DestroyIteratorImpl passes the same size of 96 to delete, so the two
	/// numbers must change together.
	/// </summary>
	internal static unsafe pwiz.vendor_api.Bruker.MSSpectrumParameterIterator* InitializeIterator(pwiz.vendor_api.Bruker.MSSpectrumParameterIterator* a)
	{
		pwiz.vendor_api.Bruker.MSSpectrumParameterIterator.Impl* b = (pwiz.vendor_api.Bruker.MSSpectrumParameterIterator.Impl*)@new(96);
		pwiz.vendor_api.Bruker.MSSpectrumParameterIterator.Impl* c;
		// ConstructSpectrumParameter runs only on a non-null allocation; when @new yields null,
		// SetIteratorImpl receives null instead of a partly built Impl.
		if (b != null)
		{
			ConstructSpectrumParameter((pwiz.vendor_api.Bruker.MSSpectrumParameter*)b);
			c = b;
		}
		else
		{
			c = null;
		}
		SetIteratorImpl((boost.IteratorCore*)a, c);
		return a;
	}

	[System.Runtime.CompilerServices.SpecialName]
	internal static unsafe pwiz.vendor_api.Bruker.MSSpectrumParameterIterator* AssignIterator(pwiz.vendor_api.Bruker.MSSpectrumParameterIterator* a, pwiz.vendor_api.Bruker.MSSpectrumParameterIterator* other)
	{
		pwiz.vendor_api.Bruker.MSSpectrumParameterIterator.Impl* b = (pwiz.vendor_api.Bruker.MSSpectrumParameterIterator.Impl*)@new(96);
		pwiz.vendor_api.Bruker.MSSpectrumParameterIterator.Impl* c;
		if (b != null)
		{
			ConstructSpectrumParameter((pwiz.vendor_api.Bruker.MSSpectrumParameter*)b);
			c = b;
		}
		else
		{
			c = null;
		}
		SetIteratorImpl((boost.IteratorCore*)a, c);
		return a;
	}

	/// <summary>
	/// Hands the iterator core to ResetIteratorImpl, the counterpart of the SetIteratorImpl call
	/// that InitializeIterator makes when it installs the Impl.
	/// </summary>
	internal static unsafe void ReleaseIterator(pwiz.vendor_api.Bruker.MSSpectrumParameterIterator* a)
	{
		ResetIteratorImpl((boost.IteratorCore*)a);
	}

	internal static unsafe void NoOpIterator(pwiz.vendor_api.Bruker.MSSpectrumParameterIterator* a)
	{
	}

	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static unsafe bool IteratorEquals(pwiz.vendor_api.Bruker.MSSpectrumParameterIterator* a, pwiz.vendor_api.Bruker.MSSpectrumParameterIterator* that)
	{
		return true;
	}

	/// <summary>
	/// Reads the installed Impl back through GetIteratorImpl and views it as the spectrum parameter
	/// that InitializeIterator constructed at the start of that block.
	/// </summary>
	internal static unsafe pwiz.vendor_api.Bruker.MSSpectrumParameter* GetSpectrumParameter(pwiz.vendor_api.Bruker.MSSpectrumParameterIterator* a)
	{
		return (pwiz.vendor_api.Bruker.MSSpectrumParameter*)GetIteratorImpl((boost.IteratorCore*)a);
	}

	/// <summary>
	/// Uses the same order as ReleaseStorage: the parameter is destroyed first, then bit 0 of flags
	/// decides whether the 96-byte block goes to delete. The pointer is returned either way.
	/// </summary>
	internal static unsafe void* DestroyIteratorImpl(pwiz.vendor_api.Bruker.MSSpectrumParameterIterator.Impl* a, uint flags)
	{
		DestroySpectrumParameter((pwiz.vendor_api.Bruker.MSSpectrumParameter*)a);
		if ((flags & 1) != 0)
		{
			delete((void*)a, 96);
		}

		return (void*)a;
	}

	/// <summary>
	/// Copies through CopyIteratorBaseCore and returns a, the same pattern CopyAssignIterator uses
	/// for the other iterator base type.
	/// </summary>
	[System.Runtime.CompilerServices.SpecialName]
	internal static unsafe boost.iterators.IteratorBaseHandle* AssignIteratorBase(boost.iterators.IteratorBaseHandle* a, boost.iterators.IteratorBaseHandle* source)
	{
		CopyIteratorBaseCore((boost.algorithm.IteratorBaseCore*)a, (boost.algorithm.IteratorBaseCore*)source);
		return a;
	}

	internal static unsafe void ReleaseRefCount(boost.detail.RefCountHandle* a)
	{
		ReleaseCountedObject((boost.detail.sp_counted_base*)a);
	}

	internal static unsafe void ReleaseWeakRefCount(boost.detail.WeakRefCountHandle* a)
	{
		ReleaseCountedObject((boost.detail.sp_counted_base*)a);
	}

	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static unsafe bool IsSpectrumEmpty(pwiz.vendor_api.Shimadzu.SpectrumImpl* a)
	{
		return false;
	}

	internal static unsafe void SetMzWindow(pwiz.vendor_api.Shimadzu.SpectrumImpl* a, double* centerMz, double* lowerLimit, double* upperLimit)
	{
	}

	/// <summary>
	/// Each Clear helper from here to ClearHashTable forwards its argument to a single routine for
	/// its container type. The only work done locally is the pointer cast.
	/// </summary>
	internal static unsafe void ClearBuffer(std.BufferHandle* a)
	{
		FreeOwnedBlock(a);
	}

	internal static unsafe void ClearList(std.ListHandle* a)
	{
		jku((std.ListBase*)a);
	}

	internal static unsafe void ClearMap(std.MapHandle* a)
	{
		jkp((std.MapBase*)a);
	}

	internal static unsafe void ClearSrmChromatogram(pwiz.vendor_api.Shimadzu.SRMChromatogram* a)
	{
		DestroyChromatogram((pwiz.vendor_api.Shimadzu.Chromatogram*)a);
	}

	internal static unsafe void ClearHashTable(std.HashTableHandle* a)
	{
		jki((std.HashTableBase*)a);
	}

	/// <summary>
	/// The table is a managed Dictionary keyed by pairs of shorts, reached through a GCHandle whose
	/// IntPtr value sits in the first 8 bytes of a. The value is turned back into a handle and its
	/// target is cast. A null target yields null, and a target of another type throws
	/// InvalidCastException.
	/// </summary>
	[System.Security.SecuritySafeCritical]
	internal static unsafe System.Collections.Generic.Dictionary<System.ValueTuple<short, short>, Shimadzu.LabSolutions.IO.Generic.Param.MS.MassEventInfo> GetMassEventTable(MassEventTableHandle* a)
	{
		System.IntPtr nativeValue = new System.IntPtr(*((long*)a));
		System.Runtime.InteropServices.GCHandle __tmp = (System.Runtime.InteropServices.GCHandle)nativeValue;
		return (System.Collections.Generic.Dictionary<System.ValueTuple<short, short>, Shimadzu.LabSolutions.IO.Generic.Param.MS.MassEventInfo>)__tmp.Target;
	}

	/// <summary>
	/// Retargets the handle that already exists and allocates no new one. AllocMassEventTable must
	/// have run first; otherwise the zero slot makes the GCHandle conversion throw
	/// InvalidOperationException.
	/// </summary>
	[System.Diagnostics.DebuggerStepThrough]
	[System.Security.SecurityCritical]
	internal static unsafe MassEventTableHandle* SetMassEventTable(MassEventTableHandle* a, System.Collections.Generic.Dictionary<System.ValueTuple<short, short>, Shimadzu.LabSolutions.IO.Generic.Param.MS.MassEventInfo> t)
	{
		System.IntPtr nativeValue = new System.IntPtr(*((long*)a));
		System.Runtime.InteropServices.GCHandle target = (System.Runtime.InteropServices.GCHandle)nativeValue;
		target.Target = t;
		return a;
	}

	/// <summary>
	/// Releases the handle, then writes zero into the slot so the released value is not kept. A
	/// second Free on the same slot finds zero and throws instead of releasing a stale handle.
	/// </summary>
	[System.Security.SecurityCritical]
	[System.Diagnostics.DebuggerStepThrough]
	internal static unsafe void FreeMassEventTable(MassEventTableHandle* a)
	{
		System.IntPtr nativeValue = new System.IntPtr(*((long*)a));
		((System.Runtime.InteropServices.GCHandle)nativeValue).Free();
		*((long*)a) = 0;
	}

	/// <summary>
	/// GCHandle.Alloc(null) creates a handle with no target, and its IntPtr is stored as a 64-bit
	/// value for Set to fill in later. Whatever the slot held before is overwritten without being
	/// freed.
	/// </summary>
	[System.Security.SecuritySafeCritical]
	[System.Diagnostics.DebuggerStepThrough]
	internal static unsafe MassEventTableHandle* AllocMassEventTable(MassEventTableHandle* a)
	{
		System.IntPtr gcHandlePtr = (System.IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(null);
		*((long*)a) = (long)gcHandlePtr.ToPointer();
		return a;
	}

	/// <summary>
	/// DataObject uses the same handle-slot layout as the mass-event table. GetDataObject and
	/// PeekDataObject have identical bodies: both return the current target and leave the slot
	/// unchanged.
	/// </summary>
	[System.Security.SecuritySafeCritical]
	internal static unsafe Shimadzu.LabSolutions.IO.Data.DataObject GetDataObject(DataObjectHandle* a)
	{
		System.IntPtr nativeValue = new System.IntPtr(*((long*)a));
		System.Runtime.InteropServices.GCHandle __tmp = (System.Runtime.InteropServices.GCHandle)nativeValue;
		return (Shimadzu.LabSolutions.IO.Data.DataObject)__tmp.Target;
	}

	[System.Security.SecuritySafeCritical]
	internal static unsafe Shimadzu.LabSolutions.IO.Data.DataObject PeekDataObject(DataObjectHandle* a)
	{
		System.IntPtr nativeValue = new System.IntPtr(*((long*)a));
		System.Runtime.InteropServices.GCHandle __tmp = (System.Runtime.InteropServices.GCHandle)nativeValue;
		return (Shimadzu.LabSolutions.IO.Data.DataObject)__tmp.Target;
	}

	[System.Diagnostics.DebuggerStepThrough]
	[System.Security.SecurityCritical]
	internal static unsafe DataObjectHandle* SetDataObject(DataObjectHandle* a, Shimadzu.LabSolutions.IO.Data.DataObject t)
	{
		System.IntPtr nativeValue = new System.IntPtr(*((long*)a));
		System.Runtime.InteropServices.GCHandle target = (System.Runtime.InteropServices.GCHandle)nativeValue;
		target.Target = t;
		return a;
	}

	[System.Diagnostics.DebuggerStepThrough]
	[System.Security.SecurityCritical]
	internal static unsafe void FreeDataObject(DataObjectHandle* a)
	{
		System.IntPtr nativeValue = new System.IntPtr(*((long*)a));
		((System.Runtime.InteropServices.GCHandle)nativeValue).Free();
		*((long*)a) = 0;
	}

	/// <summary>
	/// This must run before SetDataObject, because Set only retargets a handle that already exists.
	/// </summary>
	[System.Diagnostics.DebuggerStepThrough]
	[System.Security.SecuritySafeCritical]
	internal static unsafe DataObjectHandle* AllocDataObject(DataObjectHandle* a)
	{
		System.IntPtr gcHandlePtr = (System.IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(null);
		*((long*)a) = (long)gcHandlePtr.ToPointer();
		return a;
	}

	/// <summary>
	/// MassEventInfo uses the same slot layout. Get and Peek read the target in the same way and
	/// change nothing.
	/// </summary>
	[System.Security.SecuritySafeCritical]
	internal static unsafe Shimadzu.LabSolutions.IO.Generic.Param.MS.MassEventInfo GetMassEventInfo(MassEventInfoHandle* a)
	{
		System.IntPtr nativeValue = new System.IntPtr(*((long*)a));
		System.Runtime.InteropServices.GCHandle __tmp = (System.Runtime.InteropServices.GCHandle)nativeValue;
		return (Shimadzu.LabSolutions.IO.Generic.Param.MS.MassEventInfo)__tmp.Target;
	}

	[System.Security.SecuritySafeCritical]
	internal static unsafe Shimadzu.LabSolutions.IO.Generic.Param.MS.MassEventInfo PeekMassEventInfo(MassEventInfoHandle* a)
	{
		System.IntPtr nativeValue = new System.IntPtr(*((long*)a));
		System.Runtime.InteropServices.GCHandle __tmp = (System.Runtime.InteropServices.GCHandle)nativeValue;
		return (Shimadzu.LabSolutions.IO.Generic.Param.MS.MassEventInfo)__tmp.Target;
	}

	[System.Diagnostics.DebuggerStepThrough]
	[System.Security.SecurityCritical]
	internal static unsafe void FreeMassEventInfo(MassEventInfoHandle* a)
	{
		System.IntPtr nativeValue = new System.IntPtr(*((long*)a));
		((System.Runtime.InteropServices.GCHandle)nativeValue).Free();
		*((long*)a) = 0;
	}

	/// <summary>
	/// Reads the mass spectrum object from the same kind of slot. FreeMassSpectrum below frees that
	/// handle and then zeroes the slot.
	/// </summary>
	[System.Security.SecuritySafeCritical]
	internal static unsafe Shimadzu.LabSolutions.IO.Generic.MassSpectrumObject GetMassSpectrum(MassSpectrumHandle* a)
	{
		System.IntPtr nativeValue = new System.IntPtr(*((long*)a));
		System.Runtime.InteropServices.GCHandle __tmp = (System.Runtime.InteropServices.GCHandle)nativeValue;
		return (Shimadzu.LabSolutions.IO.Generic.MassSpectrumObject)__tmp.Target;
	}

	[System.Diagnostics.DebuggerStepThrough]
	[System.Security.SecurityCritical]
	internal static unsafe void FreeMassSpectrum(MassSpectrumHandle* a)
	{
		System.IntPtr nativeValue = new System.IntPtr(*((long*)a));
		((System.Runtime.InteropServices.GCHandle)nativeValue).Free();
		*((long*)a) = 0;
	}

	/// <summary>
	/// The pointer is stored as a 64-bit value in the first 8 bytes of a, so this layout assumes
	/// 64-bit pointers. StoreConstCharPointer below does the same for the const form.
	/// </summary>
	internal static unsafe boost.CharPointerHandle* StoreCharPointer(boost.CharPointerHandle* a, sbyte* v)
	{
		*((long*)a) = (long)v;
		return a;
	}

	internal static unsafe boost.ConstCharPointerHandle* StoreConstCharPointer(boost.ConstCharPointerHandle* a, sbyte* v)
	{
		*((long*)a) = (long)v;
		return a;
	}

	/// <summary>
	/// Only the first 4 bytes of a are written; any bytes after them are left as they were.
	/// </summary>
	internal static unsafe boost.IntHandle* StoreInt(boost.IntHandle* a, int v)
	{
		*((int*)a) = v;
		return a;
	}

	/// <summary>
	/// The counted object's address is the first 8 bytes of the shared_count. A zero there means
	/// nothing is owned, and ReleaseCountedObject is not called.
	/// </summary>
	internal static unsafe void DecrementSharedCount(boost.detail.shared_count* a)
	{
		ulong pid = (ulong)(*((long*)a));
		if (pid != 0)
		{
			ReleaseCountedObject(pid);
		}
	}

	/// <summary>
	/// The three bad_* initializers each pass the object to jgh, seen as std.out_of_range. They
	/// share one construction path and differ only in pointer type.
	/// </summary>
	internal static unsafe void InitBadDayOfMonth(boost.gregorian.bad_day_of_month* a)
	{
		jgh((std.out_of_range*)a);
	}

	/// <summary>
	/// The default of 1 is written into the first short before SetDay receives the requested day,
	/// so the field holds a known value while that call runs.
	/// </summary>
	internal static unsafe boost.gregorian.greg_day* InitGregDay(boost.gregorian.greg_day* a, ushort day_of_month)
	{
		*((short*)a) = 1;
		SetDay((boost.CV.DayBase*)a, day_of_month);
		return a;
	}

	internal static unsafe void InitBadYear(boost.gregorian.bad_year* a)
	{
		jgh((std.out_of_range*)a);
	}

	/// <summary>
	/// Follows the same pattern as InitGregDay, with 1400 written before SetYear receives the
	/// requested year.
	/// </summary>
	internal static unsafe boost.gregorian.greg_year* InitGregYear(boost.gregorian.greg_year* a, ushort year)
	{
		*((short*)a) = 1400;
		SetYear((boost.CV.YearBase*)a, year);
		return a;
	}

	internal static unsafe void InitBadMonth(boost.gregorian.bad_month* a)
	{
		jgh((std.out_of_range*)a);
	}

	/// <summary>
	/// Follows the same pattern: 1 is written first, then SetMonth receives theMonth.
	/// </summary>
	internal static unsafe boost.gregorian.greg_month* InitGregMonth(boost.gregorian.greg_month* a, ushort theMonth)
	{
		*((short*)a) = 1;
		SetMonth((boost.CV.MonthBase*)a, theMonth);
		return a;
	}

	/// <summary>
	/// The duration is a single 64-bit count built by ToMicroseconds. For example, 1 hour, 2
	/// minutes, 3 seconds and fs 4 store 3723000004.
	/// </summary>
	internal static unsafe boost.posix_time.time_duration* InitTimeDuration(boost.posix_time.time_duration* a, long hour, long min, long sec, long fs)
	{
		*((long*)a) = ToMicroseconds(hour, min, sec, fs);
		return a;
	}

	/// <summary>
	/// Writing zero to the first 8 bytes clears the stored callable. ResetFunction depends on this
	/// step.
	/// </summary>
	internal static unsafe boost.function_base* ClearFunctionBase(boost.function_base* a)
	{
		*((long*)a) = 0;
		return a;
	}

	/// <summary>
	/// Passes the object to jgj, seen as std.runtime_error.
	/// </summary>
	internal static unsafe void InitBadFunctionCall(boost.bad_function_call* a)
	{
		jgj((std.runtime_error*)a);
	}

	/// <summary>
	/// Nothing is written: both in-place tag initializers ignore the tag and return a unchanged.
	/// </summary>
	internal static unsafe boost.optional_ns.in_place_init_t* InitInPlaceTag(boost.optional_ns.in_place_init_t* a, boost.optional_ns.in_place_init_t.init_tag tag)
	{
		return a;
	}

	internal static unsafe boost.optional_ns.in_place_init_if_t* InitInPlaceIfTag(boost.optional_ns.in_place_init_if_t* a, boost.optional_ns.in_place_init_if_t.init_tag tag)
	{
		return a;
	}

	/// <summary>
	/// SetErrorMode(0) returns the current mode while clearing it. The outer call then sets that
	/// mode again with bit 0x2 added, so any flags already set are kept. The argument a is returned
	/// untouched.
	/// </summary>
	internal static unsafe ReportHooker* DisableErrorDialogs(ReportHooker* a)
	{
		SetErrorMode(SetErrorMode(0) | 0x2);
		return a;
	}

	/// <summary>
	/// Adds two widths held as 64-bit values, with 1073741822 acting as a value that absorbs the
	/// sum. If either side holds it, a receives it. Example: widths 3 and 5 give 8, while 3 and
	/// 1073741822 give 1073741822.
	/// </summary>
	internal static unsafe boost.xpressive.detail.width* AddWidth(boost.xpressive.detail.width* a, boost.xpressive.detail.width* that)
	{
		// Starts out as that absorbing value, so every path that skips the addition stores it.
		ulong b = 1073741822;
		ulong d = ((ulong)(*((long*)a)));
		// The right operand is read only after the left one has been checked.
		if (d != 1073741822)
		{
			ulong c = ((ulong)(*((long*)that)));
			if (c != 1073741822)
			{
				b = c + d;
			}
		}

		*((long*)a) = (long)b;
		return a;
	}

	internal static unsafe pwiz.vendor_api.Thermo.RawFile* GetRawFileFromThread(RawFileThreadImpl* a, ulong currentThreadId)
	{
		return (pwiz.vendor_api.Thermo.RawFile*)a;
	}

	/// <summary>
	/// Maps each listed activation type onto the local enum. SAactivation shares CID, and
	/// UltraVioletPhotoDissociation shares MPD. Any value not listed falls to the default branch
	/// and becomes Unknown.
	/// </summary>
	internal static pwiz.vendor_api.Thermo.ActivationType ToThermoActivationType(ThermoFisher.CommonCore.Data.FilterEnums.ActivationType activationType)
	{
		switch (activationType)
		{
			default:
				return pwiz.vendor_api.Thermo.ActivationType.ActivationType_Unknown;
			case ThermoFisher.CommonCore.Data.FilterEnums.ActivationType.CollisionInducedDissociation:
				return pwiz.vendor_api.Thermo.ActivationType.ActivationType_CID;
			case ThermoFisher.CommonCore.Data.FilterEnums.ActivationType.MultiPhotonDissociation:
				return pwiz.vendor_api.Thermo.ActivationType.ActivationType_MPD;
			case ThermoFisher.CommonCore.Data.FilterEnums.ActivationType.ElectronCaptureDissociation:
				return pwiz.vendor_api.Thermo.ActivationType.ActivationType_ECD;
			case ThermoFisher.CommonCore.Data.FilterEnums.ActivationType.PQD:
				return pwiz.vendor_api.Thermo.ActivationType.ActivationType_PQD;
			case ThermoFisher.CommonCore.Data.FilterEnums.ActivationType.ElectronTransferDissociation:
				return pwiz.vendor_api.Thermo.ActivationType.ActivationType_ETD;
			case ThermoFisher.CommonCore.Data.FilterEnums.ActivationType.HigherEnergyCollisionalDissociation:
				return pwiz.vendor_api.Thermo.ActivationType.ActivationType_HCD;
			case ThermoFisher.CommonCore.Data.FilterEnums.ActivationType.SAactivation:
				return pwiz.vendor_api.Thermo.ActivationType.ActivationType_CID;
			case ThermoFisher.CommonCore.Data.FilterEnums.ActivationType.ProtonTransferReaction:
				return pwiz.vendor_api.Thermo.ActivationType.ActivationType_PTR;
			case ThermoFisher.CommonCore.Data.FilterEnums.ActivationType.NegativeElectronTransferDissociation:
				return pwiz.vendor_api.Thermo.ActivationType.ActivationType_NETD;
			case ThermoFisher.CommonCore.Data.FilterEnums.ActivationType.NegativeProtonTransferReaction:
				return pwiz.vendor_api.Thermo.ActivationType.ActivationType_NPTR;
			case ThermoFisher.CommonCore.Data.FilterEnums.ActivationType.UltraVioletPhotoDissociation:
				return pwiz.vendor_api.Thermo.ActivationType.ActivationType_MPD;
		}
	}

	internal static unsafe void ReleaseHandle(boost.xpressive.XpressiveHandle* a)
	{
		ulong _ptr = (ulong)*((long*)a);
		// A zero stored pointer is skipped; only a non-zero one reaches ReleaseCountedObject.
		if (_ptr != 0)
		{
			ReleaseCountedObject(_ptr);
		}
	}

	/// <summary>
	/// Uses the same zero check as ReleaseHandle: only a non-zero stored pointer is released.
	/// </summary>
	internal static unsafe void ReleaseDataHandle(boost.DataHandle* a)
	{
		ulong _ptr = (ulong)*((long*)a);
		if (_ptr != 0)
		{
			ReleaseCountedObject(_ptr);
		}
	}

	/// <summary>
	/// IScanFilter uses the shared handle-slot scheme. Alloc stores a handle with no target, Set
	/// retargets it, Get and Peek read the target, and Free releases the handle and zeroes the
	/// slot.
	/// </summary>
	[System.Security.SecuritySafeCritical]
	internal static unsafe ThermoFisher.CommonCore.Data.Interfaces.IScanFilter GetScanFilter(ScanFilterHandle* a)
	{
		System.IntPtr nativeValue = new System.IntPtr(*((long*)a));
		System.Runtime.InteropServices.GCHandle __tmp = (System.Runtime.InteropServices.GCHandle)nativeValue;
		return (ThermoFisher.CommonCore.Data.Interfaces.IScanFilter)__tmp.Target;
	}

	[System.Security.SecuritySafeCritical]
	internal static unsafe ThermoFisher.CommonCore.Data.Interfaces.IScanFilter PeekScanFilter(ScanFilterHandle* a)
	{
		System.IntPtr nativeValue = new System.IntPtr(*((long*)a));
		System.Runtime.InteropServices.GCHandle __tmp = (System.Runtime.InteropServices.GCHandle)nativeValue;
		return (ThermoFisher.CommonCore.Data.Interfaces.IScanFilter)__tmp.Target;
	}

	[System.Security.SecurityCritical]
	[System.Diagnostics.DebuggerStepThrough]
	internal static unsafe ScanFilterHandle* SetScanFilter(ScanFilterHandle* a, ThermoFisher.CommonCore.Data.Interfaces.IScanFilter t)
	{
		System.IntPtr nativeValue = new System.IntPtr(*((long*)a));
		System.Runtime.InteropServices.GCHandle target = (System.Runtime.InteropServices.GCHandle)nativeValue;
		target.Target = t;
		return a;
	}

	[System.Diagnostics.DebuggerStepThrough]
	[System.Security.SecurityCritical]
	internal static unsafe void FreeScanFilter(ScanFilterHandle* a)
	{
		System.IntPtr nativeValue = new System.IntPtr(*((long*)a));
		((System.Runtime.InteropServices.GCHandle)nativeValue).Free();
		*((long*)a) = 0;
	}

	/// <summary>
	/// Must run before SetScanFilter can succeed, since Set retargets an existing handle and cannot
	/// create one.
	/// </summary>
	[System.Diagnostics.DebuggerStepThrough]
	[System.Security.SecuritySafeCritical]
	internal static unsafe ScanFilterHandle* AllocScanFilter(ScanFilterHandle* a)
	{
		System.IntPtr gcHandlePtr = (System.IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(null);
		*((long*)a) = (long)gcHandlePtr.ToPointer();
		return a;
	}

	/// <summary>
	/// The filter parser uses the same slot scheme, with its own Get, Set, Free and Alloc below.
	/// </summary>
	[System.Security.SecuritySafeCritical]
	internal static unsafe ThermoFisher.CommonCore.Data.Interfaces.IFilterParser GetFilterParser(FilterParserHandle* a)
	{
		System.IntPtr nativeValue = new System.IntPtr(*((long*)a));
		System.Runtime.InteropServices.GCHandle __tmp = (System.Runtime.InteropServices.GCHandle)nativeValue;
		return (ThermoFisher.CommonCore.Data.Interfaces.IFilterParser)__tmp.Target;
	}

	[System.Security.SecurityCritical]
	[System.Diagnostics.DebuggerStepThrough]
	internal static unsafe FilterParserHandle* SetFilterParser(FilterParserHandle* a, ThermoFisher.CommonCore.Data.Interfaces.IFilterParser t)
	{
		System.IntPtr nativeValue = new System.IntPtr(*((long*)a));
		System.Runtime.InteropServices.GCHandle target = (System.Runtime.InteropServices.GCHandle)nativeValue;
		target.Target = t;
		return a;
	}

	[System.Diagnostics.DebuggerStepThrough]
	[System.Security.SecurityCritical]
	internal static unsafe void FreeFilterParser(FilterParserHandle* a)
	{
		System.IntPtr nativeValue = new System.IntPtr(*((long*)a));
		((System.Runtime.InteropServices.GCHandle)nativeValue).Free();
		*((long*)a) = 0;
	}

	[System.Security.SecuritySafeCritical]
	[System.Diagnostics.DebuggerStepThrough]
	internal static unsafe FilterParserHandle* AllocFilterParser(FilterParserHandle* a)
	{
		System.IntPtr gcHandlePtr = (System.IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(null);
		*((long*)a) = (long)gcHandlePtr.ToPointer();
		return a;
	}

	/// <summary>
	/// Reads the pointer stored at the start of a, adds 32 bytes and passes that address to jpr.
	/// GetEndPointer uses the same 32-byte offset with jpq.
	/// </summary>
	internal static unsafe std.DataPointerHandle* GetDataPointer(std.IteratorHandle2* a)
	{
		return jpr(*((long*)a) + 32);
	}

	/// <summary>
	/// Builds an iterator in b. _Tmp is reached through jqn and then jqp, and _Cur comes from
	/// jsr(_Tmp). The first 8 bytes of b receive the pointer stored at the start of _Tmp, and that
	/// copy happens before jmm receives b and _Cur.
	/// </summary>
	internal static unsafe std.IteratorHandle2* MakeBeginIterator(std.RangeHandle* a, std.IteratorHandle2* b)
	{
		std.NodeHandle* _Tmp;
		std.NodeHandle* _Cur;
		_Tmp = (std.NodeHandle*)jqp(jqn((std.RangeBase*)a));
		_Cur = (std.NodeHandle*)jsr(_Tmp);
		*((long*)b) = *((long*)_Tmp);
		jmm((std._Iterator_base0*)b, (void*)_Cur);
		return b;
	}

	internal static unsafe std.EndPointerHandle* GetEndPointer(std.IterHandle* a)
	{
		return jpq(*((long*)a) + 32);
	}

	/// <summary>
	/// Takes the same steps as MakeBeginIterator, with jqq, jqs and jsu as the accessors.
	/// </summary>
	internal static unsafe std.IterHandle* MakeIterator(std.IterRangeHandle* a, std.IterHandle* b)
	{
		std.IterNodeHandle* _Tmp;
		std.IterNodeHandle* _Cur;
		_Tmp = (std.IterNodeHandle*)jqs(jqq((std.IterRangeBase*)a));
		_Cur = (std.IterNodeHandle*)jsu(_Tmp);
		*((long*)b) = *((long*)_Tmp);
		jmm((std._Iterator_base0*)b, (void*)_Cur);
		return b;
	}

	/// <summary>
	/// Unlike MakeIteratorTl, the first word of b comes from hni using the key, not from the node
	/// at _Tmp. _Cur is still found through the same jqt, jqu and jsv chain.
	/// </summary>
	internal static unsafe std.KeyedIteratorHandle* MakeKeyedIterator(std.KeyedRangeHandle* a, std.KeyedIteratorHandle* b, ulong* _Keyval)
	{
		std.KeyedNodeHandle* _Cur;
		_Cur = (std.KeyedNodeHandle*)jsv(jqu(jqt((std.KeyedRangeBase*)a)));
		*((long*)b) = hni(a, _Keyval);
		jmm((std._Iterator_base0*)b, (void*)_Cur);
		return b;
	}

	/// <summary>
	/// Follows the shape of MakeBeginIterator, using jqt, jqu and jsv; no key is involved.
	/// </summary>
	internal static unsafe std.KeyedIteratorHandle* MakeIteratorTl(std.KeyedRangeHandle* a, std.KeyedIteratorHandle* b)
	{
		std.KeyedNodeHandle* _Tmp;
		std.KeyedNodeHandle* _Cur;
		_Tmp = (std.KeyedNodeHandle*)jqu(jqt((std.KeyedRangeBase*)a));
		_Cur = (std.KeyedNodeHandle*)jsv(_Tmp);
		*((long*)b) = *((long*)_Tmp);
		jmm((std._Iterator_base0*)b, (void*)_Cur);
		return b;
	}

	/// <summary>
	/// Only when the new object differs from the stored one is the stored one disposed and then
	/// replaced. Passing the object already held does nothing, so it is never disposed while still
	/// in use. Passing null disposes the current object and leaves a null target.
	/// </summary>
	internal static unsafe void ReplaceThreadManager(msclr.ThreadManagerSlot* a, ThermoFisher.CommonCore.Data.Interfaces.IRawFileThreadManager _new_ptr)
	{
		if ((((object)(GetThreadManager((ThreadManagerHandle*)a)) != _new_ptr)))
		{
			if (((object)(GetThreadManager((ThreadManagerHandle*)a)) != null))
			{
				// The stored interface is assigned to IDisposable without a cast, so it must
				// derive from IDisposable.
				System.IDisposable disposable = GetThreadManager((ThreadManagerHandle*)a);
				if (disposable != null)
				{
					disposable.Dispose();
				}
			}

			SetThreadManager((ThreadManagerHandle*)a, _new_ptr);
		}
	}

	/// <summary>
	/// Returns one of two strings from msclr._detail_class, chosen by whether the slot's target is
	/// non-null.
	/// </summary>
	internal static unsafe string GetSafeBoolString(msclr.ThreadManagerSlot* a)
	{
		return (((object)(GetThreadManager((ThreadManagerHandle*)a)) != null)) ? msclr._detail_class._safe_true : msclr._detail_class._safe_false;
	}

	/// <summary>
	/// Uses the same dispose-then-set order as ReplaceThreadManager, here for the raw data
	/// interface, and does nothing when the same object is passed again.
	/// </summary>
	internal static unsafe void ReplaceRawDataPlus(msclr.RawDataPlusSlot* a, ThermoFisher.CommonCore.Data.Interfaces.IRawDataPlus _new_ptr)
	{
		if ((((object)(GetRawDataPlus((RawDataPlusHandle*)a)) != _new_ptr)))
		{
			if (((object)(GetRawDataPlus((RawDataPlusHandle*)a)) != null))
			{
				System.IDisposable disposable = GetRawDataPlus((RawDataPlusHandle*)a);
				if (disposable != null)
				{
					disposable.Dispose();
				}
			}

			SetRawDataPlus((RawDataPlusHandle*)a, _new_ptr);
		}
	}

	/// <summary>
	/// b receives the result of SubtractTimes with a and rhs, in that argument order, and is
	/// returned.
	/// </summary>
	internal static unsafe boost.posix_time.time_duration* ComputeTimeDuration(boost.date_time.PtimeDiffBase* a, boost.posix_time.time_duration* b, boost.posix_time.ptime* rhs)
	{
		SubtractTimes(b, (boost.date_time.PtimeBase*)a, (boost.date_time.PtimeBase*)rhs);
		return b;
	}

	/// <summary>
	/// Uses the same conversion as InitTimeDuration. If any part is negative the whole result is
	/// negative: -1 hour with 30 minutes stores -5400000000.
	/// </summary>
	internal static unsafe boost.date_time.HmsDurationHandle* InitHmsDuration(boost.date_time.HmsDurationHandle* a, long hours_in, long minutes_in, long seconds_in, long frac_sec_in)
	{
		*((long*)a) = ToMicroseconds(hours_in, minutes_in, seconds_in, frac_sec_in);
		return a;
	}

	internal static unsafe void ReleaseUiHandle(boost.UiHandle* a)
	{
		ulong _ptr = (ulong)*((long*)a);
		if (_ptr != 0)
		{
			ReleaseCountedObject(_ptr);
		}
	}

	internal static unsafe void ReleaseOffsetHandle(boost.OffsetHandle* a)
	{
		ulong _ptr = (ulong)*((long*)a);
		if (_ptr != 0)
		{
			// ReleaseCountAt gets the address 8 bytes past the stored pointer, not the pointer itself.
			ReleaseCountAt(_ptr + 8);
		}
	}

	/// <summary>
	/// The first-node pointer is read from lzr(lzp(a)) before the hnr call, which receives it
	/// together with jrl(lzp(a)). The other Clear*Nodes helpers repeat this shape with their own
	/// accessors.
	/// </summary>
	internal static unsafe void ClearNodeList(std.NodeListHandle* a)
	{
		std.NodeListBase* _First = (std.NodeListBase*)*((long*)lzr(lzp((std.RangeBase*)a)));
		hnr(jrl(lzp((std.RangeBase*)a)), _First);
	}

	/// <summary>
	/// Like MakeKeyedIterator, the first word of b comes from hnk with the key rather than from a
	/// node.
	/// </summary>
	internal static unsafe std.IteratorHandle2* MakeKeyedBegin(std.RangeHandle* a, std.IteratorHandle2* b, std.RawBuffer* _Keyval)
	{
		std.NodeHandle* _Cur;
		_Cur = (std.NodeHandle*)jsr(jqp(jqn((std.RangeBase*)a)));
		*((long*)b) = hnk(a, _Keyval);
		jmm((std._Iterator_base0*)b, (void*)_Cur);
		return b;
	}

	/// <summary>
	/// Reads the first pointer through jrb and jrc, then passes it to hns along with jrm(jrb(a)).
	/// </summary>
	internal static unsafe void ClearVgNodes(std.VgListHandle* a)
	{
		std.VgNodeHandle* _First = (std.VgNodeHandle*)*((long*)jrc(jrb((std.VgRangeBase*)a)));
		hns(jrm(jrb((std.VgRangeBase*)a)), _First);
	}

	internal static unsafe void ClearIiNodes(std.IiListHandle* a)
	{
		std.IiNodeHandle* _First = (std.IiNodeHandle*)*((long*)lzu(lzs((std.IterRangeBase*)a)));
		hnt(jrn(lzs((std.IterRangeBase*)a)), _First);
	}

	/// <summary>
	/// The key goes to hnm, which supplies the first word of b. _Cur is found through jqq, jqs and
	/// jsu.
	/// </summary>
	internal static unsafe std.IterHandle* MakeKeyedIteratorIj(std.IterRangeHandle* a, std.IterHandle* b, std.RawBuffer* _Keyval)
	{
		std.IterNodeHandle* _Cur;
		_Cur = (std.IterNodeHandle*)jsu(jqs(jqq((std.IterRangeBase*)a)));
		*((long*)b) = hnm(a, _Keyval);
		jmm((std._Iterator_base0*)b, (void*)_Cur);
		return b;
	}

	internal static unsafe void ClearUvNodes(std.UvListHandle* a)
	{
		std.UvNodeHandle* _First = (std.UvNodeHandle*)*((long*)jqu(jqt((std.KeyedRangeBase*)a)));
		hnu(jro(jqt((std.KeyedRangeBase*)a)), _First);
	}

	/// <summary>
	/// Both ReplaceThreadManager and GetSafeBoolString read the thread manager slot through this
	/// method.
	/// </summary>
	[System.Security.SecuritySafeCritical]
	internal static unsafe ThermoFisher.CommonCore.Data.Interfaces.IRawFileThreadManager GetThreadManager(ThreadManagerHandle* a)
	{
		System.IntPtr nativeValue = new System.IntPtr(*((long*)a));
		System.Runtime.InteropServices.GCHandle __tmp = (System.Runtime.InteropServices.GCHandle)nativeValue;
		return (ThermoFisher.CommonCore.Data.Interfaces.IRawFileThreadManager)__tmp.Target;
	}

	[System.Security.SecurityCritical]
	[System.Diagnostics.DebuggerStepThrough]
	internal static unsafe ThreadManagerHandle* SetThreadManager(ThreadManagerHandle* a, ThermoFisher.CommonCore.Data.Interfaces.IRawFileThreadManager t)
	{
		System.IntPtr nativeValue = new System.IntPtr(*((long*)a));
		System.Runtime.InteropServices.GCHandle target = (System.Runtime.InteropServices.GCHandle)nativeValue;
		target.Target = t;
		return a;
	}

	[System.Diagnostics.DebuggerStepThrough]
	[System.Security.SecurityCritical]
	internal static unsafe void FreeThreadManager(ThreadManagerHandle* a)
	{
		System.IntPtr nativeValue = new System.IntPtr(*((long*)a));
		((System.Runtime.InteropServices.GCHandle)nativeValue).Free();
		*((long*)a) = 0;
	}

	/// <summary>
	/// ReplaceRawDataPlus reads the current raw data object through this method before deciding
	/// whether to dispose it.
	/// </summary>
	[System.Security.SecuritySafeCritical]
	internal static unsafe ThermoFisher.CommonCore.Data.Interfaces.IRawDataPlus GetRawDataPlus(RawDataPlusHandle* a)
	{
		System.IntPtr nativeValue = new System.IntPtr(*((long*)a));
		System.Runtime.InteropServices.GCHandle __tmp = (System.Runtime.InteropServices.GCHandle)nativeValue;
		return (ThermoFisher.CommonCore.Data.Interfaces.IRawDataPlus)__tmp.Target;
	}

	[System.Security.SecurityCritical]
	[System.Diagnostics.DebuggerStepThrough]
	internal static unsafe RawDataPlusHandle* SetRawDataPlus(RawDataPlusHandle* a, ThermoFisher.CommonCore.Data.Interfaces.IRawDataPlus t)
	{
		System.IntPtr nativeValue = new System.IntPtr(*((long*)a));
		System.Runtime.InteropServices.GCHandle target = (System.Runtime.InteropServices.GCHandle)nativeValue;
		target.Target = t;
		return a;
	}

	[System.Diagnostics.DebuggerStepThrough]
	[System.Security.SecurityCritical]
	internal static unsafe void FreeRawDataPlus(RawDataPlusHandle* a)
	{
		System.IntPtr nativeValue = new System.IntPtr(*((long*)a));
		((System.Runtime.InteropServices.GCHandle)nativeValue).Free();
		*((long*)a) = 0;
	}

	internal static unsafe void ClearIgNodes(std.IgListHandle* a)
	{
		std.IgNodeHandle* _First = (std.IgNodeHandle*)*((long*)lzy(lzx((std.IgRangeBase*)a)));
		hno(jrd(lzx((std.IgRangeBase*)a)), _First);
	}

	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static unsafe bool IsLastDay(boost.date_time.DayOfMonthHandle* a)
	{
		// True only when the stored int equals uint.MaxValue - 1.
		return *((int*)a) == unchecked((int)(uint.MaxValue - 1));
	}

	/// <summary>
	/// Returns a single count at 1000000 units per second, with fs added as given. Example: 1 hour,
	/// 2 minutes, 3 seconds and fs 4 give (62*60+3)*1000000+4 = 3723000004.
	/// </summary>
	internal static long ToMicroseconds(long hours, long minutes, long seconds, long fs)
	{
		long first;
		long second;
		// When no part is negative, this plain sum is the result and the absolute-value steps
		// below are skipped.
		if (((hours >= 0) && (minutes >= 0) && (seconds >= 0) && (fs >= 0)))
		{
			return ((hours * 60 + minutes) * 60 + seconds) * 1000000 + fs;
		}

		// If any part is negative, every part's absolute value is used and the total is negated.
		// For example, hours -1 and minutes 30 count as 1 and 30.
		if ((hours < 0))
		{
			first = -hours;
		}
		else
		{
			first = hours;
		}

		if ((minutes < 0))
		{
			second = -minutes;
		}
		else
		{
			second = minutes;
		}

		long third;
		if ((seconds < 0))
		{
			third = -seconds;
		}
		else
		{
			third = seconds;
		}

		long fourth;
		if ((fs < 0))
		{
			fourth = -fs;
		}
		else
		{
			fourth = fs;
		}

		// fourth is subtracted on its own, so the fraction carries the same negative sign as the
		// hour, minute and second total.
		return -fourth - ((((first * 60) + second) * 60) + third) * 1000000;
	}

	internal static unsafe boost.date_time.SpecialValueHandle* InitSpecialValue(boost.date_time.SpecialValueHandle* a, boost.date_time.special_values sv)
	{
		// Special values sit at the ends of the long range: neg_infin = long.MinValue,
		// min_date_time = long.MinValue + 1, max_date_time = long.MaxValue - 2 and pos_infin =
		// long.MaxValue. Every other value, including not_a_date_time, takes long.MaxValue - 1.
		switch (sv)
		{
			default:
				*((long*)a) = long.MaxValue - 1;
				break;
			case boost.date_time.special_values.neg_infin:
				*((long*)a) = long.MinValue;
				break;
			case boost.date_time.special_values.pos_infin:
				*((long*)a) = long.MaxValue;
				break;
			case boost.date_time.special_values.min_date_time:
				*((long*)a) = long.MinValue + 1;
				break;
			case boost.date_time.special_values.max_date_time:
				*((long*)a) = long.MaxValue - 2;
				break;
		}

		return a;
	}

	/// <summary>
	/// Head and end iterators differ in one step. The head stores the pointer at the start of _Tmp,
	/// while MakeEndIterator follows that pointer once more and stores what it points to.
	/// </summary>
	internal static unsafe std.RangeIteratorHandle* MakeHeadIterator(std.RangeHandle* a, std.RangeIteratorHandle* b)
	{
		std.NodeHandle* _Tmp;
		std.NodeHandle* _Cur;
		_Tmp = (std.NodeHandle*)lzr(lzp((std.RangeBase*)a));
		_Cur = (std.NodeHandle*)jtg(_Tmp);
		*((long*)b) = *((long*)_Tmp);
		jmm((std._Iterator_base0*)b, (void*)_Cur);
		return b;
	}

	internal static unsafe std.RangeIteratorHandle* MakeEndIterator(std.RangeHandle* a, std.RangeIteratorHandle* b)
	{
		std.NodeHandle* _Tmp;
		std.NodeHandle* _Cur;
		std.NodeListBase** _First;
		_Tmp = (std.NodeHandle*)lzr(lzp((std.RangeBase*)a));
		// This extra dereference is the one step that separates the end iterator from
		// MakeHeadIterator.
		_First = (std.NodeListBase**)*((long*)_Tmp);
		_Cur = (std.NodeHandle*)jtg(_Tmp);
		*((long*)b) = *((long*)_First);
		jmm((std._Iterator_base0*)b, (void*)_Cur);
		return b;
	}

	/// <summary>
	/// Follows the head-iterator shape through jrb, jrc and jti, storing the pointer found at the
	/// start of _Tmp.
	/// </summary>
	internal static unsafe std.RangeIteratorTj* MakeRangeBegin(std.RangeHandleTj* a, std.RangeIteratorTj* b)
	{
		std.RangeNodeHandle* _Tmp;
		std.RangeNodeHandle* _Cur;
		_Tmp = (std.RangeNodeHandle*)jrc(jrb((std.VgRangeBase*)a));
		_Cur = (std.RangeNodeHandle*)jti(_Tmp);
		*((long*)b) = *((long*)_Tmp);
		jmm((std._Iterator_base0*)b, (void*)_Cur);
		return b;
	}

	/// <summary>
	/// The end variant of MakeRangeBegin: it follows the stored pointer one more time before
	/// writing into b.
	/// </summary>
	internal static unsafe std.RangeIteratorTj* MakeRangeEnd(std.RangeHandleTj* a, std.RangeIteratorTj* b)
	{
		std.RangeNodeHandle* _Tmp;
		std.RangeNodeHandle* _Cur;
		std.VgNodeHandle** _First;
		_Tmp = (std.RangeNodeHandle*)jrc(jrb((std.VgRangeBase*)a));
		_First = (std.VgNodeHandle**)*((long*)_Tmp);
		_Cur = (std.RangeNodeHandle*)jti(_Tmp);
		*((long*)b) = *((long*)_First);
		jmm((std._Iterator_base0*)b, (void*)_Cur);
		return b;
	}

	/// <summary>
	/// Follows the head-iterator shape through lzs, lzu and jtk.
	/// </summary>
	internal static unsafe std.EndIteratorHandle* MakeHeadIteratorHd(std.IterRangeHandle* a, std.EndIteratorHandle* b)
	{
		std.IterNodeHandle* _Tmp;
		std.IterNodeHandle* _Cur;
		_Tmp = (std.IterNodeHandle*)lzu(lzs((std.IterRangeBase*)a));
		_Cur = (std.IterNodeHandle*)jtk(_Tmp);
		*((long*)b) = *((long*)_Tmp);
		jmm((std._Iterator_base0*)b, (void*)_Cur);
		return b;
	}

	/// <summary>
	/// The end variant of MakeHeadIteratorHd: the pointer at the start of _Tmp is followed once
	/// more, and its target is stored in b before jmm runs.
	/// </summary>
	internal static unsafe std.EndIteratorHandle* MakeEndIteratorHd(std.IterRangeHandle* a, std.EndIteratorHandle* b)
	{
		std.IterNodeHandle* _Tmp;
		std.IterNodeHandle* _Cur;
		std.IiNodeHandle** _First;
		_Tmp = (std.IterNodeHandle*)lzu(lzs((std.IterRangeBase*)a));
		_First = (std.IiNodeHandle**)*((long*)_Tmp);
		_Cur = (std.IterNodeHandle*)jtk(_Tmp);
		*((long*)b) = *((long*)_First);
		jmm((std._Iterator_base0*)b, (void*)_Cur);
		return b;
	}
}
