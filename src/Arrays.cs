/*
 * Wraps eleven kinds of host arrays in managed classes of one shape, each holding a host array
 * pointer m_this and forwarding every operation to the matching entry of that array's
 * MTArrayTable, with m_this always as the first argument. Records go in as the pointer their
 * wrapper's GetNative returns. They come back from Detach and Next as a freshly made wrapper, or
 * as null when the host returns a null pointer. Status results are the host's uint cast to
 * MTRetCode. Release ends an array's use by calling the host release once and clearing m_this, so
 * every other method has to run before it.
 */
using System.Linq;

namespace QuasaVo.MT5CommonAPI
{
	// The host array behind each array base: every method calls the array's table (MTArrayTable).
	public unsafe partial class NativeAccountArray
	{
		/// <summary>
		/// Module1.Release calls entry 0 of the table with m_this and then sets m_this to null
		/// through the ref, so a second Release does nothing, while any later call that reads the
		/// table dereferences a null pointer.
		/// </summary>
		public void Release()
		{
			Module1.Release(ref m_this);
		}

		/// <summary>
		/// Both host pointers go to the table's Assign entry. A null source wrapper throws
		/// NullReferenceException on source.m_this before the host is reached.
		/// </summary>
		public MTRetCode Assign(NativeAccountArray source)
		{
			return (MTRetCode)MTArrayTable.Of(m_this)->Assign(m_this, source.m_this);
		}

		/// <summary>
		/// The host's uint status becomes MTRetCode by a plain cast: 0 reads as MT_RET_OK, and any
		/// other value passes through unchanged without a name.
		/// </summary>
		public MTRetCode Clear()
		{
			return (MTRetCode)MTArrayTable.Of(m_this)->Clear(m_this);
		}

		/// <summary>
		/// The array overload goes to the AddArray entry, not Add, so the overload the compiler
		/// binds decides the host function: a NativeAccountArray argument lands here and a
		/// CIMTAccount lands on the next method.
		/// </summary>
		public MTRetCode Add(NativeAccountArray source)
		{
			return (MTRetCode)MTArrayTable.Of(m_this)->AddArray(m_this, source.m_this);
		}

		/// <summary>
		/// The host gets the record's own pointer from GetNative, and the wrapper makes no copy of
		/// its own.
		/// </summary>
		public MTRetCode Add(CIMTAccount node)
		{
			return (MTRetCode)MTArrayTable.Of(m_this)->Add(m_this, node.GetNative());
		}

		/// <summary>
		/// Same pairing as Add: an array argument goes to AddCopyArray and a record argument goes
		/// to AddCopy.
		/// </summary>
		public MTRetCode AddCopy(NativeAccountArray source)
		{
			return (MTRetCode)MTArrayTable.Of(m_this)->AddCopyArray(m_this, source.m_this);
		}

		public MTRetCode AddCopy(CIMTAccount node)
		{
			return (MTRetCode)MTArrayTable.Of(m_this)->AddCopy(m_this, node.GetNative());
		}

		/// <summary>
		/// pos reaches the host as given, so any range check is the host's and shows only in the
		/// returned code.
		/// </summary>
		public MTRetCode Delete(uint pos)
		{
			return (MTRetCode)MTArrayTable.Of(m_this)->Delete(m_this, pos);
		}

		/// <summary>
		/// The bare pointer from the Detach entry is cast to IMTAccount*. A null maps to a null
		/// result, and any other pointer is wrapped in a new CIMTAccount.
		/// </summary>
		public CIMTAccount Detach(uint pos)
		{
			IMTAccount* node = (IMTAccount*)MTArrayTable.Of(m_this)->Detach(m_this, pos);
			return node != null ? new CIMTAccount(node) : null;
		}

		/// <summary>
		/// The position comes before the record, in the order the Update field's signature takes
		/// them: array, uint, record.
		/// </summary>
		public MTRetCode Update(uint pos, CIMTAccount node)
		{
			return (MTRetCode)MTArrayTable.Of(m_this)->Update(m_this, pos, node.GetNative());
		}

		public MTRetCode UpdateCopy(uint pos, CIMTAccount node)
		{
			return (MTRetCode)MTArrayTable.Of(m_this)->UpdateCopy(m_this, pos, node.GetNative());
		}

