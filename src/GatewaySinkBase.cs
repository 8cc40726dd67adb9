/*
 * Bridges native gateway-sink callbacks to virtual methods. The constructor binds one delegate to
 * each virtual *Native method. Because the methods are virtual, the delegates dispatch to a
 * derived class's overrides. RegisterNative passes all five delegates, with the handle's sink
 * field by reference, to NewSink to create the native sink.
 */
namespace QuasaVo.MT5CommonAPI {
public unsafe partial class GatewaySinkBase : GatewaySinkHandle {
	private delegate void AddDelegate(IMTConGateway *record);
	/// <summary>
	/// Held in fields so the same delegate instances passed to NewSink stay referenced for the
	/// object's lifetime.
	/// </summary>
	private AddDelegate m_add;
	private delegate void UpdateDelegate(IMTConGateway *record);
	private UpdateDelegate m_update;
	private delegate void DeleteDelegate(IMTConGateway *record);
	private DeleteDelegate m_delete;
	private delegate void CleanDelegate(ulong id);
	private CleanDelegate m_clean;
	private delegate void SyncDelegate();
	private SyncDelegate m_sync;
	public GatewaySinkBase(){
		m_add = AddNative;
		m_update = UpdateNative;
		m_delete = DeleteNative;
		m_clean = CleanNative;
		m_sync = SyncNative;
	}
	protected MTRetCode RegisterNative(){
		// The sink field is passed by ref so NewSink can store the created native sink in the
		// handle.
		return Module1.NewSink(ref m_sink, m_add, m_update, m_delete, m_clean, m_sync);
	}
	protected virtual void AddNative(
		IMTConGateway* record
		)
	{
	}
	protected virtual void UpdateNative(
		IMTConGateway* record
		)
	{
	}
	protected virtual void DeleteNative(
		IMTConGateway* record
		)
	{
	}
	/// <summary>
	/// No class in this code overrides CleanNative, so clean notifications have no effect.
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
