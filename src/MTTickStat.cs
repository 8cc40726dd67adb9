/*
 * Defines a value type whose memory layout mirrors a native per-symbol tick statistics record, so
 * it can be copied to and from unmanaged memory through marshaling; it has no behavior, so
 * correctness rests entirely on field order, types and sizes.
 */
namespace QuasaVo.MT5CommonAPI {
    /// <summary>
    /// Pack = 1 removes padding, so changing or reordering any field shifts every later offset;
    /// Unicode makes the symbol buffer two bytes per character.
    /// </summary>
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack = 1, CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
    public struct MTTickStat {
        /// <summary>
        /// Marshaled inline as 32 UTF-16 characters (64 bytes) including the terminating null, so
        /// at most 31 characters survive.
        /// </summary>
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValTStr, SizeConst = 32)]
        public string symbol;
        public long datetime;
        public double bid_high;
        public double bid_low;
        public double ask_high;
        public double ask_low;
        public double last_high;
        public double last_low;
        public ulong vol_high;
        public ulong vol_low;
        public ulong trade_deals;
        public ulong trade_volume;
        public ulong trade_turnover;
        public ulong trade_interest;
        public ulong trade_buy_orders;
        public ulong trade_buy_volume;
        public ulong trade_sell_orders;
        public ulong trade_sell_volume;
        public ulong trade_volume_ext;
        public ulong trade_buy_volume_ext;
        public ulong trade_sell_volume_ext;
        public ulong vol_high_ext;
        public ulong vol_low_ext;
        /// <summary>
        /// Occupies a fixed 20 ints (80 bytes) inline.
        /// </summary>
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 20)]
        public int[] trade_reserved;
        public long datetime_msc;
        public double price_open;
        public double price_close;
        public double price_aw;
        public double price_change;
        public double price_volatility;
        public double price_theoretical;
        public double price_greeks_delta;
        public double price_greeks_theta;
        public double price_greeks_gamma;
        public double price_greeks_vega;
        public double price_greeks_rho;
        public double price_greeks_omega;
        public double price_sensitivity;
        /// <summary>
        /// Fixed 14 ints (56 bytes) inline.
        /// </summary>
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 14)]
        public int[] price_reserved;
    }
}
