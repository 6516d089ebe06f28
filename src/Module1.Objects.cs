/*
 * Constructs or destroys natively laid out vendor objects by zeroing each one over its whole
 * StructLayout size, and fills a BinaryDataBuffer from a managed float array. AssignFloatArray
 * first clears the buffer, which frees its old block through FreeOwnedBlock, and then stores a new
 * block from @new together with the element count.
 */
using System;
using System.Runtime.InteropServices;

// The constructors and destructors of the vendor objects the module lays out natively, and its
// float buffer.
internal partial class Module1
{
	internal static unsafe void ConstructSpectrumParameter(pwiz.vendor_api.Bruker.MSSpectrumParameter* a)
	{
		NativeMemory.Clear(a, (nuint)sizeof(pwiz.vendor_api.Bruker.MSSpectrumParameter));
	}

	internal static unsafe void DestroySpectrumParameter(pwiz.vendor_api.Bruker.MSSpectrumParameter* a)
	{
		NativeMemory.Clear(a, (nuint)sizeof(pwiz.vendor_api.Bruker.MSSpectrumParameter));
	}

	internal static unsafe void DestroyDevice(dordalio.vendor_api.Agilent.j.Device* a)
	{
		NativeMemory.Clear(a, (nuint)sizeof(dordalio.vendor_api.Agilent.j.Device));
	}

	internal static unsafe void DestroySignal(dordalio.vendor_api.Agilent.Signal* a)
	{
		NativeMemory.Clear(a, (nuint)sizeof(dordalio.vendor_api.Agilent.Signal));
	}

	internal static unsafe void DestroyChromatogram(pwiz.vendor_api.Shimadzu.Chromatogram* a)
	{
		NativeMemory.Clear(a, (nuint)sizeof(pwiz.vendor_api.Shimadzu.Chromatogram));
	}

	// A BinaryDataBuffer holds float* data at 0 and long count at 8.
	internal static unsafe void ClearBinaryDataBuffer(dordalio.util.BinaryDataBuffer* a)
	{
		FreeOwnedBlock(a);
		((long*)a)[1] = 0;
	}

	internal static unsafe void AssignFloatArray(dordalio.util.BinaryDataBuffer* a, void* p)
	{
		// p must be the IntPtr of a GCHandle to a float[]; with any other target type the cast
		// throws InvalidCastException.
		float[] values = (float[])GCHandle.FromIntPtr((IntPtr)p).Target;
		ClearBinaryDataBuffer(a);
		// For 3 floats this asks @new for 12 bytes.
		float* data = (float*)@new((ulong)values.Length * sizeof(float));
		values.CopyTo(new Span<float>(data, values.Length));
		*(float**)a = data;
		((long*)a)[1] = values.Length;
	}
}
