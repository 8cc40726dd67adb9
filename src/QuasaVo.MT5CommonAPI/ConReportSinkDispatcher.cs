namespace QuasaVo.MT5CommonAPI;

public class ConReportSinkDispatcher : NativeConReportSinkHandle
{
    private unsafe delegate void AddDelegate(IMTConReport* record);

    private unsafe delegate void UpdateDelegate(IMTConReport* record);

    private unsafe delegate void DeleteDelegate(IMTConReport* record);

    private delegate void CleanDelegate(ulong id);

    private delegate void SyncDelegate();

    private AddDelegate m_add;

    private UpdateDelegate m_update;

    private DeleteDelegate m_delete;

    private CleanDelegate m_clean;

    private SyncDelegate m_sync;

    protected virtual unsafe void AddNative(IMTConReport* record)
    {
    }

    protected virtual unsafe void UpdateNative(IMTConReport* record)
    {
    }

    protected virtual unsafe void DeleteNative(IMTConReport* resord)
    {
    }

    protected virtual void CleanNative(ulong id)
    {
    }

    protected virtual void SyncNative()
    {
    }
}
