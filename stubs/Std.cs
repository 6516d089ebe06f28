// Stand-in for the parts of the C++ standard library that Module1 calls: strings, blocks owned by
// a buffer, a locale facet, a mutex or boost nowide's buffer, node containers (list, map, hash table) with their
// iterators, keyed finds and destructors, and the out_of_range and runtime_error bases.
//
// Layouts, in bytes: a string holds char* data at 0 and long length at 8. A container holds a
// pointer at 0 to its head node. A node holds the next node at 0 (null after the last) and its
// value at 32, the value starting with its key. The head's next is the first element. An
// iterator holds its node at 0 and its container's head node at 8.

using System;
using System.Runtime.InteropServices;

namespace std
{
	[StructLayout(LayoutKind.Sequential, Size = 32)]
	internal struct RawBuffer { }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	internal struct RangeBase { }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	internal struct IterRangeBase { }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	internal struct KeyedRangeBase { }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	internal struct VgRangeBase { }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	internal struct IgRangeBase { }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	internal struct ListBase { }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	internal struct MapBase { }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	internal struct HashTableBase { }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	internal struct RangeHandle { }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	internal struct RangeHandleTj { }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	internal struct IterRangeHandle { }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	internal struct KeyedRangeHandle { }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	internal struct ListHandle { }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	internal struct HashTableHandle { }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	internal struct NodeListHandle { }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	internal struct VgListHandle { }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	internal struct IiListHandle { }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	internal struct UvListHandle { }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	internal struct IgListHandle { }

	[StructLayout(LayoutKind.Sequential, Size = 16)]
	internal struct IteratorHandle2 { }

	[StructLayout(LayoutKind.Sequential, Size = 16)]
	internal struct IterHandle { }

	[StructLayout(LayoutKind.Sequential, Size = 16)]
	internal struct KeyedIteratorHandle { }

	[StructLayout(LayoutKind.Sequential, Size = 16)]
	internal struct RangeIteratorHandle { }

	[StructLayout(LayoutKind.Sequential, Size = 16)]
	internal struct RangeIteratorTj { }

	[StructLayout(LayoutKind.Sequential, Size = 16)]
	internal struct EndIteratorHandle { }

	[StructLayout(LayoutKind.Sequential, Size = 16)]
	internal struct _Iterator_base0 { }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	internal struct out_of_range { }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	internal struct runtime_error { }

	internal struct DataPointerHandle { }

	internal struct EndPointerHandle { }

	internal struct NodeHandle { }

	internal struct IterNodeHandle { }

	internal struct KeyedNodeHandle { }

	internal struct NodeListBase { }

	internal struct RangeNodeHandle { }

	internal struct VgNodeHandle { }

	internal struct IiNodeHandle { }

	internal struct UvNodeHandle { }

	internal struct IgNodeHandle { }

	internal struct StdMutex { }

	internal struct BufferHandle { }

	internal struct StdStringBuffer { }

	internal struct MapHandle { }

	internal struct StdLocaleFacet { }
}

internal partial class Module1
{
	// The what() texts of out_of_range and runtime_error, allocated once per process.
	private static readonly nint outOfRangeText = Marshal.StringToHGlobalAnsi("out of range");
	private static readonly nint runtimeErrorText = Marshal.StringToHGlobalAnsi("runtime error");

	// Deletes the block that the pointer at 0 of owner holds, and zeroes that pointer.
	internal static unsafe void FreeOwnedBlock(void* owner)
	{
		delete(*(void**)owner, 0);
		*(void**)owner = null;
	}

	// Deletes node and every node after it.
	private static unsafe void DeleteNodes(void* node)
	{
		while (node != null)
		{
			void* next = *(void**)node;
			delete(node, 0);
			node = next;
		}
	}

	// Deletes every node of a container, head included, and zeroes its head pointer.
	private static unsafe void DestroyContainer(void* container)
	{
		DeleteNodes(*(void**)container);
		*(void**)container = null;
	}

	// The address of the first node after the container's head whose string key equals key, else 0.
	private static unsafe long FindStringKey(void* container, std.RawBuffer* key)
	{
		ReadOnlySpan<byte> wanted = new ReadOnlySpan<byte>(*(void**)key, (int)((long*)key)[1]);
		for (byte* node = *(byte**)*(void**)container; node != null; node = *(byte**)node)
		{
			long* nodeKey = (long*)(node + 32);
			if (nodeKey[1] == wanted.Length && new ReadOnlySpan<byte>((void*)nodeKey[0], wanted.Length).SequenceEqual(wanted))
			{
				return (long)node;
			}
		}
		return 0;
	}

