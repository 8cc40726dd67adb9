/*
 * Delivers report configuration events to managed code. Native callbacks reach the overrides below
 * through delegates built by the base dispatcher. Each override wraps a non-null pointer in a
 * CIMTConReport and calls the matching virtual On method, whose default body does nothing. Call
 * RegisterSink after construction. An exception inside a handler goes to the debug output instead
 * of escaping.
 */
using System;
using System.Diagnostics;

namespace QuasaVo.MT5CommonAPI;

public class CIMTConReportSink : ConReportSinkDispatcher
{
    /// <summary>
    /// Returns the dispatcher's MTRetCode unchanged, so callers must check it themselves.
    /// </summary>
    public unsafe MTRetCode RegisterSink()
    {
        return RegisterNative();
    }

    public unsafe IMTConReportSink* GetNative()
    {
        return (IMTConReportSink*)m_sink;
    }

    public virtual void OnReportAdd(CIMTConReport config)
    {
    }

    public virtual void OnReportUpdate(CIMTConReport config)
    {
    }

    public virtual void OnReportDelete(CIMTConReport config)
    {
    }

    public virtual void OnReportSync()
    {
    }

    /// <summary>
    /// A null pointer is dropped silently, and any exception from OnReportAdd is caught here.
    /// </summary>
    protected override unsafe void AddNative(IMTConReport* config)
    {
        if (config != null)
        {
            try
            {
                CIMTConReport element = new CIMTConReport(config);
                OnReportAdd(element);
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.ToString());
            }
        }
    }

    protected override unsafe void UpdateNative(IMTConReport* config)
    {
        if (config != null)
        {
            try
            {
                CIMTConReport element = new CIMTConReport(config);
                OnReportUpdate(element);
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.ToString());
            }
        }
    }

    protected override unsafe void DeleteNative(IMTConReport* config)
    {
        if (config != null)
        {
            try
            {
                CIMTConReport element = new CIMTConReport(config);
                OnReportDelete(element);
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.ToString());
            }
        }
    }

    /// <summary>
    /// No pointer is involved here, so the exception guard is the only step needed.
    /// </summary>
    protected override void SyncNative()
    {
        try
        {
            OnReportSync();
        }
        catch (Exception ex)
        {
            Debug.WriteLine(ex.ToString());
        }
    }
}
