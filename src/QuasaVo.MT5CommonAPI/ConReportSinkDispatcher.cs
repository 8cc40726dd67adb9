/*
 * Turns native report sink callbacks into virtual calls. A delegate made from a virtual method
 * dispatches to the most derived override. The delegates built in the constructor therefore call
 * subclass code such as CIMTConReportSink. RegisterNative passes them, with m_sink by reference,
 * to Module1.NewSink and returns its code.
 */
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

    public unsafe ConReportSinkDispatcher()
    {
        m_add = AddNative;
        m_update = UpdateNative;
        m_delete = DeleteNative;
        m_clean = CleanNative;
        m_sync = SyncNative;
    }

    /// <summary>
    /// m_sink goes by reference so that NewSink can assign the field that Release later deletes.
    /// </summary>
    protected unsafe MTRetCode RegisterNative()
    {
        return Module1.NewSink(ref m_sink, m_add, m_update, m_delete, m_clean, m_sync);
    }

    protected virtual unsafe void AddNative(IMTConReport* record)
    {
    }

    protected virtual unsafe void UpdateNative(IMTConReport* record)
    {
    }

    protected virtual unsafe void DeleteNative(IMTConReport* record)
    {
    }

    protected virtual void CleanNative(ulong id)
    {
    }

    protected virtual void SyncNative()
    {
    }
}
