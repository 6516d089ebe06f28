// Stand-in for the parts of the boost libraries that Module1 calls: counted objects
// (sp_counted_base and the handles that release one), the iterator core that owns a Bruker
// parameter Impl, iterator copies, posix_time and gregorian date parts with their range checks,
// and the types the module only passes on.
//
// Layouts, in bytes: a counted object holds its long count at 0; a ptime holds its long
// microseconds at 0; a date part holds its value as the short at 0.

using System;
using System.Runtime.InteropServices;
using System.Threading;

namespace boost
{
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	internal struct IteratorCore { }

	internal struct CharPointerHandle { }

	internal struct ConstCharPointerHandle { }

	internal struct DataHandle { }

	internal struct FunctionHandle { }

	internal struct IntHandle { }

	internal struct OffsetHandle { }

	internal struct UiHandle { }

	internal struct bad_function_call { }

	internal struct function_base { }
}

namespace boost.CV
{
	internal struct DayBase { }

	internal struct MonthBase { }

	internal struct YearBase { }
}

namespace boost.algorithm
{
	[StructLayout(LayoutKind.Sequential, Size = 16)]
	internal struct IteratorBase { }

	[StructLayout(LayoutKind.Sequential, Size = 16)]
	internal struct IteratorBaseCore { }
}

namespace boost.iterators
{
	internal struct IteratorBaseHandle { }

	internal struct IteratorHandle { }
}

namespace boost.date_time
{
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	internal struct PtimeBase { }

	internal struct DayOfMonthHandle { }

	internal struct HmsDurationHandle { }

	internal struct PtimeDiffBase { }

	internal struct SpecialValueHandle { }

	internal enum special_values
	{
		not_a_date_time,
		neg_infin,
		pos_infin,
		min_date_time,
		max_date_time
	}
}

namespace boost.posix_time
{
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	internal struct ptime { }

	internal struct time_duration { }
}

namespace boost.gregorian
{
	internal struct bad_day_of_month { }

	internal struct bad_month { }

	internal struct bad_year { }

	internal struct greg_day { }

	internal struct greg_month { }

	internal struct greg_year { }
}

namespace boost.detail
{
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	internal struct sp_counted_base { }

	internal struct shared_count { }

	internal struct CountedBaseHandle { }

	internal struct RefCountHandle { }

	internal struct WeakRefCountHandle { }

	internal struct SharedCountBase { }

	internal struct WeakCountBase { }

	internal struct SharedStateBase { }

	internal struct SharedCountWeak { }

	internal struct SharedCountOwner { }

	internal struct SharedCountPtr { }

	internal struct SharedCountRef { }

	internal struct SharedCountSlot { }

	internal struct SharedCountNode { }

	internal struct SharedCountCell { }

	internal struct SharedCountEntry { }

	internal struct SharedCountLink { }
}

namespace boost.nowide.detail
{
	internal struct NowideBufferHandle { }
}

namespace boost.optional_ns
{
	internal struct in_place_init_t
	{
		internal struct init_tag { }
	}

	internal struct in_place_init_if_t
	{
		internal struct init_tag { }
	}
}

namespace boost.xpressive
{
	internal struct XpressiveHandle { }
}

namespace boost.xpressive.detail
{
	internal struct width { }
}

internal partial class Module1
{
	// Stores value as the short at 0 of part when it lies in min..max; otherwise leaves the part
	// as it is and throws.
	private static unsafe void StoreDatePart(void* part, ushort value, ushort min, ushort max)
	{
		if (value < min || value > max)
		{
			// Boost throws bad_day_of_month, bad_month or bad_year, all out_of_range types, for a
			// value out of range; this stub throws ArgumentOutOfRangeException for all three.
			throw new ArgumentOutOfRangeException(nameof(value), value, null);
		}
		*(short*)part = (short)value;
	}

	internal static unsafe void ReleaseCountedObject(boost.detail.sp_counted_base* a)
	{
		// Boost's sp_counted_base holds its use count after a vtable, and on the last release it
		// calls the virtual dispose and then drops a weak count. This stub keeps one count at
		// offset 0 and on zero only frees the 8-byte block.
		if (Interlocked.Decrement(ref *(long*)a) == 0)
		{
			delete(a, 8);
		}
	}

	internal static unsafe void ReleaseCountedObject(ulong a)
	{
		ReleaseCountedObject((boost.detail.sp_counted_base*)a);
	}

	internal static unsafe void ReleaseCountAt(ulong count)
	{
		if (Interlocked.Decrement(ref *(long*)count) == 0)
		{
			delete((void*)(count - 8), 16);
		}
	}

	internal static unsafe void SetIteratorImpl(boost.IteratorCore* a, pwiz.vendor_api.Bruker.MSSpectrumParameterIterator.Impl* p)
	{
		*(void**)a = p;
	}

	internal static unsafe void* GetIteratorImpl(boost.IteratorCore* a)
	{
		return *(void**)a;
	}

	internal static unsafe void ResetIteratorImpl(boost.IteratorCore* a)
	{
		pwiz.vendor_api.Bruker.MSSpectrumParameterIterator.Impl* p = (pwiz.vendor_api.Bruker.MSSpectrumParameterIterator.Impl*)*(void**)a;
		if (p != null)
		{
			DestroyIteratorImpl(p, 1);
			*(void**)a = null;
		}
	}

	internal static unsafe void CopyIteratorBase(boost.algorithm.IteratorBase* a, boost.algorithm.IteratorBase* source)
	{
		Buffer.MemoryCopy(source, a, 16, 16);
	}

	internal static unsafe void CopyIteratorBaseCore(boost.algorithm.IteratorBaseCore* a, boost.algorithm.IteratorBaseCore* source)
	{
		Buffer.MemoryCopy(source, a, 16, 16);
	}

	/// <summary>
	/// This is plain subtraction of the microsecond counts. Boost handles special values such as
	/// pos_infin and not_a_date_time separately, but this stub subtracts them as ordinary numbers.
	/// </summary>
	internal static unsafe void SubtractTimes(boost.posix_time.time_duration* r, boost.date_time.PtimeBase* a, boost.date_time.PtimeBase* b)
	{
		*(long*)r = *(long*)a - *(long*)b;
	}

	internal static unsafe void SetDay(boost.CV.DayBase* a, ushort value)
	{
		StoreDatePart(a, value, 1, 31);
	}

	internal static unsafe void SetMonth(boost.CV.MonthBase* a, ushort value)
	{
		StoreDatePart(a, value, 1, 12);
	}

	internal static unsafe void SetYear(boost.CV.YearBase* a, ushort value)
	{
		StoreDatePart(a, value, 1400, 9999);
	}
}
