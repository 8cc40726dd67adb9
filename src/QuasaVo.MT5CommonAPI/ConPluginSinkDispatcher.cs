/*
 * Bridges native plugin sink callbacks to virtual methods. The constructor binds five delegates to
 * the virtual AddNative, UpdateNative, DeleteNative, CleanNative and SyncNative, so each delegate
 * calls the subclass override. RegisterNative hands those delegates, together with m_sink by
 * reference, to Module1.NewSink. All five virtual bodies are empty here.
 */
namespace QuasaVo.MT5CommonAPI;

public class ConPluginSinkDispatcher : NativeConPluginSinkHandle
{
    private unsafe delegate void AddDelegate(IMTConPlugin* record);

    private unsafe delegate void UpdateDelegate(IMTConPlugin* record);

    private unsafe delegate void DeleteDelegate(IMTConPlugin* record);

    private delegate void CleanDelegate(ulong id);

    private delegate void SyncDelegate();

    /// <summary>
    /// The delegates are kept in fields so they stay reachable for as long as this object is.
    /// </summary>
    private AddDelegate m_add;

    private UpdateDelegate m_update;

    private DeleteDelegate m_delete;

    private CleanDelegate m_clean;

    private SyncDelegate m_sync;

    public unsafe ConPluginSinkDispatcher()
    {
        m_add = AddNative;
        m_update = UpdateNative;
        m_delete = DeleteNative;
        m_clean = CleanNative;
        m_sync = SyncNative;
    }

    protected unsafe MTRetCode RegisterNative()
    {
        return Module1.NewSink(ref m_sink, m_add, m_update, m_delete, m_clean, m_sync);
    }

    protected virtual unsafe void AddNative(IMTConPlugin* record)
    {
    }

    protected virtual unsafe void UpdateNative(IMTConPlugin* record)
    {
    }

    protected virtual unsafe void DeleteNative(IMTConPlugin* record)
    {
    }

    protected virtual void CleanNative(ulong id)
    {
    }

    protected virtual void SyncNative()
    {
    }
}
