/*
 * Wraps a native IMTConGroupSymbol pointer in a disposable object and defines its permission and
 * request-execution flag enums. The wrapper stores the pointer, returns it from GetNative, and
 * calls Release on explicit disposal.
 */
using System;
namespace QuasaVo.MT5CommonAPI {
public unsafe partial class CIMTConGroupSymbol : IDisposable {
	public enum EnPermissionsFlags: int {
		PERMISSION_NONE = 0x00000,
		PERMISSION_BOOK = 0x00001, /// < Право на просмотр стакана
		/// <summary>
		/// DEFAULT and ALL both equal PERMISSION_BOOK (1), because BOOK is the only permission bit.
		/// </summary>
		PERMISSION_DEFAULT = PERMISSION_BOOK,
		PERMISSION_ALL = PERMISSION_BOOK /// < Все имеющиесь права
	}
	public enum EnREFlags: int {
		RE_FLAGS_NONE = 0x0, /// < NONE
		RE_FLAGS_ORDER = (1 << 0), /// < ORDER
		/// <summary>
		/// (1 &lt;&lt; 1) - 1 = 1, so ALL currently equals RE_FLAGS_ORDER.
		/// </summary>
		RE_FLAGS_ALL = ((RE_FLAGS_ORDER<<1)-1) /// < ALL
	}
	private IMTConGroupSymbol *m_this;
	public CIMTConGroupSymbol(IMTConGroupSymbol *ptr){
		this.m_this = ptr;
	}
	void Dispose_I(){
		Release();
	}
	public IMTConGroupSymbol *GetNative(){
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
