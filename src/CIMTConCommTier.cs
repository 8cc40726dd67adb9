/*
 * Wraps a native IMTConCommTier pointer in a disposable managed object and defines the commission
 * mode and volume type enums. The constructor stores the pointer it is given, GetNative returns
 * it, and disposal calls Release.
 */
using System;
namespace QuasaVo.MT5CommonAPI {
public unsafe partial class CIMTConCommTier : IDisposable {
	public enum EnCommissionMode: int {
		COMM_MONEY_DEPOSIT = 0,
		COMM_MONEY_SYMBOL_BASE = 1,
		COMM_MONEY_SYMBOL_PROFIT = 2,
		COMM_MONEY_SYMBOL_MARGIN = 3,
		COMM_PIPS = 4,
		COMM_PERCENT = 5,
		COMM_MONEY_SPECIFIED = 6,
		/// <summary>
		/// COMM_FIRST and COMM_LAST repeat the lowest and highest real values, so the valid range
		/// is 0 to 6.
		/// </summary>
		COMM_FIRST = COMM_MONEY_DEPOSIT,
		COMM_LAST = COMM_MONEY_SPECIFIED
	}
	public enum EnCommissionVolumeType: int {
		COMM_TYPE_DEAL = 0,
		COMM_TYPE_VOLUME = 1,
		COMM_TYPE_FIRST = COMM_TYPE_DEAL,
		COMM_TYPE_LAST = COMM_TYPE_VOLUME
	}
	/// <summary>
	/// Holds the pointer exactly as passed to the constructor; it is never checked for null.
	/// </summary>
	private IMTConCommTier *m_this;
	public CIMTConCommTier(IMTConCommTier *ptr){
		this.m_this = ptr;
	}
	void Dispose_I(){
		Release();
	}
	public IMTConCommTier *GetNative(){
		return m_this;
	}
	/// <summary>
	/// Only explicit_on true reaches Release; a call with false leaves the native object alone.
	/// </summary>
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
