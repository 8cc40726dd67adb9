/*
 * Wraps native trading-server objects (positions, daily records, deals, executions, exposures,
 * mail and news) in managed classes, and adapts native event sinks to overridable C# callbacks.
 * Each wrapper keeps a raw interface pointer, and disposing it hands the pointer to Release. Each
 * sink base binds its virtual handlers to delegate fields in its constructor, and RegisterNative
 * passes those delegates to Module1.NewSink, which fills m_sink. When an event fires, the handler
 * drops null pointers, wraps the rest in a new managed object and calls the public On* method. Any
 * exception is caught there and written with Debug.WriteLine, which is compiled in because DEBUG
 * is defined on this line.
 */
#define DEBUG
using System;
using System.Runtime.InteropServices;
using System.Security;
using QuasaVo.MT5CommonAPI;
namespace QuasaVo.MT5CommonAPI;

/// <summary>
/// Position sink adapter: it overrides the base's native handlers, so each position event reaches
/// one of the public On* methods below; call RegisterSink before expecting any callbacks.
/// </summary>
public class CIMTPositionSink : PositionSinkBase
{
	public MTRetCode RegisterSink() {
		return RegisterNative();
	}

	/// <summary>
	/// Reinterprets the base's sink pointer as the position-sink interface; the result is whatever
	/// m_sink holds, so it is only meaningful after registration has filled it.
	/// </summary>
	public unsafe IMTPositionSink* GetNative()
	{
		return (IMTPositionSink*)base.m_sink;
	}

	/// <summary>
	/// Default handlers do nothing; subclasses override only the events they care about.
	/// </summary>
	public virtual void OnPositionAdd(CIMTPosition position)
	{
	}

	public virtual void OnPositionUpdate(CIMTPosition position)
	{
	}

	public virtual void OnPositionDelete(CIMTPosition position)
	{
	}

	public virtual void OnPositionClean(ulong login)
	{
	}

	public virtual void OnPositionSync()
	{
	}

	/// <summary>
	/// A null record is dropped without notifying the subclass, and each non-null one gets a fresh
	/// CIMTPosition wrapper that this method does not dispose.
	/// </summary>
	protected unsafe override void AddNative(IMTPosition* position)
	{
		if (position != null)
		{
			try
			{
				OnPositionAdd(new CIMTPosition(position));
			}
			catch (Exception ex)
			{
				// Catching here keeps an exception thrown by a subclass handler from leaving the
				// callback; it is only logged to debug output.
				System.Diagnostics.Debug.WriteLine(ex.ToString());
			}
		}
	}

	protected unsafe override void UpdateNative(IMTPosition* position)
	{
		if (position != null)
		{
			try
			{
				OnPositionUpdate(new CIMTPosition(position));
			}
			catch (Exception ex)
			{
				System.Diagnostics.Debug.WriteLine(ex.ToString());
			}
		}
	}

	protected unsafe override void DeleteNative(IMTPosition* position)
	{
		if (position != null)
		{
			try
			{
				OnPositionDelete(new CIMTPosition(position));
			}
			catch (Exception ex)
			{
				System.Diagnostics.Debug.WriteLine(ex.ToString());
			}
		}
	}

	/// <summary>
	/// No pointer check is needed here because only a login number is passed through.
	/// </summary>
	protected override void CleanNative(ulong login)
	{
		try
		{
			OnPositionClean(login);
		}
		catch (Exception ex)
		{
			System.Diagnostics.Debug.WriteLine(ex.ToString());
		}
	}

	protected override void SyncNative()
	{
		try
		{
			OnPositionSync();
		}
		catch (Exception ex)
		{
			System.Diagnostics.Debug.WriteLine(ex.ToString());
		}
	}
}

public partial class CIMTDaily : IDisposable
{
	/// <summary>
	/// Native daily record owned through this wrapper; the constructor stores it exactly as given,
	/// including null.
	/// </summary>
	private unsafe IMTDaily* m_this;

	public unsafe CIMTDaily(IMTDaily* ptr)
	{
		m_this = ptr;
	}

	public unsafe IMTDaily* GetNative()
	{
		return m_this;
	}

	/// <summary>
	/// Only the explicit path (disposing true) calls Release; with false, nothing is freed.
	/// </summary>
	protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		if (disposing)
		{
			Release();
		}
	}

	/// <summary>
	/// Suppressing finalization after Dispose(true) means no later finalizer pass repeats the
	/// cleanup.
	/// </summary>
	public void Dispose()
	{
		Dispose(true);
		GC.SuppressFinalize(this);
	}
}

public partial class NativeDailyArray : IDisposable
{
	/// <summary>
	/// Protected so that derived array classes can reach the same native array pointer.
	/// </summary>
	protected unsafe IMTDailyArray* m_this;

