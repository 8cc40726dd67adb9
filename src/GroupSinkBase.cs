namespace QuasaVo.MT5CommonAPI {
public unsafe partial class GroupSinkBase : GroupSinkHandle {
	private delegate void AddDelegate(IMTConGroup *record);
	private AddDelegate m_add;
	private delegate void UpdateDelegate(IMTConGroup *record);
	private UpdateDelegate m_update;
	private delegate void DeleteDelegate(IMTConGroup *record);
	private DeleteDelegate m_delete;
	private delegate void CleanDelegate(ulong id);
	private CleanDelegate m_clean;
	private delegate void SyncDelegate();
	private SyncDelegate m_sync;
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
		IMTConGroup* resord
		)
	{
	}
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