		/// <summary>
		/// shift is signed, so a negative value reaches the host as negative, while pos stays
		/// unsigned.
		/// </summary>
		public MTRetCode Shift(uint pos, int shift)
		{
			return (MTRetCode)MTArrayTable.Of(m_this)->Shift(m_this, pos, shift);
		}

		/// <summary>
		/// The count comes back as the host's raw uint with no MTRetCode cast, and ToArray sizes
		/// its result from it.
		/// </summary>
		public uint Total()
		{
			return MTArrayTable.Of(m_this)->Total(m_this);
		}

		/// <summary>
		/// Each call builds a new CIMTAccount, so two calls for one index give two distinct managed
		/// objects over the same host pointer.
		/// </summary>
		public CIMTAccount Next(uint index)
		{
			IMTAccount* node = (IMTAccount*)MTArrayTable.Of(m_this)->Next(m_this, index);
			return node != null ? new CIMTAccount(node) : null;
		}

		public CIMTAccount[] ToArray()
		{
			// Total is read once, then Next runs for each index from 0 up. With a total of 3,
			// Range(0, 3) yields 0, 1 and 2, giving three slots in that order. An index where Next
			// returns null leaves a null slot, and the length still equals the total.
			return Enumerable.Range(0, (int)Total()).Select(i => Next((uint)i)).ToArray();
		}
	}

	public unsafe partial class NativeOrderArray
	{
		public void Release()
		{
			// Same release path as the account array: entry 0 of the table, then m_this cleared,
			// so this wrapper can release its host array only once.
			Module1.Release(ref m_this);
		}

		public MTRetCode Assign(NativeOrderArray source)
		{
			return (MTRetCode)MTArrayTable.Of(m_this)->Assign(m_this, source.m_this);
		}

		public MTRetCode Clear()
		{
			return (MTRetCode)MTArrayTable.Of(m_this)->Clear(m_this);
		}

		public MTRetCode Add(NativeOrderArray source)
		{
			return (MTRetCode)MTArrayTable.Of(m_this)->AddArray(m_this, source.m_this);
		}

		public MTRetCode Add(CIMTOrder node)
		{
			return (MTRetCode)MTArrayTable.Of(m_this)->Add(m_this, node.GetNative());
		}

		public MTRetCode AddCopy(NativeOrderArray source)
		{
			return (MTRetCode)MTArrayTable.Of(m_this)->AddCopyArray(m_this, source.m_this);
		}

		public MTRetCode AddCopy(CIMTOrder node)
		{
			return (MTRetCode)MTArrayTable.Of(m_this)->AddCopy(m_this, node.GetNative());
		}

		public MTRetCode Delete(uint pos)
		{
			return (MTRetCode)MTArrayTable.Of(m_this)->Delete(m_this, pos);
		}

		public CIMTOrder Detach(uint pos)
		{
			// The cast to IMTOrder* is unchecked, so what the pointer really refers to is whatever
			// the host's Detach entry returns.
			IMTOrder* node = (IMTOrder*)MTArrayTable.Of(m_this)->Detach(m_this, pos);
			return node != null ? new CIMTOrder(node) : null;
		}

		public MTRetCode Update(uint pos, CIMTOrder node)
		{
			return (MTRetCode)MTArrayTable.Of(m_this)->Update(m_this, pos, node.GetNative());
		}

		public MTRetCode UpdateCopy(uint pos, CIMTOrder node)
		{
			return (MTRetCode)MTArrayTable.Of(m_this)->UpdateCopy(m_this, pos, node.GetNative());
		}

		public MTRetCode Shift(uint pos, int shift)
		{
			return (MTRetCode)MTArrayTable.Of(m_this)->Shift(m_this, pos, shift);
		}

		public uint Total()
		{
			return MTArrayTable.Of(m_this)->Total(m_this);
		}

		/// <summary>
		/// index reaches the host unchanged, and only a null result from the Next entry becomes
		/// null here.
		/// </summary>
		public CIMTOrder Next(uint index)
		{
			IMTOrder* node = (IMTOrder*)MTArrayTable.Of(m_this)->Next(m_this, index);
			return node != null ? new CIMTOrder(node) : null;
		}

		public CIMTOrder[] ToArray()
		{
			return Enumerable.Range(0, (int)Total()).Select(i => Next((uint)i)).ToArray();
		}
	}

