/*
 * Tests Module1's process-wide start and exit state, its depth-counted lock, its two exit lists
 * and several native object helpers. The ModuleStateTests methods share that state and build on
 * each other: T1 unloads the module, T2 resets loadCount after a failed load, T3 uses the lock
 * from the unloaded state and T4 creates and drains fresh exit lists. Exit list begin and end
 * fields hold encoded pointers, so entries are written through DecodePointer and a new end is
 * stored through EncodePointer.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using Xunit;
using Xunit.Abstractions;
using Xunit.Sdk;

// The start and exit, lock depth and exit list tests share the module's global state: they run in
// this class, in the order of their names.
public class ByName : ITestCaseOrderer
{
	public IEnumerable<T> OrderTestCases<T>(IEnumerable<T> testCases) where T : ITestCase
	{
		// Ordinal order sorts the T1_ to T4_ prefixes; both T4 cases share one method name and
		// OrderBy is stable, so they keep their incoming order.
		return testCases.OrderBy(t => t.TestMethod.Method.Name, StringComparer.Ordinal);
	}
}

[TestCaseOrderer("ByName", "Module1.Tests")]
public unsafe class ModuleStateTests
{
	private static string calls = "";

	private static void First()
	{
		calls += "1";
	}

	private static void Second()
	{
		calls += "2";
	}

	private static void Fail()
	{
		throw new InvalidOperationException("exit entry");
	}

	[Fact]
	public void T1_FirstUseLoadsAndProcessExitUnloadsOnce()
	{
		// After first use both exit lists have 32 entries and native startup has finished.
		Assert.Equal(32UL, Module1.__exit_list_size_m);
		Assert.Equal(32UL, Module1.__exit_list_size_app_domain);
		Assert.Equal(1, Module1.loaded);
		Assert.True(Module1.nativeStarted);
		Assert.Equal(__scrt_native_startup_state.initialized, Module1.__scrt_current_native_startup_state);
		Assert.NotNull(Module1.GetLockObject());

		// Exit frees both lists, resets native startup and drops the lock object.
		Module1.OnProcessExit(null, EventArgs.Empty);
		Assert.True(Module1.__onexitbegin_m == null && Module1.__onexitbegin_app_domain == null);
		Assert.False(Module1.nativeStarted);
		Assert.Equal(__scrt_native_startup_state.not_initialized, Module1.__scrt_current_native_startup_state);
		Assert.Null(Module1.GetLockObject());

		Module1.OnProcessExit(null, EventArgs.Empty);
		Assert.Equal(0, Module1.loadCount);
	}

	[Fact]
	public void T2_FailedCleanupIsReportedWithTheLoadFailure()
	{
		Module1._initatexit_app_domain();
		delegate*<void>* list = (delegate*<void>*)Module1.DecodePointer(Module1.__onexitbegin_app_domain);
		*list = &Fail;
		// end points one past the last entry, so the list now holds only Fail.
		Module1.__onexitend_app_domain = (delegate*<void>*)Module1.EncodePointer(list + 1);
		Exception load = new Exception("load");

		// CompleteFailedLoad runs the exit list and throws both errors together, the load
		// exception first.
		AggregateException e = Assert.Throws<AggregateException>(() => Module1.CompleteFailedLoad(null, load));
		Assert.Same(load, e.InnerExceptions[0]);
		Assert.Equal("exit entry", e.InnerExceptions[1].Message);

		// Emptying the list keeps Fail from running again; loadCount is reset so T3 starts
		// unloaded.
		Module1.__onexitend_app_domain = Module1.__onexitbegin_app_domain;
		Module1.RunAppExitCallback();
		Module1.loadCount = 0;
	}

	[Fact]
	public void T3_LockObjectLivesUntilDepthReturnsToZero()
	{
		Assert.Null(Module1.GetSavedValue());
		Assert.False(Module1.TryEnterLock());
		Assert.False(Module1.TryExitLock());

		// Each call raises the lock depth; two calls give depth 2 around one lock object.
		Assert.True(Module1.EnsureLockInitialized());
		object lockObject = Module1.GetLockObject();
		Assert.True(Module1.EnsureLockInitialized());
		Module1.ReleaseLockDepth();
		Assert.Same(lockObject, Module1.GetLockObject());
		Assert.True(Module1.TryEnterLock());
		Assert.True(Module1.TryExitLock());

		// The second release brings the depth to zero and clears the saved value.
		Module1.ReleaseLockDepth();
		Assert.Null(Module1.GetSavedValue());
	}

	[Theory]
	[InlineData(false)]
	[InlineData(true)]
	public void T4_ExitListStartsEmptyAndCallsItsEntriesNewestFirst(bool appDomain)
	{
		Assert.Equal(1, appDomain ? Module1._initatexit_app_domain() : Module1._initatexit_m());
		ref delegate*<void>* begin = ref appDomain ? ref Module1.__onexitbegin_app_domain : ref Module1.__onexitbegin_m;
		ref delegate*<void>* end = ref appDomain ? ref Module1.__onexitend_app_domain : ref Module1.__onexitend_m;
		Assert.Equal(32UL, appDomain ? Module1.__exit_list_size_app_domain : Module1.__exit_list_size_m);
		delegate*<void>* list = (delegate*<void>*)Module1.DecodePointer(begin);
		// Empty means begin equals end; the decoded array differs from the encoded begin.
		Assert.True(begin == end && list != begin);

		list[0] = &First;
		list[1] = &Second;
		end = (delegate*<void>*)Module1.EncodePointer(list + 2);
		calls = "";
		if (appDomain)
		{
			Module1.RunAppExitCallback();
		}
		else
		{
			Module1._exit_callback();
		}

		// Entries run newest first, so Second's 2 precedes First's 1, and both list pointers end
		// up null.
		Assert.Equal("21", calls);
		Assert.True(begin == null && end == null);
		Assert.Null(Module1.GetSavedValue());
	}
}

public unsafe class NativeObjectTests
{
	public delegate void* Deleter(byte* p, uint flags);

	public static TheoryData<int, Deleter> Deleters = new TheoryData<int, Deleter>
	{
		{ 32, (p, f) => Module1.ReleaseStorage((std.RawBuffer*)p, f) },
		{ 96, (p, f) => Module1.DestroyIteratorImpl((pwiz.vendor_api.Bruker.MSSpectrumParameterIterator.Impl*)p, f) },
		{ 328, (p, f) => Module1.DeleteDevice((dordalio.vendor_api.Agilent.j.Device*)p, f) },
		{ 104, (p, f) => Module1.DeleteSignal((dordalio.vendor_api.Agilent.Signal*)p, f) },
	};

	[Theory]
	[MemberData(nameof(Deleters))]
	public void DeletingDestructorDestroysAlwaysAndFreesOnlyWithBitZero(int size, Deleter delete)
	{
		// Flags 2 only destroys; flags 3 also sets bit zero, so the deleter frees the block and
		// the test does not free it. The nonzero word at offset 8 shows destruction clears the
		// block.
		foreach (uint flags in new uint[] { 2, 3 })
		{
			byte* p = (byte*)NativeMemory.AllocZeroed((nuint)size);
			((long*)p)[1] = 7;
			Assert.True(delete(p, flags) == p);
			if (flags == 2)
			{
				Assert.True(new Span<byte>(p, size).IndexOfAnyExcept((byte)0) < 0);
				NativeMemory.Free(p);
			}
		}
	}

	[Fact]
	public void ParameterIteratorOwnsAFreshParameter()
	{
		pwiz.vendor_api.Bruker.MSSpectrumParameterIterator it;
		Module1.InitializeIterator(&it);
		byte* first = (byte*)Module1.GetSpectrumParameter(&it);
		Assert.True(first != null && new Span<byte>(first, 96).IndexOfAnyExcept((byte)0) < 0);

		// Self-assignment returns the iterator and gives it a new parameter; the test frees the
		// old one.
		Assert.True(Module1.AssignIterator(&it, &it) == &it);
		byte* second = (byte*)Module1.GetSpectrumParameter(&it);
		Assert.True(second != null && second != first);
		NativeMemory.Free(first);
		Assert.True(Module1.IteratorEquals(&it, null));
		Module1.NoOpIterator(&it);
		Assert.True(Module1.GetSpectrumParameter(&it) == second);

		// Release zeroes the first word; releasing the zeroed iterator again must not fail.
		Module1.ReleaseIterator(&it);
		Assert.Equal(0L, *(long*)&it);
		Module1.ReleaseIterator(&it);
	}

	[Fact]
	public void PinFloatArrayCopiesValuesAndEmptyArrayEmpties()
	{
		dordalio.util.BinaryDataBuffer buffer = default;
		Module1.PinFloatArray(new[] { 9f }, &buffer);
		Module1.PinFloatArray(new[] { 1.5f, -2f, 3f }, &buffer);
		// The data pointer sits at offset 0 and the element count at offset 8; this call replaced
		// the earlier single value.
		Assert.Equal(3L, ((long*)&buffer)[1]);
		Assert.Equal(new[] { 1.5f, -2f, 3f }, new Span<float>(*(float**)&buffer, 3).ToArray());

		// An empty array leaves a null pointer and a zero count.
		Module1.PinFloatArray(new float[0], &buffer);
		Assert.True(*(void**)&buffer == null);
		Assert.Equal(0L, ((long*)&buffer)[1]);
	}
}
