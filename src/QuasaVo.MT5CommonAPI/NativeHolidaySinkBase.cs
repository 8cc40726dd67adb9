namespace QuasaVo.MT5CommonAPI
{
  public class NativeHolidaySinkBase : NativeHolidaySinkHandle
  {
    private AddDelegate m_add;
    private UpdateDelegate m_update;
    private DeleteDelegate m_delete;
    private CleanDelegate m_clean;
    private SyncDelegate m_sync;

    protected virtual unsafe void AddNative(IMTConHoliday* record)
    {
    }

    protected virtual unsafe void UpdateNative(IMTConHoliday* record)
    {
    }

    protected virtual unsafe void DeleteNative(IMTConHoliday* record)
    {
    }

    protected virtual void CleanNative(ulong id)
    {
    }

    protected virtual void SyncNative()
    {
    }

    private unsafe delegate void AddDelegate(IMTConHoliday* record);

    private unsafe delegate void UpdateDelegate(IMTConHoliday* record);

    private unsafe delegate void DeleteDelegate(IMTConHoliday* record);

    private delegate void CleanDelegate(ulong id);

    private delegate void SyncDelegate();
  }
}