	public unsafe NativeDailyArray(IMTDailyArray* ptr)
	{
		m_this = ptr;
	}

	public unsafe IMTDailyArray* GetNative()
	{
		return m_this;
	}

	protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		if (disposing)
		{
			Release();
		}
	}

	public void Dispose()
	{
		Dispose(true);
		GC.SuppressFinalize(this);
	}
}

/// <summary>
/// Typed facade over NativeDailyArray; every method forwards unchanged to the base member with the
/// same name and returns its result or code.
/// </summary>
public class CIMTDailyArray : NativeDailyArray
{
	public unsafe CIMTDailyArray(IMTDailyArray* ptr)
		: base(ptr)
	{
	}

	public MTRetCode Assign(CIMTDailyArray source)
	{
		return base.Assign(source);
	}

	public MTRetCode Clear()
	{
		return base.Clear();
	}

	public MTRetCode Add(CIMTDailyArray source)
	{
		return base.Add(source);
	}

	public MTRetCode Add(CIMTDaily node)
	{
		return base.Add(node);
	}

	public MTRetCode AddCopy(CIMTDailyArray source)
	{
		return base.AddCopy(source);
	}

	public MTRetCode AddCopy(CIMTDaily node)
	{
		return base.AddCopy(node);
	}

	/// <summary>
	/// Delete takes a position index, while Detach below returns the element at that index as a
	/// CIMTDaily wrapper instead of only a result code.
	/// </summary>
	public MTRetCode Delete(uint pos)
	{
		return base.Delete(pos);
	}

	public CIMTDaily Detach(uint pos)
	{
		return base.Detach(pos);
	}

	public MTRetCode Update(uint pos, CIMTDaily node)
	{
		return base.Update(pos, node);
	}

	public MTRetCode UpdateCopy(uint pos, CIMTDaily node)
	{
		return base.UpdateCopy(pos, node);
	}

	/// <summary>
	/// The signed shift lets an element at pos be moved in either direction; the result code
	/// reports the outcome.
	/// </summary>
	public MTRetCode Shift(uint pos, int shift)
	{
		return base.Shift(pos, shift);
	}

	public uint Total()
	{
		return base.Total();
	}

	/// <summary>
	/// Index-based access; check it against Total() when iterating.
	/// </summary>
	public CIMTDaily Next(uint index)
	{
		return base.Next(index);
	}

	public CIMTDaily[] ToArray()
	{
		return base.ToArray();
	}
}

public class NativeDailySinkBase : IDisposable
{
	/// <summary>
	/// Stays null until a successful RegisterNative writes it through the ref parameter, and is
	/// reset to null by Release.
	/// </summary>
	protected unsafe CNativeDailySink* m_sink;

	public unsafe NativeDailySinkBase()
	{
		m_sink = null;
	}

	/// <summary>
	/// Safe to call repeatedly: the null check plus the reset below turn a second Release or
	/// Dispose into a no-op.
	/// </summary>
	public virtual unsafe void Release()
	{
		if (m_sink != null)
		{
			// Frees the native sink with the size argument this type passes, then clears the field
			// so the freed pointer is never used again.
			Module1.delete(m_sink, 24u);
			m_sink = null;
		}
	}

	protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		if (disposing)
		{
			Release();
		}
	}

	public void Dispose()
	{
		Dispose(true);
		GC.SuppressFinalize(this);
	}
}

public class DailySinkBase : NativeDailySinkBase
{
	/// <summary>
	/// One delegate type per native event: three take a record pointer, Clean takes an id and Sync
	/// takes nothing.
	/// </summary>
	private unsafe delegate void AddDelegate(IMTDaily* record);

	private unsafe delegate void UpdateDelegate(IMTDaily* record);

	private unsafe delegate void DeleteDelegate(IMTDaily* record);

	private delegate void CleanDelegate(ulong id);

	private delegate void SyncDelegate();

	/// <summary>
	/// Kept in fields so the delegates stay referenced for as long as this sink object lives, not
	/// only during the RegisterNative call.
	/// </summary>
	private unsafe AddDelegate m_add;

	private UpdateDelegate m_update;

	private DeleteDelegate m_delete;

	private CleanDelegate m_clean;

	private SyncDelegate m_sync;

	/// <summary>
	/// Binding virtual methods as method groups yields delegates that dispatch to the most-derived
	/// overrides, so a subclass such as CIMTDailySink receives the calls.
	/// </summary>
	public unsafe DailySinkBase()
	{
		m_add = AddNative;
		m_update = UpdateNative;
		m_delete = DeleteNative;
		m_clean = CleanNative;
		m_sync = SyncNative;
	}

