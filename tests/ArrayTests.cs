using System;
using System.Linq;
using MT5Host;
using QuasaVo.MT5CommonAPI;
using Xunit;

namespace QuasaVo.MT5CommonAPI.Tests;

public unsafe class ArrayTests
{
	/// <summary>
	/// Wraps a new host record; its id sits in the record's second word, where Host.Id reads it
	/// back.
	/// </summary>
	private static CIMTUser NewUser(ulong id)
	{
		return new CIMTUser(Host.NewRecord<IMTUser>(id));
	}

	private static ulong Id(CIMTUser user)
	{
		return Host.Id(user.GetNative());
	}

	/// <summary>
	/// Fresh ids from the shared counter, e.g. two consecutive values above 1000000 for a count of
	/// 2.
	/// </summary>
	private static ulong[] NewIds(int count)
	{
		return Enumerable.Range(0, count).Select(i => Host.NewId()).ToArray();
	}

	/// <summary>
	/// The array gets an id of its own, so its release is counted apart from its records'; every
	/// Add must answer MT_RET_OK.
	/// </summary>
	private static CIMTUserArray NewArray(params ulong[] ids)
	{
		CIMTUserArray array = new CIMTUserArray(Host.NewArray<IMTUserArray>(Host.NewId()));
		foreach (ulong id in ids)
		{
			Assert.Equal(MTRetCode.MT_RET_OK, array.Add(NewUser(id)));
		}
		return array;
	}

	/// <summary>
	/// The ids in array order, read through ToArray, so a whole array can be compared with one
	/// Assert.Equal.
	/// </summary>
	private static ulong[] Ids(CIMTUserArray array)
	{
		return array.ToArray().Select(Id).ToArray();
	}

	/// <summary>
	/// AddCopy stores the host's copy: it has the same id as ids[1] but a new pointer, so the
	/// wrapper passed in keeps its own record. Next past the end gets null from ArrayNext and comes
	/// back as null.
	/// </summary>
	[Fact]
	public void NodesGoInAndComeBackInOrder()
	{
		ulong[] ids = NewIds(2);
		CIMTUserArray array = NewArray(ids[0]);
		CIMTUser copied = NewUser(ids[1]);
		Assert.Equal(MTRetCode.MT_RET_OK, array.AddCopy(copied));
		Assert.Equal(2u, array.Total());
		Assert.Equal(ids[1], Id(array.Next(1)));
		Assert.True(array.Next(1).GetNative() != copied.GetNative());
		Assert.Null(array.Next(2));
		Assert.Equal(ids, Ids(array));
	}

	[Fact]
	public void UpdateDeleteDetachAndShift()
	{
		// Trace, by index into ids: [0,1,2,3]; Update(0) frees 0 → [4,1,2,3]; UpdateCopy(1) frees
		// 1 and stores a copy of 5 → [4,5,2,3]; Delete(2) frees 2 → [4,5,3]; Shift(2,-2) gives to
		// = 2 − 2 = 0 → [3,4,5]; Detach(0) → [4,5].
		ulong[] ids = NewIds(6);
		CIMTUserArray array = NewArray(ids[0], ids[1], ids[2], ids[3]);
		Assert.Equal(MTRetCode.MT_RET_OK, array.Update(0, NewUser(ids[4])));
		Assert.Equal(1, Host.Released(ids[0]));
		Assert.Equal(MTRetCode.MT_RET_OK, array.UpdateCopy(1, NewUser(ids[5])));
		Assert.Equal(1, Host.Released(ids[1]));
		Assert.Equal(MTRetCode.MT_RET_OK, array.Delete(2));
		Assert.Equal(1, Host.Released(ids[2]));
		Assert.Equal(new[] { ids[4], ids[5], ids[3] }, Ids(array));
		Assert.Equal(MTRetCode.MT_RET_OK, array.Shift(2, -2));
		Assert.Equal(new[] { ids[3], ids[4], ids[5] }, Ids(array));
		CIMTUser detached = array.Detach(0);
		Assert.Equal(ids[3], Id(detached));
		// Detach removes the pointer without Free, so the caller now holds the record and its
		// count stays 0.
		Assert.Equal(0, Host.Released(ids[3]));
		Assert.Equal(2u, array.Total());
		// With two items left, position 2 is out of range: ArrayDetach answers null, and
		// ArrayDelete and Replace answer Host.Error before freeing anything, so the detached
		// record is still unreleased at the end.
		Assert.Null(array.Detach(2));
		Assert.NotEqual(MTRetCode.MT_RET_OK, array.Delete(2));
		Assert.NotEqual(MTRetCode.MT_RET_OK, array.Update(2, detached));
		Assert.Equal(0, Host.Released(ids[3]));
	}

