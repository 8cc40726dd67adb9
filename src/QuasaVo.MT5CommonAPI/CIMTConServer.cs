/*
 * Wraps a native IMTConServer pointer and defines the failover modes and server types; Dispose
 * calls Release.
 */
using System;
using System.Runtime.InteropServices;

namespace QuasaVo.MT5CommonAPI;

public partial class CIMTConServer : IDisposable
{
    /// <summary>
    /// Modes run from 0 to 2. FAILOVER_MODE_FIRST and FAILOVER_MODE_LAST alias DISABLED and BY_ALL.
    /// </summary>
    public enum EnFailoverModes
    {
        FAILOVER_MODE_DISABLED,
        FAILOVER_MODE_BY_MOST,
        FAILOVER_MODE_BY_ALL,
        FAILOVER_MODE_FIRST = 0,
        FAILOVER_MODE_LAST = 2
    }

    /// <summary>
    /// Server types are numbered 0 to 7 in order, so NET_BACKUP_SERVER is 4 and NET_ANTIDDOS_SERVER
    /// is 7, the same value as NET_SERVER_LAST.
    /// </summary>
    public enum EnServerTypes
    {
        NET_MAIN_TRADE_SERVER,
        NET_TRADE_SERVER,
        NET_HISTORY_SERVER,
        NET_ACCESS_SERVER,
        NET_BACKUP_SERVER,
        NET_OBSOLETE_SERVER_1,
        NET_OBSOLETE_SERVER_2,
        NET_ANTIDDOS_SERVER,
        NET_SERVER_FIRST = 0,
        NET_SERVER_LAST = 7
    }

    private unsafe IMTConServer* m_this;

    public unsafe CIMTConServer(IMTConServer* ptr)
    {
        m_this = ptr;
    }

    public unsafe IMTConServer* GetNative()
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