	/// <summary>
	/// Passes the five delegates in add, update, delete, clean, sync order; NewSink stores the
	/// created sink into m_sink through ref.
	/// </summary>
	protected unsafe MTRetCode RegisterNative()
	{
		return Module1.NewSink(ref m_sink, m_add, m_update, m_delete, m_clean, m_sync);
	}

	/// <summary>
	/// Empty defaults, so events a subclass does not override are silently ignored.
	/// </summary>
	protected virtual unsafe void AddNative(IMTDaily* record)
	{
	}

	protected virtual unsafe void UpdateNative(IMTDaily* record)
	{
	}

	protected virtual unsafe void DeleteNative(IMTDaily* record)
	{
	}

	protected virtual void CleanNative(ulong id)
	{
	}

	protected virtual void SyncNative()
	{
	}
}

public class CIMTDailySink : DailySinkBase
{
	public MTRetCode RegisterSink() {
		return RegisterNative();
	}

	/// <summary>
	/// Returns null if RegisterSink has not yet succeeded, since the base constructor starts m_sink
	/// as null.
	/// </summary>
	public unsafe IMTDailySink* GetNative()
	{
		return (IMTDailySink*)m_sink;
	}

	public virtual void OnDailyAdd(CIMTDaily daily)
	{
	}

	public virtual void OnDailyUpdate(CIMTDaily daily)
	{
	}

	public virtual void OnDailyDelete(CIMTDaily daily)
	{
	}

	public virtual void OnDailyClean(ulong login)
	{
	}

	public virtual void OnDailySync()
	{
	}

	/// <summary>
	/// Same pattern as the position sink: skip null, wrap, call the public handler and log any
	/// exception it throws.
	/// </summary>
	protected unsafe override void AddNative(IMTDaily* daily)
	{
		if (daily != null)
		{
			try
			{
				OnDailyAdd(new CIMTDaily(daily));
			}
			catch (Exception ex)
			{
				System.Diagnostics.Debug.WriteLine(ex.ToString());
			}
		}
	}

	protected unsafe override void UpdateNative(IMTDaily* daily)
	{
		if (daily != null)
		{
			try
			{
				OnDailyUpdate(new CIMTDaily(daily));
			}
			catch (Exception ex)
			{
				System.Diagnostics.Debug.WriteLine(ex.ToString());
			}
		}
	}

	protected unsafe override void DeleteNative(IMTDaily* daily)
	{
		if (daily != null)
		{
			try
			{
				OnDailyDelete(new CIMTDaily(daily));
			}
			catch (Exception ex)
			{
				System.Diagnostics.Debug.WriteLine(ex.ToString());
			}
		}
	}

	/// <summary>
	/// The base passes an id; here it is forwarded to OnDailyClean as the login.
	/// </summary>
	protected override void CleanNative(ulong login)
	{
		try
		{
			OnDailyClean(login);
		}
		catch (Exception ex)
		{
			System.Diagnostics.Debug.WriteLine(ex.ToString());
		}
	}

	protected override void SyncNative()
	{
		try
		{
			OnDailySync();
		}
		catch (Exception ex)
		{
			System.Diagnostics.Debug.WriteLine(ex.ToString());
		}
	}
}

public partial class CIMTDeal : IDisposable
{
	/// <summary>
	/// DEAL_FIRST and DEAL_LAST alias the first and last real actions (0 and 19) so callers can
	/// range-check a value.
	/// </summary>
	public enum EnDealAction
	{
		DEAL_BUY = 0,
		DEAL_SELL = 1,
		DEAL_BALANCE = 2,
		DEAL_CREDIT = 3,
		DEAL_CHARGE = 4,
		DEAL_CORRECTION = 5,
		DEAL_BONUS = 6,
		DEAL_COMMISSION = 7,
		DEAL_COMMISSION_DAILY = 8,
		DEAL_COMMISSION_MONTHLY = 9,
		DEAL_AGENT_DAILY = 10,
		DEAL_AGENT_MONTHLY = 11,
		DEAL_INTERESTRATE = 12,
		DEAL_BUY_CANCELED = 13,
		DEAL_SELL_CANCELED = 14,
		DEAL_DIVIDEND = 15,
		DEAL_DIVIDEND_FRANKED = 16,
		DEAL_TAX = 17,
		DEAL_AGENT = 18,
		DEAL_SO_COMPENSATION = 19,
		DEAL_FIRST = 0,
		DEAL_LAST = 19
	}

