/*
 * Holds the native IMTConRouteDealer pointer passed to its constructor, returns it from GetNative,
 * and calls Release when disposed.
 */
using System;
using System.Runtime.InteropServices;

namespace QuasaVo.MT5CommonAPI;

public partial class CIMTConRouteDealer : IDisposable
{
    /// <summary>
    /// Not checked for null; GetNative returns it exactly as stored.
    /// </summary>
    private unsafe IMTConRouteDealer* m_this;

    public unsafe CIMTConRouteDealer(IMTConRouteDealer* ptr)
    {
        m_this = ptr;
    }

    public unsafe IMTConRouteDealer* GetNative()
    {
        return m_this;
    }

    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
        {
            Release();
        }
    }

    public void Dispose()
    {
        Dispose(disposing: true);
        GC.SuppressFinalize(this);
    }
}
