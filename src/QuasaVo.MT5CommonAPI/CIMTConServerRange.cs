/*
 * Wraps five native server configuration pointer types, IMTConServerRange, IMTConAddressRange,
 * IMTConServerTrade, IMTConServerHistory and IMTConServerBackup, in disposable managed classes
 * that share one pattern. Each stores the pointer as given, returns it from GetNative, and calls
 * Release from both Dispose and its finalizer, with Dispose suppressing finalization afterwards.
 * CIMTConServerTrade and CIMTConServerBackup also define the enumerations for demo, overnight,
 * overmonth and backup settings, several of them bit-flag sets.
 */
using System;
using System.Runtime.InteropServices;

namespace QuasaVo.MT5CommonAPI
{
  public partial class CIMTConServerRange : IDisposable
  {
    private unsafe IMTConServerRange* m_this;

    public unsafe CIMTConServerRange(IMTConServerRange* ptr)
    {
      this.m_this = ptr;
    }

    ~CIMTConServerRange()
    {
      this.Release();
    }

    public unsafe IMTConServerRange* GetNative()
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

  public partial class CIMTConAddressRange : IDisposable
  {
    private unsafe IMTConAddressRange* m_this;

    public unsafe CIMTConAddressRange(IMTConAddressRange* ptr)
    {
      this.m_this = ptr;
    }

    ~CIMTConAddressRange()
    {
      this.Release();
    }

    public unsafe IMTConAddressRange* GetNative()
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

  public partial class CIMTConServerTrade : IDisposable
  {
    public enum EnDemoMode
    {
      DEMO_DISABLED,
      DEMO_PROLONG,
      DEMO_FIXED,
      DEMO_FIRST = DEMO_DISABLED,
      DEMO_LAST = DEMO_FIXED
    }

    public enum EnOvernightMode
    {
      OVERNIGHT_END_DAY,
      OVERNIGHT_START_DAY,
      OVERNIGHT_FIRST = OVERNIGHT_END_DAY,
      OVERNIGHT_LAST = OVERNIGHT_START_DAY
    }

    public enum EnOvermonthMode
    {
      OVERMONTH_LAST_DAY,
      OVERMONTH_FIRST_DAY,
      OVERMONTH_FIRST = OVERMONTH_LAST_DAY,
      /// <summary>
      /// FIRST and LAST here are range bounds, not days: OVERMONTH_FIRST equals LAST_DAY (0) and
      /// OVERMONTH_LAST equals FIRST_DAY (1).
      /// </summary>
      OVERMONTH_LAST = OVERMONTH_FIRST_DAY
    }

    public enum EnOvernightDays : uint
    {
      /// <summary>
      /// Bits 0–6 (1 to 64) name the days Sunday to Saturday and bits 7–13 (128 to 8192) the
      /// matching rollover days, so each rollover value is its day value shifted left by 7, for
      /// example MON 2 &lt;&lt; 7 = 256.
      /// </summary>
      OVERNIGHT_DAYS_SUN = 1,
      OVERNIGHT_DAYS_MON = 2,
      OVERNIGHT_DAYS_TUE = 4,
      OVERNIGHT_DAYS_WED = 8,
      OVERNIGHT_DAYS_THU = 16,
      OVERNIGHT_DAYS_FRI = 32,
      OVERNIGHT_DAYS_SAT = 64,
      OVERNIGHT_DAYS_ROLLOVER_SUN = 128,
      OVERNIGHT_DAYS_ROLLOVER_MON = 256,
      OVERNIGHT_DAYS_ROLLOVER_TUE = 512,
      OVERNIGHT_DAYS_ROLLOVER_WED = 1024,
      OVERNIGHT_DAYS_ROLLOVER_THU = 2048,
      OVERNIGHT_DAYS_ROLLOVER_FRI = 4096,
      OVERNIGHT_DAYS_ROLLOVER_SAT = 8192,
      OVERNIGHT_DAYS_NONE = 0,
      /// <summary>
      /// DEFAULT sets Monday to Friday in both halves: 2+4+8+16+32 = 62 plus 256+512+1024+2048+4096
      /// = 7936, giving 7998, with the Saturday and Sunday bits left clear.
      /// </summary>
      OVERNIGHT_DAYS_DEFAULT = OVERNIGHT_DAYS_MON | OVERNIGHT_DAYS_TUE | OVERNIGHT_DAYS_WED | OVERNIGHT_DAYS_THU | OVERNIGHT_DAYS_FRI | OVERNIGHT_DAYS_ROLLOVER_MON | OVERNIGHT_DAYS_ROLLOVER_TUE | OVERNIGHT_DAYS_ROLLOVER_WED | OVERNIGHT_DAYS_ROLLOVER_THU | OVERNIGHT_DAYS_ROLLOVER_FRI,
      /// <summary>
      /// ALL sets all fourteen bits: 16383, which is 2^14 − 1.
      /// </summary>
      OVERNIGHT_DAYS_ALL = OVERNIGHT_DAYS_SUN | OVERNIGHT_DAYS_MON | OVERNIGHT_DAYS_TUE | OVERNIGHT_DAYS_WED | OVERNIGHT_DAYS_THU | OVERNIGHT_DAYS_FRI | OVERNIGHT_DAYS_SAT | OVERNIGHT_DAYS_ROLLOVER_SUN | OVERNIGHT_DAYS_ROLLOVER_MON | OVERNIGHT_DAYS_ROLLOVER_TUE | OVERNIGHT_DAYS_ROLLOVER_WED | OVERNIGHT_DAYS_ROLLOVER_THU | OVERNIGHT_DAYS_ROLLOVER_FRI | OVERNIGHT_DAYS_ROLLOVER_SAT
    }

