/*
 * Wraps a native IMTConHistorySync pointer in a disposable managed object and defines the
 * enumerations for a history-sync setting. Dispose and the finalizer both end in Release, and
 * Dispose then suppresses finalization so the finalizer does not call it again.
 */
using System;
using System.Runtime.InteropServices;

namespace QuasaVo.MT5CommonAPI
{
  public partial class CIMTConHistorySync : IDisposable
  {
    public enum EnHistorySyncMode
    {
      MODE_REPLACE,
      MODE_MERGE,
      MODE_FIRST = MODE_REPLACE,
      MODE_LAST = MODE_MERGE
    }

    public enum EnHistorySyncFlags
    {
      FLAG_SESSIONS = 1,
      FLAG_SYNONYMS = 2,
      FLAG_NONE = 0,
      /// <summary>
      /// FLAG_ALL is the OR of both flags: 1 | 2 = 3.
      /// </summary>
      FLAG_ALL = 3
    }

    public enum EnHistorySyncServer
    {
      SERVER_MT4,
      SERVER_MT5,
      SERVER_FIRST = SERVER_MT4,
      SERVER_LAST = SERVER_MT5
    }

    public enum EnHistoryData
    {
      DATA_HISTORY_CHARTS,
      DATA_HISTORY_TICKS,
      /// <summary>
      /// DATA_HISTORY_ALL is its own value, 2, not charts | ticks (0 | 1 = 1), so these values are
      /// distinct choices rather than bit flags.
      /// </summary>
      DATA_HISTORY_ALL,
      DATA_HISTORY_FIRST = DATA_HISTORY_CHARTS,
      DATA_HISTORY_LAST = DATA_HISTORY_ALL
    }

    public enum EnHistoryMode : uint
    {
      HISTORY_DISABLED,
      HISTORY_ENABLED,
      HISTORY_FIRST = HISTORY_DISABLED,
      HISTORY_LAST = HISTORY_ENABLED
    }

    private unsafe IMTConHistorySync* m_this;

    public unsafe CIMTConHistorySync(IMTConHistorySync* ptr)
    {
      this.m_this = ptr;
    }

    ~CIMTConHistorySync()
    {
      this.Release();
    }

    public unsafe IMTConHistorySync* GetNative()
    {
      return this.m_this;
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