	public enum EnDealReason
	{
		DEAL_REASON_CLIENT = 0,
		DEAL_REASON_EXPERT = 1,
		DEAL_REASON_DEALER = 2,
		DEAL_REASON_SL = 3,
		DEAL_REASON_TP = 4,
		DEAL_REASON_SO = 5,
		DEAL_REASON_ROLLOVER = 6,
		DEAL_REASON_EXTERNAL_CLIENT = 7,
		DEAL_REASON_VMARGIN = 8,
		DEAL_REASON_GATEWAY = 9,
		DEAL_REASON_SIGNAL = 10,
		DEAL_REASON_SETTLEMENT = 11,
		DEAL_REASON_TRANSFER = 12,
		DEAL_REASON_SYNC = 13,
		DEAL_REASON_EXTERNAL_SERVICE = 14,
		DEAL_REASON_MIGRATION = 15,
		DEAL_REASON_MOBILE = 16,
		DEAL_REASON_WEB = 17,
		DEAL_REASON_SPLIT = 18,
		DEAL_REASON_FIRST = 0,
		DEAL_REASON_LAST = 18
	}

	public enum EnEntryFlag
	{
		ENTRY_IN = 0,
		ENTRY_OUT = 1,
		ENTRY_INOUT = 2,
		ENTRY_OUT_BY = 3,
		ENTRY_FIRST = 0,
		ENTRY_LAST = 3
	}

	/// <summary>
	/// Bit flags meant to be combined; MODIFY_FLAGS_ALL is 0xFF, the OR of all eight single bits
	/// from 1 through 0x80.
	/// </summary>
	public enum EnTradeModifyFlags
	{
		MODIFY_FLAGS_ADMIN = 1,
		MODIFY_FLAGS_MANAGER = 2,
		MODIFY_FLAGS_POSITION = 4,
		MODIFY_FLAGS_RESTORE = 8,
		MODIFY_FLAGS_API_ADMIN = 0x10,
		MODIFY_FLAGS_API_MANAGER = 0x20,
		MODIFY_FLAGS_API_SERVER = 0x40,
		MODIFY_FLAGS_API_GATEWAY = 0x80,
		MODIFY_FLAGS_NONE = 0,
		MODIFY_FLAGS_ALL = 0xFF
	}

	/// <summary>
	/// Raw deal pointer; as with the other wrappers, disposing with true passes it to Release.
	/// </summary>
	private unsafe IMTDeal* m_this;

	public unsafe CIMTDeal(IMTDeal* ptr)
	{
		m_this = ptr;
	}

	public unsafe IMTDeal* GetNative()
	{
		return m_this;
	}

	protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		if (disposing)
		{
			Release();
		}
	}

	public void Dispose()
	{
		Dispose(true);
		GC.SuppressFinalize(this);
	}
}

public partial class NativeDealArray : IDisposable
{
	protected unsafe IMTDealArray* m_this;

	public unsafe NativeDealArray(IMTDealArray* ptr)
	{
		m_this = ptr;
	}

	public unsafe IMTDealArray* GetNative()
	{
		return m_this;
	}

	protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		if (disposing)
		{
			Release();
		}
	}

	public void Dispose()
	{
		Dispose(true);
		GC.SuppressFinalize(this);
	}
}

public class CIMTDealArray : NativeDealArray
{
	public unsafe CIMTDealArray(IMTDealArray* ptr)
		: base(ptr)
	{
	}

	public MTRetCode Assign(CIMTDealArray source)
	{
		return base.Assign(source);
	}

	public MTRetCode Clear()
	{
		return base.Clear();
	}

	public MTRetCode Add(CIMTDealArray source)
	{
		return base.Add(source);
	}

	public MTRetCode Add(CIMTDeal node)
	{
		return base.Add(node);
	}

	public MTRetCode AddCopy(CIMTDealArray source)
	{
		return base.AddCopy(source);
	}

	public MTRetCode AddCopy(CIMTDeal node)
	{
		return base.AddCopy(node);
	}

	public MTRetCode Delete(uint pos)
	{
		return base.Delete(pos);
	}

	public CIMTDeal Detach(uint pos)
	{
		return base.Detach(pos);
	}

	public MTRetCode Update(uint pos, CIMTDeal node)
	{
		return base.Update(pos, node);
	}

	public MTRetCode UpdateCopy(uint pos, CIMTDeal node)
	{
		return base.UpdateCopy(pos, node);
	}

	public MTRetCode Shift(uint pos, int shift)
	{
		return base.Shift(pos, shift);
	}

	public uint Total()
	{
		return base.Total();
	}

	public CIMTDeal Next(uint index)
	{
		return base.Next(index);
	}

	public CIMTDeal[] ToArray()
	{
		return base.ToArray();
	}
}

public class NativeDealSinkBase : IDisposable
{
	protected unsafe CNativeDealSink* m_sink;

	public unsafe NativeDealSinkBase()
	{
		m_sink = null;
	}

	public virtual unsafe void Release()
	{
		if (m_sink != null)
		{
			Module1.delete(m_sink, 28u);
			m_sink = null;
		}
	}

	protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		if (disposing)
		{
			Release();
		}
	}

	public void Dispose()
	{
		Dispose(true);
		GC.SuppressFinalize(this);
	}
}

