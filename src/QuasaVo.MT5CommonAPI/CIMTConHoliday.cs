/*
 * Wraps a native IMTConHoliday pointer for managed use and defines whether a holiday is enabled.
 * Dispose and the finalizer both call Release, and Dispose then suppresses finalization so the
 * finalizer does not repeat it.
 */
using System;
using System.Runtime.InteropServices;

namespace QuasaVo.MT5CommonAPI
{
  public partial class CIMTConHoliday : IDisposable
  {
    public enum EnHolidayMode
    {
      HOLIDAY_DISABLED,
      HOLIDAY_ENABLED,
      HOLIDAY_FIRST = HOLIDAY_DISABLED,
      HOLIDAY_LAST = HOLIDAY_ENABLED
    }

    private unsafe IMTConHoliday* m_this;

    public unsafe CIMTConHoliday(IMTConHoliday* ptr)
    {
      this.m_this = ptr;
    }

    ~CIMTConHoliday()
    {
      this.Release();
    }

    public unsafe IMTConHoliday* GetNative()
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
