/*
 * Wraps a native IMTConPlugin pointer with its flag and mode enumerations, and disposing it calls
 * Release.
 */
using System;
using System.Runtime.InteropServices;

namespace QuasaVo.MT5CommonAPI;

public partial class CIMTConPlugin : IDisposable
{
    /// <summary>
    /// These are bit values: PLUGIN_FLAG_ALL is 3, the OR of MAN_CONFIG (1) and PROFILING (2), and
    /// PLUGIN_FLAG_NONE is 0.
    /// </summary>
    public enum EnPluginFlags
    {
        PLUGIN_FLAG_MAN_CONFIG = 1,
        PLUGIN_FLAG_PROFILING = 2,
        PLUGIN_FLAG_NONE = 0,
        PLUGIN_FLAG_ALL = 3
    }

    public enum EnPluginMode
    {
        PLUGIN_DISABLED,
        PLUGIN_ENABLED,
        PLUGIN_FIRST = 0,
        PLUGIN_LAST = 1
    }

    /// <summary>
    /// Stored as the constructor receives it and returned unchanged by GetNative.
    /// </summary>
    private unsafe IMTConPlugin* m_this;

    public unsafe CIMTConPlugin(IMTConPlugin* ptr)
    {
        m_this = ptr;
    }

    public unsafe IMTConPlugin* GetNative()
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
