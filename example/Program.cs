/*
 * Prints the results of a few Module1 calls: a string slot round trip, duration folding, width
 * addition, activation type mapping and a scan filter.
 */
using System;

// Calls a handful of the module's members on its own input and prints what they return.
internal static unsafe class Program
{
	private static void Main()
	{
		// The slot lives on the stack and is used only through its address until FreeStringHandle.
		StringHandle slot;
		Module1.AllocStringHandle(&slot);
		Module1.SetHandleString(&slot, "scan 42");
		Console.WriteLine($"string slot holds: {Module1.GetHandleString(&slot)}");
		Module1.FreeStringHandle(&slot);

		// The tests assert these values: 5415250000 here (5415 s plus 250000 us), and -5400000000
		// on the next line, because a negative hour makes the whole 1 h 30 min negative.
		Console.WriteLine($"1 h 30 min 15 s 250000 us = {Module1.ToMicroseconds(1, 30, 15, 250000)} us");
		Console.WriteLine($"-1 h 30 min = {Module1.ToMicroseconds(-1, 30, 0, 0)} us");

		long width = 3, other = 4;
		Module1.AddWidth((boost.xpressive.detail.width*)&width, (boost.xpressive.detail.width*)&other);
		Console.WriteLine($"width 3 + 4 = {width}");

		foreach (ThermoFisher.CommonCore.Data.FilterEnums.ActivationType activation in new[] { ThermoFisher.CommonCore.Data.FilterEnums.ActivationType.HigherEnergyCollisionalDissociation, ThermoFisher.CommonCore.Data.FilterEnums.ActivationType.UltraVioletPhotoDissociation })
		{
			Console.WriteLine($"{activation} -> {Module1.ToThermoActivationType(activation)}");
		}

		Agilent.MassSpectrometry.DataAnalysis.IBDASpecFilter filter = Module1.CreateScanFilter(42, true);
		Console.WriteLine($"scan filter: scans [{string.Join(", ", filter.ScanIds)}], spectrum type {(int)filter.SpectrumType}, storage type {(int)filter.DesiredMSStorageType}");
	}
}
