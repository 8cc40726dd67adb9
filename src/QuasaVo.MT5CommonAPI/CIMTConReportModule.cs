/*
 * Wraps a native IMTConReportModule pointer and defines the snapshot and output type values;
 * Dispose calls Release.
 */
using System;
using System.Runtime.InteropServices;

namespace QuasaVo.MT5CommonAPI;

public partial class CIMTConReportModule : IDisposable
{
    /// <summary>
    /// Each snapshot is a single bit from 1 to 0x80, so requests combine by OR. For example,
    /// SNAPSHOT_USERS | SNAPSHOT_ORDERS is 0x11. SNAPSHOT_LAST is the highest bit.
    /// </summary>
    public enum EnSnapshots
    {
        SNAPSHOT_NONE = 0,
        SNAPSHOT_USERS = 1,
        SNAPSHOT_USERS_FULL = 2,
        SNAPSHOT_ACCOUNTS = 4,
        SNAPSHOT_ACCOUNTS_FULL = 8,
        SNAPSHOT_ORDERS = 0x10,
        SNAPSHOT_ORDERS_FULL = 0x20,
        SNAPSHOT_POSITIONS = 0x40,
        SNAPSHOT_POSITIONS_FULL = 0x80,
        SNAPSHOT_FIRST = 0,
        SNAPSHOT_LAST = 0x80
    }

    /// <summary>
    /// TYPE_ALL is 3, the OR of TYPE_HTML (1) and TYPE_TABLE (2), and it lies one above TYPE_LAST.
    /// </summary>
    public enum EnTypes
    {
        TYPE_NONE,
        TYPE_HTML,
        TYPE_TABLE,
        TYPE_FIRST = 0,
        TYPE_LAST = 2,
        TYPE_ALL = 3
    }

    private unsafe IMTConReportModule* m_this;

    public unsafe CIMTConReportModule(IMTConReportModule* ptr)
    {
        m_this = ptr;
    }

    public unsafe IMTConReportModule* GetNative()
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
        Dispose(disposing: true);
        GC.SuppressFinalize(this);
    }
}
