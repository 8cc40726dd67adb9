using System;
namespace QuasaVo.MT5CommonAPI {
/// <summary>
/// Owns the native group sink pointer and deletes it on Release or explicit disposal.
/// </summary>
public unsafe class GroupSinkHandle : IDisposable {
	protected CNativeConGroupSink *m_sink;
	public GroupSinkHandle(){
		// Null until RegisterNative succeeds; GetNative returns null meanwhile.
		this.m_sink = null;
	}
	void Dispose_I(){
		Release();
	}
	/// <summary>
	/// Clearing the field after delete makes repeated Release or Dispose calls a no-op.
	/// </summary>
	public virtual void Release(){
		if(m_sink != null){
			Module1.delete(m_sink, 24u);
			m_sink = null;
		}
	}
	protected virtual void Dispose(
		bool explicit_on   // Явно освобождены управляемые и неуправляемые ресурсы
		){
		if(explicit_on){
			Release();
		}
	}
	public void Dispose() {
		Dispose(true);
		GC.SuppressFinalize(this);
	}
}
}