public class DealSinkBase : NativeDealSinkBase
{
	private unsafe delegate void AddDelegate(IMTDeal* record);

	private unsafe delegate void UpdateDelegate(IMTDeal* record);

	private unsafe delegate void DeleteDelegate(IMTDeal* record);

	private delegate void CleanDelegate(ulong id);

	private delegate void SyncDelegate();

	private unsafe AddDelegate m_add;

	private UpdateDelegate m_update;

	private DeleteDelegate m_delete;

	private CleanDelegate m_clean;

	private SyncDelegate m_sync;

	public unsafe DealSinkBase()
	{
		m_add = AddNative;
		m_update = UpdateNative;
		m_delete = DeleteNative;
		m_clean = CleanNative;
		m_sync = SyncNative;
	}

	/// <summary>
	/// The collection expression puts the five standard delegates first and any extra delegates
	/// after them, so a subclass's additional callbacks always follow the sync handler in the array
	/// passed to NewSink.
	/// </summary>
	protected unsafe MTRetCode RegisterNative(params System.Delegate[] extra)
	{
		return Module1.NewSink(ref m_sink, [m_add, m_update, m_delete, m_clean, m_sync, .. extra]);
	}

	protected virtual unsafe void AddNative(IMTDeal* record)
	{
	}

	protected virtual unsafe void UpdateNative(IMTDeal* record)
	{
	}

	protected virtual unsafe void DeleteNative(IMTDeal* record)
	{
	}

	protected virtual void CleanNative(ulong id)
	{
	}

	protected virtual void SyncNative()
	{
	}
}

public partial class CIMTDealSink : DealSinkBase
{
	/// <summary>
	/// Extra event beyond the five standard ones, carrying a deal together with its account and
	/// position.
	/// </summary>
	private unsafe delegate void PerformDelegate(IMTDeal* deal, IMTAccount* account, IMTPosition* position);

	private unsafe PerformDelegate m_perform;

	/// <summary>
	/// The base constructor runs first and binds the five standard handlers; this one then adds the
	/// perform handler, so all six exist before registration.
	/// </summary>
	public unsafe CIMTDealSink()
	{
		m_perform = PerformNative;
	}

	/// <summary>
	/// This parameterless private overload is the one the parameterless call in RegisterSink
	/// resolves to; it appends m_perform as the sixth delegate.
	/// </summary>
	private MTRetCode RegisterNative()
	{
		return base.RegisterNative(m_perform);
	}

	public MTRetCode RegisterSink() {
		return RegisterNative();
	}

	public unsafe IMTDealSink* GetNative()
	{
		return (IMTDealSink*)m_sink;
	}

	public virtual void OnDealAdd(CIMTDeal deal)
	{
	}

	public virtual void OnDealUpdate(CIMTDeal deal)
	{
	}

	public virtual void OnDealDelete(CIMTDeal deal)
	{
	}

	public virtual void OnDealClean(ulong login)
	{
	}

	public virtual void OnDealSync()
	{
	}

	/// <summary>
	/// Called only when all three native objects are present; see PerformNative.
	/// </summary>
	public virtual void OnDealPerform(CIMTDeal deal, CIMTAccount account, CIMTPosition position)
	{
	}

	protected unsafe override void AddNative(IMTDeal* deal)
	{
		if (deal != null)
		{
			try
			{
				OnDealAdd(new CIMTDeal(deal));
			}
			catch (Exception ex)
			{
				System.Diagnostics.Debug.WriteLine(ex.ToString());
			}
		}
	}

	protected unsafe override void UpdateNative(IMTDeal* deal)
	{
		if (deal != null)
		{
			try
			{
				OnDealUpdate(new CIMTDeal(deal));
			}
			catch (Exception ex)
			{
				System.Diagnostics.Debug.WriteLine(ex.ToString());
			}
		}
	}

	protected unsafe override void DeleteNative(IMTDeal* deal)
	{
		if (deal != null)
		{
			try
			{
				OnDealDelete(new CIMTDeal(deal));
			}
			catch (Exception ex)
			{
				System.Diagnostics.Debug.WriteLine(ex.ToString());
			}
		}
	}

	protected override void CleanNative(ulong login)
	{
		try
		{
			OnDealClean(login);
		}
		catch (Exception ex)
		{
			System.Diagnostics.Debug.WriteLine(ex.ToString());
		}
	}

	protected override void SyncNative()
	{
		try
		{
			OnDealSync();
		}
		catch (Exception ex)
		{
			System.Diagnostics.Debug.WriteLine(ex.ToString());
		}
	}

