/*
 * Exercises Module1's boost and standard library members on hand-built stack and native memory
 * laid out as stubs/Boost.cs and stubs/Std.cs describe, then checks the bytes left behind. The
 * tests cover duration and date-part arithmetic, counted releases, node-container iterators and
 * key lookups, block owners, 16-byte iterator copies and the error-mode bits. Any block that a
 * call may free comes from NativeMemory, because delete frees with NativeMemory.Free.
 */
using System;
using System.Runtime.InteropServices;
using boost.date_time;
using Xunit;

public unsafe class BoostStdTests
{
	[Fact]
	public void DurationsFoldIntoSignedMicroseconds()
	{
		// 1 h 30 min 15 s is 5415 s, so 5415 × 1000000 + 250000 = 5415250000 microseconds.
		Assert.Equal(5415250000L, Module1.ToMicroseconds(1, 30, 15, 250000));
		Assert.Equal(-5400000000L, Module1.ToMicroseconds(-1, 30, 0, 0));
		// A negative minute gives the same result as a negative hour, so one negative part makes
		// the whole 1 h 30 min negative instead of subtracting only that part.
		Assert.Equal(-5400000000L, Module1.ToMicroseconds(1, -30, 0, 0));
		// In the same way, 1 s with -250000 us gives -1250000, not 750000.
		Assert.Equal(-1250000L, Module1.ToMicroseconds(0, 0, 1, -250000));

		long duration, later = 5000000, earlier = 2000000;
		// 1 min and 5 us gives 60000000 + 5 = 60000005.
		Module1.InitTimeDuration((boost.posix_time.time_duration*)&duration, 0, 1, 0, 5);
		Assert.Equal(60000005L, duration);
		Module1.InitHmsDuration((HmsDurationHandle*)&duration, 0, 0, -2, 0);
		Assert.Equal(-2000000L, duration);
		// The difference later - earlier, 5000000 - 2000000 = 3000000, is written to the second
		// argument and replaces the -2000000 left there.
		Module1.ComputeTimeDuration((PtimeDiffBase*)&later, (boost.posix_time.time_duration*)&duration, (boost.posix_time.ptime*)&earlier);
		Assert.Equal(3000000L, duration);

		(special_values, long)[] specials =
		{
			(special_values.not_a_date_time, long.MaxValue - 1),
			(special_values.neg_infin, long.MinValue),
			(special_values.pos_infin, long.MaxValue),
			(special_values.min_date_time, long.MinValue + 1),
			(special_values.max_date_time, long.MaxValue - 2),
		};
		// Each special value becomes a fixed extreme long: the two infinities sit at the two ends,
		// and the other three sit one or two steps inside them.
		foreach ((special_values value, long expected) in specials)
		{
			long time;
			Module1.InitSpecialValue((SpecialValueHandle*)&time, value);
			Assert.Equal(expected, time);
		}

		int day = unchecked((int)(uint.MaxValue - 1));
		Assert.True(Module1.IsLastDay((DayOfMonthHandle*)&day));
		day = 31;
		Assert.False(Module1.IsLastDay((DayOfMonthHandle*)&day));
	}

	[Fact]
	public void DatePartsTakeValuesInRangeAndKeepTheirDefaultOtherwise()
	{
		short day, month, year;
		short* d = &day, m = &month, y = &year;
		Module1.InitGregDay((boost.gregorian.greg_day*)d, 31);
		Module1.InitGregMonth((boost.gregorian.greg_month*)m, 12);
		Module1.InitGregYear((boost.gregorian.greg_year*)y, 9999);
		Assert.Equal(new short[] { 31, 12, 9999 }, new[] { day, month, year });

		// Each value lies just outside its accepted range: 32 is above 31, 0 is below 1, and 1399
		// is below 1400.
		Assert.Throws<ArgumentOutOfRangeException>(() => Module1.InitGregDay((boost.gregorian.greg_day*)d, 32));
		Assert.Throws<ArgumentOutOfRangeException>(() => Module1.InitGregMonth((boost.gregorian.greg_month*)m, 0));
		Assert.Throws<ArgumentOutOfRangeException>(() => Module1.InitGregYear((boost.gregorian.greg_year*)y, 1399));
		// After a rejected value, each part holds its lowest valid value rather than the 31, 12
		// and 9999 it held before, so an Init leaves that default behind when the range check
		// throws.
		Assert.Equal(new short[] { 1, 1, 1400 }, new[] { day, month, year });

		long[] errors = new long[4];
		fixed (long* e = errors)
		{
			// Each constructor stores a pointer to its what() text at offset 0; the three date
			// errors share the out_of_range text, and bad_function_call gets the runtime_error
			// text.
			Module1.InitBadDayOfMonth((boost.gregorian.bad_day_of_month*)e);
			Module1.InitBadMonth((boost.gregorian.bad_month*)(e + 1));
			Module1.InitBadYear((boost.gregorian.bad_year*)(e + 2));
			Module1.InitBadFunctionCall((boost.bad_function_call*)(e + 3));
		}
		Assert.Equal(new[] { "out of range", "out of range", "out of range", "runtime error" }, Array.ConvertAll(errors, e => Marshal.PtrToStringAnsi((IntPtr)e)));
	}

