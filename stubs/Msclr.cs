// Stand-in for the msclr helpers of C++/CLI (auto_handle and its safe bool strings): the slots
// that hold a managed object for native code, and the two strings that report whether one does.

using System.Runtime.InteropServices;

namespace msclr
{
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	internal struct ThreadManagerSlot { }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	internal struct RawDataPlusSlot { }

	internal static class _detail_class
	{
		internal static readonly string _safe_true = "true";

		internal static readonly string _safe_false = "false";
	}
}
