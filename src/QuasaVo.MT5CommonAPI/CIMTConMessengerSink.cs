/*
 * Delivers native messenger configuration events to managed code as overridable On… methods.
 * Pointer callbacks drop nulls, wrap the pointer in a CIMTConMessenger whose finalizer is
 * suppressed, and call the matching handler inside a try block. The sync callback calls
 * OnMessengerSync the same way. A subclass overrides the handlers it needs and calls RegisterSink.
 */
using System;
using System.Diagnostics;

namespace QuasaVo.MT5CommonAPI
{
  public class CIMTConMessengerSink : NativeMessengerSinkBase
  {
    public MTRetCode RegisterSink()
    {
      return this.RegisterNative();
    }

    public unsafe IMTConMessengerSink* GetNative()
    {
      return (IMTConMessengerSink*)this.m_sink;
    }

    public virtual void OnMessengerAdd(CIMTConMessenger config)
    {
    }

    public virtual void OnMessengerUpdate(CIMTConMessenger config)
    {
    }

    public virtual void OnMessengerDelete(CIMTConMessenger config)
    {
    }

    public virtual void OnMessengerSync()
    {
    }

    protected override unsafe void AddNative(IMTConMessenger* config)
    {
      if (config != null)
      {
        try
        {
          var element = new CIMTConMessenger(config);
          // Suppressed so that a dropped wrapper never has its finalizer call Release on the
          // callback's pointer.
          GC.SuppressFinalize(element);
          this.OnMessengerAdd(element);
        }
        catch (Exception ex)
        {
          Debug.WriteLine(ex.ToString());
        }
      }
    }

    protected override unsafe void UpdateNative(IMTConMessenger* config)
    {
      if (config != null)
      {
        try
        {
          var element = new CIMTConMessenger(config);
          GC.SuppressFinalize(element);
          this.OnMessengerUpdate(element);
        }
        catch (Exception ex)
        {
          Debug.WriteLine(ex.ToString());
        }
      }
    }

    protected override unsafe void DeleteNative(IMTConMessenger* config)
    {
      if (config != null)
      {
        try
        {
          var element = new CIMTConMessenger(config);
          GC.SuppressFinalize(element);
          this.OnMessengerDelete(element);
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
        this.OnMessengerSync();
      }
      catch (Exception ex)
      {
        // A failing OnMessengerSync override is only reported on debug output, and the callback
        // still returns normally.
        Debug.WriteLine(ex.ToString());
      }
    }
  }
}
