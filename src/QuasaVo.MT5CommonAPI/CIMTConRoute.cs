/*
 * Wraps a native IMTConRoute pointer along with the route's action, request flag, mode and order
 * type enumerations. GetNative exposes the pointer, and Dispose calls Release.
 */
using System;
using System.Runtime.InteropServices;

namespace QuasaVo.MT5CommonAPI;

public partial class CIMTConRoute : IDisposable
{
    /// <summary>
    /// Actions sit in two blocks, 0 to 4 and 1001 to 1007. ACTION_FIRST and ACTION_LAST alias
    /// ACTION_DELAY_TIME and ACTION_CANCEL_ORDER.
    /// </summary>
    public enum EnRouteAction : uint
    {
        ACTION_DELAY_TIME = 0u,
        ACTION_DELAY_TICK = 1u,
        ACTION_CLEAR_TP = 2u,
        ACTION_CLEAR_SL = 3u,
        ACTION_CLEAR_SLTP = 4u,
        ACTION_DEALER = 1001u,
        ACTION_DEALER_ONLINE = 1002u,
        ACTION_REJECT = 1003u,
        ACTION_REQUOTE = 1004u,
        ACTION_CONFIRM_CLIENT = 1005u,
        ACTION_CONFIRM_MARKET = 1006u,
        ACTION_CANCEL_ORDER = 1007u,
        ACTION_FIRST = 0u,
        ACTION_LAST = 1007u
    }

    /// <summary>
    /// Each request kind owns one of 25 bits, from REQUEST_PRICE (bit 0) to REQUEST_CLOSE_BY (bit
    /// 24). REQUEST_ALL, 0x1FFFFFF, sets every one of them. A mix such as REQUEST_MARKET |
    /// REQUEST_SLTP gives 8 | 0x40 = 0x48.
    /// </summary>
    public enum EnRouteFlags : uint
    {
        REQUEST_NONE = 0u,
        REQUEST_PRICE = 1u,
        REQUEST_REQUEST = 2u,
        REQUEST_INSTANT = 4u,
        REQUEST_MARKET = 8u,
        REQUEST_EXCHANGE = 0x10u,
        REQUEST_PENDING = 0x20u,
        REQUEST_SLTP = 0x40u,
        REQUEST_MODIFY = 0x80u,
        REQUEST_REMOVE = 0x100u,
        REQUEST_ACTIVATE = 0x200u,
        REQUEST_STOPLIMIT = 0x400u,
        REQUEST_SL = 0x800u,
        REQUEST_TP = 0x1000u,
        REQUEST_STOPOUT_ORDER = 0x2000u,
        REQUEST_STOPOUT_POSITION = 0x4000u,
        REQUEST_EXPIRATION = 0x8000u,
        REQUEST_DEALER_POS_EXECUTE = 0x10000u,
        REQUEST_DEALER_ORD_PENDING = 0x20000u,
        REQUEST_DEALER_POS_MODIFY = 0x40000u,
        REQUEST_DEALER_ORD_MODIFY = 0x80000u,
        REQUEST_DEALER_ORD_REMOVE = 0x100000u,
        REQUEST_DEALER_ORD_ACTIVATE = 0x200000u,
        REQUEST_DEALER_ORD_SLIMIT = 0x400000u,
        REQUEST_DEALER_CLOSE_BY = 0x800000u,
        REQUEST_CLOSE_BY = 0x1000000u,
        REQUEST_ALL = 0x1FFFFFFu,
        REQUEST_FIRST = 0u,
        REQUEST_LAST = 0x1FFFFFFu
    }

    /// <summary>
    /// MODE_FIRST and MODE_LAST bound the two modes at 0 and 1.
    /// </summary>
    public enum EnRouteMode : uint
    {
        MODE_DISABLED,
        MODE_ENABLED,
        MODE_FIRST = 0u,
        MODE_LAST = 1u
    }

    /// <summary>
    /// The eight order types take bits 0x01 to 0x80, so TYPE_ALL (0xFF) covers all of them. As an
    /// example, TYPE_BUY | TYPE_SELL_LIMIT is 1 | 8 = 9.
    /// </summary>
    public enum EnTypeFlags : uint
    {
        TYPE_NONE = 0u,
        TYPE_BUY = 1u,
        TYPE_SELL = 2u,
        TYPE_BUY_LIMIT = 4u,
        TYPE_SELL_LIMIT = 8u,
        TYPE_BUY_STOP = 0x10u,
        TYPE_SELL_STOP = 0x20u,
        TYPE_BUY_STOP_LIMIT = 0x40u,
        TYPE_SELL_STOP_LIMIT = 0x80u,
        TYPE_ALL = 0xFFu,
        TYPE_FIRST = 0u,
        TYPE_LAST = 0xFFu
    }

    private unsafe IMTConRoute* m_this;

    public unsafe CIMTConRoute(IMTConRoute* ptr)
    {
        m_this = ptr;
    }

    public unsafe IMTConRoute* GetNative()
    {
        return m_this;
    }

    /// <summary>
    /// Release is reached only through the disposing path.
    /// </summary>
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
        {
            Release();
        }
    }

    public void Dispose()
    {
        Dispose(disposing: true);
        GC.SuppressFinalize(this);
    }
}