	[Fact]
	public void ArraysTakeFromOtherArrays()
	{
		// Assign frees ids[0] and fills the array with copies of other's records; AddCopy appends
		// copies again and leaves other full; Add moves the record out of moved, whose list the
		// host then clears. Clear frees the five held blocks, and two of them are copies with
		// ids[1], so that id counts 2 while the originals in other stay unreleased.
		ulong[] ids = NewIds(4);
		CIMTUserArray array = NewArray(ids[0]);
		CIMTUserArray other = NewArray(ids[1], ids[2]);
		Assert.Equal(MTRetCode.MT_RET_OK, array.Assign(other));
		Assert.Equal(1, Host.Released(ids[0]));
		Assert.Equal(new[] { ids[1], ids[2] }, Ids(array));
		Assert.Equal(MTRetCode.MT_RET_OK, array.AddCopy(other));
		Assert.Equal(2u, other.Total());
		CIMTUserArray moved = NewArray(ids[3]);
		Assert.Equal(MTRetCode.MT_RET_OK, array.Add(moved));
		Assert.Equal(0u, moved.Total());
		Assert.Equal(new[] { ids[1], ids[2], ids[1], ids[2], ids[3] }, Ids(array));
		Assert.Equal(MTRetCode.MT_RET_OK, array.Clear());
		Assert.Equal(0u, array.Total());
		Assert.Equal(2, Host.Released(ids[1]));
		Assert.Equal(1, Host.Released(ids[3]));
	}

	[Fact]
	public void DisposeReleasesTheArrayWithItsRecords()
	{
		// ArrayRelease frees each held record and then the array block, so each id counts one
		// release; the second Dispose must not add another.
		ulong[] ids = NewIds(2);
		CIMTUserArray array = NewArray(ids);
		ulong arrayId = Host.Id(array.GetNative());
		array.Dispose();
		array.Dispose();
		Assert.Equal(1, Host.Released(arrayId));
		Assert.All(ids, id => Assert.Equal(1, Host.Released(id)));
	}

	// Each other kind: Add, AddCopy, Next, ToArray and Detach reach the host and come back typed.
	private static void CheckKind<TNode>(Func<IntPtr, IDisposable> newArray, Func<IntPtr, TNode> newNode, Func<TNode, IntPtr> native)
	{
		ulong[] ids = NewIds(2);
		// dynamic, because the arrays come back as IDisposable; each call binds at run time to the
		// kind's own Add, AddCopy, Next, ToArray, Detach and Total. NewArray<byte> and
		// NewRecord<byte> give the same layout whatever the type argument.
		dynamic array = newArray((IntPtr)Host.NewArray<byte>(Host.NewId()));
		Assert.Equal(MTRetCode.MT_RET_OK, array.Add(newNode((IntPtr)Host.NewRecord<byte>(ids[0]))));
		Assert.Equal(MTRetCode.MT_RET_OK, array.AddCopy(newNode((IntPtr)Host.NewRecord<byte>(ids[1]))));
		// uint literals, matching the uint position that the host's table functions take.
		TNode next = array.Next(1u);
		Assert.Equal(ids[1], Host.Id((void*)native(next)));
		TNode[] all = array.ToArray();
		Assert.Equal(ids, all.Select(node => Host.Id((void*)native(node))));
		TNode detached = array.Detach(0u);
		Assert.Equal(ids[0], Host.Id((void*)native(detached)));
		Assert.Equal(1u, array.Total());
	}

	[Fact]
	public void EveryArrayKindWrapsItsOwnRecords()
	{
		// Ten array kinds, each with its own record wrapper; the lambdas cast the raw pointer to
		// the kind's native type and read it back through GetNative.
		CheckKind(p => new CIMTAccountArray((IMTAccountArray*)p), p => new CIMTAccount((IMTAccount*)p), n => (IntPtr)n.GetNative());
		CheckKind(p => new CIMTOrderArray((IMTOrderArray*)p), p => new CIMTOrder((IMTOrder*)p), n => (IntPtr)n.GetNative());
		CheckKind(p => new CIMTPositionArray((IMTPositionArray*)p), p => new CIMTPosition((IMTPosition*)p), n => (IntPtr)n.GetNative());
		CheckKind(p => new CIMTDailyArray((IMTDailyArray*)p), p => new CIMTDaily((IMTDaily*)p), n => (IntPtr)n.GetNative());
		CheckKind(p => new CIMTDealArray((IMTDealArray*)p), p => new CIMTDeal((IMTDeal*)p), n => (IntPtr)n.GetNative());
		CheckKind(p => new CIMTExposureArray((IMTExposureArray*)p), p => new CIMTExposure((IMTExposure*)p), n => (IntPtr)n.GetNative());
		CheckKind(p => new CIMTConParamArray((IMTConParamArray*)p), p => new CIMTConParam((IMTConParam*)p), n => (IntPtr)n.GetNative());
		CheckKind(p => new CIMTOnlineArray((IMTOnlineArray*)p), p => new CIMTOnline((IMTOnline*)p), n => (IntPtr)n.GetNative());
		CheckKind(p => new CIMTRequestArray((IMTRequestArray*)p), p => new CIMTRequest((IMTRequest*)p), n => (IntPtr)n.GetNative());
		CheckKind(p => new CIMTSummaryArray((IMTSummaryArray*)p), p => new CIMTSummary((IMTSummary*)p), n => (IntPtr)n.GetNative());
	}
}
