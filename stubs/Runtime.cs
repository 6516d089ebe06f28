// Stand-in for the C++ runtime and the Windows calls that Module1 makes: operator new and delete
// on native memory, SetErrorMode, EncodePointer and DecodePointer, and _cexit.

using System;
using System.Runtime.InteropServices;

internal partial class Module1
{
	// The process's error mode, as SetErrorMode keeps it.
	private static uint errorMode;

	// The value pointers are encoded with, chosen once per process.
	private static readonly nint pointerCookie = (nint)Random.Shared.NextInt64();

	internal static unsafe void* @new(ulong size)
	{
		return NativeMemory.Alloc((nuint)size);
	}

	internal static unsafe void delete(void* p, ulong size)
	{
		NativeMemory.Free(p);
	}

	internal static uint SetErrorMode(uint mode)
	{
		uint old = errorMode;
		errorMode = mode;
		return old;
	}

	internal static unsafe void* EncodePointer(void* p)
	{
		return (void*)((nint)p ^ pointerCookie);
	}

	internal static unsafe void* DecodePointer(void* p)
	{
		return (void*)((nint)p ^ pointerCookie);
	}

	internal static void _cexit()
	{
		Console.Out.Flush();
		Console.Error.Flush();
	}
}