	public unsafe partial class NativePositionArray
	{
		public void Release()
		{
			Module1.Release(ref m_this);
		}

		public MTRetCode Assign(NativePositionArray source)
		{
			// Each of the eleven classes reaches Assign through its own array's table, so source
			// and target are two separate host pointers handed over as they are.
			return (MTRetCode)MTArrayTable.Of(m_this)->Assign(m_this, source.m_this);
		}

		public MTRetCode Clear()
		{
			return (MTRetCode)MTArrayTable.Of(m_this)->Clear(m_this);
		}

		public MTRetCode Add(NativePositionArray source)
		{
			return (MTRetCode)MTArrayTable.Of(m_this)->AddArray(m_this, source.m_this);
		}

		public MTRetCode Add(CIMTPosition node)
		{
			return (MTRetCode)MTArrayTable.Of(m_this)->Add(m_this, node.GetNative());
		}

		public MTRetCode AddCopy(NativePositionArray source)
		{
			return (MTRetCode)MTArrayTable.Of(m_this)->AddCopyArray(m_this, source.m_this);
		}

		public MTRetCode AddCopy(CIMTPosition node)
		{
			// Only the host pointer of the position is passed, so the managed CIMTPosition object
			// is left as it was.
			return (MTRetCode)MTArrayTable.Of(m_this)->AddCopy(m_this, node.GetNative());
		}

		public MTRetCode Delete(uint pos)
		{
			return (MTRetCode)MTArrayTable.Of(m_this)->Delete(m_this, pos);
		}

		public CIMTPosition Detach(uint pos)
		{
			IMTPosition* node = (IMTPosition*)MTArrayTable.Of(m_this)->Detach(m_this, pos);
			return node != null ? new CIMTPosition(node) : null;
		}

		public MTRetCode Update(uint pos, CIMTPosition node)
		{
			return (MTRetCode)MTArrayTable.Of(m_this)->Update(m_this, pos, node.GetNative());
		}

		public MTRetCode UpdateCopy(uint pos, CIMTPosition node)
		{
			return (MTRetCode)MTArrayTable.Of(m_this)->UpdateCopy(m_this, pos, node.GetNative());
		}

		public MTRetCode Shift(uint pos, int shift)
		{
			return (MTRetCode)MTArrayTable.Of(m_this)->Shift(m_this, pos, shift);
		}

		public uint Total()
		{
			return MTArrayTable.Of(m_this)->Total(m_this);
		}

		public CIMTPosition Next(uint index)
		{
			IMTPosition* node = (IMTPosition*)MTArrayTable.Of(m_this)->Next(m_this, index);
			return node != null ? new CIMTPosition(node) : null;
		}

		public CIMTPosition[] ToArray()
		{
			// For an empty host array Total gives 0, Range(0, 0) is empty and the result is a
			// zero-length array with no Next calls.
			return Enumerable.Range(0, (int)Total()).Select(i => Next((uint)i)).ToArray();
		}
	}

	public unsafe partial class NativeDailyArray
	{
		public void Release()
		{
			Module1.Release(ref m_this);
		}

		public MTRetCode Assign(NativeDailyArray source)
		{
			// As elsewhere, source must be a non-null wrapper, since its m_this is read before the
			// table call.
			return (MTRetCode)MTArrayTable.Of(m_this)->Assign(m_this, source.m_this);
		}

		public MTRetCode Clear()
		{
			return (MTRetCode)MTArrayTable.Of(m_this)->Clear(m_this);
		}

		public MTRetCode Add(NativeDailyArray source)
		{
			return (MTRetCode)MTArrayTable.Of(m_this)->AddArray(m_this, source.m_this);
		}

		public MTRetCode Add(CIMTDaily node)
		{
			return (MTRetCode)MTArrayTable.Of(m_this)->Add(m_this, node.GetNative());
		}

		public MTRetCode AddCopy(NativeDailyArray source)
		{
			return (MTRetCode)MTArrayTable.Of(m_this)->AddCopyArray(m_this, source.m_this);
		}

		public MTRetCode AddCopy(CIMTDaily node)
		{
			return (MTRetCode)MTArrayTable.Of(m_this)->AddCopy(m_this, node.GetNative());
		}

