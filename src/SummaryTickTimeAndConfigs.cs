/*
 * Managed wrappers around native server interface pointers: summary records, ticks, common
 * settings, email, parameters, feeders, firewall rules and gateway translations, plus helpers for
 * Unix-second time arithmetic. Each sink class binds its virtual handlers to delegates in its
 * constructor, and RegisterSink passes those delegates to Module1.NewSink, which fills the m_sink
 * field by reference. Incoming native calls are turned into a wrapper object or a copied managed
 * struct and passed to a public virtual On* or Hook* method, with any exception caught and logged.
 * Release deletes the native sink and clears the pointer. Defining DEBUG keeps the
 * Conditional("DEBUG") Debug.WriteLine calls compiled into this file.
 */
#define DEBUG

using System;
using System.Linq;
using System.Diagnostics;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

#pragma warning disable 1591

namespace QuasaVo.MT5CommonAPI
{
	/// <summary>
	/// Base for summary sinks: it owns the five callback delegates and hands them to native code,
	/// while every handler is an empty virtual that a subclass overrides for the events it wants.
	/// </summary>
	public class SummarySinkCallbacks : NativeSummarySinkBase
	{
		private unsafe delegate void AddDelegate(IMTSummary* record);

		/// <summary>
		/// The delegates live in fields so they stay reachable for as long as this object does; a
		/// delegate given to native code as a callback must not be collected while that code can
		/// still invoke it.
		/// </summary>
		private AddDelegate m_add;

		private unsafe delegate void UpdateDelegate(IMTSummary* record);

		private UpdateDelegate m_update;

		private unsafe delegate void DeleteDelegate(IMTSummary* record);

		private DeleteDelegate m_delete;

		private delegate void CleanDelegate(ulong id);

		private CleanDelegate m_clean;

		private delegate void SyncDelegate();

		private SyncDelegate m_sync;

		/// <summary>
		/// Binding a virtual method group picks the most derived override, so m_update in a
		/// CIMTSummarySink calls that class's UpdateNative and not the empty one below.
		/// </summary>
		public unsafe SummarySinkCallbacks()
		{
			this.m_add = this.AddNative;
			this.m_update = this.UpdateNative;
			this.m_delete = this.DeleteNative;
			this.m_clean = this.CleanNative;
			this.m_sync = this.SyncNative;
		}

		/// <summary>
		/// Must run after the constructor has filled all five delegate fields; m_sink is passed by
		/// ref so NewSink can store the created native sink in it, and its return code is passed
		/// back unchanged.
		/// </summary>
		protected unsafe MTRetCode RegisterNative()
		{
			return Module1.NewSink(ref this.m_sink, this.m_add, this.m_update, this.m_delete, this.m_clean, this.m_sync);
		}

		/// <summary>
		/// Empty defaults mean add, delete, clean and sync events are accepted and ignored unless a
		/// subclass overrides them.
		/// </summary>
		protected virtual unsafe void AddNative(IMTSummary* record)
		{
		}

		protected virtual unsafe void UpdateNative(IMTSummary* record)
		{
		}

		protected virtual unsafe void DeleteNative(IMTSummary* record)
		{
		}

		protected virtual void CleanNative(ulong id)
		{
		}

		protected virtual void SyncNative()
		{
		}
	}

	public partial class CIMTSummarySink : SummarySinkCallbacks
	{
		/// <summary>
		/// Call this before GetNative; until registration succeeds the stored sink pointer has not
		/// been set by NewSink.
		/// </summary>
		public MTRetCode RegisterSink()
		{
			return this.RegisterNative();
		}

		/// <summary>
		/// Reinterprets the stored sink pointer as the interface type the native API expects; it
		/// performs no check and gives whatever RegisterSink stored.
		/// </summary>
		public unsafe IMTSummarySink* GetNative()
		{
			return (IMTSummarySink*)base.m_sink;
		}

		public virtual void OnSummaryUpdate(CIMTSummary summary)
		{
		}

		/// <summary>
		/// Only updates reach managed code in this class; the other four callbacks keep their empty
		/// base bodies.
		/// </summary>
		protected unsafe override void UpdateNative(IMTSummary* summary)
		{
			// A null record is dropped silently, so OnSummaryUpdate never receives a wrapper
			// around a null pointer.
			if (summary != null)
			{
				try
				{
					// The wrapper only stores the native pointer, so it is meaningful only during
					// this callback, while native code keeps the record alive.
					CIMTSummary carg = new CIMTSummary(summary);
					this.OnSummaryUpdate(carg);
				}
				catch (Exception ex)
				{
					// Catching here stops a managed exception from unwinding back through the
					// native caller; the error is only written to debug output and the callback
					// returns normally.
					Debug.WriteLine(ex.ToString());
				}
			}
		}
	}

	/// <summary>
	/// Holds the native tick sink pointer and frees it once through Release, which Dispose(true)
	/// calls.
	/// </summary>
	public class TickSinkHandle : IDisposable
	{
		protected unsafe CNativeTickSink* m_sink;

		public unsafe TickSinkHandle()
		{
			this.m_sink = null;
		}

		/// <summary>
		/// The null check makes repeated Release or Dispose calls harmless, since the pointer is
		/// cleared right after the delete.
		/// </summary>
		public virtual unsafe void Release()
		{
			if (this.m_sink != null)
			{
				Module1.delete(this.m_sink, 28u);
				this.m_sink = null;
			}
		}

