/*
 * Turns native history-sync callbacks into overridable managed calls. Each pointer callback
 * ignores null, wraps the pointer in a CIMTConHistorySync and calls OnHistorySyncAdd,
 * OnHistorySyncUpdate or OnHistorySyncDelete, while SyncNative calls OnHistorySyncSync. Until
 * RegisterSink passes the callbacks on through the base class, m_sink is still null, so GetNative
 * returns null.
 */
using System;
using System.Diagnostics;

namespace QuasaVo.MT5CommonAPI
{
  public class CIMTConHistorySyncSink : NativeHistorySyncSinkBase
  {
    public MTRetCode RegisterSink()
    {
      return this.RegisterNative();
    }

    public unsafe IMTConHistorySyncSink* GetNative()
    {
      return (IMTConHistorySyncSink*)this.m_sink;
    }

    public virtual void OnHistorySyncAdd(CIMTConHistorySync config)
    {
    }

    public virtual void OnHistorySyncUpdate(CIMTConHistorySync config)
    {
    }

    public virtual void OnHistorySyncDelete(CIMTConHistorySync config)
    {
    }

    public virtual void OnHistorySyncSync()
    {
    }

    protected override unsafe void AddNative(IMTConHistorySync* config)
    {
      if (config != null)
      {
        try
        {
          var sync = new CIMTConHistorySync(config);
          // Finalization is suppressed so the wrapper's finalizer, which calls Release, never runs
          // on the pointer this callback received.
          GC.SuppressFinalize(sync);
          this.OnHistorySyncAdd(sync);
        }
        catch (Exception ex)
        {
          // An exception from an override is written to debug output and swallowed, so it never
          // propagates out of the callback.
          Debug.WriteLine(ex.ToString());
        }
      }
    }

    protected override unsafe void UpdateNative(IMTConHistorySync* config)
    {
      if (config != null)
      {
        try
        {
          var sync = new CIMTConHistorySync(config);
          GC.SuppressFinalize(sync);
          this.OnHistorySyncUpdate(sync);
        }
        catch (Exception ex)
        {
          Debug.WriteLine(ex.ToString());
        }
      }
    }

    protected override unsafe void DeleteNative(IMTConHistorySync* config)
    {
      if (config != null)
      {
        try
        {
          var sync = new CIMTConHistorySync(config);
          GC.SuppressFinalize(sync);
          this.OnHistorySyncDelete(sync);
        }
        catch (Exception ex)
        {
          Debug.WriteLine(ex.ToString());
        }
      }
    }

    /// <summary>
    /// The sync callback carries no record, so there is no null check or wrapper, and only the
    /// override call is guarded.
    /// </summary>
    protected override void SyncNative()
    {
      try
      {
        this.OnHistorySyncSync();
      }
      catch (Exception ex)
      {
        Debug.WriteLine(ex.ToString());
      }
    }
  }
}
