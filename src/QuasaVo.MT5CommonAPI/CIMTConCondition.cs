/*
 * Wraps a native IMTConCondition pointer together with the enumerations that describe a condition:
 * its comparison rule, the type of its value and the routing field it tests. The wrapper keeps the
 * pointer it is given and hands it back through GetNative, and disposing it calls Release.
 */
using System;
using System.Runtime.InteropServices;

namespace QuasaVo.MT5CommonAPI;

public partial class CIMTConCondition : IDisposable
{
    /// <summary>
    /// Implicit numbering gives RULE_EQ the value 0 and counts up to RULE_NOT_GREATER at 5.
    /// RULE_FIRST and RULE_LAST reuse 0 and 5, so loops and range checks can span all six rules.
    /// </summary>
    public enum EnConditionRule : uint
    {
        RULE_EQ,
        RULE_NOT_EQ,
        RULE_GREATER,
        RULE_NOT_LESS,
        RULE_LESS,
        RULE_NOT_GREATER,
        RULE_FIRST = 0u,
        RULE_LAST = 5u
    }

    /// <summary>
    /// Members count up from TYPE_NONE at 0, so TYPE_INT is 2 and TYPE_DOUBLE is 4. TYPE_FIRST and
    /// TYPE_LAST alias TYPE_NONE (0) and TYPE_TIME (11).
    /// </summary>
    public enum EnConditionType : uint
    {
        TYPE_NONE,
        TYPE_STRING,
        TYPE_INT,
        TYPE_UINT,
        TYPE_DOUBLE,
        TYPE_COLOR,
        TYPE_MONEY,
        TYPE_VOLUME,
        TYPE_DATETIME,
        TYPE_LEVERAGE,
        TYPE_BOOL,
        TYPE_TIME,
        TYPE_WEEKDAY,
        TYPE_FIRST = 0u,
        TYPE_LAST = 11u
    }

    /// <summary>
    /// Values are grouped by thousands: 0 to 12, 1000 to 1006 (0x3E8 is 1000), 2000 to 2005, 3000
    /// to 3002, 4000 to 4014 and 5000 to 5009. CONDITION_LAST aliases CONDITION_ORDER_ENTRY_OUT at
    /// 4014.
    /// </summary>
    public enum EnRouteCondition : uint
    {
        CONDITION_DATETIME = 0u,
        CONDITION_SYMBOL = 1u,
        CONDITION_VOLUME = 2u,
        CONDITION_MARKET_DEVIATION = 3u,
        CONDITION_TIME = 4u,
        CONDITION_WEEKDAY = 5u,
        CONDITION_COMMENT = 6u,
        CONDITION_EXPERT = 7u,
        CONDITION_SIGNAL = 8u,
        CONDITION_DEALER_LOGIN = 9u,
        CONDITION_SOURCE_LOGIN = 0xAu,
        CONDITION_MARKET_DEVIATION_SPR = 0xBu,
        CONDITION_GAP = 0xCu,
        CONDITION_LOGIN = 0x3E8u,
        CONDITION_GROUP = 1001u,
        CONDITION_COUNTRY = 1002u,
        CONDITION_CITY = 1003u,
        CONDITION_COLOR = 1004u,
        CONDITION_LEVERAGE = 1005u,
        CONDITION_COMMENT_CLIENT = 1006u,
        CONDITION_MARGIN = 2000u,
        CONDITION_MARGIN_LEVEL = 2001u,
        CONDITION_MARGIN_FREE = 2002u,
        CONDITION_EQUITY = 2003u,
        CONDITION_BALANCE = 2004u,
        CONDITION_PROFIT = 2005u,
        CONDITION_DAILY_DEALS = 3000u,
        CONDITION_DAILY_DEALS_PERIOD = 3001u,
        CONDITION_DAILY_PROFIT = 3002u,
        CONDITION_POSITION_VOLUME = 4000u,
        CONDITION_POSITION_PROFIT = 4001u,
        CONDITION_POSITION_AGE = 4002u,
        CONDITION_POSITION_MODIFY_TIME = 4003u,
        CONDITION_POSITION_AVERAGE_TIME = 4004u,
        CONDITION_POSITION_TOTAL = 4005u,
        CONDITION_POSITION_TOTAL_SYMBOL = 4006u,
        CONDITION_ORDER_TOTAL = 4007u,
        CONDITION_ORDER_TOTAL_SYMBOL = 4008u,
        CONDITION_POSITION_SL_TOUCHED = 4009u,
        CONDITION_POSITION_TP_TOUCHED = 4010u,
        CONDITION_ORDER_SL_TOUCHED = 4011u,
        CONDITION_ORDER_TP_TOUCHED = 4012u,
        CONDITION_ORDER_ENTRY_IN = 4013u,
        CONDITION_ORDER_ENTRY_OUT = 4014u,
        CONDITION_MARKET_MAX_CHANGE1 = 5000u,
        CONDITION_MARKET_MAX_CHANGE2 = 5001u,
        CONDITION_MARKET_MAX_CHANGE3 = 5002u,
        CONDITION_MARKET_MAX_CHANGE4 = 5003u,
        CONDITION_MARKET_MAX_CHANGE5 = 5004u,
        CONDITION_MARKET_MAX_CHANGE6 = 5005u,
        CONDITION_MARKET_MAX_CHANGE7 = 5006u,
        CONDITION_MARKET_MAX_CHANGE8 = 5007u,
        CONDITION_MARKET_MAX_CHANGE9 = 5008u,
        CONDITION_MARKET_MAX_CHANGE10 = 5009u,
        CONDITION_FIRST = 0u,
        CONDITION_LAST = 4014u
    }

    /// <summary>
    /// This is the native object the wrapper fronts. It is set once in the constructor and is never
    /// checked for null.
    /// </summary>
    private unsafe IMTConCondition* m_this;

    public unsafe CIMTConCondition(IMTConCondition* ptr)
    {
        m_this = ptr;
    }

    public unsafe IMTConCondition* GetNative()
    {
        return m_this;
    }

    /// <summary>
    /// Only the disposing path calls Release; a call with false does nothing.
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
