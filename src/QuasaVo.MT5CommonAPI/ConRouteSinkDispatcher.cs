namespace QuasaVo.MT5CommonAPI;

public class ConRouteSinkDispatcher : NativeConRouteSinkHandle
{
    private unsafe delegate void AddDelegate(IMTConRoute* record);

    private unsafe delegate void UpdateDelegate(IMTConRoute* record);

    private unsafe delegate void DeleteDelegate(IMTConRoute* record);

    private delegate void CleanDelegate(ulong id);

    private delegate void SyncDelegate();

    private AddDelegate m_add;

    private UpdateDelegate m_update;

    private DeleteDelegate m_delete;

    private CleanDelegate m_clean;

    private SyncDelegate m_sync;

    protected virtual unsafe void AddNative(IMTConRoute* record)
    {
    }

    protected virtual unsafe void UpdateNative(IMTConRoute* record)
    {
    }

    protected virtual unsafe void DeleteNative(IMTConRoute* resord)
    {
    }

    protected virtual void CleanNative(ulong id)
    {
    }

    protected virtual void SyncNative()
    {
    }
}
