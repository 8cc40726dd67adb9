/*
 * Wraps a native IMTConSymbolSession pointer in a disposable object. The constructor stores the
 * pointer, GetNative returns it, and explicit disposal calls Release.
 */
using System;
namespace QuasaVo.MT5CommonAPI {
public unsafe partial class CIMTConSymbolSession : IDisposable {
	private IMTConSymbolSession *m_this;
	public CIMTConSymbolSession(IMTConSymbolSession *ptr){
		this.m_this = ptr;
	}
	void Dispose_I(){
		Release();
	}
	public IMTConSymbolSession *GetNative(){
		return m_this;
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