		public MTRetCode Delete(uint pos)
		{
			return (MTRetCode)MTArrayTable.Of(m_this)->Delete(m_this, pos);
		}

		public CIMTDaily Detach(uint pos)
		{
			// A non-null pointer becomes a new CIMTDaily each time, and the wrapper keeps no link
			// to the array it came from.
			IMTDaily* node = (IMTDaily*)MTArrayTable.Of(m_this)->Detach(m_this, pos);
			return node != null ? new CIMTDaily(node) : null;
		}

		public MTRetCode Update(uint pos, CIMTDaily node)
		{
			return (MTRetCode)MTArrayTable.Of(m_this)->Update(m_this, pos, node.GetNative());
		}

		public MTRetCode UpdateCopy(uint pos, CIMTDaily node)
		{
			return (MTRetCode)MTArrayTable.Of(m_this)->UpdateCopy(m_this, pos, node.GetNative());
		}

		public MTRetCode Shift(uint pos, int shift)
		{
			// For example, pos 2 and shift -1 reach the Shift entry as 2 and -1, and the meaning
			// of the move is the host's.
			return (MTRetCode)MTArrayTable.Of(m_this)->Shift(m_this, pos, shift);
		}

		public uint Total()
		{
			return MTArrayTable.Of(m_this)->Total(m_this);
		}

		public CIMTDaily Next(uint index)
		{
			IMTDaily* node = (IMTDaily*)MTArrayTable.Of(m_this)->Next(m_this, index);
			return node != null ? new CIMTDaily(node) : null;
		}

		public CIMTDaily[] ToArray()
		{
			return Enumerable.Range(0, (int)Total()).Select(i => Next((uint)i)).ToArray();
		}
	}

	public unsafe partial class NativeDealArray
	{
		public void Release()
		{
			Module1.Release(ref m_this);
		}

		public MTRetCode Assign(NativeDealArray source)
		{
			return (MTRetCode)MTArrayTable.Of(m_this)->Assign(m_this, source.m_this);
		}

		public MTRetCode Clear()
		{
			return (MTRetCode)MTArrayTable.Of(m_this)->Clear(m_this);
		}

		public MTRetCode Add(NativeDealArray source)
		{
			return (MTRetCode)MTArrayTable.Of(m_this)->AddArray(m_this, source.m_this);
		}

		public MTRetCode Add(CIMTDeal node)
		{
			// The record pointer is taken through GetNative at call time, so a CIMTDeal whose
			// GetNative returns null hands the host a null pointer.
			return (MTRetCode)MTArrayTable.Of(m_this)->Add(m_this, node.GetNative());
		}

		public MTRetCode AddCopy(NativeDealArray source)
		{
			return (MTRetCode)MTArrayTable.Of(m_this)->AddCopyArray(m_this, source.m_this);
		}

		public MTRetCode AddCopy(CIMTDeal node)
		{
			return (MTRetCode)MTArrayTable.Of(m_this)->AddCopy(m_this, node.GetNative());
		}

		public MTRetCode Delete(uint pos)
		{
			return (MTRetCode)MTArrayTable.Of(m_this)->Delete(m_this, pos);
		}

		public CIMTDeal Detach(uint pos)
		{
			IMTDeal* node = (IMTDeal*)MTArrayTable.Of(m_this)->Detach(m_this, pos);
			return node != null ? new CIMTDeal(node) : null;
		}

		public MTRetCode Update(uint pos, CIMTDeal node)
		{
			return (MTRetCode)MTArrayTable.Of(m_this)->Update(m_this, pos, node.GetNative());
		}

		public MTRetCode UpdateCopy(uint pos, CIMTDeal node)
		{
			return (MTRetCode)MTArrayTable.Of(m_this)->UpdateCopy(m_this, pos, node.GetNative());
		}

		public MTRetCode Shift(uint pos, int shift)
		{
			return (MTRetCode)MTArrayTable.Of(m_this)->Shift(m_this, pos, shift);
		}

		public uint Total()
		{
			return MTArrayTable.Of(m_this)->Total(m_this);
		}

		public CIMTDeal Next(uint index)
		{
			// Walking indexes from 0 to Total minus 1 with Next is what ToArray does; calling Next
			// directly gives one element without building the whole array.
			IMTDeal* node = (IMTDeal*)MTArrayTable.Of(m_this)->Next(m_this, index);
			return node != null ? new CIMTDeal(node) : null;
		}

