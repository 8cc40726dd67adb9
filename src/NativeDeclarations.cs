/*
 * Declares the native shapes the library works with. Empty structs give typed pointer targets for
 * host records, host arrays, sink interfaces and the library's own sinks. Alongside them are the
 * uint status enum, the function table every host array carries, and packed tick and book layouts.
 * Wrappers reach behaviour only through such a table, which they find by reading the first word of
 * the object. The laid-out structs spell out byte for byte what Marshal copies between native
 * memory and managed values.
 */
using System.Runtime.InteropServices;

// Native blocks that the tick and book sinks copy with Marshal into and out of the managed structs of the same names.
public struct MTTick { }
public struct MTTickShort { }
public struct MTTickStat { }
public struct MTBook { }

namespace QuasaVo.MT5CommonAPI
{
	// Host records, host arrays, host sink interfaces and the library's native sinks: the library never reads their fields.
	public struct IMTAccount { }
	public struct IMTByteStream { }
	public struct IMTCertificate { }
	public struct IMTConAddressRange { }
	public struct IMTConCommTier { }
	public struct IMTConCommission { }
	public struct IMTConCommon { }
	public struct IMTConCondition { }
	public struct IMTConEmail { }
	public struct IMTConFeeder { }
	public struct IMTConFeederModule { }
	public struct IMTConFeederTranslate { }
	public struct IMTConFirewall { }
	public struct IMTConGateway { }
	public struct IMTConGatewayModule { }
	public struct IMTConGatewayTranslate { }
	public struct IMTConGroup { }
	public struct IMTConGroupSymbol { }
	public struct IMTConHistorySync { }
	public struct IMTConHoliday { }
	public struct IMTConManager { }
	public struct IMTConManagerAccess { }
	public struct IMTConMessenger { }
	public struct IMTConParam { }
	public struct IMTConPlugin { }
	public struct IMTConPluginModule { }
	public struct IMTConReport { }
	public struct IMTConReportModule { }
	public struct IMTConRoute { }
	public struct IMTConRouteDealer { }
	public struct IMTConServer { }
	public struct IMTConServerAccess { }
	public struct IMTConServerAntiDDoS { }
	public struct IMTConServerBackup { }
	public struct IMTConServerHistory { }
	public struct IMTConServerRange { }
	public struct IMTConServerTrade { }
	public struct IMTConSymbol { }
	public struct IMTConSymbolSession { }
	public struct IMTConfirm { }
	public struct IMTDaily { }
	public struct IMTDeal { }
	public struct IMTExecution { }
	public struct IMTExposure { }
	public struct IMTMail { }
	public struct IMTNews { }
	public struct IMTOnline { }
	public struct IMTOrder { }
	public struct IMTPosition { }
	public struct IMTRequest { }
	public struct IMTSummary { }
	public struct IMTUser { }

	public struct IMTAccountArray { }
	public struct IMTConParamArray { }
	public struct IMTDailyArray { }
	public struct IMTDealArray { }
	public struct IMTExposureArray { }
	public struct IMTOnlineArray { }
	public struct IMTOrderArray { }
	public struct IMTPositionArray { }
	public struct IMTRequestArray { }
	public struct IMTSummaryArray { }
	public struct IMTUserArray { }

	public struct IMTBookSink { }
	public struct IMTConCommonSink { }
	public struct IMTConEmailSink { }
	public struct IMTConFeederSink { }
	public struct IMTConFirewallSink { }
	public struct IMTConGatewaySink { }
	public struct IMTConGroupSink { }
	public struct IMTConHistorySyncSink { }
	public struct IMTConHolidaySink { }
	public struct IMTConManagerSink { }
	public struct IMTConMessengerSink { }
	public struct IMTConPluginSink { }
	public struct IMTConReportSink { }
	public struct IMTConRouteSink { }
	public struct IMTConServerSink { }
	public struct IMTConSymbolSink { }
	public struct IMTDailySink { }
	public struct IMTDealSink { }
	public struct IMTExposureSink { }
	public struct IMTHistorySink { }
	public struct IMTMailSink { }
	public struct IMTNewsSink { }
	public struct IMTOrderSink { }
	public struct IMTPositionSink { }
	public struct IMTRequestSink { }
	public struct IMTSummarySink { }
	public struct IMTTickSink { }
	public struct IMTUserSink { }

