/*
 * Declares the module's native objects as empty structs whose StructLayout Size sets the bytes
 * covered by sizeof, by stack locals and by the zeroing methods in Module1.Objects.cs, so changing
 * a Size changes what those calls clear. The 8-byte handles are pointer-sized slots, such as the
 * StringHandle local in Program. A struct without a Size is an empty C# struct of one byte, and
 * each enum numbers its members from 0 in declaration order.
 */
using System.Runtime.InteropServices;

// The module's own native objects and enums. A native object is used only through pointers;
// where a size is given, it is the number of bytes the module's code reads and writes.

[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct StringHandle { }

[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct MassEventTableHandle { }

[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct DataObjectHandle { }

[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct MassEventInfoHandle { }

[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct MassSpectrumHandle { }

[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct ScanFilterHandle { }

[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct FilterParserHandle { }

[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct ThreadManagerHandle { }

[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct RawDataPlusHandle { }

[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct SignalInfoMapHandle { }

[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct ChromDataArrayHandle { }

[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct ChromDataHandle { }

[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct ScanFileInfoHandle { }

[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct SpecDataHandle { }

[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct ScanRecordHandle { }

[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct MsdrReaderHandle { }

[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct ImsCcsReaderHandle { }

[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct MidacFrameInfoHandle { }

[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct ImsReaderHandle { }

[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct MidacDetailsSpecHandle { }

[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct MidacSpecDataHandle { }

internal struct RawFileThreadImpl { }

internal struct ReportHooker { }

/// <summary>
/// The members are numbered 0 to 2 in order, and InitializeModule sets initialized.
/// </summary>
internal enum __scrt_native_startup_state
{
	not_initialized,
	initializing,
	initialized
}

namespace h
{
	/// <summary>
	/// Module1's static constructor keeps one on its stack across CreateHandleSlot,
	/// LoadNativeModule and FreeHandleSlot.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	internal struct LanguageSupport { }

	internal class ThisModule { }
}

namespace pwiz.vendor_api.Bruker
{
	/// <summary>
	/// ConstructSpectrumParameter and DestroySpectrumParameter both zero all 96 bytes.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 96)]
	internal struct MSSpectrumParameter { }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	internal struct MSSpectrumParameterIterator
	{
		[StructLayout(LayoutKind.Sequential, Size = 96)]
		internal struct Impl { }
	}
}

namespace pwiz.vendor_api.Shimadzu
{
	internal struct SpectrumImpl { }

	/// <summary>
	/// DestroyChromatogram zeroes these 8 bytes.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	internal struct Chromatogram { }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	internal struct SRMChromatogram { }
}

namespace pwiz.vendor_api.Thermo
{
	internal struct RawFile { }

	/// <summary>
	/// Unknown is 0 and the rest take 1 to 9 in declaration order, so inserting a member renumbers
	/// every member after it.
	/// </summary>
	internal enum ActivationType
	{
		ActivationType_Unknown,
		ActivationType_CID,
		ActivationType_MPD,
		ActivationType_ECD,
		ActivationType_PQD,
		ActivationType_ETD,
		ActivationType_HCD,
		ActivationType_PTR,
		ActivationType_NETD,
		ActivationType_NPTR
	}
}

namespace dordalio.vendor_api.Agilent
{
	internal struct MassHunterDataImpl { }

	internal struct ScanRecordImpl { }

	internal struct MidacDataImpl { }

	internal struct MidacScanRecord { }

	/// <summary>
	/// DestroySignal zeroes all 104 bytes.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 104)]
	internal struct Signal { }

	internal enum DeviceType
	{
		MS
	}
}

namespace dordalio.vendor_api.Agilent.j
{
	/// <summary>
	/// DestroyDevice zeroes all 328 bytes.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 328)]
	internal struct Device { }
}

namespace dordalio.vendor_api.UIMF
{
	internal struct UIMFReaderImpl { }
}

namespace dordalio.util
{
	[StructLayout(LayoutKind.Sequential, Size = 16)]
	internal struct BinaryDataBuffer { }
}
