/*
 * Wraps a native IMTConCommission pointer in a disposable object and defines its charge, entry,
 * agent and range enums. Each enum carries FIRST and LAST aliases giving its valid range. The
 * wrapper stores the constructor's pointer, returns it from GetNative, and calls Release on
 * explicit disposal.
 */
using System;
namespace QuasaVo.MT5CommonAPI {
public unsafe partial class CIMTConCommission : IDisposable {
	public enum EnCommChargeMode: int {
		COMM_CHARGE_DAILY = 0,
		COMM_CHARGE_MONTHLY = 1,
		COMM_CHARGE_INSTANT = 2,
		COMM_CHARGE_FIRST = COMM_CHARGE_DAILY,
		/// <summary>
		/// The FIRST and LAST aliases add no new values; here the valid range is 0 to 2.
		/// </summary>
		COMM_CHARGE_LAST = COMM_CHARGE_INSTANT
	}
	public enum EnCommEntryMode: int {
		COMM_ENTRY_ALL = 0,
		COMM_ENTRY_IN = 1,
		COMM_ENTRY_OUT = 2,
		COMM_ENTRY_FIRST = COMM_ENTRY_ALL,
		COMM_ENTRY_LAST = COMM_ENTRY_OUT
	}
	public enum EnCommMode: int {
		COMM_STANDARD = 0,
		COMM_AGENT = 1,
		COMM_FIRST = COMM_STANDARD,
		/// <summary>
		/// Only two real values here, so COMM_LAST is 1.
		/// </summary>
		COMM_LAST = COMM_AGENT
	}
	public enum EnCommRangeMode: int {
		COMM_RANGE_VOLUME = 0,
		COMM_RANGE_OVERTURN_MONEY = 1,
		COMM_RANGE_OVERTURN_VOLUME = 2,
		COMM_RANGE_FIRST = COMM_RANGE_VOLUME,
		COMM_RANGE_LAST = COMM_RANGE_OVERTURN_VOLUME,
	}
	private IMTConCommission *m_this;
	public CIMTConCommission(IMTConCommission *ptr){
		this.m_this = ptr;
	}
	void Dispose_I(){
		Release();
	}
	public IMTConCommission *GetNative(){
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
		// Tells the GC to skip finalization once Release has already run.
		GC.SuppressFinalize(this);
	}
}
}