	[Fact]
	public void CountedReleasesCountDownAndSkipEmptyPointers()
	{
		// Fifteen releases each take one from the count at offset 0, so 20 - 15 = 5; the count
		// never reaches 0, so nothing tries to free this stack local.
		long count = 20;
		long* c = &count;
		Module1.ReleaseDetailCount((boost.detail.SharedCountBase*)c);
		Module1.ReleaseWeakCount((boost.detail.WeakCountBase*)c);
		Module1.ReleaseSharedState((boost.detail.SharedStateBase*)c);
		Module1.ReleaseCountedBase((boost.detail.CountedBaseHandle*)c);
		Module1.ReleaseRefCount((boost.detail.RefCountHandle*)c);
		Module1.ReleaseWeakRefCount((boost.detail.WeakRefCountHandle*)c);
		Module1.ReleaseWeakCount((boost.detail.SharedCountWeak*)c);
		Module1.ReleaseSharedCount((boost.detail.SharedCountOwner*)c);
		Module1.ReleaseSharedCountOwner((boost.detail.SharedCountPtr*)c);
		Module1.ReleaseSharedCountPtr((boost.detail.SharedCountRef*)c);
		Module1.ReleaseSharedCountRef((boost.detail.SharedCountSlot*)c);
		Module1.ReleaseSharedCountBase((boost.detail.SharedCountNode*)c);
		Module1.ReleaseSharedCountCell((boost.detail.SharedCountCell*)c);
		Module1.ReleaseSharedCountSlot((boost.detail.SharedCountEntry*)c);
		Module1.ReleaseSharedCountNode((boost.detail.SharedCountLink*)c);
		Assert.Equal(5L, count);

		// Slot 0 is a null holder and slot 1 holds the count's address; the four releases skip the
		// null holder and take the count from 5 to 1.
		long[] holders = { 0, (long)c };
		fixed (long* h = holders)
		{
			for (int i = 0; i < 2; i++)
			{
				Module1.DecrementSharedCount((boost.detail.shared_count*)(h + i));
				Module1.ReleaseHandle((boost.xpressive.XpressiveHandle*)(h + i));
				Module1.ReleaseDataHandle((boost.DataHandle*)(h + i));
				Module1.ReleaseUiHandle((boost.UiHandle*)(h + i));
			}
		}
		Assert.Equal(1L, count);

		// ReleaseOffsetHandle counts down the long at offset 8 of the held object, from 2 to 1,
		// and afterwards it skips a null holder.
		long* offsetObject = stackalloc long[] { 0, 2 };
		long offsetHolder = (long)offsetObject;
		Module1.ReleaseOffsetHandle((boost.OffsetHandle*)&offsetHolder);
		Assert.Equal(1L, offsetObject[1]);
		offsetHolder = 0;
		Module1.ReleaseOffsetHandle((boost.OffsetHandle*)&offsetHolder);

		// This count starts at 1, so the release reaches 0 and hands the block to delete, which
		// frees it with NativeMemory.Free; that is why this block comes from NativeMemory.
		long* last = (long*)NativeMemory.Alloc(8);
		*last = 1;
		Module1.ReleaseDetailCount((boost.detail.SharedCountBase*)last);
	}

