/*
 * Wraps a native trade-request pointer, which is stored as given and returned by GetNative, and
 * defines the action and flag enumerations used with requests. Dispose(true) calls Release.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Security;

namespace QuasaVo.MT5CommonAPI
{
	public partial class CIMTRequest : IDisposable
	{
		/// <summary>
		/// Actions fall into bands: client actions 0 to 10, server actions 100 to 106 and dealer
		/// actions 200 to 208. FIRST and LAST names share values with the band ends, and TA_END is
		/// 255. For such shared values, Enum.ToString may print either name.
		/// </summary>
		public enum EnTradeActions
		{
			TA_CLIENT_FIRST = 0,
			TA_PRICE = 0,
			TA_REQUEST = 1,
			TA_INSTANT = 2,
			TA_MARKET = 3,
			TA_EXCHANGE = 4,
			TA_PENDING = 5,
			TA_SLTP = 6,
			TA_MODIFY = 7,
			TA_REMOVE = 8,
			TA_TRANSFER = 9,
			TA_CLOSE_BY = 10,
			TA_CLIENT_LAST = 10,
			TA_SERVER_FIRST = 100,
			TA_ACTIVATE = 100,
			TA_ACTIVATE_SL = 101,
			TA_ACTIVATE_TP = 102,
			TA_ACTIVATE_STOPLIMIT = 103,
			TA_STOPOUT_ORDER = 104,
			TA_STOPOUT_POSITION = 105,
			TA_EXPIRATION = 106,
			TA_SERVER_LAST = 106,
			TA_DEALER_FIRST = 200,
			TA_DEALER_POS_EXECUTE = 200,
			TA_DEALER_ORD_PENDING = 201,
			TA_DEALER_POS_MODIFY = 202,
			TA_DEALER_ORD_MODIFY = 203,
			TA_DEALER_ORD_REMOVE = 204,
			TA_DEALER_ORD_ACTIVATE = 205,
			TA_DEALER_BALANCE = 206,
			TA_DEALER_ORD_SLIMIT = 207,
			TA_DEALER_CLOSE_BY = 208,
			TA_DEALER_LAST = 208,
			TA_FIRST = 0,
			TA_LAST = 208,
			TA_END = 255
		}

		/// <summary>
		/// These are bit flags. TA_FLAG_MARKET is implicitly 2, and TA_FLAG_ALL, 0x7FF, is the OR
		/// of all eleven single-bit flags from 0x1 to 0x400.
		/// </summary>
		public enum EnTradeActionFlags
		{
			TA_FLAG_CLOSE = 1,
			TA_FLAG_MARKET,
			TA_FLAG_CHANGED_PRICE = 4,
			TA_FLAG_CHANGED_TRIGGER = 8,
			TA_FLAG_CHANGED_SL = 0x10,
			TA_FLAG_CHANGED_TP = 0x20,
			TA_FLAG_CHANGED_EXP_TYPE = 0x40,
			TA_FLAG_CHANGED_EXP_TIME = 0x80,
			TA_FLAG_EXPERT = 0x100,
			TA_FLAG_SIGNAL = 0x200,
			TA_FLAG_SKIP_MARGIN_CHECK = 0x400,
			TA_FLAG_NONE = 0,
			TA_FLAG_ALL = 0x7FF
		}

		private unsafe IMTRequest* m_this;

		public unsafe CIMTRequest(IMTRequest* ptr)
		{
			m_this = ptr;
		}

		public unsafe IMTRequest* GetNative()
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
}