		/// <summary>
		/// Only the disposing path frees the sink; Dispose(false) leaves it untouched.
		/// </summary>
		protected virtual void Dispose(bool disposing)
		{
			if (disposing)
			{
				this.Release();
			}
		}

		public void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}
	}

	public partial class CIMTTickSink : TickSinkHandle
	{
		private unsafe delegate void TickDelegate(char* symbol, global::MTTickShort* tick);

		private TickDelegate m_tick;

		private unsafe delegate void StatDelegate(global::MTTickStat* tstat);

		private StatDelegate m_stat;

		private unsafe delegate uint HookDelegate(int feeder, global::MTTick* tick);

		private HookDelegate m_hook;

		private unsafe delegate uint HookStatDelegate(int feeder, global::MTTickStat* tstat);

		private HookStatDelegate m_hookstat;

		private unsafe delegate void TickFeedDelegate(int feeder, global::MTTick* tick);

		private TickFeedDelegate m_tickfeed;

		private unsafe delegate void StatFeedDelegate(int feeder, global::MTTickStat* tstat);

		private StatFeedDelegate m_statfeed;

		/// <summary>
		/// Six delegates cover two groups: symbol ticks and statistics (TickNative, StatNative),
		/// and per-feeder hooks and feeds (HookNative, HookStatNative, TickFeedNative,
		/// StatFeedNative).
		/// </summary>
		public unsafe CIMTTickSink()
		{
			this.m_tick = this.TickNative;
			this.m_stat = this.StatNative;
			this.m_hook = this.HookNative;
			this.m_hookstat = this.HookStatNative;
			this.m_tickfeed = this.TickFeedNative;
			this.m_statfeed = this.StatFeedNative;
		}

		/// <summary>
		/// Passes all six delegates in a fixed order to NewSink, which fills the inherited m_sink
		/// by reference.
		/// </summary>
		private unsafe MTRetCode RegisterNative()
		{
			return Module1.NewSink(ref this.m_sink, this.m_tick, this.m_stat, this.m_hook, this.m_hookstat, this.m_tickfeed, this.m_statfeed);
		}

		public MTRetCode RegisterSink()
		{
			return this.RegisterNative();
		}

		public unsafe IMTTickSink* GetNative()
		{
			return (IMTTickSink*)base.m_sink;
		}

		/// <summary>
		/// Receives full ticks from a feeder through TickFeedNative; the overload taking a symbol
		/// receives the short tick form through TickNative.
		/// </summary>
		public virtual void OnTick(int feeder, MTTick tick)
		{
		}

		public virtual void OnTick(string symbol, MTTickShort tick)
		{
		}

		public virtual void OnTickStat(int feeder, MTTickStat tstat)
		{
		}

		public virtual void OnTickStat(MTTickStat tick)
		{
		}

		/// <summary>
		/// Returning MT_RET_OK makes HookNative copy the possibly modified tick back into native
		/// memory and report OK; a subclass can return another code to leave the native tick
		/// unchanged and pass that code on.
		/// </summary>
		public virtual MTRetCode HookTick(int feeder, ref MTTick tick)
		{
			return MTRetCode.MT_RET_OK;
		}

		public virtual MTRetCode HookTickStat(int feeder, ref MTTickStat tstat)
		{
			return MTRetCode.MT_RET_OK;
		}

		/// <summary>
		/// Copies the symbol and the tick out of native memory before calling OnTick, so the
		/// handler works on managed copies and its changes do not reach the native side.
		/// </summary>
		private unsafe void TickNative(char* symbol, global::MTTickShort* tick)
		{
			try
			{
				// The string constructor reads UTF-16 characters up to the first null character.
				string text = new string(symbol);
				IntPtr ptr = new IntPtr(tick);
				// PtrToStructure reads the native bytes using the managed MTTickShort layout and
				// builds a new value.
				MTTickShort carg = Marshal.PtrToStructure<MTTickShort>(ptr);
				this.OnTick(text, carg);
			}
			catch (Exception ex)
			{
				Debug.WriteLine(ex.ToString());
			}
		}

		private unsafe void StatNative(global::MTTickStat* tstat)
		{
			try
			{
				IntPtr ptr = new IntPtr(tstat);
				MTTickStat carg = Marshal.PtrToStructure<MTTickStat>(ptr);
				this.OnTickStat(carg);
			}
			catch (Exception ex)
			{
				Debug.WriteLine(ex.ToString());
			}
		}

		/// <summary>
		/// Round trip: copy the native tick in, let HookTick edit it by ref, and write it back only
		/// on MT_RET_OK. For example, if HookTick changes a field and returns OK, the native tick
		/// receives that change; if it returns an error, native memory stays as it was and the
		/// error code is returned.
		/// </summary>
		private unsafe uint HookNative(int feeder, global::MTTick* tick)
		{
			try
			{
				IntPtr ptr = new IntPtr(tick);
				MTTick carg = Marshal.PtrToStructure<MTTick>(ptr);
				uint code = (uint)this.HookTick(feeder, ref carg);
				if (code == (uint)MTRetCode.MT_RET_OK)
				{
					// fDeleteOld is false, so StructureToPtr overwrites the bytes without first
					// freeing anything the old contents referenced.
					Marshal.StructureToPtr(carg, ptr, false);
				}
				return code;
			}
			catch (Exception ex)
			{
				Debug.WriteLine(ex.ToString());
			}
			// Reached only when an exception was caught; the native side then gets MT_RET_OK, and
			// the tick is left unmodified unless the exception came after the write-back.
			return (uint)MTRetCode.MT_RET_OK;
		}

		/// <summary>
		/// Same copy, hook and conditional write-back sequence as HookNative, applied to tick
		/// statistics through HookTickStat.
		/// </summary>
		private unsafe uint HookStatNative(int feeder, global::MTTickStat* tstat)
		{
			try
			{
				IntPtr ptr = new IntPtr(tstat);
				MTTickStat carg = Marshal.PtrToStructure<MTTickStat>(ptr);
				uint code = (uint)this.HookTickStat(feeder, ref carg);
				if (code == (uint)MTRetCode.MT_RET_OK)
				{
					Marshal.StructureToPtr(carg, ptr, false);
				}
				return code;
			}
			catch (Exception ex)
			{
				Debug.WriteLine(ex.ToString());
			}
			return (uint)MTRetCode.MT_RET_OK;
		}

		/// <summary>
		/// Feed callbacks pass the feeder id through unchanged and deliver a copied tick; nothing
		/// is written back to native memory.
		/// </summary>
		private unsafe void TickFeedNative(int feeder, global::MTTick* tick)
		{
			try
			{
				IntPtr ptr = new IntPtr(tick);
				MTTick carg = Marshal.PtrToStructure<MTTick>(ptr);
				this.OnTick(feeder, carg);
			}
			catch (Exception ex)
			{
				Debug.WriteLine(ex.ToString());
			}
		}

		private unsafe void StatFeedNative(int feeder, global::MTTickStat* tstat)
		{
			try
			{
				IntPtr ptr = new IntPtr(tstat);
				MTTickStat carg = Marshal.PtrToStructure<MTTickStat>(ptr);
				this.OnTickStat(feeder, carg);
			}
			catch (Exception ex)
			{
				Debug.WriteLine(ex.ToString());
			}
		}
	}

	/// <summary>
	/// Time helpers working in whole seconds since 1970-01-01 UTC, the scale that _time64 returns.
	/// </summary>
	public class SMTTime
	{
		/// <summary>
		/// These are mutable static fields, so WeekBegin and DayBegin use whatever values they hold
		/// at the moment they are called.
		/// </summary>
		public static long SecondsInMinute = 60L;

		public static long SecondsInHour = 3600L;

		public static long SecondsInDay = 86400L;

		public static long SecondsInWeek = 604800L;

		/// <summary>
		/// Treats a month as 30 days: 30 × 86400 = 2592000.
		/// </summary>
		public static long SecondsInMonth = 2592000L;

		public static long MinutesInHour = 60L;

		public static long MinutesInDay = 1440L;

		public static long MinutesInWeek = 10080L;

		/// <summary>
		/// Returns the Sunday 00:00 that starts the week containing ctm. The epoch day was a
		/// Thursday, so ctm modulo one week counts seconds since the most recent Thursday 00:00.
		/// </summary>
		public static long WeekBegin(long ctm)
		{
			long sinceThursday;
			long result;
			// Any ctm below 345600, that is before Monday 1970-01-05 00:00, returns 0, including
			// the whole first Sunday.
			if (ctm < 345600L)
			{
				result = 0L;
			}
			else
			{
				sinceThursday = ctm - ctm / SecondsInWeek * SecondsInWeek;
				int sundayOffset;
				// An offset of three days or more means Sunday or later in the Thursday-based
				// week, so the Sunday is three days after that Thursday; otherwise (Thursday to
				// Saturday) it is four days before it.
				if (sinceThursday >= 259200L)
				{
					sundayOffset = -259200;
				}
				else
				{
					sundayOffset = 345600;
				}
				// Example: ctm = 691200 (Friday 1970-01-09). 691200 / 604800 = 1, so sinceThursday
				// = 86400, the offset is 345600, and the result is 691200 − 345600 − 86400 =
				// 259200, which is Sunday 1970-01-04.
				result = ctm - sundayOffset - sinceThursday;
			}
			return result;
		}

		/// <summary>
		/// Integer division truncates, so 90061 gives 86400. For negative ctm C# rounds toward
		/// zero, so −1 gives 0, not −86400.
		/// </summary>
		public static long DayBegin(long ctm)
		{
			return ctm / SecondsInDay * SecondsInDay;
		}

		/// <summary>
		/// Passing null asks _time64 only for its return value, the current time in seconds since
		/// the epoch.
		/// </summary>
		public unsafe static long Time64()
		{
			return Module1._time64(null);
		}
	}

	public partial class CIMTConCommon : IDisposable
	{
		/// <summary>
		/// UPDATE_FIRST and UPDATE_LAST share values with real members and mark the valid range 0
		/// to 2 for range checks.
		/// </summary>
		public enum EnUpdateMode
		{
			UPDATE_DISABLE = 0,
			UPDATE_ENABLE = 1,
			UPDATE_ENABLE_BETA = 2,
			UPDATE_FIRST = 0,
			UPDATE_LAST = 2
		}

		/// <summary>
		/// Stores the native pointer exactly as given; the constructor does not check it for null.
		/// </summary>
		private unsafe IMTConCommon* m_this;

		public unsafe CIMTConCommon(IMTConCommon* ptr)
		{
			this.m_this = ptr;
		}

		public unsafe IMTConCommon* GetNative()
		{
			return this.m_this;
		}

		/// <summary>
		/// Dispose(true) forwards to Release, and the public Dispose then suppresses finalization;
		/// Dispose(false) does nothing.
		/// </summary>
		protected virtual void Dispose(bool disposing)
		{
			if (disposing)
			{
				this.Release();
			}
		}

		public void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}
	}

	/// <summary>
	/// Same ownership rule as TickSinkHandle, for common-settings sinks: Release deletes the sink
	/// once and clears the pointer.
	/// </summary>
	public class ConCommonSinkHandle : IDisposable
	{
		protected unsafe CNativeConCommonSink* m_sink;

		public unsafe ConCommonSinkHandle()
		{
			this.m_sink = null;
		}

		public virtual unsafe void Release()
		{
			if (this.m_sink != null)
			{
				Module1.delete(this.m_sink, 24u);
				this.m_sink = null;
			}
		}

		protected virtual void Dispose(bool disposing)
		{
			if (disposing)
			{
				this.Release();
			}
		}

		public void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}
	}

	/// <summary>
	/// Five-callback base for common-settings sinks, built the same way as SummarySinkCallbacks:
	/// virtual handlers bound to delegates in the constructor and registered through NewSink.
	/// </summary>
	public class ConCommonSinkCallbacks : ConCommonSinkHandle
	{
		private unsafe delegate void AddDelegate(IMTConCommon* record);

		private AddDelegate m_add;

		private unsafe delegate void UpdateDelegate(IMTConCommon* record);

		private UpdateDelegate m_update;

		private unsafe delegate void DeleteDelegate(IMTConCommon* record);

		private DeleteDelegate m_delete;

		private delegate void CleanDelegate(ulong id);

		private CleanDelegate m_clean;

		private delegate void SyncDelegate();

		private SyncDelegate m_sync;

		public unsafe ConCommonSinkCallbacks()
		{
			this.m_add = this.AddNative;
			this.m_update = this.UpdateNative;
			this.m_delete = this.DeleteNative;
			this.m_clean = this.CleanNative;
			this.m_sync = this.SyncNative;
		}

		protected unsafe MTRetCode RegisterNative()
		{
			return Module1.NewSink(ref this.m_sink, this.m_add, this.m_update, this.m_delete, this.m_clean, this.m_sync);
		}

		protected virtual unsafe void AddNative(IMTConCommon* record)
		{
		}

		protected virtual unsafe void UpdateNative(IMTConCommon* record)
		{
		}

		protected virtual unsafe void DeleteNative(IMTConCommon* record)
		{
		}

		protected virtual void CleanNative(ulong id)
		{
		}

		protected virtual void SyncNative()
		{
		}
	}

	public partial class CIMTConCommonSink : ConCommonSinkCallbacks
	{
		public MTRetCode RegisterSink()
		{
			return this.RegisterNative();
		}

		public unsafe IMTConCommonSink* GetNative()
		{
			return (IMTConCommonSink*)base.m_sink;
		}

		public virtual void OnCommonUpdate(CIMTConCommon config)
		{
		}

		public virtual void OnCommonSync()
		{
		}

		/// <summary>
		/// Skips null records, wraps the pointer and calls OnCommonUpdate; exceptions are logged
		/// and not rethrown to native code.
		/// </summary>
		protected unsafe override void UpdateNative(IMTConCommon* config)
		{
			if (config != null)
			{
				try
				{
					CIMTConCommon carg = new CIMTConCommon(config);
					this.OnCommonUpdate(carg);
				}
				catch (Exception ex)
				{
					Debug.WriteLine(ex.ToString());
				}
			}
		}

		/// <summary>
		/// Sync carries no record, so there is no null check, only the exception guard around
		/// OnCommonSync.
		/// </summary>
		protected override void SyncNative()
		{
			try
			{
				this.OnCommonSync();
			}
			catch (Exception ex)
			{
				Debug.WriteLine(ex.ToString());
			}
		}
	}

	public partial class CIMTConEmail : IDisposable
	{
		/// <summary>
		/// FLAG_ALL is the union of the real bits: ENABLED (1) | DEFAULT (2) = 3. FLAG_FIRST shares
		/// its value with FLAG_ENABLED.
		/// </summary>
		public enum EnFlags : uint
		{
			FLAG_NONE = 0u,
			FLAG_ENABLED = 1u,
			FLAG_DEFAULT = 2u,
			FLAG_FIRST = 1u,
			FLAG_ALL = 3u
		}

		private unsafe IMTConEmail* m_this;

		public unsafe CIMTConEmail(IMTConEmail* ptr)
		{
			this.m_this = ptr;
		}

		public unsafe IMTConEmail* GetNative()
		{
			return this.m_this;
		}

		protected virtual void Dispose(bool disposing)
		{
			if (disposing)
			{
				this.Release();
			}
		}

		public void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}
	}

	/// <summary>
	/// Owns the native email sink pointer; Release frees it once and clears it.
	/// </summary>
	public class EmailSinkHandle : IDisposable
	{
		protected unsafe CNativeConEmailSink* m_sink;

		public unsafe EmailSinkHandle()
		{
			this.m_sink = null;
		}

		public virtual unsafe void Release()
		{
			if (this.m_sink != null)
			{
				Module1.delete(this.m_sink, 24u);
				this.m_sink = null;
			}
		}

		protected virtual void Dispose(bool disposing)
		{
			if (disposing)
			{
				this.Release();
			}
		}

		public void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}
	}

	/// <summary>
	/// Callback base for email sinks, with the same delegate binding and registration order as the
	/// other sink bases.
	/// </summary>
	public class EmailSinkCallbacks : EmailSinkHandle
	{
		private unsafe delegate void AddDelegate(IMTConEmail* record);

		private AddDelegate m_add;

		private unsafe delegate void UpdateDelegate(IMTConEmail* record);

		private UpdateDelegate m_update;

		private unsafe delegate void DeleteDelegate(IMTConEmail* record);

		private DeleteDelegate m_delete;

		private delegate void CleanDelegate(ulong id);

		private CleanDelegate m_clean;

		private delegate void SyncDelegate();

		private SyncDelegate m_sync;

		public unsafe EmailSinkCallbacks()
		{
			this.m_add = this.AddNative;
			this.m_update = this.UpdateNative;
			this.m_delete = this.DeleteNative;
			this.m_clean = this.CleanNative;
			this.m_sync = this.SyncNative;
		}

		protected unsafe MTRetCode RegisterNative()
		{
			return Module1.NewSink(ref this.m_sink, this.m_add, this.m_update, this.m_delete, this.m_clean, this.m_sync);
		}

		protected virtual unsafe void AddNative(IMTConEmail* record)
		{
		}

		protected virtual unsafe void UpdateNative(IMTConEmail* record)
		{
		}

		protected virtual unsafe void DeleteNative(IMTConEmail* record)
		{
		}

		protected virtual void CleanNative(ulong id)
		{
		}

		protected virtual void SyncNative()
		{
		}
	}

	public partial class CIMTConEmailSink : EmailSinkCallbacks
	{
		public MTRetCode RegisterSink()
		{
			return this.RegisterNative();
		}

		public unsafe IMTConEmailSink* GetNative()
		{
			return (IMTConEmailSink*)base.m_sink;
		}

		public virtual void OnEmailAdd(CIMTConEmail config)
		{
		}

		public virtual void OnEmailUpdate(CIMTConEmail config)
		{
		}

		public virtual void OnEmailDelete(CIMTConEmail config)
		{
		}

		public virtual void OnEmailSync()
		{
		}

		/// <summary>
		/// Email sinks override add, update, delete and sync; clean stays an empty default. Each
		/// record callback ignores null and wraps the pointer for the matching On* method.
		/// </summary>
		protected unsafe override void AddNative(IMTConEmail* config)
		{
			if (config != null)
			{
				try
				{
					CIMTConEmail carg = new CIMTConEmail(config);
					this.OnEmailAdd(carg);
				}
				catch (Exception ex)
				{
					Debug.WriteLine(ex.ToString());
				}
			}
		}

		protected unsafe override void UpdateNative(IMTConEmail* config)
		{
			if (config != null)
			{
				try
				{
					CIMTConEmail carg = new CIMTConEmail(config);
					this.OnEmailUpdate(carg);
				}
				catch (Exception ex)
				{
					Debug.WriteLine(ex.ToString());
				}
			}
		}

		/// <summary>
		/// The wrapper given to OnEmailDelete refers to the record native code passed for this
		/// call; keeping it after the call returns relies on native memory this code does not
		/// manage.
		/// </summary>
		protected unsafe override void DeleteNative(IMTConEmail* config)
		{
			if (config != null)
			{
				try
				{
					CIMTConEmail carg = new CIMTConEmail(config);
					this.OnEmailDelete(carg);
				}
				catch (Exception ex)
				{
					Debug.WriteLine(ex.ToString());
				}
			}
		}

		protected override void SyncNative()
		{
			try
			{
				this.OnEmailSync();
			}
			catch (Exception ex)
			{
				Debug.WriteLine(ex.ToString());
			}
		}
	}

	public partial class CIMTConParam : IDisposable
	{
		/// <summary>
		/// TYPE_FIRST and TYPE_LAST bound the valid range 0 to 7 and share values with TYPE_STRING
		/// and TYPE_SYMBOLS.
		/// </summary>
		public enum ParamType
		{
			TYPE_STRING = 0,
			TYPE_INT = 1,
			TYPE_FLOAT = 2,
			TYPE_TIME = 3,
			TYPE_DATE = 4,
			TYPE_DATETIME = 5,
			TYPE_GROUPS = 6,
			TYPE_SYMBOLS = 7,
			TYPE_FIRST = 0,
			TYPE_LAST = 7
		}

		private unsafe IMTConParam* m_this;

		public unsafe CIMTConParam(IMTConParam* ptr)
		{
			this.m_this = ptr;
		}

		public unsafe IMTConParam* GetNative()
		{
			return this.m_this;
		}

		protected virtual void Dispose(bool disposing)
		{
			if (disposing)
			{
				this.Release();
			}
		}

		public void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}
	}

	public partial class ParamArrayHandle : IDisposable
	{
		/// <summary>
		/// Protected, so CIMTConParamArray can reach the native array pointer directly.
		/// </summary>
		protected unsafe IMTConParamArray* m_this;

		public unsafe ParamArrayHandle(IMTConParamArray* ptr)
		{
			this.m_this = ptr;
		}

		public unsafe IMTConParamArray* GetNative()
		{
			return this.m_this;
		}

		protected virtual void Dispose(bool disposing)
		{
			if (disposing)
			{
				this.Release();
			}
		}

		public void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}
	}

	public partial class CIMTConParamArray : ParamArrayHandle
	{
		/// <summary>
		/// Passes the pointer to the base, which stores it without checks.
		/// </summary>
		public unsafe CIMTConParamArray(IMTConParamArray* ptr)
			: base(ptr)
		{
		}

		/// <summary>
		/// Each public method in this class forwards its arguments to the base implementation and
		/// returns that result unchanged.
		/// </summary>
		public MTRetCode Assign(CIMTConParamArray source)
		{
			return base.Assign(source);
		}

		public MTRetCode Clear()
		{
			return base.Clear();
		}

		public MTRetCode Add(CIMTConParamArray source)
		{
			return base.Add(source);
		}

		public MTRetCode Add(CIMTConParam node)
		{
			return base.Add(node);
		}

		public MTRetCode AddCopy(CIMTConParamArray source)
		{
			return base.AddCopy(source);
		}

		public MTRetCode AddCopy(CIMTConParam node)
		{
			return base.AddCopy(node);
		}

		public MTRetCode Delete(uint pos)
		{
			return base.Delete(pos);
		}

		/// <summary>
		/// Returns the base result as is; a CIMTConParam wrapper around a native node, or whatever
		/// the base gives for a position out of range.
		/// </summary>
		public CIMTConParam Detach(uint pos)
		{
			return base.Detach(pos);
		}

		public MTRetCode Update(uint pos, CIMTConParam node)
		{
			return base.Update(pos, node);
		}

		public MTRetCode UpdateCopy(uint pos, CIMTConParam node)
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

		public CIMTConParam Next(uint index)
		{
			return base.Next(index);
		}

		public CIMTConParam[] ToArray()
		{
			return base.ToArray();
		}

		/// <summary>
		/// Both paths go on to the base Dispose, so disposing still ends in Release, and the
		/// finally block makes the call run even if the try block were to throw.
		/// </summary>
		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				try
				{
				}
				finally
				{
					base.Dispose(true);
				}
				return;
			}
			base.Dispose(false);
		}
	}

	public partial class CIMTConFeederTranslate : IDisposable
	{
		private unsafe IMTConFeederTranslate* m_this;

		public unsafe CIMTConFeederTranslate(IMTConFeederTranslate* ptr)
		{
			this.m_this = ptr;
		}

		public unsafe IMTConFeederTranslate* GetNative()
		{
			return this.m_this;
		}

		protected virtual void Dispose(bool disposing)
		{
			if (disposing)
			{
				this.Release();
			}
		}

		public void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}
	}

	public partial class CIMTConFeeder : IDisposable
	{
		/// <summary>
		/// FEEDER_ENABLED has no explicit value and follows FEEDER_DISABLED, so it is 1, which
		/// FEEDER_LAST repeats.
		/// </summary>
		public enum EnFeedersMode : uint
		{
			FEEDER_DISABLED = 0u,
			FEEDER_ENABLED,
			FEEDER_FIRST = 0u,
			FEEDER_LAST = 1u
		}

		/// <summary>
		/// FEED_FLAG_NEWS follows the value before it and is 2, so FEED_FLAG_ALL = QUOTES (1) |
		/// NEWS (2) | REMOTE (8) = 11.
		/// </summary>
		public enum EnFeedersFlags : uint
		{
			FEED_FLAG_QUOTES = 1u,
			FEED_FLAG_NEWS,
			FEED_FLAG_REMOTE = 8u,
			FEED_FLAG_NONE = 0u,
			FEED_FLAG_ALL = 11u
		}

		private unsafe IMTConFeeder* m_this;

		public unsafe CIMTConFeeder(IMTConFeeder* ptr)
		{
			this.m_this = ptr;
		}

		public unsafe IMTConFeeder* GetNative()
		{
			return this.m_this;
		}

		public MTRetCode Timeout(uint timeout)
		{
			return MTRetCode.MT_RET_OK;
		}

		public uint Timeout()
		{
			return 0u;
		}

		protected virtual void Dispose(bool disposing)
		{
			if (disposing)
			{
				this.Release();
			}
		}

		public void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}
	}

	public partial class CIMTConFeederModule : IDisposable
	{
		/// <summary>
		/// Field bits combine by OR: SERVER | LOGIN | PASS | PARAM = 1 + 2 + 4 + 8 = 15 =
		/// FEED_FIELD_ALL.
		/// </summary>
		public enum EnFeedersFieldFlags
		{
			FEED_FIELD_SERVER = 1,
			FEED_FIELD_LOGIN = 2,
			FEED_FIELD_PASS = 4,
			FEED_FIELD_PARAM = 8,
			FEED_FIELD_NONE = 0,
			FEED_FIELD_ALL = 15
		}

		private unsafe IMTConFeederModule* m_this;

		public unsafe CIMTConFeederModule(IMTConFeederModule* ptr)
		{
			this.m_this = ptr;
		}

		public unsafe IMTConFeederModule* GetNative()
		{
			return this.m_this;
		}

		protected virtual void Dispose(bool disposing)
		{
			if (disposing)
			{
				this.Release();
			}
		}

		public void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}
	}

	/// <summary>
	/// Owns the native feeder sink pointer; Release frees it once and clears it, and only
	/// Dispose(true) reaches Release.
	/// </summary>
	public class FeederSinkHandle : IDisposable
	{
		protected unsafe CNativeConFeederSink* m_sink;

		public unsafe FeederSinkHandle()
		{
			this.m_sink = null;
		}

		public virtual unsafe void Release()
		{
			if (this.m_sink != null)
			{
				Module1.delete(this.m_sink, 24u);
				this.m_sink = null;
			}
		}

		protected virtual void Dispose(bool disposing)
		{
			if (disposing)
			{
				this.Release();
			}
		}

		public void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}
	}

	/// <summary>
	/// Callback base for feeder sinks; subclasses override the protected handlers to route events
	/// to public methods.
	/// </summary>
	public class FeederSinkCallbacks : FeederSinkHandle
	{
		private unsafe delegate void AddDelegate(IMTConFeeder* record);

		private AddDelegate m_add;

		private unsafe delegate void UpdateDelegate(IMTConFeeder* record);

		private UpdateDelegate m_update;

		private unsafe delegate void DeleteDelegate(IMTConFeeder* record);

		private DeleteDelegate m_delete;

		private delegate void CleanDelegate(ulong id);

		private CleanDelegate m_clean;

		private delegate void SyncDelegate();

		private SyncDelegate m_sync;

		public unsafe FeederSinkCallbacks()
		{
			this.m_add = this.AddNative;
			this.m_update = this.UpdateNative;
			this.m_delete = this.DeleteNative;
			this.m_clean = this.CleanNative;
			this.m_sync = this.SyncNative;
		}

		protected unsafe MTRetCode RegisterNative()
		{
			return Module1.NewSink(ref this.m_sink, this.m_add, this.m_update, this.m_delete, this.m_clean, this.m_sync);
		}

		protected virtual unsafe void AddNative(IMTConFeeder* record)
		{
		}

		protected virtual unsafe void UpdateNative(IMTConFeeder* record)
		{
		}

		protected virtual unsafe void DeleteNative(IMTConFeeder* record)
		{
		}

		protected virtual void CleanNative(ulong id)
		{
		}

		protected virtual void SyncNative()
		{
		}
	}

	public partial class CIMTConFeederSink : FeederSinkCallbacks
	{
		public MTRetCode RegisterSink()
		{
			return this.RegisterNative();
		}

		public unsafe IMTConFeederSink* GetNative()
		{
			return (IMTConFeederSink*)base.m_sink;
		}

		public virtual void OnFeederAdd(CIMTConFeeder config)
		{
		}

		public virtual void OnFeederUpdate(CIMTConFeeder config)
		{
		}

		public virtual void OnFeederDelete(CIMTConFeeder config)
		{
		}

		public virtual void OnFeederSync()
		{
		}

		/// <summary>
		/// Add, update and delete each drop a null record, wrap the pointer in a CIMTConFeeder and
		/// call the matching On* method inside an exception guard.
		/// </summary>
		protected unsafe override void AddNative(IMTConFeeder* config)
		{
			if (config != null)
			{
				try
				{
					CIMTConFeeder carg = new CIMTConFeeder(config);
					this.OnFeederAdd(carg);
				}
				catch (Exception ex)
				{
					Debug.WriteLine(ex.ToString());
				}
			}
		}

		protected unsafe override void UpdateNative(IMTConFeeder* config)
		{
			if (config != null)
			{
				try
				{
					CIMTConFeeder carg = new CIMTConFeeder(config);
					this.OnFeederUpdate(carg);
				}
				catch (Exception ex)
				{
					Debug.WriteLine(ex.ToString());
				}
			}
		}

		protected unsafe override void DeleteNative(IMTConFeeder* config)
		{
			if (config != null)
			{
				try
				{
					CIMTConFeeder carg = new CIMTConFeeder(config);
					this.OnFeederDelete(carg);
				}
				catch (Exception ex)
				{
					Debug.WriteLine(ex.ToString());
				}
			}
		}

		/// <summary>
		/// Logs any exception from OnFeederSync instead of letting it reach the native caller.
		/// </summary>
		protected override void SyncNative()
		{
			try
			{
				this.OnFeederSync();
			}
			catch (Exception ex)
			{
				Debug.WriteLine(ex.ToString());
			}
		}
	}

	public partial class CIMTConFirewall : IDisposable
	{
		/// <summary>
		/// ACCESS_FIRST and ACCESS_LAST mark the valid action range 0 to 2 and share values with
		/// BLOCK and WHITELIST.
		/// </summary>
		public enum EnAction : uint
		{
			ACCESS_BLOCK = 0u,
			ACCESS_PERMIT = 1u,
			ACCESS_WHITELIST = 2u,
			ACCESS_FIRST = 0u,
			ACCESS_LAST = 2u
		}

		private unsafe IMTConFirewall* m_this;

		public unsafe CIMTConFirewall(IMTConFirewall* ptr)
		{
			this.m_this = ptr;
		}

		public unsafe IMTConFirewall* GetNative()
		{
			return this.m_this;
		}

		protected virtual void Dispose(bool disposing)
		{
			if (disposing)
			{
				this.Release();
			}
		}

		public void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}
	}

	/// <summary>
	/// Owns the native firewall sink pointer under the same once-only Release rule as the other
	/// sink handles.
	/// </summary>
	public class FirewallSinkHandle : IDisposable
	{
		protected unsafe CNativeConFirewallSink* m_sink;

		public unsafe FirewallSinkHandle()
		{
			this.m_sink = null;
		}

		public virtual unsafe void Release()
		{
			if (this.m_sink != null)
			{
				Module1.delete(this.m_sink, 24u);
				this.m_sink = null;
			}
		}

		protected virtual void Dispose(bool disposing)
		{
			if (disposing)
			{
				this.Release();
			}
		}

		public void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}
	}

	/// <summary>
	/// Callback base for firewall sinks: delegates bound in the constructor, registered through
	/// NewSink, and every handler empty by default.
	/// </summary>
	public class FirewallSinkCallbacks : FirewallSinkHandle
	{
		private unsafe delegate void AddDelegate(IMTConFirewall* record);

		private AddDelegate m_add;

		private unsafe delegate void UpdateDelegate(IMTConFirewall* record);

		private UpdateDelegate m_update;

		private unsafe delegate void DeleteDelegate(IMTConFirewall* record);

		private DeleteDelegate m_delete;

		private delegate void CleanDelegate(ulong id);

		private CleanDelegate m_clean;

		private delegate void SyncDelegate();

		private SyncDelegate m_sync;

		public unsafe FirewallSinkCallbacks()
		{
			this.m_add = this.AddNative;
			this.m_update = this.UpdateNative;
			this.m_delete = this.DeleteNative;
			this.m_clean = this.CleanNative;
			this.m_sync = this.SyncNative;
		}

		protected unsafe MTRetCode RegisterNative()
		{
			return Module1.NewSink(ref this.m_sink, this.m_add, this.m_update, this.m_delete, this.m_clean, this.m_sync);
		}

		protected virtual unsafe void AddNative(IMTConFirewall* record)
		{
		}

		protected virtual unsafe void UpdateNative(IMTConFirewall* record)
		{
		}

		protected virtual unsafe void DeleteNative(IMTConFirewall* record)
		{
		}

		protected virtual void CleanNative(ulong id)
		{
		}

		protected virtual void SyncNative()
		{
		}
	}

	public partial class CIMTConFirewallSink : FirewallSinkCallbacks
	{
		public MTRetCode RegisterSink()
		{
			return this.RegisterNative();
		}

		public unsafe IMTConFirewallSink* GetNative()
		{
			return (IMTConFirewallSink*)base.m_sink;
		}

		public virtual void OnFirewallAdd(CIMTConFirewall config)
		{
		}

		public virtual void OnFirewallUpdate(CIMTConFirewall config)
		{
		}

		public virtual void OnFirewallDelete(CIMTConFirewall config)
		{
		}

		public virtual void OnFirewallSync()
		{
		}

		/// <summary>
		/// Firewall sinks route add, update and delete to OnFirewall* methods after a null check,
		/// and sync to OnFirewallSync; clean stays ignored.
		/// </summary>
		protected unsafe override void AddNative(IMTConFirewall* config)
		{
			if (config != null)
			{
				try
				{
					CIMTConFirewall carg = new CIMTConFirewall(config);
					this.OnFirewallAdd(carg);
				}
				catch (Exception ex)
				{
					Debug.WriteLine(ex.ToString());
				}
			}
		}

		protected unsafe override void UpdateNative(IMTConFirewall* config)
		{
			if (config != null)
			{
				try
				{
					CIMTConFirewall carg = new CIMTConFirewall(config);
					this.OnFirewallUpdate(carg);
				}
				catch (Exception ex)
				{
					Debug.WriteLine(ex.ToString());
				}
			}
		}

		protected unsafe override void DeleteNative(IMTConFirewall* config)
		{
			if (config != null)
			{
				try
				{
					CIMTConFirewall carg = new CIMTConFirewall(config);
					this.OnFirewallDelete(carg);
				}
				catch (Exception ex)
				{
					Debug.WriteLine(ex.ToString());
				}
			}
		}

		protected override void SyncNative()
		{
			try
			{
				this.OnFirewallSync();
			}
			catch (Exception ex)
			{
				Debug.WriteLine(ex.ToString());
			}
		}
	}

	public partial class CIMTConGatewayTranslate : IDisposable
	{
		/// <summary>
		/// Same pattern as the other configuration wrappers: the native pointer is stored as given,
		/// and disposing calls Release.
		/// </summary>
		private unsafe IMTConGatewayTranslate* m_this;

		public unsafe CIMTConGatewayTranslate(IMTConGatewayTranslate* ptr)
		{
			this.m_this = ptr;
		}

		public unsafe IMTConGatewayTranslate* GetNative()
		{
			return this.m_this;
		}

		protected virtual void Dispose(bool disposing)
		{
			if (disposing)
			{
				this.Release();
			}
		}

		public void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}
	}
}
