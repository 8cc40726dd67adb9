/*
 * Exposes route configuration changes as virtual events. The base dispatcher's delegates call the
 * AddNative, UpdateNative, DeleteNative and SyncNative overrides here. Each of these wraps a
 * non-null IMTConRoute pointer in a CIMTConRoute and forwards it to OnRouteAdd, OnRouteUpdate or
 * OnRouteDelete. CleanNative is not overridden, so clean calls reach the empty base body.
 */
using System;
using System.Diagnostics;

namespace QuasaVo.MT5CommonAPI;

public class CIMTConRouteSink : ConRouteSinkDispatcher
{
    /// <summary>
    /// Register once after construction; the returned code comes straight from the dispatcher.
    /// </summary>
    public unsafe MTRetCode RegisterSink()
    {
        return RegisterNative();
    }

    /// <summary>
    /// Returns null while m_sink is null, which is the case after construction and again after
    /// Release.
    /// </summary>
    public unsafe IMTConRouteSink* GetNative()
    {
        return (IMTConRouteSink*)m_sink;
    }

    public virtual void OnRouteAdd(CIMTConRoute config)
    {
    }

    public virtual void OnRouteUpdate(CIMTConRoute config)
    {
    }

    public virtual void OnRouteDelete(CIMTConRoute config)
    {
    }

    public virtual void OnRouteSync()
    {
    }

    /// <summary>
    /// The catch keeps an exception thrown by a subclass handler from leaving this callback; the
    /// exception is only written to Debug.
    /// </summary>
    protected override unsafe void AddNative(IMTConRoute* config)
    {
        if (config != null)
        {
            try
            {
                CIMTConRoute element = new CIMTConRoute(config);
                OnRouteAdd(element);
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.ToString());
            }
        }
    }

    protected override unsafe void UpdateNative(IMTConRoute* config)
    {
        if (config != null)
        {
            try
            {
                CIMTConRoute element = new CIMTConRoute(config);
                OnRouteUpdate(element);
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.ToString());
            }
        }
    }

    protected override unsafe void DeleteNative(IMTConRoute* config)
    {
        if (config != null)
        {
            try
            {
                CIMTConRoute element = new CIMTConRoute(config);
                OnRouteDelete(element);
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
            OnRouteSync();
        }
        catch (Exception ex)
        {
            Debug.WriteLine(ex.ToString());
        }
    }
}
