/*
 * Wraps a native IMTConGateway pointer in a disposable object and defines the gateway flag and
 * mode enums. The constructor stores the pointer, GetNative returns it, and explicit disposal
 * calls Release. The flags are single bits meant to be OR-ed together into one uint mask.
 */
using System;
namespace QuasaVo.MT5CommonAPI {
public unsafe partial class CIMTConGateway : IDisposable {
	public enum EnGatewayFlags: uint {
		GATEWAY_FLAG_REMOTE = 0x1,
		GATEWAY_FLAG_IMPORT_SYMBOLS = 0x2,
		GATEWAY_FLAG_IGNORE_QUOTES = 0x4,
		GATEWAY_FLAG_IMPORT_BALANCES = 0x8,
		GATEWAY_FLAG_EXTENDED_LOG = 0x10,
		GATEWAY_FLAG_SUPP_POSITIONS = 0x20,
		GATEWAY_FLAG_NONE = 0x0,
		/// <summary>
		/// Combines all six single-bit flags: 0x1|0x2|0x4|0x8|0x10|0x20 = 0x3F.
		/// </summary>
		GATEWAY_FLAG_ALL = GATEWAY_FLAG_REMOTE|GATEWAY_FLAG_IMPORT_SYMBOLS|GATEWAY_FLAG_IGNORE_QUOTES|GATEWAY_FLAG_IMPORT_BALANCES|GATEWAY_FLAG_EXTENDED_LOG|GATEWAY_FLAG_SUPP_POSITIONS
	}
	/// <summary>
	/// Uses a uint base type, as the flag enum does, unlike the int-based enums in the other config
	/// wrappers.
	/// </summary>
	public enum EnGatewayMode: uint {
		GATEWAY_DISABLED = 0,
		GATEWAY_ENABLED = 1,
		GATEWAY_FIRST = GATEWAY_DISABLED,
		GATEWAY_LAST = GATEWAY_ENABLED
	}
	private IMTConGateway *m_this;
	public CIMTConGateway(IMTConGateway *ptr){
		this.m_this = ptr;
	}
	void Dispose_I(){
		Release();
	}
	public IMTConGateway *GetNative(){
		return m_this;
	}
	public MTRetCode Timeout(
		uint	timeout
		){
		return MTRetCode.MT_RET_OK;
	}
	public uint Timeout(){
		return 0;
	}
	protected virtual void Dispose(
		bool explicit_on   // Явно освобождены управляемые и неуправляемые ресурсы
		){
		if(explicit_on){
			Release();
		}
	}
	/// <summary>
	/// Dispose(true) releases the native object, and then finalization is suppressed for this
	/// wrapper.
	/// </summary>
	public void Dispose() {
		Dispose(true);
		GC.SuppressFinalize(this);
	}
}
}
