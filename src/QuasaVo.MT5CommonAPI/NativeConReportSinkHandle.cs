/*
 * Holds the CNativeConReportSink pointer that the report dispatcher passes to NewSink, and frees
 * it with Module1.delete on Release or Dispose.
 */
using System;
using System.Runtime.InteropServices;

namespace QuasaVo.MT5CommonAPI;

public class NativeConReportSinkHandle : IDisposable
{
    protected unsafe CNativeConReportSink* m_sink = null;

    public unsafe NativeConReportSinkHandle()
    {
        m_sink = null;
    }

    /// <summary>
    /// The null check skips the delete when nothing is held, and resetting to null makes a second
    /// call a no-op.
    /// </summary>
    public virtual unsafe void Release()
    {
        if (m_sink != null)
        {
            Module1.delete(m_sink, 24u);
            m_sink = null;
        }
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