    private unsafe IMTConServerTrade* m_this;

    public unsafe CIMTConServerTrade(IMTConServerTrade* ptr)
    {
      this.m_this = ptr;
    }

    ~CIMTConServerTrade()
    {
      this.Release();
    }

    public unsafe IMTConServerTrade* GetNative()
    {
      return this.m_this;
    }

    /// <summary>
    /// Both branches call Release in the same way, so disposing and finalizing release the wrapper
    /// identically.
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

  public partial class CIMTConServerHistory : IDisposable
  {
    private unsafe IMTConServerHistory* m_this;

    public unsafe CIMTConServerHistory(IMTConServerHistory* ptr)
    {
      this.m_this = ptr;
    }

    ~CIMTConServerHistory()
    {
      this.Release();
    }

    public unsafe IMTConServerHistory* GetNative()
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

  public partial class CIMTConServerBackup : IDisposable
  {
    public enum EnBackupPeriod
    {
      BACKUP_DISABLED,
      BACKUP_15MINUTES,
      BACKUP_30MINUTES,
      BACKUP_1HOUR,
      BACKUP_4HOURS,
      BACKUP_1DAY,
      BACKUP_FIRST = BACKUP_DISABLED,
      BACKUP_LAST = BACKUP_1DAY
    }

    public enum EnSQLExportMode
    {
      SQL_MODE_NONE,
      SQL_MODE_MSSQL,
      SQL_MODE_FIREBIRD,
      SQL_MODE_MYSQL,
      SQL_MODE_ORACLE,
      SQL_MODE_POSTGRESQL,
      SQL_MODE_FIRST = SQL_MODE_NONE,
      SQL_MODE_LAST = SQL_MODE_POSTGRESQL
    }

    public enum EnSQLExportFlags
    {
      SQL_FLAG_NONE,
      SQL_FLAG_PARTITIONS = 1,
      SQL_FLAG_SKIP_DEMO = 2,
      /// <summary>
      /// SQL_FLAG_ALL = PARTITIONS | SKIP_DEMO = 1 | 2 = 3.
      /// </summary>
      SQL_FLAG_ALL = 3
    }

    public enum EnBackupTTL
    {
      /// <summary>
      /// Numbering starts at 1, so 0 has no name here, and the TTLs run 1 through 6 with FIRST and
      /// LAST at those ends.
      /// </summary>
      BACKUP_TTL_1DAY = 1,
      BACKUP_TTL_3DAYS,
      BACKUP_TTL_1WEEK,
      BACKUP_TTL_1MONTH,
      BACKUP_TTL_3MONTHS,
      BACKUP_TTL_6MONTHS,
      BACKUP_TTL_FIRST = BACKUP_TTL_1DAY,
      BACKUP_TTL_LAST = BACKUP_TTL_6MONTHS
    }

    public enum EnBackupFlags : uint
    {
      /// <summary>
      /// Each flag is a separate bit, 1, 2, 4 and 8. There is no NONE or ALL member, and all four
      /// together give 15.
      /// </summary>
      FLAG_ENABLE_BACKUPS = 1,
      FLAG_ENABLE_TICKS = 2,
      FLAG_ENABLE_FAILOVER = 4,
      FLAG_ENABLE_LOGS = 8
    }

    private unsafe IMTConServerBackup* m_this;

    public unsafe CIMTConServerBackup(IMTConServerBackup* ptr)
    {
      this.m_this = ptr;
    }

    ~CIMTConServerBackup()
    {
      this.Release();
    }

    public unsafe IMTConServerBackup* GetNative()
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

    /// <summary>
    /// Release runs first and finalization is then suppressed, so the finalizer does not call
    /// Release a second time for this object.
    /// </summary>
    public void Dispose()
    {
      this.Dispose(true);
      GC.SuppressFinalize(this);
    }
  }
}
