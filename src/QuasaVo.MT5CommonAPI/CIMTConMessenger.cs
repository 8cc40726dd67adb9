/*
 * Wraps a native IMTConMessenger pointer in a disposable managed object and defines provider types
 * and messenger flags. Dispose and the finalizer both call Release, and Dispose then suppresses
 * finalization.
 */
using System;
using System.Runtime.InteropServices;

namespace QuasaVo.MT5CommonAPI
{
  public partial class CIMTConMessenger : IDisposable
  {
    public enum EnProviderType : uint
    {
      /// <summary>
      /// Providers sit in blocks of one hundred, SMS 0–99, IM 100–199 and PUSH 200–299, and each
      /// block's FIRST and LAST members mark its bounds, so WHATSAPP (101) lies between IM_FIRST
      /// and IM_LAST.
      /// </summary>
      PROVIDER_SMS_BULKSMS,
      PROVIDER_SMS_CLICKATELL,
      PROVIDER_SMS_WEBSMS,
      PROVIDER_SMS_FIRST = PROVIDER_SMS_BULKSMS,
      PROVIDER_SMS_LAST = 99,
      PROVIDER_IM_TELEGRAM = 100,
      PROVIDER_IM_WHATSAPP,
      PROVIDER_IM_VIBER,
      PROVIDER_IM_FIRST = PROVIDER_IM_TELEGRAM,
      PROVIDER_IM_LAST = 199,
      PROVIDER_PUSH_QUASAVO = 200,
      PROVIDER_PUSH_UNIVERSAL,
      PROVIDER_PUSH_FIRST = PROVIDER_PUSH_QUASAVO,
      PROVIDER_PUSH_LAST = 299,
    }

    public enum EnFlags : uint
    {
      FLAG_NONE,
      FLAG_ENABLED = 1,
      FLAG_DEFAULT = 2,
      FLAG_FIRST = FLAG_ENABLED,
      /// <summary>
      /// FLAG_ALL = ENABLED | DEFAULT = 1 | 2 = 3, and FLAG_FIRST starts at 1, skipping NONE.
      /// </summary>
      FLAG_ALL = 3
    }

    private unsafe IMTConMessenger* m_this;

    public unsafe CIMTConMessenger(IMTConMessenger* ptr)
    {
      this.m_this = ptr;
    }

    ~CIMTConMessenger()
    {
      this.Release();
    }

    public unsafe IMTConMessenger* GetNative()
    {
      return this.m_this;
    }

    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool fDisposing)
    {
      if (!fDisposing)
      {
        this.Release();
        return;
      }

      this.Release();
    }

    public void Dispose()
    {
      this.Dispose(true);
      GC.SuppressFinalize(this);
    }
  }
}
