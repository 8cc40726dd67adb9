/*
 * Turns native holiday configuration callbacks into overridable managed events. Each pointer
 * callback skips null, wraps the pointer in a CIMTConHoliday, suppresses that wrapper's finalizer
 * and calls OnHolidayAdd, OnHolidayUpdate or OnHolidayDelete, while OnHolidaySync is called with
 * no record. A subclass overrides the empty On… methods and calls RegisterSink, which hands the
 * callbacks to the native side through the base class.
 */
using System;
using System.Diagnostics;

namespace QuasaVo.MT5CommonAPI
{
  public class CIMTConHolidaySink : NativeHolidaySinkBase
  {
    public MTRetCode RegisterSink()
    {
      return this.RegisterNative();
    }

    public unsafe IMTConHolidaySink* GetNative()
    {
      return (IMTConHolidaySink*)this.m_sink;
    }

    public virtual void OnHolidayAdd(CIMTConHoliday config)
    {
    }

    public virtual void OnHolidayUpdate(CIMTConHoliday config)
    {
    }

    public virtual void OnHolidayDelete(CIMTConHoliday config)
    {
    }

    public virtual void OnHolidaySync()
    {
    }

    protected override unsafe void AddNative(IMTConHoliday* config)
    {
      if (config != null)
      {
        try
        {
          var element = new CIMTConHoliday(config);
          // Without this, the wrapper's finalizer could later call Release on the callback's
          // pointer once the handler drops the wrapper.
          GC.SuppressFinalize(element);
          this.OnHolidayAdd(element);
        }
        catch (Exception ex)
        {
          // Exceptions stop here: they are written to debug output and never leave the callback.
          Debug.WriteLine(ex.ToString());
        }
      }
    }

    protected override unsafe void UpdateNative(IMTConHoliday* config)
    {
      if (config != null)
      {
        try
        {
          var element = new CIMTConHoliday(config);
          GC.SuppressFinalize(element);
          this.OnHolidayUpdate(element);
        }
        catch (Exception ex)
        {
          Debug.WriteLine(ex.ToString());
        }
      }
    }

    protected override unsafe void DeleteNative(IMTConHoliday* config)
    {
      if (config != null)
      {
        try
        {
          var element = new CIMTConHoliday(config);
          GC.SuppressFinalize(element);
          this.OnHolidayDelete(element);
        }
        catch (Exception ex)
        {
          Debug.WriteLine(ex.ToString());
        }
      }
    }

    protected override void SyncNative()
    {
      try
      {
        this.OnHolidaySync();
      }
      catch (Exception ex)
      {
        Debug.WriteLine(ex.ToString());
      }
    }
  }
}