	// A container: its head pointer, and a head node followed by one node a key; each node holds
	// the next at 0 and its key at 32, a ulong or a string (char* data, long length).
	private static long* Container(params object[] keys)
	{
		byte* next = null;
		// The nodes are built from the last key back so that each node can point at the one built
		// before it; the final pass, with i = -1, makes the keyless head. For example,
		// Container(5UL, 0UL, 9UL) gives head, 5, 0, 9, then null.
		for (int i = keys.Length - 1; i >= -1; i--)
		{
			// 48 zeroed bytes hold the next pointer at 0 and a key of up to 16 bytes at 32.
			byte* node = (byte*)NativeMemory.AllocZeroed(48);
			*(byte**)node = next;
			if (i >= 0 && keys[i] is string text)
			{
				*(IntPtr*)(node + 32) = Marshal.StringToHGlobalAnsi(text);
				*(long*)(node + 40) = text.Length;
			}
			else if (i >= 0)
			{
				*(ulong*)(node + 32) = (ulong)keys[i];
			}
			next = node;
		}
		// The container itself is one 8-byte block that holds the head pointer.
		long* container = (long*)NativeMemory.Alloc(8);
		*container = (long)next;
		return container;
	}

	private static long[] Found(std.RangeHandle* range, string key)
	{
		long[] it = new long[2];
		// This is a raw string key: the ANSI data pointer followed by its length.
		long* raw = stackalloc long[] { (long)Marshal.StringToHGlobalAnsi(key), key.Length };
		fixed (long* i = it)
		{
			Module1.MakeKeyedBegin(range, (std.IteratorHandle2*)i, (std.RawBuffer*)raw);
			// Checks that MakeKeyedIteratorIj finds the same node and head pair for the same key.
			Assert.Equal(it, FoundIj((std.IterRangeHandle*)range, (std.RawBuffer*)raw));
		}
		return it;
	}

	private static long[] FoundIj(std.IterRangeHandle* range, std.RawBuffer* key)
	{
		long[] it = new long[2];
		fixed (long* i = it)
		{
			Module1.MakeKeyedIteratorIj(range, (std.IterHandle*)i, key);
		}
		return it;
	}

	[Fact]
	public void NodeContainersGiveIteratorsFindKeysAndFreeTheirNodes()
	{
		long* numbers = Container(5UL, 0UL, 9UL);
		// head is the keyless head node, first holds 5 and second holds 0.
		long head = *numbers, first = *(long*)head, second = *(long*)first;
		long* it = stackalloc long[2];
		Module1.MakeBeginIterator((std.RangeHandle*)numbers, (std.IteratorHandle2*)it);
		Assert.Equal(new[] { first, head }, new[] { it[0], it[1] });
		// The data pointer is the node address plus 32, where the node's key starts.
		Assert.True(Module1.GetDataPointer((std.IteratorHandle2*)it) == (void*)(first + 32));
		Assert.True(Module1.GetEndPointer((std.IterHandle*)it) == (void*)(first + 32));
		// All five calls write into the same it, so the assertion after them sees only the last
		// call's pair, which again starts at the first node.
		Module1.MakeIterator((std.IterRangeHandle*)numbers, (std.IterHandle*)it);
		Module1.MakeIteratorTl((std.KeyedRangeHandle*)numbers, (std.KeyedIteratorHandle*)it);
		Module1.MakeEndIterator((std.RangeHandle*)numbers, (std.RangeIteratorHandle*)it);
		Module1.MakeRangeEnd((std.RangeHandleTj*)numbers, (std.RangeIteratorTj*)it);
		Module1.MakeEndIteratorHd((std.IterRangeHandle*)numbers, (std.EndIteratorHandle*)it);
		Assert.Equal(new[] { first, head }, new[] { it[0], it[1] });
		// Again only MakeHeadIteratorHd's pair reaches the assertion, and it puts the head node in
		// both halves.
		Module1.MakeHeadIterator((std.RangeHandle*)numbers, (std.RangeIteratorHandle*)it);
		Module1.MakeRangeBegin((std.RangeHandleTj*)numbers, (std.RangeIteratorTj*)it);
		Module1.MakeHeadIteratorHd((std.IterRangeHandle*)numbers, (std.EndIteratorHandle*)it);
		Assert.Equal(new[] { head, head }, new[] { it[0], it[1] });

		// Key 0 finds the second node, so 0 is matched as an ordinary key; an absent key, 7,
		// leaves node 0 in the iterator.
		ulong key = 0;
		Module1.MakeKeyedIterator((std.KeyedRangeHandle*)numbers, (std.KeyedIteratorHandle*)it, &key);
		Assert.Equal(new[] { second, head }, new[] { it[0], it[1] });
		key = 7;
		Module1.MakeKeyedIterator((std.KeyedRangeHandle*)numbers, (std.KeyedIteratorHandle*)it, &key);
		Assert.Equal(0L, it[0]);

		long* names = Container("ab", "abc", "b");
		long nameHead = *names, abc = **(long**)nameHead;
		Assert.Equal(new[] { abc, nameHead }, Found((std.RangeHandle*)names, "abc"));
		// Keys match only on equal length and equal bytes: "a" is only a prefix of "ab", and "ac"
		// matches nothing, so both leave node 0 with the head still set.
		Assert.Equal(new[] { 0, nameHead }, Found((std.RangeHandle*)names, "a"));
		Assert.Equal(new[] { 0, nameHead }, Found((std.RangeHandle*)names, "ac"));

		Module1.ClearList((std.ListHandle*)numbers);
		Module1.ClearMap((std.MapHandle*)names);
		// Both clearers delete every node and zero the head pointer, so the sum of the two heads
		// is 0.
		Assert.Equal(0L, *numbers + *names);
		long* table = Container(1UL);
		Module1.ClearHashTable((std.HashTableHandle*)table);
		Assert.Equal(0L, *table);

		Module1.ClearNodeList((std.NodeListHandle*)Container(1UL, 2UL));
		Module1.ClearVgNodes((std.VgListHandle*)Container(1UL));
		Module1.ClearIiNodes((std.IiListHandle*)Container(1UL));
		Module1.ClearUvNodes((std.UvListHandle*)Container(1UL));
		Module1.ClearIgNodes((std.IgListHandle*)Container(1UL));
	}

