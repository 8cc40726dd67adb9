/*
 * Wraps a native IMTConServerAccess pointer with its flag, access mask and priority enumerations;
 * Dispose calls Release.
 */
using System;
using System.Runtime.InteropServices;

namespace QuasaVo.MT5CommonAPI;

public partial class CIMTConServerAccess : IDisposable
{
    /// <summary>
    /// ACCESS_FLAGS_INVISIBLE is the only flag, so ACCESS_FLAGS_ALL has the same value, 1.
    /// </summary>
    public enum EnAccessFlags
    {
        ACCESS_FLAGS_INVISIBLE = 1,
        ACCESS_FLAGS_NONE = 0,
        ACCESS_FLAGS_ALL = 1
    }

    /// <summary>
    /// There are six one-bit permissions, and ACCESS_ALLOW_ALL (0x3F) is their OR. For example,
    /// CLIENT | MANAGER gives 3.
    /// </summary>
    public enum EnAccessMask : uint
    {
        ACCESS_ALLOW_CLIENT = 1u,
        ACCESS_ALLOW_MANAGER = 2u,
        ACCESS_ALLOW_ADMIN = 4u,
        ACCESS_ALLOW_CLIENT_API = 8u,
        ACCESS_ALLOW_MANAGER_API = 0x10u,
        ACCESS_ALLOW_WEB_API = 0x20u,
        ACCESS_ALLOW_NONE = 0u,
        ACCESS_ALLOW_ALL = 0x3Fu
    }

    /// <summary>
    /// PRIORITY_HIGHEST is 0 and PRIORITY_LOWEST is 15. PRIORITY_IDLE, at 255, is also
    /// PRIORITY_LAST, the top of the range.
    /// </summary>
    public enum EnServerPriority
    {
        PRIORITY_HIGHEST = 0,
        PRIORITY_LOWEST = 0xF,
        PRIORITY_IDLE = 0xFF,
        PRIORITY_FIRST = 0,
        PRIORITY_LAST = 0xFF
    }

    private unsafe IMTConServerAccess* m_this;

    public unsafe CIMTConServerAccess(IMTConServerAccess* ptr)
    {
        m_this = ptr;
    }

    public unsafe IMTConServerAccess* GetNative()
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
