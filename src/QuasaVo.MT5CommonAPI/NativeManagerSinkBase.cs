namespace QuasaVo.MT5CommonAPI
{
  public class NativeManagerSinkBase : NativeManagerSinkHandle
  {
    private AddDelegate m_add;
    private UpdateDelegate m_update;
    private DeleteDelegate m_delete;
    private CleanDelegate m_clean;
    private SyncDelegate m_sync;

    protected virtual unsafe void AddNative(IMTConManager* record)
    {
    }

    protected virtual unsafe void UpdateNative(IMTConManager* record)
    {
    }

    protected virtual unsafe void DeleteNative(IMTConManager* record)
    {
    }

    protected virtual void CleanNative(ulong id)
    {
    }

    protected virtual void SyncNative()
    {
    }

    private unsafe delegate void AddDelegate(IMTConManager* record);

    private unsafe delegate void UpdateDelegate(IMTConManager* record);

    private unsafe delegate void DeleteDelegate(IMTConManager* record);

    private delegate void CleanDelegate(ulong id);

    private delegate void SyncDelegate();
  }
}
