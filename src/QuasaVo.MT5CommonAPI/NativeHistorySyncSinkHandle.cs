/*
 * Owns the pointer to a native history-sync sink and passes it to Module1.delete on Release.
 * Release deletes only a non-null pointer and then nulls it, so repeated calls from Dispose or the
 * finalizer do nothing.
 */
using System;
using System.Runtime.InteropServices;

namespace QuasaVo.MT5CommonAPI
{
  public class NativeHistorySyncSinkHandle : IDisposable
  {
    protected unsafe CNativeConHistorySyncSink* m_sink;

    public unsafe NativeHistorySyncSinkHandle()
    {
      this.m_sink = null;
    }

    public virtual unsafe void Release()
    {
      if (this.m_sink != null)
      {
        Module1.delete(this.m_sink, 24u);
        this.m_sink = null;
      }
    }

    ~NativeHistorySyncSinkHandle()
    {
      this.Release();
    }

    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool fDisposing)
    {
      if (!fDisposing)
      {
        this.Release();
        return;
      }

      this.Release();
    }

    public void Dispose()
    {
      this.Dispose(true);
      GC.SuppressFinalize(this);
    }
  }
}
