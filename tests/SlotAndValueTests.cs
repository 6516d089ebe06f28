/*
 * Tests Module1's handle slots, pointer-sized values the test keeps on its stack and passes by
 * address, and several small value helpers. The string, data object and chromatogram slots throw
 * InvalidOperationException when read after freeing. The replace helpers dispose the previous
 * object only when a different object or null takes its place. The rest checks width addition, the
 * Thermo activation mapping, scan filter setup, plain stores and calling a method through its
 * resolved token.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using Agilent.MassSpectrometry.DataAnalysis;
using ThermoFisher.CommonCore.Data.Interfaces;
using Xunit;
using Thermo = ThermoFisher.CommonCore.Data.FilterEnums.ActivationType;
using Pwiz = pwiz.vendor_api.Thermo.ActivationType;

public unsafe class SlotAndValueTests
{
	/// <summary>
	/// Disposed counts Dispose calls so the replace tests see which object was released.
	/// </summary>
	private class Reader : IRawFileThreadManager, IRawDataPlus, IMsdrDataReader, IBDAChromData
	{
		public int Disposed;

		public void Dispose()
		{
			Disposed++;
		}
	}

	[Fact]
	public void SlotsHoldTheirObjectUntilFreed()
	{
		StringHandle text;
		StringHandle* textSlot = &text;
		Module1.AllocStringHandle(textSlot);
		Assert.Null(Module1.GetHandleString(textSlot));
		Module1.SetHandleString(textSlot, "first");
		Module1.SetHandleString(textSlot, "second");
		Assert.Equal("second", Module1.GetHandleString(textSlot));
		// Freeing zeroes the slot, and a later get throws rather than returning null.
		Module1.FreeStringHandle(textSlot);
		Assert.Equal(0L, *(long*)textSlot);
		Assert.Throws<InvalidOperationException>(() => Module1.GetHandleString(textSlot));

		DataObjectHandle data;
		DataObjectHandle* dataSlot = &data;
		Shimadzu.LabSolutions.IO.Data.DataObject dataObject = new Shimadzu.LabSolutions.IO.Data.DataObject();
		Module1.SetDataObject(Module1.AllocDataObject(dataSlot), dataObject);
		Assert.Same(dataObject, Module1.GetDataObject(dataSlot));
		Assert.Same(dataObject, Module1.PeekDataObject(dataSlot));
		Module1.FreeDataObject(dataSlot);
		Assert.Throws<InvalidOperationException>(() => Module1.GetDataObject(dataSlot));

		MsdrReaderHandle msdr;
		Reader reader = new Reader();
		Module1.SetMsdrReader(Module1.AllocMsdrReaderHandle(&msdr), reader);
		Assert.Same(reader, Module1.GetMsdrDataReader(&msdr));
		Module1.FreeMsdrReaderHandle(&msdr);

		ChromDataHandle source, copy;
		ChromDataHandle* sourceSlot = &source;
		*(IntPtr*)sourceSlot = (IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(reader);
		// The copy holds its own handle: freeing the source leaves the copy readable, and the copy
		// is freed separately.
		Module1.CopyChromDataHandle(&copy, sourceSlot);
		Module1.FreeChromDataHandle(sourceSlot);
		Assert.Throws<InvalidOperationException>(() => Module1.GetChromData(sourceSlot));
		Assert.Same(reader, Module1.GetChromData(&copy));
		Module1.FreeChromDataHandle(&copy);
	}

	[Fact]
	public void ReplacingDisposesTheOldObjectOnlyForAnother()
	{
		msclr.ThreadManagerSlot threads;
		Module1.AllocStringHandle((StringHandle*)&threads);
		Reader first = new Reader(), second = new Reader();
		Assert.Equal("false", Module1.GetSafeBoolString(&threads));
		Module1.ReplaceThreadManager(&threads, first);
		// Replacing with the same object does not dispose it.
		Module1.ReplaceThreadManager(&threads, first);
		Assert.Equal("true", Module1.GetSafeBoolString(&threads));
		Assert.Equal(0, first.Disposed);
		// A different object disposes the old one once.
		Module1.ReplaceThreadManager(&threads, second);
		Assert.Equal(1, first.Disposed);
		// Null disposes the current object and empties the slot.
		Module1.ReplaceThreadManager(&threads, null);
		Assert.Equal(1, second.Disposed);
		Assert.Equal("false", Module1.GetSafeBoolString(&threads));

		msclr.RawDataPlusSlot raw;
		Module1.AllocStringHandle((StringHandle*)&raw);
		Module1.ReplaceRawDataPlus(&raw, first);
		Module1.ReplaceRawDataPlus(&raw, first);
		Module1.ReplaceRawDataPlus(&raw, second);
		// first was disposed once above and again when second replaced it; the same-object call
		// added nothing.
		Assert.Equal(2, first.Disposed);
		Assert.Same(second, Module1.GetRawDataPlus((RawDataPlusHandle*)&raw));
	}

	[Fact]
	public void AddWidthSumsAndKeepsTheAbsorbingValue()
	{
		long[] widths = { 3, 4, 1073741822 };
		fixed (long* w = widths)
		{
			boost.xpressive.detail.width* a = (boost.xpressive.detail.width*)w, b = (boost.xpressive.detail.width*)(w + 1), absorbing = (boost.xpressive.detail.width*)(w + 2);
			// AddWidth adds into its first argument and returns it: 3 + 4 = 7.
			Assert.True(Module1.AddWidth(a, b) == a);
			Assert.Equal(7L, w[0]);
			// The third value comes out unchanged from addition on either side.
			Module1.AddWidth(a, absorbing);
			Assert.Equal(1073741822L, w[0]);
			Module1.AddWidth(absorbing, b);
			Assert.Equal(1073741822L, w[2]);
		}
	}

	[Fact]
	public void ThermoActivationTypesMapToTheReadersOwn()
	{
		(Thermo, Pwiz)[] cases =
		{
			(Thermo.CollisionInducedDissociation, Pwiz.ActivationType_CID),
			(Thermo.MultiPhotonDissociation, Pwiz.ActivationType_MPD),
			(Thermo.ElectronCaptureDissociation, Pwiz.ActivationType_ECD),
			(Thermo.PQD, Pwiz.ActivationType_PQD),
			(Thermo.ElectronTransferDissociation, Pwiz.ActivationType_ETD),
			(Thermo.HigherEnergyCollisionalDissociation, Pwiz.ActivationType_HCD),
			(Thermo.SAactivation, Pwiz.ActivationType_CID),
			(Thermo.ProtonTransferReaction, Pwiz.ActivationType_PTR),
			(Thermo.NegativeElectronTransferDissociation, Pwiz.ActivationType_NETD),
			(Thermo.NegativeProtonTransferReaction, Pwiz.ActivationType_NPTR),
			(Thermo.UltraVioletPhotoDissociation, Pwiz.ActivationType_MPD),
			((Thermo)99, Pwiz.ActivationType_Unknown),
		};
		// Several Thermo values share a reader value, and an unlisted value such as 99 maps to
		// Unknown.
		foreach ((Thermo thermo, Pwiz expected) in cases)
		{
			Assert.Equal(expected, Module1.ToThermoActivationType(thermo));
		}

		long impl;
		// GetRawFileFromThread returns the impl pointer it was given.
		Assert.True(Module1.GetRawFileFromThread((RawFileThreadImpl*)&impl, 7) == &impl);
	}

	[Theory]
	[InlineData(true, 2)]
	[InlineData(false, 3)]
	public void ScanFilterSelectsOneScanAndTheStorageType(bool preferProfileData, int storage)
	{
		// The filter lists only the given scan; preferProfileData picks storage 2 when true and 3
		// when false, with spectrum type 2 either way.
		IBDASpecFilter filter = Module1.CreateScanFilter(42, preferProfileData);
		Assert.Equal(new[] { 42 }, filter.ScanIds);
		Assert.Equal((SpecType)2, filter.SpectrumType);
		Assert.Equal((DesiredMSStorageType)storage, filter.DesiredMSStorageType);
	}

	[Fact]
	public void SmallStoresWriteTheirValue()
	{
		long[] slots = { 0, 0, 0, 5 };
		fixed (long* s = slots)
		{
			sbyte* text = (sbyte*)0x1234;
			Assert.True(Module1.StoreCharPointer((boost.CharPointerHandle*)s, text) == s);
			Module1.StoreConstCharPointer((boost.ConstCharPointerHandle*)(s + 1), text + 1);
			Module1.StoreInt((boost.IntHandle*)(s + 2), -3);
			Assert.True(Module1.ResetFunction((boost.FunctionHandle*)(s + 3)) == s + 3);
			// -3 fills only the low 32 bits of its zeroed slot, giving 0xFFFFFFFD, and
			// ResetFunction turned the 5 into 0.
			Assert.Equal(new long[] { 0x1234, 0x1235, 0xFFFFFFFD, 0 }, slots);
		}

		// Both reset helpers set their flag from flagResetValue, here true.
		Module1.flagResetValue = true;
		Module1.ResetFirstFlag();
		Module1.ResetSecondFlag();
		Assert.True(Module1.firstFlag && Module1.secondFlag);

		boost.optional_ns.in_place_init_t tag;
		boost.optional_ns.in_place_init_if_t ifTag;
		Assert.True(Module1.InitInPlaceTag(&tag, default) == &tag);
		Assert.True(Module1.InitInPlaceIfTag(&ifTag, default) == &ifTag);
	}

	[Fact]
	public void MethodTokenResolvesToACallablePointer()
	{
		// ToMicroseconds is non-public, so reflection finds it; its metadata token is passed as
		// the pointer value and resolved to a callable address.
		MethodInfo method = typeof(Module1).GetMethod(nameof(Module1.ToMicroseconds), BindingFlags.Static | BindingFlags.NonPublic);
		delegate*<void*> resolved = Module1.ResolveMethodPointer((delegate*<void*>)(void*)method.MetadataToken);
		delegate*<long, long, long, long, long> toMicroseconds = (delegate*<long, long, long, long, long>)(void*)resolved;
		// 1 h 30 min 15 s is 5415 s, and 5415 × 1000000 + 250000 = 5415250000 microseconds.
		Assert.Equal(5415250000L, toMicroseconds(1, 30, 15, 250000));
	}
}
