/*
 * Holds a native IMTConPluginModule pointer, returns it from GetNative, and calls Release on
 * Dispose.
 */
using System;
using System.Runtime.InteropServices;

namespace QuasaVo.MT5CommonAPI;

public partial class CIMTConPluginModule : IDisposable
{
    private unsafe IMTConPluginModule* m_this;

    public unsafe CIMTConPluginModule(IMTConPluginModule* ptr)
    {
        m_this = ptr;
    }

    public unsafe IMTConPluginModule* GetNative()
    {
        return m_this;
    }

    /// <summary>
    /// Release runs only when disposing is true. SuppressFinalize in Dispose then asks the runtime
    /// not to run a finalizer.
    /// </summary>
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