	/// <summary>
	/// Requires all three pointers: if any one is null the event is dropped entirely rather than
	/// delivered with a partial set.
	/// </summary>
	protected unsafe void PerformNative(IMTDeal* deal, IMTAccount* account, IMTPosition* position)
	{
		if (deal != null && account != null && position != null)
		{
			try
			{
				OnDealPerform(new CIMTDeal(deal), new CIMTAccount(account), new CIMTPosition(position));
			}
			catch (Exception ex)
			{
				System.Diagnostics.Debug.WriteLine(ex.ToString());
			}
		}
	}
}

public partial class CIMTExecution : IDisposable
{
	/// <summary>
	/// Values are grouped in ranges marked by *_FIRST and *_LAST pairs: orders 0–11, deals 50–54,
	/// end-of-session 100–106, balance 150–152, positions 200–201; TE_FIRST and TE_LAST span all of
	/// them.
	/// </summary>
	public enum EnTradeExecutions
	{
		TE_ORDER_FIRST = 0,
		TE_ORDER_NEW_REQUEST = 0,
		TE_ORDER_NEW = 1,
		TE_ORDER_FILL = 2,
		TE_ORDER_REJECT = 3,
		TE_ORDER_MODIFY_REQUEST = 4,
		TE_ORDER_MODIFY = 5,
		TE_ORDER_MODIFY_REJECT = 6,
		TE_ORDER_CANCEL_REQUEST = 7,
		TE_ORDER_CANCEL = 8,
		TE_ORDER_CANCEL_REJECT = 9,
		TE_ORDER_CHANGE_ID = 10,
		TE_ORDER_CLOSE_BY = 11,
		TE_ORDER_LAST = 11,
		TE_DEAL_FIRST = 50,
		TE_DEAL_CANCEL = 50,
		TE_DEAL_CORRECT = 51,
		TE_DEAL_EXTERNAL = 52,
		TE_DEAL_REPO = 53,
		TE_DEAL_COMMISSION = 54,
		TE_DEAL_LAST = 54,
		TE_EOS_FIRST = 100,
		TE_EOS_CANCEL_DAILY_ORDERS = 100,
		TE_EOS_VARIATION_MARGIN = 101,
		TE_EOS_RECALC_DEALS = 102,
		TE_EOS_SETTLEMENT = 103,
		TE_EOS_TRANSFER = 104,
		TE_EOS_CANCEL_ALL_ORDERS = 105,
		TE_EOS_ROLLOVER = 106,
		TE_EOS_LAST = 106,
		TE_BALANCE_FIRST = 150,
		TE_BALANCE_CHANGE = 150,
		TE_BALANCE_CORRECT = 151,
		TE_BALANCE_UNBLOCK_PROFIT = 152,
		TE_BALANCE_LAST = 152,
		TE_POSITION_FIRST = 200,
		TE_POSITION_CHANGE_ID = 201,
		TE_POSITION_LAST = 201,
		TE_FIRST = 0,
		TE_LAST = 201
	}

	/// <summary>
	/// TE_FLAG_ALL equals TE_FLAG_BROADCAST because that is the only flag bit.
	/// </summary>
	public enum EnFlags
	{
		TE_FLAG_NONE = 0,
		TE_FLAG_BROADCAST = 1,
		TE_FLAG_ALL = 1
	}

	private unsafe IMTExecution* m_this;

	public unsafe CIMTExecution(IMTExecution* ptr)
	{
		m_this = ptr;
	}

	public unsafe IMTExecution* GetNative()
	{
		return m_this;
	}

	protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		if (disposing)
		{
			Release();
		}
	}

	public void Dispose()
	{
		Dispose(true);
		GC.SuppressFinalize(this);
	}
}

public partial class CIMTExposure : IDisposable
{
	private unsafe IMTExposure* m_this;

	public unsafe CIMTExposure(IMTExposure* ptr)
	{
		m_this = ptr;
	}

	public unsafe IMTExposure* GetNative()
	{
		return m_this;
	}

	protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		if (disposing)
		{
			Release();
		}
	}

	public void Dispose()
	{
		Dispose(true);
		GC.SuppressFinalize(this);
	}
}

public partial class NativeExposureArray : IDisposable
{
	protected unsafe IMTExposureArray* m_this;

	public unsafe NativeExposureArray(IMTExposureArray* ptr)
	{
		m_this = ptr;
	}

	public unsafe IMTExposureArray* GetNative()
	{
		return m_this;
	}

	protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		if (disposing)
		{
			Release();
		}
	}

	public void Dispose()
	{
		Dispose(true);
		GC.SuppressFinalize(this);
	}
}

public class CIMTExposureArray : NativeExposureArray
{
	public unsafe CIMTExposureArray(IMTExposureArray* ptr)
		: base(ptr)
	{
	}

	public MTRetCode Assign(CIMTExposureArray source)
	{
		return base.Assign(source);
	}

	public MTRetCode Clear()
	{
		return base.Clear();
	}