		public CIMTDeal[] ToArray()
		{
			return Enumerable.Range(0, (int)Total()).Select(i => Next((uint)i)).ToArray();
		}
	}

	public unsafe partial class NativeExposureArray
	{
		public void Release()
		{
			Module1.Release(ref m_this);
		}

		public MTRetCode Assign(NativeExposureArray source)
		{
			return (MTRetCode)MTArrayTable.Of(m_this)->Assign(m_this, source.m_this);
		}

		public MTRetCode Clear()
		{
			return (MTRetCode)MTArrayTable.Of(m_this)->Clear(m_this);
		}

		public MTRetCode Add(NativeExposureArray source)
		{
			return (MTRetCode)MTArrayTable.Of(m_this)->AddArray(m_this, source.m_this);
		}

		public MTRetCode Add(CIMTExposure node)
		{
			// Exposure records follow the same path: GetNative pointer in, host status out as
			// MTRetCode.
			return (MTRetCode)MTArrayTable.Of(m_this)->Add(m_this, node.GetNative());
		}

		public MTRetCode AddCopy(NativeExposureArray source)
		{
			return (MTRetCode)MTArrayTable.Of(m_this)->AddCopyArray(m_this, source.m_this);
		}

		public MTRetCode AddCopy(CIMTExposure node)
		{
			return (MTRetCode)MTArrayTable.Of(m_this)->AddCopy(m_this, node.GetNative());
		}

		public MTRetCode Delete(uint pos)
		{
			return (MTRetCode)MTArrayTable.Of(m_this)->Delete(m_this, pos);
		}

		public CIMTExposure Detach(uint pos)
		{
			// Detach yields a wrapper or null exactly as Next does, so callers check for null in
			// both cases.
			IMTExposure* node = (IMTExposure*)MTArrayTable.Of(m_this)->Detach(m_this, pos);
			return node != null ? new CIMTExposure(node) : null;
		}

		public MTRetCode Update(uint pos, CIMTExposure node)
		{
			return (MTRetCode)MTArrayTable.Of(m_this)->Update(m_this, pos, node.GetNative());
		}

		public MTRetCode UpdateCopy(uint pos, CIMTExposure node)
		{
			return (MTRetCode)MTArrayTable.Of(m_this)->UpdateCopy(m_this, pos, node.GetNative());
		}

		public MTRetCode Shift(uint pos, int shift)
		{
			return (MTRetCode)MTArrayTable.Of(m_this)->Shift(m_this, pos, shift);
		}

		public uint Total()
		{
			return MTArrayTable.Of(m_this)->Total(m_this);
		}

		public CIMTExposure Next(uint index)
		{
			IMTExposure* node = (IMTExposure*)MTArrayTable.Of(m_this)->Next(m_this, index);
			return node != null ? new CIMTExposure(node) : null;
		}

		public CIMTExposure[] ToArray()
		{
			return Enumerable.Range(0, (int)Total()).Select(i => Next((uint)i)).ToArray();
		}
	}

	public unsafe partial class ParamArrayHandle
	{
		public void Release()
		{
			Module1.Release(ref m_this);
		}

		public MTRetCode Assign(ParamArrayHandle source)
		{
			return (MTRetCode)MTArrayTable.Of(m_this)->Assign(m_this, source.m_this);
		}

		public MTRetCode Clear()
		{
			return (MTRetCode)MTArrayTable.Of(m_this)->Clear(m_this);
		}

		public MTRetCode Add(ParamArrayHandle source)
		{
			// The elements here are CIMTConParam records, but the table and the AddArray entry are
			// the same as for every other array class.
			return (MTRetCode)MTArrayTable.Of(m_this)->AddArray(m_this, source.m_this);
		}

		public MTRetCode Add(CIMTConParam node)
		{
			return (MTRetCode)MTArrayTable.Of(m_this)->Add(m_this, node.GetNative());
		}

		public MTRetCode AddCopy(ParamArrayHandle source)
		{
			return (MTRetCode)MTArrayTable.Of(m_this)->AddCopyArray(m_this, source.m_this);
		}

		public MTRetCode AddCopy(CIMTConParam node)
		{
			return (MTRetCode)MTArrayTable.Of(m_this)->AddCopy(m_this, node.GetNative());
		}

