/*
 * Bridges native manager configuration callbacks to managed overrides. AddNative, UpdateNative and
 * DeleteNative each ignore a null pointer and otherwise wrap it in a CIMTConManager with its
 * finalizer suppressed, then pass it to the matching On… method, while SyncNative calls
 * OnManagerSync. RegisterSink forwards to RegisterNative, and GetNative casts the stored sink
 * pointer to IMTConManagerSink*.
 */
using System;
using System.Diagnostics;

namespace QuasaVo.MT5CommonAPI
{
  public class CIMTConManagerSink : NativeManagerSinkBase
  {
    public MTRetCode RegisterSink()
    {
      return this.RegisterNative();
    }

    public unsafe IMTConManagerSink* GetNative()
    {
      return (IMTConManagerSink*)this.m_sink;
    }

    public virtual void OnManagerAdd(CIMTConManager config)
    {
    }

    public virtual void OnManagerUpdate(CIMTConManager config)
    {
    }

    public virtual void OnManagerDelete(CIMTConManager config)
    {
    }

    public virtual void OnManagerSync()
    {
    }

    protected override unsafe void AddNative(IMTConManager* config)
    {
      // A null pointer produces no wrapper and no handler call, so overrides never receive a
      // wrapper around null.
      if (config != null)
      {
        try
        {
          var element = new CIMTConManager(config);
          GC.SuppressFinalize(element);
          this.OnManagerAdd(element);
        }
        catch (Exception ex)
        {
          // Logging and swallowing here keeps a throwing override from propagating out of the
          // callback.
          Debug.WriteLine(ex.ToString());
        }
      }
    }

    protected override unsafe void UpdateNative(IMTConManager* config)
    {
      if (config != null)
      {
        try
        {
          var element = new CIMTConManager(config);
          GC.SuppressFinalize(element);
          this.OnManagerUpdate(element);
        }
        catch (Exception ex)
        {
          Debug.WriteLine(ex.ToString());
        }
      }
    }

    protected override unsafe void DeleteNative(IMTConManager* config)
    {
      if (config != null)
      {
        try
        {
          var element = new CIMTConManager(config);
          GC.SuppressFinalize(element);
          this.OnManagerDelete(element);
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
        this.OnManagerSync();
      }
      catch (Exception ex)
      {
        Debug.WriteLine(ex.ToString());
      }
    }
  }
}