	public struct CNativeBookSink { }
	public struct CNativeConCommonSink { }
	public struct CNativeConEmailSink { }
	public struct CNativeConFeederSink { }
	public struct CNativeConFirewallSink { }
	public struct CNativeConGatewaySink { }
	public struct CNativeConGroupSink { }
	public struct CNativeConHistorySyncSink { }
	public struct CNativeConHolidaySink { }
	public struct CNativeConManagerSink { }
	public struct CNativeConMessengerSink { }
	public struct CNativeConPluginSink { }
	public struct CNativeConReportSink { }
	public struct CNativeConRouteSink { }
	public struct CNativeConServerSink { }
	public struct CNativeConSymbolSink { }
	public struct CNativeDailySink { }
	public struct CNativeDealSink { }
	public struct CNativeExposureSink { }
	public struct CNativeHistorySink { }
	public struct CNativeMailSink { }
	public struct CNativeNewsSink { }
	public struct CNativeOrderSink { }
	public struct CNativePositionSink { }
	public struct CNativeRequestSink { }
	public struct CNativeSummarySink { }
	public struct CNativeTickSink { }
	public struct CNativeUserSink { }

	public struct NativeBytes { }

	/// <summary>
	/// The underlying type is uint, like the status words the table entries return, so casting a
	/// result is a plain reinterpretation. Codes other than 0 keep their number without a name.
	/// </summary>
	public enum MTRetCode : uint
	{
		MT_RET_OK = 0
	}

	// Function table of every host array (IMT*Array): the first word of an array points at it.
	public unsafe struct MTArrayTable
	{
		/// <summary>
		/// Field order is the table's layout. Release must stay first because Module1.Release calls
		/// entry 0 without this struct, and moving any field changes which host function every
		/// wrapper reaches. The 14 entries span 112 bytes in a 64-bit process.
		/// </summary>
		public delegate* unmanaged<void*, void> Release;
		public delegate* unmanaged<void*, void*, uint> Assign;
		public delegate* unmanaged<void*, uint> Clear;
		public delegate* unmanaged<void*, void*, uint> AddArray;
		public delegate* unmanaged<void*, void*, uint> Add;
		public delegate* unmanaged<void*, void*, uint> AddCopyArray;
		public delegate* unmanaged<void*, void*, uint> AddCopy;
		public delegate* unmanaged<void*, uint, uint> Delete;
		public delegate* unmanaged<void*, uint, void*> Detach;
		public delegate* unmanaged<void*, uint, void*, uint> Update;
		public delegate* unmanaged<void*, uint, void*, uint> UpdateCopy;
		public delegate* unmanaged<void*, uint, int, uint> Shift;
		public delegate* unmanaged<void*, uint> Total;
		public delegate* unmanaged<void*, uint, void*> Next;

		/// <summary>
		/// Reads the first word at array as the table's address, so array must point at a live host
		/// array; a null pointer is dereferenced here.
		/// </summary>
		public static MTArrayTable* Of(void* array)
		{
			return *(MTArrayTable**)array;
		}
	}

	/// <summary>
	/// Pack = 1 leaves no padding: 64 bytes hold the 32 UTF-16 symbol characters, then come 8 for
	/// datetime, 24 for the three doubles and 8 for volume, 104 bytes in all. Inside this namespace
	/// the unqualified name MTTick binds to this struct, not to the empty global one.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
	public struct MTTick
	{
		/// <summary>
		/// ByValTStr keeps the string inline as a fixed buffer of 32 characters. When copied out, a
		/// longer string is cut to 31 characters plus the terminator.
		/// </summary>
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
		public string symbol;
		public long datetime;
		public double bid;
		public double ask;
		public double last;
		public ulong volume;
	}

	/// <summary>
	/// The same fields as MTTick without the symbol: 8 + 24 + 8 = 40 packed bytes.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
	public struct MTTickShort
	{
		public long datetime;
		public double bid;
		public double ask;
		public double last;
		public ulong volume;
	}

	/// <summary>
	/// Packed to 20 bytes: 4 for type, 8 for price and 8 for volume, with no padding before price.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
	public struct MTBookItem
	{
		public uint type;
		public double price;
		public ulong volume;
	}

	/// <summary>
	/// Packed size is 64 + 8 + 4 + 32 × 20 = 716 bytes, and this struct also shadows the empty
	/// global MTBook inside the namespace.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
	public struct MTBook
	{
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
		public string symbol;
		public long datetime;
		public uint items_total;
		/// <summary>
		/// items is always copied as 32 inline MTBookItem slots, whatever items_total holds.
		/// </summary>
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
		public MTBookItem[] items;
	}
}
