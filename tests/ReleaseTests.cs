/*
 * The tests count host releases by id to check that record wrappers release their host record
 * exactly once, whether they are disposed twice, dropped for the garbage collector, or holding
 * native local storage.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using MT5Host;
using QuasaVo.MT5CommonAPI;
using Xunit;

namespace QuasaVo.MT5CommonAPI.Tests;

public unsafe class ReleaseTests
{
	[Fact]
	public void DisposeReleasesTheRecordOnce()
	{
		ulong id = Host.NewId();
		// Dispose clears the wrapper's pointer, and the second call must then release nothing.
		CIMTUser user = new CIMTUser(Host.NewRecord<IMTUser>(id));
		user.Dispose();
		Assert.Equal(1, Host.Released(id));
		Assert.True(user.GetNative() == null);
		user.Dispose();
		Assert.Equal(1, Host.Released(id));
	}

	[Fact]
	public void RecordWithFinalizerReleasesOnceEitherWay()
	{
		ulong disposed = Host.NewId();
		CIMTConHoliday holiday = new CIMTConHoliday(Host.NewRecord<IMTConHoliday>(disposed));
		holiday.Dispose();
		holiday.Dispose();
		// Nothing disposes the dropped wrapper, so its count of 1 can only come from collection;
		// the second Collect follows the finalizers that WaitForPendingFinalizers waited on.
		ulong dropped = Drop();
		GC.Collect();
		GC.WaitForPendingFinalizers();
		GC.Collect();
		Assert.Equal(1, Host.Released(disposed));
		Assert.Equal(1, Host.Released(dropped));
	}

	/// <summary>
	/// NoInlining keeps the wrapper's only reference inside this frame, so it is unreachable once
	/// Drop returns.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	private static ulong Drop()
	{
		ulong id = Host.NewId();
		new CIMTConHoliday(Host.NewRecord<IMTConHoliday>(id));
		return id;
	}

	[Fact]
	public void CertificateFreesItsLocalStorageAndReleasesOnce()
	{
		ulong id = Host.NewId();
		CIMTCertificate certificate = new CIMTCertificate(Host.NewRecord<IMTCertificate>(id));
		// Gives the wrapper a 16-byte native block before the two Dispose calls.
		certificate.ResetLocalStorage((NativeBytes*)NativeMemory.Alloc(16));
		certificate.Dispose();
		certificate.Dispose();
		Assert.Equal(1, Host.Released(id));
		Assert.True(certificate.GetNative() == null);
	}
}