	public MTRetCode Add(CIMTExposureArray source)
	{
		return base.Add(source);
	}

	public MTRetCode Add(CIMTExposure node)
	{
		return base.Add(node);
	}

	public MTRetCode AddCopy(CIMTExposureArray source)
	{
		return base.AddCopy(source);
	}

	public MTRetCode AddCopy(CIMTExposure node)
	{
		return base.AddCopy(node);
	}

	public MTRetCode Delete(uint pos)
	{
		return base.Delete(pos);
	}

	public CIMTExposure Detach(uint pos)
	{
		return base.Detach(pos);
	}

	public MTRetCode Update(uint pos, CIMTExposure node)
	{
		return base.Update(pos, node);
	}

	public MTRetCode UpdateCopy(uint pos, CIMTExposure node)
	{
		return base.UpdateCopy(pos, node);
	}

	public MTRetCode Shift(uint pos, int shift)
	{
		return base.Shift(pos, shift);
	}

	public uint Total()
	{
		return base.Total();
	}

	public CIMTExposure Next(uint index)
	{
		return base.Next(index);
	}

	public CIMTExposure[] ToArray()
	{
		return base.ToArray();
	}
}

public class NativeExposureSinkBase : IDisposable
{
	/// <summary>
	/// Null until ExposureSinkBase.RegisterNative fills it; released the same way as the other sink
	/// bases.
	/// </summary>
	protected unsafe CNativeExposureSink* m_sink;

	public unsafe NativeExposureSinkBase()
	{
		m_sink = null;
	}

	public virtual unsafe void Release()
	{
		if (m_sink != null)
		{
			Module1.delete(m_sink, 24u);
			m_sink = null;
		}
	}

	protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		if (disposing)
		{
			Release();
		}
	}

	public void Dispose()
	{
		Dispose(true);
		GC.SuppressFinalize(this);
	}
}

public class ExposureSinkBase : NativeExposureSinkBase
{
	private unsafe delegate void AddDelegate(IMTExposure* record);

	private unsafe delegate void UpdateDelegate(IMTExposure* record);

	private unsafe delegate void DeleteDelegate(IMTExposure* record);

	private delegate void CleanDelegate(ulong id);

	private delegate void SyncDelegate();

	private unsafe AddDelegate m_add;

	private UpdateDelegate m_update;

	private DeleteDelegate m_delete;

	private CleanDelegate m_clean;

	private SyncDelegate m_sync;

	public unsafe ExposureSinkBase()
	{
		m_add = AddNative;
		m_update = UpdateNative;
		m_delete = DeleteNative;
		m_clean = CleanNative;
		m_sync = SyncNative;
	}

	/// <summary>
	/// Same five-delegate order as the daily and deal sink bases, with no extras.
	/// </summary>
	protected unsafe MTRetCode RegisterNative()
	{
		return Module1.NewSink(ref m_sink, m_add, m_update, m_delete, m_clean, m_sync);
	}

	protected virtual unsafe void AddNative(IMTExposure* record)
	{
	}

	protected virtual unsafe void UpdateNative(IMTExposure* record)
	{
	}

	protected virtual unsafe void DeleteNative(IMTExposure* record)
	{
	}

	protected virtual void CleanNative(ulong id)
	{
	}

	protected virtual void SyncNative()
	{
	}
}

/// <summary>
/// Overrides only UpdateNative, so exposure add, delete, clean and sync events reach the empty base
/// handlers and are ignored.
/// </summary>
public class CIMTExposureSink : ExposureSinkBase
{
	public MTRetCode RegisterSink() {
		return RegisterNative();
	}

	public unsafe IMTExposureSink* GetNative()
	{
		return (IMTExposureSink*)m_sink;
	}

	public virtual void OnExposureUpdate(CIMTExposure exposure)
	{
	}

	/// <summary>
	/// A non-null exposure is wrapped and passed to OnExposureUpdate; exceptions are logged, not
	/// rethrown.
	/// </summary>
	protected unsafe override void UpdateNative(IMTExposure* exposure)
	{
		if (exposure != null)
		{
			try
			{
				OnExposureUpdate(new CIMTExposure(exposure));
			}
			catch (Exception ex)
			{
				System.Diagnostics.Debug.WriteLine(ex.ToString());
			}
		}
	}
}

public partial class CIMTMail : IDisposable
{
	/// <summary>
	/// Raw mail pointer held by this wrapper and released on Dispose(true).
	/// </summary>
	private unsafe IMTMail* m_this;

	public unsafe CIMTMail(IMTMail* ptr)
	{
		m_this = ptr;
	}

	public unsafe IMTMail* GetNative()
	{
		return m_this;
	}

	protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		if (disposing)
		{
			Release();
		}
	}

	public void Dispose()
	{
		Dispose(true);
		GC.SuppressFinalize(this);
	}
}

