/*
 * Wraps native MT5 interface pointers in managed classes and converts prices, volumes and money
 * amounts. SMTMath scales volumes to integers at 4 decimal digits, or at 8 for the extended form,
 * and hands rounding to Module1 helpers. Each wrapper stores the raw pointer it is given, returns
 * it from GetNative and calls Release only when disposed explicitly. Sink classes bind delegates
 * to virtual handlers, pass them to Module1.NewSink (which fills m_sink), and turn each native
 * callback into a managed object for an overridable On* method. RegisterSink must run before
 * GetNative returns a sink, and Release deletes the sink once and nulls it. The DEBUG define keeps
 * the Debug.WriteLine calls compiled, so exceptions caught in the callbacks are written to debug
 * output.
 */
#define DEBUG

using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace QuasaVo.MT5CommonAPI
{
	public partial class SMTMath
	{
		/// <summary>
		/// Passes the exponent to Module1.DecPow unchanged. MoneyEqual below builds its tolerance
		/// with it.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static double DecPow(int digits)
		{
			return Module1.DecPow(digits);
		}

		/// <summary>
		/// Hands the price and the symbol's digit count to Module1.Normalize. Because digits is
		/// unsigned, a negative precision cannot be passed.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static double PriceNormalize(double price, uint digits)
		{
			return Module1.Normalize(price, digits);
		}

		/// <summary>
		/// The result of Module1.ToInt is cast to long, so callers get a signed integer price.
		/// VolumeToInt calls the same helper with a fixed 4 digits.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static long PriceToInt(double price, uint digits)
		{
			return (long)Module1.ToInt(price, digits);
		}

		/// <summary>
		/// Volumes are held as integers in units of 1/10000, which is 4 decimal digits.
		/// VolumeToDouble reverses this by dividing by 10000.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static ulong VolumeToInt(double volume)
		{
			return Module1.ToInt(volume, 4u);
		}

		/// <summary>
		/// Divides by 10000 and then normalizes to 4 digits, so 15000 becomes 1.5.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static double VolumeToDouble(ulong volume)
		{
			return Module1.Normalize((double)volume / 10000.0, 4u);
		}

		/// <summary>
		/// Gives the volume in lots times contract_size, normalized to 4 digits. For example, 15000
		/// with contract_size 100000 gives 1.5 * 100000 = 150000.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static double VolumeToSize(ulong volume, double contract_size)
		{
			return Module1.Normalize((double)volume / 10000.0 * contract_size, 4u);
		}

		/// <summary>
		/// Reverses VolumeToSize: 150000 / 100000 * 10000 = 15000. The value is normalized to 0
		/// digits before the cast to ulong. A zero contract_size makes the quotient infinite or NaN
		/// before that cast.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static ulong VolumeFromSize(double size, double contract_size)
		{
			return (ulong)Module1.Normalize(size / contract_size * 10000.0, 0u);
		}

		/// <summary>
		/// Moves an 8-digit extended volume to the 4-digit form by integer division, which
		/// truncates. For example, 123456789 becomes 12345, and the last four digits are dropped
		/// rather than rounded.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static ulong VolumeFromVolumeExt(ulong volume)
		{
			return volume / 10000;
		}

		/// <summary>
		/// Positive input is scaled by 10^8, and adding 0.5000001 before truncation rounds any
		/// fraction from 0.4999999 upward to the next unit. For example, 0.12345678 gives
		/// 12345678.5000001, which truncates to 12345678. Zero and negative input go through
		/// PriceToInt with 8 digits, and that long is reinterpreted as ulong.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static ulong VolumeExtToInt(double volume)
		{
			return (ulong)((volume <= 0.0) ? PriceToInt(volume, 8u) : ((long)(ulong)(volume * 100000000.0 + 0.5000001)));
		}

		/// <summary>
		/// Extended volumes carry 8 decimal digits. So 150000000 becomes 1.5 after dividing by 10^8
		/// and normalizing to 8 digits.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static double VolumeExtToDouble(ulong volume)
		{
			return Module1.Normalize((double)volume / 100000000.0, 8u);
		}

		/// <summary>
		/// Works like VolumeToSize but on the 10^8 scale. For example, 150000000 with contract_size
		/// 100000 gives 150000.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static double VolumeExtToSize(ulong volume, double contract_size)
		{
			return Module1.Normalize((double)volume / 100000000.0 * contract_size, 8u);
		}

		/// <summary>
		/// Reverses VolumeExtToSize on the 10^8 scale: 150000 / 100000 * 10^8 = 150000000. The
		/// value is rounded to 0 digits before the ulong cast.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static ulong VolumeExtFromSize(double size, double contract_size)
		{
			return (ulong)Module1.Normalize(size / contract_size * 100000000.0, 0u);
		}

		/// <summary>
		/// Multiplies by 10000 to move from 4 to 8 digits, so 12345 becomes 123450000 with nothing
		/// lost. Inputs above ulong.MaxValue / 10000 overflow, and in an unchecked context they
		/// wrap.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static ulong VolumeExtFromVolume(ulong volume)
		{
			return volume * 10000;
		}

		/// <summary>
		/// Adds the raw doubles first, then normalizes the sum once at the given digits instead of
		/// normalizing each operand.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static double MoneyAdd(double left, double right, byte digits)
		{
			return Module1.Normalize(left + right, digits);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[return: MarshalAs(UnmanagedType.U1)]
		public static bool MoneyEqual(double left, double right, byte digits)
		{
			// The exponent is computed in int arithmetic, so -1 - digits cannot wrap as a byte
			// would. For example, digits 2 gives DecPow(-3). The two values count as equal only
			// when their gap is strictly below that value.
			return Math.Abs(left - right) < Module1.DecPow(-1 - digits);
		}
	}

	public partial class CIMTAccount : IDisposable
	{
		/// <summary>
		/// ACTIVATION_FIRST and ACTIVATION_LAST repeat the values 0 and 2. A range check or loop
		/// can use them as bounds without naming a specific member.
		/// </summary>
		public enum EnSoActivation
		{
			ACTIVATION_NONE,
			ACTIVATION_MARGIN_CALL,
			ACTIVATION_STOP_OUT,
			ACTIVATION_FIRST = 0,
			ACTIVATION_LAST = 2
		}

		/// <summary>
		/// Stored exactly as passed to the constructor. GetNative returns this same pointer, and
		/// disposal acts on it.
		/// </summary>
		private unsafe IMTAccount* m_this;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public unsafe CIMTAccount(IMTAccount* ptr)
		{
			m_this = ptr;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public unsafe IMTAccount* GetNative()
		{
			return m_this;
		}

		/// <summary>
		/// Release runs only for explicit disposal. The false path does nothing, so no native call
		/// is made from it.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool fDisposing)
		{
			if (fDisposing)
			{
				Release();
			}
		}

		/// <summary>
		/// Releases through Dispose(true), then suppresses finalization so the false path is not
		/// queued for this object. A second call runs Release again, since nothing here records
		/// that disposal already happened.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Dispose()
		{
			Dispose(fDisposing: true);
			GC.SuppressFinalize(this);
		}
	}

	public partial class NativeAccountArray : IDisposable
	{
		/// <summary>
		/// Protected so that CIMTAccountArray works on the same pointer its base holds.
		/// </summary>
		protected unsafe IMTAccountArray* m_this;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public unsafe NativeAccountArray(IMTAccountArray* ptr)
		{
			m_this = ptr;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public unsafe IMTAccountArray* GetNative()
		{
			return m_this;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool fDisposing)
		{
			if (fDisposing)
			{
				Release();
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Dispose()
		{
			Dispose(fDisposing: true);
			GC.SuppressFinalize(this);
		}
	}

	public partial class CIMTAccountArray : NativeAccountArray
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public unsafe CIMTAccountArray(IMTAccountArray* ptr)
			: base(ptr)
		{
		}

		/// <summary>
		/// Both branches forward to the base with the same flag. The empty try with the call in
		/// finally keeps the base disposal from being interrupted by a thread abort on runtimes
		/// that support one.
		/// </summary>
		[HandleProcessCorruptedStateExceptions]
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool fDisposing)
		{
			if (fDisposing)
			{
				try
				{
				}
				finally
				{
					base.Dispose(fDisposing: true);
				}
			}
			else
			{
				base.Dispose(fDisposing: false);
			}
		}

		/// <summary>
		/// This method and each one below hide the base member of the same name with new. Each
		/// forwards its arguments unchanged, so every return code and result is exactly the base's.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public new MTRetCode Assign(CIMTAccountArray source)
		{
			return base.Assign(source);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public new MTRetCode Clear()
		{
			return base.Clear();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public new MTRetCode Add(CIMTAccountArray source)
		{
			return base.Add(source);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public new MTRetCode Add(CIMTAccount node)
		{
			return base.Add(node);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public new MTRetCode AddCopy(CIMTAccountArray source)
		{
			return base.AddCopy(source);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public new MTRetCode AddCopy(CIMTAccount node)
		{
			return base.AddCopy(node);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public new MTRetCode Delete(uint pos)
		{
			return base.Delete(pos);
		}

		/// <summary>
		/// The wrapper returned is whatever the base produces for the element at pos.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public new CIMTAccount Detach(uint pos)
		{
			return base.Detach(pos);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public new MTRetCode Update(uint pos, CIMTAccount node)
		{
			return base.Update(pos, node);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public new MTRetCode UpdateCopy(uint pos, CIMTAccount node)
		{
			return base.UpdateCopy(pos, node);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public new MTRetCode Shift(uint pos, int shift)
		{
			return base.Shift(pos, shift);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public new uint Total()
		{
			return base.Total();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public new CIMTAccount Next(uint index)
		{
			return base.Next(index);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public new CIMTAccount[] ToArray()
		{
			return base.ToArray();
		}
	}

	/// <summary>
	/// Base for the book sink that owns the natively allocated sink object.
	/// </summary>
	public class NativeBookSink : IDisposable
	{
		/// <summary>
		/// Null until registration stores a sink, and null again after Release.
		/// </summary>
		protected unsafe CNativeBookSink* m_sink;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public unsafe NativeBookSink()
		{
			m_sink = null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual unsafe void Release()
		{
			// Deletes the native sink at most once. The pointer is nulled right after, so a later
			// Release or Dispose finds null and does nothing.
			if (m_sink != null)
			{
				Module1.delete(m_sink, 8u);
				m_sink = null;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool fDisposing)
		{
			if (fDisposing)
			{
				Release();
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Dispose()
		{
			Dispose(fDisposing: true);
			GC.SuppressFinalize(this);
		}
	}

	public partial class CIMTBookSink : NativeBookSink
	{
		/// <summary>
		/// Native-facing callback shape. It takes a pointer to the native global::MTBook, which is
		/// a separate type from the managed MTBook that OnBook receives.
		/// </summary>
		private unsafe delegate void BookDelegate(global::MTBook* book);

		/// <summary>
		/// Kept in a field so the delegate passed to NewSink lives as long as this object, not only
		/// for the duration of the registration call.
		/// </summary>
		private BookDelegate m_book;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public unsafe CIMTBookSink()
		{
			// Bound to BookNative once here, so every registration passes the same delegate
			// instance.
			m_book = BookNative;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private unsafe MTRetCode RegisterNative()
		{
			// NewSink receives m_sink by reference, so on return the field holds whatever sink it
			// stored. GetNative and Release both read that field.
			return Module1.NewSink(ref m_sink, m_book);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public MTRetCode RegisterSink()
		{
			return RegisterNative();
		}

		/// <summary>
		/// Returns null before RegisterSink has stored a sink and after Release. The
		/// CNativeBookSink pointer is reinterpreted as IMTBookSink without any check.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public unsafe IMTBookSink* GetNative()
		{
			return (IMTBookSink*)m_sink;
		}

		/// <summary>
		/// Override this to receive book updates; the default does nothing with them.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void OnBook(MTBook book)
		{
		}

		/// <summary>
		/// Copies the native book into a managed MTBook with Marshal.PtrToStructure and passes that
		/// copy to OnBook. Any exception from the copy or the handler is written to debug output
		/// and swallowed, so none propagates back into the native caller.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private unsafe void BookNative(global::MTBook* book)
		{
			try
			{
				OnBook(Marshal.PtrToStructure<MTBook>((IntPtr)book));
			}
			catch (Exception ex)
			{
				Debug.WriteLine(ex.ToString());
			}
		}
	}

	public partial class CIMTByteStream : IDisposable
	{
		private unsafe IMTByteStream* m_this;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public unsafe CIMTByteStream(IMTByteStream* ptr)
		{
			m_this = ptr;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public unsafe IMTByteStream* GetNative()
		{
			return m_this;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool fDisposing)
		{
			if (fDisposing)
			{
				Release();
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Dispose()
		{
			Dispose(fDisposing: true);
			GC.SuppressFinalize(this);
		}
	}

	public partial class CIMTCertificate : IDisposable
	{
		private unsafe IMTCertificate* m_this;

		/// <summary>
		/// Starts null, and Dispose resets it through ResetLocalStorage(null).
		/// </summary>
		private unsafe NativeBytes* m_bytes;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public unsafe CIMTCertificate(IMTCertificate* ptr)
		{
			m_this = ptr;
			m_bytes = null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public unsafe IMTCertificate* GetNative()
		{
			return m_this;
		}

		/// <summary>
		/// ResetLocalStorage(null) runs before Release, so the local byte storage is reset while
		/// the native certificate is still held.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual unsafe void Dispose([MarshalAs(UnmanagedType.U1)] bool fDisposing)
		{
			if (fDisposing)
			{
				ResetLocalStorage(null);
				Release();
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Dispose()
		{
			Dispose(fDisposing: true);
			GC.SuppressFinalize(this);
		}
	}

	public partial class CIMTConfirm : IDisposable
	{
		/// <summary>
		/// CONFIRM_FLAG_ALL equals CONFIRM_FLAG_TICK (1), so the single flag is also the full set.
		/// </summary>
		public enum EnConfirmFlags
		{
			CONFIRM_FLAG_NONE,
			CONFIRM_FLAG_TICK,
			CONFIRM_FLAG_ALL = 1
		}

		private unsafe IMTConfirm* m_this;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public unsafe CIMTConfirm(IMTConfirm* ptr)
		{
			m_this = ptr;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public unsafe IMTConfirm* GetNative()
		{
			return m_this;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool fDisposing)
		{
			if (fDisposing)
			{
				Release();
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Dispose()
		{
			Dispose(fDisposing: true);
			GC.SuppressFinalize(this);
		}
	}

	public partial class CIMTOrder : IDisposable
	{
		public enum EnOrderActivation
		{
			ACTIVATION_NONE,
			ACTIVATION_PENDING,
			ACTIVATION_STOPLIMIT,
			ACTIVATION_EXPIRATION,
			ACTIVATION_STOPOUT,
			ACTIVATION_FIRST = 0,
			ACTIVATION_LAST = 4
		}

		public enum EnOrderFilling
		{
			ORDER_FILL_FOK,
			ORDER_FILL_IOC,
			ORDER_FILL_RETURN,
			ORDER_FILL_FIRST = 0,
			ORDER_FILL_LAST = 2
		}

		/// <summary>
		/// FIRST and LAST repeat 0 and 18, which span CLIENT through SPLIT.
		/// </summary>
		public enum EnOrderReason
		{
			ORDER_REASON_CLIENT,
			ORDER_REASON_EXPERT,
			ORDER_REASON_DEALER,
			ORDER_REASON_SL,
			ORDER_REASON_TP,
			ORDER_REASON_SO,
			ORDER_REASON_ROLLOVER,
			ORDER_REASON_EXTERNAL_CLIENT,
			ORDER_REASON_VMARGIN,
			ORDER_REASON_GATEWAY,
			ORDER_REASON_SIGNAL,
			ORDER_REASON_SETTLEMENT,
			ORDER_REASON_TRANSFER,
			ORDER_REASON_SYNC,
			ORDER_REASON_EXTERNAL_SERVICE,
			ORDER_REASON_MIGRATION,
			ORDER_REASON_MOBILE,
			ORDER_REASON_WEB,
			ORDER_REASON_SPLIT,
			ORDER_REASON_FIRST = 0,
			ORDER_REASON_LAST = 18
		}

		/// <summary>
		/// ORDER_STATE_LAST is 9, the value of REQUEST_CANCEL, so the range covers all ten states.
		/// </summary>
		public enum EnOrderState
		{
			ORDER_STATE_STARTED,
			ORDER_STATE_PLACED,
			ORDER_STATE_CANCELED,
			ORDER_STATE_PARTIAL,
			ORDER_STATE_FILLED,
			ORDER_STATE_REJECTED,
			ORDER_STATE_EXPIRED,
			ORDER_STATE_REQUEST_ADD,
			ORDER_STATE_REQUEST_MODIFY,
			ORDER_STATE_REQUEST_CANCEL,
			ORDER_STATE_FIRST = 0,
			ORDER_STATE_LAST = 9
		}

		public enum EnOrderTime
		{
			ORDER_TIME_GTC,
			ORDER_TIME_DAY,
			ORDER_TIME_SPECIFIED,
			ORDER_TIME_SPECIFIED_DAY,
			ORDER_TIME_FIRST = 0,
			ORDER_TIME_LAST = 3
		}

		/// <summary>
		/// OP_LAST is 8, the value of OP_CLOSE_BY.
		/// </summary>
		public enum EnOrderType
		{
			OP_BUY,
			OP_SELL,
			OP_BUY_LIMIT,
			OP_SELL_LIMIT,
			OP_BUY_STOP,
			OP_SELL_STOP,
			OP_BUY_STOP_LIMIT,
			OP_SELL_STOP_LIMIT,
			OP_CLOSE_BY,
			OP_FIRST = 0,
			OP_LAST = 8
		}

		/// <summary>
		/// ACTIV_FLAGS_ALL is 0x7F, the OR of the seven single-bit flags from 1 to 0x40
		/// (1+2+4+8+16+32+64 = 127). NONE is 0, so flags combine with bitwise OR.
		/// </summary>
		public enum EnTradeActivationFlags
		{
			ACTIV_FLAGS_NO_LIMIT = 1,
			ACTIV_FLAGS_NO_STOP = 2,
			ACTIV_FLAGS_NO_SLIMIT = 4,
			ACTIV_FLAGS_NO_SL = 8,
			ACTIV_FLAGS_NO_TP = 0x10,
			ACTIV_FLAGS_NO_SO = 0x20,
			ACTIV_FLAGS_NO_EXPIRATION = 0x40,
			ACTIV_FLAGS_NONE = 0,
			ACTIV_FLAGS_ALL = 0x7F
		}

		/// <summary>
		/// MODIFY_FLAGS_ALL is 0xFF, every one of the eight bits from 1 to 0x80.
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

		private unsafe IMTOrder* m_this;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public unsafe CIMTOrder(IMTOrder* ptr)
		{
			m_this = ptr;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public unsafe IMTOrder* GetNative()
		{
			return m_this;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool fDisposing)
		{
			if (fDisposing)
			{
				Release();
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Dispose()
		{
			Dispose(fDisposing: true);
			GC.SuppressFinalize(this);
		}
	}

	public partial class NativeOrderArray : IDisposable
	{
		protected unsafe IMTOrderArray* m_this;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public unsafe NativeOrderArray(IMTOrderArray* ptr)
		{
			m_this = ptr;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public unsafe IMTOrderArray* GetNative()
		{
			return m_this;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool fDisposing)
		{
			if (fDisposing)
			{
				Release();
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Dispose()
		{
			Dispose(fDisposing: true);
			GC.SuppressFinalize(this);
		}
	}

	public partial class CIMTOrderArray : NativeOrderArray
	{
		/// <summary>
		/// Passes the pointer to NativeOrderArray, which stores it in the shared protected field.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public unsafe CIMTOrderArray(IMTOrderArray* ptr)
			: base(ptr)
		{
		}

		/// <summary>
		/// Same forwarding disposal as the account array: the base call sits in finally, and both
		/// flags reach the base unchanged.
		/// </summary>
		[HandleProcessCorruptedStateExceptions]
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool fDisposing)
		{
			if (fDisposing)
			{
				try
				{
				}
				finally
				{
					base.Dispose(fDisposing: true);
				}
			}
			else
			{
				base.Dispose(fDisposing: false);
			}
		}

		/// <summary>
		/// Like the account array, each member below hides its base counterpart and forwards
		/// unchanged.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public new MTRetCode Assign(CIMTOrderArray source)
		{
			return base.Assign(source);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public new MTRetCode Clear()
		{
			return base.Clear();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public new MTRetCode Add(CIMTOrderArray source)
		{
			return base.Add(source);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public new MTRetCode Add(CIMTOrder node)
		{
			return base.Add(node);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public new MTRetCode AddCopy(CIMTOrderArray source)
		{
			return base.AddCopy(source);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public new MTRetCode AddCopy(CIMTOrder node)
		{
			return base.AddCopy(node);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public new MTRetCode Delete(uint pos)
		{
			return base.Delete(pos);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public new CIMTOrder Detach(uint pos)
		{
			return base.Detach(pos);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public new MTRetCode Update(uint pos, CIMTOrder node)
		{
			return base.Update(pos, node);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public new MTRetCode UpdateCopy(uint pos, CIMTOrder node)
		{
			return base.UpdateCopy(pos, node);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public new MTRetCode Shift(uint pos, int shift)
		{
			return base.Shift(pos, shift);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public new uint Total()
		{
			return base.Total();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public new CIMTOrder Next(uint index)
		{
			return base.Next(index);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public new CIMTOrder[] ToArray()
		{
			return base.ToArray();
		}
	}

	/// <summary>
	/// Owns the native order sink, using the same null-until-registered rule as the book sink.
	/// </summary>
	public class NativeOrderSink : IDisposable
	{
		protected unsafe CNativeOrderSink* m_sink;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public unsafe NativeOrderSink()
		{
			m_sink = null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual unsafe void Release()
		{
			if (m_sink != null)
			{
				// The same one-shot delete as the book sink, with this sink's own size argument.
				Module1.delete(m_sink, 24u);
				m_sink = null;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool fDisposing)
		{
			if (fDisposing)
			{
				Release();
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Dispose()
		{
			Dispose(fDisposing: true);
			GC.SuppressFinalize(this);
		}
	}

	public class OrderSinkBase : NativeOrderSink
	{
		/// <summary>
		/// Five callback shapes, one for each event the native order sink reports: add, update,
		/// delete, clean by id, and sync.
		/// </summary>
		private unsafe delegate void AddDelegate(IMTOrder* record);

		private unsafe delegate void UpdateDelegate(IMTOrder* record);

		private unsafe delegate void DeleteDelegate(IMTOrder* record);

		private delegate void CleanDelegate(ulong id);

		private delegate void SyncDelegate();

		/// <summary>
		/// Each delegate is held in a field for the life of this object, for the same reason as the
		/// book sink's delegate.
		/// </summary>
		private AddDelegate m_add;

		private UpdateDelegate m_update;

		private DeleteDelegate m_delete;

		private CleanDelegate m_clean;

		private SyncDelegate m_sync;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public unsafe OrderSinkBase()
		{
			// Delegates made from virtual methods bind to the most derived override. So although
			// the binding happens in this base constructor, the native side reaches
			// CIMTOrderSink's overrides.
			m_add = AddNative;
			m_update = UpdateNative;
			m_delete = DeleteNative;
			m_clean = CleanNative;
			m_sync = SyncNative;
		}

		/// <summary>
		/// Protected, so derived sinks expose registration through their own RegisterSink. The five
		/// delegates are passed in the order add, update, delete, clean, sync.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected unsafe MTRetCode RegisterNative()
		{
			return Module1.NewSink(ref m_sink, m_add, m_update, m_delete, m_clean, m_sync);
		}

		/// <summary>
		/// These empty defaults mean an event with no override is received and ignored.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual unsafe void AddNative(IMTOrder* record)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual unsafe void UpdateNative(IMTOrder* record)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual unsafe void DeleteNative(IMTOrder* record)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual void CleanNative(ulong id)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual void SyncNative()
		{
		}
	}

	public partial class CIMTOrderSink : OrderSinkBase
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public MTRetCode RegisterSink()
		{
			return RegisterNative();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public unsafe IMTOrderSink* GetNative()
		{
			return (IMTOrderSink*)m_sink;
		}

		/// <summary>
		/// Override this and the other On* methods to handle order events; each default does
		/// nothing.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void OnOrderAdd(CIMTOrder order)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void OnOrderUpdate(CIMTOrder order)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void OnOrderDelete(CIMTOrder order)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void OnOrderClean(ulong login)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void OnOrderSync()
		{
		}

		/// <summary>
		/// A null record is skipped without calling the handler. Otherwise a new CIMTOrder wraps
		/// the pointer for this call and is not disposed here; disposing it would call Release.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override unsafe void AddNative(IMTOrder* order)
		{
			if (order != null)
			{
				try
				{
					CIMTOrder element = new CIMTOrder(order);
					OnOrderAdd(element);
				}
				catch (Exception ex)
				{
					Debug.WriteLine(ex.ToString());
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override unsafe void UpdateNative(IMTOrder* order)
		{
			if (order != null)
			{
				try
				{
					CIMTOrder element = new CIMTOrder(order);
					OnOrderUpdate(element);
				}
				catch (Exception ex)
				{
					Debug.WriteLine(ex.ToString());
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override unsafe void DeleteNative(IMTOrder* order)
		{
			if (order != null)
			{
				try
				{
					CIMTOrder element = new CIMTOrder(order);
					OnOrderDelete(element);
				}
				catch (Exception ex)
				{
					Debug.WriteLine(ex.ToString());
				}
			}
		}

		/// <summary>
		/// The login value is passed straight to the handler. Exceptions are logged to debug output
		/// and swallowed, as in the pointer callbacks.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void CleanNative(ulong login)
		{
			try
			{
				OnOrderClean(login);
			}
			catch (Exception ex)
			{
				Debug.WriteLine(ex.ToString());
			}
		}

		/// <summary>
		/// Sync carries no data. A failing handler is logged and the native caller continues.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void SyncNative()
		{
			try
			{
				OnOrderSync();
			}
			catch (Exception ex)
			{
				Debug.WriteLine(ex.ToString());
			}
		}
	}

	/// <summary>
	/// Owns the native history sink, using the same one-shot Release rule as the order sink.
	/// </summary>
	public class NativeHistorySink : IDisposable
	{
		protected unsafe CNativeHistorySink* m_sink;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public unsafe NativeHistorySink()
		{
			m_sink = null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual unsafe void Release()
		{
			if (m_sink != null)
			{
				Module1.delete(m_sink, 24u);
				m_sink = null;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool fDisposing)
		{
			if (fDisposing)
			{
				Release();
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Dispose()
		{
			Dispose(fDisposing: true);
			GC.SuppressFinalize(this);
		}
	}

	/// <summary>
	/// Same shape as OrderSinkBase, but on its own native sink type. The records are again IMTOrder
	/// pointers.
	/// </summary>
	public class HistorySinkBase : NativeHistorySink
	{
		private unsafe delegate void AddDelegate(IMTOrder* record);

		private unsafe delegate void UpdateDelegate(IMTOrder* record);

		private unsafe delegate void DeleteDelegate(IMTOrder* record);

		private delegate void CleanDelegate(ulong id);

		private delegate void SyncDelegate();

		private AddDelegate m_add;

		private UpdateDelegate m_update;

		private DeleteDelegate m_delete;

		private CleanDelegate m_clean;

		private SyncDelegate m_sync;

		/// <summary>
		/// Binds the five delegates to the virtual handlers, so CIMTHistorySink's overrides receive
		/// the history events.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public unsafe HistorySinkBase()
		{
			m_add = AddNative;
			m_update = UpdateNative;
			m_delete = DeleteNative;
			m_clean = CleanNative;
			m_sync = SyncNative;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected unsafe MTRetCode RegisterNative()
		{
			return Module1.NewSink(ref m_sink, m_add, m_update, m_delete, m_clean, m_sync);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual unsafe void AddNative(IMTOrder* record)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual unsafe void UpdateNative(IMTOrder* record)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual unsafe void DeleteNative(IMTOrder* record)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual void CleanNative(ulong id)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual void SyncNative()
		{
		}
	}

	public partial class CIMTHistorySink : HistorySinkBase
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public MTRetCode RegisterSink()
		{
			return RegisterNative();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public unsafe IMTHistorySink* GetNative()
		{
			return (IMTHistorySink*)m_sink;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void OnHistoryAdd(CIMTOrder order)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void OnHistoryUpdate(CIMTOrder order)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void OnHistoryDelete(CIMTOrder order)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void OnHistoryClean(ulong login)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void OnHistorySync()
		{
		}

		/// <summary>
		/// Wraps the record the same way as the order sink's add path, but routes it to
		/// OnHistoryAdd. A null pointer is ignored.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override unsafe void AddNative(IMTOrder* order)
		{
			if (order != null)
			{
				try
				{
					CIMTOrder element = new CIMTOrder(order);
					OnHistoryAdd(element);
				}
				catch (Exception ex)
				{
					Debug.WriteLine(ex.ToString());
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override unsafe void UpdateNative(IMTOrder* order)
		{
			if (order != null)
			{
				try
				{
					CIMTOrder element = new CIMTOrder(order);
					OnHistoryUpdate(element);
				}
				catch (Exception ex)
				{
					Debug.WriteLine(ex.ToString());
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override unsafe void DeleteNative(IMTOrder* order)
		{
			if (order != null)
			{
				try
				{
					CIMTOrder element = new CIMTOrder(order);
					OnHistoryDelete(element);
				}
				catch (Exception ex)
				{
					Debug.WriteLine(ex.ToString());
				}
			}
		}

		/// <summary>
		/// Forwards the login to OnHistoryClean and swallows any exception after logging it.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void CleanNative(ulong login)
		{
			try
			{
				OnHistoryClean(login);
			}
			catch (Exception ex)
			{
				Debug.WriteLine(ex.ToString());
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void SyncNative()
		{
			try
			{
				OnHistorySync();
			}
			catch (Exception ex)
			{
				Debug.WriteLine(ex.ToString());
			}
		}
	}

	public partial class CIMTPosition : IDisposable
	{
		/// <summary>
		/// FIRST and LAST repeat 0 and 3, which span NONE through STOPOUT.
		/// </summary>
		public enum EnActivation
		{
			ACTIVATION_NONE,
			ACTIVATION_SL,
			ACTIVATION_TP,
			ACTIVATION_STOPOUT,
			ACTIVATION_FIRST = 0,
			ACTIVATION_LAST = 3
		}

		/// <summary>
		/// POSITION_FIRST and POSITION_LAST are 0 and 1, matching BUY and SELL.
		/// </summary>
		public enum EnPositionAction
		{
			POSITION_BUY,
			POSITION_SELL,
			POSITION_FIRST = 0,
			POSITION_LAST = 1
		}

		public enum EnPositionReason
		{
			POSITION_REASON_CLIENT,
			POSITION_REASON_EXPERT,
			POSITION_REASON_DEALER,
			POSITION_REASON_SL,
			POSITION_REASON_TP,
			POSITION_REASON_SO,
			POSITION_REASON_ROLLOVER,
			POSITION_REASON_EXTERNAL_CLIENT,
			POSITION_REASON_VMARGIN,
			POSITION_REASON_GATEWAY,
			POSITION_REASON_SIGNAL,
			POSITION_REASON_SETTLEMENT,
			POSITION_REASON_TRANSFER,
			POSITION_REASON_SYNC,
			POSITION_REASON_EXTERNAL_SERVICE,
			POSITION_REASON_MIGRATION,
			POSITION_REASON_MOBILE,
			POSITION_REASON_WEB,
			POSITION_REASON_SPLIT,
			POSITION_REASON_FIRST = 0,
			POSITION_REASON_LAST = 18
		}

		/// <summary>
		/// Uses the same bit values as the order enum of this name. ALL is 0x7F, the OR of the
		/// seven flags.
		/// </summary>
		public enum EnTradeActivationFlags
		{
			ACTIV_FLAGS_NO_LIMIT = 1,
			ACTIV_FLAGS_NO_STOP = 2,
			ACTIV_FLAGS_NO_SLIMIT = 4,
			ACTIV_FLAGS_NO_SL = 8,
			ACTIV_FLAGS_NO_TP = 0x10,
			ACTIV_FLAGS_NO_SO = 0x20,
			ACTIV_FLAGS_NO_EXPIRATION = 0x40,
			ACTIV_FLAGS_NONE = 0,
			ACTIV_FLAGS_ALL = 0x7F
		}

		/// <summary>
		/// ALL is 0xFF, covering all eight single-bit flags from ADMIN (1) to API_GATEWAY (0x80).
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

		private unsafe IMTPosition* m_this;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public unsafe CIMTPosition(IMTPosition* ptr)
		{
			m_this = ptr;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public unsafe IMTPosition* GetNative()
		{
			return m_this;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool fDisposing)
		{
			if (fDisposing)
			{
				Release();
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Dispose()
		{
			Dispose(fDisposing: true);
			GC.SuppressFinalize(this);
		}
	}

	public partial class NativePositionArray : IDisposable
	{
		protected unsafe IMTPositionArray* m_this;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public unsafe NativePositionArray(IMTPositionArray* ptr)
		{
			m_this = ptr;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public unsafe IMTPositionArray* GetNative()
		{
			return m_this;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool fDisposing)
		{
			if (fDisposing)
			{
				Release();
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Dispose()
		{
			Dispose(fDisposing: true);
			GC.SuppressFinalize(this);
		}
	}

	public partial class CIMTPositionArray : NativePositionArray
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public unsafe CIMTPositionArray(IMTPositionArray* ptr)
			: base(ptr)
		{
		}

		/// <summary>
		/// Forwards both flags to the base, with the explicit path run inside finally.
		/// </summary>
		[HandleProcessCorruptedStateExceptions]
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool fDisposing)
		{
			if (fDisposing)
			{
				try
				{
				}
				finally
				{
					base.Dispose(fDisposing: true);
				}
			}
			else
			{
				base.Dispose(fDisposing: false);
			}
		}

		/// <summary>
		/// Each member below forwards to NativePositionArray's member of the same name and returns
		/// its result unchanged.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public new MTRetCode Assign(CIMTPositionArray source)
		{
			return base.Assign(source);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public new MTRetCode Clear()
		{
			return base.Clear();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public new MTRetCode Add(CIMTPositionArray source)
		{
			return base.Add(source);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public new MTRetCode Add(CIMTPosition node)
		{
			return base.Add(node);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public new MTRetCode AddCopy(CIMTPositionArray source)
		{
			return base.AddCopy(source);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public new MTRetCode AddCopy(CIMTPosition node)
		{
			return base.AddCopy(node);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public new MTRetCode Delete(uint pos)
		{
			return base.Delete(pos);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public new CIMTPosition Detach(uint pos)
		{
			return base.Detach(pos);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public new MTRetCode Update(uint pos, CIMTPosition node)
		{
			return base.Update(pos, node);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public new MTRetCode UpdateCopy(uint pos, CIMTPosition node)
		{
			return base.UpdateCopy(pos, node);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public new MTRetCode Shift(uint pos, int shift)
		{
			return base.Shift(pos, shift);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public new uint Total()
		{
			return base.Total();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public new CIMTPosition Next(uint index)
		{
			return base.Next(index);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public new CIMTPosition[] ToArray()
		{
			return base.ToArray();
		}
	}

	/// <summary>
	/// Owns the native position sink. It is null until registration and nulled again by Release.
	/// </summary>
	public class NativePositionSink : IDisposable
	{
		protected unsafe CNativePositionSink* m_sink;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public unsafe NativePositionSink()
		{
			m_sink = null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual unsafe void Release()
		{
			if (m_sink != null)
			{
				// Deletes once, then nulls the pointer, so repeated Release calls are harmless.
				Module1.delete(m_sink, 24u);
				m_sink = null;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool fDisposing)
		{
			if (fDisposing)
			{
				Release();
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Dispose()
		{
			Dispose(fDisposing: true);
			GC.SuppressFinalize(this);
		}
	}

	/// <summary>
	/// Mirror of OrderSinkBase for position records. Its defaults ignore every event, and a derived
	/// class overrides the five virtuals to act on them.
	/// </summary>
	public class PositionSinkBase : NativePositionSink
	{
		private unsafe delegate void AddDelegate(IMTPosition* record);

		private unsafe delegate void UpdateDelegate(IMTPosition* record);

		private unsafe delegate void DeleteDelegate(IMTPosition* record);

		private delegate void CleanDelegate(ulong id);

		private delegate void SyncDelegate();

		private AddDelegate m_add;

		private UpdateDelegate m_update;

		private DeleteDelegate m_delete;

		private CleanDelegate m_clean;

		private SyncDelegate m_sync;

		/// <summary>
		/// Binding to the virtual methods here means overrides in a derived class are the handlers
		/// the native sink calls.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public unsafe PositionSinkBase()
		{
			m_add = AddNative;
			m_update = UpdateNative;
			m_delete = DeleteNative;
			m_clean = CleanNative;
			m_sync = SyncNative;
		}

		/// <summary>
		/// NewSink fills m_sink through the reference, so the sink exists only after this returns.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected unsafe MTRetCode RegisterNative()
		{
			return Module1.NewSink(ref m_sink, m_add, m_update, m_delete, m_clean, m_sync);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual unsafe void AddNative(IMTPosition* record)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual unsafe void UpdateNative(IMTPosition* record)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual unsafe void DeleteNative(IMTPosition* record)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual void CleanNative(ulong id)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual void SyncNative()
		{
		}
	}
}
