/*
 * Wraps a native IMTConGatewayModule pointer in a disposable object and defines a mask of module
 * fields. The wrapper stores the pointer, returns it from GetNative, and calls Release on explicit
 * disposal.
 */
using System;
namespace QuasaVo.MT5CommonAPI {
public unsafe partial class CIMTConGatewayModule : IDisposable {
	public enum EnGatewayFieldMask: int {
		GATEWAY_FIELD_SERVER = 0x1,
		GATEWAY_FIELD_LOGIN = 0x2,
		GATEWAY_FIELD_PASS = 0x4,
		GATEWAY_FIELD_PARAM = 0x8,
		GATEWAY_FIELD_NONE = 0x0,
		/// <summary>
		/// The four field bits OR together to 0xF; GATEWAY_FIELD_NONE is 0.
		/// </summary>
		GATEWAY_FIELD_ALL = GATEWAY_FIELD_SERVER|GATEWAY_FIELD_LOGIN|GATEWAY_FIELD_PASS|GATEWAY_FIELD_PARAM
	}
	private IMTConGatewayModule *m_this;
	public CIMTConGatewayModule(IMTConGatewayModule *ptr){
		this.m_this = ptr;
	}
	void Dispose_I(){
		Release();
	}
	public IMTConGatewayModule *GetNative(){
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