		public MTRetCode Delete(uint pos)
		{
			return (MTRetCode)MTArrayTable.Of(m_this)->Delete(m_this, pos);
		}

		public CIMTConParam Detach(uint pos)
		{
			IMTConParam* node = (IMTConParam*)MTArrayTable.Of(m_this)->Detach(m_this, pos);
			return node != null ? new CIMTConParam(node) : null;
		}

		public MTRetCode Update(uint pos, CIMTConParam node)
		{
			return (MTRetCode)MTArrayTable.Of(m_this)->Update(m_this, pos, node.GetNative());
		}

		public MTRetCode UpdateCopy(uint pos, CIMTConParam node)
		{
			return (MTRetCode)MTArrayTable.Of(m_this)->UpdateCopy(m_this, pos, node.GetNative());
		}

		public MTRetCode Shift(uint pos, int shift)
		{
			return (MTRetCode)MTArrayTable.Of(m_this)->Shift(m_this, pos, shift);
		}

		public uint Total()
		{
			return MTArrayTable.Of(m_this)->Total(m_this);
		}

		public CIMTConParam Next(uint index)
		{
			IMTConParam* node = (IMTConParam*)MTArrayTable.Of(m_this)->Next(m_this, index);
			// A null from the host gives a null CIMTConParam rather than an exception.
			return node != null ? new CIMTConParam(node) : null;
		}

		public CIMTConParam[] ToArray()
		{
			return Enumerable.Range(0, (int)Total()).Select(i => Next((uint)i)).ToArray();
		}
	}

	public unsafe partial class OnlineArrayBase
	{
		public void Release()
		{
			Module1.Release(ref m_this);
		}

		public MTRetCode Assign(OnlineArrayBase source)
		{
			return (MTRetCode)MTArrayTable.Of(m_this)->Assign(m_this, source.m_this);
		}

		public MTRetCode Clear()
		{
			return (MTRetCode)MTArrayTable.Of(m_this)->Clear(m_this);
		}

		public MTRetCode Add(OnlineArrayBase source)
		{
			return (MTRetCode)MTArrayTable.Of(m_this)->AddArray(m_this, source.m_this);
		}

		public MTRetCode Add(CIMTOnline node)
		{
			// Online records go in through GetNative like every other element kind, one table call
			// per record.
			return (MTRetCode)MTArrayTable.Of(m_this)->Add(m_this, node.GetNative());
		}

		public MTRetCode AddCopy(OnlineArrayBase source)
		{
			return (MTRetCode)MTArrayTable.Of(m_this)->AddCopyArray(m_this, source.m_this);
		}

		public MTRetCode AddCopy(CIMTOnline node)
		{
			return (MTRetCode)MTArrayTable.Of(m_this)->AddCopy(m_this, node.GetNative());
		}

		public MTRetCode Delete(uint pos)
		{
			return (MTRetCode)MTArrayTable.Of(m_this)->Delete(m_this, pos);
		}

		public CIMTOnline Detach(uint pos)
		{
			IMTOnline* node = (IMTOnline*)MTArrayTable.Of(m_this)->Detach(m_this, pos);
			return node != null ? new CIMTOnline(node) : null;
		}

		public MTRetCode Update(uint pos, CIMTOnline node)
		{
			return (MTRetCode)MTArrayTable.Of(m_this)->Update(m_this, pos, node.GetNative());
		}

		public MTRetCode UpdateCopy(uint pos, CIMTOnline node)
		{
			return (MTRetCode)MTArrayTable.Of(m_this)->UpdateCopy(m_this, pos, node.GetNative());
		}

		public MTRetCode Shift(uint pos, int shift)
		{
			return (MTRetCode)MTArrayTable.Of(m_this)->Shift(m_this, pos, shift);
		}

		public uint Total()
		{
			return MTArrayTable.Of(m_this)->Total(m_this);
		}

		public CIMTOnline Next(uint index)
		{
			IMTOnline* node = (IMTOnline*)MTArrayTable.Of(m_this)->Next(m_this, index);
			// New CIMTOnline on each non-null pointer; comparing two results by reference tells
			// nothing about whether they share a host record.
			return node != null ? new CIMTOnline(node) : null;
		}

