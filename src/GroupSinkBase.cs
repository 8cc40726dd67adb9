/*
 * Bridges native group-sink callbacks to virtual methods. The constructor binds a delegate to each
 * *Native method, and each delegate dispatches to the derived override. RegisterNative hands all
 * five delegates and the sink field, by reference, to NewSink.
 */
namespace QuasaVo.MT5CommonAPI {
public unsafe partial class GroupSinkBase : GroupSinkHandle {
	private delegate void AddDelegate(IMTConGroup *record);
	/// <summary>
	/// Field storage keeps each delegate passed to NewSink referenced as long as this object lives.
	/// </summary>
	private AddDelegate m_add;
	private delegate void UpdateDelegate(IMTConGroup *record);
	private UpdateDelegate m_update;
	private delegate void DeleteDelegate(IMTConGroup *record);
	private DeleteDelegate m_delete;
	private delegate void CleanDelegate(ulong id);
	private CleanDelegate m_clean;
	private delegate void SyncDelegate();
	private SyncDelegate m_sync;
	public GroupSinkBase(){
		m_add = AddNative;
		m_update = UpdateNative;
		m_delete = DeleteNative;
		m_clean = CleanNative;
		m_sync = SyncNative;
	}
	protected MTRetCode RegisterNative(){
		// NewSink writes the created native sink into m_sink through the ref argument.
		return Module1.NewSink(ref m_sink, m_add, m_update, m_delete, m_clean, m_sync);
	}
	protected virtual void AddNative(
		IMTConGroup* record
		)
	{
	}
	protected virtual void UpdateNative(
		IMTConGroup* record
		)
	{
	}
	protected virtual void DeleteNative(
		IMTConGroup* record
		)
	{
	}
	/// <summary>
	/// No override of CleanNative exists here, so clean notifications are ignored.
	/// </summary>
	protected virtual void CleanNative(
		ulong id
		)
	{
	}
	protected virtual void SyncNative()
	{
	}
}
}
