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
      if (config != null)
      {
        try
        {
          var sync = new CIMTConManager(config);
          GC.SuppressFinalize(sync);
          this.OnManagerAdd(sync);
        }
        catch (Exception ex)
        {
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
          var sync = new CIMTConManager(config);
          GC.SuppressFinalize(sync);
          this.OnManagerUpdate(sync);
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
          var sync = new CIMTConManager(config);
          GC.SuppressFinalize(sync);
          this.OnManagerDelete(sync);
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
