/*
 * Wraps a native IMTConReport pointer, exposes it through GetNative, and calls Release on Dispose.
 */
using System;
using System.Runtime.InteropServices;

namespace QuasaVo.MT5CommonAPI;

public partial class CIMTConReport : IDisposable
{
    /// <summary>
    /// REPORT_FIRST and REPORT_LAST alias REPORT_DISABLED (0) and REPORT_ENABLED (1), the only two
    /// modes.
    /// </summary>
    public enum EnReportMode : uint
    {
        REPORT_DISABLED,
        REPORT_ENABLED,
        REPORT_FIRST = 0u,
        REPORT_LAST = 1u
    }

    /// <summary>
    /// Set from the constructor argument without a null check.
    /// </summary>
    private unsafe IMTConReport* m_this;

    public unsafe CIMTConReport(IMTConReport* ptr)
    {
        m_this = ptr;
    }

    public unsafe IMTConReport* GetNative()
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