	internal static unsafe void DestroyString(std.RawBuffer* a)
	{
		FreeOwnedBlock(a);
		((long*)a)[1] = 0;
	}

	// The container value and its allocator are the container itself.
	internal static unsafe void* jqn(std.RangeBase* a)
	{
		return a;
	}

	internal static unsafe void* jqq(std.IterRangeBase* a)
	{
		return a;
	}

	internal static unsafe void* jqt(std.KeyedRangeBase* a)
	{
		return a;
	}

	internal static unsafe void* jrb(std.VgRangeBase* a)
	{
		return a;
	}

	internal static unsafe void* lzp(std.RangeBase* a)
	{
		return a;
	}

	internal static unsafe void* lzs(std.IterRangeBase* a)
	{
		return a;
	}

	internal static unsafe void* lzx(std.IgRangeBase* a)
	{
		return a;
	}

	internal static unsafe void* jrl(void* a)
	{
		return a;
	}

	internal static unsafe void* jrm(void* a)
	{
		return a;
	}

	internal static unsafe void* jrn(void* a)
	{
		return a;
	}

	internal static unsafe void* jro(void* a)
	{
		return a;
	}

	internal static unsafe void* jrd(void* a)
	{
		return a;
	}

	// The head node of a container.
	internal static unsafe void* jqp(void* a)
	{
		return *(void**)a;
	}

	internal static unsafe void* jqs(void* a)
	{
		return *(void**)a;
	}

	internal static unsafe void* jqu(void* a)
	{
		return *(void**)a;
	}

	// The address of a container's head pointer.
	internal static unsafe void* lzr(void* a)
	{
		return a;
	}

	internal static unsafe void* lzu(void* a)
	{
		return a;
	}

	internal static unsafe void* lzy(void* a)
	{
		return a;
	}

	internal static unsafe void* jrc(void* a)
	{
		return a;
	}

	// An iterator's head node: given as it is, or read from the address of a head pointer.
	internal static unsafe void* jsr(void* head)
	{
		return head;
	}

	internal static unsafe void* jsu(void* head)
	{
		return head;
	}

	internal static unsafe void* jsv(void* head)
	{
		return head;
	}

	internal static unsafe void* jtg(void* a)
	{
		return *(void**)a;
	}

	internal static unsafe void* jti(void* a)
	{
		return *(void**)a;
	}

	internal static unsafe void* jtk(void* a)
	{
		return *(void**)a;
	}

	internal static unsafe void jmm(std._Iterator_base0* it, void* head)
	{
		((void**)it)[1] = head;
	}

	internal static unsafe std.DataPointerHandle* jpr(long value)
	{
		return (std.DataPointerHandle*)value;
	}

	internal static unsafe std.EndPointerHandle* jpq(long value)
	{
		return (std.EndPointerHandle*)value;
	}

	internal static unsafe long hni(std.KeyedRangeHandle* a, ulong* key)
	{
		for (byte* node = *(byte**)*(void**)a; node != null; node = *(byte**)node)
		{
			if (*(ulong*)(node + 32) == *key)
			{
				return (long)node;
			}
		}
		return 0;
	}

	internal static unsafe long hnk(std.RangeHandle* a, std.RawBuffer* key)
	{
		return FindStringKey(a, key);
	}

	internal static unsafe long hnm(std.IterRangeHandle* a, std.RawBuffer* key)
	{
		return FindStringKey(a, key);
	}

	internal static unsafe void hnr(void* allocator, void* node)
	{
		DeleteNodes(node);
	}

	internal static unsafe void hns(void* allocator, void* node)
	{
		DeleteNodes(node);
	}

	internal static unsafe void hnt(void* allocator, void* node)
	{
		DeleteNodes(node);
	}

	internal static unsafe void hnu(void* allocator, void* node)
	{
		DeleteNodes(node);
	}

	internal static unsafe void hno(void* allocator, void* node)
	{
		DeleteNodes(node);
	}

	internal static unsafe void jku(std.ListBase* a)
	{
		DestroyContainer(a);
	}

	internal static unsafe void jkp(std.MapBase* a)
	{
		DestroyContainer(a);
	}

	internal static unsafe void jki(std.HashTableBase* a)
	{
		DestroyContainer(a);
	}

	internal static unsafe void jgh(std.out_of_range* a)
	{
		*(nint*)a = outOfRangeText;
	}

	internal static unsafe void jgj(std.runtime_error* a)
	{
		*(nint*)a = runtimeErrorText;
	}
}