public class NativeMailSinkBase : IDisposable
{
	protected unsafe CNativeMailSink* m_sink;

	public unsafe NativeMailSinkBase()
	{
		m_sink = null;
	}

	public virtual unsafe void Release()
	{
		if (m_sink != null)
		{
			Module1.delete(m_sink, 12u);
			m_sink = null;
		}
	}

	protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		if (disposing)
		{
			Release();
		}
	}

	public void Dispose()
	{
		Dispose(true);
		GC.SuppressFinalize(this);
	}
}

public partial class CIMTMailSink : NativeMailSinkBase
{
	/// <summary>
	/// Mail has two callbacks: a notification with no result and a hook that returns a code to its
	/// caller as uint.
	/// </summary>
	private unsafe delegate void MailDelegate(IMTMail* mail);

	private unsafe delegate uint HookDelegate(IMTMail* mail);

	private unsafe MailDelegate m_mail;

	private HookDelegate m_hook;

	/// <summary>
	/// Unlike the other sinks, the delegates are bound directly here because this class derives
	/// straight from NativeMailSinkBase.
	/// </summary>
	public unsafe CIMTMailSink()
	{
		m_mail = MailNative;
		m_hook = HookNative;
	}

	private unsafe MTRetCode RegisterNative()
	{
		// Passes the notification delegate first and the hook second, and fills m_sink through
		// ref.
		return Module1.NewSink(ref m_sink, m_mail, m_hook);
	}

	public MTRetCode RegisterSink() {
		return RegisterNative();
	}

	public unsafe IMTMailSink* GetNative()
	{
		return (IMTMailSink*)m_sink;
	}

	public virtual void OnMail(CIMTMail mail)
	{
	}

	/// <summary>
	/// Default hook lets every mail through by returning MT_RET_OK; an override can return another
	/// code instead.
	/// </summary>
	public virtual MTRetCode HookMail(CIMTMail mail)
	{
		return MTRetCode.MT_RET_OK;
	}

	private unsafe void MailNative(IMTMail* mail)
	{
		if (mail != null)
		{
			try
			{
				OnMail(new CIMTMail(mail));
			}
			catch (Exception ex)
			{
				System.Diagnostics.Debug.WriteLine(ex.ToString());
			}
		}
	}

	/// <summary>
	/// The subclass's MTRetCode is cast to uint for the native caller.
	/// </summary>
	private unsafe uint HookNative(IMTMail* mail)
	{
		if (mail != null)
		{
			try
			{
				return (uint)HookMail(new CIMTMail(mail));
			}
			catch (Exception ex)
			{
				// After logging, control falls through to the OK return below, so a throwing hook
				// behaves like one that allowed the mail.
				System.Diagnostics.Debug.WriteLine(ex.ToString());
			}
		}
		// Also reached when mail is null, giving MT_RET_OK in both fallback cases.
		return (uint)MTRetCode.MT_RET_OK;
	}
}

public partial class CIMTNews : IDisposable
{
	/// <summary>
	/// Bit flags: NEWS_FLAGS_ALL is 0xF, the OR of 1, 2, 4 and 8, and NEWS_FLAGS_FIRST is the
	/// lowest flag bit rather than NONE.
	/// </summary>
	public enum EnNewsFlags
	{
		NEWS_FLAGS_NONE = 0,
		NEWS_FLAGS_PRIORITY = 1,
		NEWS_FLAGS_READ = 2,
		NEWS_FLAGS_NOBODY = 4,
		NEWS_FLAGS_CALENDAR = 8,
		NEWS_FLAGS_FIRST = 1,
		NEWS_FLAGS_ALL = 0xF
	}

	private unsafe IMTNews* m_this;

	public unsafe CIMTNews(IMTNews* ptr)
	{
		m_this = ptr;
	}

	public unsafe IMTNews* GetNative()
	{
		return m_this;
	}

	protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		if (disposing)
		{
			Release();
		}
	}

	public void Dispose()
	{
		Dispose(true);
		GC.SuppressFinalize(this);
	}
}

public class NativeNewsSinkBase : IDisposable
{
	/// <summary>
	/// Null until a sink is created; only the release logic below touches it here.
	/// </summary>
	protected unsafe CNativeNewsSink* m_sink;

	public unsafe NativeNewsSinkBase()
	{
		m_sink = null;
	}

	public virtual unsafe void Release()
	{
		if (m_sink != null)
		{
			// Frees the sink with this type's size argument and clears the field, so calling
			// Release or Dispose twice does nothing the second time.
			Module1.delete(m_sink, 12u);
			m_sink = null;
		}
	}

	protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		if (disposing)
		{
			Release();
		}
	}

	public void Dispose()
	{
		Dispose(true);
		GC.SuppressFinalize(this);
	}
}
