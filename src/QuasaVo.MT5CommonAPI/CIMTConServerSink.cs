/*
 * Forwards server configuration callbacks to overridable events. Each native add, update or delete
 * arrives at an override here through the base dispatcher's delegate. If the pointer is null it is
 * skipped; otherwise it reaches OnConServerAdd, OnConServerUpdate or OnConServerDelete as a new
 * CIMTConServer. Sync calls reach OnConServerSync. All four On methods are empty by default, and
 * any exception they throw is logged to Debug and swallowed.
 */
using System;
using System.Diagnostics;

namespace QuasaVo.MT5CommonAPI;

public class CIMTConServerSink : ConServerSinkDispatcher
{
    /// <summary>
    /// Returns whatever the base registration returns, without retrying.
    /// </summary>
    public unsafe MTRetCode RegisterSink()
    {
        return RegisterNative();
    }

    /// <summary>
    /// Reinterprets m_sink as the interface pointer. It is null while m_sink is null, as after
    /// construction or Release.
    /// </summary>
    public unsafe IMTConServerSink* GetNative()
    {
        return (IMTConServerSink*)m_sink;
    }

    public virtual void OnConServerAdd(CIMTConServer config)
    {
    }

    public virtual void OnConServerUpdate(CIMTConServer config)
    {
    }

    public virtual void OnConServerDelete(CIMTConServer config)
    {
    }

    public virtual void OnConServerSync()
    {
    }

    /// <summary>
    /// Each call builds a fresh wrapper around the pointer it receives.
    /// </summary>
    protected override unsafe void AddNative(IMTConServer* config)
    {
        if (config != null)
        {
            try
            {
                CIMTConServer element = new CIMTConServer(config);
                OnConServerAdd(element);
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.ToString());
            }
        }
    }

    protected override unsafe void UpdateNative(IMTConServer* config)
    {
        if (config != null)
        {
            try
            {
                CIMTConServer element = new CIMTConServer(config);
                OnConServerUpdate(element);
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.ToString());
            }
        }
    }

    protected override unsafe void DeleteNative(IMTConServer* config)
    {
        if (config != null)
        {
            try
            {
                CIMTConServer element = new CIMTConServer(config);
                OnConServerDelete(element);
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
            OnConServerSync();
        }
        catch (Exception ex)
        {
            Debug.WriteLine(ex.ToString());
        }
    }
}
