/*
 * Turns plugin configuration callbacks into overridable events. The base dispatcher routes each
 * native callback to the AddNative, UpdateNative, DeleteNative or SyncNative override here. Each
 * override wraps the pointer in a CIMTConPlugin and calls the matching On method. A subclass
 * overrides those On methods and calls RegisterSink. Exceptions thrown by a handler are written to
 * the debug output and are not rethrown.
 */
using System;
using System.Diagnostics;

namespace QuasaVo.MT5CommonAPI;

public class CIMTConPluginSink : ConPluginSinkDispatcher
{
    public unsafe MTRetCode RegisterSink()
    {
        return RegisterNative();
    }

    /// <summary>
    /// m_sink starts null, so this returns null after construction and after Release. Otherwise it
    /// reinterprets the same address as the interface type.
    /// </summary>
    public unsafe IMTConPluginSink* GetNative()
    {
        return (IMTConPluginSink*)m_sink;
    }

    public virtual void OnPluginAdd(CIMTConPlugin config)
    {
    }

    public virtual void OnPluginUpdate(CIMTConPlugin config)
    {
    }

    public virtual void OnPluginDelete(CIMTConPlugin config)
    {
    }

    public virtual void OnPluginSync()
    {
    }

    /// <summary>
    /// A null pointer is ignored, so no handler ever receives a wrapper around nothing.
    /// </summary>
    protected override unsafe void AddNative(IMTConPlugin* config)
    {
        if (config != null)
        {
            try
            {
                CIMTConPlugin element = new CIMTConPlugin(config);
                OnPluginAdd(element);
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.ToString());
            }
        }
    }

    protected override unsafe void UpdateNative(IMTConPlugin* config)
    {
        if (config != null)
        {
            try
            {
                CIMTConPlugin element = new CIMTConPlugin(config);
                OnPluginUpdate(element);
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.ToString());
            }
        }
    }

    protected override unsafe void DeleteNative(IMTConPlugin* config)
    {
        if (config != null)
        {
            try
            {
                CIMTConPlugin element = new CIMTConPlugin(config);
                OnPluginDelete(element);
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
            OnPluginSync();
        }
        catch (Exception ex)
        {
            Debug.WriteLine(ex.ToString());
        }
    }
}
