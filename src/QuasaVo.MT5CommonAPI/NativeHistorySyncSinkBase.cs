namespace QuasaVo.MT5CommonAPI
{
  public class NativeHistorySyncSinkBase : NativeHistorySyncSinkHandle
  {
    private AddDelegate m_add;
    private UpdateDelegate m_update;
    private DeleteDelegate m_delete;
    private CleanDelegate m_clean;
    private SyncDelegate m_sync;

    protected virtual unsafe void AddNative(IMTConHistorySync* record)
    {
    }

    protected virtual unsafe void UpdateNative(IMTConHistorySync* record)
    {
    }

    protected virtual unsafe void DeleteNative(IMTConHistorySync* record)
    {
    }

    protected virtual void CleanNative(ulong id)
    {
    }

    protected virtual void SyncNative()
    {
    }

    private unsafe delegate void AddDelegate(IMTConHistorySync* record);

    private unsafe delegate void UpdateDelegate(IMTConHistorySync* record);

    private unsafe delegate void DeleteDelegate(IMTConHistorySync* record);

    private delegate void CleanDelegate(ulong id);

    private delegate void SyncDelegate();
  }
}