	[Fact]
	public void BlockOwnersFreeTheirBlock()
	{
		long* owners = stackalloc long[7];
		for (int i = 0; i < 6; i++)
		{
			owners[i] = (long)NativeMemory.Alloc(4);
		}
		// Slots 5 and 6 form a string, its block followed by the length 4, and the assertion
		// expects both to be zeroed.
		owners[6] = 4;
		Module1.ClearBuffer((std.BufferHandle*)owners);
		Module1.ReleaseStdLocaleFacet((std.StdLocaleFacet*)(owners + 1));
		Module1.ReleaseNowideBuffer((boost.nowide.detail.NowideBufferHandle*)(owners + 2));
		Module1.ReleaseStdMutex((std.StdMutex*)(owners + 3));
		Module1.ReleaseStdStringBuffer((std.StdStringBuffer*)(owners + 5));
		// Slot 4 is passed to no call, so it keeps its pointer and the test frees that block
		// itself.
		Assert.Equal(new long[] { 0, 0, 0, 0, owners[4], 0, 0 }, new Span<long>(owners, 7).ToArray());
		NativeMemory.Free((void*)owners[4]);
	}

	[Fact]
	public void IteratorCopiesTakeAllSixteenBytes()
	{
		long* iterators = stackalloc long[] { 0, 0, 11, 12 };
		// The copy returns its destination and takes both 8-byte halves, 11 and 12.
		Assert.True(Module1.CopyAssignIterator((boost.iterators.IteratorHandle*)iterators, (boost.iterators.IteratorHandle*)(iterators + 2)) == iterators);
		Assert.Equal(new long[] { 11, 12 }, new[] { iterators[0], iterators[1] });
		iterators[2] = 13;
		// Only the source's first half changes, to 13, and the result 13, 12 shows that
		// AssignIteratorBase also copies both halves.
		Assert.True(Module1.AssignIteratorBase((boost.iterators.IteratorBaseHandle*)iterators, (boost.iterators.IteratorBaseHandle*)(iterators + 2)) == iterators);
		Assert.Equal(new long[] { 13, 12 }, new[] { iterators[0], iterators[1] });
	}

	[Fact]
	public void DisableErrorDialogsAddsNoFaultBoxAndKeepsEarlierBits()
	{
		Module1.SetErrorMode(0x8001);
		ReportHooker hooker;
		// DisableErrorDialogs returns the pointer it was given and ORs SEM_NOGPFAULTERRORBOX
		// (0x0002) into the current mode, so 0x8001 becomes 0x8003.
		Assert.True(Module1.DisableErrorDialogs(&hooker) == &hooker);
		// SetErrorMode returns the previous mode, and passing 0 also resets the static mode that
		// later tests see.
		Assert.Equal(0x8003u, Module1.SetErrorMode(0));
	}
}