		public CIMTOnline[] ToArray()
		{
			return Enumerable.Range(0, (int)Total()).Select(i => Next((uint)i)).ToArray();
		}
	}

	public unsafe partial class RequestArrayBase
	{
		public void Release()
		{
			Module1.Release(ref m_this);
		}

		public MTRetCode Assign(RequestArrayBase source)
		{
			return (MTRetCode)MTArrayTable.Of(m_this)->Assign(m_this, source.m_this);
		}

		public MTRetCode Clear()
		{
			return (MTRetCode)MTArrayTable.Of(m_this)->Clear(m_this);
		}

		public MTRetCode Add(RequestArrayBase source)
		{
			return (MTRetCode)MTArrayTable.Of(m_this)->AddArray(m_this, source.m_this);
		}

		public MTRetCode Add(CIMTRequest node)
		{
			// One table call per request, with the returned uint cast to MTRetCode.
			return (MTRetCode)MTArrayTable.Of(m_this)->Add(m_this, node.GetNative());
		}

		public MTRetCode AddCopy(RequestArrayBase source)
		{
			return (MTRetCode)MTArrayTable.Of(m_this)->AddCopyArray(m_this, source.m_this);
		}

		public MTRetCode AddCopy(CIMTRequest node)
		{
			return (MTRetCode)MTArrayTable.Of(m_this)->AddCopy(m_this, node.GetNative());
		}

		public MTRetCode Delete(uint pos)
		{
			return (MTRetCode)MTArrayTable.Of(m_this)->Delete(m_this, pos);
		}

		public CIMTRequest Detach(uint pos)
		{
			IMTRequest* node = (IMTRequest*)MTArrayTable.Of(m_this)->Detach(m_this, pos);
			return node != null ? new CIMTRequest(node) : null;
		}

		public MTRetCode Update(uint pos, CIMTRequest node)
		{
			return (MTRetCode)MTArrayTable.Of(m_this)->Update(m_this, pos, node.GetNative());
		}

		public MTRetCode UpdateCopy(uint pos, CIMTRequest node)
		{
			return (MTRetCode)MTArrayTable.Of(m_this)->UpdateCopy(m_this, pos, node.GetNative());
		}

		public MTRetCode Shift(uint pos, int shift)
		{
			return (MTRetCode)MTArrayTable.Of(m_this)->Shift(m_this, pos, shift);
		}

		public uint Total()
		{
			return MTArrayTable.Of(m_this)->Total(m_this);
		}

		public CIMTRequest Next(uint index)
		{
			IMTRequest* node = (IMTRequest*)MTArrayTable.Of(m_this)->Next(m_this, index);
			return node != null ? new CIMTRequest(node) : null;
		}

		public CIMTRequest[] ToArray()
		{
			// The result array holds wrappers in host order, from index 0 to the total minus 1.
			return Enumerable.Range(0, (int)Total()).Select(i => Next((uint)i)).ToArray();
		}
	}

	public unsafe partial class SummaryArrayBase
	{
		public void Release()
		{
			Module1.Release(ref m_this);
		}

		public MTRetCode Assign(SummaryArrayBase source)
		{
			return (MTRetCode)MTArrayTable.Of(m_this)->Assign(m_this, source.m_this);
		}

		public MTRetCode Clear()
		{
			return (MTRetCode)MTArrayTable.Of(m_this)->Clear(m_this);
		}

		public MTRetCode Add(SummaryArrayBase source)
		{
			return (MTRetCode)MTArrayTable.Of(m_this)->AddArray(m_this, source.m_this);
		}

		public MTRetCode Add(CIMTSummary node)
		{
			// Summary records pass through the Add entry with their GetNative pointer, the same as
			// every other kind here.
			return (MTRetCode)MTArrayTable.Of(m_this)->Add(m_this, node.GetNative());
		}

		public MTRetCode AddCopy(SummaryArrayBase source)
		{
			return (MTRetCode)MTArrayTable.Of(m_this)->AddCopyArray(m_this, source.m_this);
		}

		public MTRetCode AddCopy(CIMTSummary node)
		{
			return (MTRetCode)MTArrayTable.Of(m_this)->AddCopy(m_this, node.GetNative());
		}

		public MTRetCode Delete(uint pos)
		{
			return (MTRetCode)MTArrayTable.Of(m_this)->Delete(m_this, pos);
		}

