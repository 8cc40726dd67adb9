/*
 * Wraps two native pointer types, IMTConManagerAccess and IMTConManager, in disposable managed
 * objects and defines the manager enumerations for time-span limits, right flags and right
 * identifiers. Both classes keep the pointer exactly as passed, return it from GetNative, and
 * route Dispose and finalization to Release. Dispose suppresses the finalizer afterwards. The
 * right identifiers are sparse plain numbers, not bit masks.
 */
using System;
using System.Runtime.InteropServices;

namespace QuasaVo.MT5CommonAPI
{
  public partial class CIMTConManagerAccess : IDisposable
  {
    private unsafe IMTConManagerAccess* m_this;

    public unsafe CIMTConManagerAccess(IMTConManagerAccess* ptr)
    {
      this.m_this = ptr;
    }

    ~CIMTConManagerAccess()
    {
      this.Release();
    }

    public unsafe IMTConManagerAccess* GetNative()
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

  public partial class CIMTConManager : IDisposable
  {
    public enum EnManagerLimit : uint
    {
      MANAGER_LIMIT_ALL,
      MANAGER_LIMIT_MONTHS_1,
      MANAGER_LIMIT_MONTHS_3,
      MANAGER_LIMIT_MONTHS_6,
      MANAGER_LIMIT_YEAR_1,
      MANAGER_LIMIT_YEAR_2,
      MANAGER_LIMIT_YEAR_3,
      MANAGER_LIMIT_FIRST = MANAGER_LIMIT_ALL,
      /// <summary>
      /// Values run 0 to 6, from ALL through the widening spans, with FIRST and LAST naming those
      /// two ends.
      /// </summary>
      MANAGER_LIMIT_LAST = MANAGER_LIMIT_YEAR_3
    }

    public enum EnManagerRightFlags : uint
    {
      RIGHT_FLAGS_DENIED,
      RIGHT_FLAGS_GRANTED,
      RIGHT_FLAGS_NONE = 0,
      /// <summary>
      /// RIGHT_FLAGS_NONE shares 0 with DENIED, and RIGHT_FLAGS_ALL, having no initializer, takes
      /// the value after NONE: 0 + 1 = 1, the same as GRANTED.
      /// </summary>
      RIGHT_FLAGS_ALL,
    }

    public enum EnManagerRights : uint
    {
      /// <summary>
      /// ADMIN is 0 and MANAGER is 1, and the other rights are numbered explicitly from 10, leaving
      /// unnamed gaps at 2–9, 52–63, 68–95 and 109–127. They are not powers of two, so OR-ing them
      /// collides: 10 | 11 = 11.
      /// </summary>
      RIGHT_ADMIN,
      RIGHT_MANAGER,
      RIGHT_CFG_SERVERS = 10,
      RIGHT_CFG_ACCESS = 11,
      RIGHT_CFG_TIME = 12,
      RIGHT_CFG_HOLIDAYS = 13,
      RIGHT_CFG_HST_SYNC = 14,
      RIGHT_CFG_SYMBOLS = 15,
      RIGHT_CFG_GROUPS = 16,
      RIGHT_CFG_MANAGERS = 17,
      RIGHT_CFG_DATAFEEDS = 18,
      RIGHT_CFG_REQUESTS = 19,
      RIGHT_SRV_JOURNALS = 20,
      RIGHT_SRV_REPORTS = 21,
      RIGHT_CHARTS = 22,
      RIGHT_EMAIL = 23,
      RIGHT_ACCOUNTANT = 24,
      RIGHT_ACC_READ = 25,
      RIGHT_ACC_DETAILS = 26,
      RIGHT_ACC_MANAGER = 27,
      RIGHT_ACC_ONLINE = 28,
      RIGHT_TRADES_READ = 29,
      RIGHT_TRADES_MANAGER = 30,
      RIGHT_QUOTES = 31,
      RIGHT_RISK_MANAGER = 32,
      RIGHT_REPORTS = 33,
      RIGHT_NEWS = 34,
      RIGHT_CFG_GATEWAYS = 35,
      RIGHT_CFG_PLUGINS = 36,
      RIGHT_TRADES_DEALER = 37,
      RIGHT_CFG_REPORTS = 38,
      RIGHT_EXPORT = 39,
      RIGHT_SYMBOL_DETAILS = 40,
      RIGHT_TECHSUPPORT = 41,
      RIGHT_TRADES_SUPERVISOR = 42,
      RIGHT_QUOTES_RAW = 43,
      RIGHT_MARKET = 44,
      RIGHT_GRP_DETAILS_MARGIN = 45,
      RIGHT_NOTIFICATIONS = 46,
      RIGHT_ACC_DELETE = 47,
      RIGHT_TRADES_DELETE = 48,
      RIGHT_CONFIRM_ACTIONS = 49,
      RIGHT_CFG_ECN = 50,
      RIGHT_GRP_DETAILS_COMMISSION = 51,
      RIGHT_FINTEZA_ACCESS = 64,
      RIGHT_FINTEZA_WEBSITES = 65,
      RIGHT_FINTEZA_CAMPAIGNS = 66,
      RIGHT_FINTEZA_REPORTS = 67,
      RIGHT_CLIENTS_ACCESS = 96,
      RIGHT_CLIENTS_CREATE = 97,
      RIGHT_CLIENTS_EDIT = 98,
      RIGHT_CLIENTS_DELETE = 99,
      RIGHT_DOCUMENTS_ACCESS = 100,
      RIGHT_DOCUMENTS_CREATE = 101,
      RIGHT_DOCUMENTS_EDIT = 102,
      RIGHT_DOCUMENTS_DELETE = 103,
      RIGHT_DOCUMENTS_FILES_ADD = 104,
      RIGHT_DOCUMENTS_FILES_DELETE = 105,
      RIGHT_COMMENTS_ACCESS = 106,
      RIGHT_COMMENTS_CREATE = 107,
      RIGHT_COMMENTS_DELETE = 108,
      RIGHT_FIRST = RIGHT_ADMIN,
      /// <summary>
      /// RIGHT_LAST is 128, above the highest named right (108), so the span FIRST to LAST covers
      /// 129 values of which only the named ones have names.
      /// </summary>
      RIGHT_LAST = 128
    }

    private unsafe IMTConManager* m_this;

    public unsafe CIMTConManager(IMTConManager* ptr)
    {
      this.m_this = ptr;
    }

    ~CIMTConManager()
    {
      this.Release();
    }

    public unsafe IMTConManager* GetNative()
    {
      return this.m_this;
    }

    /// <summary>
    /// Both branches make the same Release call, so the flag does not change what disposing and
    /// finalizing do.
    /// </summary>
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
