namespace QuasaVo.MT5CommonAPI
{
  public class NativeMessengerSinkBase : NativeMessengerSinkHandle
  {
    private AddDelegate m_add;
    private UpdateDelegate m_update;
    private DeleteDelegate m_delete;
    private CleanDelegate m_clean;
    private SyncDelegate m_sync;

    protected virtual unsafe void AddNative(IMTConMessenger* record)
    {
    }

    protected virtual unsafe void UpdateNative(IMTConMessenger* record)
    {
    }

    protected virtual unsafe void DeleteNative(IMTConMessenger* record)
    {
    }

    protected virtual void CleanNative(ulong id)
    {
    }

    protected virtual void SyncNative()
    {
    }

    private unsafe delegate void AddDelegate(IMTConMessenger* record);

    private unsafe delegate void UpdateDelegate(IMTConMessenger* record);

    private unsafe delegate void DeleteDelegate(IMTConMessenger* record);

    private delegate void CleanDelegate(ulong id);

    private delegate void SyncDelegate();
  }
}