		public CIMTSummary Detach(uint pos)
		{
			IMTSummary* node = (IMTSummary*)MTArrayTable.Of(m_this)->Detach(m_this, pos);
			return node != null ? new CIMTSummary(node) : null;
		}

		public MTRetCode Update(uint pos, CIMTSummary node)
		{
			return (MTRetCode)MTArrayTable.Of(m_this)->Update(m_this, pos, node.GetNative());
		}

		public MTRetCode UpdateCopy(uint pos, CIMTSummary node)
		{
			return (MTRetCode)MTArrayTable.Of(m_this)->UpdateCopy(m_this, pos, node.GetNative());
		}

		public MTRetCode Shift(uint pos, int shift)
		{
			return (MTRetCode)MTArrayTable.Of(m_this)->Shift(m_this, pos, shift);
		}

		public uint Total()
		{
			return MTArrayTable.Of(m_this)->Total(m_this);
		}

		public CIMTSummary Next(uint index)
		{
			IMTSummary* node = (IMTSummary*)MTArrayTable.Of(m_this)->Next(m_this, index);
			return node != null ? new CIMTSummary(node) : null;
		}

		public CIMTSummary[] ToArray()
		{
			// Total is read once before the loop, so the result length matches that single
			// reading.
			return Enumerable.Range(0, (int)Total()).Select(i => Next((uint)i)).ToArray();
		}
	}

	public unsafe partial class UserArrayBase
	{
		public void Release()
		{
			// Releasing through this class clears m_this, so every later method on the same
			// wrapper reads a table through a null pointer.
			Module1.Release(ref m_this);
		}

		public MTRetCode Assign(UserArrayBase source)
		{
			return (MTRetCode)MTArrayTable.Of(m_this)->Assign(m_this, source.m_this);
		}

		public MTRetCode Clear()
		{
			return (MTRetCode)MTArrayTable.Of(m_this)->Clear(m_this);
		}

		public MTRetCode Add(UserArrayBase source)
		{
			return (MTRetCode)MTArrayTable.Of(m_this)->AddArray(m_this, source.m_this);
		}

		public MTRetCode Add(CIMTUser node)
		{
			// The example's users.Add calls land here, one Add entry call per user, each with that
			// user's host pointer.
			return (MTRetCode)MTArrayTable.Of(m_this)->Add(m_this, node.GetNative());
		}

		public MTRetCode AddCopy(UserArrayBase source)
		{
			return (MTRetCode)MTArrayTable.Of(m_this)->AddCopyArray(m_this, source.m_this);
		}

		public MTRetCode AddCopy(CIMTUser node)
		{
			return (MTRetCode)MTArrayTable.Of(m_this)->AddCopy(m_this, node.GetNative());
		}

		public MTRetCode Delete(uint pos)
		{
			return (MTRetCode)MTArrayTable.Of(m_this)->Delete(m_this, pos);
		}

		public CIMTUser Detach(uint pos)
		{
			IMTUser* node = (IMTUser*)MTArrayTable.Of(m_this)->Detach(m_this, pos);
			return node != null ? new CIMTUser(node) : null;
		}

		public MTRetCode Update(uint pos, CIMTUser node)
		{
			return (MTRetCode)MTArrayTable.Of(m_this)->Update(m_this, pos, node.GetNative());
		}

		public MTRetCode UpdateCopy(uint pos, CIMTUser node)
		{
			return (MTRetCode)MTArrayTable.Of(m_this)->UpdateCopy(m_this, pos, node.GetNative());
		}

		public MTRetCode Shift(uint pos, int shift)
		{
			return (MTRetCode)MTArrayTable.Of(m_this)->Shift(m_this, pos, shift);
		}

		public uint Total()
		{
			return MTArrayTable.Of(m_this)->Total(m_this);
		}

		public CIMTUser Next(uint index)
		{
			IMTUser* node = (IMTUser*)MTArrayTable.Of(m_this)->Next(m_this, index);
			return node != null ? new CIMTUser(node) : null;
		}

		public CIMTUser[] ToArray()
		{
			// In the example, two added users give Range(0, 2), so Next(0) and Next(1) are called
			// and the id list is printed in that order.
			return Enumerable.Range(0, (int)Total()).Select(i => Next((uint)i)).ToArray();
		}
	}
}
